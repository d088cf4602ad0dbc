// Stands in for the bulletin subscription web service (WSBollettiniTecnici.asmx, a billing check)
// that ReadReports asks through its SOAP proxy. A small SOAP 1.1 server on 127.0.0.1:
//   WSBollettiniTecnici.exe <port> [ftphost ftpport ftpuser ftppassword]
// With no subscription given on its command line it answers "" (no subscription) to every
// VerifySubscriptionBT; with one, it answers "ftphost§ftpport§ftpuser§ftppassword". Each request is
// written on standard output. It runs until killed.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

static class Server
{
	static int Main(string[] args)
	{
		if (args.Length != 1 && args.Length != 5)
		{
			Console.Error.WriteLine("usage: WSBollettiniTecnici.exe <port> [ftphost ftpport ftpuser ftppassword]");
			return 1;
		}
		string subscription = args.Length == 5 ? args[1] + "§" + args[2] + "§" + args[3] + "§" + args[4] : "";

		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
		listener.Start();
		Console.WriteLine("listening on " + args[0]);
		for (;;)
		{
			HttpListenerContext ctx = listener.GetContext();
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
