/*
 * Runs the ConvertToUTF8 tool on Latin-1 XML files in a sandbox under a Latin-1 locale. A file
 * that loads must be rewritten in place as UTF-8, with its declaration changed to match. A file
 * that fails to parse must stay byte-for-byte unchanged, and neither case may leave a .tmp file
 * behind.
 */
using System.IO;
using System.Text;
using Xunit;

namespace Tests
{
	public class ConvertToUTF8Tests
	{
		static readonly string Exe = Path.Combine(Support.Install, "car", "wizard", "ConvertToUTF8.exe");
		// The ANSI files come from Windows machines: Latin-1, read under a Latin-1 locale.
		static readonly string[] Latin1 = { "LANG=it_IT.ISO-8859-1", "LC_ALL=it_IT.ISO-8859-1" };

		[Fact]
		public void RewritesALatin1FileAsUtf8DeclaredUtf8()
		{
			string dir = Support.Sandbox();
			string file = Path.Combine(dir, "ConfigurationWizard.xml");
			File.WriteAllBytes(file, Encoding.GetEncoding("ISO-8859-1").GetBytes(
				"<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>\n<root><cliente citta=\"Città\" nota=\"perché\"/></root>\n"));

			var r = Support.Run(Exe, "\"" + file + "\"", dir, 30000, Latin1);

			Assert.True(r.ExitCode == 0, r.Output);
			// Strict decoder: invalid UTF-8 bytes throw here, so a successful read already proves
			// the bytes were rewritten.
			string text = File.ReadAllText(file, new UTF8Encoding(false, true));
			Assert.Contains("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", text);
			Assert.Contains("citta=\"Città\" nota=\"perché\"", text);
			Assert.False(File.Exists(file + ".tmp"));
		}

		[Fact]
		public void LeavesAFileThatDoesNotLoadAsItIs()
		{
			string dir = Support.Sandbox();
			string file = Path.Combine(dir, "broken.xml");
			byte[] before = Encoding.GetEncoding("ISO-8859-1").GetBytes("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>\n<root><a>Città</root>\n");
			File.WriteAllBytes(file, before);

			var r = Support.Run(Exe, "\"" + file + "\"", dir, 30000, Latin1);

			Assert.True(r.ExitCode == 0, r.Output);
			// Compares whole byte arrays, so even a changed declaration or line ending fails the
			// test.
			Assert.Equal(before, File.ReadAllBytes(file));
			Assert.False(File.Exists(file + ".tmp"));
		}

		[Fact]
		public void WithoutArgumentFailsAndWithoutFileWritesNothing()
		{
			string dir = Support.Sandbox();
			var r = Support.Run(Exe, "", dir, 30000, Latin1);
			// Without an argument the tool is expected to exit nonzero with
			// IndexOutOfRangeException in its output. A file name that does not exist exits 0 and
			// creates no file at all.
			Assert.NotEqual(0, r.ExitCode);
			Assert.Contains("IndexOutOfRangeException", r.Output);

			r = Support.Run(Exe, "missing.xml", dir, 30000, Latin1);
			Assert.Equal(0, r.ExitCode);
			Assert.Empty(Directory.GetFiles(dir));
		}
	}
}
