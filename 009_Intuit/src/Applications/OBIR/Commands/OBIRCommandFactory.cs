/*
 * Maps command id strings to command classes and runs them. The first use of Commands scans the
 * executing assembly for non-abstract classes that implement IOBIRCommand and carry
 * OBIRCommandAttribute, and caches them by lower-cased id. ExecuteCommand then checks that the id
 * exists, validates the arguments against the attribute's declared types, picks constructor
 * arguments by interface, creates the command with Activator.CreateInstance and executes it. Any
 * failure is wrapped in an OBIRException, and an unknown id does nothing.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

using Intuit.Applications.OBIR.API;

namespace Intuit.Applications.OBIR.Commands
{
	/// <summary>
	/// Names a class's command id and, optionally, the exact runtime types ValidateArguments
	/// requires for its arguments.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class OBIRCommandAttribute : Attribute
	{
		public OBIRCommandAttribute(String commandID)
		{
			_CommandID = commandID;
		}

        public OBIRCommandAttribute(String commandID, params Type[] argumentTypes)
            : this(commandID)
		{
            _ArgumentTypes = argumentTypes;
		}

		public String CommandID
		{
			get
			{
				return _CommandID;
			}
		}

        public Type[] ArgumentTypes
		{
			get
			{
				return _ArgumentTypes;
			}
		}

        /// <summary>
        /// Stays null when only an id is given, because that call binds to the single-parameter
        /// constructor. ValidateArguments then skips all checks.
        /// </summary>
        private Type[] _ArgumentTypes;
		private String _CommandID = String.Empty;
	}

	public sealed class OBIRCommandFactory
	{
		#region Methods
		/// <summary>
		/// Only attributes declared directly on the type are searched, not inherited ones. Without
		/// one the result is null.
		/// </summary>
		private static OBIRCommandAttribute GetAttribute(Type type)
		{
			object[] attributes = type.GetCustomAttributes(typeof(OBIRCommandAttribute), false);
			if ((attributes != null) && (attributes.Length > 0))
			{
				return (attributes[0] as OBIRCommandAttribute);
			}
			return null;
		}

		/// <summary>
		/// Interfaces are matched by name, ignoring case. Ids are lower-cased, so two classes with
		/// the same id, or ids differing only by case, make Add throw ArgumentException, which this
		/// catch does not handle.
		/// </summary>
		private static Dictionary<string, Type> EnumerateCommands()
		{
			Dictionary<String, Type> dictionary = new Dictionary<String, Type>();
			try
			{
				Assembly assembly = Assembly.GetExecutingAssembly();

				if (assembly == null)
					throw new ArgumentException("Error enumerating types, assembly is invalid or null.");

				Type[] types = assembly.GetTypes();
				foreach (Type type in types)
				{
					if (type.GetInterface("IOBIRCommand", true) != null && !type.IsAbstract)
					{
						OBIRCommandAttribute attrib = GetAttribute(type);
						if (attrib != null)
						{
							dictionary.Add(attrib.CommandID.ToLower(), type);
						}
					}
				}
			}
			catch (ReflectionTypeLoadException ex)
			{
				// A type that fails to load aborts the scan. The message lists each loader
				// exception's text and the full names of the types that did load, writing "None"
				// for an empty list.
				String message = ex.Message;

				message = String.Format("{0}\n\n{1}", message, "Loader Exceptions:");
				if ((ex.LoaderExceptions != null) && (ex.LoaderExceptions.Length > 0))
				{
					foreach (var item in ex.LoaderExceptions)
					{
						message = String.Format("{0}\n{1}", message, item.Message);
					}
				}
				else
				{
					message = String.Format("{0}\n{1}", message, "None");
				}

				message = String.Format("{0}\n\n{1}", message, "Loaded Types:");
				if ((ex.Types != null) && (ex.Types.Length > 0))
				{
					foreach (Type item in ex.Types)
					{
						if (item != null)
							message = String.Format("{0}\n{1}", message, item.FullName);
					}
				}
				else
				{
					message = String.Format("{0}\n{1}", message, "None");
				}
				throw new OBIRException(OBIRExceptionType.Error, message, ex);
			}  
			return dictionary;
		}

		#endregion

		#region Factory Properties

		private static Dictionary<String, Type> Commands
		{
			get
			{
				// A failed scan leaves the cache null, so the next access scans again.
				if (_KnownCommands == null)
				{
					_KnownCommands = EnumerateCommands();
				}
				return _KnownCommands;
			}
		}
		#endregion

		#region CommandFactory Methods
        /// <summary>
        /// The check is exact: the counts must match and each argument's GetType must equal the
        /// declared type, so a subclass is rejected and a null element throws
        /// NullReferenceException. Example: GetJobStatuses declares one string, so {"true"} passes
        /// and an empty array fails with "Expecting 1 argument(s) and recieved 0".
        /// </summary>
        private static void ValidateArguments(ExecuteFlexCommandEventArgs commandArgs)
        {
            String commandID = commandArgs.Command.ToLower();
            Type commandType = Commands[commandID];
            OBIRCommandAttribute commandAttr = GetAttribute(commandType);

            if (commandAttr == null)
                throw new ArgumentNullException(String.Format("Error locating command attribute for {0} command.", commandID));

            // With no declared types, any arguments are accepted, including null.
            if (commandAttr.ArgumentTypes == null || commandAttr.ArgumentTypes.Length == 0)
                return;

            if (commandArgs.Arguments == null)
                throw new ArgumentNullException(String.Format("Invalid Command Arguments specified for {0} command.", commandID));

            int numArgs = commandArgs.Arguments.Length;
            int numTypes = commandAttr.ArgumentTypes.Length;

            if (numArgs != numTypes)
                throw new ArgumentNullException(String.Format("Invalid Command Arguments specified for {0} command. Expecting {1} argument(s) and recieved {2} argument(s).", commandID, numTypes, numArgs));

            for (int i = 0; i < commandAttr.ArgumentTypes.Length; i++)
            {
                if (commandArgs.Arguments[i].GetType() != commandAttr.ArgumentTypes[i])
                    throw new ArgumentException(String.Format(String.Format("Expecting type {0} as argument {1} to {2} command.", commandAttr.ArgumentTypes[i].ToString(), i, commandID)));
            }

        }
        private static IOBIRCommand CreateCommand(IOBIRView view, IOBIRConfigurationManager configMgr, API.Classes.OBIRApplicationInfo applicationInfo, ExecuteFlexCommandEventArgs commandArgs)
        {
            IOBIRCommand cmd = null;

            // An unknown id returns null without validation, so the Commands lookups below cannot
            // miss.
            if (!CommandExists(commandArgs.Command))
                return cmd;

            ValidateArguments(commandArgs);

            Type type = Commands[commandArgs.Command.ToLower()];
            object[] args = null;

            // Every listed type implements IOBIRCommand, so the web interface must be tested
            // first. The two argument lists match the five- and four-parameter constructors of the
            // command classes.
            if (type.GetInterface("IOBIRWebCommand", true) != null)
            {
                args = new object[] { OBIRServiceFactory.Instance.GetServiceInstance(), view, configMgr, applicationInfo, commandArgs.Arguments };
            }
            else if (type.GetInterface("IOBIRCommand", true) != null)
            {
                args = new object[] { view, configMgr, applicationInfo, commandArgs.Arguments };
            }

            if (args != null)
            {
                cmd = Activator.CreateInstance(type, args) as IOBIRCommand;
                if (cmd != null)
                {
                    // CommandID keeps the caller's casing, not the lower-cased key.
                    cmd.CommandID = commandArgs.Command;
                }
            }
            return cmd;
        }

		public static Boolean CommandExists(String commandID)
		{
			return Commands.ContainsKey(commandID.ToLower());
		}

        public static void ExecuteCommand(ExecuteFlexCommandEventArgs commandArgs)
        {
            // The command is built with a null view, configuration manager and application info.
            ExecuteCommand(null, null, null, commandArgs);
        }

        public static void ExecuteCommand(IOBIRView view, IOBIRConfigurationManager configMgr, API.Classes.OBIRApplicationInfo applicationInfo, ExecuteFlexCommandEventArgs commandArgs)
		{
			IOBIRCommand command = null;
			try
			{
				command = CreateCommand(view, configMgr, applicationInfo, commandArgs);
				if (command != null)
				{
					command.Execute();
				}
			}
			catch (Exception ex)
			{
				// Creation, validation and execution errors are all wrapped here.
				throw new OBIRException(OBIRExceptionType.Error, String.Format("Unable to execute command: {0}", commandArgs), ex);
			}
			finally
			{
				command = null;
			}
		}
		#endregion

		#region Fields
		private static Dictionary<String, Type> _KnownCommands;
		#endregion
	}
}
