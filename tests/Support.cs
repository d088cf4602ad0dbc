using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>Starts the programs of the sample install tree as their users do, under mono.</summary>
	public static class Support
	{
		public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
		public static readonly string Install = Path.Combine(Root, "INSTALL");

		/// <summary>A fresh copy of the install tree folder rel (or an empty folder) to run in.</summary>
		public static string Sandbox(string rel = null)
		{
			string dir = Path.Combine(Path.GetTempPath(), "parts-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			if (rel != null) CopyTree(Path.Combine(Install, rel), dir);
			return dir;
		}

		public static void CopyTree(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
			foreach (string d in Directory.GetDirectories(from)) CopyTree(d, Path.Combine(to, Path.GetFileName(d)));
		}

		public class Result { public int ExitCode; public string Output; }

		/// <summary>Runs mono exe args in cwd, waiting at most timeoutMs; extra env as "NAME=value".</summary>
		public static Result Run(string exe, string args, string cwd, int timeoutMs = 60000, params string[] env)
		{
			var psi = new ProcessStartInfo("mono", "--debug \"" + exe + "\" " + args)
			{
				WorkingDirectory = cwd, UseShellExecute = false,
				RedirectStandardOutput = true, RedirectStandardError = true
			};
			foreach (string e in env)
			{
				int eq = e.IndexOf('=');
				psi.EnvironmentVariables[e.Substring(0, eq)] = e.Substring(eq + 1);
			}
			using (var p = Process.Start(psi))
			{
				var output = p.StandardOutput.ReadToEndAsync();
				var err = p.StandardError.ReadToEndAsync();
				if (!p.WaitForExit(timeoutMs)) { p.Kill(); throw new TimeoutException(exe + " " + args); }
				return new Result { ExitCode = p.ExitCode, Output = output.Result + err.Result };
			}
		}
	
		/// <summary>
		/// Runs action in this process, closing each modal dialog it opens (message boxes included)
		/// and giving back the texts each one showed: its caption, its controls' texts and, for a
		/// message box, its message.
		/// </summary>
		public static string Dialogs(Action action)
		{
			var seen = new System.Text.StringBuilder();
			var timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (!f.Modal) continue;
					seen.Append(f.Text).Append('\n');
					foreach (Control c in f.Controls) seen.Append(c.Text).Append('\n');
					foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
						if (fi.FieldType == typeof(string)) seen.Append(fi.GetValue(f)).Append('\n');
					f.Close();
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return seen.ToString();
		}
	}
}
