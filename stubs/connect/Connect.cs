// Stands in for the outside program car/wincdftp/connect.exe that ReadReports runs with -connect
// before a download and with -disconnect at exit, to open and close the network connection. This
// machine is always connected: it records the request as a line of connect.log beside itself and ends.
using System;
using System.IO;

static class Connect
{
	static int Main(string[] args)
	{
		if (args.Length != 1 || (args[0] != "-connect" && args[0] != "-disconnect"))
		{
			Console.Error.WriteLine("usage: connect.exe -connect | -disconnect");
			return 1;
		}
		File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "connect.log"), args[0] + Environment.NewLine);
		return 0;
	}
}
