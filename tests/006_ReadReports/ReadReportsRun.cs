using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// A sandbox copy of ReadReports' part of the install tree (car/ReadReports, car/viewer, car/wincdftp,
	/// bancadati/car) with ReadReports' main form open in it, working directory car/ReadReports as when a
	/// user starts it there. The form's handlers are called as its buttons call them; message boxes are
	/// closed as they open and their texts kept in Boxes.
	/// </summary>
	sealed class ReadReportsRun : IDisposable
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
		public readonly string Root, Dir;
		public readonly List<string> Boxes = new List<string>();
		public Form Form;
		readonly Type type;
		readonly string oldCwd;
		readonly System.Windows.Forms.Timer boxCloser = new System.Windows.Forms.Timer();
		readonly List<Process> servers = new List<Process>();
		HttpListener listener;

		public ReadReportsRun()
		{
			Root = Support.Sandbox();
			foreach (string rel in new[] { "car/ReadReports", "car/viewer", "car/wincdftp", "bancadati/car" })
				Support.CopyTree(Path.Combine(Support.Install, rel), Path.Combine(Root, rel));
			Dir = Path.Combine(Root, "car", "ReadReports");
			oldCwd = Environment.CurrentDirectory;
			Environment.CurrentDirectory = Dir;
			Assembly asm = Assembly.LoadFrom(Path.Combine(Support.Install, "car", "ReadReports", "ReadReports.exe"));
			type = asm.GetType("ReadReports.frmMainSe");
			// The brand file beside the program (the brand DLL looks beside the running .exe, here the test runner).
			Type brandy = Assembly.LoadFrom(Path.Combine(Support.Install, "car", "ReadReports", "BrandyMgr.dll")).GetType("PrineVio.BrandyMgr");
			brandy.GetMethod("SetPathFile").Invoke(Activator.CreateInstance(brandy), new object[] { Path.Combine(Dir, "brandyu.ini") });
			Static("sTypeVehicle", "car");
			Static("sLanguage", "it-IT");
			Static("sLogo", "LG");
			Static("sKeyHASP", "1A2B");
			Static("bAutoStart", false);
			boxCloser.Interval = 50;
			boxCloser.Tick += delegate
			{
				List<Form> open = new List<Form>();
				foreach (Form f in Application.OpenForms)
					open.Add(f);
				foreach (Form f in open)
					if (f.GetType().Name == "MessageBoxForm")
					{
						Boxes.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", All).GetValue(f));
						f.Close();
					}
			};
			boxCloser.Start();
		}

		public void Static(string name, object value)
		{
			type.GetField(name, All).SetValue(null, value);
		}

		/// <summary>Opens the main form, in demo mode (-DEMO) or not.</summary>
		public void Open(bool demo)
		{
			Static("iDemoStatus", demo ? 0 : -1);
			Form = (Form)type.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(null);
			Form.Show();
			Application.DoEvents();
		}

		public T Field<T>(string name)
		{
			return (T)type.GetField(name, All).GetValue(Form);
		}

		public ListView List { get { return Field<ListView>("listBox"); } }
		public TreeView Tree { get { return Field<TreeView>("treeView1"); } }
		public string Message { get { return Field<Label>("lblMessage").Text; } }

		public string Res(string id)
		{
			return ((ResourceManager)type.GetField("rm", All).GetValue(null)).GetString(id);
		}

		/// <summary>Calls a handler as its button (or sender) does.</summary>
		public void Click(string handler, object sender = null)
		{
			type.GetMethod(handler, All).Invoke(Form, new object[] { sender ?? Form, EventArgs.Empty });
			Application.DoEvents();
		}

		/// <summary>Selects the listed bulletin x (by its folder) alone, as a click in the list does.</summary>
		public ListViewItem Select(string x)
		{
			ListViewItem found = null;
			foreach (ListViewItem item in List.Items)
				if (Path.GetFileName(Path.GetDirectoryName((string)item.Tag)) == x)
					found = item;
			foreach (ListViewItem item in List.Items)
				item.Selected = item == found;
			Application.DoEvents();
			return found;
		}

		public List<string> Titles()
		{
			List<string> titles = new List<string>();
			foreach (ListViewItem item in List.Items)
				titles.Add(item.Text);
			return titles;
		}

		/// <summary>Path under bancadati/car/.</summary>
		public string Data(string rel)
		{
			return Path.Combine(Root, "bancadati", "car", rel);
		}

		/// <summary>The demo download (-DEMO, Scarica), which fills tmp/ from Bollettini/*.zip.</summary>
		public void DemoDownload()
		{
			Open(true);
			Click("btnScarica_Click");
		}

		public string Ini()
		{
			string ini = Path.Combine(Dir, "ReadReports.ini");
			return File.Exists(ini) ? File.ReadAllText(ini) : "";
		}

		/// <summary>Waits until the file exists and holds text.</summary>
		public static bool WaitFor(string file, string text, int ms = 10000)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (sw.ElapsedMilliseconds < ms)
			{
				if (File.Exists(file) && File.ReadAllText(file).Contains(text))
					return true;
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return false;
		}

		public static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		/// <summary>Starts a server process listening on 127.0.0.1:port, stopped at Dispose.</summary>
		public void Server(string file, string args, int port)
		{
			ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			Process p = Process.Start(psi);
			servers.Add(p);
			p.BeginOutputReadLine();
			p.BeginErrorReadLine();
			Stopwatch sw = Stopwatch.StartNew();
			while (sw.ElapsedMilliseconds < 10000)
			{
				try
				{
					using (new TcpClient("127.0.0.1", port)) return;
				}
				catch (SocketException) { Thread.Sleep(100); }
			}
			throw new TimeoutException(file + " " + args);
		}

		/// <summary>
		/// The subscription service stand-in on a free port, in this process, answering the given
		/// subscription ("host§port§user§password", or "" for none), and the program's setting pointed at it.
		/// </summary>
		public void Subscription(string subscription)
		{
			int port = FreePort();
			Assembly ws = Assembly.LoadFrom(Path.Combine(Support.Root, "stubs", "WSBollettiniTecnici", "bin", "WSBollettiniTecnici.exe"));
			listener = (HttpListener)ws.GetType("Server").GetMethod("Start").Invoke(null, new object[] { port, subscription });
			Type settings = type.Assembly.GetType("ReadReports.Properties.Settings");
			var def = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default", All).GetValue(null);
			def["ReadReports_WSBollettiniTecnici_WSBollettiniTecnici"] = "http://127.0.0.1:" + port + "/WebService/WSBollettiniTecnici.asmx";
		}

		/// <summary>Debian's pyftpdlib on a free port serving root to user bt; gives the port.</summary>
		public int Ftp(string root)
		{
			int port = FreePort();
			Server("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -d \"" + root + "\" -u bt -P secret", port);
			return port;
		}

		public void Dispose()
		{
			boxCloser.Stop();
			boxCloser.Dispose();
			try
			{
				if (Form != null && !Form.IsDisposed)
				{
					Form.Close();
					Form.Dispose();
				}
			}
			finally
			{
				foreach (Process p in servers)
				{
					try { p.Kill(); p.WaitForExit(2000); } catch { }
				}
				if (listener != null)
					listener.Close();
				Environment.CurrentDirectory = oldCwd;
				try { Directory.Delete(Root, true); } catch { }
			}
		}
	}
}
