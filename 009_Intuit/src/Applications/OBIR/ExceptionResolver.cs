/*
 * Routes exceptions raised anywhere in the application to a response for the user and to a remote
 * error log. ResolveException classifies an exception by its runtime type, or by the ExceptionType
 * of an OBIRException. It then sends the exception either to HandleRecoverableException, which
 * defers to the current View or shows an informational dialog, or to a
 * HandleNonRecoverableException overload. Every overload ends in the seven-parameter form, which
 * shows the dialog on a new thread, runs an optional ExceptionAction on the result, logs the
 * exception, and then posts an exit or restart to the main form's thread. The static View,
 * ConfigMgr, CustomerId, SourceApp and AppContext properties are shared state that callers set
 * beforehand; the handlers read them at the moment they run.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.Principal;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;

using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR
{
	// No instance fields. 
	// No inheritance - this class will not be needing inheritance anytime soon. Ever.
	public sealed class ExceptionResolver
	{
        #region consters

        /// <summary>
        /// Password sent together with AppConfigSettings.ExceptionLogUser when LogToQuickBase
        /// creates the log client.
        /// </summary>
        private const string cExceptionLogPassword = "<exception-log-password>";

		private const string cUnhandledLogType	= "UnhandledException";
		private const string cReviewed = "Reviewed";

        // Database layout
		private const string cCustomerNumber = "Customer_Number";
		private const string cLogType = "Log_Type";		// "-" seperated concatination of logType and innerException type
		/// <summary>
		/// Column names of the exception-log table; LogToQuickBase uses each one once as a key of
		/// the record it submits.
		/// </summary>
		private const string cDescription = "Description";
		private const string cTitle = "Title";			// Full exception rollup
		private const string cVersion = "Version";
		private const string cSubmitDate = "Submit_Date";
		private const string cMachineName = "MachineName";
		private const string cWindowsIdentity = "WindowsIdentity";
		private const string cUserName = "UserName";
		private const string cConfigData = "ConfigData";
		private const string cSilent = "Silent";
		private const string cSourceApp = "SourceApp";
		private const string cHostName = "HostName";
		
		// Exception specific stuff 
        // Custom exception messages
		private const string cPartyLookUpError = "PartyLookup: Invalid identity";
		/// <summary>
		/// The error constants are lowercased and searched for in the lowercased rollup of the
		/// exception chain by HandleAuthenticationException; the message constants receive the
		/// product name as {0} before they are shown.
		/// </summary>
		private const string cPartyLookUpMessage = "{0} failed to authenticate because your firm's zip code\ndoes not match the zip code Intuit has for your account.";
		private const string cSessionContextError = "ValidateSessionContext Failed";
		private const string cSessionContextMessage = "{0} failed to provide a valid session context to the server.";
		private const string cFirmCredentialsMismatchError = "FirmCredentitials key mismatch (locally)";
		private const string cFirmCredentialsCompareError = "CompareFirmCredentials";
		private const string cFirmCredentialsMismatchMessage = "{0} was previously run and authenticated with customer credentials that are now different.\nThis issue can be resolved by clicking 'Yes' and then restarting the application.";
		/// <summary>
		/// Shown for every timeout-like case in HandleWebServiceException, together with the link
		/// caption and URL below, which MessageForm receives as a clickable link.
		/// </summary>
		private const string cTimeoutMessage = "{0} did not perform the operation because the WEB request timed out. Please use the link below to resolve this issue.";
		private const string cTimeoutLinkUrl = "http://support.example/selfservice/microsites/search.do?cmd=displayKC&docType=kc&externalId=kb1030667&sliceId=1&docTypeID=DT_KB_1_1&dialogID=9920749&stateId=1%200%209924868";
		private const string cTimeoutLinkCaption = "Time out KnowledgeBase Article";
		private const string cGeneralCOMMessage = "One or more of the required components that supports {0} is not installed correctly. Please re-install the components to correct this problem. If problem persists, please call Technical Support.";
		private const string cTaxCOMMessage = "The tax program components that support {0} are not installed correctly. Please re-install the tax program to correct this problem. If problem persists, please call Technical Support.";
		private const string cDMSCOMMessage = "The DMS components that support {0} are not installed correctly. Please re-install DMS to correct this problem. If problem persists, please call Technical Support.";
        #endregion

		#region private members
		/// <summary>
		/// The private constructor allows no instances; every member is static.
		/// </summary>
		private ExceptionResolver() {}
		#endregion

		/// <summary>
		/// Outcome returned by an ExceptionAction, telling the dialog thread whether to leave the
		/// application running, end its message loop or restart it.
		/// </summary>
		private enum ResolvedApplicationState
		{
			KeepRunning,
			Terminate,
			Restart,
		}

		static private ExceptionAction exceptionAction;

		/// <summary>
		/// Callback run after a non-recoverable dialog closes; it receives the button pressed and
		/// the exception, and decides what happens to the application.
		/// </summary>
		private delegate ResolvedApplicationState ExceptionAction(DialogResult dlgResult, Exception ex);

        #region public static properties

		/// <summary>
		/// When set, recoverable exceptions are passed to this view instead of being shown in a
		/// message form.
		/// </summary>
		public static IOBIRView View { get; set; }
		public static IOBIRConfigurationManager ConfigMgr { get; set; }
		/// <summary>
		/// Text of the configuration manager, appended to the ConfigData column of each logged
		/// record; a fixed notice stands in when ConfigMgr is null.
		/// </summary>
		public static string UserOptions
		{
			get
			{
				return 
					(ConfigMgr != null)
					? ConfigMgr.ToString()
					: "User Options not loaded"
					;
			}
		}
		/// <summary>
		/// Logged as Customer_Number; while it is null the log gets "&lt;Invalid&gt;", and a null
		/// SourceApp likewise becomes "&lt;eSort Startup&gt;".
		/// </summary>
		public static string CustomerId { get; set; }
		public static string SourceApp { get; set; }
		/// <summary>
		/// Exit and restart are posted to its MainForm; if it or its MainForm is null, a
		/// non-recoverable exception is shown and logged but the application neither exits nor
		/// restarts.
		/// </summary>
		public static ApplicationContext AppContext { get; set; }

		/// <summary>
		/// Text shown when a non-recoverable handler receives a null or empty message.
		/// </summary>
		private static string cDefaultExceptionMessage
		{
			get 
			{
				return string.Format("{0} has encountered an unrecoverable error and must close.\n", "Document eSort");
			}
		}
		#endregion

        #region Rollup exception messages and detect inner exceptions of a specific type
        /// <summary>
        /// Appends each non-empty inner message to the outer one, outermost first, and lowercases
        /// the result so callers can match lowercased substrings; for example "Call failed" with an
        /// inner "Timed Out" and delimiter " " gives "call failed timed out". The outer message is
        /// used even if empty.
        /// </summary>
        private static string RollupExceptionMessage(Exception ex, string delimiter)
		{
			string message = ex.Message;
			Exception innerException = ex.InnerException;
			while (innerException != null)
			{
				if (!string.IsNullOrEmpty(innerException.Message))
				{
					message = string.Format("{0}{1}{2}", message, delimiter, innerException.Message);
				}

				innerException = innerException.InnerException;
			}

			return message.ToLower();
			
		}

		/// <summary>
		/// Walks the chain starting with ex itself and returns the first exception whose exact
		/// runtime type equals exType, so subclasses don't match; when none matches, the loop ends
		/// on null and null is returned.
		/// </summary>
		private static Exception HasInnerException(Exception ex, Type exType)
		{
			if (ex == null) return null;

			Exception innerException = ex;
			while (innerException != null)
			{
				if (innerException.GetType() == exType)
					return innerException;
				innerException = innerException.InnerException;
			}
			return innerException;
		}

		/// <summary>
		/// Resolves the local name to its addresses and returns the host name from the first
		/// reverse lookup that yields one, otherwise an empty string. DNS failures throw into
		/// LogToQuickBase, whose two callers discard them.
		/// </summary>
		private static string GetHostName()
		{
			string hostname = System.Net.Dns.GetHostName();
			if (string.IsNullOrEmpty(hostname))
				return string.Empty;
			
			IPAddress[] ipaddresses = Dns.GetHostAddresses(hostname);
			if ((ipaddresses == null) || (ipaddresses.Length <= 0))
				return string.Empty;                
			
			foreach (IPAddress ipaddress in ipaddresses)
			{
				IPHostEntry hostEntry = Dns.GetHostEntry(ipaddress);
				if (hostEntry != null && !string.IsNullOrEmpty(hostEntry.HostName))
				{
					return hostEntry.HostName;
				}
			}

			return string.Empty;
		}
		#endregion
        #region Exception Logging to quickbase
        /// <summary>
        /// Builds one record of column-name/value pairs and submits it through a web service call,
        /// but only when exception logging is enabled and a log database id is configured. The call
        /// blocks on the network, so both callers run it on a background thread and swallow
        /// anything it throws.
        /// </summary>
        private static void LogToQuickBase(Exception ex, bool silent)
		{
			if (AppConfigSettings.LogOBIRExceptions)
			{
				if (AppConfigSettings.ExceptionLogDbId == string.Empty)
					return;

				// WEB SERVICE CALL!!!
				API.Views.QuickBaseClient qbc = new API.Views.QuickBaseClient(AppConfigSettings.ExceptionLogUser, ExceptionResolver.cExceptionLogPassword);

				// SortedList rejects duplicate keys with an ArgumentException, so each column may
				// be added only once.
				SortedList slQuery = new SortedList();

				// Exception formatter to format it with a standard prefix for our purposes
				ExceptionFormatter ef = new ExceptionFormatter();
				// Description holds the formatter's text, while Title holds the lowercased rollup
				// of the whole chain joined with "-->".
				string message = ef.GetMessage(ex);
				string title = RollupExceptionMessage(ex, "-->");
				
				// Customer_Number
				if (CustomerId == null)
					slQuery.Add(cCustomerNumber, "<Invalid>");
				else
					slQuery.Add(cCustomerNumber, CustomerId);

				// SourceApp
				if (SourceApp == null)
					slQuery.Add(cSourceApp, "<eSort Startup>");
				else
					slQuery.Add(cSourceApp, SourceApp);

				// LogType and concatenate inner exception type
				string logType = string.Empty;
				// For an OBIRException of type ServerError whose inner exception is a
				// WebException, Log_Type becomes "ServerError-System.Net.WebException"; a plain
				// exception with an inner exception gets a leading "-", and one without gets an
				// empty value.
				if (ex is OBIRException)
					logType = (ex as OBIRException).ExceptionType.ToString();
				if (ex.InnerException != null)
					logType = string.Format("{0}-{1}", logType, ex.InnerException.GetType().ToString());
				slQuery.Add(cLogType, logType);

                // Settings config file (in all its glory)
                StringBuilder configData = new StringBuilder();
                // Every application setting is written as "key:value" on its own line, followed by
                // the user options text.
                foreach (KeyValueConfigurationElement setting in AppConfigSettings.Settings)
                {
                    configData.Append(string.Format("{0}:{1}\n", setting.Key, setting.Value));
                }
                configData.Append("\nUserOptions:\n");
                configData.Append(UserOptions);

				slQuery.Add(cMachineName, Environment.MachineName);
				slQuery.Add(cWindowsIdentity, WindowsIdentity.GetCurrent().Name);
				slQuery.Add(cTitle, title);
				slQuery.Add(cUserName, Environment.UserName);
				slQuery.Add(cVersion, Application.ProductVersion);
				// Local time, in the current culture's short date and time formats.
				slQuery.Add(cSubmitDate, string.Format("{0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
				slQuery.Add(cConfigData, configData.ToString());
				slQuery.Add(cDescription, message);
				// True for records from LogSilentException, false for records written after a
				// non-recoverable dialog.
				slQuery.Add(cSilent, silent);
				slQuery.Add(cHostName, GetHostName());

                // Any failure of the submission propagates to the caller.
                qbc.AddRecord(AppConfigSettings.ExceptionLogDbId, slQuery, true);
			}
		}
        #endregion

        #region ExceptionHandling Homego

        #region IView-Level Exception handlers
		// These exceptions are controllable within the UI.. We throw these exceptions appropriately in the
		// classes that belong to the UI

		private static void HandleRecoverableException(OBIRException ex, string data)
		{
			// A registered View decides how to present the exception type and data. Otherwise a
			// message form shows data, or the exception message when data is empty, as information
			// with only an OK button. Neither path ends the application.
			if (View != null)
			{
				View.HandleUIException(ex.ExceptionType, data);
			}
			else
			{
				string message = ex.Message;
				if (!string.IsNullOrEmpty(data))
					message = data;
				MessageForm.Execute(ex, string.Format("{0} encountered the following error.\n{1}.", "Document eSort", message),
					MessageBoxIcon.Information, 
					MessageBoxButtons.OK);
			}
		}
		#endregion

		#region App-Level Exception Handlers
		// When these exceptions are thrown, they cause the app to exit

		private static void HandleNonRecoverableException(Exception ex,
			string message,
			MessageBoxIcon messageIcon, 
			MessageBoxButtons buttons,
			string linkCaption,
			string linkUrl,
			ExceptionAction action)
		{
            // Thread from local method  
            Thread thd = new Thread
            (
                // Initailize with local method
                delegate()
                {
                    // Starts as Terminate, so the application still exits when there is no action,
                    // or when the dialog or the action throws before a state is chosen.
                    ResolvedApplicationState appState = ResolvedApplicationState.Terminate;
                    try
                    {
                        DialogResult dlgResult = DialogResult.None;
                        // A null or empty message falls back to the default unrecoverable-error
                        // text.
                        if (string.IsNullOrEmpty(message))
                        {
                            dlgResult = MessageForm.Execute
                                (ex,
                                ExceptionResolver.cDefaultExceptionMessage,
                                messageIcon,
                                buttons,
                                linkCaption,
                                linkUrl);
                        }
                        else
                        {
                            dlgResult = MessageForm.Execute
                                (ex,
                                message,
                                messageIcon,
                                buttons,
                                linkCaption,
                                linkUrl);
                        }

                        // Only the action can choose KeepRunning or Restart.
                        if (action != null)
                        {
                            appState = action(dlgResult, ex);
                        }

                        // Logging runs after the dialog closes, so the user isn't kept waiting on
                        // the network; its failures end in the empty catch, which leaves appState
                        // as already set.
                        LogToQuickBase(ex, false);
                    }
                    catch 
                    { }
                    finally
                    {
                        try
                        {
                            // ExitThread and Restart act on the main form's message loop, so they
                            // are posted to its thread with BeginInvoke rather than run on this
                            // worker thread; KeepRunning posts nothing.
                            if (AppContext != null && AppContext.MainForm != null)
                            {
                                if (appState == ResolvedApplicationState.Terminate)
                                {
                                    AppContext.MainForm.BeginInvoke
                                    (
                                        (ThreadStart)
                                        delegate
                                        {
                                            // YOU DON'T MESS WITH EXIT!
                                            Application.ExitThread();
                                        }
                                    );
                                }
                                else if (appState == ResolvedApplicationState.Restart)
                                {
                                    AppContext.MainForm.BeginInvoke((ThreadStart)
                                    delegate
                                    {
                                        Application.Restart();
                                    }
                                    );
                                }
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
            );
			// Returns at once; the caller continues while the dialog thread shows, logs and
			// decides.
			thd.Start();
		}

		/// <summary>
		/// The shorter overloads fill in defaults and end in the seven-parameter form: an empty
		/// message (the default text), an OK button, the Error icon, no link and no action.
		/// </summary>
		private static void HandleNonRecoverableException(Exception ex)
		{
			HandleNonRecoverableException(ex,
				string.Empty,
				MessageBoxButtons.OK,
				string.Empty,
				string.Empty);
		}

		private static void HandleNonRecoverableException(Exception ex, string message)
		{
			HandleNonRecoverableException(ex,
				message,
				MessageBoxButtons.OK,
				string.Empty,
				string.Empty);
		}

		private static void HandleNonRecoverableException
			(Exception ex,
			string message,
			MessageBoxButtons buttons)
		{
			HandleNonRecoverableException(ex,
				message,
				buttons,
				string.Empty,
				string.Empty);
		}
		private static void HandleNonRecoverableException
			(Exception ex,
			string message,
			string linkCaption,
			string linkUrl)
		{
			HandleNonRecoverableException(ex,
				message,
				MessageBoxButtons.OK,
				linkCaption,
				linkUrl);
		}
		/// <summary>
		/// The only overload that takes an action; it uses the Error icon and no link.
		/// </summary>
		private static void HandleNonRecoverableException
			(Exception ex,
			string message,
			MessageBoxButtons buttons,
			ExceptionAction action)
		{
			HandleNonRecoverableException(ex,
				message,
				MessageBoxIcon.Error,
				buttons,
				string.Empty,
				string.Empty,
				action);
		}
		private static void HandleNonRecoverableException(Exception ex,
			string message,
			MessageBoxButtons buttons,
			string linkCaption,
			string linkUrl)
		{
			HandleNonRecoverableException(ex,
				message,
				MessageBoxIcon.Error,
				buttons,
				linkCaption,
				linkUrl,
				null);
		}

		/// <summary>
		/// Picks the reinstall message from the initialization type of an
		/// OBIRInitializationException: DMS and Tax have their own text, while any other type, and
		/// any other exception, gets the general components message.
		/// </summary>
		private static void HandleCOMException(Exception ex)
		{
			if (ex == null) return;

			if (ex is OBIRInitializationException)
			{
				OBIRInitializationException oie = ex as OBIRInitializationException;
				switch (oie.InitializationType)
				{
					case OBIRInitializationType.DMS:
						HandleNonRecoverableException(ex, string.Format(cDMSCOMMessage, "Document eSort"));
						break;
					case OBIRInitializationType.Tax:
						HandleNonRecoverableException(ex, string.Format(cTaxCOMMessage, "Document eSort"));
						break;
					default:
						HandleNonRecoverableException(ex, string.Format(cGeneralCOMMessage, "Document eSort"));
						break;
				}
			}
			else
			{
                HandleNonRecoverableException(ex, string.Format(cGeneralCOMMessage, "Document eSort"));
			}


		}

		/// <summary>
		/// WebException statuses and socket errors that mean a dropped, cancelled or timed-out
		/// connection show the timeout message with its help link and the Exclamation icon; other
		/// statuses and codes get the default message.
		/// </summary>
		private static void HandleWebServiceException(Exception ex)
		{
			if (ex == null) return;

			if (ex is WebException)
			{
				switch ((ex as WebException).Status)
				{
					case WebExceptionStatus.RequestCanceled:
					case WebExceptionStatus.Timeout:
					case WebExceptionStatus.ConnectionClosed:
					case WebExceptionStatus.KeepAliveFailure:
					case WebExceptionStatus.ProtocolError:
						HandleNonRecoverableException(ex, 
							string.Format(cTimeoutMessage, "Document eSort"),
							MessageBoxIcon.Exclamation,
							MessageBoxButtons.OK,
							cTimeoutLinkCaption,
							cTimeoutLinkUrl,
							null);
						break;
					default:
						HandleNonRecoverableException(ex);
						break;
				}
			}
			else if (ex is SocketException)
			{
				switch ((ex as SocketException).SocketErrorCode)
				{
					case SocketError.ConnectionAborted:
					case SocketError.ConnectionReset:
					case SocketError.NotConnected:
					case SocketError.TimedOut:
						HandleNonRecoverableException(ex, 
							string.Format(cTimeoutMessage, "Document eSort"),
							MessageBoxIcon.Exclamation,
							MessageBoxButtons.OK,
							cTimeoutLinkCaption,
							cTimeoutLinkUrl,
							null);
						break;
					default:
						HandleNonRecoverableException(ex);
						break;
				}
			}
			else
			{
				// Any other type, for example an OBIRException of type WebException, counts as a
				// timeout when its lowercased rollup contains "timeout" or "timed".
				string message = RollupExceptionMessage(ex, " ");
				if (message.Contains("timeout") || message.Contains("timed"))
				{
					HandleNonRecoverableException(ex, 
						string.Format(cTimeoutMessage, "Document eSort"),
						MessageBoxIcon.Exclamation,
						MessageBoxButtons.OK,
						cTimeoutLinkCaption,
						cTimeoutLinkUrl,
						null);
				}
				else
				{
					HandleNonRecoverableException(ex);
				}
			}
		}

		/// <summary>
		/// Looks for known server error texts in the lowercased rollup in a fixed order: session
		/// context, party lookup, then firm credential mismatch; the first match decides the
		/// message, and no match gives the default one.
		/// </summary>
		private static void HandleAuthenticationException(Exception ex)
		{
			if (ex == null) return;

			string message = RollupExceptionMessage(ex, " ");
			if (message.Contains(cSessionContextError.ToLower()))
			{
				HandleNonRecoverableException(ex, string.Format(cSessionContextMessage, "Document eSort"));

			}
			else if (message.Contains(cPartyLookUpError.ToLower()))
			{
				HandleNonRecoverableException(ex, string.Format(cPartyLookUpMessage, "Document eSort"));
			}
			else if (message.Contains(cFirmCredentialsMismatchError.ToLower()) 
				|| message.Contains(cFirmCredentialsCompareError.ToLower()))
			{
				// On Yes, the stored credentials file is removed and the AuthGroup MachineID
				// setting is cleared before a restart, so the next run authenticates afresh; No
				// terminates. It runs on the dialog thread, and a throw here leaves the state at
				// Terminate.
				ExceptionAction action =
					delegate(DialogResult dlgResult, Exception actionEx)
					{
						if (dlgResult == DialogResult.Yes)
						{
							//Delete customer.dat - delete will fail if file is missing
							AuthenticationFactory.RemoveCredentialsFile();

							// Kill AuthGroup
							ConfigMgr.WriteConfigurationItem("AuthGroup", "MachineID", string.Empty);

							return ResolvedApplicationState.Restart;
						}
						else
						{
							return ResolvedApplicationState.Terminate;
						}
					};
				HandleNonRecoverableException(ex, string.Format(cFirmCredentialsMismatchMessage, "Document eSort"),
					MessageBoxIcon.Question, MessageBoxButtons.YesNo, string.Empty, string.Empty, action);
			}
			else
			{
				HandleNonRecoverableException(ex);
			}
		}
		#endregion

		#region shared handlers

		/// <summary>
		/// The year arrives as the exception message. A message configured for that year is shown
		/// with its configured URL; with none configured, built-in text and a product page are
		/// used. A non-empty URL turns the dialog into Yes/No, and Yes opens it in the browser.
		/// This runs on the calling thread and doesn't end the application.
		/// </summary>
		private static void HandleTurnAway(string year)
		{
			string url = string.Empty;
            // Configured text stores line breaks as a backslash followed by n; these are turned
            // into real newlines.
            string msg = AppConfigSettings.ExcludedMessage(year).Replace("\\n", "\n");
			if (msg == string.Empty)
			{
				msg = string.Format("This version of {0} no longer supports the product year {1}." +
                                     "Please use the latest version of your tax program or DMS to submit jobs.\n\n" +
                                     "{2} increases your productivity by organizing and indexing your clients’ sourcedocuments electronically.\n" +
                                     "Do you want to ‘Learn More’ more information about this product.", 
                                    "Document eSort", year, "Document eSort");
				url = "http://accountant.example/lp/document_esort.aspx";
            }
			else
				url = AppConfigSettings.ExcludedURL(year);

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			if (url != string.Empty)
				buttons = MessageBoxButtons.YesNo;

			if (MessageBox.Show(
				msg,
				"Document eSort",
				buttons,
				MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				InternetExplorer.OpenURL(url);
			}
		}
		#endregion

		#endregion

        #region Silent logging
		/// <summary>
		/// Logs with no dialog on a new thread and returns at once; failures are discarded, so the
		/// caller never sees them.
		/// </summary>
		public static void LogSilentException(Exception ex)
		{
			Thread thd = new Thread
			(
				delegate()
				{
					try
					{
						LogToQuickBase(ex, true);
					}
					catch (Exception)
					{ }
				}
			);
			thd.Start();
		}
        #endregion

        #region Exception Resolution
        // Resolve of Application-level and form-level exceptions  
		public static OBIRExceptionType ResolveException(Exception ex)
		{
			// Handles ex and returns the type it was classified as. Exceptions that aren't
			// OBIRExceptions are classed by runtime type into web, COM or initialization, SOAP,
			// and anything else, and each leads to a non-recoverable dialog. OBIRExceptions
			// dispatch on ExceptionType, and that type is returned except in the default branch,
			// which reclassifies by inner exception.
			OBIRExceptionType exType = OBIRExceptionType.AppException;

			// General exception - nothing specific
			if (!(ex is OBIRException))
			{
				if (ex is WebException || ex is SocketException)
				{
					HandleWebServiceException(ex);
					exType = OBIRExceptionType.WebException;
				}
				else if (ex is COMException || ex is OBIRInitializationException)
				{
					HandleCOMException(ex);
					exType = OBIRExceptionType.COMException;
				}
				else if (ex is SoapException)	// Ok, this is for all other soap authentication stuff
				{
					HandleAuthenticationException(ex);
					exType = OBIRExceptionType.WebException;
				}
				else
				{
					// Nothing specific of note that we might need to react programmatically or serve a
					// specific end-user message. For now, we are simply logging and letting it bomb.
					HandleNonRecoverableException(ex);
					exType = OBIRExceptionType.AppException;
				}

				return exType;
			}
			
			Exception specificEx = null;
			OBIRException acEx = ex as OBIRException;
			exType = acEx.ExceptionType;
			switch (acEx.ExceptionType)
			{
				case OBIRExceptionType.XMLFormatError:
					// Format and schema errors pass their message as data, while the DMS cases
					// pass null, leaving the View to pick its text or the fallback to show
					// ex.Message.
					HandleRecoverableException(acEx, acEx.Message);
					break;
				case OBIRExceptionType.XMLSchemaError:
					HandleRecoverableException(acEx, acEx.Message);
					break;
				case OBIRExceptionType.DMSNotStarted:
					HandleRecoverableException(acEx, null);
					break;
				case OBIRExceptionType.DMSAppNotFound:
					HandleRecoverableException(acEx, null);
					break;
				case OBIRExceptionType.DMSDirNotFound:
					HandleRecoverableException(acEx, null);
					break;
				case OBIRExceptionType.TurnAwayWarning:
					HandleTurnAway(acEx.Message);
					break;
				case OBIRExceptionType.DemoVersionWarning:
					MessageBox.Show(string.Format("{0} does not support jobs submitted from Demo versions of DMS.", "Document eSort"),
						"Document eSort",
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
					break;
				case OBIRExceptionType.AuthenticationError:
					HandleAuthenticationException(acEx);
					break;
				case OBIRExceptionType.WebException:
					HandleWebServiceException(ex);
					break;
				case OBIRExceptionType.COMException:
					HandleCOMException(ex);
					break;
				case OBIRExceptionType.ServerError:
					// A WebException anywhere in the chain, ex included, is handled through the
					// web path using that exception; the returned type stays ServerError.
					specificEx = HasInnerException(ex, typeof(WebException));
					if (specificEx != null)
					{
						HandleWebServiceException(specificEx);
					}
					else
					{
						HandleNonRecoverableException(ex);
					}
					break;
				// Neither shown nor logged; only the type is returned.
				case OBIRExceptionType.POACloseWarning:
					break;
				default:
					// For example, an unlisted type whose inner exception is a COMException is
					// handled as COM and returns COMException; a WebException is looked for first.
					specificEx = HasInnerException(ex, typeof(WebException));
					if (specificEx != null)
					{
						HandleWebServiceException(specificEx);
						exType = OBIRExceptionType.WebException;
					}
					else
					{
						specificEx = HasInnerException(ex, typeof(COMException));
						if (specificEx != null)
						{
							HandleCOMException(specificEx);
							exType = OBIRExceptionType.COMException;
						}
						else
						{
							HandleNonRecoverableException(ex);
							exType = OBIRExceptionType.AppException;	// Bubble it up to main context as is..
						}
					}
					break;
			}

			return exType;
		}


        // Last-resort exception resolution at worker level
        // It should not take this route, unless we have been completely remiss
		public static OBIRExceptionType ResolvePlugInException
			(PluginExceptionEventArgs args)
		{
			// Handles exceptions reported by plug-ins. Non-OBIR exceptions and AppException go to
			// ResolveException, and the listed warning types are shown as recoverable with the
			// data each stores in ex.Data. If handling throws, the new exception is resolved and
			// its type returned.
			OBIRExceptionType plugInExceptionType = OBIRExceptionType.AppException;
			try
			{
				OBIRException ex = args.Exception as OBIRException;
				if (ex == null)
				{
					return ResolveException(args.Exception);
				}

				plugInExceptionType = ex.ExceptionType;
				string data = string.Empty;

				switch (plugInExceptionType)
				{
					// Base-level app exception - means that it must bubble-up to the top because
					// the plug-in framework can't do much for it.
					case OBIRExceptionType.AppException:
						plugInExceptionType = ResolveException(args.Exception);
						break;

					// E.g. Job Formatter Center has logged a bunch of errors. The Job Formatter
					// must log this exception with the aggregated message and this task will pop it up
					// in selected environments
					case OBIRExceptionType.PlugInWarning:
						HandleRecoverableException(ex, ex.Message);
						break;

					// E.g. There was an access error during attempt to write a format file. The file has
					// no format error, but it is a format file or some other media - The attempt of the 
					// job formatter is to delete the bad file, hence try again to recreate a .format
					// file.
					case OBIRExceptionType.WriteFormatWarning:
						string path = string.Empty;
						// A missing key leaves an empty path and a non-string value gives null;
						// either way the fallback dialog shows ex.Message instead.
						if (ex.Data.Contains("FileName"))
							path = ex.Data["FileName"] as string;
						
						HandleRecoverableException(ex, path);
						break;

					// No XMl / No image locally
					case OBIRExceptionType.FormatXMLError:
						HandleRecoverableException(ex, ex.Message);

						break;

					// The plug-ins that need to attempt human intervention to delete a file that is supose
					// to be non-existent
					case OBIRExceptionType.DocDeleteConfirmation:
						// The job XML goes to the View as data; without a View, the message form
						// shows it as the text in place of ex.Message.
						if (ex.Data.Contains("JobXML"))
							data = ex.Data["JobXML"] as string;
						HandleRecoverableException(ex, data);

						break;

					// Job might have bad documents in it - but we do not know the file names
					case OBIRExceptionType.DocDiscardConfirmation:
						if (ex.Data.Contains("JobXML"))
							data = ex.Data["JobXML"] as string;
						HandleRecoverableException(ex, data);
					
						break;

					// Output from the Status check plug-in
					case OBIRExceptionType.HttpGetWarning:
						if (ex.Data.Contains("JobXML"))
							data = ex.Data["JobXML"] as string;
						HandleRecoverableException(ex, data);
					
						break;

					// OCR might fail
					case OBIRExceptionType.OCRFormattingError:
                        HandleRecoverableException(ex, ex.Message);
						break;

					// default should never come in unless we have forgotten a case 
					default:
						// The result is discarded, so the plug-in's own type is still returned.
						ResolveException(args.Exception);		// "Break"
						break;
				}
			}
			catch (Exception ex)
			{
				plugInExceptionType = ResolveException(ex);
			}

			return plugInExceptionType;

		}

		/// <summary>
		/// Recognizes DMS job errors by text in the message: "Job error: 308" and "Job error: 311"
		/// are wrapped in new OBIRExceptions of the matching type and shown as recoverable, while
		/// anything else goes to ResolveException.
		/// </summary>
		public static OBIRExceptionType ResolveThreadException(Exception ex)
		{
			if (ex.Message.Contains("Job error: 308"))
			{
                OBIRException exception = new OBIRException(OBIRExceptionType.DMSAppNotFound, ex);
				HandleRecoverableException(exception, string.Empty);
                return OBIRExceptionType.DMSAppNotFound;
			}
			if (ex.Message.Contains("Job error: 311"))
			{
                OBIRException exception = new OBIRException(OBIRExceptionType.DMSDirNotFound, ex);
                HandleRecoverableException(exception, string.Empty);
                return OBIRExceptionType.DMSAppNotFound;
			}

            return ResolveException(ex);
        }
        #endregion

    }
}
