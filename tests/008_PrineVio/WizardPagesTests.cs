/*
 * Drives the configuration wizard page by page through named scenarios and checks what it saves.
 * Each PrineVioPagesTests fact builds a fresh install and may first write the device list. It then
 * runs one WizardScenarios method through WizardHarness and reads back both the printed lines and
 * ConfigurationWizard.xml. Scenarios reach the wizard only through WizardDriver: Next and Back
 * return the page reached, Tick checks or clears ids in a named list, and Get reads a named
 * member. They print tagged lines such as PAGES, PORTS or PAGE for the facts to match.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Jobs 4-7 of the configuration wizard (PrineVio.exe): owned instruments, family sections of
	/// ConfigurationWizard.xml, COM page, Finish. Each runs the wizard in a sandbox copy of the
	/// install tree (see WizardHarness) and walks its pages with Next and Back.
	/// </summary>
	public class PrineVioPagesTests
	{
		/// <summary>
		/// Loads the file fresh, after the scenario process has finished writing it.
		/// </summary>
		private static XmlDocument Config(string root)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(WizardHarness.Wizard(root), "ConfigurationWizard.xml"));
			return doc;
		}

		private static string Attr(XmlDocument doc, string xpath)
		{
			XmlNode n = doc.SelectSingleNode(xpath);
			// Returns null instead of throwing when the XPath matches nothing.
			return n == null ? null : n.Value;
		}

		private static string Run(string root, string scenario)
		{
			Support.Result r = WizardHarness.Run(root, "WizardScenarios." + scenario);
			// Fails with the whole output as message unless the exit code is 0 and SCENARIO OK was
			// printed.
			Assert.True(r.ExitCode == 0 && r.Output.Contains("SCENARIO OK"), r.Output);
			return r.Output;
		}

		/// <summary>Device list of the setupapi (and CheckBT) stand-ins: lines of [Ports], or whole sections.</summary>
		private static void Devices(string root, params string[] ports)
		{
			string text = string.Join("\n", ports) + "\n";
			// Plain port lines get a [Ports] header; a list whose first entry already opens a
			// section, as in the Bluetooth tests, is written as given. Devices(root,
			// "Communications Port (COM1)") writes "[Ports]\nCommunications Port (COM1)\n".
			if (!text.StartsWith("[")) text = "[Ports]\n" + text;
			File.WriteAllText(Path.Combine(WizardHarness.Wizard(root), "setupapi-devices.txt"), text);
		}

		[Fact]
		public void OwnedInstrumentsAreSavedAndDecideTheFamilyPages()
		{
			string root = WizardHarness.NewInstall();
			string output = Run(root, "OwnedInstruments");

			// Splitting the comma list into separate OFFERED entries lets the check find
			// instrument_003 anywhere in the offered list, not only first.
			Assert.Contains("OFFERED instrument_003", output.Replace(",", "\nOFFERED "));
			// Trace of OwnedInstruments: Next from the customer page gives wpUSERPROD, then
			// wpSTART and wpAUTODIAGNOSIS_1. With that list cleared, Next gives wpEND, and the
			// same happens for wpGAS1. The last Next reaches wpFine, so only the two owned
			// families appear.
			Assert.Contains("PAGES wpUSERPROD wpSTART wpAUTODIAGNOSIS_1 wpEND wpGAS1 wpEND wpFine", output);
			XmlDocument doc = Config(root);
			// Both ticked products must be saved, in the order instrument_003 then instrument_007,
			// and no others.
			Assert.Equal(new[] { "instrument_003", "instrument_007" },
				new[] { doc.SelectNodes("//userproducts/product")[0].InnerText, doc.SelectNodes("//userproducts/product")[1].InnerText });
			Assert.Equal(2, doc.SelectNodes("//userproducts/product").Count);
		}

		[Fact]
		public void QuickMenuBoxesChooseTheFamiliesInsteadOfTheOwnedInstruments()
		{
			string root = WizardHarness.NewInstall();
			string output = Run(root, "QuickMenu");

			// The measures box sends the wizard to wpMISURE1 even though the owned instrument_003
			// led to wpAUTODIAGNOSIS_1 in OwnedInstruments.
			Assert.Contains("PAGES wpSTART wpMISURE1 wpEND wpFine", output);
		}

		[Fact]
		public void FamiliesWriteTheirSections()
		{
			string root = WizardHarness.NewInstall();
			Devices(root, "Communications Port (COM1)", "Navigator NMB01 (COM7)", "USB Serial Port (COM3)");
			string output = Run(root, "AutodiaAndGas");

			// Fourteen Go calls: three autodiagnosis pages, COM and END, then the gas pages once
			// per ticked product. The first pass (instrument_007, COM1) runs GAS1 to COM, the
			// second (instrument_008, COM3) GAS2 to COM, and END and Fine close the list.
			Assert.Contains("PAGES wpAUTODIAGNOSIS_1 wpAUTODIAGNOSIS_2 wpAUTODIAGNOSIS_3 wpCOM wpEND wpGAS1 wpGAS2 wpGAS3 wpCOM wpGAS2 wpGAS3 wpCOM wpEND wpFine", output);
			XmlDocument doc = Config(root);
			Assert.Equal("instrument_003", Attr(doc, "//autodiagnosis/product/@id"));
			Assert.Equal("YES", Attr(doc, "//autodiagnosis/europrobe/@checked"));
			Assert.Equal("instrument_032", Attr(doc, "//autodiagnosis/modules/module/@id"));
			Assert.Equal("instrument_032", Attr(doc, "//autodiagnosis/comType/@id"));
			Assert.Equal("COM7", Attr(doc, "//autodiagnosis/comType/@com"));
			Assert.Equal("COM1", Attr(doc, "//smokeAnalysis/products/product[@id='instrument_007']/@com"));
			Assert.Equal("COM3", Attr(doc, "//smokeAnalysis/products/product[@id='instrument_008']/@com"));
			Assert.NotEqual("", Attr(doc, "//smokeAnalysis/products/product[@id='instrument_008']/@comName"));
		}

		[Fact]
		public void ComPageListsSearchesAgainAndWritesThePort()
		{
			string root = WizardHarness.NewInstall();
			Devices(root, "Communications Port (COM1)");
			string output = Run(root, "ComPage");

			// First the port list is empty and Next stays on wpCOM; after Search picks up COM4 the
			// list shows it and Next moves on to wpEND.
			Assert.Contains("PORTS \nPAGE wpCOM\n", output);
			Assert.Contains("PORTS COM4\nPAGE wpEND\n", output);
			XmlDocument doc = Config(root);
			Assert.Equal("instrument_032", Attr(doc, "//measures/comType/@id"));
			Assert.Equal("COM4", Attr(doc, "//measures/comType/@com"));
		}

		[Fact]
		public void BluetoothComTypeRunsThePairingTools()
		{
			string root = WizardHarness.NewInstall();
			Devices(root, "[Ports]", "Communications Port (COM1)", "[Bluetooth]", "Microsoft Bluetooth Enumerator");
			string output = Run(root, "Bluetooth");

			Assert.Contains("PAGE wpCOM", output);
			Assert.Contains("NMB_PAIRED True", output);
			XmlDocument doc = Config(root);
			Assert.Equal("instrument_033", Attr(doc, "//autodiagnosis/comType/@id"));
			string port = Attr(doc, "//autodiagnosis/comType/@com");
			Assert.StartsWith("COM", port);
			// The port saved in the config must be the one left selected in the combo box at the
			// end of the scenario.
			Assert.Contains("SELECTED " + port + "\n", output);
		}

		[Fact]
		public void NavigatorUsbOnASingleInstrumentBrandListsTheTxtPortToo()
		{
			string root = WizardHarness.NewInstall();
			Devices(root, "Communications Port (COM1)", "Navigator NMB01 (COM7)", "Navigator TNXT01 (COM8)");
			string brand = Path.Combine(WizardHarness.Wizard(root), "brandyu.ini");
			// Changes the brand file's ID=1 to ID=2 before the run; the COM page must then list
			// both COM7 and COM8.
			File.WriteAllText(brand, File.ReadAllText(brand).Replace("ID=1", "ID=2"));
			string output = Run(root, "NavigatorUsb");

			Assert.Contains("PORTS COM7,COM8\n", output);
		}

		[Fact]
		public void FinishSavesAndStartsClientManagerWithTheReport()
		{
			string root = WizardHarness.NewInstall();
			string started = WizardHarness.RecordingClientManager(root);
			Devices(root, "Communications Port (COM1)");
			string output = Run(root, "Finish");

			Assert.Contains("NEXT Fine", output);
			Assert.True(File.Exists(started), output);
			string[] lines = File.ReadAllLines(started);
			// The first recorded line holds the client manager's arguments, the second the wizard
			// folder; trailing slashes are trimmed on both sides before comparing.
			Assert.Equal("-t:5 -fs:../wizard/ConfigurationWizard.xml", lines[0]);
			Assert.Equal(WizardHarness.Wizard(root).TrimEnd('/'), lines[1].TrimEnd('/'));
			XmlDocument ini = new XmlDocument();
			ini.Load(Path.Combine(WizardHarness.Wizard(root), "IniConfig.xml"));
			// IniConfig.xml records autodiagnosis as configured (YES) and gas as not (NO).
			Assert.Equal("YES", ini.SelectSingleNode("//autodia").InnerText);
			Assert.Equal("NO", ini.SelectSingleNode("//gas").InnerText);
			Assert.Equal("instrument_002", Attr(Config(root), "//autodiagnosis/product/@id"));
		}

		[Fact]
		public void BackFromAFamilyGoesThroughTheEndAndStartPages()
		{
			string root = WizardHarness.NewInstall();
			string output = Run(root, "BackThroughSequence");

			// Forward: AUTODIAGNOSIS_1, END, MISURE1, END, Fine. The six Back presses then retrace
			// END, MISURE1, END and AUTODIAGNOSIS_1, and go past it to wpSTART and wpUSERPROD.
			Assert.Contains("PAGES wpAUTODIAGNOSIS_1 wpEND wpMISURE1 wpEND wpFine | wpEND wpMISURE1 wpEND wpAUTODIAGNOSIS_1 wpSTART wpUSERPROD", output);
		}

		[Fact]
		public void BatteryAndTnetOfferTheirOwnModulesAndComTypes()
		{
			string root = WizardHarness.NewInstall();
			Devices(root, "Communications Port (COM1)", "Tribox TBX1 (COM5)");
			string release = Path.Combine(WizardHarness.Wizard(root), "Release.xml");
			XmlDocument cat = new XmlDocument();
			cat.Load(release);
			// Rewrites instrument_002's battery and tnet module lists in Release.xml so the
			// offered modules are known: each gets one plain module and one with com="YES".
			cat.SelectSingleNode("//product[@id='instrument_002']/battery/modules").InnerXml = "<module id=\"instrument_022\" /><module id=\"instrument_032\" com=\"YES\" />";
			cat.SelectSingleNode("//product[@id='instrument_002']/tnet/modules").InnerXml = "<module id=\"instrument_021\" /><module id=\"instrument_015\" com=\"YES\" />";
			cat.Save(release);
			string output = Run(root, "BatteryAndTnet");

			Assert.Contains("PAGE wpTNET1", output);
			Assert.Contains("BATT2 " + "instrument_022", output);
			Assert.Contains("TNET2 " + "instrument_021", output);
			// The trailing newline makes the match succeed only when the third tnet page offers
			// instrument_015 alone, the module marked com="YES".
			Assert.Contains("TNET3 instrument_015\n", output);
			XmlDocument doc = Config(root);
			Assert.Equal("instrument_022", Attr(doc, "//battery/modules/module/@id"));
			Assert.Equal("A-ACQ2", doc.SelectSingleNode("//battery/modules/module").InnerText);
			Assert.Equal("COM5", Attr(doc, "//battery/comType/@com"));
			Assert.Equal("instrument_015", Attr(doc, "//tnet/comType/@id"));
		}

		[Fact]
		public void NavigatorWirelessPairingMarksItsOwnFlag()
		{
			string root = WizardHarness.NewInstall();
			Devices(root, "[Ports]", "Communications Port (COM1)", "[Bluetooth]", "Microsoft Bluetooth Enumerator");
			string output = Run(root, "NwlPairing");

			// Only NWL_BTalreadyConfig must turn True; TBX_Battery_BTalreadyConfig stays False.
			Assert.Contains("NWL True TBX_BATTERY False", output);
		}
	}

	/// <summary>Scenarios run inside the wizard's process by WizardDriver.</summary>
	public static class WizardScenarios
	{
		/// <summary>
		/// Page names gathered by Go during a scenario and printed once after PAGES; scenarios that
		/// reset it leave out the pages reached before the reset.
		/// </summary>
		private static string pages = "";

		private static void Go(string page)
		{
			pages += " " + page;
		}

		/// <summary>
		/// From the welcome page: Next to the customer page, fill it, then Next to wpUSERPROD,
		/// which is recorded. Every offered product is then unticked and only the owned ones
		/// ticked; with no owned ids none stay ticked.
		/// </summary>
		private static void ToUserProducts(WizardDriver d, params string[] owned)
		{
			d.Next();
			d.FillCustomer();
			Go(d.Next());
			d.Tick("userProducts", false, d.Ids("userProducts"));
			d.Tick("userProducts", true, owned);
		}

		private static void Clear(WizardDriver d, string list)
		{
			d.Tick(list, false, d.Ids(list));
		}

		/// <summary>Next until page, leaving the families met on the way unconfigured.</summary>
		private static void GoTo(WizardDriver d, string page)
		{
			// Each family's first page paired with the list that picks its products.
			string[,] first = { { "wpAUTODIAGNOSIS_1", "prodAutodia" }, { "wpMISURE1", "listPanelMisure1" }, { "wpGAS1", "listPanelGas1" },
				{ "wpBATT1", "listPanelBatt1" }, { "wpTNET1", "listPanelTnet1" }, { "wpRC3_1", "listPanelRC3_1" } };
			// The page is tested before every press, so GoTo does nothing when already there;
			// after 21 presses without reaching it the scenario fails, naming the target and the
			// current page.
			for (int n = 0; d.Page != page; n++)
			{
				if (n > 20) throw new Exception("never reached " + page + ", stuck on " + d.Page);
				for (int i = 0; i < first.GetLength(0); i++)
					if (d.Page == first[i, 0]) Clear(d, first[i, 1]);
				d.Next();
			}
		}

		public static void OwnedInstruments(WizardDriver d)
		{
			ToUserProducts(d);
			Console.WriteLine("OFFERED " + string.Join(",", d.Ids("userProducts")));
			d.Tick("userProducts", true, "instrument_003", "instrument_007");
			Go(d.Next());
			Go(d.Next());
			Clear(d, "prodAutodia");
			Go(d.Next());
			Go(d.Next());
			Clear(d, "listPanelGas1");
			Go(d.Next());
			Go(d.Next());
			Console.WriteLine("PAGES" + pages);
		}

		public static void QuickMenu(WizardDriver d)
		{
			//the logo on the welcome page shows the family boxes
			WizardDriver.Call(d.Form, "pbx_attivaquickmenu_Click", d.Form, EventArgs.Empty);
			((System.Windows.Forms.CheckBox)d.Get("cbxM")).Checked = true;
			ToUserProducts(d, "instrument_003");
			// Resets the record, so the printed list starts with the page after wpUSERPROD.
			pages = "";
			Go(d.Next());
			Go(d.Next());
			Clear(d, "listPanelMisure1");
			Go(d.Next());
			Go(d.Next());
			Console.WriteLine("PAGES" + pages);
		}

		public static void AutodiaAndGas(WizardDriver d)
		{
			ToUserProducts(d, "instrument_003", "instrument_007", "instrument_008");
			d.Next();
			pages = "";
			Go(d.Next());
			Clear(d, "prodAutodia");
			d.Tick("prodAutodia", true, "instrument_003");
			// Finds the productImg control for instrument_019 on the first autodiagnosis page and
			// checks it through its own methods by reflection; the fact then expects europrobe
			// checked="YES".
			foreach (System.Windows.Forms.Control c in ((System.Windows.Forms.Control)d.Get("wpAUTODIAGNOSIS_1")).Controls)
				if (c.GetType().Name == "productImg" && (string)WizardDriver.Call(c, "getProductID") == "instrument_019") WizardDriver.Call(c, "setChecked", true);
			Go(d.Next());
			Clear(d, "modAutodia");
			d.Tick("modAutodia", true, "instrument_032");
			Go(d.Next());
			d.Tick("comAutodia", true, "instrument_032");
			Go(d.Next());
			Console.WriteLine("AUTODIA PORTS " + string.Join(",", Items(d)));
			Go(d.Next());
			Go(d.Next());
			Clear(d, "listPanelGas1");
			d.Tick("listPanelGas1", true, "instrument_007", "instrument_008");
			Go(d.Next());
			Go(d.Next());
			// instrument_034 is ticked on the third gas page in each pass, once per product.
			d.Tick("listPanelGas3", true, "instrument_034");
			Go(d.Next());
			// The first pass gets COM1 and the second COM3; the fact reads them back per product
			// id.
			Select(d, "COM1");
			Go(d.Next());
			Go(d.Next());
			d.Tick("listPanelGas3", true, "instrument_034");
			Go(d.Next());
			Select(d, "COM3");
			Go(d.Next());
			Go(d.Next());
			Console.WriteLine("PAGES" + pages);
		}

		private static string[] Items(WizardDriver d)
		{
			System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox)d.Get("comboBoxCOM");
			string[] items = new string[cb.Items.Count];
			for (int i = 0; i < items.Length; i++) items[i] = cb.Items[i].ToString();
			return items;
		}

		private static void Select(WizardDriver d, string port)
		{
			((System.Windows.Forms.ComboBox)d.Get("comboBoxCOM")).SelectedItem = port;
			WizardDriver.Pump();
		}

		/// <summary>Measures with a serial module: COM page, a port plugged in, Search, chosen.</summary>
		public static void ComPage(WizardDriver d)
		{
			ToUserProducts(d, "instrument_002");
			GoTo(d, "wpMISURE1");
			d.Tick("listPanelMisure1", true, "instrument_002");
			d.Next();
			d.Tick("listPanelMisure2", true, "instrument_032");
			d.Next();
			d.Next();
			d.Tick("listPanelMisure3", true, "instrument_032");
			d.Next();
			//no TriboX plugged in: no port, Next refused
			Console.WriteLine("PORTS " + string.Join(",", Items(d)));
			Console.WriteLine("PAGE " + d.Next());
			// The relative path resolves against the process's working directory, so the COM4 line
			// reaches the device file only when that directory is the wizard folder.
			File.AppendAllText("setupapi-devices.txt", "TriboX TBX1 (COM4)\n");
			((System.Windows.Forms.Button)d.Get("buttonCercaCOM")).PerformClick();
			WizardDriver.Pump();
			Console.WriteLine("PORTS " + string.Join(",", Items(d)));
			Console.WriteLine("PAGE " + d.Next());
		}

		/// <summary>Navigator with the USB link: the COM page lists its USB port(s).</summary>
		public static void NavigatorUsb(WizardDriver d)
		{
			ToUserProducts(d, "instrument_003");
			GoTo(d, "wpAUTODIAGNOSIS_1");
			d.Tick("prodAutodia", true, "instrument_003");
			d.Next();
			Clear(d, "modAutodia");
			d.Tick("modAutodia", true, "instrument_032");
			d.Next();
			d.Tick("comAutodia", true, "instrument_032");
			d.Next();
			Console.WriteLine("PORTS " + string.Join(",", Items(d)));
		}

		/// <summary>Navigator with the Bluetooth module: automatic pairing (CheckBT, then the configurator).</summary>
		public static void Bluetooth(WizardDriver d)
		{
			ToUserProducts(d, "instrument_003");
			d.Next();
			d.Next();
			Clear(d, "prodAutodia");
			d.Tick("prodAutodia", true, "instrument_003");
			d.Next();
			Clear(d, "modAutodia");
			d.Tick("modAutodia", true, "instrument_029");
			d.Next();
			d.Tick("comAutodia", true, "instrument_029");
			// Answers are queued before the Next that raises the prompts and are taken in queue
			// order: No first, then Yes.
			d.Answers.Enqueue("No");
			d.Answers.Enqueue("Yes");
			Console.WriteLine("PAGE " + d.Next());
			Console.WriteLine("NMB_PAIRED " + d.Get("NMB_BTalreadyConfig"));
			Console.WriteLine("SELECTED " + ((System.Windows.Forms.ComboBox)d.Get("comboBoxCOM")).SelectedItem);
		}

		public static void Finish(WizardDriver d)
		{
			ToUserProducts(d, "instrument_002");
			d.Next();
			d.Next();
			Clear(d, "prodAutodia");
			d.Tick("prodAutodia", true, "instrument_002");
			d.Next();
			GoTo(d, "wpFine");
			System.Windows.Forms.Application.DoEvents();
			// btnNext is a private field of the wizard control, read by reflection; after
			// DoEvents, its text on the last page should read Fine.
			Console.WriteLine("NEXT " + ((System.Windows.Forms.Control)d.Wizard.GetType().GetField("btnNext", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(d.Wizard)).Text);
			((System.Windows.Forms.CheckBox)d.Get("checkBox4")).Checked = true;
			// This Next on wpFine with checkBox4 ticked is what the fact expects to save the files
			// and start the recording client manager.
			d.Next();
		}

		public static void BackThroughSequence(WizardDriver d)
		{
			//autodiagnosis and measures only
			((System.Windows.Forms.CheckBox)d.Get("cbxR")).Enabled = false;
			((System.Windows.Forms.CheckBox)d.Get("cbxT")).Enabled = false;
			ToUserProducts(d, "instrument_003", "instrument_006");
			d.Next();
			pages = "";
			Go(d.Next());
			Clear(d, "prodAutodia");
			Go(d.Next());
			Go(d.Next());
			Clear(d, "listPanelMisure1");
			Go(d.Next());
			Go(d.Next());
			pages += " |";
			for (int i = 0; i < 6; i++) Go(d.Back());
			Console.WriteLine("PAGES" + pages);
		}

		public static void BatteryAndTnet(WizardDriver d)
		{
			((System.Windows.Forms.CheckBox)d.Get("cbxR")).Enabled = true;
			((System.Windows.Forms.CheckBox)d.Get("cbxT")).Enabled = true;
			ToUserProducts(d, "instrument_002");
			GoTo(d, "wpBATT1");
			Clear(d, "listPanelBatt1");
			d.Tick("listPanelBatt1", true, "instrument_002");
			d.Next();
			Console.WriteLine("BATT2 " + string.Join(",", d.Ids("listPanelBatt2")));
			// Every offered page-2 module is ticked; on page 3 only the first offered id is.
			d.Tick("listPanelBatt2", true, d.Ids("listPanelBatt2"));
			d.Next();
			d.Tick("listPanelBatt3", true, d.Ids("listPanelBatt3")[0]);
			d.Next();
			d.Next();
			// Two more presses leave the battery pages, and this one must land on wpTNET1.
			Console.WriteLine("PAGE " + d.Next());
			d.Tick("listPanelTnet1", true, "instrument_002");
			d.Next();
			Console.WriteLine("TNET2 " + string.Join(",", d.Ids("listPanelTnet2")));
			d.Tick("listPanelTnet2", true, d.Ids("listPanelTnet2"));
			d.Next();
			Console.WriteLine("TNET3 " + string.Join(",", d.Ids("listPanelTnet3")));
			d.Tick("listPanelTnet3", true, d.Ids("listPanelTnet3")[0]);
			d.Next();
			d.Next();
		}

		/// <summary>Navigator Wireless paired through the automatic tool.</summary>
		public static void NwlPairing(WizardDriver d)
		{
			d.Answers.Enqueue("No");
			d.Answers.Enqueue("Yes");
			// Creates PrineVio.Comunication by reflection with the form, the comType XPath and the
			// product ids, without walking to the COM page; the two queued answers feed its
			// prompts.
			Type com = d.Form.GetType().Assembly.GetType("PrineVio.Comunication");
			Activator.CreateInstance(com, d.Form, "//autodiagnosis/comType", "instrument_033", "", "instrument_005", false);
			Console.WriteLine("NWL " + d.Get("NWL_BTalreadyConfig") + " TBX_BATTERY " + d.Get("TBX_Battery_BTalreadyConfig"));
		}
	}
}
