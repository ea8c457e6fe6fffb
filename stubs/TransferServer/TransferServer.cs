// Stand-in for the document transfer server that OBIR uploads a job's zip to and downloads
// organized documents from (AppConfigSettings.TransferServiceURL). It listens on that URL's host
// and port (127.0.0.1 in the shipped OBIR.exe.config), stores each multipart upload under the
// value of its "documentId" field, and answers GET ?documentId=ID with the stored file.
// Usage: mono TransferServer.exe [url] [storeFolder]; the URL defaults to TransferServiceURL in
// OBIR.exe.config beside this program, the folder to "transfer" beside it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace TransferServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string url = args.Length > 0 ? args[0] : ConfiguredUrl(Path.Combine(here, "OBIR.exe.config"));
            string store = args.Length > 1 ? args[1] : Path.Combine(here, "transfer");
            Directory.CreateDirectory(store);

            Uri uri = new Uri(url);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("{0}://{1}:{2}/", uri.Scheme, uri.Host, uri.Port));
            listener.Start();
            Console.WriteLine("Transfer server listening on {0}, storing in {1}", url, store);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context, store);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Request failed: " + ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static string ConfiguredUrl(string configFile)
        {
            return XDocument.Load(configFile).Descendants("add")
                .First(e => (string)e.Attribute("key") == "TransferServiceURL").Attribute("value").Value;
        }

        static void Handle(HttpListenerContext context, string store)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod == "GET")
            {
                string file = Path.Combine(store, SafeId(request.QueryString["documentId"]));
                if (!File.Exists(file))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                byte[] data = File.ReadAllBytes(file);
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                Console.WriteLine("Sent document {0} ({1} bytes)", request.QueryString["documentId"], data.Length);
                return;
            }

            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            string boundary = "--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1];
            string documentId = null;
            byte[] fileData = null;
            // Latin-1 keeps one char per byte, so offsets in the text are offsets in the body.
            string text = Encoding.GetEncoding(28591).GetString(body);
            foreach (string part in text.Split(new[] { boundary }, StringSplitOptions.None))
            {
                int headerEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headerEnd < 0)
                    continue;
                string headers = part.Substring(0, headerEnd);
                string content = part.Substring(headerEnd + 4);
                if (content.EndsWith("\r\n", StringComparison.Ordinal))
                    content = content.Substring(0, content.Length - 2);
                if (headers.Contains("filename="))
                    fileData = Encoding.GetEncoding(28591).GetBytes(content);
                else if (headers.Contains("name=\"documentId\""))
                    documentId = content;
            }
            if (documentId == null || fileData == null)
            {
                context.Response.StatusCode = 400;
                return;
            }
            File.WriteAllBytes(Path.Combine(store, SafeId(documentId)), fileData);
            Console.WriteLine("Stored document {0} ({1} bytes)", documentId, fileData.Length);
        }

        static string SafeId(string id)
        {
            return Path.GetFileName(id ?? string.Empty);
        }
    }
}
