// Stand-in for the authentication web service that ClientManager's PelmeLin.AuthWS.AuthService
// proxy calls (GetAuthorizationTicket, GetUserInfo, ISLogin; SOAP 1.1, document/literal,
// namespace http://tempuri.org/). A small HttpListener server on 127.0.0.1: plain sign-in against
// its own users file (users.xml beside the exe, or the file given as second argument); a ticket
// is a new GUID kept in memory for the life of the server. A null answer is an absent element.
// Start: mono AuthWS.exe [prefix, default http://127.0.0.1:8731/] [users.xml]
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using static SoapServer;

class AuthWS
{
	const string Ns = "http://tempuri.org/";
	static Dictionary<string, XmlElement> tickets = new Dictionary<string, XmlElement>();
	static XmlDocument users = new XmlDocument();

	static void Main(string[] args)
	{
		string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/";
		string exeDir = Path.GetDirectoryName(typeof(AuthWS).Assembly.Location);
		users.Load(args.Length > 1 ? args[1] : Path.Combine(exeDir, "users.xml"));
		Serve(prefix, "AuthWS", Esegui);
	}

	static string Esegui(XmlElement op)
	{
		string m = op.LocalName;
		string r;
		if (m == "GetAuthorizationTicket")
		{
			XmlElement u = (XmlElement)users.SelectSingleNode("/users/user[@name=" + Lit(Par(op, "userName")) + " and @password=" + Lit(Par(op, "password")) + "]");
			if (u != null && (Par(op, "idCliente") == u.GetAttribute("idCliente")))
			{
				string t = Guid.NewGuid().ToString("N");
				lock (tickets) tickets[t] = u;
				r = "<GetAuthorizationTicketResult>" + t + "</GetAuthorizationTicketResult>";
			}
			else
				r = "";
		}
		else if (m == "GetUserInfo")
		{
			XmlElement u;
			lock (tickets) tickets.TryGetValue(Par(op, "ticket"), out u);
			if (u == null)
				r = "";
			else
				r = "<GetUserInfoResult><IDAutenticazione>" + u.GetAttribute("idAutenticazione") + "</IDAutenticazione><IDCliente>" + u.GetAttribute("idCliente") +
					"</IDCliente><NomeSocieta>" + SecurityElementEscape(u.GetAttribute("societa")) + "</NomeSocieta><UserName>" + SecurityElementEscape(u.GetAttribute("name")) +
					"</UserName><Password>" + SecurityElementEscape(u.GetAttribute("password")) + "</Password></GetUserInfoResult>";
		}
		else if (m == "ISLogin")
		{
			bool ok;
			lock (tickets) ok = tickets.ContainsKey(Par(op, "ticket"));
			r = "<ISLoginResult>" + (ok ? "true" : "false") + "</ISLoginResult>";
		}
		else
			throw new Exception("Unknown method " + m);
		return "<" + m + "Response xmlns=\"" + Ns + "\">" + r + "</" + m + "Response>";
	}

	static string Lit(string s)
	{
		return s.Contains("'") ? "concat('" + s.Replace("'", "',\"'\",'") + "')" : "'" + s + "'";
	}

	static string SecurityElementEscape(string s)
	{
		return System.Security.SecurityElement.Escape(s);
	}
}
