/*
 * Shows a vehicle search screen inside the main form, sharing the main form's DataSet so that
 * results land in its tblVeicoliPresenti table and the grid bound to it. Activation reloads the
 * list from the vehicle in row 0 of tblVeicoli, by id when that id is not "0" and otherwise by its
 * model variant. The search button filters by plate or chassis, or lists every vehicle when the
 * box is empty. Grid clicks on the Modifica or Elimina column either open the main form's edit
 * screen for that vehicle or delete it and reload the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using PelmeLin.DataS;

namespace PelmeLin
{
	public class frmVeicoliSe : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtCognome;
		private System.Windows.Forms.Button btnCerca;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblIdVeicolo;
		private frmMainSe _frmMain;
		private MGrid mGrid1;
		private System.Windows.Forms.RadioButton rbTealio;
		private System.Windows.Forms.RadioButton rbTarga;
		private PelmeLin.DataS.GlobalDs DS;

		/// <summary>
		/// The main form must be passed in. Its DataSet is stored by reference, so this form and
		/// the main form read and write the same tables.
		/// </summary>
		public frmVeicoliSe(frmMainSe frm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_frmMain=frm;
			this.DS=_frmMain.DS;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmVeicoliSe));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbTealio = new System.Windows.Forms.RadioButton();
			this.rbTarga = new System.Windows.Forms.RadioButton();
			this.txtCognome = new System.Windows.Forms.TextBox();
			this.btnCerca = new System.Windows.Forms.Button();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.lblIdVeicolo = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.mGrid1 = new PelmeLin.MGrid();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = ((string)(resources.GetObject("groupBox1.AccessibleDescription")));
			this.groupBox1.AccessibleName = ((string)(resources.GetObject("groupBox1.AccessibleName")));
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.rbTealio);
			this.groupBox1.Controls.Add(this.rbTarga);
			this.groupBox1.Controls.Add(this.txtCognome);
			this.groupBox1.Controls.Add(this.btnCerca);
			this.groupBox1.Controls.Add(this.lblIdVeicolo);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// rbTealio
			// 
			this.rbTealio.AccessibleDescription = resources.GetString("rbTealio.AccessibleDescription");
			this.rbTealio.AccessibleName = resources.GetString("rbTealio.AccessibleName");
			this.rbTealio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbTealio.Anchor")));
			this.rbTealio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbTealio.Appearance")));
			this.rbTealio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbTealio.BackgroundImage")));
			this.rbTealio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTealio.CheckAlign")));
			this.rbTealio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbTealio.Dock")));
			this.rbTealio.Enabled = ((bool)(resources.GetObject("rbTealio.Enabled")));
			this.rbTealio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbTealio.FlatStyle")));
			this.rbTealio.Font = ((System.Drawing.Font)(resources.GetObject("rbTealio.Font")));
			this.rbTealio.Image = ((System.Drawing.Image)(resources.GetObject("rbTealio.Image")));
			this.rbTealio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTealio.ImageAlign")));
			this.rbTealio.ImageIndex = ((int)(resources.GetObject("rbTealio.ImageIndex")));
			this.rbTealio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbTealio.ImeMode")));
			this.rbTealio.Location = ((System.Drawing.Point)(resources.GetObject("rbTealio.Location")));
			this.rbTealio.Name = "rbTealio";
			this.rbTealio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbTealio.RightToLeft")));
			this.rbTealio.Size = ((System.Drawing.Size)(resources.GetObject("rbTealio.Size")));
			this.rbTealio.TabIndex = ((int)(resources.GetObject("rbTealio.TabIndex")));
			this.rbTealio.Text = resources.GetString("rbTealio.Text");
			this.rbTealio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTealio.TextAlign")));
			this.rbTealio.Visible = ((bool)(resources.GetObject("rbTealio.Visible")));
			// 
			// rbTarga
			// 
			this.rbTarga.AccessibleDescription = resources.GetString("rbTarga.AccessibleDescription");
			this.rbTarga.AccessibleName = resources.GetString("rbTarga.AccessibleName");
			this.rbTarga.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbTarga.Anchor")));
			this.rbTarga.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbTarga.Appearance")));
			this.rbTarga.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbTarga.BackgroundImage")));
			this.rbTarga.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTarga.CheckAlign")));
			this.rbTarga.Checked = true;
			this.rbTarga.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbTarga.Dock")));
			this.rbTarga.Enabled = ((bool)(resources.GetObject("rbTarga.Enabled")));
			this.rbTarga.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbTarga.FlatStyle")));
			this.rbTarga.Font = ((System.Drawing.Font)(resources.GetObject("rbTarga.Font")));
			this.rbTarga.Image = ((System.Drawing.Image)(resources.GetObject("rbTarga.Image")));
			this.rbTarga.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTarga.ImageAlign")));
			this.rbTarga.ImageIndex = ((int)(resources.GetObject("rbTarga.ImageIndex")));
			this.rbTarga.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbTarga.ImeMode")));
			this.rbTarga.Location = ((System.Drawing.Point)(resources.GetObject("rbTarga.Location")));
			this.rbTarga.Name = "rbTarga";
			this.rbTarga.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbTarga.RightToLeft")));
			this.rbTarga.Size = ((System.Drawing.Size)(resources.GetObject("rbTarga.Size")));
			this.rbTarga.TabIndex = ((int)(resources.GetObject("rbTarga.TabIndex")));
			this.rbTarga.TabStop = true;
			this.rbTarga.Text = resources.GetString("rbTarga.Text");
			this.rbTarga.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbTarga.TextAlign")));
			this.rbTarga.Visible = ((bool)(resources.GetObject("rbTarga.Visible")));
			// 
			// txtCognome
			// 
			this.txtCognome.AccessibleDescription = resources.GetString("txtCognome.AccessibleDescription");
			this.txtCognome.AccessibleName = resources.GetString("txtCognome.AccessibleName");
			this.txtCognome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCognome.Anchor")));
			this.txtCognome.AutoSize = ((bool)(resources.GetObject("txtCognome.AutoSize")));
			this.txtCognome.BackColor = System.Drawing.Color.LightGray;
			this.txtCognome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCognome.BackgroundImage")));
			this.txtCognome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCognome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCognome.Dock")));
			this.txtCognome.Enabled = ((bool)(resources.GetObject("txtCognome.Enabled")));
			this.txtCognome.Font = ((System.Drawing.Font)(resources.GetObject("txtCognome.Font")));
			this.txtCognome.ForeColor = System.Drawing.Color.Black;
			this.txtCognome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCognome.ImeMode")));
			this.txtCognome.Location = ((System.Drawing.Point)(resources.GetObject("txtCognome.Location")));
			this.txtCognome.MaxLength = ((int)(resources.GetObject("txtCognome.MaxLength")));
			this.txtCognome.Multiline = ((bool)(resources.GetObject("txtCognome.Multiline")));
			this.txtCognome.Name = "txtCognome";
			this.txtCognome.PasswordChar = ((char)(resources.GetObject("txtCognome.PasswordChar")));
			this.txtCognome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCognome.RightToLeft")));
			this.txtCognome.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCognome.ScrollBars")));
			this.txtCognome.Size = ((System.Drawing.Size)(resources.GetObject("txtCognome.Size")));
			this.txtCognome.TabIndex = ((int)(resources.GetObject("txtCognome.TabIndex")));
			this.txtCognome.Text = resources.GetString("txtCognome.Text");
			this.txtCognome.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCognome.TextAlign")));
			this.txtCognome.Visible = ((bool)(resources.GetObject("txtCognome.Visible")));
			this.txtCognome.WordWrap = ((bool)(resources.GetObject("txtCognome.WordWrap")));
			this.txtCognome.TextChanged += new System.EventHandler(this.txtCognome_TextChanged);
			// 
			// btnCerca
			// 
			this.btnCerca.AccessibleDescription = resources.GetString("btnCerca.AccessibleDescription");
			this.btnCerca.AccessibleName = resources.GetString("btnCerca.AccessibleName");
			this.btnCerca.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCerca.Anchor")));
			this.btnCerca.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.btnCerca.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCerca.BackgroundImage")));
			this.btnCerca.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCerca.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCerca.Dock")));
			this.btnCerca.Enabled = ((bool)(resources.GetObject("btnCerca.Enabled")));
			this.btnCerca.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCerca.FlatStyle")));
			this.btnCerca.Font = ((System.Drawing.Font)(resources.GetObject("btnCerca.Font")));
			this.btnCerca.ForeColor = System.Drawing.Color.Black;
			this.btnCerca.Image = ((System.Drawing.Image)(resources.GetObject("btnCerca.Image")));
			this.btnCerca.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCerca.ImageAlign")));
			this.btnCerca.ImageIndex = ((int)(resources.GetObject("btnCerca.ImageIndex")));
			this.btnCerca.ImageList = this.imageList2;
			this.btnCerca.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCerca.ImeMode")));
			this.btnCerca.Location = ((System.Drawing.Point)(resources.GetObject("btnCerca.Location")));
			this.btnCerca.Name = "btnCerca";
			this.btnCerca.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCerca.RightToLeft")));
			this.btnCerca.Size = ((System.Drawing.Size)(resources.GetObject("btnCerca.Size")));
			this.btnCerca.TabIndex = ((int)(resources.GetObject("btnCerca.TabIndex")));
			this.btnCerca.Text = resources.GetString("btnCerca.Text");
			this.btnCerca.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCerca.TextAlign")));
			this.btnCerca.Visible = ((bool)(resources.GetObject("btnCerca.Visible")));
			this.btnCerca.Click += new System.EventHandler(this.btnCerca_Click);
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList2.ImageSize")));
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblIdVeicolo
			// 
			this.lblIdVeicolo.AccessibleDescription = resources.GetString("lblIdVeicolo.AccessibleDescription");
			this.lblIdVeicolo.AccessibleName = resources.GetString("lblIdVeicolo.AccessibleName");
			this.lblIdVeicolo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblIdVeicolo.Anchor")));
			this.lblIdVeicolo.AutoSize = ((bool)(resources.GetObject("lblIdVeicolo.AutoSize")));
			this.lblIdVeicolo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblIdVeicolo.Dock")));
			this.lblIdVeicolo.Enabled = ((bool)(resources.GetObject("lblIdVeicolo.Enabled")));
			this.lblIdVeicolo.Font = ((System.Drawing.Font)(resources.GetObject("lblIdVeicolo.Font")));
			this.lblIdVeicolo.Image = ((System.Drawing.Image)(resources.GetObject("lblIdVeicolo.Image")));
			this.lblIdVeicolo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIdVeicolo.ImageAlign")));
			this.lblIdVeicolo.ImageIndex = ((int)(resources.GetObject("lblIdVeicolo.ImageIndex")));
			this.lblIdVeicolo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblIdVeicolo.ImeMode")));
			this.lblIdVeicolo.Location = ((System.Drawing.Point)(resources.GetObject("lblIdVeicolo.Location")));
			this.lblIdVeicolo.Name = "lblIdVeicolo";
			this.lblIdVeicolo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblIdVeicolo.RightToLeft")));
			this.lblIdVeicolo.Size = ((System.Drawing.Size)(resources.GetObject("lblIdVeicolo.Size")));
			this.lblIdVeicolo.TabIndex = ((int)(resources.GetObject("lblIdVeicolo.TabIndex")));
			this.lblIdVeicolo.Text = resources.GetString("lblIdVeicolo.Text");
			this.lblIdVeicolo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblIdVeicolo.TextAlign")));
			this.lblIdVeicolo.Visible = ((bool)(resources.GetObject("lblIdVeicolo.Visible")));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.mGrid1);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// mGrid1
			// 
			this.mGrid1.AccessibleDescription = resources.GetString("mGrid1.AccessibleDescription");
			this.mGrid1.AccessibleName = resources.GetString("mGrid1.AccessibleName");
			this.mGrid1.AccessibleRole = ((System.Windows.Forms.AccessibleRole)(resources.GetObject("mGrid1.AccessibleRole")));
			this.mGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mGrid1.Anchor")));
			this.mGrid1.AutoScroll = ((bool)(resources.GetObject("mGrid1.AutoScroll")));
			this.mGrid1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mGrid1.AutoScrollMargin")));
			this.mGrid1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mGrid1.AutoScrollMinSize")));
			this.mGrid1.BackColor = System.Drawing.Color.Gainsboro;
			this.mGrid1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mGrid1.BackgroundImage")));
			this.mGrid1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mGrid1.Dock")));
			this.mGrid1.Enabled = ((bool)(resources.GetObject("mGrid1.Enabled")));
			this.mGrid1.Font = ((System.Drawing.Font)(resources.GetObject("mGrid1.Font")));
			this.mGrid1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mGrid1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mGrid1.ImeMode")));
			this.mGrid1.Location = ((System.Drawing.Point)(resources.GetObject("mGrid1.Location")));
			this.mGrid1.Name = "mGrid1";
			this.mGrid1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mGrid1.RightToLeft")));
			this.mGrid1.RowSelect = -1;
			this.mGrid1.Size = ((System.Drawing.Size)(resources.GetObject("mGrid1.Size")));
			this.mGrid1.SizeInPercent = true;
			this.mGrid1.TabIndex = ((int)(resources.GetObject("mGrid1.TabIndex")));
			this.mGrid1.Visible = ((bool)(resources.GetObject("mGrid1.Visible")));
			this.mGrid1.CurrentRowChanged += new System.EventHandler(this.mGrid1_CurrentRowChanged);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmVeicoliSe
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(229)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frmVeicoliSe";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.frmVeicoliSe_Load);
			this.Activated += new System.EventHandler(this.frmVeicoliSe_Activated);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#region BUTTON EVENTS
		/// <summary>
		/// Runs on every activation, not only the first, so the list is reloaded whenever the form
		/// comes back into focus. It needs tblVeicoli to hold at least one row.
		/// </summary>
		private void frmVeicoliSe_Activated(object sender, System.EventArgs e)
		{
			//titolo modulo
			_frmMain.lblTitolo.Text=_frmMain.IO.Traduci("msg17","VEICOLI");
			_frmMain.lblSubTitolo.Text=_frmMain.IO.Traduci("msg6","Ricerca");


			string id=DS.tblVeicoli.Rows[0]["idveicolo"].ToString();
			string modello=DS.tblVeicoli.Rows[0]["VarianteVeicolo"].ToString();
			if(id!="0")
			{
				CaricaVeicoliPresenti(3,id);//cerca veicolo
			}
			else
			{
				CaricaVeicoliPresenti(4,modello);//cerca veicolo dal modello
			}
		}
		#endregion 
		#region METHODS DESIGN
		/// <summary>
		/// Column order sets the indices used in mGrid1_CurrentRowChanged: 0 plate, 4 Modifica, 5
		/// Elimina, 6 idVeicolo (width 0, so hidden). Inserting a column here shifts those indices.
		/// </summary>
		private void frmVeicoliSe_Load(object sender, System.EventArgs e)
		{
			Traduzioni T=new Traduzioni();
			this.mGrid1.DataSource = DS;
			this.mGrid1.DataMember = "tblVeicoliPresenti";
			this.mGrid1.AddColumnTextBox(T.Traduci("grid1","Targa"),"Targa",20);
			this.mGrid1.AddColumnTextBox(T.Traduci("grid24","Telaio"),"Telaio",20);
			this.mGrid1.AddColumnTextBox(T.Traduci("grid25","Marca"),"Marca",20);
			this.mGrid1.AddColumnTextBox(T.Traduci("grid4","Modello"),"Modello",20);
			this.mGrid1.AddColumnButton(T.Traduci("grid10","Modifica"),"Modifica",4,10);
			this.mGrid1.AddColumnButton(T.Traduci("grid11","Elimina"),"Elimina",5,10);
			this.mGrid1.AddColumnTextBox("","idVeicolo",0);
			this.mGrid1.AddCreateStye();
		}
		#endregion

		#region IMMAGINI BOTTONI
		/// <summary>
		/// The string compare matches only the exact Button type, not subclasses. The handler is
		/// removed before it is added, so repeated enter/leave events don't attach it twice.
		/// </summary>
		private void btn_MouseEnter(object sender, System.EventArgs e)
		{
			if (sender.GetType().ToString() == "System.Windows.Forms.Button") 
			{
				_frmMain.lblInfo.Text = ((Button)sender).AccessibleDescription.ToString();
				((Button)sender).ForeColor = System.Drawing.Color.FromArgb(255,0,0);
				((Button)sender).Paint -= new PaintEventHandler(button_Paint);
				((Button)sender).Paint += new PaintEventHandler(button_Paint_WithBorder);
			}
		}

		private void btn_MouseLeave(object sender, System.EventArgs e)
		{
			_frmMain.lblInfo.Text="";
			if (sender.GetType().ToString() == "System.Windows.Forms.Button") 
			{
				((Button)sender).ForeColor = System.Drawing.Color.FromArgb(0,0,0);
				((Button)sender).Paint -= new PaintEventHandler(button_Paint_WithBorder);
				((Button)sender).Paint += new PaintEventHandler(button_Paint);
			}
		}

		private void button_Paint(object sender, PaintEventArgs e)
		{
			Rectangle buttonRect = ((Button)sender).ClientRectangle;
			ControlPaint.DrawBorder(e.Graphics, buttonRect,System.Drawing.Color.FromArgb(198,212,238), ButtonBorderStyle.Solid);
		}
		private void button_Paint_WithBorder(object sender, PaintEventArgs e)
		{
			Rectangle buttonRect = ((Button)sender).ClientRectangle;
			ControlPaint.DrawBorder(e.Graphics, 
				buttonRect,
				System.Drawing.Color.FromArgb(255,255,255), 
				1, 
				ButtonBorderStyle.Solid,
				System.Drawing.Color.FromArgb(255,255,255), 
				1, 
				ButtonBorderStyle.Solid,
				System.Drawing.Color.FromArgb(128,128,128), 
				1, 
				ButtonBorderStyle.Solid,
				System.Drawing.Color.FromArgb(128,128,128), 
				1, 
				ButtonBorderStyle.Solid);
		}
		#endregion

		#region METODI
		/// <summary>
		/// The tipo argument picks the filter: 1 partial plate match, 2 partial chassis match, 3
		/// exact id, 4 exact model variant, 5 no filter. Any other tipo also runs with no WHERE
		/// clause. Values "", "-" or "0" stop the load before any query, so the grid keeps its
		/// previous rows.
		/// </summary>
		private void CaricaVeicoliPresenti(int tipo, string valore)
		{
			//nn carico se manca qualcosa
			if(valore == "" || valore == "-" || valore == "0")
				return;

			string SQLSelectWhere="";
			switch(tipo)
			{
				case 1:
					// Single quotes are doubled so a quote in the text stays inside the SQL
					// literal. For example, tipo 1 with "AB1" gives WHERE tblVeicoli.targa like
					// '%AB1%'.
					SQLSelectWhere=" WHERE  tblVeicoli.targa  like '%"+valore.ToString().Replace("'","''") +"%' ";
					break;
				case 2:
					SQLSelectWhere=" WHERE  tblVeicoli.telaio  like '%"+valore.ToString().Replace("'","''") +"%' ";
					break;
				case 3:
					long idVeicolo;
					// A non-numeric id such as "12a" returns without querying, because only a
					// parsed long is put into the SQL text.
					if(!long.TryParse(valore.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out idVeicolo))
						return;
					SQLSelectWhere=" WHERE  tblVeicoli.idveicolo = "+idVeicolo.ToString(CultureInfo.InvariantCulture);
					break;
				case 4:
					SQLSelectWhere=" WHERE  tblVeicoli.VarianteVeicolo= '"+valore.ToString().Replace("'","''") +"'";
					break;
				case 5:
					SQLSelectWhere="";
					break;
				default :
					
					break;
			}

			//recupero dati veicoli
			string SQLSelect=" SELECT tblVeicoli.*,'"+_frmMain.IO.Traduci("grid11", "elimina") + "' AS Elimina ,'"+_frmMain.IO.Traduci("grid10", "modifica") + "' AS Modifica " +
				"\t FROM tblVeicoli " + SQLSelectWhere;

			// On failure the grid keeps its previous data, and the IO layer's error text is shown.
			if(!_frmMain.IO.Fill(DS, "tblVeicoliPresenti", SQLSelect, true))
			{
				MessageBox.Show(_frmMain.IO.Errore);
				return;
			}

			if(DS.tblVeicoliPresenti.Rows.Count > 0)
			{
				this.mGrid1.RowSelect = 0;
			}
		}
		#endregion

		#region GESTIONE FINESTRE
		private void btnConferma_Click(object sender, System.EventArgs e)
		{
		}
		#endregion


		/// <summary>
		/// "tutti" only serves to pass the empty-value guard, because case 5 ignores the value. The
		/// radio buttons choose plate (tipo 1) or chassis (tipo 2).
		/// </summary>
		private void btnCerca_Click(object sender, System.EventArgs e)
		{
			if(this.txtCognome.Text.ToString() == "")
			{
				CaricaVeicoliPresenti(5,"tutti");
				return;
			}

			if(this.rbTarga.Checked)
				CaricaVeicoliPresenti(1,this.txtCognome.Text.ToString());
			else
				CaricaVeicoliPresenti(2,this.txtCognome.Text.ToString());
		}

		/// <summary>
		/// A negative RowSelect means no row is current, so nothing is done.
		/// </summary>
		private void mGrid1_CurrentRowChanged(object sender, System.EventArgs e)
		{
			if(mGrid1.RowSelect < 0)
				return;

			InputOutput IO=new InputOutput(_frmMain.GblConn,_frmMain.IDProcess);


			//CANCELLAZIONE
			if(mGrid1.ColSelect == 5)//se è stata premuta la X di una riga....
			{
				if(MessageBox.Show(IO.Traduci("vei1","vuoi cancellare  la targa ") + mGrid1.getValueCell(mGrid1.RowSelect,0), IO.Traduci("cl2","Attenzione"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// The selected id and model are read from tblVeicoli before deleting, so the
					// list can be reloaded afterwards.
					string idCancellare = mGrid1.getValueCell(mGrid1.RowSelect,6);
					string idSelezionato  = DS.tblVeicoli.Rows[0]["idveicolo"].ToString();
					string modello  = DS.tblVeicoli.Rows[0]["VarianteVeicolo"].ToString();
					int ID = Convert.ToInt32(mGrid1.getValueCell(mGrid1.RowSelect,6));
					if(!IO.DeleteVeicolo(ID))//cancello
					{
						MessageBox.Show(IO.Errore);
						return;
					}
					_frmMain.caricaModello();
					MessageBox.Show(IO.Traduci("it3","operazione avvenuta con successo"));
					
					// If the deleted vehicle is the one selected in tblVeicoli, its id is reset to
					// "0". The reload then falls back to the model search, as in the Activated
					// handler.
					if(idSelezionato == idCancellare)//se è il veicolo che avevo selezionato nell'inserimento pulisco idmotorino
					{
						DS.tblVeicoli.Rows[0]["idveicolo"]="0";
						idSelezionato="";
					}
						

					//ricarico l'eventuale veicolo che ho selezionato
					if(idSelezionato!="")//ma se selezionato ho id no modello
						CaricaVeicoliPresenti(3,idSelezionato);//cerca veicolo
					else
						CaricaVeicoliPresenti(4,modello);//cerca veicolo dal modello
				}
			}

			//EDIT
			if(mGrid1.ColSelect == 4)
			{
				// Modifica is set and the vehicle id is passed before the edit form is shown or
				// brought to the front, so it opens in edit mode on that vehicle.
				_frmMain.ns.Modifica= true;
				int ID = Convert.ToInt32(mGrid1.getValueCell(mGrid1.RowSelect,6));
				_frmMain.ns.VeicoloSelezionato = ID;

				if(_frmMain.ns.Visible==true){
					_frmMain.ns.BringToFront();
				}
				else{
					_frmMain.ns.Show();
				}
			}
		}

		private void txtCognome_TextChanged(object sender, System.EventArgs e)
		{
			
		}

	}
}
