using System;
using System.IO;
using System.Xml;
using Xunit;

namespace Tests
{
	public class AggSetupTests
	{
		static readonly string[] Keys = { "gblPathLocale", "AppConn", "PathAppConn", "gblFileData", "gblFileStatus",
			"ConfigFile", "PathFileAutodia", "ax3webcam", "PathImage", "PathOrderTemp", "PathMailSend" };

		static void WriteConfig(string file, string tag)
		{
			string s = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n";
			foreach (string k in Keys) s += "    <add key=\"" + k + "\" value=\"" + tag + "-" + k + "\" />\n";
			s += "    <add key=\"NumeroSerie\" value=\"" + tag + "-serie\" />\n  </appSettings>\n</configuration>\n";
			File.WriteAllText(file, s);
		}

		static string Value(string file, string key)
		{
			var doc = new XmlDocument();
			doc.Load(file);
			return doc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']/@value").Value;
		}

		[Fact]
		public void CopiesTheElevenSettingsIntoTheNewConfigAndBacksUpTheOld()
		{
			string cm = Support.Sandbox();
			string dir = Path.Combine(cm, "aggsetup");
			Support.CopyTree(Path.Combine(Support.Install, "car", "clientmanager", "aggsetup"), dir);
			WriteConfig(Path.Combine(dir, "ClientManager.exe.config"), "old");
			WriteConfig(Path.Combine(cm, "ClientManager.exe.config"), "new");

			var r = Support.Run(Path.Combine(dir, "clientManagerAggSetup.exe"), "", dir);

			Assert.True(r.ExitCode == 0, r.Output);
			string ou = Path.Combine(cm, "ClientManager.exe.config");
			foreach (string k in Keys) Assert.Equal("old-" + k, Value(ou, k));
			Assert.Equal("new-serie", Value(ou, "NumeroSerie"));
			Assert.Equal("old-AppConn", Value(Path.Combine(dir, "ClientManager.exe.config.bck"), "AppConn"));
		}

		[Fact]
		public void MissingFileSaysTheUpdateFailed()
		{
			string dir = Support.Sandbox();
			string shown = Support.Dialogs(() => new clientManagerAggSetup.mySetup(
				Path.Combine(dir, "none.config"), Path.Combine(dir, "none2.config"), Path.Combine(dir, "bck")));
			Assert.Contains("File IN non trovato Aggiornamento fallito", shown);
			Assert.False(File.Exists(Path.Combine(dir, "bck")));
		}
	}
}
