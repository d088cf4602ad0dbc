// Stand-in for the data web service that ClientManager's PelmeLin.DataWS.DataService proxy calls
// (GetRicambisti, GetRisposte, SendMessage; SOAP 1.1, document/literal, namespace
// http://tempuri.org/). A small HttpListener server on 127.0.0.1 answering from its own data:
// data/Ricambisti.xml and data/Risposte.xml (DataSet XML with schema) beside the exe, or in the
// folder given as second argument; every message sent is kept as received/<n>.zip in that folder.
// Sign-in is plain: any non-empty ticket is accepted; an empty one gets no data (nil / false), as
// an expired ticket would (a null answer is an absent element).
// Start: mono DataWS.exe [prefix, default http://127.0.0.1:8732/] [data folder]
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

class DataWS
{
	const string Ns = "http://tempuri.org/";
	static string dir;

	static void Main(string[] args)
	{
		string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8732/";
		dir = args.Length > 1 ? args[1] : Path.Combine(Path.GetDirectoryName(typeof(DataWS).Assembly.Location), "data");
		HttpListener l = new HttpListener();
		l.Prefixes.Add(prefix);
		l.Start();
		Console.WriteLine("DataWS listening on " + prefix);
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
				risposta = Esegui((XmlElement)req.SelectSingleNode("/s:Envelope/s:Body/*", nm));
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

	static string Par(XmlElement op, string nome)
	{
		foreach (XmlNode n in op.ChildNodes)
			if (n.LocalName == nome)
				return n.InnerText;
		return "";
	}

	static string Esegui(XmlElement op)
	{
		string m = op.LocalName;
		bool ticket = Par(op, "ticket") != "";
		string r;
		if (m == "GetRicambisti" || m == "GetRisposte")
		{
			if (!ticket)
				r = "";
			else
			{
				DataSet ds = new DataSet();
				ds.ReadXml(Path.Combine(dir, m.Substring(3) + ".xml"), XmlReadMode.ReadSchema);
				StringWriter sw = new StringWriter();
				using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
				{
					w.WriteStartElement(m + "Result", Ns);
					ds.WriteXmlSchema(w);
					ds.WriteXml(w, XmlWriteMode.DiffGram);
					w.WriteEndElement();
				}
				r = sw.ToString();
			}
		}
		else if (m == "SendMessage")
		{
			if (ticket)
			{
				string ric = Path.Combine(dir, "received");
				Directory.CreateDirectory(ric);
				int n = Directory.GetFiles(ric).Length + 1;
				File.WriteAllBytes(Path.Combine(ric, n + ".zip"), Convert.FromBase64String(Par(op, "messaggio")));
			}
			r = "<SendMessageResult>" + (ticket ? "true" : "false") + "</SendMessageResult>";
		}
		else
			throw new Exception("Unknown method " + m);
		return "<" + m + "Response xmlns=\"" + Ns + "\">" + r + "</" + m + "Response>";
	}
}
