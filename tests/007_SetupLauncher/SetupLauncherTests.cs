using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace Tests
{
	/// <summary>
	/// SetupLauncher (007) run from a sandbox copy of the install tree, under the test run's Xvfb.
	/// Its dialogs are modal, so it is started through a small driver (compiled here with mcs and
	/// laid beside SetupLauncher.exe, so that Application.StartupPath is the launcher's folder):
	/// the driver runs SetupLauncher's own Main, answers each dialog (logging it to dialogs.log) and
	/// then clicks the buttons the test asks for (DRIVER_ACTIONS), closing the window at the end.
	/// </summary>
	public class SetupLauncherTests : IDisposable
	{
		const string DriverSource = @"
using System; using System.IO; using System.Reflection; using System.Windows.Forms; using System.Collections.Generic;
class Driver
{
	static string log; static Queue<string> answers = new Queue<string>(); static Queue<string> actions = new Queue<string>();
	[STAThread] static void Main()
	{
		string dir = AppDomain.CurrentDomain.BaseDirectory;
		log = Path.Combine(dir, ""dialogs.log"");
		foreach (string a in (Environment.GetEnvironmentVariable(""DRIVER_ANSWERS"") ?? """").Split(',')) if (a != """") answers.Enqueue(a);
		foreach (string a in (Environment.GetEnvironmentVariable(""DRIVER_ACTIONS"") ?? """").Split(',')) if (a != """") actions.Enqueue(a);
		Timer t = new Timer(); t.Interval = 200; t.Tick += Tick; t.Start();
		Assembly.LoadFrom(Path.Combine(dir, ""SetupLauncher.exe"")).EntryPoint.Invoke(null, null);
	}
	static object Get(object o, string f) { return o.GetType().GetField(f, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o); }
	static void Tick(object s, EventArgs e)
	{
		Form main = null;
		foreach (Form f in new List<Form>(OpenForms()))
		{
			string n = f.GetType().Name;
			if (n == ""MyMessageBox"") { Write(""MyMessageBox: "" + ((Label)Get(f, ""labelMessaggio"")).Text); f.DialogResult = DialogResult.OK; return; }
			if (n == ""MessageBoxForm"")
			{
				string answer = answers.Count > 0 ? answers.Dequeue() : null;
				if (answer != null && answer.StartsWith(""Retry@"")) { Environment.SetEnvironmentVariable(""WMI_LOGICALDISKS"", answer.Substring(6)); answer = ""Retry""; }
				MessageBoxButtons b = (MessageBoxButtons)Get(f, ""msgbox_buttons"");
				DialogResult r = answer != null ? (DialogResult)Enum.Parse(typeof(DialogResult), answer) : b == MessageBoxButtons.RetryCancel ? DialogResult.Cancel : DialogResult.OK;
				Write(""MessageBox: "" + f.Text + "": "" + Get(f, ""msgbox_text"") + "" -> "" + r); f.DialogResult = r; return;
			}
			if (n == ""MainForm"") main = f;
			else if (n != ""CopiaFileInCorso"") { Write(""Unexpected "" + n + "": "" + f.Text); f.DialogResult = DialogResult.Abort; return; }
		}
		if (main == null || !((Label)Get(main, ""label1"")).Enabled) return;
		if (actions.Count == 0) { Write(""close""); main.Close(); return; }
		string act = actions.Dequeue(); Write(""action "" + act);
		// The click runs after this tick returns, so its own dialogs are answered by later ticks.
		main.BeginInvoke(new MethodInvoker(delegate { Act(main, act); }));
	}
	static void Act(Form main, string act)
	{
		if (act == ""avvia"") Click(main, ""label1_Click"");
		else if (act == ""esci"") Click(main, ""label2_Click"");
		else if (act.StartsWith(""row:""))
			foreach (Control c in ((Panel)Get(main, ""panelControls"")).Controls)
				if (c.GetType().Name == ""SetupItem"" && ((Label)Get(c, ""label_name"")).Text == act.Substring(4)) ((Button)Get(c, ""buttonAvvia"")).PerformClick();
	}
	static void Click(object o, string m) { o.GetType().GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty }); }
	static IEnumerable<Form> OpenForms() { foreach (Form f in Application.OpenForms) yield return f; }
	static void Write(string l) { File.AppendAllText(log, l + Environment.NewLine); }
}";
		static string driverExe;
		static readonly object driverLock = new object();

		readonly string root, inst, launcher, medium;

		public SetupLauncherTests()
		{
			root = Path.Combine(Support.Sandbox(), "Officina");
			inst = Path.Combine(root, "INSTALL");
			foreach (string d in new[] { "setup", "Common", "cdrom", "registry" })
				Support.CopyTree(Path.Combine(Support.Install, d), Path.Combine(inst, d));
			Directory.CreateDirectory(Path.Combine(inst, "bancadati"));
			Directory.CreateDirectory(Path.Combine(root, "startup"));
			File.Copy(Path.Combine(Support.Install, "bancadati", "start.exe"), Path.Combine(inst, "bancadati", "start.exe"));
			File.WriteAllText(Path.Combine(inst, "bancadati", "settings.ini"),
				"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<settings relase=\"1\"><default-root path=\"" + inst + "\"/><exit enable=\"0\" shutdown=\"0\"/></settings>\n");
			File.WriteAllText(Path.Combine(inst, "Common", "CommonConfig.xml"), "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<config><language ISOname=\"it-IT\"/></config>\n");
			SetValue(@"software\microsoft\windows\currentversion\explorer\shell folders", "Common Startup", Path.Combine(root, "startup"));
			launcher = Path.Combine(inst, "setup", "tools", "launcher");
			medium = Path.Combine(inst, "cdrom");
			File.Copy(Driver(), Path.Combine(launcher, "driver.exe"));
		}

		public void Dispose()
		{
			try { Directory.Delete(Path.GetDirectoryName(root), true); } catch (Exception) { }
		}

		static string Driver()
		{
			lock (driverLock)
			{
				if (driverExe != null) return driverExe;
				string dir = Support.Sandbox();
				File.WriteAllText(Path.Combine(dir, "driver.cs"), DriverSource);
				var psi = new ProcessStartInfo("mcs", "-nologo -r:System.Windows.Forms -r:System.Drawing -out:driver.exe driver.cs")
				{ WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
				using (var p = Process.Start(psi)) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
				driverExe = Path.Combine(dir, "driver.exe");
				Assert.True(File.Exists(driverExe), "driver not compiled");
				return driverExe;
			}
		}

		/// <summary>Runs SetupLauncher (through the driver) with the sandbox's registry and medium.</summary>
		string Run(string args = "", string answers = "", string actions = "", string disks = null)
		{
			var env = new List<string> {
				"MONO_REGISTRY_PATH=" + Path.Combine(inst, "registry"), "HOME=" + root,
				"WMI_LOGICALDISKS=" + (disks ?? medium), "DRIVER_ANSWERS=" + answers, "DRIVER_ACTIONS=" + actions };
			Support.Run(Path.Combine(launcher, "driver.exe"), args, launcher, 60000, env.ToArray());
			string log = Path.Combine(launcher, "dialogs.log");
			return File.Exists(log) ? File.ReadAllText(log) : "";
		}

		/// <summary>Keeps only the apps with these captions in setting.xml, at the given states ("caption=stato").</summary>
		void Apps(params string[] captionStates)
		{
			string file = Path.Combine(launcher, "setting.xml");
			var doc = new XmlDocument();
			doc.Load(file);
			var keep = captionStates.ToDictionary(c => c.Split('=')[0], c => c.Split('=')[1]);
			foreach (XmlElement app in doc.SelectNodes("//applicazioni/app").Cast<XmlElement>().ToList())
			{
				if (keep.ContainsKey(app.GetAttribute("caption"))) app.SetAttribute("stato", keep[app.GetAttribute("caption")]);
				else app.ParentNode.RemoveChild(app);
			}
			doc.Save(file);
		}

		Dictionary<string, string> States()
		{
			var doc = new XmlDocument();
			doc.Load(Path.Combine(launcher, "setting.xml"));
			return doc.SelectNodes("//applicazioni/app").Cast<XmlElement>().ToDictionary(a => a.GetAttribute("caption"), a => a.GetAttribute("stato"));
		}

		string Stato()
		{
			var doc = new XmlDocument();
			doc.Load(Path.Combine(launcher, "setting.xml"));
			return doc.SelectSingleNode("//stato").InnerText;
		}

		/// <summary>The values file of a key in Mono's file registry: HKLM, or the given store.</summary>
		string RegFile(string key, string store = null)
		{
			return Path.Combine(store ?? Path.Combine(inst, "registry", "LocalMachine"), key.ToLowerInvariant().Replace('\\', '/'), "values.xml");
		}

		/// <summary>A value of Mono's file registry (HKLM), or null.</summary>
		string RegValue(string key, string name)
		{
			string file = RegFile(key);
			if (!File.Exists(file)) return null;
			var doc = new XmlDocument();
			doc.Load(file);
			var v = doc.SelectSingleNode("/values/value[@name='" + name + "']");
			return v == null ? null : v.InnerText;
		}

		void SetValue(string key, string name, string value, string store = null)
		{
			string file = RegFile(key, store);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			var doc = new XmlDocument();
			if (File.Exists(file)) doc.Load(file); else doc.LoadXml("<values></values>");
			var v = (XmlElement)doc.SelectSingleNode("/values/value[@name='" + name + "']");
			if (v == null) { v = doc.CreateElement("value"); v.SetAttribute("name", name); doc.DocumentElement.AppendChild(v); }
			v.SetAttribute("type", "string");
			v.InnerText = value;
			doc.Save(file);
		}

		string Installers(string folder)
		{
			string log = Path.Combine(folder, "installers.log");
			return File.Exists(log) ? File.ReadAllText(log) : "";
		}

		const string AppKey = @"software\jalvefenidc3\application";

		// A run stopped halfway resumes: apps at 2 are skipped, those at 0, 1 and -1000 run,
		// each is marked done, and once all are at 2 the states are reset for the next update.
		[Fact]
		public void AutomaticRun_ResumesWhereItStopped()
		{
			Apps("Banca dati=2", "Driver USB=1", "Acrobat Reader=-1000", "Programma=0");
			string dialogs = Run();
			Assert.False(Directory.Exists(Path.Combine(inst, "bancadati", "data")), "TarUnpack ran again");
			Assert.Equal("DPInst.exe /q /se /L 1040", Installers(Path.Combine(inst, "Common", "USB_inst")).Trim());
			Assert.Contains("AR8.exe /sAll", Installers(Path.Combine(medium, "Extprg")));
			Assert.Equal("setup.exe /S", Installers(Path.Combine(medium, "Extprg", "SETUP")).Trim());
			Assert.Equal("1.0", RegValue(AppKey, "PROGRAMMA"));
			Assert.Equal("8.0", RegValue(AppKey, "ACROBAT READER"));
			Assert.Null(RegValue(AppKey, "BANCA DATI"));
			Assert.All(States().Values, s => Assert.Equal("0", s));
			Assert.Equal("OFF", Stato());
			Assert.Contains("MyMessageBox: Tutte le applicazioni richieste sono installate.", dialogs);
		}

		// One app of each kind, from the medium found through WMI, with the arguments each takes.
		[Fact]
		public void AutomaticRun_RunsEachInstallerKind()
		{
			string dialogs = Run();
			Assert.Equal("id;nome", File.ReadAllLines(Path.Combine(inst, "bancadati", "data", "veicoli.csv"))[0]);
			Assert.Equal("Lingua: italiano", File.ReadAllText(Path.Combine(inst, "bancadati", "lang", "language.txt")).Trim());
			// aligner laid settings.ini.new, fixsettings merged it keeping the install path
			var settings = new XmlDocument();
			settings.Load(Path.Combine(inst, "bancadati", "settings.ini"));
			Assert.Equal("2", settings.SelectSingleNode("/settings/@relase").Value);
			Assert.Equal(inst, settings.SelectSingleNode("/settings/default-root/@path").Value);
			Assert.Equal("haspusersetup.exe /quiet", Installers(Path.Combine(medium, "Extprg", "HASP")).Trim());
			Assert.Contains("MyMessageBox: Inserire la chiave HASP.", dialogs);
			Assert.Equal("DPInst.exe /q /se /L 1040", Installers(Path.Combine(inst, "Common", "USB_inst")).Trim());
			Assert.Equal("AR8.exe /sAll", Installers(Path.Combine(medium, "Extprg")).Trim());
			Assert.Equal("setup.exe /S", Installers(Path.Combine(medium, "Extprg", "SETUP")).Trim());
			Assert.Equal("1.0", RegValue(AppKey, "BANCA DATI"));
			Assert.Equal("1.0", RegValue(AppKey, "DRIVER HASP"));
			Assert.Equal("OFF", Stato());
		}

		// In manual mode nothing runs by itself; a row's Start button installs that row only.
		[Fact]
		public void ManualMode_StartButtonInstallsThatRow()
		{
			string dialogs = Run("-m", actions: "row:Programma");
			Assert.Equal("setup.exe /S", Installers(Path.Combine(medium, "Extprg", "SETUP")).Trim());
			var states = States();
			Assert.Equal("2", states["Programma"]);
			Assert.Equal(6, states.Values.Count(s => s == "0"));
			Assert.False(Directory.Exists(Path.Combine(inst, "bancadati", "data")));
			Assert.DoesNotContain("Sta per iniziare", dialogs);
		}

		// Upgrade mode runs again only the installers listed in internetmode, from
		// INSTALLDIR/tmp, after copying the library folder beside the install folder.
		[Fact]
		public void UpgradeMode_RunsListedInstallersFromTmp()
		{
			string tmp = Path.Combine(inst, "tmp");
			Support.CopyTree(medium, tmp);
			Directory.CreateDirectory(Path.Combine(tmp, "libs"));
			File.WriteAllText(Path.Combine(tmp, "libs", "lib1.dll"), "lib");
			Directory.CreateDirectory(Path.Combine(root, "libs"));
			File.WriteAllText(Path.Combine(launcher, "internetmode"), "TarUnpack.exe\r\nsetup.exe\r\n");
			Apps("Banca dati=2", "Driver HASP=2", "Programma=2");
			Run(disks: "");
			Assert.Equal("lib", File.ReadAllText(Path.Combine(root, "libs", "lib1.dll")));
			Assert.True(File.Exists(Path.Combine(inst, "data", "veicoli.csv")));
			Assert.Equal("setup.exe /S", Installers(Path.Combine(tmp, "Extprg", "SETUP")).Trim());
			Assert.Equal("", Installers(Path.Combine(tmp, "Extprg", "HASP")));
			Assert.Equal("OFF", Stato());
		}

		// DVD mode takes the update from INSTALLDIR/tmp/<NAME> (NAME: the launcher's
		// grandparent folder, here SETUP), unpacking with -bkp.
		[Fact]
		public void DvdMode_ReadsFromTmpFolderOfTheCategory()
		{
			string dvd = Path.Combine(inst, "tmp", "SETUP");
			Support.CopyTree(medium, dvd);
			Directory.CreateDirectory(Path.Combine(inst, "bancadati", "data"));
			File.WriteAllText(Path.Combine(inst, "bancadati", "data", "veicoli.csv"), "old");
			File.WriteAllText(Path.Combine(launcher, "internetmode_dvd"), "");
			Apps("Banca dati=0", "Lingue=0");
			Run(disks: "");
			Assert.Equal("old", File.ReadAllText(Path.Combine(inst, "bancadati", "bkpnet", "data", "veicoli.csv")));
			Assert.Equal("id;nome", File.ReadAllLines(Path.Combine(inst, "bancadati", "data", "veicoli.csv"))[0]);
			Assert.True(File.Exists(Path.Combine(inst, "bancadati", "lang", "language.txt")));
			Assert.Equal("OFF", Stato());
		}

		// With every app at 2 the run finishes (RunOnce entry removed, states reset); Avvia
		// shows the antivirus message on a PC and starts bancadati/start.exe with the library folder
		// first on PATH; closing removes the MSXML Run value.
		[Fact]
		public void Finish_AvviaStartsTheProgramWithLibsFirstOnPath()
		{
			Apps("Banca dati=2", "Programma=2");
			Directory.CreateDirectory(Path.Combine(root, "libs"));
			SetValue(@"software\microsoft\windows\currentversion\runonce", "setupLauncher", "x");
			SetValue(@"software\microsoft\windows\currentversion\run", "MSXML", "x");
			string dialogs = Run(actions: "avvia");
			Assert.Null(RegValue(@"software\microsoft\windows\currentversion\runonce", "setupLauncher"));
			Assert.Null(RegValue(@"software\microsoft\windows\currentversion\run", "MSXML"));
			Assert.All(States().Values, s => Assert.Equal("0", s));
			Assert.Contains("Riattivare l'antivirus.", dialogs);
			string startLog = Path.Combine(inst, "bancadati", "start.log");
			for (int i = 0; i < 50 && !File.Exists(startLog); i++) System.Threading.Thread.Sleep(100);
			string[] lines = File.ReadAllLines(startLog);
			Assert.Equal("cwd=" + Path.Combine(inst, "bancadati"), lines[0]);
			Assert.Equal(Path.Combine(root, "libs"), lines[1].Substring(5).Split(':')[0]);
		}

		// Esci on a PC shows the antivirus message, then closes without starting anything.
		[Fact]
		public void Finish_EsciClosesAfterTheAntivirusMessage()
		{
			Apps("Programma=2");
			string dialogs = Run(actions: "esci");
			Assert.Contains("MessageBox: Software Required installation: Riattivare l'antivirus. -> OK", dialogs);
			Assert.DoesNotContain("close", dialogs);
			Assert.False(File.Exists(Path.Combine(inst, "bancadati", "start.log")));
		}

		// The installer's exit code decides the state: a failed unpack, or a setup that ends with an
		// error code, leaves the app at 1 (error) without its version.
		[Fact]
		public void FailedInstaller_MarksTheAppAsError()
		{
			File.WriteAllText(Path.Combine(medium, "bancadati.tar"), new string('x', 1024));
			string setup = Path.Combine(medium, "Extprg", "SETUP", "setup.exe");
			File.WriteAllText(setup, "#!/bin/sh\nexit 3\n");
			Process.Start("chmod", "+x \"" + setup + "\"").WaitForExit();
			Apps("Banca dati=0", "Programma=0");
			Run();
			Assert.Equal("1", States()["Banca dati"]);
			Assert.Equal("1", States()["Programma"]);
			Assert.Equal("ON", Stato());
			Assert.Null(RegValue(AppKey, "BANCA DATI"));
			Assert.Null(RegValue(AppKey, "PROGRAMMA"));
		}

		// A settings.ini that does not read is shown, and the launcher ends there.
		[Fact]
		public void UnreadableSettingsIni_IsShownAndTheLauncherEnds()
		{
			File.WriteAllText(Path.Combine(inst, "bancadati", "settings.ini"), "not xml");
			string dialogs = Run();
			Assert.Contains("MessageBox: : settings.ini: ", dialogs);
			Assert.Equal("", Installers(Path.Combine(medium, "Extprg", "SETUP")));
		}

		// A device (Platform 0 under the root that cd_cfg.ini names) takes the user's startup folder.
		[Fact]
		public void Device_TakesTheUsersStartupFolder()
		{
			SetValue(@"software\jalvefenidc3\pathinstallidc3", "Platform", "0");
			// HKCU: Mono's user store under HOME, the sandbox root
			SetValue(@"software\microsoft\windows\currentversion\explorer\shell folders", "Startup", Path.Combine(root, "userstartup"),
				Path.Combine(root, ".mono", "registry", "CurrentUser"));
			Run("-m");
			Assert.Contains("PATH_TO_STARTUPFOLDER = " + Path.Combine(root, "userstartup"), File.ReadAllText(Path.Combine(launcher, "setupLauncher.log")));
		}

		// No medium: the "insert the medium" prompt, Cancel, then the "not complete" message.
		[Fact]
		public void NoMedium_CancelLeavesTheInstallIncomplete()
		{
			string dialogs = Run(disks: "");
			Assert.Contains("MessageBox: Supporto di installazione non trovato: Inserire il supporto", dialogs);
			Assert.Contains("MyMessageBox: Installazione non completata", dialogs);
			Assert.All(States().Values, s => Assert.Equal("0", s));
			Assert.Equal("", Installers(Path.Combine(medium, "Extprg", "SETUP")));
		}

		// An installer missing on the medium: Retry with the right medium runs it from there, once,
		// without asking again.
		[Fact]
		public void MissingInstaller_RetryWithTheMediumRunsItOnce()
		{
			string other = Path.Combine(root, "medium2");
			Support.CopyTree(medium, other);
			File.Delete(Path.Combine(medium, "Extprg", "SETUP", "setup.exe"));
			Apps("Programma=0");
			string dialogs = Run(answers: "OK,Retry@" + other);
			Assert.Equal(1, dialogs.Split('\n').Count(l => l.StartsWith("MessageBox: Supporto di installazione non trovato")));
			Assert.Equal("setup.exe /S", Installers(Path.Combine(other, "Extprg", "SETUP")).Trim());
			Assert.Equal("OFF", Stato());
		}

		// fixsettings failing after the aligner: its error is shown, its log opened in notepad (whose
		// window stays open, holding the run's output, until closed here), and the run goes on.
		[Fact]
		public void FixsettingsFailure_ShowsErrorOpensLogAndGoesOn()
		{
			File.WriteAllText(Path.Combine(medium, "Extprg", "ALIGNER", "idc3", "INSTALL", "bancadati", "settings.ini.new"), "not xml");
			string log = Path.Combine(inst, "setup", "tools", "fixsettings.log"), notepad = Path.Combine(launcher, "notepad.log");
			System.Threading.Tasks.Task.Run(() =>
			{
				for (int i = 0; i < 600 && !File.Exists(notepad); i++) System.Threading.Thread.Sleep(100);
				foreach (Process p in Process.GetProcesses())
					try { if (File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(log)) p.Kill(); } catch (Exception) { }
			});
			Apps("Allineamento=0", "Programma=0");
			string dialogs = Run();
			Assert.Contains("MessageBox: fixsettings: Error -1: fixsettings.exe", dialogs);
			Assert.Equal(log, File.ReadAllText(notepad).Trim());
			Assert.Equal("setup.exe /S", Installers(Path.Combine(medium, "Extprg", "SETUP")).Trim());
			Assert.Equal("OFF", Stato());
		}
	}
}
