/*
 * Event arguments pairing a command string with its argument array, both fixed at construction and
 * read-only afterward; the array reference is stored and returned as passed in, so its elements
 * are shared with the caller.
 */
using System;

namespace Intuit.Applications.OBIR
{
    public class ExecuteFlexCommandEventArgs : EventArgs
    {
        private object[] _Arguments;
        private string _Command = string.Empty;

        public ExecuteFlexCommandEventArgs(string command, object[] arguments)
        {
            _Command = command;
            _Arguments = arguments;
        }

        public string Command
        {
            get { return _Command; }
        }

        public object[] Arguments
        {
            get { return _Arguments; }
        }
    }
}
