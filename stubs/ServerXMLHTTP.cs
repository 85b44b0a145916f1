// Stand-in for Windows' Msxml2.ServerXMLHTTP COM object off Windows, where Interaction.CreateObject
// makes the class of the program with this ProgId. It sends the request with HttpWebRequest, synchronously.
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

namespace garvedex
{
    [ProgId("Msxml2.ServerXMLHTTP")]
    public class ServerXMLHTTP
    {
        private HttpWebRequest request;
        private int requestTimeout = 90000;
        private int receiveTimeout = 30000;

        public int ReadyState { get; private set; }

        public byte[] responseBody { get; private set; }

        public void setTimeouts(int resolveTimeout, int connectTimeout, int sendTimeout, int receiveTimeout)
        {
            this.requestTimeout = resolveTimeout + connectTimeout + sendTimeout;
            this.receiveTimeout = receiveTimeout;
        }

        public void Open(string method, string url, bool async)
        {
            request = WebRequest.CreateHttp(url);
            request.Method = method;
            ReadyState = 1;
        }

        public void send()
        {
            request.Timeout = requestTimeout;
            request.ReadWriteTimeout = receiveTimeout;
            if (request.Method == "POST")
            {
                request.ContentLength = 0;
            }
            // Send blocks even when Open got async true, and an HTTP error status throws
            // WebException here, where the real object finishes and reports the status.
            using (WebResponse response = request.GetResponse())
            using (var body = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(body);
                responseBody = body.ToArray();
            }
            ReadyState = 4;
        }
    }
}
