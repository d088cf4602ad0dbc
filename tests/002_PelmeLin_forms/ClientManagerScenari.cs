using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// The jobs of ClientManager's forms, each run from ClientManager's own command line in the
	/// driver's domain. Each returns what it found, one "name: value" line per fact.
	/// </summary>
	public partial class ClientManagerDriver
	{
		/// <summary>Sets attributes of the vehicle file (pairs name, value).</summary>
		public void ImpostaVeicolo(params string[] coppie)
		{
			object io = IO();
			Hashtable ht = (Hashtable)Chiama(io, "ReadVeicleFromXML");
			for (int i = 0; i < coppie.Length; i += 2) ht[coppie[i]] = coppie[i + 1];
			Chiama(io, "WriteFileVeicleToXML", ht);
		}

		/// <summary>The model chosen in the studio, as the vehicle file brings it.</summary>
		public void Modello()
		{
			ImpostaVeicolo("id", "TEST-1", "category", "AUTO", "brand", "FIAT", "model", "PUNTO", "motor", "1.2 8V",
				"motorcode", "188A4000", "silhouette", "BERLINA", "period", "1999-2003", "pathid", "P1", "nazione", "0", "kilometri", "");
		}

		/// <summary>-t:4 with an unknown plate: the new-vehicle card with plate and customer.</summary>
		public string NuovaScheda(string targa, string cognome, string nome)
		{
			Modello();
			ImpostaVeicolo("targa", "", "idveicolo", "0", "idcliente", "0", "idintervento", "0");
			Esegui("-t:4 -tr:" + targa, 15, () =>
			{
				Form ns = Figlio("ns");
				if (ns == null) return false;
				Scrivi(ns, "txtTarga", targa);
				Scrivi(ns, "txtCognome", cognome);
				Scrivi(ns, "txtNome", nome);
				Chiama(ns, "btnConferma_Click");
				return true;
			});
			return "status: " + Stato() + "\nxml targa: " + Veicolo("targa") + "\nxml idveicolo: " + Veicolo("idveicolo") +
				"\nxml idcliente: " + Veicolo("idcliente") +
				"\nveicolo: " + Righe("SELECT idVeicolo, Targa, idCliente, VarianteVeicolo FROM tblVeicoli WHERE Targa = '" + targa + "'") +
				"cliente: " + Righe("SELECT idCliente, Cognome, Nome FROM tblClienti WHERE Cognome = '" + cognome + "'") + log;
		}

		/// <summary>
		/// -t:4 with an unknown plate, but the card is given a plate already stored: refused with a
		/// message; Annulla then ends the mode with status -5.
		/// </summary>
		public string SchedaTargaPresente(string targaPresente)
		{
			Modello();
			ImpostaVeicolo("targa", "", "idveicolo", "0", "idcliente", "0", "idintervento", "0");
			Risposta = "OK";
			Esegui("-t:4 -tr:QQ000QQ", 15, () =>
			{
				Form ns = Figlio("ns");
				if (ns == null) return false;
				Scrivi(ns, "txtTarga", targaPresente);
				Chiama(ns, "btnConferma_Click");
				Chiama(ns, "btnAnnulla_Click");
				return true;
			});
			return "status: " + Stato() + "\nxml targa: " + Veicolo("targa") + "\nveicoli: " + Righe("SELECT COUNT(*) AS n FROM tblVeicoli WHERE Targa = '" + targaPresente + "'") + log;
		}

		/// <summary>-t:2, the selected vehicle edited in the card (its Modifica cell clicked in Veicoli), then Esci.</summary>
		public string ModificaScheda(string targa)
		{
			int id = VeicoloSelezionato(targa, "P1", 0);
			Esegui("-t:2", 20,
				ApriVeicoli,
				() =>
				{
					Form fv = Figlio("fv");
					if (fv == null || Cella(Campo(fv, "mGrid1"), 0, 0) != targa) return false;
					object griglia = Campo(fv, "mGrid1");
					griglia.GetType().GetEvent("CellButtonClick").AddEventHandler(griglia, new EventHandler((s, e) =>
						log.Append("button cell: ").Append(e.GetType().GetProperty("ColIndex").GetValue(e, null)).Append('\n')));
					Clicca(griglia, 0, 4);
					return true;
				},
				() =>
				{
					Form ns = Figlio("ns");
					if (ns == null) return false;
					log.Append("card plate: ").Append(((Control)Campo(ns, "txtTarga")).Text).Append('\n');
					Scrivi(ns, "txtTelaio", "TEL123");
					Scrivi(ns, "txtCognome", "BIANCHI");
					Chiama(ns, "btnConferma_Click");
					log.Append("card visible: ").Append(ns.Visible).Append('\n');
					Chiama(Principale(), "btnExit_Click");
					return true;
				});
			return "status: " + Stato() + "\nxml telaio: " + Veicolo("telaio") + "\nxml idcliente: " + Veicolo("idcliente") +
				"\nveicolo: " + Righe("SELECT Targa, Telaio, idCliente FROM tblVeicoli WHERE idVeicolo = " + id) +
				"cliente: " + Righe("SELECT idCliente FROM tblClienti WHERE Cognome = 'BIANCHI'") + log;
		}

		/// <summary>-t:7 on a stored vehicle: a new intervention with km and reported problem.</summary>
		public string NuovoIntervento(string targa)
		{
			int idVeicolo = VeicoloSelezionato(targa, "P1", 0);
			Esegui("-t:7", 15, () =>
			{
				Form ai = Figlio("ai");
				if (ai == null) return false;
				Scrivi(ai, "txtKm", "12345");
				Scrivi(ai, "txtSegnalato", "rumore freni");
				Chiama(ai, "btnConferma_Click");
				return true;
			});
			return "idveicolo: " + idVeicolo + "\nstatus: " + Stato() + "\nxml idintervento: " + Veicolo("idintervento") +
				"\ninterventi: " + Righe("SELECT idIntervento, km, stato, Noteprobsegnalato FROM tblInterventi WHERE idveicolo = " + idVeicolo) +
				"veicolo: " + Righe("SELECT idIntervento FROM tblVeicoli WHERE idVeicolo = " + idVeicolo) + log;
		}

		/// <summary>
		/// -t:8 on a vehicle with two interventions, the older holding a test and a maintenance:
		/// its test and maintenance are listed, printed (maintenance) and deleted, and it is picked.
		/// </summary>
		public string Storico(string targa, string fileProva, string fileManutenzione)
		{
			int idVeicolo = VeicoloSelezionato(targa, "P1", 0);
			int vecchio = Intervento(idVeicolo);
			Salva("SalvaProva", idVeicolo, fileProva, vecchio);
			Salva("SalvaManutenzione", idVeicolo, fileManutenzione, vecchio);
			int nuovo = Intervento(idVeicolo);
			ImpostaVeicolo("idintervento", nuovo.ToString());
			Form fi = null;
			Form stampa = null;
			DataSet ds = null;
			Esegui("-t:8", 20,
				() =>
				{
					fi = Figlio("fi");
					// The grid answers only once it has laid out its rows.
					if (fi == null || Cella(Campo(fi, "mGrid1"), 0, 6) == "") return false;
					ds = (DataSet)Campo(fi, "DS");
					DataTable t = ds.Tables["tblinterventiSelezionati"];
					log.Append("interventi listed: ").Append(t.Rows.Count).Append('\n');
					for (int i = 0; i < t.Rows.Count; i++)
						if (t.Rows[i]["idIntervento"].ToString() == vecchio.ToString())
							((PelmeLin_MGrid)new PelmeLin_MGrid(Campo(fi, "mGrid1"))).RowSelect = i;
					log.Append("prove listed: ").Append(ds.Tables["tblProve"].Rows.Count).Append('\n');
					log.Append("manutenzioni listed: ").Append(ds.Tables["tblHeadManutenzioni"].Rows.Count).Append('\n');
					return true;
				},
				() =>
				{
					new PelmeLin_MGrid(Campo(fi, "mGrid3")).RowSelect = 0;
					Chiama(fi, "btnStampaManutenzione_Click");
					foreach (Form f in Principale().MdiChildren)
						if (f.GetType().Name == "frmStampe") stampa = f;
					log.Append("stampa html: ").Append(stampa == null ? "" : (string)stampa.GetType().GetProperty("FileHtml").GetValue(stampa, null)).Append('\n');
					if (stampa != null) stampa.Close();
					return true;
				},
				() =>
				{
					Chiama(fi, "EliminaProva", ds.Tables["tblProve"].Rows[0]["IDProva"].ToString());
					Chiama(fi, "EliminaManutenzione", ds.Tables["tblHeadManutenzioni"].Rows[0]["idTestataManutenzione"].ToString());
					log.Append("prove after delete: ").Append(ds.Tables["tblProve"].Rows.Count).Append('\n');
					log.Append("manutenzioni after delete: ").Append(ds.Tables["tblHeadManutenzioni"].Rows.Count).Append('\n');
					Chiama(fi, "btnSeleziona_Click");
					return true;
				});
			return "vecchio: " + vecchio + "\nnuovo: " + nuovo + "\nstatus: " + Stato() + "\nxml idintervento: " + Veicolo("idintervento") +
				"\nstati: " + Righe("SELECT idIntervento, stato FROM tblInterventi WHERE idveicolo = " + idVeicolo + " ORDER BY idIntervento") +
				"prove in db: " + Righe("SELECT IDProva FROM tblProve WHERE idIntervento = " + vecchio) +
				"manutenzioni in db: " + Righe("SELECT idTestataManutenzione FROM tblHeadManutenzioni WHERE idIntervento = " + vecchio) + log;
		}

		/// <summary>-t:2, Clienti: a new customer, its city changed, found by search, deleted; Esci.</summary>
		public string Clienti(string cognome)
		{
			string q = "SELECT Cognome, Nome, Citta FROM tblClienti WHERE Cognome = '" + cognome + "'";
			Form fc = null;
			Esegui("-t:2", 20,
				() =>
				{
					if (Principale() == null || Figlio("fr") == null) return false;
					Chiama(Principale(), "btnClienti_Click");
					return true;
				},
				() =>
				{
					fc = Figlio("fc");
					if (fc == null) return false;
					Scrivi(fc, "txtCognome", cognome);
					Scrivi(fc, "txtNome", "luca");
					Scrivi(fc, "txtCitta", "TORINO");
					Chiama(fc, "btnSalva_Click");
					log.Append("after insert: ").Append(Righe(q));
					Scrivi(fc, "txtCitta", "MILANO");
					Chiama(fc, "btnSalva_Click");
					log.Append("after update: ").Append(Righe(q));
					Scrivi(fc, "txtCerca", cognome.Substring(0, 3).ToLower());
					Chiama(fc, "btnCerca_Click");
					log.Append("found: ").Append(((DataSet)Campo(fc, "DS")).Tables["tblClienti"].Rows.Count).Append('\n');
					Chiama(fc, "btnElimina_Click");
					log.Append("after delete: ").Append(Righe(q)).Append('\n');
					Chiama(Principale(), "btnExit_Click");
					return true;
				});
			return "status: " + Stato() + "\n" + log;
		}

		/// <summary>-t:2 on a vehicle without pathid: Conferma shows frmMsg and writes nothing.</summary>
		public string SenzaPathid(string targa)
		{
			VeicoloSelezionato(targa, "", 0);
			string prima = Stato();
			Risposta = "OK";
			Esegui("-t:2", 15, () =>
			{
				Form fr = Figlio("fr");
				if (fr == null) return false;
				Chiama(fr, "btnConferma_Click");
				log.Append("status after confirm: ").Append(Stato()).Append('\n');
				log.Append("xml targa after confirm: ").Append(Veicolo("targa")).Append('\n');
				Chiama(Principale(), "btnExit_Click");
				return true;
			});
			return "status before: " + prima + "\n" + log;
		}

		/// <summary>-t:5 -fs:file: the print shown through the stylesheet named in it, printed.</summary>
		public string Stampa(string file)
		{
			Form fs = null;
			Esegui("-t:5 -fs:" + file, 15, () =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == "frmStampe") fs = f;
				if (fs == null) return false;
				string html = (string)fs.GetType().GetProperty("FileHtml").GetValue(fs, null);
				log.Append("html: ").Append(html).Append('\n');
				if (html != "" && File.Exists(html)) log.Append(File.ReadAllText(html)).Append('\n');
				Chiama(fs, "btnStampa_Click");
				Chiama(fs, "btnChiudi_Click");
				return true;
			});
			return log.ToString();
		}

		/// <summary>
		/// -t:8, Materiali on the active intervention: a captured image (PathImage/Cattura.png)
		/// announced by WM_COPYDATA to the main window is saved by NuovoMateriale.
		/// </summary>
		public string Materiale(string targa, string cartellaImmagini)
		{
			int idVeicolo = VeicoloSelezionato(targa, "P1", 0);
			int id = Intervento(idVeicolo);
			ImpostaVeicolo("idintervento", id.ToString());
			Esegui("-t:8", 20,
				() =>
				{
					Form fi = Figlio("fi");
					if (fi == null || Cella(Campo(fi, "mGrid1"), 0, 6) == "") return false;
					new PelmeLin_MGrid(Campo(fi, "mGrid1")).RowSelect = 0;
					Chiama(fi, "btnMateriale_Click");
					using (var b = new Bitmap(64, 48))
					{
						using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red);
						b.Save(Path.Combine(cartellaImmagini, "Cattura.png"), ImageFormat.Png);
					}
					Form main = Principale();
					Message m = Message.Create(main.Handle, 0x4A, IntPtr.Zero, IntPtr.Zero);
					Chiama(main, "WndProc", m);
					foreach (Form f in main.MdiChildren)
						if (f.GetType().Name == "NuovoMateriale")
							log.Append("saved: ").Append(f.GetType().GetProperty("UltimaImmagine").GetValue(f, null)).Append('\n');
					Chiama(main, "btnExit_Click");
					return true;
				});
			return "intervento: " + id + "\nmateriali: " + Righe("SELECT NomeFile FROM tblMateriali WHERE IDIntervento = " + id) + log;
		}

		private static string Cella(object griglia, int riga, int colonna)
		{
			return (string)griglia.GetType().GetMethod("getValueCell").Invoke(griglia, new object[] { riga, colonna });
		}

		/// <summary>Step: once the main window and Ricerca are up, Veicoli (frmVeicoliSe) is opened.</summary>
		private bool ApriVeicoli()
		{
			Form m = Principale();
			if (m == null || Figlio("fr") == null) return false;
			Chiama(m, "btnVeicoli_Click");
			return true;
		}

		/// <summary>A mouse click on the cell (riga, colonna) of an MGrid, as its grid receives it.</summary>
		private static void Clicca(object griglia, int riga, int colonna)
		{
			var grid = (DataGrid)Campo(griglia, "dataGrid1");
			Rectangle r = grid.GetCellBounds(riga, colonna);
			var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
			Chiama(grid, "OnMouseDown", e);
			Chiama(grid, "OnMouseUp", e);
		}

		/// <summary>The MGrid's public RowSelect, reached by reflection.</summary>
		private class PelmeLin_MGrid
		{
			private readonly object g;
			public PelmeLin_MGrid(object griglia) { g = griglia; }
			public int RowSelect
			{
				get { return (int)g.GetType().GetProperty("RowSelect").GetValue(g, null); }
				set { g.GetType().GetProperty("RowSelect").SetValue(g, value, null); }
			}
		}
	}
}
