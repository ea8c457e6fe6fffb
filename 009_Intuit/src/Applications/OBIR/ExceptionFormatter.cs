using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace Intuit.Applications.OBIR
{
    /// <summary>
    /// The exception report of the error dialog's details and of the exception log: a prefix line
    /// (application, version, time), then each exception of the chain, the outer one first, with
    /// its type, message, data entries and stack trace.
    /// </summary>
    internal class ExceptionFormatter
    {
        public string GetMessage(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(String.Format("{0} v{1}, {2:u}", OBIRConstants.cApplicationName, Application.ProductVersion, DateTime.Now));
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (e != ex)
                    sb.AppendLine("---> Inner exception:");
                sb.AppendLine(String.Format("{0}: {1}", e.GetType().FullName, e.Message));
                foreach (DictionaryEntry entry in e.Data)
                    sb.AppendLine(String.Format("   {0} = {1}", entry.Key, entry.Value));
                if (e.StackTrace != null)
                    sb.AppendLine(e.StackTrace);
            }
            return sb.ToString();
        }
    }
}
