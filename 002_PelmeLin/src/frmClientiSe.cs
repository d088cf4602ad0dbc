/*
 * Keeps the customer records shown in this form, stored in the shared DS.tblClienti, and edits
 * them one at a time. Load binds the nations combo and the grid. A search fills tblClienti through
 * CaricaClienti. When the grid row changes, MostraCliente copies that row into the detail fields
 * and sets _idCliente. Save and delete act on _idCliente: 0 means the fields describe a new
 * customer, so Save inserts; any other value means Save updates that customer. PulisciCampi is the
 * one place that resets _idCliente to 0 and empties the detail fields.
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
	/// Anagrafica clienti: ricerca per cognome o ragione sociale, nuovo cliente, modifica ed
	/// eliminazione del cliente selezionato.
	/// </summary>
	public class frmClientiSe : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbCognome;
		private System.Windows.Forms.RadioButton rbRagSoc;
		private System.Windows.Forms.TextBox txtCerca;
		private System.Windows.Forms.Button btnCerca;
		private System.Windows.Forms.GroupBox groupBox2;
		private MGrid mGrid1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblCognome;
		private System.Windows.Forms.TextBox txtCognome;
		private System.Windows.Forms.Label lblNome;
		private System.Windows.Forms.TextBox txtNome;
		private System.Windows.Forms.Label lblRagSoc;
		private System.Windows.Forms.TextBox txtRagSoc;
		private System.Windows.Forms.Label lblIndirizzo;
		private System.Windows.Forms.TextBox txtIndirizzo;
		private System.Windows.Forms.Label lblCitta;
		private System.Windows.Forms.TextBox txtCitta;
		private System.Windows.Forms.Label lblProvincia;
		private System.Windows.Forms.TextBox txtProvincia;
		private System.Windows.Forms.Label lblCap;
		private System.Windows.Forms.TextBox txtCap;
		private System.Windows.Forms.Label lblNazione;
		private System.Windows.Forms.ComboBox cboNazione;
		private System.Windows.Forms.Label lblTelefono;
		private System.Windows.Forms.TextBox txtTelefono;
		private System.Windows.Forms.Label lblCellulare;
		private System.Windows.Forms.TextBox txtCellulare;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Button btnNuovo;
		private System.Windows.Forms.Button btnSalva;
		private System.Windows.Forms.Button btnElimina;
		private System.Windows.Forms.Label lblStato;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Main form that supplies the connection, the process id, the IO helper, the default
		/// nation and the title labels this form writes.
		/// </summary>
		private frmMainSe _frmMain;
		/// <summary>
		/// Same object as the main form's data set, so clearing or refilling tblClienti here
		/// changes it for every control bound to it.
		/// </summary>
		private PelmeLin.DataS.GlobalDs DS;
		/// <summary>
		/// Cliente mostrato nei campi; 0 per un cliente nuovo.
		/// </summary>
		private int _idCliente = 0;

		/// <summary>
		/// Frm must not be null, because its DS is read right away.
		/// </summary>
		public frmClientiSe(frmMainSe Frm)
		{
			InitializeComponent();
			_frmMain = Frm;
			// Come le altre maschere usa il data set della maschera principale.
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
		/// groupBox3 holds only the detail labels, text boxes and cboNazione, and PulisciCampi
		/// relies on that when it clears fields; txtCerca sits in groupBox1 and is never cleared.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbCognome = new System.Windows.Forms.RadioButton();
			this.rbRagSoc = new System.Windows.Forms.RadioButton();
			this.txtCerca = NuovoTesto("txtCerca", 248, 20, 248);
			this.btnCerca = NuovoBottone("btnCerca", 512, 17, 96);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.mGrid1 = new PelmeLin.MGrid();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblCognome = NuovaLabel("lblCognome", 8, 20, 90);
			this.txtCognome = NuovoTesto("txtCognome", 100, 20, 200);
			this.lblNome = NuovaLabel("lblNome", 316, 20, 90);
			this.txtNome = NuovoTesto("txtNome", 408, 20, 200);
			this.lblRagSoc = NuovaLabel("lblRagSoc", 8, 46, 90);
			this.txtRagSoc = NuovoTesto("txtRagSoc", 100, 46, 508);
			this.lblIndirizzo = NuovaLabel("lblIndirizzo", 8, 72, 90);
			this.txtIndirizzo = NuovoTesto("txtIndirizzo", 100, 72, 508);
			this.lblCitta = NuovaLabel("lblCitta", 8, 98, 90);
			this.txtCitta = NuovoTesto("txtCitta", 100, 98, 200);
			this.lblProvincia = NuovaLabel("lblProvincia", 316, 98, 90);
			this.txtProvincia = NuovoTesto("txtProvincia", 408, 98, 60);
			this.lblCap = NuovaLabel("lblCap", 476, 98, 90);
			this.lblCap.Size = new System.Drawing.Size(40, 18);
			this.txtCap = NuovoTesto("txtCap", 520, 98, 88);
			this.lblNazione = NuovaLabel("lblNazione", 8, 124, 90);
			this.cboNazione = new System.Windows.Forms.ComboBox();
			this.lblTelefono = NuovaLabel("lblTelefono", 316, 124, 90);
			this.txtTelefono = NuovoTesto("txtTelefono", 408, 124, 200);
			this.lblCellulare = NuovaLabel("lblCellulare", 8, 150, 90);
			this.txtCellulare = NuovoTesto("txtCellulare", 100, 150, 200);
			this.lblEmail = NuovaLabel("lblEmail", 316, 150, 90);
			this.txtEmail = NuovoTesto("txtEmail", 408, 150, 200);
			this.btnNuovo = NuovoBottone("btnNuovo", 8, 448, 96);
			this.btnSalva = NuovoBottone("btnSalva", 112, 448, 96);
			this.btnElimina = NuovoBottone("btnElimina", 216, 448, 96);
			this.lblStato = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbCognome);
			this.groupBox1.Controls.Add(this.rbRagSoc);
			this.groupBox1.Controls.Add(this.txtCerca);
			this.groupBox1.Controls.Add(this.btnCerca);
			this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(624, 52);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// rbCognome
			// 
			this.rbCognome.Checked = true;
			this.rbCognome.Location = new System.Drawing.Point(8, 20);
			this.rbCognome.Name = "rbCognome";
			this.rbCognome.Size = new System.Drawing.Size(100, 20);
			this.rbCognome.TabStop = true;
			// 
			// rbRagSoc
			// 
			this.rbRagSoc.Location = new System.Drawing.Point(112, 20);
			this.rbRagSoc.Name = "rbRagSoc";
			this.rbRagSoc.Size = new System.Drawing.Size(130, 20);
			// 
			// btnCerca
			// 
			this.btnCerca.Click += new System.EventHandler(this.btnCerca_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.mGrid1);
			this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox2.Location = new System.Drawing.Point(8, 56);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(624, 196);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// mGrid1
			// 
			this.mGrid1.BackColor = System.Drawing.Color.Gainsboro;
			this.mGrid1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mGrid1.Location = new System.Drawing.Point(8, 16);
			this.mGrid1.Name = "mGrid1";
			this.mGrid1.Size = new System.Drawing.Size(608, 172);
			this.mGrid1.SizeInPercent = true;
			this.mGrid1.CurrentRowChanged += new System.EventHandler(this.mGrid1_CurrentRowChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblCognome, this.txtCognome, this.lblNome, this.txtNome, this.lblRagSoc, this.txtRagSoc,
				this.lblIndirizzo, this.txtIndirizzo, this.lblCitta, this.txtCitta, this.lblProvincia, this.txtProvincia,
				this.lblCap, this.txtCap, this.lblNazione, this.cboNazione, this.lblTelefono, this.txtTelefono,
				this.lblCellulare, this.txtCellulare, this.lblEmail, this.txtEmail});
			this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox3.Location = new System.Drawing.Point(8, 256);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(624, 184);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// cboNazione
			// 
			this.cboNazione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNazione.Location = new System.Drawing.Point(100, 124);
			this.cboNazione.Name = "cboNazione";
			this.cboNazione.Size = new System.Drawing.Size(200, 21);
			// 
			// btnNuovo, btnSalva, btnElimina
			// 
			this.btnNuovo.Click += new System.EventHandler(this.btnNuovo_Click);
			this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
			this.btnElimina.Click += new System.EventHandler(this.btnElimina_Click);
			// 
			// lblStato
			// 
			this.lblStato.Location = new System.Drawing.Point(320, 452);
			this.lblStato.Name = "lblStato";
			this.lblStato.Size = new System.Drawing.Size(312, 20);
			// 
			// frmClientiSe
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.lblStato);
			this.Controls.Add(this.btnElimina);
			this.Controls.Add(this.btnSalva);
			this.Controls.Add(this.btnNuovo);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmClientiSe";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmClientiSe_Load);
			this.Activated += new System.EventHandler(this.frmClientiSe_Activated);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmClientiSe_Load(object sender, System.EventArgs e)
		{
			Traduzioni T = new Traduzioni();
			this.groupBox1.Text = T.Traduci("cli1", "Ricerca");
			this.rbCognome.Text = T.Traduci("cli2", "Cognome");
			this.rbRagSoc.Text = T.Traduci("cli3", "Ragione sociale");
			this.btnCerca.Text = T.Traduci("cli4", "Cerca");
			this.groupBox2.Text = T.Traduci("cli5", "Clienti");
			this.groupBox3.Text = T.Traduci("cli6", "Dati cliente");
			this.lblCognome.Text = T.Traduci("cli2", "Cognome");
			this.lblNome.Text = T.Traduci("cli7", "Nome");
			this.lblRagSoc.Text = T.Traduci("cli3", "Ragione sociale");
			this.lblIndirizzo.Text = T.Traduci("cli8", "Indirizzo");
			this.lblCitta.Text = T.Traduci("cli9", "Città");
			this.lblProvincia.Text = T.Traduci("cli10", "Provincia");
			this.lblCap.Text = T.Traduci("cli11", "CAP");
			this.lblNazione.Text = T.Traduci("cli12", "Nazione");
			this.lblTelefono.Text = T.Traduci("cli13", "Telefono");
			this.lblCellulare.Text = T.Traduci("cli14", "Cellulare");
			this.lblEmail.Text = T.Traduci("cli15", "E-mail");
			this.btnNuovo.Text = T.Traduci("cli16", "Nuovo");
			this.btnSalva.Text = T.Traduci("cli17", "Salva");
			this.btnElimina.Text = T.Traduci("grid11", "Elimina");

			// Le nazioni non dipendono da valori inseriti dall'utente.
			if (_frmMain.IO.Fill(DS, "tblNazioni", "SELECT IDNazione, Descrizione FROM tblNazioni ORDER BY Descrizione", true))
			{
				// If Fill fails the combo stays unbound. MostraCliente and PulisciCampi then skip
				// setting the nation, and Save falls back to NazioneDefault because SelectedValue
				// is null.
				this.cboNazione.DataSource = DS.Tables["tblNazioni"];
				this.cboNazione.DisplayMember = "Descrizione";
				this.cboNazione.ValueMember = "IDNazione";
			}

			this.mGrid1.DataSource = DS;
			this.mGrid1.DataMember = "tblClienti";
			// Indice 5 = idCliente, nascosto.
			this.mGrid1.AddColumnTextBox(T.Traduci("cli2", "Cognome"), "Cognome", 25);
			this.mGrid1.AddColumnTextBox(T.Traduci("cli7", "Nome"), "Nome", 20);
			this.mGrid1.AddColumnTextBox(T.Traduci("cli3", "Ragione sociale"), "Ragione Sociale", 25);
			this.mGrid1.AddColumnTextBox(T.Traduci("cli9", "Città"), "Citta", 15);
			this.mGrid1.AddColumnTextBox(T.Traduci("cli13", "Telefono"), "Telefono", 15);
			// A width of 0 hides the id column. Adding or moving a column before it changes the
			// index that mGrid1_CurrentRowChanged reads.
			this.mGrid1.AddColumnTextBox("", "idCliente", 0);
			this.mGrid1.AddCreateStye();
			// Il fuoco iniziale non va alla griglia: la DataGrid di Mono entra in modifica sulla riga
			// corrente e si rompe quando le righe vengono ricaricate.
			this.ActiveControl = this.txtCerca;
			// Starts with _idCliente at 0, so a Save before any selection inserts a new customer.
			PulisciCampi();
		}

		private void frmClientiSe_Activated(object sender, System.EventArgs e)
		{
			// Runs every time the form is activated, so the main form's titles follow whichever
			// child form has focus.
			_frmMain.lblTitolo.Text = _frmMain.IO.Traduci("msg13", "CLIENTI");
			_frmMain.lblSubTitolo.Text = _frmMain.IO.Traduci("msg6", "Ricerca");
		}

		#region Bottoni
		private void btnCerca_Click(object sender, System.EventArgs e)
		{
			// The text is trimmed first, so blank or space-only input lists every customer (tipo
			// 5). Otherwise the radio buttons choose between a surname match (1) and a
			// company-name match (2).
			if (this.txtCerca.Text.Trim() == "")
				CaricaClienti(5, "");
			else if (this.rbCognome.Checked)
				CaricaClienti(1, this.txtCerca.Text.Trim());
			else
				CaricaClienti(2, this.txtCerca.Text.Trim());
		}

		private void btnNuovo_Click(object sender, System.EventArgs e)
		{
			// Clearing sets _idCliente to 0, so the next Save inserts instead of overwriting the
			// customer shown before.
			PulisciCampi();
			this.txtCognome.Focus();
		}

		/// <summary>
		/// Un cliente nuovo (_idCliente 0) viene inserito solo se non ne esiste già uno con lo
		/// stesso cognome e nome (o con la stessa ragione sociale quando il cognome è vuoto).
		/// I nomi sono salvati in maiuscolo, come li cercano ReadDataClient e ReadDataRagSoc.
		/// </summary>
		private void btnSalva_Click(object sender, System.EventArgs e)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			string Cognome = this.txtCognome.Text.Trim().ToUpper();
			string Nome = this.txtNome.Text.Trim().ToUpper();
			string RagSoc = this.txtRagSoc.Text.Trim().ToUpper();
			// At least one of surname or company name is required; a row with only a company name
			// is accepted.
			if (Cognome == "" && RagSoc == "")
			{
				MessageBox.Show(IO.Traduci("cli18", "Inserire il cognome o la ragione sociale"));
				return;
			}

			// NewRow only borrows the tblClienti schema. The row is never added to the table; it
			// just carries the values to InsertNewCliente or UpdateCliente.
			DataRow R = DS.tblClienti.NewRow();
			R["idCliente"] = _idCliente;
			R["Cognome"] = Cognome;
			R["Nome"] = Nome;
			R["Ragione Sociale"] = RagSoc;
			R["Indirizzo"] = this.txtIndirizzo.Text.Trim();
			R["Citta"] = this.txtCitta.Text.Trim();
			R["Provincia"] = this.txtProvincia.Text.Trim();
			R["Cap"] = this.txtCap.Text.Trim();
			// SelectedValue is null when the combo is unbound or has no selection; NazioneDefault
			// is used then.
			R["Nazione"] = (this.cboNazione.SelectedValue == null ? _frmMain.NazioneDefault : Convert.ToInt32(this.cboNazione.SelectedValue));
			R["Telefono"] = this.txtTelefono.Text.Trim();
			R["Cellulare"] = this.txtCellulare.Text.Trim();
			R["Email"] = this.txtEmail.Text.Trim();

			if (_idCliente == 0)
			{
				// When a surname is given, the duplicate check uses surname and first name and
				// ignores the company name. The company name is checked only when the surname is
				// empty.
				DataRow Presente = (Cognome != "" ? IO.ReadDataClient(Cognome, Nome) : IO.ReadDataRagSoc(RagSoc));
				if (Presente != null)
				{
					MessageBox.Show(IO.Traduci("cli19", "Cliente già presente in archivio"));
					return;
				}
				int id = IO.InsertNewCliente(R);
				// An id of 0 means the insert failed; _idCliente stays 0 and the message comes
				// from IO.Errore.
				if (id == 0)
				{
					MessageBox.Show(IO.Errore);
					return;
				}
				// Storing the new id makes later Saves of the same fields update this customer
				// instead of inserting it again.
				_idCliente = id;
			}
			else if (!IO.UpdateCliente(R))
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			this.lblStato.Text = IO.Traduci("it3", "operazione avvenuta con successo");
			// Reloads by id (tipo 3), so after a save the grid holds only this customer, whatever
			// the last search was.
			CaricaClienti(3, _idCliente.ToString());
		}

		/// <summary>
		/// I veicoli del cliente eliminato restano in archivio senza cliente (DeleteCliente).
		/// </summary>
		private void btnElimina_Click(object sender, System.EventArgs e)
		{
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			// _idCliente is 0 both after PulisciCampi and when no row has been shown yet.
			if (_idCliente == 0)
			{
				MessageBox.Show(IO.Traduci("Er4", "cliente non selezionato"));
				return;
			}
			// The prompt shows the text boxes as they are now, which may have been edited since
			// the row was shown.
			if (MessageBox.Show(IO.Traduci("cli20", "Eliminare il cliente ") + this.txtCognome.Text + " " + this.txtRagSoc.Text + "?", IO.Traduci("cl2", "Attenzione"), MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			if (!IO.DeleteCliente(_idCliente))
			{
				MessageBox.Show(IO.Errore);
				return;
			}
			// Clears before searching again, so _idCliente no longer points at the deleted
			// customer. The handler ignores its null arguments, and the search reuses the current
			// txtCerca text and radio choice.
			PulisciCampi();
			this.lblStato.Text = IO.Traduci("it3", "operazione avvenuta con successo");
			btnCerca_Click(null, null);
			// Il cliente del veicolo selezionato potrebbe non esistere più.
			_frmMain.caricaModello();
		}
		#endregion

		#region Griglia
		private void mGrid1_CurrentRowChanged(object sender, System.EventArgs e)
		{
			// A negative RowSelect means the grid has no current row.
			if (mGrid1.RowSelect < 0)
				return;
			int id;
			// Skips the row when the hidden id cell is empty or not numeric.
			if (!int.TryParse(mGrid1.getValueCell(mGrid1.RowSelect, 5), out id))
				return;
			MostraCliente(id);
		}
		#endregion

		#region Data Layer
		/// <summary>
		/// tipo 1 cognome che contiene il valore, 2 ragione sociale che contiene il valore,
		/// 3 id cliente, 5 tutti i clienti.
		/// </summary>
		private void CaricaClienti(int tipo, string valore)
		{
			// The adapter starts with empty command text; parameters are added first and the SQL
			// is put together before CommandText is set. For tipo 1 and 2 the value is wrapped in
			// % for a contains match, for example "ROS" becomes "%ROS%". Any tipo not listed loads
			// every customer.
			string sql = "SELECT * FROM tblClienti ";
			OleDbDataAdapter da = new OleDbDataAdapter("", _frmMain.GblConn);
			switch (tipo)
			{
				case 1:
					sql += " WHERE Cognome LIKE ? ORDER BY Cognome, Nome";
					da.SelectCommand.Parameters.Add(new OleDbParameter("Cognome", OleDbType.VarWChar, 100, "Cognome"));
					da.SelectCommand.Parameters[0].Value = "%" + valore + "%";
					break;
				case 2:
					sql += " WHERE [Ragione Sociale] LIKE ? ORDER BY [Ragione Sociale]";
					da.SelectCommand.Parameters.Add(new OleDbParameter("RagioneSociale", OleDbType.VarWChar, 100, "Ragione Sociale"));
					da.SelectCommand.Parameters[0].Value = "%" + valore + "%";
					break;
				case 3:
					sql += " WHERE idCliente = ?";
					da.SelectCommand.Parameters.Add(new OleDbParameter("idCliente", OleDbType.Integer, 0, "idCliente"));
					// Convert.ToInt32 runs outside the try block, so a non-numeric valore throws
					// here. The only caller passes _idCliente.ToString().
					da.SelectCommand.Parameters[0].Value = Convert.ToInt32(valore);
					break;
				default:
					sql += " ORDER BY Cognome, Nome";
					break;
			}
			da.SelectCommand.CommandText = sql;
			try
			{
				// Clearing first makes Fill replace rows instead of merging them. If Fill throws,
				// the table is left empty and no row is selected.
				DS.tblClienti.Clear();
				da.Fill(DS, "tblClienti");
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
			// Selects the first row only when there is one; an empty result leaves the detail
			// fields as they were.
			if (DS.tblClienti.Rows.Count > 0)
				this.mGrid1.RowSelect = 0;
		}

		private void MostraCliente(int id)
		{
			// Looks only in the rows currently loaded. If the id is not among them, neither the
			// fields nor _idCliente change.
			DataRow[] righe = DS.tblClienti.Select("idCliente = " + id.ToString());
			if (righe.Length == 0)
				return;
			DataRow R = righe[0];
			_idCliente = id;
			this.txtCognome.Text = R["Cognome"].ToString();
			this.txtNome.Text = R["Nome"].ToString();
			this.txtRagSoc.Text = R["Ragione Sociale"].ToString();
			this.txtIndirizzo.Text = R["Indirizzo"].ToString();
			this.txtCitta.Text = R["Citta"].ToString();
			this.txtProvincia.Text = R["Provincia"].ToString();
			this.txtCap.Text = R["Cap"].ToString();
			this.txtTelefono.Text = R["Telefono"].ToString();
			this.txtCellulare.Text = R["Cellulare"].ToString();
			this.txtEmail.Text = R["Email"].ToString();
			// A null nation leaves the combo on its previous selection.
			if (R["Nazione"] != DBNull.Value && this.cboNazione.DataSource != null)
				this.cboNazione.SelectedValue = R["Nazione"];
		}

		private void PulisciCampi()
		{
			_idCliente = 0;
			// Only TextBoxes in groupBox3 are emptied; the search box and the radio buttons keep
			// their values.
			foreach (Control C in this.groupBox3.Controls)
			{
				if (C is TextBox)
					C.Text = "";
			}
			if (this.cboNazione.DataSource != null)
				this.cboNazione.SelectedValue = _frmMain.NazioneDefault;
		}
		#endregion
	}
}
