using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>The window modes of ClientManager's main form (ClientManagerTests), run in the driver's domain.</summary>
	public partial class ClientManagerDriver
	{
		/// <summary>
		/// Like Esegui, but the program runs as this domain's entry assembly (ExecuteAssembly):
		/// Mono's web-service client reads the .config of the entry assembly.
		/// </summary>
		public void EseguiProgramma(string args, int secondi, params Func<bool>[] steps)
		{
			ConPassi(delegate
			{
				AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(dir, "ClientManager.exe"), args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}, secondi, steps);
		}

		private Form Aperto(string tipo)
		{
			foreach (Form f in Application.OpenForms)
				if (f.GetType().Name == tipo && f.Visible) return f;
			return null;
		}

		/// <summary>-t:2: a company's vehicles searched in frmRicercaSe, the second row clicked and confirmed; its plate.</summary>
		public string Ricerca(string azienda)
		{
			string seconda = "";
			Esegui("-t:2", 20, () =>
			{
				Form fr = Figlio("fr");
				if (fr == null) return false;
				((RadioButton)Campo(fr, "rbAzienda")).Checked = true;
				Scrivi(fr, "txtCliente", azienda);
				Chiama(fr, "btnCercaCli_Click");
				seconda = Cella(Campo(fr, "mGrid1"), 1, 0);
				Clicca(Campo(fr, "mGrid1"), 1, 0);
				Chiama(fr, "btnConferma_Click");
				return true;
			});
			return "second row: " + seconda + "\n" + log;
		}

		/// <summary>-t:2 on a vehicle with an intervention: which child opens, and for which intervention.</summary>
		public string Principale2()
		{
			Esegui("-t:2", 20, () =>
			{
				Form m = Principale();
				if (m == null || !m.Visible) return false;
				Form ai = Figlio("ai");
				log.Append("ai: ").Append(ai == null ? "-" : ai.GetType().GetProperty("intervento").GetValue(ai, null) + " nuovo=" + ai.GetType().GetProperty("ModalitaNuovo").GetValue(ai, null)).Append('\n');
				log.Append("fr: ").Append(Figlio("fr") != null).Append('\n');
				Chiama(m, "btnExit_Click");
				return true;
			});
			return log.ToString();
		}

		/// <summary>-t:2, then Esci.</summary>
		public string Esci()
		{
			Esegui("-t:2", 20, () =>
			{
				Form m = Principale();
				if (m == null || !m.Visible) return false;
				Chiama(m, "btnExit_Click");
				return true;
			});
			return log.ToString();
		}

		/// <summary>-t:2, then Veicoli: the plates frmVeicoliSe lists, ";"-separated, before and after its first row's Elimina cell is clicked.</summary>
		public string Veicoli()
		{
			Form fv = null;
			string prima = "";
			Esegui("-t:2", 20,
				ApriVeicoli,
				() =>
				{
					fv = Figlio("fv");
					if (fv == null || Cella(Campo(fv, "mGrid1"), 0, 0) == "") return false;
					prima = Targhe(fv);
					Clicca(Campo(fv, "mGrid1"), 0, 5);
					return true;
				},
				() =>
				{
					Chiama(Principale(), "btnExit_Click");
					return true;
				});
			return "veicoli: " + prima + "\ndopo: " + Targhe(fv) + "\n" + log;
		}

		private static string Targhe(Form fv)
		{
			string righe = "";
			foreach (DataRow r in ((DataSet)Campo(fv, "DS")).Tables["tblVeicoliPresenti"].Rows) righe += r["Targa"] + ";";
			return righe;
		}

		/// <summary>-t:3 -p:1: one part added to the order, the order sent; the form's status line.</summary>
		public string Ordine(string codice, string descrizione)
		{
			string stato = "";
			EseguiProgramma("-t:3 -p:1", 30, () =>
			{
				Form f = Aperto("frmRicambi");
				if (f == null) return false;
				Scrivi(f, "txtCodice", codice);
				Scrivi(f, "txtDescrizione", descrizione);
				Chiama(f, "btnAggiungi_Click");
				Chiama(f, "btnInvia_Click");
				stato = ((Control)Campo(f, "lblStato")).Text;
				ChiudiTutto();
				return true;
			});
			return "stato: " + stato + "\n" + log;
		}

		/// <summary>
		/// -t:1 with no plate in the vehicle file: the new-vehicle card (plate, customer), then a new
		/// intervention, then the test is saved on it.
		/// </summary>
		public string ProvaSenzaTarga(string file, string targa)
		{
			Modello();
			ImpostaVeicolo("targa", "", "idveicolo", "0", "idcliente", "0", "idintervento", "0");
			Esegui("-t:1 -f:" + file, 30,
				() =>
				{
					Form ns = Figlio("ns");
					if (ns == null) return false;
					Scrivi(ns, "txtTarga", targa);
					Scrivi(ns, "txtCognome", "NERI");
					Scrivi(ns, "txtNome", "ANNA");
					Chiama(ns, "btnConferma_Click");
					return true;
				},
				() =>
				{
					Form ai = Figlio("ai");
					if (ai == null) return false;
					Scrivi(ai, "txtKm", "5000");
					Chiama(ai, "btnConferma_Click");
					return true;
				});
			return log.ToString();
		}

		/// <summary>Runs a statement on the program's database through its own OleDb classes.</summary>
		public void Sql(string sql)
		{
			var conn = (IDbConnection)Activator.CreateInstance(cm.GetType("System.Data.OleDb.OleDbConnection", true), new object[] { Connessione() });
			conn.Open();
			try
			{
				IDbCommand c = conn.CreateCommand();
				c.CommandText = sql;
				c.ExecuteNonQuery();
			}
			finally { conn.Close(); }
		}

		/// <summary>Main with args, answering its dialogs until it ends.</summary>
		public string Modalita(string args, string risposta = "OK")
		{
			Risposta = risposta;
			Esegui(args, 20);
			return log.ToString();
		}
	}
}
