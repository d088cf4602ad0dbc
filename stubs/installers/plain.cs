// Stand-in for the installers SetupLauncher (007) runs whose work is outside this project:
// haspdinst.exe / haspusersetup.exe (HASP key driver: installs no key), DPInst.exe (USB driver),
// Setup.exe of Common/USB_setup, the Acrobat Reader setups AR6.exe / AR8.exe and plain setup.exe
// installers. Built once per name. It records its run (name, arguments) in installers.log beside
// itself and ends with 0, the "done" code (SetupLauncher does not test these codes).
using System;
using System.IO;
using System.Reflection;

class PlainInstaller
{
	static int Main(string[] args)
	{
		string exe = Assembly.GetExecutingAssembly().Location;
		string line = Path.GetFileName(exe) + " " + string.Join(" ", args);
		Console.WriteLine(line);
		File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "installers.log"), line + Environment.NewLine);
		return 0;
	}
}
