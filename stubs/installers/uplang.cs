// Stand-in for uplang.exe, the language pack updater that SetupLauncher (007) runs as
// "uplang.exe -removable|-filesystem=<LP folder> -version=V -lang=L -product=P <INSTALLDIR> [-bkp]".
// It copies the language pack <LP>/<L>/ (tree) into INSTALLDIR. With -removable the LP folder is
// on the install medium: the first folder holding id_file among the mounted drives and the
// folders of WMI_LOGICALDISKS (the same list the WMI stand-in answers from).
// Exit codes: 0 done; 1 wrong arguments; 2 no language pack for the language. (On Windows the
// errors were negative; a Unix exit code can't be, so they come back positive.)
using System;
using System.IO;
using System.Collections.Generic;

class Uplang
{
	static int Main(string[] args)
	{
		string lp = null, lang = null, installDir = null;
		bool removable = false;
		foreach (string a in args)
		{
			if (a.StartsWith("-filesystem=")) lp = a.Substring(12).Trim('"');
			else if (a == "-removable") removable = true;
			else if (a.StartsWith("-lang=")) lang = a.Substring(6);
			else if (a.StartsWith("-version=") || a.StartsWith("-product=") || a == "-bkp") { }
			else if (!a.StartsWith("-")) installDir = a;
		}
		Console.WriteLine("uplang " + string.Join(" ", args));
		if (lang == null || installDir == null || (lp == null && !removable)) return 1;
		if (removable) lp = FindMedium();
		if (lp == null) return 2;
		if (removable) lp = Path.Combine(lp, "LP");
		string pack = Path.Combine(lp, lang);
		if (!Directory.Exists(pack)) { Console.Error.WriteLine("no language pack: " + pack); return 2; }
		Copy(pack, installDir);
		return 0;
	}

	static string FindMedium()
	{
		List<string> roots = new List<string>();
		foreach (DriveInfo d in DriveInfo.GetDrives()) roots.Add(d.Name);
		string extra = Environment.GetEnvironmentVariable("WMI_LOGICALDISKS");
		if (!String.IsNullOrEmpty(extra)) roots.AddRange(extra.Split(':', ';'));
		foreach (string r in roots)
			if (r != "" && File.Exists(Path.Combine(r, "id_file"))) return r;
		return null;
	}

	static void Copy(string from, string to)
	{
		Directory.CreateDirectory(to);
		foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
		foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
	}
}
