// Stand-in for the Internet Explorer browser ActiveX (AxSHDocVw.AxWebBrowser and the SHDocVw
// command enums), a renderer that can't be had here. It is a plain Control: Navigate keeps the
// address in LocationURL and shows the document's text (an HTML file with its tags taken out, one
// table row a line) in a read-only text box; ExecWB records the last command (LastCommand), as
// there is no printer here.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SHDocVw
{
	public enum OLECMDID
	{
		OLECMDID_OPEN = 1, OLECMDID_NEW = 2, OLECMDID_SAVE = 3, OLECMDID_SAVEAS = 4,
		OLECMDID_SAVECOPYAS = 5, OLECMDID_PRINT = 6, OLECMDID_PRINTPREVIEW = 7, OLECMDID_PAGESETUP = 8
	}

	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_DODEFAULT = 0, OLECMDEXECOPT_PROMPTUSER = 1, OLECMDEXECOPT_DONTPROMPTUSER = 2, OLECMDEXECOPT_SHOWHELP = 3
	}
}

namespace AxSHDocVw
{
	public class AxWebBrowser : Control, System.ComponentModel.ISupportInitialize
	{
		private TextBox _testo = new TextBox();
		private string _url = "";
		private string _comando = "";

		public AxWebBrowser()
		{
			_testo.Multiline = true;
			_testo.ReadOnly = true;
			_testo.ScrollBars = ScrollBars.Both;
			_testo.Dock = DockStyle.Fill;
			Controls.Add(_testo);
		}

		public string LocationURL
		{
			get { return _url; }
		}

		public string LastCommand
		{
			get { return _comando; }
		}

		public string DocumentText
		{
			get { return _testo.Text; }
		}

		public void Navigate(string URL)
		{
			_url = URL;
			string file = URL.StartsWith("file:") ? new Uri(URL).LocalPath : URL;
			if (!File.Exists(file))
			{
				_testo.Text = URL;
				return;
			}
			string t = File.ReadAllText(file);
			t = Regex.Replace(t, "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			t = Regex.Replace(t, "</(tr|p|h[1-6]|div|table)>|<br[^>]*>", "\r\n", RegexOptions.IgnoreCase);
			t = Regex.Replace(t, "</t[dh]>", "\t", RegexOptions.IgnoreCase);
			t = Regex.Replace(t, "<[^>]*>", "");
			_testo.Text = System.Net.WebUtility.HtmlDecode(t).Trim();
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			Navigate(URL);
		}

		public void ExecWB(SHDocVw.OLECMDID cmdID, SHDocVw.OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			_comando = cmdID.ToString() + " " + cmdexecopt.ToString();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
