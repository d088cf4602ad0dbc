/*
 * Runs the clientManagerAggSetup tool against two copies of the shipped ClientManager config and
 * checks how it merges them. WriteConfig marks every value with a tag, so each setting's origin
 * shows after the run, and Value reads one setting back. The tool runs from an aggsetup folder
 * inside a sandbox. That folder holds the old config, and its parent folder holds the new one.
 */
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

		/// <summary>The shipped ClientManager.exe.config, each of the eleven values marked with tag.</summary>
		static void WriteConfig(string file, string tag)
		{
			// Every key in Keys, plus NumeroSerie, must exist in the shipped config: a missing one
			// makes SelectSingleNode return null and the cast fail. With tag "old", AppConn
			// becomes "old-AppConn".
			var doc = new XmlDocument();
			doc.Load(Path.Combine(Support.Install, "car", "clientmanager", "ClientManager.exe.config"));
			foreach (string k in Keys)
				((XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='" + k + "']")).SetAttribute("value", tag + "-" + k);
			((XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='NumeroSerie']")).SetAttribute("value", tag + "-serie");
			doc.Save(file);
		}

		static string Value(string file, string key)
		{
			var doc = new XmlDocument();
			doc.Load(file);
			// Selects the value attribute itself, so a key absent from the file gives null and the
			// Value read throws.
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
			// After the run the parent config must hold the "old-" value for all eleven keys while
			// NumeroSerie keeps "new-serie", and the config that sat in aggsetup before the run
			// must survive as a .bck copy.
			foreach (string k in Keys) Assert.Equal("old-" + k, Value(ou, k));
			Assert.Equal("new-serie", Value(ou, "NumeroSerie"));
			Assert.Equal("old-AppConn", Value(Path.Combine(dir, "ClientManager.exe.config.bck"), "AppConn"));
		}

		[Fact]
		public void MissingFileSaysTheUpdateFailed()
		{
			string dir = Support.Sandbox();
			// Builds mySetup directly with in, out and backup paths that do not exist;
			// Support.Dialogs gathers the text of the dialogs shown meanwhile, and no backup file
			// may appear.
			string shown = Support.Dialogs(() => new clientManagerAggSetup.mySetup(
				Path.Combine(dir, "none.config"), Path.Combine(dir, "none2.config"), Path.Combine(dir, "bck")));
			Assert.Contains("File IN non trovato Aggiornamento fallito", shown);
			Assert.False(File.Exists(Path.Combine(dir, "bck")));
		}
	}
}
