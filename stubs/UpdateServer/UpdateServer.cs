// Stand-in for the game's update/CDN host and its web API on 127.0.0.1: GET serves the files of a
// folder (the query string is ignored; "Range: bytes=N-" gets the rest from byte N); POST answers
// with the file at that path, or "{}" when there is none. Every request is recorded, so a test can
// look at what the client sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServerStub
{
    public class UpdateServer
    {
        public class Request
        {
            public string method;
            public string path;
            public string query;
            public byte[] body;
            public string contentType;

            public string text { get { return Encoding.UTF8.GetString(body); } }
        }

        readonly string m_Root;
        HttpListener m_Listener;
        readonly List<Request> m_Requests = new List<Request>();

        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        public UpdateServer(string root)
        {
            m_Root = Path.GetFullPath(root);
        }

        public List<Request> Requests
        {
            get
            {
                lock (m_Requests)
                {
                    return new List<Request>(m_Requests);
                }
            }
        }

        public void Start(int port = 0)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            m_Listener = new HttpListener();
            m_Listener.Prefixes.Add(Url);
            m_Listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            if (m_Listener != null)
            {
                m_Listener.Close();
                m_Listener = null;
            }
        }

        void Serve()
        {
            HttpListener listener = m_Listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            try
            {
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                Request request = new Request
                {
                    method = context.Request.HttpMethod,
                    path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath),
                    query = context.Request.Url.Query,
                    body = body.ToArray(),
                    contentType = context.Request.ContentType
                };
                lock (m_Requests)
                {
                    m_Requests.Add(request);
                }
                string file = Path.GetFullPath(Path.Combine(m_Root, request.path.TrimStart('/')));
                byte[] answer = null;
                if (file.StartsWith(m_Root) && File.Exists(file))
                {
                    answer = File.ReadAllBytes(file);
                }
                else if (request.method == "POST")
                {
                    answer = Encoding.UTF8.GetBytes("{}");
                }
                context.Response.StatusCode = answer == null ? 404 : 200;
                // A resumed download ("Range: bytes=N-") gets the rest of the file.
                string range = context.Request.Headers["Range"];
                long from;
                if (answer != null && range != null && range.StartsWith("bytes=") && range.EndsWith("-") && long.TryParse(range.Substring(6, range.Length - 7), out from) && from < answer.Length)
                {
                    context.Response.StatusCode = 206;
                    context.Response.AddHeader("Content-Range", "bytes " + from + "-" + (answer.Length - 1) + "/" + answer.Length);
                    answer = answer.Skip((int)from).ToArray();
                }
                answer = answer ?? Encoding.UTF8.GetBytes("Not Found");
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                context.Response.Abort();
            }
        }
    }
}
