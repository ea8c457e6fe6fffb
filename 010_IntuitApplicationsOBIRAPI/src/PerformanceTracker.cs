using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Intuit.Applications.OBIR.API
{
	/// <summary>
	/// Track performance and report to the log file
	/// </summary>
	public class PerformanceTracker
	{
		// singleton instance
		static PerformanceTracker _Instance;
		Dictionary<string, TimerMetric> _TimerMetrics;
		List<EventItem> _EventLog;

		// singleton instance property
		public static PerformanceTracker Instance
		{
			get
			{
				if (_Instance == null)
				{
					// Constructing deletes the existing log, so the first access to Instance
					// clears the previous run's log.
					_Instance = new PerformanceTracker();
				}
				return _Instance;
			}
		}
		
		/// <summary>
		/// Create instance of performance tracker.  Writes to Application.UserAppDataPath with executable name as file name
		/// </summary>
		public PerformanceTracker()
		{
			_TimerMetrics = new Dictionary<string, TimerMetric>();
			_EventLog = new List<EventItem>();

			WriteToDebug = true;
            // Path.GetFileName keeps the extension, so an executable named Import.exe logs to
            // Import.exe.log in UserAppDataPath.
            LogFileName = string.Format("{0}\\{1}.log", Application.UserAppDataPath, Path.GetFileName(Application.ExecutablePath));
			KeepMemoryEventLog = false;

            // clear log file if it exists
            if (File.Exists(LogFileName))
                File.Delete(LogFileName);
		}

		/// <summary>
		/// Create instance of performance tracker with specific log file path
		/// </summary>
		/// <param name="logFileName">The full path of the log file</param>
		public PerformanceTracker(string logFileName) : this()
		{
			// this() has already run, so the default log file was deleted as well before this path
			// replaced it.
			this.LogFileName = logFileName;

            // clear log file if it exists
            if (File.Exists(LogFileName))
                File.Delete(LogFileName);
		}

		/// <summary>
		/// Write output to Debug window?
		/// </summary>
		public bool WriteToDebug { get; set; }

		/// <summary>
		/// Full Path of log file if set
		/// </summary>
		public string LogFileName { get; set; }
		/// <summary>
		/// Keep a log of all events that fire
		/// </summary>
		public bool KeepMemoryEventLog { get; set; }

		/// <summary>
		/// Start timer for given key
		/// </summary>
		/// <param name="eventKey">Key for this timer</param>
		public void StartMetricTimer(string eventKey)
		{
			TimerMetric t = null;
			if (_TimerMetrics.ContainsKey(eventKey))
			{
				t = _TimerMetrics[eventKey];
				// A restart resets start and end but keeps AverageTickTime, so the average spans
				// every run of this key.
				t.StartTickTime = Environment.TickCount;
				t.DateTime = DateTime.Now;
				// Zero marks the timer as running, so TickTime then measures up to now.
				t.EndTickTime = 0;
			}
			else
			{
				t = new TimerMetric(eventKey, Environment.TickCount);
				_TimerMetrics.Add(eventKey, t);
			}

			WriteData(string.Format("Start Timer for {0} at {1}ms ({2} - {3})", eventKey, t.StartTickTime, t.DateTime.ToShortDateString(), t.DateTime.ToShortTimeString()));
		}

		/// <summary>
		/// Stop specific timer
		/// </summary>
		/// <param name="eventKey">Key of timer to stop.  Key must have been previously started</param>
		public void StopMetricTimer(string eventKey)
		{
			// Stopping an unknown key does nothing and writes no log line.
			if (!_TimerMetrics.ContainsKey(eventKey)) return;

			TimerMetric t = _TimerMetrics[eventKey];

			t.EndTickTime = Environment.TickCount;

			// Zero counts as no sample yet. Each later run halves the gap, so runs of 100, 300 and
			// 500 ms give averages of 100, 200 and 350, weighted to recent runs.
			if (t.AverageTickTime == 0)
			{
				t.AverageTickTime = t.TickTime;
			}
			else
			{
				t.AverageTickTime = (t.AverageTickTime + t.TickTime) / 2;
			}

			// The date and time shown come from when the timer started, not when it stopped.
			WriteData(string.Format("Stop Timer for {0} at {1}ms ({2} - {3})", eventKey, t.EndTickTime, t.DateTime.ToShortDateString(), t.DateTime.ToShortTimeString()));
			WriteData(string.Format("Total Time for {0} is {1}ms ({2} - {3})", eventKey, t.TickTime, t.DateTime.ToShortDateString(), t.DateTime.ToShortTimeString()));
			WriteData(string.Format("* Average Time for {0} is {1}ms ({2} - {3}) *", eventKey, t.AverageTickTime, t.DateTime.ToShortDateString(), t.DateTime.ToShortTimeString()));
		}

		/// <summary>
		/// Write an event
		/// </summary>
		/// <param name="eventKey">Event Key</param>
		/// <param name="message">Message associated with this event</param>
		public void WriteEvent(string eventKey, string message)
		{
			EventItem e = new EventItem(eventKey, message);
			// This is off by default, so InternalEventLog stays empty unless it is enabled; the
			// list is never trimmed.
			if (KeepMemoryEventLog)
			{
				_EventLog.Add(e);
			}

			WriteData(string.Format("Event {0}: {1} ({2} - {3})", eventKey, message, e.DateTime.ToShortDateString(), e.DateTime.ToShortTimeString()));
		}

		/// <summary>
		/// Write a message explicitly to the log file
		/// </summary>
		/// <param name="message">message to write</param>
		public void WriteData(string message)
		{
			if (!string.IsNullOrEmpty(LogFileName))
			{
				// Any write failure is swallowed, so logging never throws to the caller.
				try
				{
					// The file is reopened in append mode for each message; FileShare.Read lets
					// other readers open it meanwhile.
					using (FileStream fs = new FileStream(LogFileName, FileMode.Append, FileAccess.Write, FileShare.Read))
					{
						using (StreamWriter sw = new StreamWriter(fs))
						{
							sw.WriteLine(message);
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Look into internal memory log
		/// </summary>
		/// <param name="eventKey">Key to look up in memory log</param>
		/// <returns>Array of Event Items</returns>
		public EventItem[] InternalEventLog(string eventKey)
		{
			List<EventItem> l = new List<EventItem>();
			foreach (EventItem e in _EventLog)
			{
				if (e.Key == eventKey)
				{
					l.Add(e);
				}
			}
			return l.ToArray();
		}

		/// <summary>
		/// Return internal event log
		/// </summary>
		/// <returns></returns>
        public EventItem[] InternalEventLog()
        {
            return _EventLog.ToArray();
        }

		/// <summary>
		/// Get Timer Log
		/// </summary>
		/// <param name="eventKey">Key that represents the timer</param>
		/// <returns>TimerMetric Object</returns>
		public TimerMetric TimerLog(string eventKey)
		{
			if (_TimerMetrics.ContainsKey(eventKey))
			{
				// This returns the live object, so changes made by the caller alter the tracker's
				// state.
				return _TimerMetrics[eventKey];
			}
			return null;
		}

		/// <summary>
		/// Get all current timers
		/// </summary>
		/// <returns>Array of Timer Metric Objects</returns>
		public TimerMetric[] TimerLog()
		{
			List<TimerMetric> l = new List<TimerMetric>();

			foreach (string key in _TimerMetrics.Keys)
			{
				l.Add(_TimerMetrics[key]);
			}
			return l.ToArray();
		}
	}

	#region TIMER
	/// <summary>
	/// Track tick times for a specific event
	/// </summary>
	public class TimerMetric
	{
		public TimerMetric(string key, int startTickTime)
		{
			Key = key;
			StartTickTime = startTickTime;
			DateTime = DateTime.Now;
		}

		public DateTime DateTime { get; set; }
		public string Key { get; set; }
		public int StartTickTime { get; set; }
		public int EndTickTime { get; set; }
		public int AverageTickTime { get; set; }

		public int TickTime
		{
			get
			{
				if (EndTickTime == 0)
				{
					return Environment.TickCount - StartTickTime;
				}
				return EndTickTime - StartTickTime;
			}
		}

		public int Seconds
		{
			get
			{
				// Integer division truncates, so 1999 ms gives 1.
				if( TickTime <= 0) return 0;
				return TickTime / 1000;
			}
		}
	}

	/// <summary>
	/// Event Item
	/// </summary>
	public class EventItem
	{
		public EventItem(string key, string message)
		{
			Key = key;
			Message = message;
			DateTime = DateTime.Now;
		}

		public DateTime DateTime { get; set; }
		public string Key { get; set; }
		public string Message { get; set; }
	}

	#endregion
}
