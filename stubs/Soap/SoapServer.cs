// The SOAP 1.1 loop shared by the web-service stand-ins of ClientManager (stubs/AuthWS and
// stubs/DataWS): an HttpListener on the given prefix hands the Body's operation element to the
// service's own handler and wraps its answer in an Envelope, or in a Fault when it throws.
using System;
using System.Net;
using System.Text;
using System.Xml;

static class SoapServer
{
	public static void Serve(string prefix, string name, Func<XmlElement, string> esegui)
	{
		HttpListener l = new HttpListener();
		l.Prefixes.Add(prefix);
		l.Start();
		Console.WriteLine(name + " listening on " + prefix);
		while (true)
		{
			HttpListenerContext c = l.GetContext();
			string risposta;
			int code = 200;
			try
			{
				XmlDocument req = new XmlDocument();
				req.Load(c.Request.InputStream);
				XmlNamespaceManager nm = new XmlNamespaceManager(req.NameTable);
				nm.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
				risposta = esegui((XmlElement)req.SelectSingleNode("/s:Envelope/s:Body/*", nm));
			}
			catch (Exception e)
			{
				code = 500;
				risposta = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
			}
			byte[] b = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" + risposta + "</soap:Body></soap:Envelope>");
			c.Response.StatusCode = code;
			c.Response.ContentType = "text/xml; charset=utf-8";
			c.Response.ContentLength64 = b.Length;
			c.Response.OutputStream.Write(b, 0, b.Length);
			c.Response.Close();
		}
	}

	/// <summary>The text of the operation's parameter nome, "" when absent.</summary>
	public static string Par(XmlElement op, string nome)
	{
		foreach (XmlNode n in op.ChildNodes)
			if (n.LocalName == nome)
				return n.InnerText;
		return "";
	}
}
