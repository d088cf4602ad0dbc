// Stand-in for bancadati/start.exe, the product's start program that SetupLauncher (007) runs
// with "Avvia" once the installs are done. It records the start (working folder and the PATH it
// got, whose first entry is the library folder) in start.log beside itself and ends with 0.
using System;
using System.IO;
using System.Reflection;

class Start
{
	static int Main(string[] args)
	{
		string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		File.AppendAllText(Path.Combine(dir, "start.log"),
			"cwd=" + Environment.CurrentDirectory + Environment.NewLine + "PATH=" + Environment.GetEnvironmentVariable("PATH") + Environment.NewLine);
		return 0;
	}
}
