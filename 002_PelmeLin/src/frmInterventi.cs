/*
 * Shows the interventions of the vehicle in the first row of DS.tblVeicoli, together with the
 * tests and maintenance records of the intervention picked in mGrid1. Descriptions come from
 * lookup tables kept in DSTabelle, which Load fills before the first CaricInterventi call and
 * which every later reload reuses. Grid row-change handlers read ColSelect, so clicking a button
 * column runs an edit or a delete instead of a selection. Opening or editing an intervention goes
 * through the main form's ai form. Each print button asks IO to prepare a print file and then
 * shows the file named in the configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using PelmeLin.DataS;
using static PelmeLin.ControlliMaschera;

namespace PelmeLin
{
	/// <summary>
	/// Storico interventi del veicolo selezionato con le prove e le manutenzioni di ciascuno.
	/// Seleziona rende attivo l'intervento scelto e ne scrive l'id nel file del veicolo (stato 0);
	/// le griglie permettono di modificare o eliminare un intervento e di eliminare una prova o
	/// una manutenzione; i bottoni di stampa preparano il file di stampa e lo mostrano.
	/// </summary>
	public class frmInterventi : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private MGrid mGrid1;
		private System.Windows.Forms.GroupBox groupBox2;
		private MGrid mGrid2;
		private System.Windows.Forms.GroupBox groupBox3;
		private MGrid mGrid3;
		private System.Windows.Forms.Button btnSeleziona;
		private System.Windows.Forms.Button btnNuovo;
		private System.Windows.Forms.Button btnMateriale;
		private System.Windows.Forms.Button btnStampaGenerale;
		private System.Windows.Forms.ComboBox cboStampa;
		private System.Windows.Forms.Button btnStampaProva;
		private System.Windows.Forms.Button btnStampaManutenzione;
		private System.ComponentModel.Container components = null;
		private frmMainSe _frmMain;
		private PelmeLin.DataS.GlobalDs DS;
		/// <summary>
		/// Descrizioni di tipi intervento, tipi prova ed esiti nella lingua attiva.
		/// </summary>
		private DataSet DSTabelle = new DataSet();

		public frmInterventi(frmMainSe Frm)
		{
			InitializeComponent();
			_frmMain = Frm;
			this.DS = _frmMain.DS;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The grid is placed inside the group and made 24 pixels shorter than it, for example h
		/// 160 gives a grid 136 high.
		/// </summary>
		private GroupBox NuovoGruppo(string Nome, MGrid Griglia, int y, int h)
		{
			GroupBox G = new GroupBox();
			G.Name = Nome;
			G.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			G.Location = new System.Drawing.Point(8, y);
			G.Size = new System.Drawing.Size(624, h);
			G.TabStop = false;
			G.Controls.Add(Griglia);
			Griglia.BackColor = System.Drawing.Color.Gainsboro;
			Griglia.ForeColor = System.Drawing.Color.MidnightBlue;
			Griglia.Location = new System.Drawing.Point(8, 16);
			Griglia.Size = new System.Drawing.Size(608, h - 24);
			Griglia.SizeInPercent = true;
			return G;
		}

		/// <summary>
		/// The grids are created before the groups because NuovoGruppo adds and sizes them.
		/// </summary>
		private void InitializeComponent()
		{
			this.mGrid1 = new PelmeLin.MGrid();
			this.mGrid2 = new PelmeLin.MGrid();
			this.mGrid3 = new PelmeLin.MGrid();
			this.groupBox1 = NuovoGruppo("groupBox1", this.mGrid1, 0, 160);
			this.groupBox2 = NuovoGruppo("groupBox2", this.mGrid2, 164, 116);
			this.groupBox3 = NuovoGruppo("groupBox3", this.mGrid3, 284, 116);
			this.btnSeleziona = NuovoBottone("btnSeleziona", 8, 408, 120);
			this.btnNuovo = NuovoBottone("btnNuovo", 136, 408, 120);
			this.btnMateriale = NuovoBottone("btnMateriale", 264, 408, 120);
			this.btnStampaGenerale = NuovoBottone("btnStampaGenerale", 392, 408, 120);
			this.cboStampa = new System.Windows.Forms.ComboBox();
			this.btnStampaProva = NuovoBottone("btnStampaProva", 136, 440, 120);
			this.btnStampaManutenzione = NuovoBottone("btnStampaManutenzione", 264, 440, 120);
			this.SuspendLayout();
			// 
			// mGrid1, mGrid2, mGrid3
			// 
			this.mGrid1.Name = "mGrid1";
			this.mGrid1.CurrentRowChanged += new System.EventHandler(this.mGrid1_CurrentRowChanged);
			this.mGrid2.Name = "mGrid2";
			this.mGrid2.CurrentRowChanged += new System.EventHandler(this.mGrid2_CurrentRowChanged);
			this.mGrid3.Name = "mGrid3";
			this.mGrid3.CurrentRowChanged += new System.EventHandler(this.mGrid3_CurrentRowChanged);
			// 
			// bottoni
			// 
			this.btnSeleziona.Click += new System.EventHandler(this.btnSeleziona_Click);
			this.btnNuovo.Click += new System.EventHandler(this.btnNuovo_Click);
			this.btnMateriale.Click += new System.EventHandler(this.btnMateriale_Click);
			this.btnStampaGenerale.Click += new System.EventHandler(this.btnStampaGenerale_Click);
			this.btnStampaProva.Click += new System.EventHandler(this.btnStampaProva_Click);
			this.btnStampaManutenzione.Click += new System.EventHandler(this.btnStampaManutenzione_Click);
			// 
			// cboStampa
			// 
			this.cboStampa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStampa.Location = new System.Drawing.Point(8, 442);
			this.cboStampa.Name = "cboStampa";
			this.cboStampa.Size = new System.Drawing.Size(120, 21);
			// 
			// frmInterventi
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.ClientSize = new System.Drawing.Size(640, 476);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBox1, this.groupBox2, this.groupBox3, this.btnSeleziona, this.btnNuovo, this.btnMateriale,
				this.btnStampaGenerale, this.cboStampa, this.btnStampaProva, this.btnStampaManutenzione});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInterventi";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmInterventi_Load);
			this.Activated += new System.EventHandler(this.frmInterventi_Activated);
			this.VisibleChanged += new System.EventHandler(this.frmInterventi_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmInterventi_Load(object sender, System.EventArgs e)
		{
			Traduzioni T = new Traduzioni();
			this.groupBox1.Text = T.Traduci("int1", "Interventi");
			this.groupBox2.Text = T.Traduci("int2", "Prove");
			this.groupBox3.Text = T.Traduci("int3", "Manutenzioni");
			this.btnSeleziona.Text = T.Traduci("int4", "Seleziona");
			this.btnNuovo.Text = T.Traduci("msg18", "Nuovo intervento");
			this.btnMateriale.Text = T.Traduci("int5", "Materiali");
			this.btnStampaGenerale.Text = T.Traduci("int6", "Stampa scheda");
			this.btnStampaProva.Text = T.Traduci("int7", "Stampa prova");
			this.btnStampaManutenzione.Text = T.Traduci("int8", "Stampa manut.");
			// L'ordine delle voci è quello di btnStampaProva_Click.
			this.cboStampa.Items.AddRange(new object[] {T.Traduci("int9", "Prova"), T.Traduci("int10", "Ricarica"), T.Traduci("int11", "Autodiagnosi"), T.Traduci("int12", "Autodiagnosi file")});
			// Index 0 selects the default branch of btnStampaProva_Click, which is the plain test
			// print.
			this.cboStampa.SelectedIndex = 0;

			// The lookup tables must be loaded before CaricaInterventi and CaricaProveManutenzioni
			// call Descrizione.
			CaricaTabella("Tipi", "SELECT idTipoIntervento AS id, Descrizione FROM qryTipoIntervento WHERE LCID = ?", true);
			CaricaTabella("TipiProva", "SELECT IDTipoProva AS id, Descrizione FROM qryTipoProva WHERE LCID = ?", true);
			CaricaTabella("Esiti", "SELECT idTipoEsito AS id, Descrizione FROM tblTipoEsito", false);

			// Le colonne calcolate esistono prima degli stili, così le griglie le mostrano.
			foreach (string C in new string[] {"Descrizione", "Stato", "Modifica", "Elimina"})
				Colonna(DS.tblinterventiSelezionati, C);
			foreach (string C in new string[] {"Data", "Descrizione", "Esito", "Elimina"})
				Colonna(DS.tblProve, C);
			Colonna(DS.tblHeadManutenzioni, "Elimina");

			// Colonne: 4 modifica, 5 elimina, 6 id (nascosto).
			this.mGrid1.DataSource = DS;
			this.mGrid1.DataMember = "tblinterventiSelezionati";
			this.mGrid1.AddColumnTextBox(T.Traduci("int13", "Data"), "Datains", 20);
			this.mGrid1.AddColumnTextBox(T.Traduci("ai4", "Tipo intervento"), "Descrizione", 35);
			this.mGrid1.AddColumnTextBox(T.Traduci("int14", "Stato"), "Stato", 15);
			this.mGrid1.AddColumnTextBox(T.Traduci("int15", "Km"), "km", 10);
			this.mGrid1.AddColumnButton(T.Traduci("grid10", "Modifica"), "Modifica", 4, 10);
			this.mGrid1.AddColumnButton(T.Traduci("grid11", "Elimina"), "Elimina", 5, 10);
			// Hidden id column, width 0; InterventoSelezionato and mGrid1_CurrentRowChanged read
			// it as index 6.
			this.mGrid1.AddColumnTextBox("", "idIntervento", 0);
			this.mGrid1.AddCreateStye();

			// Colonne: 3 elimina, 4 id (nascosto).
			this.mGrid2.DataSource = DS;
			this.mGrid2.DataMember = "tblProve";
			this.mGrid2.AddColumnTextBox(T.Traduci("int13", "Data"), "Data", 25);
			this.mGrid2.AddColumnTextBox(T.Traduci("int9", "Prova"), "Descrizione", 45);
			this.mGrid2.AddColumnTextBox(T.Traduci("int16", "Esito"), "Esito", 20);
			this.mGrid2.AddColumnButton(T.Traduci("grid11", "Elimina"), "Elimina", 3, 10);
			this.mGrid2.AddColumnTextBox("", "IDProva", 0);
			this.mGrid2.AddCreateStye();

			// Colonne: 3 elimina, 4 id (nascosto).
			this.mGrid3.DataSource = DS;
			this.mGrid3.DataMember = "tblHeadManutenzioni";
			this.mGrid3.AddColumnTextBox(T.Traduci("int13", "Data"), "DataIns", 25);
			this.mGrid3.AddColumnTextBox(T.Traduci("int17", "Tipo"), "Tipo", 35);
			this.mGrid3.AddColumnTextBox(T.Traduci("int18", "Scelta"), "choise", 30);
			this.mGrid3.AddColumnButton(T.Traduci("grid11", "Elimina"), "Elimina", 3, 10);
			this.mGrid3.AddColumnTextBox("", "idTestataManutenzione", 0);
			this.mGrid3.AddCreateStye();
			// Il fuoco iniziale non va alla griglia: la DataGrid di Mono entra in modifica sulla riga
			// corrente e si rompe quando le righe vengono ricaricate.
			this.ActiveControl = this.btnSeleziona;

			// Runs last, after the grids are bound and DSTabelle is filled.
			CaricaInterventi();
		}

		private void frmInterventi_Activated(object sender, System.EventArgs e)
		{
			_frmMain.lblTitolo.Text = _frmMain.IO.Traduci("msg12", "INTERVENTI");
			_frmMain.lblSubTitolo.Text = _frmMain.IO.Traduci("msg20", "Storico");
		}

		/// <summary>
		/// Every later showing reloads the interventions from the database for the vehicle now in
		/// tblVeicoli.
		/// </summary>
		private void frmInterventi_VisibleChanged(object sender, System.EventArgs e)
		{
			// La prima volta carica Load, dopo le tabelle delle descrizioni.
			if (this.Visible && DSTabelle.Tables.Count > 0)
				CaricaInterventi();
		}

		#region Bottoni
		/// <summary>
		/// L'intervento scelto diventa quello attivo del veicolo; il suo id va nel file del
		/// veicolo con stato 0 e la maschera principale si chiude.
		/// </summary>
		private void btnSeleziona_Click(object sender, System.EventArgs e)
		{
			// Steps run in order: update the database, read the vehicle XML, set idintervento,
			// write the XML, write the logo file, then close the main form. If ReadVeicleFromXML
			// returns null, the method stops without closing, but the database update has already
			// been done.
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			string idIntervento = InterventoSelezionato();
			if (idIntervento == "")
			{
				MessageBox.Show(IO.Traduci("Er6", "nessun intervento Selezionato"));
				return;
			}
			IO.AggiornaIntervento(IdVeicolo(), idIntervento);
			if (IO.Status != InputOutput.StatusClassIO.Ok)
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			System.Collections.Hashtable HT = IO.ReadVeicleFromXML();
			if (HT == null)
				return;
			HT["idintervento"] = idIntervento;
			IO.WriteFileVeicleToXML(HT);
			if (IO.Status == InputOutput.StatusClassIO.Error)
				return;
			// Any status other than Error after the XML write is reset to Ok before WriteFileLogo.
			IO.Status = InputOutput.StatusClassIO.Ok;
			IO.WriteFileLogo();
			_frmMain.Close();
		}

		private void btnNuovo_Click(object sender, System.EventArgs e)
		{
			// The flags on ai must be set before MostraApertura, because showing ai is what makes
			// it act on them; an empty intervento goes with new mode.
			_frmMain.ai.ModalitaNuovo = true;
			_frmMain.ai.intervento = "";
			MostraApertura();
		}

		private void btnMateriale_Click(object sender, System.EventArgs e)
		{
			string idIntervento = InterventoSelezionato();
			if (idIntervento == "")
			{
				MessageBox.Show(_frmMain.IO.Traduci("Er6", "nessun intervento Selezionato"));
				return;
			}
			// Each click opens a new materials form as an MDI child of the main form.
			NuovoMateriale M = new NuovoMateriale(_frmMain);
			M.idIntervento = idIntervento;
			M.MdiParent = _frmMain;
			M.Location = new Point(0, 0);
			M.Show();
		}

		/// <summary>
		/// La voce di cboStampa sceglie il tipo di stampa della prova: 0 prova, 1 ricarica,
		/// 2 autodiagnosi, 3 autodiagnosi con i file dei valori.
		/// </summary>
		private void btnStampaProva_Click(object sender, System.EventArgs e)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			// Column 4 of mGrid2 is the hidden IDProva.
			string idProva = (mGrid2.RowSelect < 0 ? "" : mGrid2.getValueCell(mGrid2.RowSelect, 4));
			if (idProva == "")
			{
				MessageBox.Show(IO.Traduci("Er12", "Prova non selezionata"));
				return;
			}
			string Lingua = _frmMain.LinguaDefaut.ToString();
			bool ok;
			string Chiave;
			// The combo is a DropDownList starting at index 0, so the default branch covers the
			// plain test. Index 2 and index 0 both open the file configured under FileStampaProva.
			switch (this.cboStampa.SelectedIndex)
			{
				case 1:
					ok = IO.PreparaStampaRicarica(idProva, IdCliente(), IdVeicolo(), Lingua);
					Chiave = "FileStampaRicarica";
					break;
				case 2:
					ok = IO.PreparaStampaProvaAutodia(idProva, IdCliente(), IdVeicolo(), Lingua);
					Chiave = "FileStampaProva";
					break;
				case 3:
					ok = IO.PreparaStampaProvaAutodiaFile(idProva, IdCliente(), IdVeicolo(), Lingua);
					Chiave = "FileStampaAutodiaFile";
					break;
				default:
					ok = IO.PreparaStampaProva(idProva, IdCliente(), IdVeicolo(), Lingua);
					Chiave = "FileStampaProva";
					break;
			}
			if (!ok)
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			MostraStampa(Chiave);
		}

		private void btnStampaManutenzione_Click(object sender, System.EventArgs e)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			// Column 4 of mGrid3 is the hidden idTestataManutenzione.
			string idManutenzione = (mGrid3.RowSelect < 0 ? "" : mGrid3.getValueCell(mGrid3.RowSelect, 4));
			if (idManutenzione == "")
			{
				MessageBox.Show(IO.Traduci("Er14", "Manutenzione non selezionata"));
				return;
			}
			if (!IO.PreparaStampaManutenzione(IdVeicolo(), idManutenzione))
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			MostraStampa("FileStampaManutenzione");
		}

		private void btnStampaGenerale_Click(object sender, System.EventArgs e)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			// With no vehicle row, IdVeicolo and IdCliente pass empty strings to
			// PreparaStampaGenerale.
			if (!IO.PreparaStampaGenerale(IdVeicolo(), IdCliente(), _frmMain.LinguaDefaut.ToString()))
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			MostraStampa("FileStampaGenerale");
		}
		#endregion

		#region Griglie
		private void mGrid1_CurrentRowChanged(object sender, System.EventArgs e)
		{
			if (mGrid1.RowSelect < 0)
				return;
			// Column 4 opens the intervention for editing and column 5 deletes it. Only other
			// columns load its tests and maintenance records, so clicking a button does not
			// refresh the lower grids.
			string idIntervento = mGrid1.getValueCell(mGrid1.RowSelect, 6);
			if (mGrid1.ColSelect == 4)
			{
				_frmMain.ai.ModalitaNuovo = false;
				_frmMain.ai.intervento = idIntervento;
				MostraApertura();
				return;
			}
			if (mGrid1.ColSelect == 5)
			{
				EliminaIntervento(idIntervento);
				return;
			}
			CaricaProveManutenzioni(idIntervento);
		}

		private void mGrid2_CurrentRowChanged(object sender, System.EventArgs e)
		{
			// Only the delete column (3) acts; selecting a test by any other column does nothing.
			if (mGrid2.RowSelect >= 0 && mGrid2.ColSelect == 3)
				EliminaProva(mGrid2.getValueCell(mGrid2.RowSelect, 4));
		}

		private void mGrid3_CurrentRowChanged(object sender, System.EventArgs e)
		{
			if (mGrid3.RowSelect >= 0 && mGrid3.ColSelect == 3)
				EliminaManutenzione(mGrid3.getValueCell(mGrid3.RowSelect, 4));
		}
		#endregion

		#region Data Layer
		private string IdVeicolo()
		{
			// Uses row 0 of tblVeicoli and returns "" when there is none, which CaricaInterventi
			// treats as no vehicle.
			return (DS.tblVeicoli.Rows.Count > 0 ? DS.tblVeicoli.Rows[0]["idVeicolo"].ToString() : "");
		}

		private string IdCliente()
		{
			return (DS.tblVeicoli.Rows.Count > 0 ? DS.tblVeicoli.Rows[0]["idCliente"].ToString() : "");
		}

		private string InterventoSelezionato()
		{
			// Returns "" when mGrid1 has no current row; callers check for that or let TryParse
			// reject it.
			return (mGrid1.RowSelect < 0 ? "" : mGrid1.getValueCell(mGrid1.RowSelect, 6));
		}

		private void MostraApertura()
		{
			// Hiding first means Show always changes visibility, even when ai is already on
			// screen.
			if (_frmMain.ai.Visible)
				_frmMain.ai.Hide();
			_frmMain.ai.Show();
		}

		/// <summary>
		/// Il file di stampa (chiave di configurazione) è scritto nella cartella corrente.
		/// </summary>
		private void MostraStampa(string Chiave)
		{
			// A missing configuration key makes ToString throw here. A relative file name is
			// resolved against the current directory.
			string FileStampa = System.Configuration.ConfigurationSettings.AppSettings[Chiave].ToString();
			frmStampe F = new frmStampe(Path.GetFullPath(FileStampa));
			F.MdiParent = _frmMain;
			F.Show();
		}

		private void EliminaIntervento(string idIntervento)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			if (MessageBox.Show(IO.Traduci("int19", "Eliminare l'intervento selezionato?"), IO.Traduci("cl2", "Attenzione"), MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			// Convert.ToInt32 throws on a non-numeric id. A successful delete reloads the whole
			// list, which also clears the lower grids.
			if (!IO.DeleteIntervento(Convert.ToInt32(idIntervento)))
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			CaricaInterventi();
		}

		private void EliminaProva(string idProva)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			if (MessageBox.Show(IO.Traduci("int20", "Eliminare la prova selezionata?"), IO.Traduci("cl2", "Attenzione"), MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			if (!IO.DeleteProva(Convert.ToInt32(idProva)))
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			// Reloads the children of whichever intervention is current. With no current row the
			// id is "", so the tables are only cleared.
			CaricaProveManutenzioni(InterventoSelezionato());
		}

		private void EliminaManutenzione(string idManutenzione)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			if (MessageBox.Show(IO.Traduci("int21", "Eliminare la manutenzione selezionata?"), IO.Traduci("cl2", "Attenzione"), MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			if (!IO.DeleteManutenzione(Convert.ToInt32(idManutenzione)))
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			CaricaProveManutenzioni(InterventoSelezionato());
		}

		/// <summary>
		/// Interventi del veicolo, dal più recente; il primo viene selezionato.
		/// </summary>
		private void CaricaInterventi()
		{
			// The lower tables are cleared first so they never show children of a previous
			// intervention. A non-numeric vehicle id or a failed load leaves the interventions
			// table empty.
			DS.tblProve.Clear();
			DS.tblHeadManutenzioni.Clear();
			int idVeicolo;
			if (!int.TryParse(IdVeicolo(), out idVeicolo) || !Carica(DS, "tblinterventiSelezionati", "SELECT idIntervento, Datains, km, idTipoIntervento, stato AS idStato FROM tblInterventi WHERE idveicolo = ? ORDER BY Datains DESC", idVeicolo))
			{
				DS.tblinterventiSelezionati.Clear();
				return;
			}
			DataTable T = DS.tblinterventiSelezionati;
			// Colonna adds a column only when it is missing, so repeated reloads keep a single
			// copy of each computed column.
			Colonna(T, "Descrizione");
			Colonna(T, "Stato");
			Colonna(T, "Modifica");
			Colonna(T, "Elimina");
			foreach (DataRow R in T.Rows)
			{
				R["Descrizione"] = Descrizione("Tipi", R["idTipoIntervento"]);
				// idStato "1" shows open; any other value, DBNull included, shows closed.
				R["Stato"] = (R["idStato"].ToString() == "1" ? _frmMain.IO.Traduci("int22", "Aperto") : _frmMain.IO.Traduci("int23", "Chiuso"));
				R["Modifica"] = _frmMain.IO.Traduci("grid10", "Modifica");
				R["Elimina"] = _frmMain.IO.Traduci("grid11", "Elimina");
			}
			if (T.Rows.Count > 0)
				this.mGrid1.RowSelect = 0;
		}

		private void CaricaProveManutenzioni(string idIntervento)
		{
			int id;
			DS.tblProve.Clear();
			DS.tblHeadManutenzioni.Clear();
			if (!int.TryParse(idIntervento, out id))
				return;
			if (Carica(DS, "tblProve", "SELECT IDProva, idIntervento, DataProva, IDTipoProva, Esito AS idEsito FROM tblProve WHERE idIntervento = ? ORDER BY IDProva", id))
			{
				DataTable T = DS.tblProve;
				Colonna(T, "Data");
				Colonna(T, "Descrizione");
				Colonna(T, "Esito");
				Colonna(T, "Elimina");
				foreach (DataRow R in T.Rows)
				{
					// DataProva è un numero aaaammgg.
					string D = R["DataProva"].ToString();
					// An eight-digit aaaammgg value becomes gg-mm-aaaa; a value of any other
					// length is shown unchanged.
					R["Data"] = (D.Length == 8 ? D.Substring(6, 2) + "-" + D.Substring(4, 2) + "-" + D.Substring(0, 4) : D);
					R["Descrizione"] = Descrizione("TipiProva", R["IDTipoProva"]);
					R["Esito"] = Descrizione("Esiti", R["idEsito"]);
					R["Elimina"] = _frmMain.IO.Traduci("grid11", "Elimina");
				}
			}
			// Maintenance records are loaded even when loading the tests failed.
			if (Carica(DS, "tblHeadManutenzioni", "SELECT idTestataManutenzione, idIntervento, DataIns, Tipo, choise FROM tblHeadManutenzioni WHERE idIntervento = ?", id))
			{
				DataTable T = DS.tblHeadManutenzioni;
				Colonna(T, "Elimina");
				foreach (DataRow R in T.Rows)
					R["Elimina"] = _frmMain.IO.Traduci("grid11", "Elimina");
			}
		}

		/// <summary>
		/// Tabelle delle descrizioni; con PerLingua la lingua attiva, o l'inglese (2057) se la
		/// lingua non ha righe.
		/// </summary>
		private void CaricaTabella(string Tabella, string sql, bool PerLingua)
		{
			// Falls back to 2057 only when the language load succeeded with zero rows. A failed
			// load shows its message and does not fall back.
			if (!PerLingua)
			{
				Carica(DSTabelle, Tabella, sql);
				return;
			}
			if (Carica(DSTabelle, Tabella, sql, _frmMain.LinguaDefaut) && DSTabelle.Tables[Tabella].Rows.Count == 0)
				Carica(DSTabelle, Tabella, sql, 2057);
		}

		/// <summary>
		/// Linear scan comparing both ids as strings; returns "" when the table is missing or
		/// nothing matches.
		/// </summary>
		private string Descrizione(string Tabella, object id)
		{
			if (DSTabelle.Tables[Tabella] == null)
				return "";
			foreach (DataRow R in DSTabelle.Tables[Tabella].Rows)
			{
				if (R["id"].ToString() == id.ToString())
					return R["Descrizione"].ToString();
			}
			return "";
		}

		/// <summary>
		/// Computed columns are strings so the grids show the translated text directly.
		/// </summary>
		private void Colonna(DataTable T, string Nome)
		{
			if (!T.Columns.Contains(Nome))
				T.Columns.Add(Nome, typeof(string));
		}

		/// <summary>
		/// Each value in Valori fills one ? placeholder in the order given, because OleDb binds
		/// parameters by position; the names p0, p1 are only labels. The target table is cleared
		/// before Fill. On an exception the method shows the message, returns false and leaves the
		/// table empty.
		/// </summary>
		private bool Carica(DataSet D, string Tabella, string sql, params int[] Valori)
		{
			OleDbDataAdapter da = new OleDbDataAdapter(sql, _frmMain.GblConn);
			for (int i = 0; i < Valori.Length; i++)
			{
				da.SelectCommand.Parameters.Add(new OleDbParameter("p" + i.ToString(), OleDbType.Integer, 0, "p" + i.ToString()));
				da.SelectCommand.Parameters[i].Value = Valori[i];
			}
			try
			{
				if (D.Tables[Tabella] != null)
					D.Tables[Tabella].Clear();
				da.Fill(D, Tabella);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
				return false;
			}
			finally
			{
				da.Dispose();
			}
			return true;
		}
		#endregion
	}
}
