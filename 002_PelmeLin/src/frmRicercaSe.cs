/*
 * A search form, shown inside a host main form, for finding vehicles by plate or by customer and
 * picking one of them. Each search runs a query through the host's IO object and fills
 * tblTarghePresenti in the host's dataset, which the grid is bound to. Picking a grid row reloads
 * tblVeicoli with that single vehicle and asks the host to refresh its model view. Confirm then
 * checks that row and writes it out as an XML file before closing the host. On each activation the
 * form repeats a search for the vehicle already held in tblVeicoli row 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace PelmeLin
{
	public class frmRicercaSe : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbAzienda;
		private System.Windows.Forms.RadioButton rbCliente;
		private System.Windows.Forms.TextBox txtCliente;
		private System.Windows.Forms.Button btnCercaCli;
		private System.Windows.Forms.TextBox txtTarga;
		private System.Windows.Forms.Button btnCerca;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private MGrid mGrid1;
		private System.Windows.Forms.Button btnConferma;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList2;
		/// <summary>
		/// Host form that supplies the title and info labels, the IO helper, the connection, the
		/// process id and the dataset.
		/// </summary>
		private frmMainSe _frmMain;
		private PelmeLin.DataS.GlobalDs DS;

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRicercaSe));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbCliente = new System.Windows.Forms.RadioButton();
			this.txtCliente = new System.Windows.Forms.TextBox();
			this.btnCercaCli = new System.Windows.Forms.Button();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.txtTarga = new System.Windows.Forms.TextBox();
			this.btnCerca = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.rbAzienda = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.mGrid1 = new PelmeLin.MGrid();
			this.btnConferma = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			// groupBox1
			//
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.rbAzienda);
			this.groupBox1.Controls.Add(this.rbCliente);
			this.groupBox1.Controls.Add(this.txtCliente);
			this.groupBox1.Controls.Add(this.btnCercaCli);
			this.groupBox1.Controls.Add(this.txtTarga);
			this.groupBox1.Controls.Add(this.btnCerca);
			this.groupBox1.Controls.Add(this.label1);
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
			// rbCliente
			//
			this.rbCliente.AccessibleDescription = resources.GetString("rbCliente.AccessibleDescription");
			this.rbCliente.AccessibleName = resources.GetString("rbCliente.AccessibleName");
			this.rbCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbCliente.Anchor")));
			this.rbCliente.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbCliente.Appearance")));
			this.rbCliente.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbCliente.BackgroundImage")));
			this.rbCliente.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCliente.CheckAlign")));
			this.rbCliente.Checked = true;
			this.rbCliente.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbCliente.Dock")));
			this.rbCliente.Enabled = ((bool)(resources.GetObject("rbCliente.Enabled")));
			this.rbCliente.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbCliente.FlatStyle")));
			this.rbCliente.Font = ((System.Drawing.Font)(resources.GetObject("rbCliente.Font")));
			this.rbCliente.Image = ((System.Drawing.Image)(resources.GetObject("rbCliente.Image")));
			this.rbCliente.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCliente.ImageAlign")));
			this.rbCliente.ImageIndex = ((int)(resources.GetObject("rbCliente.ImageIndex")));
			this.rbCliente.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbCliente.ImeMode")));
			this.rbCliente.Location = ((System.Drawing.Point)(resources.GetObject("rbCliente.Location")));
			this.rbCliente.Name = "rbCliente";
			this.rbCliente.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbCliente.RightToLeft")));
			this.rbCliente.Size = ((System.Drawing.Size)(resources.GetObject("rbCliente.Size")));
			this.rbCliente.TabIndex = ((int)(resources.GetObject("rbCliente.TabIndex")));
			this.rbCliente.TabStop = true;
			this.rbCliente.Text = resources.GetString("rbCliente.Text");
			this.rbCliente.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCliente.TextAlign")));
			this.rbCliente.Visible = ((bool)(resources.GetObject("rbCliente.Visible")));
			this.rbCliente.CheckedChanged += new System.EventHandler(this.rbCliente_CheckedChanged);
			//
			// txtCliente
			//
			this.txtCliente.AccessibleDescription = resources.GetString("txtCliente.AccessibleDescription");
			this.txtCliente.AccessibleName = resources.GetString("txtCliente.AccessibleName");
			this.txtCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCliente.Anchor")));
			this.txtCliente.AutoSize = ((bool)(resources.GetObject("txtCliente.AutoSize")));
			this.txtCliente.BackColor = System.Drawing.Color.LightGray;
			this.txtCliente.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCliente.BackgroundImage")));
			this.txtCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCliente.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCliente.Dock")));
			this.txtCliente.Enabled = ((bool)(resources.GetObject("txtCliente.Enabled")));
			this.txtCliente.Font = ((System.Drawing.Font)(resources.GetObject("txtCliente.Font")));
			this.txtCliente.ForeColor = System.Drawing.Color.Black;
			this.txtCliente.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCliente.ImeMode")));
			this.txtCliente.Location = ((System.Drawing.Point)(resources.GetObject("txtCliente.Location")));
			this.txtCliente.MaxLength = ((int)(resources.GetObject("txtCliente.MaxLength")));
			this.txtCliente.Multiline = ((bool)(resources.GetObject("txtCliente.Multiline")));
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.PasswordChar = ((char)(resources.GetObject("txtCliente.PasswordChar")));
			this.txtCliente.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCliente.RightToLeft")));
			this.txtCliente.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCliente.ScrollBars")));
			this.txtCliente.Size = ((System.Drawing.Size)(resources.GetObject("txtCliente.Size")));
			this.txtCliente.TabIndex = ((int)(resources.GetObject("txtCliente.TabIndex")));
			this.txtCliente.Text = resources.GetString("txtCliente.Text");
			this.txtCliente.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCliente.TextAlign")));
			this.txtCliente.Visible = ((bool)(resources.GetObject("txtCliente.Visible")));
			this.txtCliente.WordWrap = ((bool)(resources.GetObject("txtCliente.WordWrap")));
			//
			// btnCercaCli
			//
			this.btnCercaCli.AccessibleDescription = resources.GetString("btnCercaCli.AccessibleDescription");
			this.btnCercaCli.AccessibleName = resources.GetString("btnCercaCli.AccessibleName");
			this.btnCercaCli.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCercaCli.Anchor")));
			this.btnCercaCli.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.btnCercaCli.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCercaCli.BackgroundImage")));
			this.btnCercaCli.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCercaCli.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCercaCli.Dock")));
			this.btnCercaCli.Enabled = ((bool)(resources.GetObject("btnCercaCli.Enabled")));
			this.btnCercaCli.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCercaCli.FlatStyle")));
			this.btnCercaCli.Font = ((System.Drawing.Font)(resources.GetObject("btnCercaCli.Font")));
			this.btnCercaCli.ForeColor = System.Drawing.Color.Black;
			this.btnCercaCli.Image = ((System.Drawing.Image)(resources.GetObject("btnCercaCli.Image")));
			this.btnCercaCli.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCercaCli.ImageAlign")));
			this.btnCercaCli.ImageIndex = ((int)(resources.GetObject("btnCercaCli.ImageIndex")));
			this.btnCercaCli.ImageList = this.imageList2;
			this.btnCercaCli.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCercaCli.ImeMode")));
			this.btnCercaCli.Location = ((System.Drawing.Point)(resources.GetObject("btnCercaCli.Location")));
			this.btnCercaCli.Name = "btnCercaCli";
			this.btnCercaCli.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCercaCli.RightToLeft")));
			this.btnCercaCli.Size = ((System.Drawing.Size)(resources.GetObject("btnCercaCli.Size")));
			this.btnCercaCli.TabIndex = ((int)(resources.GetObject("btnCercaCli.TabIndex")));
			this.btnCercaCli.Text = resources.GetString("btnCercaCli.Text");
			this.btnCercaCli.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCercaCli.TextAlign")));
			this.btnCercaCli.Visible = ((bool)(resources.GetObject("btnCercaCli.Visible")));
			this.btnCercaCli.Click += new System.EventHandler(this.btnCercaCli_Click);
			this.btnCercaCli.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
			this.btnCercaCli.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
			this.btnCercaCli.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			//
			// imageList2
			//
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList2.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList2.ImageSize")));
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			//
			// txtTarga
			//
			this.txtTarga.AccessibleDescription = resources.GetString("txtTarga.AccessibleDescription");
			this.txtTarga.AccessibleName = resources.GetString("txtTarga.AccessibleName");
			this.txtTarga.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTarga.Anchor")));
			this.txtTarga.AutoSize = ((bool)(resources.GetObject("txtTarga.AutoSize")));
			this.txtTarga.BackColor = System.Drawing.Color.LightGray;
			this.txtTarga.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTarga.BackgroundImage")));
			this.txtTarga.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTarga.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtTarga.Dock")));
			this.txtTarga.Enabled = ((bool)(resources.GetObject("txtTarga.Enabled")));
			this.txtTarga.Font = ((System.Drawing.Font)(resources.GetObject("txtTarga.Font")));
			this.txtTarga.ForeColor = System.Drawing.Color.Black;
			this.txtTarga.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtTarga.ImeMode")));
			this.txtTarga.Location = ((System.Drawing.Point)(resources.GetObject("txtTarga.Location")));
			this.txtTarga.MaxLength = ((int)(resources.GetObject("txtTarga.MaxLength")));
			this.txtTarga.Multiline = ((bool)(resources.GetObject("txtTarga.Multiline")));
			this.txtTarga.Name = "txtTarga";
			this.txtTarga.PasswordChar = ((char)(resources.GetObject("txtTarga.PasswordChar")));
			this.txtTarga.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtTarga.RightToLeft")));
			this.txtTarga.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtTarga.ScrollBars")));
			this.txtTarga.Size = ((System.Drawing.Size)(resources.GetObject("txtTarga.Size")));
			this.txtTarga.TabIndex = ((int)(resources.GetObject("txtTarga.TabIndex")));
			this.txtTarga.Text = resources.GetString("txtTarga.Text");
			this.txtTarga.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTarga.TextAlign")));
			this.txtTarga.Visible = ((bool)(resources.GetObject("txtTarga.Visible")));
			this.txtTarga.WordWrap = ((bool)(resources.GetObject("txtTarga.WordWrap")));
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
			this.btnCerca.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
			this.btnCerca.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
			this.btnCerca.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			//
			// label1
			//
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			//
			// rbAzienda
			//
			this.rbAzienda.AccessibleDescription = resources.GetString("rbAzienda.AccessibleDescription");
			this.rbAzienda.AccessibleName = resources.GetString("rbAzienda.AccessibleName");
			this.rbAzienda.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbAzienda.Anchor")));
			this.rbAzienda.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbAzienda.Appearance")));
			this.rbAzienda.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbAzienda.BackgroundImage")));
			this.rbAzienda.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAzienda.CheckAlign")));
			this.rbAzienda.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbAzienda.Dock")));
			this.rbAzienda.Enabled = ((bool)(resources.GetObject("rbAzienda.Enabled")));
			this.rbAzienda.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbAzienda.FlatStyle")));
			this.rbAzienda.Font = ((System.Drawing.Font)(resources.GetObject("rbAzienda.Font")));
			this.rbAzienda.Image = ((System.Drawing.Image)(resources.GetObject("rbAzienda.Image")));
			this.rbAzienda.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAzienda.ImageAlign")));
			this.rbAzienda.ImageIndex = ((int)(resources.GetObject("rbAzienda.ImageIndex")));
			this.rbAzienda.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbAzienda.ImeMode")));
			this.rbAzienda.Location = ((System.Drawing.Point)(resources.GetObject("rbAzienda.Location")));
			this.rbAzienda.Name = "rbAzienda";
			this.rbAzienda.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbAzienda.RightToLeft")));
			this.rbAzienda.Size = ((System.Drawing.Size)(resources.GetObject("rbAzienda.Size")));
			this.rbAzienda.TabIndex = ((int)(resources.GetObject("rbAzienda.TabIndex")));
			this.rbAzienda.Text = resources.GetString("rbAzienda.Text");
			this.rbAzienda.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAzienda.TextAlign")));
			this.rbAzienda.Visible = ((bool)(resources.GetObject("rbAzienda.Visible")));
			this.rbAzienda.CheckedChanged += new System.EventHandler(this.rbAzienda_CheckedChanged);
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
			this.mGrid1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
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
			// btnConferma
			//
			this.btnConferma.AccessibleDescription = resources.GetString("btnConferma.AccessibleDescription");
			this.btnConferma.AccessibleName = resources.GetString("btnConferma.AccessibleName");
			this.btnConferma.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnConferma.Anchor")));
			this.btnConferma.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
			this.btnConferma.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConferma.BackgroundImage")));
			this.btnConferma.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnConferma.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnConferma.Dock")));
			this.btnConferma.Enabled = ((bool)(resources.GetObject("btnConferma.Enabled")));
			this.btnConferma.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnConferma.FlatStyle")));
			this.btnConferma.Font = ((System.Drawing.Font)(resources.GetObject("btnConferma.Font")));
			this.btnConferma.Image = ((System.Drawing.Image)(resources.GetObject("btnConferma.Image")));
			this.btnConferma.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnConferma.ImageAlign")));
			this.btnConferma.ImageIndex = ((int)(resources.GetObject("btnConferma.ImageIndex")));
			this.btnConferma.ImageList = this.imageList1;
			this.btnConferma.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnConferma.ImeMode")));
			this.btnConferma.Location = ((System.Drawing.Point)(resources.GetObject("btnConferma.Location")));
			this.btnConferma.Name = "btnConferma";
			this.btnConferma.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnConferma.RightToLeft")));
			this.btnConferma.Size = ((System.Drawing.Size)(resources.GetObject("btnConferma.Size")));
			this.btnConferma.TabIndex = ((int)(resources.GetObject("btnConferma.TabIndex")));
			this.btnConferma.Text = resources.GetString("btnConferma.Text");
			this.btnConferma.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnConferma.TextAlign")));
			this.btnConferma.Visible = ((bool)(resources.GetObject("btnConferma.Visible")));
			this.btnConferma.Click += new System.EventHandler(this.btnConferma_Click);
			this.btnConferma.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
			this.btnConferma.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
			this.btnConferma.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			//
			// imageList1
			//
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			//
			// frmRicercaSe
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
			this.Controls.Add(this.btnConferma);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frmRicercaSe";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.frmRicercaSe_Load);
			this.Activated += new System.EventHandler(this.frmRicercaSe_Activated);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);


		}
		
		#region Constructor and Destructor
		
		public frmRicercaSe(frmMainSe Frm)
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();

			this._frmMain = Frm;
			// The host's dataset is shared rather than copied, so tblVeicoli filled here is the
			// same table the host's caricaModello reads.
			this.DS= _frmMain.DS;
		}
		#endregion
		
		
		private void frmRicercaSe_Activated(object sender, System.EventArgs e)
		{

			this._frmMain.lblTitolo.Text=this._frmMain.IO.Traduci("msg1","RICERCA LIBERA");
			this._frmMain.lblSubTitolo.Text=this._frmMain.IO.Traduci("msg2","Ricerca");
			
			// Searches by id (tipo 3) when row 0 holds a nonzero id. Otherwise it searches by
			// variant (tipo 4) when a variant is set, and if neither is set it only focuses the
			// search box.
			if (_frmMain.DS.tblVeicoli.Rows[0]["idVeicolo"].ToString()!="0")
			{
				this.CaricaTarghePresenti(3,_frmMain.DS.tblVeicoli.Rows[0]["idVeicolo"].ToString());
			}
			else
			{
				if (_frmMain.DS.tblVeicoli.Rows[0]["VarianteVeicolo"].ToString()!="-" && _frmMain.DS.tblVeicoli.Rows[0]["VarianteVeicolo"].ToString()!="")
				{
					this.CaricaTarghePresenti(4,_frmMain.DS.tblVeicoli.Rows[0]["VarianteVeicolo"].ToString());
				}
				else
				{
					this.groupBox1.Focus();
				}	
			}
	
		}
		
		private void frmRicercaSe_Load(object sender, System.EventArgs e)
		{
			Traduzioni T=new Traduzioni();
			
			// Column order matters: idVeicolo must stay the sixth column (index 5) with width 0,
			// because AssociaVeicolo reads it by that index. RagioneSociale starts at width 0 to
			// match rbCliente being checked by default.
			mGrid1.DataSource = DS;
			mGrid1.DataMember = "tblTarghePresenti";
			mGrid1.AddColumnTextBox(T.Traduci("grid1","Targa"),"Targa",30);
			mGrid1.AddColumnTextBox(T.Traduci("grid2","Cliente"),"Cliente",30);
			mGrid1.AddColumnTextBox(T.Traduci("grid3","RagioneSociale"),"RagioneSociale",0);
			mGrid1.AddColumnTextBox(T.Traduci("grid22","Modello"),"Vettura",30);
			mGrid1.AddColumnTextBox(T.Traduci("grid5","Prove"),"tot",10);
			mGrid1.AddColumnTextBox("","idVeicolo",0);
			mGrid1.AddCreateStye();
		}

		#region Button
		
		private void btn_MouseEnter(object sender, System.EventArgs e)
		{
			// The exact type-name comparison means only plain Button instances, not subclasses,
			// get the hover effect.
			if (sender.GetType().ToString()=="System.Windows.Forms.Button")
			{
				// Shows the button's AccessibleDescription as help text in the host's info label.
				this._frmMain.lblInfo.Text=((System.Windows.Forms.Button)sender).AccessibleDescription.ToString();
				((System.Windows.Forms.Button)sender).ForeColor=System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
				
				((System.Windows.Forms.Button)sender).Paint -= new System.Windows.Forms.PaintEventHandler(this.button_Paint);
				((System.Windows.Forms.Button)sender).Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint_WithBorder);
			}
		}

		private void btn_MouseLeave(object sender, System.EventArgs e)
		{
			this._frmMain.lblInfo.Text="";
			// Undoes btn_MouseEnter: it clears the info text, sets black text and swaps back to
			// the plain border painter. Removing before adding keeps exactly one border handler
			// attached.
			if (sender.GetType().ToString()=="System.Windows.Forms.Button")
			{
				((System.Windows.Forms.Button)sender).ForeColor=System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));

				((System.Windows.Forms.Button)sender).Paint -= new System.Windows.Forms.PaintEventHandler(this.button_Paint_WithBorder);
				((System.Windows.Forms.Button)sender).Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
			}
		}

		private void button_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Rectangle r=((System.Windows.Forms.Button)sender).ClientRectangle;
			// A dotted border drawn in the button's own back colour, so the button looks
			// borderless until hovered.
			System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics,r,System.Drawing.Color.FromArgb(198, 212, 238)  ,System.Windows.Forms.ButtonBorderStyle.Dotted);
		}

		private void button_Paint_WithBorder(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Rectangle r=((System.Windows.Forms.Button)sender).ClientRectangle;
			// Parameters run left, top, right, bottom: white on left and top and gray on right and
			// bottom give a raised, dotted outline.
			System.Windows.Forms.ControlPaint.DrawBorder(	e.Graphics,r,System.Drawing.Color.FromArgb(255, 255, 255)  ,1,System.Windows.Forms.ButtonBorderStyle.Dotted
																,System.Drawing.Color.FromArgb(255, 255, 255)  ,1,System.Windows.Forms.ButtonBorderStyle.Dotted
																,System.Drawing.Color.FromArgb(128, 128, 128)  ,1,System.Windows.Forms.ButtonBorderStyle.Dotted
																,System.Drawing.Color.FromArgb(128, 128, 128)  ,1,System.Windows.Forms.ButtonBorderStyle.Dotted
																);

		}

		#endregion
		
		#region Btn
		 
		private void btnConferma_Click(object sender, System.EventArgs e)
		{
			// tblVeicoli holds exactly one row only after a grid selection has reloaded it through
			// CaricaModello.
			if (DS.tblVeicoli.Rows.Count!=1)
			{
				MessageBox.Show(_frmMain.IO.Traduci("Er23","Nessun Modello selezionato") );	
				return;	
			}
                   
			string targa=DS.tblVeicoli.Rows[0]["targa"].ToString();
			if (targa=="" || targa=="-" )
			{
				MessageBox.Show(_frmMain.IO.Traduci("ric1","Selezionare una targa") );	
				return;	
			}	
			
			
			string modello=DS.tblVeicoli.Rows[0]["VarianteVeicolo"].ToString();
			if (modello=="" || modello=="-" )
			{
				MessageBox.Show(_frmMain.IO.Traduci("Er23","Nessun Modello selezionato") );	
				return;	
			}		
			
			string IdPath=DS.tblVeicoli.Rows[0]["pathid"].ToString();
			// A missing path id opens the frmMsg dialog instead of a text message.
			if (IdPath=="" || IdPath=="-" )
			{
				frmMsg F=new frmMsg();
				F.ShowDialog();
				return;	
			}	
			
			// Builds a separate InputOutput from the host's connection and process id instead of
			// reusing _frmMain.IO.
			InputOutput IO = new InputOutput(_frmMain.GblConn, _frmMain.IDProcess);
			IO.Status=InputOutput.StatusClassIO.Ok;
			IO.WriteFileVeicleXMLfromDR(this._frmMain.DS.tblVeicoli[0]);

			this._frmMain.Close();
			
		}
		
		private void btnCerca_Click(object sender, System.EventArgs e)
		{
			// An empty box lists every vehicle. The token "tutti" only has to get past the
			// empty-value guard in CaricaTarghePresenti, because tipo 5 ignores it.
			if (txtTarga.Text.ToString()=="")
			{
				this.CaricaTarghePresenti(5,"tutti");
			}
			else
			{	
				this.CaricaTarghePresenti(1,txtTarga.Text.ToString());
			}
		}
		private void btnCercaCli_Click(object sender, System.EventArgs e)
		{
			if (txtCliente.Text.ToString()=="")
			{
				this.CaricaTarghePresenti(5,"tutti");
			}
			else
			{	
				this.CaricaTarghePresenti(2,txtCliente.Text.ToString());
			}
		}

		#endregion
		
			
		#region Radio

		/// <summary>
		/// Shows the Cliente column at width 30 and collapses RagioneSociale to 0.
		/// rbCliente.Checked also decides which field a tipo 2 search matches.
		/// </summary>
		private void rbCliente_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rbCliente.Checked){
				this.mGrid1.ChangeCoumnWidth("Cliente",30);
				this.mGrid1.ChangeCoumnWidth("RagioneSociale",0);
			}
		}
		
		private void rbAzienda_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rbAzienda.Checked){
				this.mGrid1.ChangeCoumnWidth("Cliente",0);
				this.mGrid1.ChangeCoumnWidth("RagioneSociale",30);
			}
		}

		#endregion
	
		#region Grid
		
		/// <summary>
		/// RowSelect is -1 when nothing is selected, and AssociaVeicolo treats that as clearing the
		/// search boxes.
		/// </summary>
		private void mGrid1_CurrentRowChanged(object sender, System.EventArgs e)
		{
			this.AssociaVeicolo(mGrid1.RowSelect);
		}

		#endregion

		#region Data Layer
		private void CaricaTarghePresenti(int tipo,string valore )
		{
			
			// A value of "0" is dropped here, so an id search for vehicle 0 never reaches the
			// database; tipo 5 also relies on being passed a non-empty token.
			if (valore=="" || valore=="-" || valore=="0")
			{
				return;	
			}
			
			string Filtro="";
			// Doubling single quotes keeps the value inside the quoted SQL literal; for example
			// O'Neil becomes O''Neil.
			string valoreSql=valore.Replace("'","''");
			
			///tipo=1  ricerca per targa
			///tipo=2  ricerca per cliente
			///tipo=3  ricerca per id veicolo
			///tipo=4  ricerca per variante veicolo
			
			switch (tipo)
			{
				case 1:
				Filtro = " WHERE  tblVeicoli.targa  like '%"+valoreSql+"%' ";
				break;
				case 2:
				if (rbCliente.Checked)
				{
					Filtro = " WHERE  tblclienti.cognome like '%"+valoreSql+"%'";
				}
				else
				{
					Filtro = " WHERE  tblclienti.[ragione sociale] like '%"+valoreSql+"%'";
				}
				break;
				case 3:
				int idVeicolo;
				// For tipo 3, a non-numeric value returns without running any query, and the grid
				// keeps its previous contents.
				if (!int.TryParse(valore, out idVeicolo))
				{
					return;
				}
				Filtro = " WHERE  tblVeicoli.idveicolo = "+idVeicolo.ToString();
				break;
				case 4:
				Filtro = " WHERE  tblVeicoli.VarianteVeicolo= '"+valoreSql+"'";
				break;
				case 5:
				Filtro = "";
				break;
			}
			
			
			string sql;
			// The LEFT JOINs keep vehicles that have no customer or no interventions. Count over
			// the nullable idIntervento gives tot = 0 for such vehicles. The GROUP BY repeats
			// every non-aggregated select expression, and & is used for string concatenation.
			sql  =" SELECT tblVeicoli.Targa, tblVeicoli.Telaio, tblClienti.Cognome & ' ' & tblClienti.Nome AS Cliente, tblClienti.idCliente AS idcliente, tblVeicoli.idVeicolo,tblVeicoli.Marca & ' - ' & tblVeicoli.Modello AS Vettura, tblVeicoli.VarianteVeicolo,tblClienti.[Ragione Sociale] AS RagioneSociale,Count(tblInterventi.idIntervento) AS tot ";
			sql +=" FROM (tblVeicoli LEFT JOIN tblClienti ON tblVeicoli.idCliente = tblClienti.idCliente) LEFT JOIN tblInterventi ON tblVeicoli.idVeicolo = tblInterventi.idveicolo "+Filtro;
			sql +=" GROUP BY tblVeicoli.Targa, tblVeicoli.Telaio, tblClienti.Cognome & ' ' & tblClienti.Nome, tblClienti.idCliente, tblVeicoli.idVeicolo, tblVeicoli.Marca & ' - ' & tblVeicoli.Modello, tblVeicoli.VarianteVeicolo, tblClienti.[Ragione Sociale] ";
			sql +=" ORDER BY tblClienti.Cognome & ' ' & tblClienti.Nome ";
			
			if (!_frmMain.IO.Fill(DS,"tblTarghePresenti",sql,true))
			{
				MessageBox.Show(_frmMain.IO.Errore);
				return;
			}				

			// After a non-empty result the grid points at the first row; with no rows the
			// selection is left unchanged.
			if(DS.tblTarghePresenti.Rows.Count>0)
			{
				this.mGrid1.RowSelect=0;
			}
		}

		private void AssociaVeicolo(int Pos)
		{	
			if(Pos==-1)
			{
				this.txtTarga.Text="";
				this.txtCliente.Text="";
				return;
			}
			string Sel="";
			// Column 5 is the hidden idVeicolo column added in frmRicercaSe_Load.
			Sel=mGrid1.getValueCell(Pos,5);
			int R=Convert.ToInt32(Sel);
			CaricaModello(R);
		}
		
		private void CaricaModello(int R)
		{
			// Replaces tblVeicoli with the single chosen vehicle, which the host's caricaModello
			// and btnConferma_Click both read as row 0.
			string sql=" Select * from tblVeicoli where idveicolo = "+R;
			if (!_frmMain.IO.Fill(DS,"tblVeicoli",sql,true))
			{
				MessageBox.Show(_frmMain.IO.Errore);
				return;
			}
			
			_frmMain.caricaModello();
		}
		#endregion

		
	}
}
