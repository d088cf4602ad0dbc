/*
 * Tests the first three steps of the configuration wizard: starting up, the welcome page and the
 * customer page. Each test builds a fresh install with WizardHarness.NewInstall, and most then
 * write their own CommonConfig.xml. Run compiles the driver from WizardDriver.cs.txt into that
 * install's wizard folder and starts it under mono with one quoted argument per command. The
 * assertions then match the driver's "name=value" output lines and the files the wizard wrote.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Text;
using System.Xml;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Jobs 1-3 of the configuration wizard (PrineVio.exe): start, welcome page, customer details.
	/// The wizard runs from its own Main in a sandbox copy of the install tree (WizardHarness.NewInstall)
	/// under a small driver compiled beside it (WizardDriver.cs.txt), which presses Next/Back and
	/// reads the form.
	/// </summary>
	public class PrineVioStartTests
	{
		/// <summary>
		/// The wizard folder is both where the driver exe is compiled and the driver's working
		/// directory.
		/// </summary>
		private static string Wizard(string root)
		{
			return Path.Combine(root, "car/wizard");
		}

		/// <summary>Compiles an exe from a source file of this folder (or a source text) into dir.</summary>
		private static string Compile(string dir, string name, string source)
		{
			string exe = Path.Combine(dir, name + ".exe");
			// The driver source may use only these four referenced assemblies.
			CompilerParameters p = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.Xml.dll" }, exe);
			p.GenerateExecutable = true;
			CompilerResults r = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(p, source);
			// On failure, the first compiler error becomes the assertion message.
			Assert.False(r.Errors.HasErrors, r.Errors.Count > 0 ? r.Errors[0].ToString() : "");
			return exe;
		}

		/// <summary>Runs the wizard of root with the driver's commands; gives the driver's output.</summary>
		private static string Run(string root, params string[] commands)
		{
			// This overload passes no extra environment variables.
			return Run(root, new string[0], commands);
		}

		private static string Run(string root, string[] env, params string[] commands)
		{
			// The driver is recompiled on every call, into the install given by root.
			string driver = File.ReadAllText(Path.Combine(Support.Root, "tests/008_PrineVio_start/WizardDriver.cs.txt"));
			string exe = Compile(Wizard(root), "WizardDriver", driver);
			StringBuilder args = new StringBuilder();
			// Each command becomes one double-quoted argument, so a command may contain spaces.
			foreach (string c in commands) args.Append(" \"" + c + "\"");
			// The registry path goes last, and Support.Run assigns variables in order, so it
			// replaces any MONO_REGISTRY_PATH in env.
			string[] vars = new string[env.Length + 1];
			env.CopyTo(vars, 0);
			// Points mono's registry at the install's own registry folder, so each install keeps
			// its own keys.
			vars[env.Length] = "MONO_REGISTRY_PATH=" + Path.Combine(root, "registry");
			// Support.Run kills the process and throws TimeoutException after 60000 ms; the
			// returned output is stdout followed by stderr.
			Support.Result r = Support.Run(exe, args.ToString(), Wizard(root), 60000, vars);
			// A run passes only if the driver printed "done" and no "error=" line; otherwise the
			// whole output is shown.
			Assert.True(r.Output.Contains("done") && !r.Output.Contains("error="), r.Output);
			return r.Output;
		}

		/// <summary>
		/// Overwrites Common/CommonConfig.xml with one fixed customer; only the ISO name, language
		/// code and province vary, and stato is left empty.
		/// </summary>
		private static void CommonConfig(string root, string iso, string code, string provincia)
		{
			File.WriteAllText(Path.Combine(root, "Common/CommonConfig.xml"),
				"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<config><language code=\"" + code + "\" name=\"\" ISOname=\"" + iso + "\" />" +
				"<customerInfo><ragioneSociale>Officina Rossi</ragioneSociale><indirizzo>Via Emilia</indirizzo><civico>7</civico>" +
				"<cap>47521</cap><citta>Cesena</citta><provincia>" + provincia + "</provincia><stato code=\"\"></stato><telefono>0547 1</telefono>" +
				"<cellulare></cellulare><fax></fax><email></email></customerInfo></config>");
		}

		/// <summary>
		/// If xpath matches nothing, SelectSingleNode returns null and InnerText throws, so the
		/// test fails with an exception.
		/// </summary>
		private static string Node(string file, string xpath)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			return doc.SelectSingleNode(xpath).InnerText;
		}

		[Fact]
		public void StartConvertsToUtf8AndTitlesPagesInTheLanguageOfCommonConfig()
		{
			string root = WizardHarness.NewInstall();
			CommonConfig(root, "it-IT", "1040", "FC");
			string config = Path.Combine(Wizard(root), "ConfigurationWizard.xml");
			// Declares the file as windows-1252 and stores "Forlì" in code page 1252, where ì is
			// the single byte 0xEC.
			string text = File.ReadAllText(config).Replace("encoding=\"UTF-8\"", "encoding=\"windows-1252\"").Replace("<citta></citta>", "<citta>Forl\u00ec</citta>");
			File.WriteAllText(config, text, Encoding.GetEncoding(1252));

			// Windows' ANSI files are Latin-1: the wizard runs under a Latin-1 locale
			string output = Run(root, new[] { "LANG=it_IT.ISO-8859-1", "LC_ALL=it_IT.ISO-8859-1" }, "culture", "page", "get:infoContainer1.PageTitle", "get:header2.Title", "get:wizard1.NextButton.Text", "get:header2.Image");

			Assert.Contains("culture=it-IT", output);
			Assert.Contains("page=wpWelcome", output);
			Assert.Contains("infoContainer1.PageTitle=Benvenuto nella Configurazione guidata", output);
			Assert.Contains("header2.Title=Dati cliente", output);
			Assert.Contains("wizard1.NextButton.Text=Avanti >", output);
			Assert.DoesNotContain("header2.Image=<null>", output);
			// ConvertToUTF8 ran before the wizard read the file
			string converted = File.ReadAllText(config, Encoding.UTF8);
			// Lowercased so that both "utf-8" and "UTF-8" in the declaration match.
			Assert.Contains("encoding=\"utf-8\"", converted.ToLower());
			// Reading as UTF-8 gives back ì only if the file was re-encoded.
			Assert.Contains("Forl\u00ec", converted);
		}

		[Fact]
		public void LanguageComesFromTheLcidCodeWhenCommonConfigHasNoIsoName()
		{
			string root = WizardHarness.NewInstall();
			// An empty ISOname leaves the LCID 2057 as the only language source.
			CommonConfig(root, "", "2057", "");

			string output = Run(root, "culture", "get:header2.Title");

			Assert.Contains("culture=en-GB", output);
			Assert.Contains("header2.Title=Customer details", output);
		}

		// A right-to-left language sets each font (Arabic charset) one point above its own: the
		// wizard's buttons, which take the wizard's font, end at the wizard's new size.
		[Fact]
		public void RightToLeftLanguageGrowsEachFontByOnePoint()
		{
			string root = WizardHarness.NewInstall();
			CommonConfig(root, "fa-IR", "1065", "");

			// Lines may keep a trailing '\r' after the split, which value trims away.
			string[] lines = Run(root, "get:wizard1.Font.GdiCharSet", "get:wizard1.Font.Size", "get:wizard1.NextButton.Font.Size").Split('\n');

			// Takes the first line starting with "name=" and returns the text after it; a missing
			// name makes Array.Find return null, which throws.
			Func<string, string> value = name => Array.Find(lines, l => l.StartsWith(name + "=")).Substring(name.Length + 1).Trim();
			Assert.Equal("178", value("wizard1.Font.GdiCharSet"));
			// The two sizes are compared with each other, so the test depends on no particular
			// point size.
			Assert.Equal(value("wizard1.Font.Size"), value("wizard1.NextButton.Font.Size"));
		}

		[Fact]
		public void WelcomeQuickMenuShowsTheFamiliesAndTheLogoStartsClientManager()
		{
			string root = WizardHarness.NewInstall();
			// The assertions read the recorded file's first line as the arguments and its second
			// line as the working directory.
			string started = WizardHarness.RecordingClientManager(root);

			// cbxA.Visible is read before and after the quick-menu click, giving False and then
			// True.
			string output = Run(root, "get:cbxA.Visible", "call:pbx_attivaquickmenu_Click", "get:cbxA.Visible", "get:cbxRC3.Visible",
				"get:cbxA.Text", "call:pictureBox6_Click", "page");

			Assert.Contains("cbxA.Visible=False", output);
			Assert.Contains("cbxA.Visible=True", output);
			Assert.Contains("cbxRC3.Visible=True", output);
			// The leading spaces are part of the label and must match exactly.
			Assert.Contains("cbxA.Text=       Autodiagnosi", output);
			Assert.Contains("page=wpWelcome", output);
			string[] lines = File.ReadAllLines(started);
			Assert.Equal("-t:5 -fs:../wizard/ConfigurationWizard.xml", lines[0]);
			Assert.Equal(Wizard(root), lines[1]);
		}

		[Fact]
		public void CustomerDetailsAreFilledFromCommonConfigSavedAndTheFooterPreviewed()
		{
			string root = WizardHarness.NewInstall();
			CommonConfig(root, "it-IT", "1040", "FC");
			string footer = Path.Combine(root, "piede.png");
			// A 40 by 20 image; the preview check expects width 150, not the picked size.
			using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(40, 20))
				b.Save(footer, System.Drawing.Imaging.ImageFormat.Png);

			// The country is set to Switzerland and then Italy, so the save done by the second
			// "next" stores Italy.
			string output = Run(root, "next", "page", "get:textBox1.Text", "get:textBox6.Text",
				"pick:" + footer, "call:button2_Click_1", "call:label3_Click", "get:panelPreview.Visible",
				"get:pictureBoxPreview.Image.Width", "set:textBox5.Text=Forl\u00ec", "select:cbxStati=Switzerland", "get:cbxStati.Text", "select:cbxStati=Italy", "next", "page", "back", "page");

			Assert.Contains("page=wpCustomer", output);
			Assert.Contains("textBox1.Text=Officina Rossi", output);
			Assert.Contains("textBox6.Text=FC", output);
			Assert.Contains("picked=", output);
			Assert.True(File.Exists(Path.Combine(root, "car/clientmanager/images/Bottom.png")));
			Assert.Contains("panelPreview.Visible=True", output);
			Assert.Contains("pictureBoxPreview.Image.Width=150", output);
			Assert.Contains("cbxStati.Text=Switzerland", output);
			// Contains cannot tell the two "page=" lines apart; this one can only come from the
			// second "next".
			Assert.Contains("page=wpUSERPROD", output);
			// Any modal dialog would show up as a "modal=" line, and none may appear.
			Assert.DoesNotContain("modal=", output);
			string common = Path.Combine(root, "common/CommonConfig.xml");
			Assert.Equal("Forl\u00ec", Node(common, "//customerInfo/citta"));
			Assert.Equal("Italy", Node(common, "//customerInfo/stato"));
			Assert.Equal("IT", Node(common, "//customerInfo/stato/@code"));
			// The city must be saved both in CommonConfig.xml and in the wizard's own file.
			Assert.Equal("Forl\u00ec", Node(Path.Combine(Wizard(root), "ConfigurationWizard.xml"), "//customerInfo/citta"));
		}

		[Fact]
		public void ItalianCustomerWithoutProvinceStaysOnTheCustomerPage()
		{
			string root = WizardHarness.NewInstall();
			CommonConfig(root, "it-IT", "1040", "");

			string output = Run(root, "next", "select:cbxStati=Italy", "next", "page");

			// Modal lines give the caption and the message separated by '|'.
			Assert.Contains("modal=Configuration Wizard|Compilare tutti i campi contrassegnati con *.", output);
			Assert.Contains("page=wpCustomer", output);
		}
	}
}
