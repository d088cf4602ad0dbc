using System.IO;
using XmlSimple;
using Xunit;

namespace Tests
{
	public class XmlSimpleTests
	{
		[Fact]
		public void WriteXmlCreatesFileAndMissingElementsThenReadsBack()
		{
			string file = Path.Combine(Support.Sandbox(), "cfg.xml");
			var xml = new ReadWriteXml(file);
			Assert.True(xml.WriteXml("/cfg/db/host", "", "server1"));
			Assert.True(xml.WriteXml("/cfg/ui/lang", "", "it"));
			Assert.True(xml.WriteXml("/cfg/db/host", "", "server2"));
			Assert.Equal("server2", xml.ReadIni("/cfg/db/host"));
			Assert.Equal("it", xml.ReadIni("/cfg/ui/lang"));
			Assert.Equal("", xml.ReadIni("/cfg/db/port"));
			Assert.Equal("", new ReadWriteXml(file + ".none").ReadIni("/cfg/db/host"));

			// an empty element written as <ui /> closes there: the elements after it stay its siblings
			File.WriteAllText(file, "<cfg><ui /><db><host>server1</host></db></cfg>");
			Assert.True(xml.WriteXml("/cfg/db/host", "", "server2"));
			Assert.Equal("server2", xml.ReadIni("/cfg/db/host"));

			// a file whose root is another element is left as it is, and the write reports failure
			File.WriteAllText(file, "<other><a>1</a></other>");
			Assert.False(xml.WriteXml("/cfg/db/host", "", "server3"));
			Assert.Equal("<other><a>1</a></other>", File.ReadAllText(file));
			Assert.False(File.Exists(file + ".tmp"));
		}

		[Fact]
		public void DeleteIniRemovesOnlyTheKeyOfItsSection()
		{
			string file = Path.Combine(Support.Sandbox(), "a.ini");
			File.WriteAllText(file, "[A]\nk=1\nj=2\n[B]\nk=3\n");
			Assert.True(new ReadWriteXml(file).DeleteIni("B", "k"));
			Assert.Equal(new[] { "[A]", "k=1", "j=2", "[B]" }, File.ReadAllLines(file));
			Assert.False(new ReadWriteXml(file + ".none").DeleteIni("A", "k"));
		}
	}
}
