using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Tests
{
	/// <summary>
	/// Runs the wizard (PrineVio.exe, loaded by reflection) in its own mono process whose program file
	/// sits in a sandbox copy of car/wizard, so that Application.StartupPath and the working directory
	/// are the wizard's folder as when users start it. The scenario (a static method of this test
	/// assembly taking a WizardDriver) walks the pages with the Wizard control's Next and Back.
	/// </summary>
	public static class WizardHarness
	{
		/// <summary>Sandbox root holding car/wizard, bancadati, Common, common and registry.</summary>
		public static string NewInstall()
		{
			string root = Support.Sandbox();
			foreach (string rel in new[] { "car/wizard", "car/btConfig", "car/clientmanager/images", "bancadati", "Common", "registry" })
			{
				string from = Path.Combine(Support.Install, rel);
				if (Directory.Exists(from)) Support.CopyTree(from, Path.Combine(root, rel));
			}
			//common is a link to Common in the install tree, and car/ClientManager to car/clientmanager
			System.Diagnostics.Process.Start("ln", "-s Common \"" + Path.Combine(root, "common") + "\"").WaitForExit();
			Directory.CreateDirectory(Path.Combine(root, "car/clientmanager"));
			System.Diagnostics.Process.Start("ln", "-s clientmanager \"" + Path.Combine(root, "car/ClientManager") + "\"").WaitForExit();
			string cmConfig = Path.Combine(Support.Install, "car/clientmanager/ClientManager.exe.config");
			if (File.Exists(cmConfig)) File.Copy(cmConfig, Path.Combine(root, "car/clientmanager/ClientManager.exe.config"));
			string ini = Path.Combine(root, "bancadati/settings.ini");
			if (File.Exists(ini))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(ini);
				((XmlElement)doc.SelectSingleNode("settings/default-root")).SetAttribute("path", root);
				doc.Save(ini);
			}
			return root;
		}

		public static string Wizard(string root)
		{
			return Path.Combine(root, "car/wizard");
		}

		/// <summary>
		/// Runs scenario (Class.Method of this assembly) against the wizard of root; gives back the
		/// driver's output (its lines, dialog texts, and the exception if the scenario failed).
		/// </summary>
		public static Support.Result Run(string root, string scenario, int timeoutMs = 60000)
		{
			string wiz = Wizard(root);
			string exe = Path.Combine(wiz, "WizardDriver.exe");
			if (!File.Exists(exe)) Emit(wiz, "WizardDriver", typeof(WizardDriver).Assembly.Location, "Tests.WizardDriver", "Main");
			return Support.Run(exe, scenario, wiz, timeoutMs, "MONO_REGISTRY_PATH=" + Path.Combine(root, "registry"));
		}

		/// <summary>
		/// A ClientManager.exe in car/clientmanager that only records how it was started (in
		/// started.txt beside it), so the Finish page can be checked without opening the real one.
		/// </summary>
		public static string RecordingClientManager(string root)
		{
			string dir = Path.Combine(root, "car/clientmanager");
			Directory.CreateDirectory(dir);
			Emit(dir, "ClientManager", typeof(WizardDriver).Assembly.Location, "Tests.WizardDriver", "Record");
			return Path.Combine(dir, "started.txt");
		}

		/// <summary>
		/// Writes dir/name.exe whose Main(string[]) loads dll and calls type.method(args).
		/// </summary>
		private static void Emit(string dir, string name, string dll, string type, string method)
		{
			AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, dir);
			ModuleBuilder mb = ab.DefineDynamicModule(name, name + ".exe");
			TypeBuilder tb = mb.DefineType("Program", TypeAttributes.Public | TypeAttributes.Class);
			MethodBuilder main = tb.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(int), new[] { typeof(string[]) });
			main.SetCustomAttribute(new CustomAttributeBuilder(typeof(STAThreadAttribute).GetConstructor(Type.EmptyTypes), new object[0]));
			ILGenerator il = main.GetILGenerator();
			il.Emit(OpCodes.Ldstr, dll);
			il.Emit(OpCodes.Call, typeof(Assembly).GetMethod("LoadFrom", new[] { typeof(string) }));
			il.Emit(OpCodes.Ldstr, type);
			il.Emit(OpCodes.Callvirt, typeof(Assembly).GetMethod("GetType", new[] { typeof(string) }));
			il.Emit(OpCodes.Ldstr, method);
			il.Emit(OpCodes.Callvirt, typeof(Type).GetMethod("GetMethod", new[] { typeof(string) }));
			il.Emit(OpCodes.Ldnull);
			il.Emit(OpCodes.Ldc_I4_1);
			il.Emit(OpCodes.Newarr, typeof(object));
			il.Emit(OpCodes.Dup);
			il.Emit(OpCodes.Ldc_I4_0);
			il.Emit(OpCodes.Ldarg_0);
			il.Emit(OpCodes.Stelem_Ref);
			il.Emit(OpCodes.Callvirt, typeof(MethodBase).GetMethod("Invoke", new[] { typeof(object), typeof(object[]) }));
			il.Emit(OpCodes.Unbox_Any, typeof(int));
			il.Emit(OpCodes.Ret);
			tb.CreateType();
			ab.SetEntryPoint(main, PEFileKinds.ConsoleApplication);
			ab.Save(name + ".exe");
		}
	}

	/// <summary>
	/// Lives in the driver process: creates the WizardForm from PrineVio.exe of the working
	/// directory, shows it, and gives the scenario reflection access to its pages and tiles.
	/// </summary>
	public class WizardDriver
	{
		public Form Form;
		public object Wizard;
		/// <summary>Answers for the next dialogs, in order ("Yes", "No", "OK"...); empty: close it.</summary>
		public Queue<string> Answers = new Queue<string>();
		public StringBuilder Dialogs = new StringBuilder();

		public static int Main(string[] args)
		{
			try
			{
				string[] sc = args[0].Split('.');
				MethodInfo m = typeof(WizardDriver).Assembly.GetType("Tests." + sc[0]).GetMethod(sc[1]);
				WizardDriver d = new WizardDriver();
				Timer timer = new Timer { Interval = 150 };
				timer.Tick += delegate { d.HandleDialogs(); };
				timer.Start();
				try
				{
					d.Start();
					m.Invoke(null, new object[] { d });
				}
				finally
				{
					timer.Stop();
					Console.WriteLine("DIALOGS:\n" + d.Dialogs);
					if (d.Form != null) d.Form.Dispose();
				}
				Console.WriteLine("SCENARIO OK");
				return 0;
			}
			catch (Exception e)
			{
				Console.WriteLine("SCENARIO FAILED: " + (e is TargetInvocationException ? e.InnerException : e));
				return 1;
			}
		}

		/// <summary>ClientManager stand-in of the Finish test: records its command line and folder.</summary>
		public static int Record(string[] args)
		{
			string dir = Path.GetDirectoryName(Application.ExecutablePath);
			File.WriteAllText(Path.Combine(dir, "started.txt"), string.Join(" ", args) + "\n" + Environment.CurrentDirectory);
			return 0;
		}

		private void Start()
		{
			Assembly asm = Assembly.LoadFrom(Path.Combine(Environment.CurrentDirectory, "PrineVio.exe"));
			Form = (Form)Activator.CreateInstance(asm.GetType("PrineVio.WizardForm"));
			Wizard = Get("wizard1");
			Form.Show();
			Pump();
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>Answers or closes each modal dialog open now, noting its texts.</summary>
		private void HandleDialogs()
		{
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				if (!f.Modal || f.GetType().Name == "LoadingForm") continue;
				Dialogs.Append("[" + f.Text + "] ");
				foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
					if (fi.FieldType == typeof(string)) Dialogs.Append(fi.GetValue(f)).Append(' ');
				Dialogs.Append('\n');
				string answer = Answers.Count > 0 ? Answers.Dequeue() : null;
				Button b = answer == null ? null : FindButton(f, answer);
				if (b != null) b.PerformClick(); else f.Close();
			}
		}

		private static Button FindButton(Control c, string text)
		{
			foreach (Control x in c.Controls)
			{
				if (x is Button && x.Text.Replace("&", "") == text) return (Button)x;
				Button b = FindButton(x, text);
				if (b != null) return b;
			}
			return null;
		}

		public object Get(string field)
		{
			return Form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);
		}

		public static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
		}

		/// <summary>Name of the page shown.</summary>
		public string Page
		{
			get { return ((Control)Wizard.GetType().GetProperty("Page").GetValue(Wizard, null)).Name; }
		}

		public string Next()
		{
			Call(Wizard, "Next");
			Pump();
			return Page;
		}

		public string Back()
		{
			Call(Wizard, "Back");
			Pump();
			return Page;
		}

		/// <summary>Ids of the tiles of a list field (userProducts, prodAutodia, listPanelGas1...).</summary>
		public string[] Ids(string list)
		{
			ArrayList ids = new ArrayList();
			foreach (object p in (Array)Get(list)) ids.Add((string)Call(p, "getProductID"));
			return (string[])ids.ToArray(typeof(string));
		}

		/// <summary>Ticks (or unticks) the tiles with these ids in a list field.</summary>
		public void Tick(string list, bool value, params string[] ids)
		{
			foreach (object p in (Array)Get(list))
				if (Array.IndexOf(ids, (string)Call(p, "getProductID")) >= 0) Call(p, "setChecked", value);
			Pump();
		}

		/// <summary>Fills the customer page so that it validates.</summary>
		public void FillCustomer()
		{
			string[] values = { "Officina Test", "Via Roma", "1", "00100", "Roma", "RM", "", "0612345", "", "", "" };
			for (int i = 1; i <= 11; i++)
			{
				if (i == 7) continue;
				((TextBox)Get("textBox" + i)).Text = values[i - 1];
			}
			ComboBox stati = (ComboBox)Get("cbxStati");
			if (stati.SelectedIndex < 0 && stati.Items.Count > 0) stati.SelectedIndex = 0;
		}
	}
}
