/*
 * Builds a spare-parts order, sends it to the data service and shows the suppliers' replies. On
 * load the form translates its labels, binds mGrid1 to tblOrdini in the main form's DataSet and
 * calls Connetti. Connetti logs in through a DataLayer and fills the supplier combo, and it stores
 * the DataLayer only when both steps succeed. CreaNuovoOrdine adds any missing columns, empties
 * the table and sets the order number used in the file names. btnInvia_Click writes a header and
 * the rows to XML, zips that file and passes the zip path to InviaMessaggio; it starts a new order
 * only when the send succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using PelmeLin.DataS;
using static PelmeLin.ControlliMaschera;

namespace PelmeLin
{
	/// <summary>
	/// Ordine ricambi (modalità 3 con -p:1). I ricambisti arrivano dal servizio dati; l'ordine
	/// (testata e righe) viene scritto in XML, compresso in PathOrderTemp e inviato al servizio
	/// con SendMessage; Risposte legge le risposte dei ricambisti.
	/// </summary>
	public class frmRicambi : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblRicambista;
		private System.Windows.Forms.ComboBox cboRicambista;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblCodice;
		private System.Windows.Forms.TextBox txtCodice;
		private System.Windows.Forms.Label lblDescrizione;
		private System.Windows.Forms.TextBox txtDescrizione;
		private System.Windows.Forms.Label lblQuantita;
		private System.Windows.Forms.NumericUpDown numQuantita;
		private System.Windows.Forms.Button btnAggiungi;
		private MGrid mGrid1;
		private System.Windows.Forms.Button btnInvia;
		private System.Windows.Forms.Button btnRisposte;
		private System.Windows.Forms.Label lblStato;
		private System.Windows.Forms.DataGrid dgRisposte;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Main form, which supplies the shared DataSet, the translator IO, the helper df, the
		/// connection and the title labels this form writes.
		/// </summary>
		private frmMainSe _frmMain;
		private PelmeLin.DataS.GlobalDs DS;
		/// <summary>
		/// Set only by Connetti, and only after login and the supplier list both return Success;
		/// null means not connected, and btnInvia_Click then refuses to send.
		/// </summary>
		private DataLayer _DataLayer = null;
		/// <summary>
		/// Empty until CreaNuovoOrdine runs, so an order sent before that is written as plain
		/// "Ordine_".
		/// </summary>
		private string _NumeroOrdine = "";

		public frmRicambi(frmMainSe Frm)
		{
			InitializeComponent();
			_frmMain = Frm;
			// Rows added here go into the main form's DataSet rather than a table owned by this
			// form.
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

		/// <summary>
		/// Numero del nuovo ordine (data e ora di creazione); è anche il nome dei file dell'ordine.
		/// </summary>
		public string NumeroOrdine
		{
			get { return _NumeroOrdine; }
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblRicambista = NuovaLabel("lblRicambista", 8, 20, 100);
			this.cboRicambista = new System.Windows.Forms.ComboBox();
			this.lblNote = NuovaLabel("lblNote", 8, 48, 100);
			this.txtNote = NuovoTesto("txtNote", 112, 48, 496);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblCodice = NuovaLabel("lblCodice", 8, 20, 60);
			this.txtCodice = NuovoTesto("txtCodice", 72, 20, 112);
			this.lblDescrizione = NuovaLabel("lblDescrizione", 192, 20, 80);
			this.txtDescrizione = NuovoTesto("txtDescrizione", 272, 20, 176);
			this.lblQuantita = NuovaLabel("lblQuantita", 456, 20, 40);
			this.numQuantita = new System.Windows.Forms.NumericUpDown();
			this.btnAggiungi = NuovoBottone("btnAggiungi", 8, 48, 96);
			this.mGrid1 = new PelmeLin.MGrid();
			this.btnInvia = NuovoBottone("btnInvia", 8, 292, 96);
			this.btnRisposte = NuovoBottone("btnRisposte", 112, 292, 96);
			this.lblStato = NuovaLabel("lblStato", 216, 292, 416);
			this.dgRisposte = new System.Windows.Forms.DataGrid();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numQuantita)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgRisposte)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {this.lblRicambista, this.cboRicambista, this.lblNote, this.txtNote});
			this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(624, 76);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cboRicambista
			// 
			this.cboRicambista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRicambista.Location = new System.Drawing.Point(112, 20);
			this.cboRicambista.Name = "cboRicambista";
			this.cboRicambista.Size = new System.Drawing.Size(296, 21);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblCodice, this.txtCodice, this.lblDescrizione, this.txtDescrizione, this.lblQuantita, this.numQuantita, this.btnAggiungi, this.mGrid1});
			this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox2.Location = new System.Drawing.Point(8, 80);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(624, 204);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// numQuantita
			// 
			this.numQuantita.Location = new System.Drawing.Point(496, 20);
			this.numQuantita.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numQuantita.Maximum = new decimal(new int[] {9999, 0, 0, 0});
			this.numQuantita.Name = "numQuantita";
			this.numQuantita.Size = new System.Drawing.Size(64, 20);
			this.numQuantita.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// btnAggiungi
			// 
			this.btnAggiungi.Click += new System.EventHandler(this.btnAggiungi_Click);
			// 
			// mGrid1
			// 
			this.mGrid1.BackColor = System.Drawing.Color.Gainsboro;
			this.mGrid1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mGrid1.Location = new System.Drawing.Point(112, 48);
			this.mGrid1.Name = "mGrid1";
			this.mGrid1.Size = new System.Drawing.Size(504, 148);
			this.mGrid1.SizeInPercent = true;
			this.mGrid1.CurrentRowChanged += new System.EventHandler(this.mGrid1_CurrentRowChanged);
			// 
			// btnInvia, btnRisposte
			// 
			this.btnInvia.Click += new System.EventHandler(this.btnInvia_Click);
			this.btnRisposte.Click += new System.EventHandler(this.btnRisposte_Click);
			// 
			// dgRisposte
			// 
			this.dgRisposte.BackgroundColor = System.Drawing.Color.LightGray;
			this.dgRisposte.CaptionVisible = false;
			this.dgRisposte.DataMember = "";
			this.dgRisposte.Location = new System.Drawing.Point(8, 324);
			this.dgRisposte.Name = "dgRisposte";
			this.dgRisposte.ReadOnly = true;
			this.dgRisposte.Size = new System.Drawing.Size(624, 140);
			// 
			// frmRicambi
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.ClientSize = new System.Drawing.Size(640, 472);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.groupBox1, this.groupBox2, this.btnInvia, this.btnRisposte, this.lblStato, this.dgRisposte});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRicambi";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmRicambi_Load);
			this.Activated += new System.EventHandler(this.frmRicambi_Activated);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numQuantita)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgRisposte)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Prepara un ordine vuoto: nuovo numero e nessuna riga.
		/// </summary>
		public void CreaNuovoOrdine()
		{
			// Invariant culture keeps the value at 14 digits with no separators on any locale; it
			// is unique only down to the second.
			_NumeroOrdine = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
			DataTable T = DS.tblOrdini;
			// Columns are added only when missing, so repeated calls do no harm; Quantita is int
			// so the grid and the XML get a number, and the rest are strings.
			foreach (string Colonna in new string[] {"Codice", "Descrizione", "Quantita", "Note", "Elimina"})
			{
				if (!T.Columns.Contains(Colonna))
					T.Columns.Add(Colonna, (Colonna == "Quantita" ? typeof(int) : typeof(string)));
			}
			// Clear removes every row but keeps the columns ensured above.
			T.Clear();
			this.txtNote.Text = "";
			this.txtCodice.Text = "";
			this.txtDescrizione.Text = "";
			this.numQuantita.Value = 1;
		}

		private void frmRicambi_Load(object sender, System.EventArgs e)
		{
			Traduzioni T = new Traduzioni();
			this.groupBox1.Text = T.Traduci("ric2", "Ordine");
			this.groupBox2.Text = T.Traduci("ric3", "Ricambi");
			this.lblRicambista.Text = T.Traduci("ric4", "Ricambista");
			this.lblNote.Text = T.Traduci("ns5", "Note");
			this.lblCodice.Text = T.Traduci("ric5", "Codice");
			this.lblDescrizione.Text = T.Traduci("ric6", "Descrizione");
			this.lblQuantita.Text = T.Traduci("ric7", "Q.tà");
			this.btnAggiungi.Text = T.Traduci("ric8", "Aggiungi");
			this.btnInvia.Text = T.Traduci("ric9", "Invia");
			this.btnRisposte.Text = T.Traduci("ric10", "Risposte");

			// Colonne: 3 elimina.
			this.mGrid1.DataSource = DS;
			this.mGrid1.DataMember = "tblOrdini";
			this.mGrid1.AddColumnTextBox(T.Traduci("ric5", "Codice"), "Codice", 25);
			this.mGrid1.AddColumnTextBox(T.Traduci("ric6", "Descrizione"), "Descrizione", 50);
			this.mGrid1.AddColumnTextBox(T.Traduci("ric7", "Q.tà"), "Quantita", 10);
			// The button column sits at index 3, the value mGrid1_CurrentRowChanged tests; a
			// column inserted before it would shift that index.
			this.mGrid1.AddColumnButton(T.Traduci("grid11", "Elimina"), "Elimina", 3, 15);
			this.mGrid1.AddCreateStye();
			// Il fuoco iniziale non va alla griglia: la DataGrid di Mono entra in modifica sulla riga
			// corrente e si rompe quando le righe vengono ricaricate.
			this.ActiveControl = this.txtCodice;

			// A failed connection only leaves its reason in lblStato; btnRisposte_Click tries
			// again later.
			Connetti();
		}

		private void frmRicambi_Activated(object sender, System.EventArgs e)
		{
			// Done on Activated rather than Load, so the main form's titles are set again every
			// time this form comes back to the front.
			_frmMain.lblTitolo.Text = _frmMain.IO.Traduci("msg11", "Gestione Ricambi");
			_frmMain.lblSubTitolo.Text = _frmMain.IO.Traduci("ric2", "Ordine");
		}

		#region Bottoni
		private void btnAggiungi_Click(object sender, System.EventArgs e)
		{
			// A row needs at least a code or a description; the quantity is always in range
			// because numQuantita is bounded from 1 to 9999.
			if (this.txtCodice.Text.Trim() == "" && this.txtDescrizione.Text.Trim() == "")
			{
				MessageBox.Show(_frmMain.IO.Traduci("ric11", "Inserire il codice o la descrizione del ricambio"));
				return;
			}
			DataRow R = DS.tblOrdini.NewRow();
			R["Codice"] = this.txtCodice.Text.Trim();
			R["Descrizione"] = this.txtDescrizione.Text.Trim();
			// NumericUpDown.Value is a decimal, while the column is int.
			R["Quantita"] = Convert.ToInt32(this.numQuantita.Value);
			R["Note"] = "";
			// The Elimina cell holds the translated label so that the button column shows text;
			// btnInvia_Click drops this column before writing the order.
			R["Elimina"] = _frmMain.IO.Traduci("grid11", "Elimina");
			DS.tblOrdini.Rows.Add(R);
			this.txtCodice.Text = "";
			this.txtDescrizione.Text = "";
			this.numQuantita.Value = 1;
		}

		/// <summary>
		/// L'ordine è un file XML (tabelle Testata e Righe) compresso in PathOrderTemp con lo
		/// stesso nome; lo zip è il messaggio inviato al servizio.
		/// </summary>
		private void btnInvia_Click(object sender, System.EventArgs e)
		{
			// SelectedValue is null when Connetti failed or returned no supplier table, because
			// the combo is then never bound.
			if (_DataLayer == null || this.cboRicambista.SelectedValue == null)
			{
				MessageBox.Show(_frmMain.IO.Traduci("ric12", "Selezionare un ricambista"));
				return;
			}
			if (DS.tblOrdini.Rows.Count == 0)
			{
				MessageBox.Show(_frmMain.IO.Traduci("ric13", "Inserire almeno un ricambio"));
				return;
			}

			string Cartella = System.Configuration.ConfigurationSettings.AppSettings["PathOrderTemp"].ToString();
			// Come verfyPath di frmMainSe: un percorso senza unità è relativo all'eseguibile.
			if (Cartella.LastIndexOf(":") <= 0 && !Path.IsPathRooted(Cartella))
				Cartella = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), Cartella);
			// Both files go into the same folder, named after the order number; nothing here
			// creates the folder, so a missing one ends up in the catch below.
			string Nome = "Ordine_" + _NumeroOrdine;
			string FileXml = Path.Combine(Cartella, Nome + ".xml");
			string FileZip = Path.Combine(Cartella, Nome + ".zip");

			string idRicambista = this.cboRicambista.SelectedValue.ToString();
			// If GetRicambista returns an empty name, the text shown in the combo is used instead.
			string Ricambista = _frmMain.df.GetRicambista(idRicambista, _frmMain.GblConn);
			if (Ricambista == "")
				Ricambista = this.cboRicambista.Text;

			try
			{
				DataSet DSOrdine = new DataSet("Ordine");
				DataTable Testata = DSOrdine.Tables.Add("Testata");
				// Every header field is a string, and the values in Rows.Add below must follow
				// this order position by position.
				foreach (string Colonna in new string[] {"NumeroOrdine", "Data", "NumeroSerie", "IDCliente", "Officina", "IDRicambista", "Ricambista", "Targa", "Veicolo", "Note"})
					Testata.Columns.Add(Colonna, typeof(string));
				string Veicolo = "";
				// Only the first vehicle row is used; with none, Veicolo stays empty, and Trim
				// removes the spaces left by empty parts.
				if (DS.tblVeicoli.Rows.Count > 0)
					Veicolo = DS.tblVeicoli.Rows[0]["Marca"].ToString() + " " + DS.tblVeicoli.Rows[0]["Modello"].ToString() + " " + DS.tblVeicoli.Rows[0]["Motorizzazione"].ToString();
				Testata.Rows.Add(new object[] {_NumeroOrdine, _frmMain.df.GetDateNow(), _frmMain.df.GetNumeroSerie(), _frmMain.df.GetIDCliente(),
					(_frmMain.myHT != null && _frmMain.myHT["RagioneSociale"] != null ? _frmMain.myHT["RagioneSociale"].ToString() : ""),
					idRicambista, Ricambista, _frmMain.Targa, Veicolo.Trim(), this.txtNote.Text.Trim()});
				// A DataTable can belong to only one DataSet, so a copy is added; renaming it and
				// dropping Elimina also leaves the on-screen grid untouched.
				DataTable Righe = DS.tblOrdini.Copy();
				Righe.TableName = "Righe";
				Righe.Columns.Remove("Elimina");
				DSOrdine.Tables.Add(Righe);
				// The root element is named Ordine after the DataSet, with one element for each
				// Testata row and each Righe row.
				DSOrdine.WriteXml(FileXml);

				// The XML goes into the zip under its own file name; Finish and Close write the
				// end of the archive and release the file before its path is sent.
				ZipOutputStream Zip = new ZipOutputStream(File.Create(FileZip));
				_frmMain.df.ZipFile(ref Zip, Nome + ".xml", FileXml, 6, 4096);
				Zip.Finish();
				Zip.Close();
			}
			catch (Exception exc)
			{
				// Any error while building or zipping stops the send, and the rows stay as they
				// are.
				MessageBox.Show(exc.Message);
				return;
			}

			DataLayerResult Ris = _DataLayer.InviaMessaggio(FileZip);
			if (Ris != DataLayerResult.Success)
			{
				// On failure the rows are kept so the user can send again, and the name of the
				// result is shown.
				this.lblStato.Text = _frmMain.IO.Traduci("ric14", "Ordine non inviato: ") + Ris.ToString();
				return;
			}
			this.lblStato.Text = _frmMain.IO.Traduci("ric15", "Ordine inviato: ") + Nome;
			// A new number and an empty table are set only after a successful send.
			CreaNuovoOrdine();
		}

		private void btnRisposte_Click(object sender, System.EventArgs e)
		{
			// Retries a connection that failed at load; if it fails again, lblStato already holds
			// the reason.
			if (_DataLayer == null)
			{
				Connetti();
				if (_DataLayer == null)
					return;
			}
			DataLayerResult Ris = _DataLayer.GetRisposte();
			if (Ris != DataLayerResult.Success)
			{
				this.lblStato.Text = _frmMain.IO.Traduci("ric16", "Risposte non disponibili: ") + Ris.ToString();
				return;
			}
			// With no reply tables the grid keeps any earlier binding and the count shown is 0.
			if (_DataLayer._dataSetRisposte.Tables.Count > 0)
				this.dgRisposte.DataSource = _DataLayer._dataSetRisposte.Tables[0];
			this.lblStato.Text = _frmMain.IO.Traduci("ric17", "Risposte ricevute: ") + (_DataLayer._dataSetRisposte.Tables.Count > 0 ? _DataLayer._dataSetRisposte.Tables[0].Rows.Count : 0).ToString();
		}
		#endregion

		private void mGrid1_CurrentRowChanged(object sender, System.EventArgs e)
		{
			// Clicking a cell in the Elimina column makes it current, and that row is deleted; the
			// bound check skips a RowSelect past the last row.
			if (mGrid1.RowSelect >= 0 && mGrid1.ColSelect == 3 && mGrid1.RowSelect < DS.tblOrdini.Rows.Count)
				DS.tblOrdini.Rows.RemoveAt(mGrid1.RowSelect);
		}

		#region Data Layer
		/// <summary>
		/// Accesso al servizio con numero di serie e codice cliente della configurazione, poi la
		/// lista dei ricambisti. Se qualcosa fallisce _DataLayer resta null e lo stato lo dice.
		/// </summary>
		private void Connetti()
		{
			DataLayer DL = new DataLayer(_frmMain);
			int idCliente;
			// A client id that is not a number becomes 0 instead of stopping the login.
			if (!int.TryParse(_frmMain.df.GetIDCliente(), out idCliente))
				idCliente = 0;
			DataLayerResult Ris = DL.Login(_frmMain.df.GetNumeroSerie(), _frmMain.df.GetNumeroSerie(), idCliente);
			// GetRicambisti runs only after a successful Login, and both must return Success.
			if (Ris == DataLayerResult.Success)
				Ris = DL.GetRicambisti();
			if (Ris != DataLayerResult.Success)
			{
				this.lblStato.Text = _frmMain.IO.Traduci("ric18", "Servizio ricambi non disponibile: ") + Ris.ToString();
				return;
			}
			// Assigned only at this point, so a half-finished connection never counts as
			// connected.
			_DataLayer = DL;
			// With no tables the combo stays unbound, and btnInvia_Click will ask for a supplier.
			if (DL._dataSetRicambisti.Tables.Count > 0)
			{
				this.cboRicambista.DataSource = DL._dataSetRicambisti.Tables[0];
				this.cboRicambista.DisplayMember = "NomeSocieta";
				// IDRicambista is the value btnInvia_Click reads through SelectedValue and writes
				// into the header.
				this.cboRicambista.ValueMember = "IDRicambista";
			}
			this.lblStato.Text = _frmMain.IO.Traduci("ric19", "Collegato: ") + DL.GetNomeSocieta();
		}
		#endregion
	}
}
