/*
 * Shows a fixed-size, always-on-top notice saying that the chosen vehicle has no model pathid and
 * the model must be selected again. The constructor builds the label and button, then sets the
 * title, message and button text through Traduzioni. btnOk carries DialogResult.OK and is the
 * AcceptButton, so Enter or a click closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelmeLin
{
	/// <summary>
	/// Messaggio mostrato dalla ricerca quando il veicolo scelto non ha un pathid: il modello va
	/// selezionato di nuovo prima di confermare.
	/// </summary>
	public class frmMsg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessaggio;
		private System.Windows.Forms.Button btnOk;
		private System.ComponentModel.Container components = null;

		public frmMsg()
		{
			// This call must come first because it creates lblMessaggio and btnOk; setting their
			// Text before it would hit null fields.
			InitializeComponent();

			Traduzioni T=new Traduzioni();
			this.Text=T.Traduci("cl2","Attenzione");
			this.lblMessaggio.Text=T.Traduci("msg30","Il veicolo selezionato non ha un modello associato (pathid mancante). Selezionare di nuovo il modello del veicolo e ripetere la ricerca.");
			this.btnOk.Text=T.Traduci("msg31","OK");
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
			this.lblMessaggio = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessaggio
			// 
			this.lblMessaggio.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMessaggio.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.lblMessaggio.Location = new System.Drawing.Point(16, 16);
			this.lblMessaggio.Name = "lblMessaggio";
			this.lblMessaggio.Size = new System.Drawing.Size(360, 72);
			this.lblMessaggio.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(152, 96);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(88, 26);
			this.btnOk.TabIndex = 1;
			// 
			// frmMsg
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.ClientSize = new System.Drawing.Size(392, 134);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblMessaggio);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMsg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
