// Stand-in for aligner.exe, which SetupLauncher (007) runs from the install medium as
// "aligner.exe -source <folder> -target <folder>": it aligns the target tree with the source
// tree, copying every file of the source over (new and changed files).
// Exit codes: 0 done, 1 wrong arguments or missing source (SetupLauncher does not test them).
using System;
using System.IO;

class Aligner
{
	static int Main(string[] args)
	{
		string source = null, target = null;
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "-source") source = args[i + 1];
			if (args[i] == "-target") target = args[i + 1];
		}
		Console.WriteLine("aligner " + string.Join(" ", args));
		if (source == null || target == null || !Directory.Exists(source)) return 1;
		Copy(source, target);
		return 0;
	}

	static void Copy(string from, string to)
	{
		Directory.CreateDirectory(to);
		foreach (string f in Directory.GetFiles(from))
		{
			string t = Path.Combine(to, Path.GetFileName(f));
			if (!File.Exists(t) || File.GetLastWriteTimeUtc(t) != File.GetLastWriteTimeUtc(f) || new FileInfo(t).Length != new FileInfo(f).Length)
				File.Copy(f, t, true);
		}
		foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
	}
}
