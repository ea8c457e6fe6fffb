using System;
using System.Text;
using System.Net;
using System.IO;

namespace Intuit.Applications.OBIR.Utilities
{
    /// <summary>
    /// A replacement for the web request utility that was used in the old aplications.
    /// </summary>
    public class HttpWebMultiPartRequest
    {
        #region Private Variables
        /// <summary>
        /// The whole body is buffered here and sent only by GetResponse, which sets ContentLength
        /// from the final buffer length.
        /// </summary>
        private HttpWebRequest request;
        private MemoryStream body;
        private Encoding encoding;
        /// <summary>
        /// Every part is preceded by "--" plus this value, and the same value is sent in
        /// ContentType. It must not appear inside any field or file content.
        /// </summary>
        private string boundary = "-----------------------------7d430e355036c";
        #endregion 

        public HttpWebMultiPartRequest(string uri)
        {
            // Create the request object
              request = (HttpWebRequest) WebRequest.Create(uri);
              request.Method = "POST";
              request.KeepAlive = true;
              request.ContentType = "multipart/form-data; boundary=" + boundary;

              // Encoding - depends on your server. Default is OK for me.
              //MemoryStream (0) AKA "&Body"
              encoding = Encoding.Default;
              // Order rule: the constructor opens with a boundary, and each AddField or AddFile
              // ends with one. For AddField("user","bob") the body grows to --B, then a
              // blank-line-separated part containing bob, then --B. GetResponse turns the last --B
              // into --B--.
              body = new MemoryStream();

              // Write the first boundary
              WriteBoundaryToMemoryStream();
        }
	     #region Public Properties
        /// <summary>
        /// Set timeouts and credentials before GetResponse, because they are read from the request
        /// when it is sent.
        /// </summary>
        public int Timeout
        {
		     get
             {
			     return request.Timeout; 
		     }
		     set
             {
			     request.Timeout = value; 
		     }
         }

        public int ReadWriteTimeout
	    {
		    get
            {
			    return request.ReadWriteTimeout; 
		    }
		    set
            {
			    request.ReadWriteTimeout = value; 
		    }
	    }

        public bool KeepAlive
        {
		    get
            {
			    return request.KeepAlive; 
		    }
		    set
            {
			    request.KeepAlive = value; 
		    }
	    }
        public ICredentials Credentials
        {
	        set
            {
			    request.Credentials = value; 
		    }
	    }
	    #endregion 

        /// <summary>
        /// Add normal text field to memory stream
        /// </summary>
        public void AddField(string name, string data)
        {
              //Boundary-1: -----------------------------7d430e355036c\r\n
              //Content-Disposition:form-data; name="username"\r\n\r\n 
              //<data>\r\n
              WriteToMemoryStream(
                                    string.Format(
                                        "\r\nContent-Disposition:form-data; name=\"{0}\"\r\n\r\n{1}\r\n", 
                                        name, 
                                        data
                                    )
                                );
              //Boundary-2: -----------------------------7d430e355036c\r\n
              WriteBoundaryToMemoryStream();
        }

        /// <summary>
        /// Add file field to memory stream
        /// </summary>
        public void AddFile(string name, string filename, string contentType, Stream data)
        {
            // Boundary-1: -----------------------------7d430e355036c               
            // Content-Dispostion:form-data; name="upfile"; filename="bigbig_event_test.gif"
            WriteToMemoryStream(
                                    string.Format(
                                        "\r\nContent-Disposition:form-data; name=\"{0}\"; filename=\"{1}\"",
                                        name,
                                        filename
                                    )
                                );

            // Content-Type: image/pjpeg
            // CRLF: \r\n\r\n
            WriteToMemoryStream(
                                    string.Format(
                                        "\r\nContent-Type:{0}\r\n\r\n",
                                        contentType
                                    )
                                );

            // Use for Read of data from AttachFile to Buffer.   
            BinaryReader br = new BinaryReader(data);
            // Reads data.Length bytes from the current position. The stream must support Length,
            // and it should be positioned at 0, or fewer bytes are copied. The int cast caps a
            // file at 2 GB.
            WriteToMemoryStream(br.ReadBytes((int) data.Length));

            // CLRF: \r\n
            WriteToMemoryStream("\r\n");

            /* Content @ this point
                --123456
                Content-Disposition: form-data; name="file1"; filename="some_file.txt"
                Content-Type: text/plain
                FILE CONTENT GOES HERE
            */

            // Boundary-2: -----------------------------7d430e355036c
            WriteBoundaryToMemoryStream();
        }

        /// <summary>
        /// Sends the request with the boundary, sets up the stream
        /// </summary>
        public HttpWebResponse GetResponse()
        {
            // Terminating boundary
            //--+1_Boundary : Content-Type:multipart/form-data; boundary=---------------------------7d430e355036c--
            WriteToMemoryStream("--\r\n");

            // Reset ReqestStream
            request.ContentLength = body.Length;

            // Get request Stream              
            Stream requestStream = request.GetRequestStream();
            // MemoryStream.WriteTo copies the whole buffer whatever body's Position is.
            body.WriteTo(requestStream);
            // The request stream must be closed before the reply is requested. Call GetResponse
            // once and only after all parts are added, because each call appends another
            // terminator.
            requestStream.Close();

            // Return HttpWebResponse
            return (HttpWebResponse) request.GetResponse();
        }

        #region Private Methods
        /// <summary>
        /// Private method to write to memorystream
        /// </summary>
        private void WriteToMemoryStream(string s)
        {
            // Headers, field names and values go through Encoding.Default, the machine's ANSI code
            // page. Characters that page lacks are replaced, and the server must decode with the
            // same page.
            body.Write(encoding.GetBytes(s), 0, encoding.GetByteCount(s));
        }

        /// <summary>
        /// private Method to write to memorystream
        /// </summary>
        private void WriteToMemoryStream(byte[] bytes)
        {
            body.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Private method to write boundary to memorystream
        /// </summary>
        private void WriteBoundaryToMemoryStream()
        {
            WriteToMemoryStream("--" + boundary);
        }
        #endregion 
    }
}
