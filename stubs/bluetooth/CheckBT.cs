// Stand-in for CheckBT.exe, the tool that tells the configuration wizard (008) which Bluetooth
// stack the computer has. It reads the Bluetooth devices of the device list that the setupapi
// stand-in serves (setupapi-devices.txt, section [Bluetooth], in the working directory: the
// wizard's folder) and ends with the code the wizard tests:
//   1 Microsoft stack (any other Bluetooth radio), 2 WIDCOMM/Broadcom stack, 3 Toshiba stack,
//   0 no Bluetooth device.
using System;
using System.IO;

class CheckBT
{
	static int Main(string[] args)
	{
		string file = "setupapi-devices.txt";
		if (!File.Exists(file)) return 0;
		string section = "ports";
		int stack = 0;
		foreach (string raw in File.ReadAllLines(file))
		{
			string line = raw.Trim();
			if (line == "" || line.StartsWith(";")) continue;
			if (line.StartsWith("[") && line.EndsWith("]")) { section = line.Substring(1, line.Length - 2).Trim().ToLower(); continue; }
			if (section != "bluetooth") continue;
			string up = line.ToUpper();
			if (up.Contains("WIDCOMM") || up.Contains("BROADCOM")) return 2;
			if (up.Contains("TOSHIBA")) return 3;
			stack = 1;
		}
		return stack;
	}
}
