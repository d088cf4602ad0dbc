/*
 * Shows a modal message made of a picture, text and an OK button; callers set the text through
 * setMessage and the picture through the public pictureBox2 before showing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SetupLauncher
{
	/// <summary>
	/// Finestra modale dei messaggi del launcher: un'immagine (pictureBox2, impostata dal chiamante
	/// da imageList2), il testo e il bottone OK.
	/// </summary>
	public class MyMessageBox : System.Windows.Forms.Form
	{
		public System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label labelMessaggio;
		private System.Windows.Forms.Button buttonOK;

		public MyMessageBox()
		{
			InitializeComponent();
		}

		public void setMessage(string message)
		{
			this.labelMessaggio.Text = message;
		}

		/// <summary>
		/// With ControlBox off, OK is the only way to close, by click or by Enter through
		/// AcceptButton, and its DialogResult ends a ShowDialog call with OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelMessaggio = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(12, 12);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(80, 136);
			this.pictureBox2.TabStop = false;
			// 
			// labelMessaggio
			// 
			this.labelMessaggio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.labelMessaggio.Location = new System.Drawing.Point(104, 12);
			this.labelMessaggio.Name = "labelMessaggio";
			this.labelMessaggio.Size = new System.Drawing.Size(336, 136);
			this.labelMessaggio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(184, 160);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			// 
			// MyMessageBox
			// 
			this.AcceptButton = this.buttonOK;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(456, 196);
			this.ControlBox = false;
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelMessaggio);
			this.Controls.Add(this.pictureBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MyMessageBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SetupLauncher";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
