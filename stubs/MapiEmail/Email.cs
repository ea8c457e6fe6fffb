// Stand-in for MapiEmail.Email, the component that hands a message to the user's mail client
// through Simple MAPI. Here the mail client is an outbox folder: SendEmail writes the message,
// with its attachment, as a MIME .eml file to $OBIR_OUTBOX_DIR (or "outbox" in the temp folder),
// and answers as MAPI does: "<text> [<MAPI result code>]", "OK [0]" on success.
using System;
using System.IO;
using System.Text;

namespace MapiEmail
{
    public class Email : IDisposable
    {
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_E_FAILURE = 2;
        private const int MAPI_E_ATTACHMENT_NOT_FOUND = 11;
        private const int MAPI_E_UNKNOWN_RECIPIENT = 14;

        private bool disposed;

        /// <summary>The mail client that receives the messages.</summary>
        public string EmailClient => "Outbox (" + Outbox + ")";

        public static string Outbox =>
            Environment.GetEnvironmentVariable("OBIR_OUTBOX_DIR") is string d && d.Length > 0 ? d : Path.Combine(Path.GetTempPath(), "outbox");

        /// <summary>Sends one message; the attachment is copied into the message.</summary>
        public string SendEmail(string profile, string from, string to, string cc, string subject, string body, string attachment)
        {
            if (disposed) throw new ObjectDisposedException(nameof(Email));
            if (string.IsNullOrEmpty(to)) return Result("Unknown recipient", MAPI_E_UNKNOWN_RECIPIENT);
            byte[] data = null;
            if (!string.IsNullOrEmpty(attachment))
            {
                if (!File.Exists(attachment)) return Result("Attachment not found", MAPI_E_ATTACHMENT_NOT_FOUND);
                data = File.ReadAllBytes(attachment);
            }
            try
            {
                string boundary = "=_" + Guid.NewGuid().ToString("N");
                var m = new StringBuilder();
                m.Append("From: ").Append(from).Append("\r\n");
                m.Append("To: ").Append(to).Append("\r\n");
                if (!string.IsNullOrEmpty(cc)) m.Append("Cc: ").Append(cc).Append("\r\n");
                m.Append("Subject: ").Append(subject).Append("\r\n");
                m.Append("Date: ").Append(DateTime.Now.ToString("r")).Append("\r\n");
                m.Append("MIME-Version: 1.0\r\n");
                m.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
                m.Append("--").Append(boundary).Append("\r\n");
                m.Append("Content-Type: text/html; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
                m.Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(body ?? ""), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
                if (data != null)
                {
                    string name = Path.GetFileName(attachment);
                    m.Append("--").Append(boundary).Append("\r\n");
                    m.Append("Content-Type: ").Append(name.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? "application/pdf" : "application/octet-stream");
                    m.Append("; name=\"").Append(name).Append("\"\r\n");
                    m.Append("Content-Disposition: attachment; filename=\"").Append(name).Append("\"\r\n");
                    m.Append("Content-Transfer-Encoding: base64\r\n\r\n");
                    m.Append(Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
                }
                m.Append("--").Append(boundary).Append("--\r\n");
                Directory.CreateDirectory(Outbox);
                File.WriteAllText(Path.Combine(Outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + boundary.Substring(2, 8) + ".eml"), m.ToString());
            }
            catch (IOException e)
            {
                return Result("Failure: " + e.Message, MAPI_E_FAILURE);
            }
            return Result("OK", SUCCESS_SUCCESS);
        }

        private static string Result(string text, int code) => text + " [" + code + "]";

        public void Dispose() { disposed = true; }
    }
}
