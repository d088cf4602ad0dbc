/*
 * Shows the vehicle sheet as a borderless form that shares the main form's typed DataSet and
 * database connection. Each time the form becomes visible, CaricaDati clears the fields and loads
 * the model row. In edit mode that row comes from tblVeicoli in the archive; otherwise it is the
 * first row of the main form's DS.tblVeicoli. Conferma normalises the plate and rejects it if
 * another vehicle already has it. It then calls SalvaNuovo or SalvaModifica, and both first
 * resolve the customer through CercaInserisciCliente. Callers should set Modifica before
 * VeicoloSelezionato, because that setter reloads the data at once if the form is already visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using PelmeLin.DataS;
using static PelmeLin.ControlliMaschera;

namespace PelmeLin
{
	/// <summary>
	/// Scheda veicolo. Nuova scheda: il modello selezionato (riga di tblVeicoli della maschera
	/// principale) con la targa e il cliente inseriti qui diventa un nuovo veicolo in archivio, il
	/// file del veicolo viene riscritto con stato 0 e la maschera principale si chiude. Modifica
	/// (dalla maschera Veicoli): targa, telaio, immatricolazione, note e cliente del veicolo
	/// VeicoloSelezionato.
	/// </summary>
	public class frmNuovaScheda : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblModello;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblTarga;
		private System.Windows.Forms.TextBox txtTarga;
		private System.Windows.Forms.Label lblTelaio;
		private System.Windows.Forms.TextBox txtTelaio;
		private System.Windows.Forms.Label lblDataImm;
		private System.Windows.Forms.TextBox txtDataImm;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblCognome;
		private System.Windows.Forms.TextBox txtCognome;
		private System.Windows.Forms.Label lblNome;
		private System.Windows.Forms.TextBox txtNome;
		private System.Windows.Forms.Label lblRagSoc;
		private System.Windows.Forms.TextBox txtRagSoc;
		private System.Windows.Forms.Label lblTelefono;
		private System.Windows.Forms.TextBox txtTelefono;
		private System.Windows.Forms.Button btnConferma;
		private System.Windows.Forms.Button btnAnnulla;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The owning main form supplies the DataSet, connection, IDProcess, titles, default plate
		/// and default nation, and it is closed after a new sheet is saved.
		/// </summary>
		private frmMainSe _frmMain;
		/// <summary>
		/// This is the same object as the main form's DS, so the edits SalvaNuovo makes to
		/// tblVeicoli rows are visible to the main form.
		/// </summary>
		private PelmeLin.DataS.GlobalDs DS;

		/// <summary>
		/// Cancel and a successful edit both set this back to false, so the next show defaults to a
		/// new sheet.
		/// </summary>
		private bool _Modifica = false;
		/// <summary>
		/// This id is compared as a string with the idVeicolo column; 0 means nothing is selected.
		/// </summary>
		private int _VeicoloSelezionato = 0;
		/// <summary>
		/// Riga del veicolo in modifica, letta dall'archivio.
		/// </summary>
		private DataRow _RigaVeicolo = null;

		public frmNuovaScheda(frmMainSe Frm)
		{
			InitializeComponent();
			_frmMain = Frm;
			this.DS = _frmMain.DS;
		}

		public bool Modifica
		{
			get { return _Modifica; }
			set { _Modifica = value; }
		}

		/// <summary>
		/// Se la scheda è già aperta i dati del nuovo veicolo vengono caricati subito.
		/// </summary>
		public int VeicoloSelezionato
		{
			get { return _VeicoloSelezionato; }
			set
			{
				// When the form is hidden, no load happens here; VisibleChanged loads the data
				// when the form is next shown.
				_VeicoloSelezionato = value;
				if (this.Visible)
					CaricaDati();
			}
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

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblModello = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblTarga = NuovaLabel("lblTarga", 8, 20, 120);
			this.txtTarga = NuovoTesto("txtTarga", 136, 20, 160);
			this.lblTelaio = NuovaLabel("lblTelaio", 312, 20, 120);
			this.txtTelaio = NuovoTesto("txtTelaio", 440, 20, 176);
			this.lblDataImm = NuovaLabel("lblDataImm", 8, 46, 120);
			this.txtDataImm = NuovoTesto("txtDataImm", 136, 46, 160);
			this.lblNote = NuovaLabel("lblNote", 8, 72, 120);
			this.txtNote = NuovoTesto("txtNote", 136, 72, 480);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblCognome = NuovaLabel("lblCognome", 8, 20, 120);
			this.txtCognome = NuovoTesto("txtCognome", 136, 20, 160);
			this.lblNome = NuovaLabel("lblNome", 312, 20, 120);
			this.txtNome = NuovoTesto("txtNome", 440, 20, 176);
			this.lblRagSoc = NuovaLabel("lblRagSoc", 8, 46, 120);
			this.txtRagSoc = NuovoTesto("txtRagSoc", 136, 46, 480);
			this.lblTelefono = NuovaLabel("lblTelefono", 8, 72, 120);
			this.txtTelefono = NuovoTesto("txtTelefono", 136, 72, 160);
			this.btnConferma = new System.Windows.Forms.Button();
			this.btnAnnulla = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblModello);
			this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(624, 120);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblModello
			// 
			this.lblModello.ForeColor = System.Drawing.Color.Black;
			this.lblModello.Location = new System.Drawing.Point(8, 18);
			this.lblModello.Name = "lblModello";
			this.lblModello.Size = new System.Drawing.Size(608, 94);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblTarga, this.txtTarga, this.lblTelaio, this.txtTelaio, this.lblDataImm, this.txtDataImm, this.lblNote, this.txtNote});
			this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox2.Location = new System.Drawing.Point(8, 128);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(624, 104);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.txtTarga.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblCognome, this.txtCognome, this.lblNome, this.txtNome, this.lblRagSoc, this.txtRagSoc, this.lblTelefono, this.txtTelefono});
			this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox3.Location = new System.Drawing.Point(8, 240);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(624, 104);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// btnConferma
			// 
			this.btnConferma.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.btnConferma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConferma.Location = new System.Drawing.Point(432, 356);
			this.btnConferma.Name = "btnConferma";
			this.btnConferma.Size = new System.Drawing.Size(96, 26);
			this.btnConferma.TabIndex = 3;
			this.btnConferma.Click += new System.EventHandler(this.btnConferma_Click);
			// 
			// btnAnnulla
			// 
			this.btnAnnulla.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.btnAnnulla.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAnnulla.Location = new System.Drawing.Point(536, 356);
			this.btnAnnulla.Name = "btnAnnulla";
			this.btnAnnulla.Size = new System.Drawing.Size(96, 26);
			this.btnAnnulla.TabIndex = 4;
			this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
			// 
			// frmNuovaScheda
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.ClientSize = new System.Drawing.Size(640, 392);
			this.Controls.Add(this.btnAnnulla);
			this.Controls.Add(this.btnConferma);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNuovaScheda";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmNuovaScheda_Load);
			this.Activated += new System.EventHandler(this.frmNuovaScheda_Activated);
			this.VisibleChanged += new System.EventHandler(this.frmNuovaScheda_VisibleChanged);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmNuovaScheda_Load(object sender, System.EventArgs e)
		{
			Traduzioni T = new Traduzioni();
			this.groupBox1.Text = T.Traduci("ns1", "Modello");
			this.groupBox2.Text = T.Traduci("ns2", "Veicolo");
			this.groupBox3.Text = T.Traduci("ns3", "Cliente");
			this.lblTarga.Text = T.Traduci("grid1", "Targa");
			this.lblTelaio.Text = T.Traduci("grid24", "Telaio");
			this.lblDataImm.Text = T.Traduci("ns4", "Immatricolazione");
			this.lblNote.Text = T.Traduci("ns5", "Note");
			this.lblCognome.Text = T.Traduci("cli2", "Cognome");
			this.lblNome.Text = T.Traduci("cli7", "Nome");
			this.lblRagSoc.Text = T.Traduci("cli3", "Ragione sociale");
			this.lblTelefono.Text = T.Traduci("cli13", "Telefono");
			this.btnConferma.Text = T.Traduci("ns6", "Conferma");
			this.btnAnnulla.Text = T.Traduci("ns7", "Annulla");
		}

		/// <summary>
		/// This runs on every activation, so the main form's title always matches the _Modifica
		/// value at that moment.
		/// </summary>
		private void frmNuovaScheda_Activated(object sender, System.EventArgs e)
		{
			_frmMain.lblTitolo.Text = (_Modifica ? _frmMain.IO.Traduci("msg15", "MODIFICA SCHEDA") : _frmMain.IO.Traduci("msg14", "NUOVA SCHEDA"));
			_frmMain.lblSubTitolo.Text = _frmMain.IO.Traduci("msg16", "Scheda veicolo");
		}

		private void frmNuovaScheda_VisibleChanged(object sender, System.EventArgs e)
		{
			// The fields are reloaded on every show, so leftover text from an earlier sheet never
			// survives a hide and show.
			if (this.Visible)
				CaricaDati();
		}

		#region Bottoni
		private void btnConferma_Click(object sender, System.EventArgs e)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			// The plate is trimmed and upper-cased before any check; a lone "-" counts as no
			// plate.
			string targa = this.txtTarga.Text.Trim().ToUpper();
			if (targa == "" || targa == "-")
			{
				MessageBox.Show(IO.Traduci("ric1", "Selezionare una targa"));
				return;
			}

			// Una targa è unica in archivio: un'altra scheda con la stessa targa blocca il
			// salvataggio.
			DataRow Presente = IO.ReadDataVeicle(targa, "");
			if (IO.Status == InputOutput.StatusClassIO.Error)
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			// A matching row is accepted only in edit mode and only when it is the vehicle being
			// edited. For example, editing vehicle 12 and finding the plate on 12 passes, but
			// finding it on 15 is blocked; MoreRows always blocks.
			if ((Presente != null && (!_Modifica || Presente["idVeicolo"].ToString() != _VeicoloSelezionato.ToString())) || IO.Status == InputOutput.StatusClassIO.MoreRows)
			{
				MessageBox.Show(IO.Traduci("ns8", "Targa già presente in archivio"));
				return;
			}

			if (_Modifica)
				SalvaModifica(IO, targa);
			else
				SalvaNuovo(IO, targa);
		}

		/// <summary>
		/// In modalità 4 annullare vuol dire uscire senza veicolo (stato -5); altrimenti la scheda
		/// viene solo nascosta.
		/// </summary>
		private void btnAnnulla_Click(object sender, System.EventArgs e)
		{
			if (_frmMain.FormLanciato == "4")
			{
				InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
				IO.Status = InputOutput.StatusClassIO.Cancel;
				IO.WriteFileLogo();
				_frmMain.Close();
				return;
			}
			// The reset only matters when FormLanciato is not "4", because in that case the main
			// form stays open.
			_Modifica = false;
			this.Hide();
		}
		#endregion

		#region Data Layer
		private void CaricaDati()
		{
			// Only the text boxes in the vehicle and customer groups are cleared; lblModello is
			// rewritten below.
			foreach (Control G in new Control[] {this.groupBox2, this.groupBox3})
			{
				foreach (Control C in G.Controls)
				{
					if (C is TextBox)
						C.Text = "";
				}
			}
			// Clearing this first means a failed read leaves it null, and SalvaModifica then
			// refuses to save.
			_RigaVeicolo = null;

			DataRow R = null;
			if (_Modifica)
			{
				_RigaVeicolo = LeggiRiga("SELECT * FROM tblVeicoli WHERE idVeicolo = ?", _VeicoloSelezionato);
				R = _RigaVeicolo;
			}
			else if (DS.tblVeicoli.Rows.Count > 0)
			{
				// A new sheet always uses row 0; SalvaNuovo additionally requires that it be the
				// only row.
				R = DS.tblVeicoli.Rows[0];
			}
			if (R == null)
			{
				this.lblModello.Text = "";
				return;
			}

			// The model description has three lines: category - make - model, then engine type and
			// engine code, then body style and period.
			this.lblModello.Text = R["Categoria"].ToString() + " - " + R["Marca"].ToString() + " - " + R["Modello"].ToString() + "\n" +
				R["Motorizzazione"].ToString() + " " + R["CodiceMotore"].ToString() + "\n" +
				R["Silhouette"].ToString() + " " + R["Periodo"].ToString();

			// Una nuova scheda parte dalla targa del file del veicolo solo se quel veicolo non è
			// ancora in archivio.
			if (_Modifica || R["idVeicolo"].ToString() == "" || R["idVeicolo"].ToString() == "0")
				this.txtTarga.Text = (R["Targa"].ToString() == "" && !_Modifica ? _frmMain.Targa : R["Targa"].ToString());
			// A new sheet stops here, so chassis, registration, notes and customer fields stay
			// empty.
			if (!_Modifica)
				return;

			this.txtTelaio.Text = R["Telaio"].ToString();
			this.txtDataImm.Text = R["Data_Immatricolazione"].ToString();
			this.txtNote.Text = R["Notes"].ToString();
			int idCliente;
			// A missing, non-numeric or zero idCliente means the vehicle has no customer, and the
			// customer fields stay blank.
			if (int.TryParse(R["idCliente"].ToString(), out idCliente) && idCliente != 0)
			{
				DataRow C = LeggiRiga("SELECT * FROM tblClienti WHERE idCliente = ?", idCliente);
				if (C != null)
				{
					this.txtCognome.Text = C["Cognome"].ToString();
					this.txtNome.Text = C["Nome"].ToString();
					this.txtRagSoc.Text = C["Ragione Sociale"].ToString();
					this.txtTelefono.Text = C["Telefono"].ToString();
				}
			}
		}

		private void SalvaNuovo(InputOutput IO, string targa)
		{
			// Saving needs exactly one model row whose VarianteVeicolo is neither empty nor "-".
			if (DS.tblVeicoli.Rows.Count != 1 || DS.tblVeicoli.Rows[0]["VarianteVeicolo"].ToString() == "" || DS.tblVeicoli.Rows[0]["VarianteVeicolo"].ToString() == "-")
			{
				MessageBox.Show(IO.Traduci("Er23", "Nessun Modello selezionato"));
				return;
			}
			// The customer is resolved before the row is touched; -1 aborts, while 0 saves the
			// vehicle with no customer.
			int idCliente = CercaInserisciCliente(IO);
			if (idCliente < 0)
				return;

			DataRow R = DS.tblVeicoli.Rows[0];
			R["Targa"] = targa;
			R["Telaio"] = this.txtTelaio.Text.Trim().ToUpper();
			R["Data_Immatricolazione"] = this.txtDataImm.Text.Trim();
			R["Notes"] = this.txtNote.Text.Trim();
			R["idCliente"] = idCliente;
			R["idIntervento"] = 0;
			// An empty or zero Nazione is replaced with the main form's NazioneDefault.
			if (R["Nazione"].ToString() == "" || R["Nazione"].ToString() == "0")
				R["Nazione"] = _frmMain.NazioneDefault;

			// InserNewTarga returns the new id, and 0 signals failure with the reason in
			// IO.Errore.
			int id = IO.InserNewTarga(R);
			if (id == 0)
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			// The new id is stored in the row before the vehicle file is written from it.
			R["idVeicolo"] = id;

			// Con stato Ok WriteFileVeicleXMLfromDR scrive anche lo stato 0.
			IO.Status = InputOutput.StatusClassIO.Ok;
			IO.WriteFileVeicleXMLfromDR(R);
			_frmMain.caricaModello();
			this._frmMain.Close();
		}

		private void SalvaModifica(InputOutput IO, string targa)
		{
			// This is null when CaricaDati found no row for _VeicoloSelezionato or its read
			// failed.
			if (_RigaVeicolo == null)
			{
				MessageBox.Show(IO.Traduci("Er2", "veicolo non selezionato"));
				return;
			}
			int idCliente = CercaInserisciCliente(IO);
			if (idCliente < 0)
				return;

			// This row belongs to the private DataSet filled by LeggiRiga, not to DS;
			// UpdateVeicolo writes it to the archive.
			DataRow R = _RigaVeicolo;
			R["Targa"] = targa;
			R["Telaio"] = this.txtTelaio.Text.Trim().ToUpper();
			R["Data_Immatricolazione"] = this.txtDataImm.Text.Trim();
			R["Notes"] = this.txtNote.Text.Trim();
			R["idCliente"] = idCliente;
			if (!IO.UpdateVeicolo(R))
			{
				MessageBox.Show(IO.Errore);
				return;
			}

			// Se il veicolo modificato è quello selezionato, anche il file del veicolo cambia.
			if (DS.tblVeicoli.Rows.Count == 1 && DS.tblVeicoli.Rows[0]["idVeicolo"].ToString() == _VeicoloSelezionato.ToString())
			{
				DataRow S = DS.tblVeicoli.Rows[0];
				S["Targa"] = targa;
				S["Telaio"] = R["Telaio"];
				S["Data_Immatricolazione"] = R["Data_Immatricolazione"];
				S["Notes"] = R["Notes"];
				S["idCliente"] = idCliente;
				IO.Status = InputOutput.StatusClassIO.Ok;
				IO.WriteFileVeicleXMLfromDR(S);
				_frmMain.caricaModello();
			}
			// Unlike a new sheet, an edit leaves the main form open and only hides this form.
			_Modifica = false;
			this.Hide();
		}

		/// <summary>
		/// Senza cognome né ragione sociale il veicolo resta senza cliente (0). Un cliente con lo
		/// stesso cognome e nome (o la stessa ragione sociale) viene riusato, altrimenti ne viene
		/// inserito uno nuovo. Ritorna -1 se non si può proseguire.
		/// </summary>
		private int CercaInserisciCliente(InputOutput IO)
		{
			// Names are upper-cased, so both the lookup and any new customer use upper case.
			string Cognome = this.txtCognome.Text.Trim().ToUpper();
			string Nome = this.txtNome.Text.Trim().ToUpper();
			string RagSoc = this.txtRagSoc.Text.Trim().ToUpper();
			// With neither a surname nor a company name, the result is 0 and the vehicle is saved
			// with no customer.
			if (Cognome == "" && RagSoc == "")
				return 0;

			// The surname takes precedence. With surname ROSSI and a company name both filled in,
			// only ROSSI plus the first name is looked up, but a new customer stores both.
			DataRow C = (Cognome != "" ? IO.ReadDataClient(Cognome, Nome) : IO.ReadDataRagSoc(RagSoc));
			if (C != null)
				return Convert.ToInt32(C["idCliente"]);
			// Status is checked only after a null row: MoreRows means the name is ambiguous, and
			// Error means the read failed.
			if (IO.Status == InputOutput.StatusClassIO.MoreRows)
			{
				MessageBox.Show(IO.Traduci("ns9", "Più clienti con lo stesso nome: sceglierlo dalla maschera Clienti"));
				return -1;
			}
			if (IO.Status == InputOutput.StatusClassIO.Error)
			{
				MessageBox.Show(IO.Errore);
				return -1;
			}

			// NewRow only gives the row the tblClienti columns; the row is never added to
			// DS.tblClienti.
			DataRow N = DS.tblClienti.NewRow();
			N["Cognome"] = Cognome;
			N["Nome"] = Nome;
			N["Ragione Sociale"] = RagSoc;
			N["Telefono"] = this.txtTelefono.Text.Trim();
			N["Nazione"] = _frmMain.NazioneDefault;
			// InsertNewCliente returns 0 on failure, and the error text is then in IO.Errore.
			int id = IO.InsertNewCliente(N);
			if (id == 0)
			{
				MessageBox.Show(IO.Errore);
				return -1;
			}
			return id;
		}

		/// <summary>
		/// Reads the first row of a query that has one integer parameter. If Fill throws, the
		/// message is shown and null is returned, so callers see an error the same way as "not
		/// found".
		/// </summary>
		private DataRow LeggiRiga(string sql, int id)
		{
			OleDbDataAdapter da = new OleDbDataAdapter(sql, _frmMain.GblConn);
			// OleDb binds parameters by position to the "?" in the SQL, so the name "id" has no
			// effect on binding.
			da.SelectCommand.Parameters.Add(new OleDbParameter("id", OleDbType.Integer, 0, "id"));
			da.SelectCommand.Parameters[0].Value = id;
			DataSet D = new DataSet();
			try
			{
				da.Fill(D);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
				return null;
			}
			finally
			{
				// Only the adapter is disposed; the connection belongs to the main form and stays
				// in use.
				da.Dispose();
			}
			return (D.Tables[0].Rows.Count > 0 ? D.Tables[0].Rows[0] : null);
		}
		#endregion
	}
}
