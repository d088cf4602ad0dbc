// Stands in for the bulletin subscription web service (WSBollettiniTecnici.asmx, a billing check)
// that ReadReports asks through its SOAP proxy. A small SOAP 1.1 server on 127.0.0.1:
//   WSBollettiniTecnici.exe <port>
// answers "" (no subscription) to every VerifySubscriptionBT and runs until killed. A subscription
// ("ftphost§ftpport§ftpuser§ftppassword") is answered only where a test calls Server.Start(port,
// subscription) in its own process, until it stops the listener returned. Each request is written
// on standard output.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

public static class Server
{
	static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.Error.WriteLine("usage: WSBollettiniTecnici.exe <port>");
			return 1;
		}
		Start(int.Parse(args[0]), "");
		Thread.Sleep(Timeout.Infinite);
		return 0;
	}

	/// <summary>Serves on 127.0.0.1:port on a background thread, answering subscription, until the listener is stopped.</summary>
	public static HttpListener Start(int port, string subscription)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("listening on " + port);
		new Thread(delegate () { Serve(listener, subscription); }) { IsBackground = true }.Start();
		return listener;
	}

	static void Serve(HttpListener listener, string subscription)
	{
		for (;;)
		{
			HttpListenerContext ctx;
			try { ctx = listener.GetContext(); }
			catch (Exception) { return; }
			string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
			string answer;
			int status = 200;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(body);
				XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
				ns.AddNamespace("t", "http://tempuri.org/");
				XmlNode call = doc.SelectSingleNode("//t:VerifySubscriptionBT", ns);
				if (call == null)
					throw new Exception("unknown method");
				Console.WriteLine("VerifySubscriptionBT " + call.InnerXml);
				answer = "<VerifySubscriptionBTResponse xmlns=\"http://tempuri.org/\"><VerifySubscriptionBTResult>"
					+ SecurityElement.Escape(subscription) + "</VerifySubscriptionBTResult></VerifySubscriptionBTResponse>";
			}
			catch (Exception e)
			{
				status = 500;
				answer = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
			}
			byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
				+ answer + "</soap:Body></soap:Envelope>");
			ctx.Response.StatusCode = status;
			ctx.Response.ContentType = "text/xml; charset=utf-8";
			ctx.Response.ContentLength64 = reply.Length;
			ctx.Response.OutputStream.Write(reply, 0, reply.Length);
			ctx.Response.Close();
		}
	}
}
