// Stand-in for the three Bluetooth configurators that the configuration wizard (008) starts after
// CheckBT.exe: MSBtConfig.exe (Microsoft stack), BtConfig.exe (WIDCOMM) and tbtconfig.exe (Toshiba),
// built from this one source under the three names. Devices are not rebuilt here: "pairing" gives
// the device a Bluetooth serial port of this machine, recorded as the setupapi stand-in lists ports.
//   tbtconfig -s -tbx1 [-nmb ...]     (-s and at least one device flag)
// For each device flag -X the template X.bt beside this exe says the device name and where the
// wizard keeps its port:   Name=<device name>   XPath=<node of ConfigurationWizard.xml>
// The device gets the port already recorded for its name in setupapi-devices.txt ([Ports]
// section, "Standard Serial over Bluetooth link (COMn) <name>") or the first COM number not in
// use, which is recorded there; the port is written into the com attribute of the XPath node of
// ConfigurationWizard.xml. Both files are in the working directory (the wizard's folder).
// Exit codes as the wizard reads them: 1 paired, 2 paired already (port kept), 3 bad template
// (missing, not .bt, or without Name/XPath), 128 missing parameters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

class BtConfig
{
	const string DEVICES = "setupapi-devices.txt";
	const string CONFIG = "ConfigurationWizard.xml";

	static int Main(string[] args)
	{
		bool silent = false;
		List<string> devices = new List<string>();
		foreach (string a in args)
		{
			if (a == "-s") silent = true;
			else if (a.StartsWith("-") && a.Length > 1) devices.Add(a.Substring(1).ToLower());
		}
		if (!silent || devices.Count == 0) return 128;
		string dir = AppDomain.CurrentDomain.BaseDirectory;
		int result = 1;
		foreach (string dev in devices)
		{
			string template = Path.Combine(dir, dev + ".bt");
			if (!File.Exists(template)) return 3;
			Dictionary<string, string> t = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(template))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) t[line.Substring(0, eq).Trim().ToLower()] = line.Substring(eq + 1).Trim();
			}
			if (!t.ContainsKey("name") || t["name"] == "" || !t.ContainsKey("xpath") || t["xpath"] == "") return 3;
			bool already;
			string port = Pair(t["name"], out already);
			if (already) result = 2;
			if (File.Exists(CONFIG))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(CONFIG);
				XmlElement node = doc.SelectSingleNode(t["xpath"]) as XmlElement;
				if (node == null) return 3;
				node.SetAttribute("com", port);
				doc.Save(CONFIG);
			}
			Console.WriteLine(dev + ": " + t["name"] + " -> " + port);
		}
		return result;
	}

	/// <summary>The Bluetooth serial port of the device: the recorded one, or a new free one.</summary>
	static string Pair(string name, out bool already)
	{
		List<string> lines = new List<string>(File.Exists(DEVICES) ? File.ReadAllLines(DEVICES) : new string[0]);
		HashSet<int> used = new HashSet<int>();
		Regex com = new Regex(@"\(COM(\d+)\)", RegexOptions.IgnoreCase);
		foreach (string line in lines)
		{
			Match m = com.Match(line);
			if (!m.Success) continue;
			used.Add(int.Parse(m.Groups[1].Value));
			if (line.Trim().EndsWith(") " + name)) { already = true; return "COM" + m.Groups[1].Value; }
		}
		int n = 1;
		while (used.Contains(n)) n++;
		// a serial port of the Ports class, as Windows lists the port of a paired device
		int at = lines.FindIndex(l => l.Trim().ToLower() == "[ports]");
		lines.Insert(at + 1, "Standard Serial over Bluetooth link (COM" + n + ") " + name);
		File.WriteAllLines(DEVICES, lines.ToArray());
		already = false;
		return "COM" + n;
	}
}
