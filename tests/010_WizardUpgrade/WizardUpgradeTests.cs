/*
 * Runs WizardUpgrade.exe against a sandbox copy of the installed car/wizard and Common folders,
 * seeded with an old-format wizard file in Windows-1252 and a product catalogue. Tree builds the
 * sandbox, Support.Run starts the tool under a Latin-1 locale, and the assertions then read back
 * what it left on disk. The first test checks that the wizard file is rewritten in UTF-8 with a
 * BOM, that display names become catalogue ids, that missing sections are added, that a backup is
 * written and that a log is kept. The second checks that without Release.xml the tool fails and
 * the wizard file is untouched.
 */
using System.IO;
using System.Text;
using System.Xml;
using Xunit;

namespace Tests
{
	/// <summary>WizardUpgrade.exe run as the installer runs it, from a copy of the wizard folder.</summary>
	public class WizardUpgradeTests
	{
		// The ANSI files come from Windows machines: Latin-1, read under a Latin-1 locale.
		static readonly string[] Latin1 = { "LANG=it_IT.ISO-8859-1", "LC_ALL=it_IT.ISO-8859-1" };
		/// <summary>
		/// Used both to write the seed file and to compare the backup byte for byte; the ì in the
		/// seed is one non-UTF-8 byte, so any step that left the file in this encoding fails the
		/// strict UTF-8 read.
		/// </summary>
		static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);

		/// <summary>
		/// Products and modules are named by display name, except the second user product and the
		/// second module, which already carry an id.
		/// </summary>
		const string OldWizard = "<?xml version=\"1.0\" encoding=\"windows-1252\"?>\n<root>\n" +
			"<customerInfo><citta>Forlì</citta></customerInfo>\n" +
			"<userproducts><product>Navigatore NMB</product><product>instrument_006</product></userproducts>\n" +
			"<autodiagnosis><product id=\"instrument_018\" name=\"Palmare vecchio\"/><modules><module>Cavo OBD</module><module>instrument_024</module></modules><comType comName=\"11S\" com=\"COM1\"/></autodiagnosis>\n" +
			"<measures><product name=\"Oscilloscopio\"/><modules><module>Pinza amperometrica</module></modules><comType comName=\"Bluetooth\" com=\"COM3\"/></measures>\n" +
			"<smokeAnalysis><products><product name=\"Analizzatore gas\"><equipments><equipment name=\"11S\"/></equipments></product></products></smokeAnalysis>\n" +
			"</root>\n";

		/// <summary>
		/// Catalogue mapping display names to ids, written as plain UTF-8.
		/// </summary>
		const string Release = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<release><products>\n" +
			"<product id=\"instrument_003\" name=\"Navigatore NMB\"/><product id=\"instrument_006\" name=\"Oscilloscopio\"/>\n" +
			"<product id=\"instrument_007\" name=\"Analizzatore gas\"/><product id=\"instrument_011\" name=\"Palmare\"/>\n" +
			"<product id=\"instrument_018\" name=\"Palmare vecchio\"/><product id=\"instrument_024\" name=\"Pinza amperometrica\"/>\n" +
			"<product id=\"instrument_028\" name=\"Cavo OBD\"/><product id=\"instrument_034\" name=\"11S\"/>\n" +
			"</products></release>\n";

		/// <summary>A copy of INSTALL/car/wizard and INSTALL/Common with the test's own old wizard file and catalogue.</summary>
		static string Tree(out string wizard, bool withRelease = true)
		{
			// Returns the sandbox root and hands back the copied wizard folder through the out
			// parameter.
			string root = Support.Sandbox();
			wizard = Path.Combine(root, "car", "wizard");
			Support.CopyTree(Path.Combine(Support.Install, "car", "wizard"), wizard);
			Support.CopyTree(Path.Combine(Support.Install, "Common"), Path.Combine(root, "Common"));
			// Overwrites the copied wizard file with the Windows-1252 bytes of the old format.
			File.WriteAllBytes(Path.Combine(wizard, "ConfigurationWizard.xml"), Cp1252.GetBytes(OldWizard));
			File.WriteAllText(Path.Combine(root, "Common", "CommonConfig.xml"), "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>\n<root><language>it-IT</language></root>\n");
			if (withRelease) File.WriteAllText(Path.Combine(wizard, "Release.xml"), Release);
			else File.Delete(Path.Combine(wizard, "Release.xml"));
			// Removes any copied log so the assertions see only this run's entries.
			File.Delete(Path.Combine(wizard, "log.txt"));
			return root;
		}

		static string Id(XmlDocument doc, string xpath)
		{
			// A missing node or id attribute throws here, so the test fails rather than comparing
			// against null.
			return doc.SelectSingleNode(xpath).Attributes["id"].Value;
		}

		[Fact]
		public void UpgradesOldWizardFileBacksUpInInternetModeConvertsToUtf8AndLogs()
		{
			string wizard;
			string root = Tree(out wizard);
			// The empty marker file switches the tool into the mode that writes a backup.
			Directory.CreateDirectory(Path.Combine(root, "car", "misc", "SetupLAuncher"));
			File.WriteAllText(Path.Combine(root, "car", "misc", "SetupLAuncher", "internetmode"), "");
			// the backup goes to the partition root: bkpnet<parent folder> mirroring the tree
			string bkp = "/bkpnetcar" + root;
			try
			{
				var r = Support.Run(Path.Combine(wizard, "WizardUpgrade.exe"), "-d", wizard, 30000, Latin1);
				// The tool's output is the failure message.
				Assert.True(r.ExitCode == 0, r.Output);

				byte[] bytes = File.ReadAllBytes(Path.Combine(wizard, "ConfigurationWizard.xml"));
				string text = new UTF8Encoding(false, true).GetString(bytes);
				Assert.StartsWith("\uFEFF<?xml version=\"1.0\" encoding=\"UTF-8\"?>", text);
				Assert.Contains("Forlì", text);

				var doc = new XmlDocument();
				// The BOM character is stripped before parsing the string.
				doc.LoadXml(text.TrimStart('\uFEFF'));
				Assert.Equal("instrument_011", Id(doc, "//autodiagnosis/product"));
				Assert.Equal("instrument_028", Id(doc, "//autodiagnosis/modules/module"));
				Assert.Equal("instrument_024", Id(doc, "//autodiagnosis/modules/module[2]"));
				Assert.Equal("instrument_015", Id(doc, "//autodiagnosis/comType"));
				Assert.Equal("instrument_006", Id(doc, "//measures/product"));
				Assert.Equal("instrument_024", Id(doc, "//measures/modules/module"));
				Assert.Equal("instrument_033", Id(doc, "//measures/comType"));
				Assert.Equal("instrument_007", Id(doc, "//smokeAnalysis/products/product"));
				Assert.Equal("instrument_031", Id(doc, "//smokeAnalysis//equipment"));
				// User products keep their text form: a name is replaced by its id, and an
				// existing id stays as it is.
				Assert.Equal("instrument_003|instrument_006", doc.SelectNodes("//userproducts/product")[0].InnerText + "|" + doc.SelectNodes("//userproducts/product")[1].InnerText);
				// These sections are absent from the seed, so the upgrade must create them.
				foreach (string section in new[] { "battery", "tnet", "revcounter" })
					Assert.NotNull(doc.SelectSingleNode("/root/" + section + "/comType"));

				// The backup holds the wizard file as it was before conversion.
				Assert.Equal(Cp1252.GetBytes(OldWizard), File.ReadAllBytes(Path.Combine(bkp, "car", "wizard", "ConfigurationWizard.xml")));
				Assert.Equal(Release, File.ReadAllText(Path.Combine(bkp, "car", "wizard", "Release.xml")));
				foreach (string f in new[] { "car/wizard/Reports.xsl", "Common/CommonConfig.xml", "Common/CommonConfig.xsl" })
				{
					Assert.True(File.Exists(Path.Combine(bkp, f)), f);
					// Each of these files is converted to UTF-8 with a BOM as well as backed up.
					string converted = File.ReadAllText(Path.Combine(root, f), new UTF8Encoding(false, true));
					Assert.StartsWith("\uFEFF<?xml version=\"1.0\" encoding=\"UTF-8\"?>", converted);
				}

				string log = File.ReadAllText(Path.Combine(wizard, "log.txt"));
				Assert.Contains("ADiaProductID: instrument_018 -> instrument_011", log);
				Assert.Contains("END:", log);
			}
			finally
			{
				if (Directory.Exists(bkp)) Directory.Delete(bkp, true);
				// The backup sits outside the sandbox, so empty parent folders are removed upward,
				// stopping at the first non-empty one and never deleting the filesystem root.
				for (var d = new DirectoryInfo(bkp).Parent; d != null && d.Parent != null && d.Exists && d.GetFileSystemInfos().Length == 0; d = d.Parent)
					d.Delete();
			}
		}

		[Fact]
		public void WithoutReleaseXmlStopsWithTheErrorAndLeavesTheWizardFile()
		{
			string wizard;
			// Passing false deletes the copied Release.xml.
			Tree(out wizard, false);

			var r = Support.Run(Path.Combine(wizard, "WizardUpgrade.exe"), "-d", wizard, 30000, Latin1);

			Assert.NotEqual(0, r.ExitCode);
			Assert.Contains("Exception: Could not find file", r.Output);
			// The wizard file must be left byte for byte as seeded.
			Assert.Equal(Cp1252.GetBytes(OldWizard), File.ReadAllBytes(Path.Combine(wizard, "ConfigurationWizard.xml")));
			string log = File.ReadAllText(Path.Combine(wizard, "log.txt"));
			Assert.Contains("Release.xml", log);
			// END: appears only when a run completes.
			Assert.DoesNotContain("END:", log);
		}
	}
}
