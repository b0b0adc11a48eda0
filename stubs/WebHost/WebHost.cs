// Stand-in for the xsp4 web server: serves an ASP.NET site folder over HTTP through System.Web hosting.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
	// Stand-in for the xsp4 web server (xsp4 4.2 from Debian does not start under Mono 6.8): serves a site folder
	// over HTTP with System.Web's own hosting. It must lie in the site's bin/ folder.
	// Usage: mono WebHost.exe --root <site folder> --address 127.0.0.1 --port 8080
	public class WebHost : MarshalByRefObject
	{
		public static void Main(string[] args)
		{
			string root = ".", address = "127.0.0.1", port = "8080";
			// Only --root, --address and --port are read, each taking the argument that follows
			// it. Other xsp4 options, such as --applications, are ignored here, and a flag given
			// last with no value after it is skipped.
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--root") root = args[i + 1];
				if (args[i] == "--address") address = args[i + 1];
				if (args[i] == "--port") port = args[i + 1];
			}
			WebHost host = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", Path.GetFullPath(root));
			host.Run("http://" + address + ":" + port + "/");
		}

		public void Run(string prefix)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Console.WriteLine("Listening on " + prefix);
			// This loop never ends, so the server runs until the process is killed, whereas xsp4
			// stops when Return is pressed.
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(delegate { HttpRuntime.ProcessRequest(new WorkerRequest(context)); });
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	// One request from HttpListener handed to ASP.NET; the answer is collected and sent at the end.
	public class WorkerRequest : SimpleWorkerRequest
	{
		private HttpListenerContext context;
		private byte[] body;
		private MemoryStream output = new MemoryStream();

		public WorkerRequest(HttpListenerContext context) : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
		{
			this.context = context;
			MemoryStream m = new MemoryStream();
			context.Request.InputStream.CopyTo(m);
			body = m.ToArray();
		}

		public override string GetHttpVerbName() { return context.Request.HttpMethod; }
		public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
		public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }
		public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
		public override string GetRemoteName() { return GetRemoteAddress(); }
		public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }
		public override byte[] GetPreloadedEntityBody() { return body; }
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }
		public override void SendStatus(int statusCode, string statusDescription) { context.Response.StatusCode = statusCode; }
		public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
		public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }

		public override void SendUnknownResponseHeader(string name, string value)
		{
			if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) context.Response.ContentType = value;
			else if (name.Equals("Location", StringComparison.OrdinalIgnoreCase)) context.Response.RedirectLocation = value;
			else if (!name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) context.Response.AppendHeader(name, value);
		}

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream f = File.OpenRead(filename))
			{
				f.Seek(offset, SeekOrigin.Begin);
				byte[] data = new byte[length < 0 ? f.Length - offset : length];
				output.Write(data, 0, f.Read(data, 0, data.Length));
			}
		}

		public override void EndOfRequest()
		{
			context.Response.ContentLength64 = output.Length;
			output.WriteTo(context.Response.OutputStream);
			context.Response.Close();
		}
	}
}
