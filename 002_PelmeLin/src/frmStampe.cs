/*
 * Shows a prepared XML file as HTML and prints it. The constructor works out the file path, Load
 * calls PreparaHtml and points the embedded browser at the result, and the print button opens the
 * browser's print dialog. PreparaHtml finds the file's xml-stylesheet instruction, runs that
 * stylesheet and writes a .htm file beside the XML; FileHtml exposes that path after Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;

namespace PelmeLin
{
	/// <summary>
	/// Anteprima di stampa: il file XML preparato (ordine, prova, manutenzione, scheda generale)
	/// viene trasformato con il foglio di stile indicato nella sua istruzione xml-stylesheet,
	/// mostrato nel browser e stampato.
	/// </summary>
	public class frmStampe : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelBottoni;
		private System.Windows.Forms.Button btnStampa;
		private System.Windows.Forms.Button btnChiudi;
		private System.Windows.Forms.Label lblFile;
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		private System.ComponentModel.Container components = null;

		private string _FileStampa = "";
		/// <summary>
		/// Set by Load; it stays empty if PreparaHtml throws.
		/// </summary>
		private string _FileHtml = "";

		/// <summary>
		/// Un nome relativo è cercato prima nella cartella dell'eseguibile (dove lo scrive la
		/// modalità 5) e poi nella cartella corrente.
		/// </summary>
		public frmStampe(string FileStampa)
		{
			InitializeComponent();

			string PathExe = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
			// For example, "scheda.xml" is taken from the executable's folder if it exists there;
			// otherwise GetFullPath resolves it against the current directory, even if it is
			// missing there too, and Load then reports the error.
			if (Path.IsPathRooted(FileStampa) || !File.Exists(Path.Combine(PathExe, FileStampa)))
				_FileStampa = Path.GetFullPath(FileStampa);
			else
				_FileStampa = Path.Combine(PathExe, FileStampa);

			Traduzioni T = new Traduzioni();
			this.Text = T.Traduci("stp1", "Stampa");
			this.btnStampa.Text = T.Traduci("stp2", "Stampa");
			this.btnChiudi.Text = T.Traduci("stp3", "Chiudi");
			this.lblFile.Text = _FileStampa;
		}

		/// <summary>
		/// Il file HTML prodotto dal foglio di stile (vuoto finché non è stato creato).
		/// </summary>
		public string FileHtml
		{
			get { return _FileHtml; }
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
			this.panelBottoni = new System.Windows.Forms.Panel();
			this.btnStampa = new System.Windows.Forms.Button();
			this.btnChiudi = new System.Windows.Forms.Button();
			this.lblFile = new System.Windows.Forms.Label();
			this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
			this.panelBottoni.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottoni
			// 
			this.panelBottoni.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.panelBottoni.Controls.Add(this.lblFile);
			this.panelBottoni.Controls.Add(this.btnChiudi);
			this.panelBottoni.Controls.Add(this.btnStampa);
			this.panelBottoni.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottoni.Name = "panelBottoni";
			this.panelBottoni.Size = new System.Drawing.Size(792, 40);
			this.panelBottoni.TabIndex = 1;
			// 
			// btnStampa
			// 
			this.btnStampa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStampa.Location = new System.Drawing.Point(8, 7);
			this.btnStampa.Name = "btnStampa";
			this.btnStampa.Size = new System.Drawing.Size(96, 26);
			this.btnStampa.TabIndex = 0;
			this.btnStampa.Click += new System.EventHandler(this.btnStampa_Click);
			// 
			// btnChiudi
			// 
			this.btnChiudi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChiudi.Location = new System.Drawing.Point(112, 7);
			this.btnChiudi.Name = "btnChiudi";
			this.btnChiudi.Size = new System.Drawing.Size(96, 26);
			this.btnChiudi.TabIndex = 1;
			this.btnChiudi.Click += new System.EventHandler(this.btnChiudi_Click);
			// 
			// lblFile
			// 
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFile.Location = new System.Drawing.Point(224, 12);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(560, 18);
			this.lblFile.TabIndex = 2;
			// 
			// axWebBrowser1
			// 
			this.axWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowser1.Name = "axWebBrowser1";
			this.axWebBrowser1.TabIndex = 0;
			// 
			// frmStampe
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.axWebBrowser1);
			this.Controls.Add(this.panelBottoni);
			this.Name = "frmStampe";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmStampe_Load);
			this.panelBottoni.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmStampe_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Errors from loading, from the stylesheet or from the transform are shown in a
				// message box, and nothing is navigated.
				_FileHtml = PreparaHtml(_FileStampa);
				this.axWebBrowser1.Navigate(_FileHtml);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Applica il foglio di stile dell'istruzione xml-stylesheet e scrive il risultato in un
		/// file .htm accanto all'XML. Senza istruzione si mostra l'XML così com'è. Il foglio di
		/// stile è cercato accanto all'XML e poi nella cartella dell'eseguibile.
		/// </summary>
		private string PreparaHtml(string FileXml)
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, a DTD or external entities named in the XML are not fetched during
			// Load.
			doc.XmlResolver = null;
			doc.Load(FileXml);

			string href = "";
			// Only top-level nodes are scanned, and if several instructions carry an href, the
			// last one wins.
			foreach (XmlNode nodo in doc.ChildNodes)
			{
				if (nodo.NodeType == XmlNodeType.ProcessingInstruction && nodo.Name == "xml-stylesheet")
				{
					// Takes the quoted href value, so href='scheda.xsl' gives scheda.xsl.
					Match m = Regex.Match(nodo.Value, "href\\s*=\\s*['\"]([^'\"]*)['\"]");
					if (m.Success)
						href = m.Groups[1].Value;
				}
			}
			if (href == "")
				return FileXml;

			string FileXsl = Path.Combine(Path.GetDirectoryName(FileXml), href);
			// If the stylesheet is missing from the executable's folder too, xslt.Load throws and
			// Load reports it.
			if (!File.Exists(FileXsl))
				FileXsl = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), href);

			XslCompiledTransform xslt = new XslCompiledTransform();
			xslt.Load(FileXsl);
			string FileOut = Path.ChangeExtension(FileXml, ".htm");
			// Overwrites any .htm file of the same name beside the XML.
			xslt.Transform(FileXml, FileOut);
			return FileOut;
		}

		private void btnStampa_Click(object sender, System.EventArgs e)
		{
			object o = null;
			try
			{
				// PROMPTUSER opens the print dialog; the two ref arguments carry neither input nor
				// output here.
				this.axWebBrowser1.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref o, ref o);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		private void btnChiudi_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
