/*
 * Collects images captured by an outside program as material of an intervention. Each call to
 * SalvaImmagineCatturata finds the configured PathImage folder, takes the first Cattura.* file
 * there, saves it again as JPEG under a name built from plate, intervention and time, shows a
 * thumbnail and deletes the capture. When idIntervento is a number the file name is also recorded
 * in tblMateriali. The owner sets idIntervento before captures arrive, and the status label
 * reports each outcome.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PelmeLin
{
	/// <summary>
	/// Nuovo materiale (immagine) per l'intervento. Il programma di acquisizione esterno salva il
	/// fotogramma in PathImage con nome Cattura.* e avvisa la finestra principale con WM_COPYDATA;
	/// la finestra principale chiama SalvaImmagineCatturata, che salva l'immagine in PathImage con
	/// il nome targa_intervento_data.jpg.
	/// </summary>
	public class NuovoMateriale : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblIstruzioni;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ListBox lstImmagini;
		private System.Windows.Forms.Label lblStato;
		private System.Windows.Forms.Button btnChiudi;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The main form supplies translations (IO), image helpers (df), the plate and the shared
		/// connection.
		/// </summary>
		private frmMainSe _frmMain;
		/// <summary>
		/// An empty value puts "0" in the file name and adds no database row.
		/// </summary>
		private string _idIntervento = "";
		private string _UltimaImmagine = "";

		public NuovoMateriale(frmMainSe Frm)
		{
			InitializeComponent();
			_frmMain = Frm;
			this.lblIstruzioni.Text = _frmMain.IO.Traduci("mat1", "Acquisire l'immagine con il programma di acquisizione: l'immagine ricevuta viene salvata tra i materiali dell'intervento.");
			this.btnChiudi.Text = _frmMain.IO.Traduci("mat2", "Chiudi");
			this.groupBox1.Text = _frmMain.IO.Traduci("mat3", "Immagini salvate");
		}

		/// <summary>
		/// Intervento a cui appartengono le immagini (compare nel nome del file).
		/// </summary>
		public string idIntervento
		{
			get { return _idIntervento; }
			set { _idIntervento = value; }
		}

		/// <summary>
		/// Percorso completo dell'ultima immagine salvata ("" se nessuna).
		/// </summary>
		public string UltimaImmagine
		{
			get { return _UltimaImmagine; }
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
			this.lblIstruzioni = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lstImmagini = new System.Windows.Forms.ListBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblStato = new System.Windows.Forms.Label();
			this.btnChiudi = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblIstruzioni
			// 
			this.lblIstruzioni.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.lblIstruzioni.Location = new System.Drawing.Point(8, 8);
			this.lblIstruzioni.Name = "lblIstruzioni";
			this.lblIstruzioni.Size = new System.Drawing.Size(624, 32);
			this.lblIstruzioni.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lstImmagini);
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox1.Location = new System.Drawing.Point(8, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(624, 360);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// lstImmagini
			// 
			this.lstImmagini.Location = new System.Drawing.Point(8, 20);
			this.lstImmagini.Name = "lstImmagini";
			this.lstImmagini.Size = new System.Drawing.Size(200, 329);
			this.lstImmagini.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Gainsboro;
			this.pictureBox1.Location = new System.Drawing.Point(216, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(400, 300);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// lblStato
			// 
			this.lblStato.Location = new System.Drawing.Point(8, 420);
			this.lblStato.Name = "lblStato";
			this.lblStato.Size = new System.Drawing.Size(504, 26);
			this.lblStato.TabIndex = 2;
			// 
			// btnChiudi
			// 
			this.btnChiudi.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.btnChiudi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChiudi.Location = new System.Drawing.Point(536, 420);
			this.btnChiudi.Name = "btnChiudi";
			this.btnChiudi.Size = new System.Drawing.Size(96, 26);
			this.btnChiudi.TabIndex = 3;
			this.btnChiudi.Click += new System.EventHandler(this.btnChiudi_Click);
			// 
			// NuovoMateriale
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.ClientSize = new System.Drawing.Size(640, 456);
			this.Controls.Add(this.btnChiudi);
			this.Controls.Add(this.lblStato);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblIstruzioni);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NuovoMateriale";
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler(this.NuovoMateriale_Activated);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void NuovoMateriale_Activated(object sender, System.EventArgs e)
		{
			// Runs on every activation so the main form's titles follow whichever child form is in
			// front.
			_frmMain.lblTitolo.Text = _frmMain.IO.Traduci("mat4", "MATERIALI");
			_frmMain.lblSubTitolo.Text = _frmMain.IO.Traduci("mat5", "Nuovo materiale");
		}

		/// <summary>
		/// Salva in PathImage l'immagine lasciata dal programma di acquisizione (PathImage/Cattura.*)
		/// e ne mostra l'anteprima. Il file di acquisizione viene rimosso dopo il salvataggio, così
		/// che ogni messaggio salvi una sola immagine.
		/// </summary>
		public void SalvaImmagineCatturata()
		{
			string Cartella = System.Configuration.ConfigurationSettings.AppSettings["PathImage"].ToString();
			// Come verfyPath di frmMainSe: un percorso senza unità è relativo all'eseguibile.
			if (Cartella.LastIndexOf(":") <= 0 && !Path.IsPathRooted(Cartella))
				Cartella = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), Cartella);

			// Only the first match is used; any other Cattura files stay in the folder.
			FileInfo[] catture = new DirectoryInfo(Cartella).GetFiles("Cattura.*");
			if (catture.Length == 0 || !_frmMain.df.ControllaImmagine(catture[0].FullName))
			{
				this.lblStato.Text = _frmMain.IO.Traduci("mat6", "Nessuna immagine acquisita");
				return;
			}

			// With plate AB123CD and intervention 42 the name is AB123CD_42_ followed by 14 digits
			// of yyyyMMddHHmmss; an empty plate gives "materiale".
			string NomeFile = (_frmMain.Targa == "" ? "materiale" : _frmMain.Targa) + "_" + (_idIntervento == "" ? "0" : _idIntervento) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + ".jpg";
			string FileImmagine = Path.Combine(Cartella, NomeFile);
			try
			{
				// The using block disposes the image, which releases the lock Image.FromFile keeps
				// on the file, so the Delete below can succeed; the thumbnail is made before that.
				using (Image Immagine = Image.FromFile(catture[0].FullName))
				{
					Immagine.Save(FileImmagine, ImageFormat.Jpeg);
					this.pictureBox1.Image = _frmMain.df.ThumbNailImage(Immagine, this.pictureBox1.Width, this.pictureBox1.Height);
				}
				// Deleting the capture means the next message cannot save the same frame again; if
				// saving fails the capture stays and the error is shown.
				File.Delete(catture[0].FullName);
			}
			catch (Exception exc)
			{
				this.lblStato.Text = exc.Message;
				return;
			}
			// The last image and the list change as soon as the file is saved, even if the
			// database insert below then fails.
			_UltimaImmagine = FileImmagine;
			this.lstImmagini.Items.Add(NomeFile);

			// Il materiale resta legato all'intervento (DeleteIntervento lo controlla).
			int id;
			if (int.TryParse(_idIntervento, out id))
			{
				try
				{
					// The shared connection is opened only when closed and is left open
					// afterwards.
					if (_frmMain.GblConn.State == ConnectionState.Closed)
						_frmMain.GblConn.Open();
					// OleDb parameters are positional, so the three Add calls must stay in the
					// order of the question marks.
					OleDbCommand myC = new OleDbCommand("INSERT INTO tblMateriali (IDIntervento, Descrizione, NomeFile) VALUES (?, ?, ?)", _frmMain.GblConn);
					myC.Parameters.Add(new OleDbParameter("IDIntervento", OleDbType.Integer, 0, "IDIntervento"));
					myC.Parameters.Add(new OleDbParameter("Descrizione", OleDbType.VarWChar, 255, "Descrizione"));
					myC.Parameters.Add(new OleDbParameter("NomeFile", OleDbType.VarWChar, 255, "NomeFile"));
					myC.Parameters[0].Value = id;
					myC.Parameters[1].Value = _frmMain.IO.Traduci("mat8", "Immagine acquisita");
					myC.Parameters[2].Value = NomeFile;
					myC.ExecuteNonQuery();
				}
				catch (Exception exc)
				{
					this.lblStato.Text = exc.Message;
					return;
				}
			}
			this.lblStato.Text = _frmMain.IO.Traduci("mat7", "Immagine salvata: ") + NomeFile;
		}

		private void btnChiudi_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
