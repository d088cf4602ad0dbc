// Stand-in for Windows' notepad, which SetupLauncher (007) opens on fixsettings.log when fixsettings
// fails, as Process.Start("notepad") with the file as its argument. Mono looks for a program named
// without a path under that very name in the working directory (the launcher's folder, where the
// README starts SetupLauncher), then on PATH, and runs a managed one through mono only when found in
// the working directory: so it is laid as setup/tools/launcher/notepad. It records the file it is
// given in notepad.log beside itself and shows the file's text in a window, left open as notepad's is.
using System;
using System.IO;
using System.Windows.Forms;

static class Notepad
{
	[STAThread]
	static void Main(string[] args)
	{
		string file = string.Join(" ", args);
		File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notepad.log"), file + Environment.NewLine);
		Form f = new Form();
		f.Text = Path.GetFileName(file) + " - Blocco note";
		TextBox t = new TextBox();
		t.Multiline = true;
		t.ReadOnly = true;
		t.ScrollBars = ScrollBars.Both;
		t.Dock = DockStyle.Fill;
		t.Text = File.ReadAllText(file);
		f.Controls.Add(t);
		Application.Run(f);
	}
}
