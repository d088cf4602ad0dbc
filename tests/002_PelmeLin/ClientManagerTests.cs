using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using Xunit;

namespace Tests
{
	/// <summary>
	/// ClientManager's modes (-t:N) as its callers start them: `mono ClientManager.exe -t:…` in a
	/// sandbox copy of car/clientmanager (with ../../Common beside it), reading back the status file
	/// (root@id_err), the vehicle file and the database. Data is set up and read through
	/// ClientManager's own InputOutput (ClientManagerDriver); the window modes run Main in-process
	/// and are driven by that driver.
	/// </summary>
	public class ClientManagerTests : IDisposable
	{
		private readonly string root;
		private readonly string dir;
		private AppDomain dominio;
		private ClientManagerDriver d;

		public ClientManagerTests()
		{
			root = Support.Sandbox();
			dir = Path.Combine(root, "car", "clientmanager");
			Support.CopyTree(Path.Combine(Support.Install, "car", "clientmanager"), dir);
			Support.CopyTree(Path.Combine(Support.Install, "Common"), Path.Combine(root, "Common"));
		}

		public void Dispose()
		{
			if (dominio != null) AppDomain.Unload(dominio);
			try { Directory.Delete(root, true); } catch { }
		}

		private ClientManagerDriver D
		{
			get
			{
				if (d == null)
				{
					string cwd = Environment.CurrentDirectory;
					d = ClientManagerDriver.Crea(dir, out dominio);
					Environment.CurrentDirectory = cwd;
				}
				return d;
			}
		}

		private Support.Result Run(string args)
		{
			return Support.Run(Path.Combine(dir, "ClientManager.exe"), args, dir, 30000);
		}

		private string File_(string rel, string text)
		{
			File.WriteAllText(Path.Combine(dir, rel), text);
			return rel;
		}

		private void Config(string key, string value)
		{
			string f = Path.Combine(dir, "ClientManager.exe.config");
			var x = new XmlDocument();
			x.Load(f);
			((XmlElement)x.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
			x.Save(f);
		}

		private const string Prova = "<root><tblProve><S>1</S><TP>1</TP><D>20261214</D><OI>10:00</OI><OF>10:05</OF><E>1</E>" +
			"<tblDati><T>1</T><V>12.5</V><U>1</U><L1>10</L1><L2>15</L2><ED>1</ED></tblDati>" +
			"<tblDati><T>2</T><V>0.98</V><U>2</U><ED>1</ED></tblDati></tblProve></root>";

		private const string Manutenzione = "<root><choice desc=\"Tagliando 30000 km\" /><intervals desc=\"30000 km\" />" +
			"<params id=\"123.45\" desc=\"Olio motore\" stato=\"1\" /><params id=\"124.10\" desc=\"Filtro aria\" stato=\"\" /></root>";

		// A test on the vehicle's intervention opened today is saved without asking.
		[Fact]
		public void Prova_IsSavedOnTheInterventionOpenedToday()
		{
			int idV = D.VeicoloSelezionato("AA111AA", "P1", 0);
			int idI = D.Intervento(idV);
			D.ImpostaVeicolo("idintervento", idI.ToString());
			var r = Run("-t:1 -f:" + File_("prova.xml", Prova));
			Assert.True(D.Stato() == "0", r.Output);
			Assert.Equal("IDTipoProva=1;idIntervento=" + idI + ";Esito=1;\n", D.Righe("SELECT IDTipoProva, idIntervento, Esito FROM tblProve WHERE idVeicolo = " + idV));
			Assert.Contains("Valore=0.98;", D.Righe("SELECT tblDati.Valore FROM tblDati INNER JOIN tblProve ON tblDati.IDProva = tblProve.IDProva WHERE tblProve.idVeicolo = " + idV));
		}

		// With no plate: the new-vehicle card, then a new intervention, then the test saved on them.
		[Fact]
		public void Prova_WithoutPlateGoesThroughNewCardAndNewIntervention()
		{
			string log = D.ProvaSenzaTarga(File_("prova.xml", Prova), "GG100GG");
			Assert.True(D.Stato() == "0", log);
			string idV = D.Veicolo("idveicolo"), idI = D.Veicolo("idintervento");
			Assert.Equal("Targa=GG100GG;\n", D.Righe("SELECT Targa FROM tblVeicoli WHERE idVeicolo = " + idV));
			Assert.Equal("km=5000;stato=1;\n", D.Righe("SELECT km, stato FROM tblInterventi WHERE idIntervento = " + idI + " AND idveicolo = " + idV));
			Assert.Equal("IDTipoProva=1;\n", D.Righe("SELECT IDTipoProva FROM tblProve WHERE idVeicolo = " + idV + " AND idIntervento = " + idI));
		}

		// An intervention still open from an earlier day is kept when the user says so.
		[Fact]
		public void Prova_OnAnOlderInterventionAsksAndSavesThereOnYes()
		{
			int idV = D.VeicoloSelezionato("AA115AA", "P1", 0);
			int idI = D.Intervento(idV);
			D.ImpostaVeicolo("idintervento", idI.ToString());
			D.Sql("UPDATE tblInterventi SET Datains = '2026-01-10 09:00:00' WHERE idIntervento = " + idI);
			string log = D.Modalita("-t:1 -f:" + File_("prova.xml", Prova), "Yes");
			Assert.Contains("ancora aperto", log);
			Assert.True(D.Stato() == "0", log);
			Assert.Equal("idIntervento=" + idI + ";\n", D.Righe("SELECT idIntervento FROM tblProve WHERE idVeicolo = " + idV));
		}

		// No test file given (-t:9) is an error and saves nothing.
		[Fact]
		public void Prova_WithoutFileWritesErrorAndSavesNothing()
		{
			int idV = D.VeicoloSelezionato("AA112AA", "P1", 0);
			D.ImpostaVeicolo("idintervento", D.Intervento(idV).ToString());
			var r = Run("-t:9");
			Assert.True(D.Stato() == "-3", r.Output);
			Assert.Equal("\n", D.Righe("SELECT IDProva FROM tblProve WHERE idVeicolo = " + idV));
		}

		// A maintenance is saved as a header and one detail row per params element.
		[Fact]
		public void Manutenzione_IsSavedWithHeaderAndDetails()
		{
			int idV = D.VeicoloSelezionato("AA113AA", "P1", 0);
			int idI = D.Intervento(idV);
			D.ImpostaVeicolo("idintervento", idI.ToString());
			var r = Run("-t:6 -f:" + File_("manut.xml", Manutenzione));
			Assert.True(D.Stato() == "0", r.Output);
			Assert.Equal("choise=Tagliando 30000 km;Tipo=30000 km;\n", D.Righe("SELECT choise, Tipo FROM tblHeadManutenzioni WHERE idVeicolo = " + idV + " AND idIntervento = " + idI));
			Assert.Equal("idAutodata=12345;Stato=1;\nidAutodata=12410;Stato=1;\n", D.Righe("SELECT idAutodata, tblManutenzione.Stato FROM tblManutenzione INNER JOIN tblHeadManutenzioni ON tblManutenzione.idTestata = tblHeadManutenzioni.idTestataManutenzione WHERE tblHeadManutenzioni.idVeicolo = " + idV + " ORDER BY idAutodata"));
		}

		// A file without root/choice saves no header and no details.
		[Fact]
		public void Manutenzione_WithoutChoiceSavesNothing()
		{
			int idV = D.VeicoloSelezionato("AA114AA", "P1", 0);
			D.ImpostaVeicolo("idintervento", D.Intervento(idV).ToString());
			var r = Run("-t:6 -f:" + File_("manut.xml", Manutenzione.Replace("<choice desc=\"Tagliando 30000 km\" />", "")));
			Assert.True(D.Stato() == "-3", r.Output);
			Assert.Equal("\n", D.Righe("SELECT idTestataManutenzione FROM tblHeadManutenzioni WHERE idVeicolo = " + idV));
		}

		// The plate check, each outcome of a plate known or not, with or without pathid/model.
		[Theory]
		[InlineData("CC100CC", "P9", "0")]
		[InlineData("CC101CC", "", "-7")]
		[InlineData("CC102XX", null, "-6")]
		public void ControlloTarga_ReportsTheVehicleOrWhyNot(string targa, string pathid, string stato)
		{
			if (pathid != null)
				D.VeicoloSelezionato(targa, pathid, 0);
			D.ImpostaVeicolo("targa", "", "idveicolo", "", "pathid", "", "id", "");
			var r = Run("-t:4 -tr:" + targa);
			Assert.True(D.Stato() == stato, r.Output);
			Assert.Equal(stato == "0" ? targa : "", D.Veicolo("targa"));
			Assert.Equal(stato == "0" ? pathid : "", D.Veicolo("pathid"));
		}

		// The print file gets the workshop, the translations, the brand logo and the direction.
		[Fact]
		public void Stampa_PrintFileGetsWorkshopTranslationsBrandAndDirection()
		{
			Directory.CreateDirectory(Path.Combine(dir, "print"));
			string file = Path.Combine(dir, File_("print/ordine.xml", "<?xml version=\"1.0\"?><root><Dataset><Ordine><Codice>F1</Codice></Ordine><Ordine><Codice>F2</Codice></Ordine></Dataset></root>"));
			var psi = new ProcessStartInfo("mono", "ClientManager.exe -t:5 -fs:print/ordine.xml -tLang:1") { WorkingDirectory = dir, UseShellExecute = false };
			using (var p = Process.Start(psi))
			{
				try
				{
					for (int i = 0; i < 150 && !File.ReadAllText(file).Contains("<Officina>") && !p.HasExited; i++)
						Thread.Sleep(100);
					Thread.Sleep(500);
				}
				finally
				{
					if (!p.HasExited) p.Kill();
				}
			}
			var x = new XmlDocument();
			x.Load(file);
			Assert.Equal("Officina Esempio", x.SelectSingleNode("/root/Dataset/Officina/RagioneSociale").InnerText);
			Assert.Equal("Cliente", x.SelectSingleNode("/root/Dataset/Traduzioni/Trad1").InnerText);
			Assert.EndsWith("Mail2.gif", x.SelectSingleNode("/root/Dataset/Brandy/Logo").InnerText);
			Assert.Equal("RTL", x.SelectSingleNode("/root/Dataset/Lingua/RTL").InnerText);
		}

		// -t:10 copies the studio's model data to every stored vehicle of that model with a pathid.
		[Fact]
		public void SelezioneVeicolo_UpdatesEveryVehicleOfTheModel()
		{
			int conPath = D.VeicoloSelezionato("DD100DD", "P1", 0);
			int senzaPath = D.VeicoloSelezionato("DD101DD", "", 0);
			D.ImpostaVeicolo("brand", "LANCIA", "model", "Y");
			var r = Run("-t:10");
			Assert.True(D.Stato() == "0", r.Output);
			Assert.Equal("Marca=LANCIA;Modello=Y;\n", D.Righe("SELECT Marca, Modello FROM tblVeicoli WHERE idVeicolo = " + conPath));
			Assert.Equal("Marca=FIAT;Modello=PUNTO;\n", D.Righe("SELECT Marca, Modello FROM tblVeicoli WHERE idVeicolo = " + senzaPath));
		}

		// -t:3 opens the spare-parts order only for Plus (-p:1): otherwise it ends with no window.
		[Fact]
		public void Ricambi_WithoutPlusEndsWithoutWindow()
		{
			var r = Run("-t:3");
			Assert.Equal(0, r.ExitCode);
		}

		// -t:3 -p:1, an order signed in and sent to the data service (stand-ins on 127.0.0.1).
		[Fact]
		public void Ricambi_OrderIsSentToTheDataService()
		{
			int pa = PortaLibera(), pd = PortaLibera();
			string dati = Path.Combine(root, "dataws");
			Support.CopyTree(Path.Combine(Support.Install, "stubs", "DataWS", "data"), dati);
			Config("PelmeLin.AuthWS.AuthService", "http://127.0.0.1:" + pa + "/AuthService.asmx");
			Config("PelmeLin.DataWS.DataService", "http://127.0.0.1:" + pd + "/DataService.asmx");
			Process auth = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Support.Install, "stubs", "AuthWS", "AuthWS.exe") + "\" http://127.0.0.1:" + pa + "/") { UseShellExecute = false, RedirectStandardOutput = true });
			Process data = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Support.Install, "stubs", "DataWS", "DataWS.exe") + "\" http://127.0.0.1:" + pd + "/ \"" + dati + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			try
			{
				auth.StandardOutput.ReadLine();
				data.StandardOutput.ReadLine();
				string stato = D.Ordine("F001", "Filtro olio");
				string[] ricevuti = Directory.Exists(Path.Combine(dati, "received")) ? Directory.GetFiles(Path.Combine(dati, "received")) : new string[0];
				Assert.True(ricevuti.Length == 1, stato);
				using (var z = new ICSharpCode_Zip(ricevuti[0]))
					Assert.Contains("<Codice>F001</Codice>", z.Testo);
			}
			finally
			{
				auth.Kill();
				data.Kill();
			}
		}

		// The main window, a company's vehicles searched; the second row clicked and confirmed becomes the selected vehicle.
		[Fact]
		public void Ricerca_ClickedRowBecomesTheSelectedVehicle()
		{
			int a = D.VeicoloSelezionato("KK222LL", "P1", 0);
			int b = D.VeicoloSelezionato("MM333NN", "P2", 0);
			D.Sql("INSERT INTO tblClienti (idCliente, [Ragione Sociale]) VALUES (50, 'TRASPORTI VERDI')");
			D.Sql("UPDATE tblVeicoli SET idCliente = 50 WHERE idVeicolo IN (" + a + "," + b + ")");
			D.ImpostaVeicolo("targa", "", "idveicolo", "0", "pathid", "", "id", "");
			string log = D.Ricerca("VERDI");
			string seconda = log.Substring(12, 7);
			Assert.True(D.Stato() == "0" && (seconda == "KK222LL" || seconda == "MM333NN"), log);
			Assert.Equal(seconda, D.Veicolo("targa"));
			Assert.Equal(seconda == "KK222LL" ? "P1" : "P2", D.Veicolo("pathid"));
		}

		// With an intervention in the vehicle file the main window opens that intervention, not the search.
		[Fact]
		public void Principale_WithInterventionOpensIt()
		{
			int idV = D.VeicoloSelezionato("EE101EE", "P1", 0);
			int idI = D.Intervento(idV);
			D.ImpostaVeicolo("idintervento", idI.ToString());
			string log = D.Principale2();
			Assert.Contains("ai: " + idI + " nuovo=False\n", log);
			Assert.Contains("fr: False\n", log);
		}

		// Esci writes status 2.
		[Fact]
		public void Principale_EsciWritesStatus2()
		{
			string log = D.Esci();
			Assert.True(D.Stato() == "2", log);
		}

		// frmVeicoliSe: with no stored vehicle selected (id 0) the list falls back to the model's vehicles, the one
		// Ricerca selects first; its Elimina cell deletes it, and the list falls back to the model again.
		[Fact]
		public void Veicoli_EliminaDeletesTheVehicleAndListsTheModelsOthers()
		{
			D.VeicoloSelezionato("FF100FF", "P1", 0);
			D.VeicoloSelezionato("FF200FF", "P1", 0);
			D.ImpostaVeicolo("targa", "", "idveicolo", "0");
			string log = D.Veicoli();
			string[] prima = log.Substring(9, log.IndexOf('\n') - 9).Split(';');
			Assert.True(prima.Length == 2 && (prima[0] == "FF100FF" || prima[0] == "FF200FF"), log);
			Assert.Contains("\ndopo: " + (prima[0] == "FF100FF" ? "FF200FF" : "FF100FF") + ";\n", log);
			Assert.Equal("\n", D.Righe("SELECT idVeicolo FROM tblVeicoli WHERE Targa = '" + prima[0] + "'"));
		}

		// Any other mode says "opzione non Valida" and closes.
		[Fact]
		public void AltraModalita_SaysOptionNotValid()
		{
			Assert.Contains("opzione non Valida", D.Modalita("-t:99"));
		}

		// A language missing from tblTraduzioni, or with fewer texts than Italian, is loaded again from ResourceTad.
		[Theory]
		[InlineData("")]
		[InlineData(" AND IDTraduzione <> 1")]
		public void Traduzioni_MissingOrIncompleteLanguageIsReloaded(string quali)
		{
			D.Sql("DELETE FROM tblTraduzioni WHERE LCID = 2057" + quali);
			var r = Run("-t:10");
			Assert.True(D.Stato() == "0", r.Output);
			Assert.Equal(D.Righe("SELECT COUNT(*) AS n FROM tblTraduzioni WHERE LCID = 1040"), D.Righe("SELECT COUNT(*) AS n FROM tblTraduzioni WHERE LCID = 2057"));
		}

		// The database that the config names is missing: the open fails and the status says so.
		[Fact]
		public void DatabaseMancante_WritesErrorStatus()
		{
			Config("AppConn", "manca.mdb;");
			Assert.Contains("OPEN DB", D.Modalita("-t:10"));
			Assert.Equal("-3", D.Stato());
		}

		private static int PortaLibera()
		{
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int p = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return p;
		}

		/// <summary>The text of the first entry of a zip (stored or deflated), read with the framework's DeflateStream.</summary>
		private sealed class ICSharpCode_Zip : IDisposable
		{
			public string Testo;
			public ICSharpCode_Zip(string file)
			{
				byte[] b = File.ReadAllBytes(file);
				int metodo = BitConverter.ToUInt16(b, 8), nome = BitConverter.ToUInt16(b, 26), extra = BitConverter.ToUInt16(b, 28);
				int inizio = 30 + nome + extra;
				var ms = new MemoryStream(b, inizio, b.Length - inizio);
				Stream s = metodo == 8 ? (Stream)new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Decompress) : ms;
				Testo = new StreamReader(s).ReadToEnd();
			}
			public void Dispose() { }
		}
	}
}
