// Stands in for the outside bulletin viewer (car/viewer/viewer.exe) that ReadReports starts as
// viewer.exe "<file>_SC_x.rar" -v -x X -y Y -w W -h H. It records each call as a line of viewer.log
// beside itself (file, then the geometry) and shows a window at that place naming the file and its size.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

static class Viewer
{
	[STAThread]
	static int Main(string[] args)
	{
		string file = null;
		int x = 0, y = 0, w = 646, h = 424;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "-v": break;
				case "-x": x = Convert.ToInt32(args[++i]); break;
				case "-y": y = Convert.ToInt32(args[++i]); break;
				case "-w": w = Convert.ToInt32(args[++i]); break;
				case "-h": h = Convert.ToInt32(args[++i]); break;
				default: file = args[i]; break;
			}
		}
		if (file == null || !File.Exists(file))
		{
			Console.Error.WriteLine("viewer: no such file: " + file);
			return 1;
		}
		string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "viewer.log");
		File.AppendAllText(log, file + " " + x + " " + y + " " + w + " " + h + Environment.NewLine);
		if (Environment.GetEnvironmentVariable("DISPLAY") == null)
			return 0;

		Form f = new Form();
		f.Text = Path.GetFileName(file);
		f.StartPosition = FormStartPosition.Manual;
		f.Bounds = new Rectangle(x, y, w, h);
		Label l = new Label();
		l.Dock = DockStyle.Fill;
		l.Text = file + Environment.NewLine + new FileInfo(file).Length + " bytes";
		f.Controls.Add(l);
		Application.Run(f);
		return 0;
	}
}
