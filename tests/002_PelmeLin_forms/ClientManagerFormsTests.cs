/*
 * Each test runs one scenario through Esegui: a new sandbox with car/clientmanager and Common
 * copied in, a ClientManagerDriver made in its own AppDomain, and a driver method that drives the
 * forms and returns a log of "name: value" lines. Riga pulls one value out of that log, and the
 * assertions often tie one line to another, such as an id read from the vehicle file against the
 * same id in database rows. Each assertion passes the whole log as its message, so a failure shows
 * every step the driver recorded.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The jobs of ClientManager's forms (frmNuovaScheda, frmAperturaIntervento, frmInterventi,
	/// frmClientiSe, frmStampe, frmMsg, NuovoMateriale), each through ClientManager's own Main
	/// with its command line, in a sandbox copy of the install folder; see ClientManagerDriver.
	/// </summary>
	public class ClientManagerFormsTests
	{
		/// <summary>
		/// Crea runs Carica, which sets Environment.CurrentDirectory to the sandbox folder; that
		/// setting is process-wide, so the test's own directory is saved first and put back in
		/// finally.
		/// </summary>
		private static string Esegui(Func<ClientManagerDriver, string, string> scenario)
		{
			// The program's folder keeps its place in the tree: its config reaches ../../Common and
			// ../clientmanager from the working directory.
			string root = Support.Sandbox();
			string dir = Path.Combine(root, "car", "clientmanager");
			Support.CopyTree(Path.Combine(Support.Install, "car", "clientmanager"), dir);
			Support.CopyTree(Path.Combine(Support.Install, "Common"), Path.Combine(root, "Common"));
			AppDomain dominio;
			string oldCwd = Environment.CurrentDirectory;
			ClientManagerDriver d = ClientManagerDriver.Crea(dir, out dominio);
			try { return scenario(d, dir); }
			finally
			{
				Environment.CurrentDirectory = oldCwd;
				// Unloading the domain drops the ClientManager assembly loaded into it, so the
				// next test loads a fresh copy from its own sandbox.
				AppDomain.Unload(dominio);
				// A failed delete is swallowed, so a file still held open does not fail a test
				// that has already returned its log.
				try { Directory.Delete(root, true); } catch { }
			}
		}

		/// <summary>
		/// Returns the text after the first line that starts with "nome: ", or null if no line
		/// does; e.g. "status: 0\nxml targa: ZZ123AA" with nome "xml targa" gives "ZZ123AA". A
		/// longer name such as "xml targa after confirm" does not match "xml targa", because the ":
		/// " must follow the name at once.
		/// </summary>
		private static string Riga(string testo, string nome)
		{
			foreach (string r in testo.Split('\n'))
				if (r.StartsWith(nome + ": ")) return r.Substring(nome.Length + 2);
			return null;
		}

		[Fact]
		public void NuovaScheda_StoresPlateAndCustomerAndWritesVehicleFile()
		{
			string r = Esegui((d, dir) => d.NuovaScheda("ZZ123AA", "ROSSI", "MARIO"));
			Assert.True(Riga(r, "status") == "0", r);
			Assert.True(Riga(r, "xml targa") == "ZZ123AA", r);
			Assert.Contains("Targa=ZZ123AA;", r);
			// The stored vehicle is the one in the vehicle file, linked to the new customer.
			string idCliente = Riga(r, "xml idcliente");
			// The customer must have a real id, and the customer row in the log must carry that
			// same id with the surname and name typed on the card.
			Assert.True(idCliente != "0" && r.Contains("cliente: idCliente=" + idCliente + ";Cognome=ROSSI;Nome=MARIO;"), r);
			Assert.Contains("idVeicolo=" + Riga(r, "xml idveicolo") + ";Targa=ZZ123AA;idCliente=" + idCliente + ";", r);
		}

		[Fact]
		public void NuovaScheda_RefusesAStoredPlateAndCancelEndsTheMode()
		{
			// AB123CD is one of the sample vehicles of the shipped database.
			string r = Esegui((d, dir) => d.SchedaTargaPresente("AB123CD"));
			Assert.True(r.Contains("dialog: ") && r.Contains("Targa già presente"), r);
			// Cancelling sets status -5, leaves the plate in the vehicle file empty and still
			// finds the plate stored only once.
			Assert.True(Riga(r, "status") == "-5" && Riga(r, "xml targa") == "" && Riga(r, "veicoli") == "n=1;", r);
		}

		[Fact]
		public void NuovaScheda_EditsTheSelectedVehicle()
		{
			string r = Esegui((d, dir) => d.ModificaScheda("ZZ128AA"));
			Assert.True(Riga(r, "button cell") == "4" && Riga(r, "card plate") == "ZZ128AA" && Riga(r, "card visible") == "False", r);
			string idCliente = Riga(r, "cliente");
			Assert.True(idCliente != null && idCliente.StartsWith("idCliente="), r);
			// The vehicle row must end with the same "idCliente=…;" text as the customer line, so
			// the edited card keeps its link to that customer.
			Assert.True(Riga(r, "veicolo") == "Targa=ZZ128AA;Telaio=TEL123;" + idCliente, r);
			Assert.True(Riga(r, "xml telaio") == "TEL123" && "idCliente=" + Riga(r, "xml idcliente") + ";" == idCliente, r);
			Assert.True(Riga(r, "status") == "2", r);
		}

		[Fact]
		public void AperturaIntervento_OpensActiveInterventionAndWritesItsId()
		{
			string r = Esegui((d, dir) => d.NuovoIntervento("ZZ124AA"));
			Assert.True(Riga(r, "status") == "0", r);
			string id = Riga(r, "xml idintervento");
			// An id of "0" or an empty id would mean no intervention was written to the vehicle
			// file.
			Assert.True(id != "0" && id != "", r);
			Assert.Contains("interventi: idIntervento=" + id + ";km=12345;stato=1;Noteprobsegnalato=rumore freni;", r);
			Assert.Contains("veicolo: idIntervento=" + id + ";", r);
		}

		[Fact]
		public void Interventi_ListsPrintsDeletesAndPicksAnIntervention()
		{
			string r = Esegui((d, dir) =>
			{
				File.WriteAllText(Path.Combine(dir, "prova_test.xml"),
					"<root><tblProve><S>1</S><TP>1</TP><D>20240305</D><OI>10:00</OI><OF>10:05</OF><E>1</E>" +
					"<tblDati><T>1</T><V>12.5</V><U>1</U><L1>20</L1><L2>10</L2><ED>1</ED></tblDati></tblProve></root>");
				File.WriteAllText(Path.Combine(dir, "manut_test.xml"),
					"<root><choice desc=\"tagliando\"/><intervals desc=\"30000 km\"/>" +
					"<params id=\"1.1\" desc=\"olio motore\" stato=\"1\"/></root>");
				return d.Storico("ZZ125AA", "prova_test.xml", "manut_test.xml");
			});
			Assert.True(Riga(r, "prove listed") == "1" && Riga(r, "manutenzioni listed") == "1", r);
			string html = Riga(r, "stampa html");
			Assert.True(html != null && html.EndsWith(".htm"), r);
			Assert.True(Riga(r, "prove after delete") == "0" && Riga(r, "manutenzioni after delete") == "0", r);
			// An empty value, unlike the null that Riga gives for a missing line, means the line
			// is present and the database query returned nothing.
			Assert.True(Riga(r, "prove in db") == "" && Riga(r, "manutenzioni in db") == "", r);
			string vecchio = Riga(r, "vecchio");
			// The intervention picked from the list becomes the vehicle file's intervention and
			// stays open (stato=1), while the newer one is stored with stato=2.
			Assert.True(Riga(r, "status") == "0" && Riga(r, "xml idintervento") == vecchio, r);
			Assert.Contains("idIntervento=" + vecchio + ";stato=1;", r);
			Assert.Contains("idIntervento=" + Riga(r, "nuovo") + ";stato=2;", r);
		}

		[Fact]
		public void Clienti_InsertUpdateSearchDelete()
		{
			string r = Esegui((d, dir) => d.Clienti("VERDI"));
			Assert.True(Riga(r, "after insert") == "Cognome=VERDI;Nome=LUCA;Citta=TORINO;", r);
			Assert.True(Riga(r, "after update") == "Cognome=VERDI;Nome=LUCA;Citta=MILANO;", r);
			Assert.True(Riga(r, "found") == "1", r);
			Assert.True(Riga(r, "after delete") == "", r);
			Assert.True(Riga(r, "status") == "2", r);
		}

		[Fact]
		public void Ricerca_VehicleWithoutPathidShowsMessageAndWritesNothing()
		{
			string r = Esegui((d, dir) => d.SenzaPathid("ZZ126AA"));
			Assert.True(r.Contains("dialog: ") && r.Contains("pathid"), r);
			// Main wrote "initialized" (1) at its start; confirming wrote neither status 0 nor the file.
			Assert.True(Riga(r, "status after confirm") == "1" && Riga(r, "xml targa after confirm") == "ZZ126AA", r);
		}

		[Fact]
		public void Stampe_ShowsThePrintThroughItsStylesheet()
		{
			string r = Esegui((d, dir) =>
			{
				File.WriteAllText(Path.Combine(dir, "stampa_test.xsl"),
					"<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
					"<xsl:template match=\"/\"><html><body><h1>ORDINE <xsl:value-of select=\"//Ordine/Numero\"/></h1>" +
					"<p>LOGO <xsl:value-of select=\"//Brandy/Logo\"/></p><p>RTL [<xsl:value-of select=\"normalize-space(//Lingua/RTL)\"/>]</p></body></html>" +
					"</xsl:template></xsl:stylesheet>");
				File.WriteAllText(Path.Combine(dir, "stampa_test.xml"),
					"<?xml version=\"1.0\"?><?xml-stylesheet type='text/xsl' href='stampa_test.xsl'?>" +
					"<Dataset><Ordine><Numero>42</Numero></Ordine><Righe><Codice>A1</Codice></Righe></Dataset>");
				return d.Stampa("stampa_test.xml");
			});
			// The page must carry the order number from the XML; "RTL []" means the stylesheet
			// found an empty value once whitespace is normalized.
			Assert.True(r.Contains("ORDINE 42") && r.Contains("LOGO ") && r.Contains("RTL []"), r);
			// The HTML keeps the XML file's base name with the .htm extension.
			Assert.True(Riga(r, "html").EndsWith("stampa_test.htm"), r);
		}

		[Fact]
		public void NuovoMateriale_SavesTheCapturedImageOnWmCopyData()
		{
			string cattura = null;
			string r = Esegui((d, dir) =>
			{
				string img = d.Config("PathImage");
				// PathImage may be relative; it is then resolved against the sandbox folder, where
				// the capture folder is created.
				cattura = Path.IsPathRooted(img) ? img : Path.Combine(dir, img);
				Directory.CreateDirectory(cattura);
				string res = d.Materiale("ZZ127AA", cattura);
				// These file checks run inside the scenario, because Esegui deletes the sandbox
				// once it returns.
				res += "\ncattura left: " + File.Exists(Path.Combine(cattura, "Cattura.png"));
				string saved = Riga(res, "saved");
				res += "\nsaved exists: " + (saved != null && File.Exists(saved));
				return res;
			});
			string file = Riga(r, "saved");
			// The saved image is named from the plate, then the intervention id, then a further
			// part, and ends in .jpg, e.g. "ZZ127AA_<id>_….jpg".
			Assert.True(file != null && Path.GetFileName(file).StartsWith("ZZ127AA_" + Riga(r, "intervento") + "_") && file.EndsWith(".jpg"), r);
			Assert.True(Riga(r, "saved exists") == "True" && Riga(r, "cattura left") == "False", r);
			// The materials row stores only the file name, not the full path returned by the
			// driver.
			Assert.True(Riga(r, "materiali") == "NomeFile=" + Path.GetFileName(file) + ";", r);
		}
	}
}
