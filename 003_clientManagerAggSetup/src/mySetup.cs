/*
 * Wraps two XmlDocuments, reading values from the input config and writing them into the output
 * config. The constructor loads both files only when both exist, optionally backing up the input
 * first. Values are addressed by the key attribute of appSettings add entries.
 */
using System.IO ;
using System.Configuration ;
using System.Xml;

namespace clientManagerAggSetup
{
	public class mySetup
	{
		private string _fileSetupIN="ClientManager.exe.config";
		private string _fileSetupOU="..\\ClientManager.exe.config";

		XmlDocument xmldocIN=new XmlDocument();
		XmlDocument xmldocOU=new XmlDocument();

		public mySetup(string fileSetupIN,string fileSetupOU,string filebck)
		{
			_fileSetupIN = fileSetupIN;
			_fileSetupOU = fileSetupOU;

			string fileSetupbck = filebck;

			// If either file is missing, a message is shown and both documents stay empty, so any
			// later lookup finds no node.
			if (File.Exists(_fileSetupIN)==false ||  File.Exists(_fileSetupOU)==false)
			{
				System.Windows.Forms.MessageBox.Show("File IN non trovato Aggiornamento fallito");
			}
			else
			{
				// The backup is taken only when EseguiBck is exactly "1", and File.Copy overwrites
				// any existing backup.
				if (ConfigurationSettings.AppSettings["EseguiBck"].ToString()=="1")
					// Copio il file da Aggiornare come backup
					File.Copy(_fileSetupIN,fileSetupbck,true);

				xmldocIN.Load(_fileSetupIN);
				xmldocOU.Load(_fileSetupOU);
			}
		}

		public string ReadIN(string Chiave)
		{
			// The key is placed inside double quotes, so "AppConn" gives
			// /configuration/appSettings/add[@key="AppConn"]/@value. Keys must not contain a
			// double quote.
			string path = "/configuration/appSettings/add[@key=\"" + Chiave + "\"]/@value";
			XmlNode node= xmldocIN.SelectSingleNode(path);
			
			return node.Value;
		}

		public void WriteOU(string Chiave, string Valore)
		{
			string path = "/configuration/appSettings/add[@key=\"" + Chiave + "\"]/@value";
			XmlNode node= xmldocOU.SelectSingleNode(path) ;
			// Only an existing value attribute is changed; no new entry is created.
			node.Value =Valore;
		}

		public void saveIN(){ xmldocIN.Save(_fileSetupIN); }
		public void saveOU(){ xmldocOU.Save(_fileSetupOU); }
	}
}
