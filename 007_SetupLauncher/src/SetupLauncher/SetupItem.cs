/*
 * A WinForms row that shows a caption, a 32x32 icon and a start button, which stays hidden until
 * setBtnVisible(true). Setting Installed picks the icon from the image list. The setPrg* methods
 * only store strings. A button click passes those strings to the avviaApplicazione subscribers, so
 * they must be set before the user clicks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SetupLauncher
{
	/// <summary>
	/// Riga che rappresenta un'applicazione da installare o avviare.
	/// </summary>
	public class SetupItem : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// On a click, both sender and currentBtn receive this same control, and stato is always
		/// the string "1".
		/// </summary>
		public delegate void Delegate_AvviaApplicazione(object sender, string prgName, string prgParam, String stato, SetupLauncher.SetupItem currentBtn, string prgCaption,string prgVersion);
		public event Delegate_AvviaApplicazione avviaApplicazione;

		private System.Windows.Forms.Label label_name;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel panel2;
		private String prgName;
		private String prgParam;
		private String prgCaption;
		private System.Windows.Forms.Button buttonAvvia;
		private String prgVersion;
		/// <summary>
		/// Starts false, but the constructor does not apply an icon, so the picture stays empty
		/// until Installed is assigned.
		/// </summary>
		private bool installed=false;


		/// <summary>
		/// Btn_Start replaces the designer text "Start" set in InitializeComponent, which is why
		/// InitializeComponent must run first.
		/// </summary>
		public SetupItem(String Btn_Start)
		{
			//inizializzo il Componente
			InitializeComponent();
			//abilito l'uso del Style

			Application.EnableVisualStyles();
			//abilito lo sfondo trasparente
			this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			//imposto lo sfondo per trasparente

			this.BackColor=Color.Transparent;
			//Imposto il Nome del bottone. Questa proprietà verrà resettata
			//dalla classe generator

			this.buttonAvvia.Text=Btn_Start;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Restituisce o Imposta se l'Applicazione à istallata 
		/// </summary>
		public bool Installed
		{
			// The icon is refreshed on every assignment, even when the value does not change.
			set
			{
				this.installed=value;
				installedChange();
			}
			get
			{
				return this.installed;
			}
		}

		/// <summary>
		/// Restituisce o Imposta la Picture 
		/// </summary>
		public Image ctrlImage
		{
			set
			{
				this.pictureBox1.Image=value;
			}
			get
			{
				return this.pictureBox1.Image;
			}
		}
		public bool visibleImage
		{
			set
			{
				this.pictureBox1.Visible=value;
			}
			get
			{
				return this.pictureBox1.Visible;
			}
		}
		/// <summary>
		/// getter e setter del testo visualizzato
		/// </summary>
		public string text
		{
			set
			{
				this.label_name.Text=value;
			}
			get
			{
				return this.label_name.Text;
			}
		}

		public void setText(String text)
		{
			this.label_name.Text=text;
		}
		//modifica l'immagine a seconda se l'applicazione sia stata installata
		private void installedChange()
		{
			// Images[1] marks installed and Images[0] not installed, so the image list needs at
			// least two images or the indexer throws.
			if(this.installed==true)
			{
				this.ctrlImage=this.imageList1.Images[1];
			}
			else
			{
				this.ctrlImage=imageList1.Images[0];
			}
		}
		/// <summary>
		/// This and the next three setters only store values, which are read again only in
		/// button1_Click; any value never set is passed as null.
		/// </summary>
		public void setPrgName(String prgName)
		{
			this.prgName=prgName;
		}
		public void setPrgParam(String prgParam)
		{
			this.prgParam=prgParam;
		}
		public void setPrgCaption(String prgCaption)
		{
			this.prgCaption=prgCaption;
		}
		public void setPrgVersion(string prgVersion)
		{
			this.prgVersion=prgVersion;
		}
		public void setBtnVisible(bool visible)
		{
			this.buttonAvvia.Visible=visible;
		}

		public void setBtnEnable(bool enable)
		{
			this.buttonAvvia.Enabled=enable;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SetupItem));

			//inizializzo la label
			this.label_name = new System.Windows.Forms.Label();
			//inizializzo la picture
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			//inizializzo il panel
			this.panel1 = new System.Windows.Forms.Panel();
			//inizilaizo la lista delle immagini
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);

			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonAvvia = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_name
			// 
			this.label_name.Location = new System.Drawing.Point(104, 0);
			this.label_name.Name = "label_name";
			this.label_name.Size = new System.Drawing.Size(416, 32);
			this.label_name.TabIndex = 0;
			this.label_name.Text = "Application Name";
			this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Location = new System.Drawing.Point(64, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Location = new System.Drawing.Point(64, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(528, 3);
			this.panel1.TabIndex = 2;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Location = new System.Drawing.Point(96, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1, 34);
			this.panel2.TabIndex = 3;
			// 
			// buttonAvvia
			// 
			this.buttonAvvia.BackColor = System.Drawing.Color.Transparent;
			this.buttonAvvia.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonAvvia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAvvia.Location = new System.Drawing.Point(520, 4);
			this.buttonAvvia.Name = "buttonAvvia";
			this.buttonAvvia.Size = new System.Drawing.Size(72, 24);
			this.buttonAvvia.TabIndex = 4;
			this.buttonAvvia.Text = "Start";
			this.buttonAvvia.Visible = false;
			this.buttonAvvia.Click += new System.EventHandler(this.button1_Click);
			// 
			// SetupItem
			// 
			this.Controls.Add(this.buttonAvvia);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label_name);
			this.Name = "SetupItem";
			this.Size = new System.Drawing.Size(800, 40);
			this.ResumeLayout(false);

		}
		#endregion

		//click sul bottone di avviamento 
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Exceptions thrown by subscribers are caught here and shown in a message box instead
			// of reaching the caller.
			try
			{
				if(avviaApplicazione!=null)
				{
					avviaApplicazione(this,prgName,prgParam,"1",this,prgCaption,prgVersion);
				}
			}
			catch(Exception p)
			{
				System.Windows.Forms.MessageBox.Show(p.ToString());
			}
		}


	}


}
