// Stand-in for the head office's web server, which serves Main.asmx (Main.cs): a small ASP.NET
// host in process, on 127.0.0.1 at the port given first on the command line, serving the data
// folder given next:
//   mono out/HeadOffice/bin/HeadOffice.exe PORT FOLDER
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web;
using System.Web.Hosting;

namespace HeadOffice
{
    public class Host : MarshalByRefObject
    {
        static void Main(string[] args)
        {
            // The site is the folder above this assembly's bin folder, where Main.asmx is.
            string root = Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            host.Run(int.Parse(args[0]), Path.GetFullPath(args[1]));
        }

        /// <summary>
        /// Serves requests one at a time, in the site's own application domain.
        /// </summary>
        public void Run(int port, string folder)
        {
            HeadOffice.Main.Folder = folder;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("Serving {0} at http://127.0.0.1:{1}/Main.asmx", folder, port);
            while (true)
                HttpRuntime.ProcessRequest(new Request(listener.GetContext()));
        }
    }

    /// <summary>
    /// Passes one request of the listener to ASP.NET and its answer back.
    /// </summary>
    class Request : SimpleWorkerRequest
    {
        private HttpListenerContext context;
        private byte[] body;

        public Request(HttpListenerContext context) : base("Main.asmx", context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            this.context = context;
            MemoryStream stream = new MemoryStream();
            context.Request.InputStream.CopyTo(stream);
            body = stream.ToArray();
        }

        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override string GetUriPath() { return context.Request.Url.AbsolutePath; }
        public override string GetFilePath() { return context.Request.Url.AbsolutePath; }
        public override string GetPathInfo() { return ""; }
        public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string[][] GetUnknownRequestHeaders()
        {
            return context.Request.Headers.AllKeys.Select(name => new string[] { name, context.Request.Headers[name] }).ToArray();
        }
        public override byte[] GetPreloadedEntityBody() { return body; }

        public override void SendStatus(int statusCode, string statusDescription) { context.Response.StatusCode = statusCode; }
        public override void SendKnownResponseHeader(int index, string value)
        {
            if (index == HeaderContentType)
                context.Response.ContentType = value;
        }
        public override void SendResponseFromMemory(byte[] data, int length) { context.Response.OutputStream.Write(data, 0, length); }
        public override void EndOfRequest() { context.Response.Close(); }
    }
}
