/*
 * Checks fixsettings.exe, which merges an old settings.ini with a settings.ini.new. Fix writes
 * both files into a sandbox and runs the tool there. The outcome depends on the relase attribute.
 * When the new file is newer, it takes the user's values from the old one and replaces it. When it
 * is older, it only lends its program wait flags. In both cases settings.ini.new is deleted. On
 * errors both files stay untouched and the message goes to fixsettings.log.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace Tests
{
	public class FixSettingsTests
	{
		static readonly string Exe = Path.Combine(Support.Install, "setup", "tools", "fixsettings.exe");

		/// <summary>
		/// Old holds the user's values: relase 3, a custom root, exit enable 0 with shutdown 1, and
		/// wait="no" on clientmanager.
		/// </summary>
		const string Old = "<settings relase=\"3\"><default-root path=\"/opt/officina\"/><exit enable=\"0\" shutdown=\"1\"/>"
			+ "<programs><program name=\"clientmanager\" type=\"exe\" wait=\"no\"/><program name=\"wizard\" type=\"exe\"/></programs></settings>";
		/// <summary>
		/// New is relase 4 with different defaults, wait="no" on wizard instead, and an extra
		/// readreports program that the merge must keep.
		/// </summary>
		const string New = "<settings relase=\"4\"><default-root path=\"C:/INSTALL\"/><exit enable=\"1\"/>"
			+ "<programs><program name=\"clientmanager\" type=\"exe\"/><program name=\"wizard\" type=\"exe\" wait=\"no\"/>"
			+ "<program name=\"readreports\" type=\"exe\"/></programs></settings>";

		static Support.Result Fix(string dir, string oldXml, string newXml)
		{
			File.WriteAllText(Path.Combine(dir, "settings.ini"), oldXml);
			File.WriteAllText(Path.Combine(dir, "settings.ini.new"), newXml);
			return Support.Run(Exe, "settings.ini settings.ini.new", dir);
		}

		static XmlDocument Load(string file)
		{
			var doc = new XmlDocument();
			doc.Load(file);
			return doc;
		}

		[Fact]
		public void NewerSettingsTakeTheUserValuesAndReplaceTheOld()
		{
			string dir = Support.Sandbox();
			// Relase 4 beats 3, so the result has New's structure (relase 4, readreports present)
			// carrying Old's root path, exit flags and clientmanager wait flag.
			var r = Fix(dir, Old, New);

			Assert.True(r.ExitCode == 0, r.Output);
			Assert.False(File.Exists(Path.Combine(dir, "settings.ini.new")));
			var doc = Load(Path.Combine(dir, "settings.ini"));
			Assert.Equal("4", doc.SelectSingleNode("/settings/@relase").Value);
			Assert.Equal("/opt/officina", doc.SelectSingleNode("/settings/default-root/@path").Value);
			Assert.Equal("0", doc.SelectSingleNode("/settings/exit/@enable").Value);
			Assert.Equal("1", doc.SelectSingleNode("/settings/exit/@shutdown").Value);
			Assert.Equal("no", doc.SelectSingleNode("//program[@name='clientmanager']/@wait").Value);
			Assert.NotNull(doc.SelectSingleNode("//program[@name='readreports']"));

			// Files of the /root/link shape move only the link path.
			r = Fix(dir, "<root><link path=\"/old/link\"/></root>", "<root><link path=\"/new/link\"/><other/></root>");
			Assert.True(r.ExitCode == 0, r.Output);
			doc = Load(Path.Combine(dir, "settings.ini"));
			Assert.Equal("/old/link", doc.SelectSingleNode("/root/link/@path").Value);
			// The other element exists only in the new file, so its presence shows the new file
			// took the old one's place.
			Assert.NotNull(doc.SelectSingleNode("/root/other"));
		}

		[Fact]
		public void OlderNewFileOnlyGivesItsWaitFlagsAndIsDeleted()
		{
			string dir = Support.Sandbox();
			// Raising Old to relase 5 makes the new file the older one: the result stays Old,
			// gaining only New's wait="no" on wizard and no readreports.
			var r = Fix(dir, Old.Replace("relase=\"3\"", "relase=\"5\""), New);

			Assert.True(r.ExitCode == 0, r.Output);
			Assert.False(File.Exists(Path.Combine(dir, "settings.ini.new")));
			var doc = Load(Path.Combine(dir, "settings.ini"));
			Assert.Equal("5", doc.SelectSingleNode("/settings/@relase").Value);
			Assert.Equal("no", doc.SelectSingleNode("//program[@name='wizard']/@wait").Value);
			Assert.Null(doc.SelectSingleNode("//program[@name='readreports']"));
		}

		[Fact]
		public void ErrorsLeaveBothFilesAndWriteTheLog()
		{
			string dir = Support.Sandbox();
			// The new file lacks the program that the old one waits for: nothing is replaced.
			var r = Fix(dir, Old, New.Replace("name=\"clientmanager\"", "name=\"other\""));
			Assert.NotEqual(0, r.ExitCode);
			Assert.True(File.Exists(Path.Combine(dir, "settings.ini.new")));
			Assert.Equal(Old, File.ReadAllText(Path.Combine(dir, "settings.ini")));
			// The log names the XPath of the program that the new file lacks.
			Assert.Contains("program[@name=\"clientmanager\" and @type=\"exe\"]", File.ReadAllText(Path.Combine(dir, "fixsettings.log")));

			r = Support.Run(Exe, "settings.ini missing.ini", dir);
			Assert.NotEqual(0, r.ExitCode);
			Assert.Contains("missing.ini\" not exists", File.ReadAllText(Path.Combine(dir, "fixsettings.log")));

			// With a single argument the tool prints its usage line and exits nonzero.
			r = Support.Run(Exe, "settings.ini", dir);
			Assert.NotEqual(0, r.ExitCode);
			Assert.Contains("fixsettings.exe \"oldsettingsfile\" \"newsettingsfile\"", r.Output);
		}
	}
}
