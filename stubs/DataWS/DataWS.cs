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
using System.Xml;
using static SoapServer;

class DataWS
{
	const string Ns = "http://tempuri.org/";
	static string dir;

	static void Main(string[] args)
	{
		string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8732/";
		dir = args.Length > 1 ? args[1] : Path.Combine(Path.GetDirectoryName(typeof(DataWS).Assembly.Location), "data");
		Serve(prefix, "DataWS", Esegui);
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
