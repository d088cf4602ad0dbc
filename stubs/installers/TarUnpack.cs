// Stand-in for TarUnpack.exe, the unpacker that SetupLauncher (007) runs as
// "TarUnpack.exe source dest [-bkp]". Every *.tar file directly in the source folder is unpacked
// into dest (plain POSIX/ustar archives). With -bkp, a file about to be overwritten is first
// copied into dest/bkpnet/ at the same relative path.
// Exit codes as SetupLauncher reads them: 2 unpacked, 1 error, 0 nothing to unpack.
using System;
using System.IO;
using System.Text;

class TarUnpack
{
	static int Main(string[] args)
	{
		if (args.Length < 2) { Console.Error.WriteLine("usage: TarUnpack source dest [-bkp]"); return 1; }
		string source = args[0], dest = args[1];
		bool bkp = args.Length > 2 && args[2].ToLower() == "-bkp";
		try
		{
			if (!Directory.Exists(source)) { Console.Error.WriteLine("source not found: " + source); return 1; }
			string[] tars = Directory.GetFiles(source, "*.tar");
			if (tars.Length == 0) { Console.WriteLine("nothing to unpack in " + source); return 0; }
			Array.Sort(tars);
			foreach (string tar in tars) Unpack(tar, dest, bkp);
			return 2;
		}
		catch (Exception e)
		{
			Console.Error.WriteLine("TarUnpack: " + e.Message);
			return 1;
		}
	}

	static void Unpack(string tar, string dest, bool bkp)
	{
		Console.WriteLine("unpack " + tar + " -> " + dest);
		using (FileStream fs = File.OpenRead(tar))
		{
			byte[] h = new byte[512];
			while (Read(fs, h) == 512)
			{
				string name = Field(h, 0, 100);
				if (name == "") return; // blocco vuoto: fine archivio
				string prefix = Field(h, 345, 155);
				if (Field(h, 257, 5) == "ustar" && prefix != "") name = prefix + "/" + name;
				long size = Convert.ToInt64(Field(h, 124, 12).Trim() == "" ? "0" : Field(h, 124, 12).Trim(), 8);
				char type = (char)h[156];
				if (name.StartsWith("/") || name.Contains("..")) throw new InvalidDataException("bad entry " + name);
				string target = Path.Combine(dest, name.Replace('\\', '/'));
				byte[] data = new byte[size];
				if (Read(fs, data) != size) throw new InvalidDataException("truncated " + tar);
				long pad = (512 - size % 512) % 512;
				fs.Seek(pad, SeekOrigin.Current);
				if (type == '5') { Directory.CreateDirectory(target); continue; }
				if (type != '0' && type != '\0') continue;
				if (bkp && File.Exists(target))
				{
					string copy = Path.Combine(Path.Combine(dest, "bkpnet"), name);
					Directory.CreateDirectory(Path.GetDirectoryName(copy));
					File.Copy(target, copy, true);
				}
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
				File.WriteAllBytes(target, data);
				Console.WriteLine("  " + name);
			}
		}
	}

	static string Field(byte[] h, int off, int len)
	{
		int end = off;
		while (end < off + len && h[end] != 0) end++;
		return Encoding.ASCII.GetString(h, off, end - off);
	}

	static int Read(Stream s, byte[] buf)
	{
		int got = 0, n;
		while (got < buf.Length && (n = s.Read(buf, got, buf.Length - got)) > 0) got += n;
		return got;
	}
}
