/*
 * Form that opens a new intervention or edits an existing one for the vehicle in the first row of
 * the shared DS.tblVeicoli. Load translates the labels, fills the four lookup combos and then
 * calls CaricaDati, which shows the vehicle and, in edit mode, loads the intervention into the
 * fields. Confirm copies the fields into a tblInterventi row, inserts or updates it through
 * InputOutput, makes it the vehicle's active intervention, writes its id to the vehicle file and
 * closes the main form. The caller sets ModalitaNuovo and intervento before showing; later shows
 * reload the data through VisibleChanged.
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
	/// Apertura intervento. Con ModalitaNuovo apre un nuovo intervento sul veicolo selezionato,
	/// altrimenti modifica l'intervento "intervento". In entrambi i casi l'intervento diventa
	/// quello attivo del veicolo (AggiornaIntervento), il suo id va nel file del veicolo con stato 0
	/// e la maschera principale si chiude.
	/// </summary>
	public class frmAperturaIntervento : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblVeicolo;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblKm;
		private System.Windows.Forms.TextBox txtKm;
		private System.Windows.Forms.Label lblTipo;
		private System.Windows.Forms.ComboBox cboTipo;
		private System.Windows.Forms.Label lblSegnalato;
		private System.Windows.Forms.ComboBox cboSegnalato;
		private System.Windows.Forms.TextBox txtSegnalato;
		private System.Windows.Forms.Label lblRiscontrato;
		private System.Windows.Forms.ComboBox cboRiscontrato;
		private System.Windows.Forms.TextBox txtRiscontrato;
		private System.Windows.Forms.Label lblRisolto;
		private System.Windows.Forms.ComboBox cboRisolto;
		private System.Windows.Forms.TextBox txtRisolto;
		private System.Windows.Forms.Button btnConferma;
		private System.Windows.Forms.Button btnAnnulla;
		private System.ComponentModel.Container components = null;
		private frmMainSe _frmMain;
		/// <summary>
		/// The main form's dataset, not a copy: clearing or filling tblInterventi here changes what
		/// the main form holds too.
		/// </summary>
		private PelmeLin.DataS.GlobalDs DS;
		/// <summary>
		/// Tabelle delle descrizioni (tipi intervento e problemi) nella lingua attiva.
		/// </summary>
		private DataSet DSTabelle = new DataSet();

		/// <summary>
		/// Id of the intervention to edit, as text; a value that is not an integer loads nothing.
		/// </summary>
		private string _intervento = "";
		private bool _ModalitaNuovo = true;

		public frmAperturaIntervento(frmMainSe Frm)
		{
			InitializeComponent();
			_frmMain = Frm;
			this.DS = _frmMain.DS;
		}

		public string intervento
		{
			get { return _intervento; }
			set { _intervento = value; }
		}

		public bool ModalitaNuovo
		{
			get { return _ModalitaNuovo; }
			set { _ModalitaNuovo = value; }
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

		private ComboBox NuovaCombo(string Nome, int x, int y)
		{
			ComboBox C = new ComboBox();
			C.Name = Nome;
			// DropDownList lets the user pick only values from the lookup table.
			C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			C.Location = new System.Drawing.Point(x, y);
			C.Size = new System.Drawing.Size(200, 21);
			return C;
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblVeicolo = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblKm = NuovaLabel("lblKm", 8, 20, 150);
			this.txtKm = NuovoTesto("txtKm", 160, 20, 120);
			this.lblTipo = NuovaLabel("lblTipo", 8, 48, 150);
			this.cboTipo = NuovaCombo("cboTipo", 160, 48);
			this.lblSegnalato = NuovaLabel("lblSegnalato", 8, 88, 150);
			this.cboSegnalato = NuovaCombo("cboSegnalato", 160, 88);
			this.txtSegnalato = NuovoTesto("txtSegnalato", 368, 88, 248);
			this.lblRiscontrato = NuovaLabel("lblRiscontrato", 8, 116, 150);
			this.cboRiscontrato = NuovaCombo("cboRiscontrato", 160, 116);
			this.txtRiscontrato = NuovoTesto("txtRiscontrato", 368, 116, 248);
			this.lblRisolto = NuovaLabel("lblRisolto", 8, 144, 150);
			this.cboRisolto = NuovaCombo("cboRisolto", 160, 144);
			this.txtRisolto = NuovoTesto("txtRisolto", 368, 144, 248);
			this.btnConferma = new System.Windows.Forms.Button();
			this.btnAnnulla = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblVeicolo);
			this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(624, 64);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblVeicolo
			// 
			this.lblVeicolo.ForeColor = System.Drawing.Color.Black;
			this.lblVeicolo.Location = new System.Drawing.Point(8, 18);
			this.lblVeicolo.Name = "lblVeicolo";
			this.lblVeicolo.Size = new System.Drawing.Size(608, 40);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblKm, this.txtKm, this.lblTipo, this.cboTipo, this.lblSegnalato, this.cboSegnalato, this.txtSegnalato,
				this.lblRiscontrato, this.cboRiscontrato, this.txtRiscontrato, this.lblRisolto, this.cboRisolto, this.txtRisolto});
			this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox2.Location = new System.Drawing.Point(8, 72);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(624, 180);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// btnConferma
			// 
			this.btnConferma.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.btnConferma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConferma.Location = new System.Drawing.Point(432, 264);
			this.btnConferma.Name = "btnConferma";
			this.btnConferma.Size = new System.Drawing.Size(96, 26);
			this.btnConferma.TabIndex = 2;
			this.btnConferma.Click += new System.EventHandler(this.btnConferma_Click);
			// 
			// btnAnnulla
			// 
			this.btnAnnulla.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.btnAnnulla.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAnnulla.Location = new System.Drawing.Point(536, 264);
			this.btnAnnulla.Name = "btnAnnulla";
			this.btnAnnulla.Size = new System.Drawing.Size(96, 26);
			this.btnAnnulla.TabIndex = 3;
			this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
			// 
			// frmAperturaIntervento
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.ClientSize = new System.Drawing.Size(640, 300);
			this.Controls.Add(this.btnAnnulla);
			this.Controls.Add(this.btnConferma);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAperturaIntervento";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmAperturaIntervento_Load);
			this.Activated += new System.EventHandler(this.frmAperturaIntervento_Activated);
			this.VisibleChanged += new System.EventHandler(this.frmAperturaIntervento_VisibleChanged);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAperturaIntervento_Load(object sender, System.EventArgs e)
		{
			Traduzioni T = new Traduzioni();
			this.groupBox1.Text = T.Traduci("ai1", "Veicolo");
			this.groupBox2.Text = T.Traduci("ai2", "Intervento");
			this.lblKm.Text = T.Traduci("ai3", "Chilometri");
			this.lblTipo.Text = T.Traduci("ai4", "Tipo intervento");
			this.lblSegnalato.Text = T.Traduci("ai5", "Problema segnalato");
			this.lblRiscontrato.Text = T.Traduci("ai6", "Problema riscontrato");
			this.lblRisolto.Text = T.Traduci("ai7", "Problema risolto");
			this.btnConferma.Text = T.Traduci("ns6", "Conferma");
			this.btnAnnulla.Text = T.Traduci("ns7", "Annulla");

			// The combos are filled before CaricaDati because ImpostaCombo needs their DataSource
			// to select the saved values.
			CaricaCombo(this.cboTipo, "Tipo", "SELECT idTipoIntervento AS id, Descrizione FROM qryTipoIntervento WHERE LCID = ?");
			CaricaCombo(this.cboSegnalato, "Segnalato", "SELECT tblProblemaSegnalato.id, tblTraduzioni.Descrizione FROM tblProblemaSegnalato INNER JOIN tblTraduzioni ON tblProblemaSegnalato.IDTraduzione = tblTraduzioni.IDTraduzione WHERE tblTraduzioni.LCID = ?");
			CaricaCombo(this.cboRiscontrato, "Riscontrato", "SELECT tblProblemaRiscontrato.id, tblTraduzioni.Descrizione FROM tblProblemaRiscontrato INNER JOIN tblTraduzioni ON tblProblemaRiscontrato.IDTraduzione = tblTraduzioni.IDTraduzione WHERE tblTraduzioni.LCID = ?");
			CaricaCombo(this.cboRisolto, "Risolto", "SELECT tblProblemaRisolto.id, tblTraduzioni.Descrizione FROM tblProblemaRisolto INNER JOIN tblTraduzioni ON tblProblemaRisolto.IDTraduzione = tblTraduzioni.IDTraduzione WHERE tblTraduzioni.LCID = ?");
			CaricaDati();
		}

		private void frmAperturaIntervento_Activated(object sender, System.EventArgs e)
		{
			_frmMain.lblTitolo.Text = _frmMain.IO.Traduci("msg12", "INTERVENTI");
			_frmMain.lblSubTitolo.Text = (_ModalitaNuovo ? _frmMain.IO.Traduci("msg18", "Nuovo intervento") : _frmMain.IO.Traduci("msg19", "Modifica intervento"));
		}

		private void frmAperturaIntervento_VisibleChanged(object sender, System.EventArgs e)
		{
			// Alla prima apertura i dati sono caricati da Load, dopo le combo.
			if (this.Visible && this.cboTipo.DataSource != null)
				CaricaDati();
		}

		#region Bottoni
		private void btnConferma_Click(object sender, System.EventArgs e)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			// Exactly one vehicle row with an id other than empty or "0" is required.
			if (DS.tblVeicoli.Rows.Count != 1 || DS.tblVeicoli.Rows[0]["idVeicolo"].ToString() == "" || DS.tblVeicoli.Rows[0]["idVeicolo"].ToString() == "0")
			{
				MessageBox.Show(IO.Traduci("Er5", "Nessun Veicolo selezionato"));
				return;
			}
			string idVeicolo = DS.tblVeicoli.Rows[0]["idVeicolo"].ToString();

			DataRow R;
			// In edit mode with exactly the loaded row present, that row is updated in place;
			// otherwise NewRow gives a detached row that is not added to tblInterventi.
			if (_ModalitaNuovo || DS.tblInterventi.Rows.Count != 1)
				R = DS.tblInterventi.NewRow();
			else
				R = DS.tblInterventi.Rows[0];
			R["idveicolo"] = Convert.ToInt32(idVeicolo);
			R["km"] = this.txtKm.Text.Trim();
			// An empty selection is stored as 0.
			R["idTipoIntervento"] = ValoreCombo(this.cboTipo);
			R["idProbsegnalato"] = ValoreCombo(this.cboSegnalato);
			R["Noteprobsegnalato"] = this.txtSegnalato.Text.Trim();
			R["idProbRiscontrato"] = ValoreCombo(this.cboRiscontrato);
			R["noteprobRiscontrato"] = this.txtRiscontrato.Text.Trim();
			R["idprobRisolto"] = ValoreCombo(this.cboRisolto);
			R["NoteProbRisolto"] = this.txtRisolto.Text.Trim();
			R["stato"] = 1;

			string idIntervento;
			if (_ModalitaNuovo)
			{
				// The new id comes back from InsertNewIntervent; 0 means failure, with the text in
				// IO.Errore.
				int id = IO.InsertNewIntervent(R);
				if (id == 0)
				{
					MessageBox.Show(IO.Errore);
					return;
				}
				idIntervento = id.ToString();
			}
			else
			{
				if (!IO.UpdateIntervento(R))
				{
					MessageBox.Show(IO.Errore);
					return;
				}
				// In edit mode the id is the one the caller set, not read from the row.
				idIntervento = _intervento;
			}

			// L'intervento diventa quello attivo (stato 1) del veicolo.
			IO.AggiornaIntervento(idVeicolo, idIntervento);
			if (IO.Status != InputOutput.StatusClassIO.Ok)
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			ScriviIntervento(IO, idIntervento);
			// The main form closes after ScriviIntervento even if that method returned early.
			_frmMain.Close();
		}

		/// <summary>
		/// Dalla modalità 7 annullare vuol dire nessun intervento: stato -5 e uscita.
		/// </summary>
		private void btnAnnulla_Click(object sender, System.EventArgs e)
		{
			// Only when the main form was launched in mode 7 does cancelling end the program;
			// otherwise the form is just hidden and can be shown again, which reloads it.
			if (_frmMain.FormLanciato == "7")
			{
				InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
				IO.Status = InputOutput.StatusClassIO.Cancel;
				IO.WriteFileLogo();
				_frmMain.Close();
				return;
			}
			this.Hide();
		}
		#endregion

		#region Data Layer
		/// <summary>
		/// Scrive l'id dell'intervento nel file del veicolo e lo stato 0.
		/// </summary>
		private void ScriviIntervento(InputOutput IO, string idIntervento)
		{
			// A null table means the vehicle file could not be read: nothing is written and the
			// status stays as it was.
			System.Collections.Hashtable HT = IO.ReadVeicleFromXML();
			if (HT == null)
				return;
			HT["idintervento"] = idIntervento;
			IO.WriteFileVeicleToXML(HT);
			if (IO.Status == InputOutput.StatusClassIO.Error)
				return;
			// The in-memory vehicle row gets the new id only after the file was written without
			// error.
			DS.tblVeicoli.Rows[0]["idIntervento"] = Convert.ToInt32(idIntervento);
			// The status is set to Ok just before WriteFileLogo so the written status reports
			// success.
			IO.Status = InputOutput.StatusClassIO.Ok;
			IO.WriteFileLogo();
		}

		private void CaricaDati()
		{
			if (DS.tblVeicoli.Rows.Count > 0)
			{
				DataRow V = DS.tblVeicoli.Rows[0];
				this.lblVeicolo.Text = V["Targa"].ToString() + "\n" + V["Marca"].ToString() + " - " + V["Modello"].ToString() + " - " + V["Motorizzazione"].ToString();
			}
			// Only text boxes are emptied; the combos keep their current selection.
			foreach (Control C in this.groupBox2.Controls)
			{
				if (C is TextBox)
					C.Text = "";
			}

			// Cleared first so the row count below reflects only this intervention; in new mode
			// the table stays empty, so Confirm builds a new row.
			DS.tblInterventi.Clear();
			int id;
			if (_ModalitaNuovo || !int.TryParse(_intervento, out id))
				return;

			OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM tblInterventi WHERE idIntervento = ?", _frmMain.GblConn);
			da.SelectCommand.Parameters.Add(new OleDbParameter("idIntervento", OleDbType.Integer, 0, "idIntervento"));
			da.SelectCommand.Parameters[0].Value = id;
			try
			{
				da.Fill(DS, "tblInterventi");
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
				return;
			}
			finally
			{
				da.Dispose();
			}
			// An id not found leaves the fields empty.
			if (DS.tblInterventi.Rows.Count != 1)
				return;
			DataRow R = DS.tblInterventi.Rows[0];
			this.txtKm.Text = R["km"].ToString();
			ImpostaCombo(this.cboTipo, R["idTipoIntervento"]);
			ImpostaCombo(this.cboSegnalato, R["idProbsegnalato"]);
			this.txtSegnalato.Text = R["Noteprobsegnalato"].ToString();
			ImpostaCombo(this.cboRiscontrato, R["idProbRiscontrato"]);
			this.txtRiscontrato.Text = R["noteprobRiscontrato"].ToString();
			ImpostaCombo(this.cboRisolto, R["idprobRisolto"]);
			this.txtRisolto.Text = R["NoteProbRisolto"].ToString();
		}

		/// <summary>
		/// Descrizioni nella lingua attiva; se la lingua non ne ha, quelle inglesi (2057).
		/// </summary>
		private void CaricaCombo(ComboBox Combo, string Tabella, string sql)
		{
			// Two passes: with LinguaDefaut 1040 and no rows the query runs again for 2057; the
			// loop stops at the first language that returns rows, and if both are empty the combo
			// is bound to an empty table.
			foreach (int lcid in new int[] {_frmMain.LinguaDefaut, 2057})
			{
				OleDbDataAdapter da = new OleDbDataAdapter(sql, _frmMain.GblConn);
				da.SelectCommand.Parameters.Add(new OleDbParameter("LCID", OleDbType.Integer, 0, "LCID"));
				da.SelectCommand.Parameters[0].Value = lcid;
				try
				{
					// Fill adds to existing rows, so the table is emptied to hold only the rows of
					// the current language.
					if (DSTabelle.Tables[Tabella] != null)
						DSTabelle.Tables[Tabella].Clear();
					da.Fill(DSTabelle, Tabella);
				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message);
					// On error the combo stays unbound, so ImpostaCombo skips it and ValoreCombo
					// returns 0.
					return;
				}
				finally
				{
					da.Dispose();
				}
				if (DSTabelle.Tables[Tabella].Rows.Count > 0)
					break;
			}
			Combo.DataSource = DSTabelle.Tables[Tabella];
			Combo.DisplayMember = "Descrizione";
			Combo.ValueMember = "id";
		}

		private void ImpostaCombo(ComboBox Combo, object Valore)
		{
			// DBNull, or an id with no matching row, leaves the selection as it was.
			if (Combo.DataSource == null || Valore == DBNull.Value)
				return;
			DataTable T = (DataTable)Combo.DataSource;
			for (int i = 0; i < T.Rows.Count; i++)
			{
				// Ids are compared as strings so an Int32 value matches whatever numeric type the
				// lookup column holds.
				if (T.Rows[i]["id"].ToString() == Valore.ToString())
				{
					Combo.SelectedIndex = i;
					return;
				}
			}
		}

		private int ValoreCombo(ComboBox Combo)
		{
			return (Combo.SelectedValue == null ? 0 : Convert.ToInt32(Combo.SelectedValue));
		}
		#endregion
	}
}
