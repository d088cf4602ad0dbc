/*
 * Lays out a wizard page of customer-detail fields and a preview image panel, and hooks the page's
 * navigation events. Every control must already be constructed before this runs.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Security.Permissions;
using System.Management;

using System.Security.Cryptography;
using System.Data;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Text;
using System.Xml.Xsl;


using System.IO.Compression;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

#endregion

namespace PrineVio
{
	/// <summary>
	/// Riassunto di WizardForm.
	/// </summary>
	public partial class WizardForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Most property values are read from WizardForm's resources by "control.Property" key. The
		/// preview label runs the same handler on both click and hover.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardForm));
			this.header4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header4.AutoScrollMargin")));
			this.header4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header4.AutoScrollMinSize")));
			this.header4.BackColor = System.Drawing.SystemColors.Control;
			this.header4.CausesValidation = false;
			this.header4.Description = "Selezionare gli strumenti acquistati.";
			this.header4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header4.Dock")));
			this.header4.Enabled = ((bool)(resources.GetObject("header4.Enabled")));
			this.header4.Font = ((System.Drawing.Font)(resources.GetObject("header4.Font")));
			this.header4.Image = ((System.Drawing.Image)(resources.GetObject("header4.Image")));
			this.header4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header4.ImeMode")));
			this.header4.Location = ((System.Drawing.Point)(resources.GetObject("header4.Location")));
			this.header4.Name = "header4";
			this.header4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header4.RightToLeft")));
			this.header4.Size = ((System.Drawing.Size)(resources.GetObject("header4.Size")));
			this.header4.TabIndex = ((int)(resources.GetObject("header4.TabIndex")));
			this.header4.Title = "Selezione strumenti";
			this.toolTip1.SetToolTip(this.header4, resources.GetString("header4.ToolTip"));
			this.header4.Visible = ((bool)(resources.GetObject("header4.Visible")));
			// 
			// wpCustomer
			// 
			this.wpCustomer.AccessibleDescription = resources.GetString("wpCustomer.AccessibleDescription");
			this.wpCustomer.AccessibleName = resources.GetString("wpCustomer.AccessibleName");
			this.wpCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpCustomer.Anchor")));
			this.wpCustomer.AutoScroll = ((bool)(resources.GetObject("wpCustomer.AutoScroll")));
			this.wpCustomer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpCustomer.AutoScrollMargin")));
			this.wpCustomer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpCustomer.AutoScrollMinSize")));
			this.wpCustomer.BackColor = System.Drawing.SystemColors.Control;
			this.wpCustomer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpCustomer.BackgroundImage")));
			this.wpCustomer.Controls.Add(this.panelPreview);
			this.wpCustomer.Controls.Add(this.tLabel_preview2);
			this.wpCustomer.Controls.Add(this.tLabel_piedipagina);
			this.wpCustomer.Controls.Add(this.tLabel_cellulare);
			this.wpCustomer.Controls.Add(this.tLabel_stato);
			this.wpCustomer.Controls.Add(this.tLabel_cap);
			this.wpCustomer.Controls.Add(this.tLabel_fax);
			this.wpCustomer.Controls.Add(this.tLabel_provincia);
			this.wpCustomer.Controls.Add(this.cbxStati);
			this.wpCustomer.Controls.Add(this.button2);
			this.wpCustomer.Controls.Add(this.header2);
			this.wpCustomer.Controls.Add(this.textBox11);
			this.wpCustomer.Controls.Add(this.textBox10);
			this.wpCustomer.Controls.Add(this.textBox9);
			this.wpCustomer.Controls.Add(this.textBox8);
			this.wpCustomer.Controls.Add(this.textBox4);
			this.wpCustomer.Controls.Add(this.textBox5);
			this.wpCustomer.Controls.Add(this.textBox6);
			this.wpCustomer.Controls.Add(this.textBox2);
			this.wpCustomer.Controls.Add(this.textBox1);
			this.wpCustomer.Controls.Add(this.tLabel_telefono);
			this.wpCustomer.Controls.Add(this.tLabel_indirizzo);
			this.wpCustomer.Controls.Add(this.tLabel_ragionesociale);
			this.wpCustomer.Controls.Add(this.tLabel_citta);
			this.wpCustomer.Controls.Add(this.tLabel_email);
			this.wpCustomer.Controls.Add(this.textBox3);
			this.wpCustomer.Controls.Add(this.tLabel_Civico);
			this.wpCustomer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpCustomer.Dock")));
			this.wpCustomer.Enabled = ((bool)(resources.GetObject("wpCustomer.Enabled")));
			this.wpCustomer.Font = ((System.Drawing.Font)(resources.GetObject("wpCustomer.Font")));
			this.wpCustomer.FrendlyName = "";
			this.wpCustomer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpCustomer.ImeMode")));
			this.wpCustomer.IsFinishPage = false;
			this.wpCustomer.Location = ((System.Drawing.Point)(resources.GetObject("wpCustomer.Location")));
			this.wpCustomer.Name = "wpCustomer";
			this.wpCustomer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpCustomer.RightToLeft")));
			this.wpCustomer.Size = ((System.Drawing.Size)(resources.GetObject("wpCustomer.Size")));
			this.wpCustomer.TabIndex = ((int)(resources.GetObject("wpCustomer.TabIndex")));
			this.wpCustomer.Text = resources.GetString("wpCustomer.Text");
			this.toolTip1.SetToolTip(this.wpCustomer, resources.GetString("wpCustomer.ToolTip"));
			this.wpCustomer.Visible = ((bool)(resources.GetObject("wpCustomer.Visible")));
			this.wpCustomer.ShowFromBack += new System.EventHandler(this.wpCustomer_ShowFromBack);
			this.wpCustomer.Enter += new System.EventHandler(this.wpCustomer_Enter);
			this.wpCustomer.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpCustomer_CloseFromNext);
			this.wpCustomer.Leave += new System.EventHandler(this.wpCustomer_Leave);
			this.wpCustomer.ShowFromNext += new System.EventHandler(this.wpCustomer_ShowFromNext);
			this.wpCustomer.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpCustomer_CloseFromBack);
			// 
			// panelPreview
			// 
			this.panelPreview.AccessibleDescription = resources.GetString("panelPreview.AccessibleDescription");
			this.panelPreview.AccessibleName = resources.GetString("panelPreview.AccessibleName");
			this.panelPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelPreview.Anchor")));
			this.panelPreview.AutoScroll = ((bool)(resources.GetObject("panelPreview.AutoScroll")));
			this.panelPreview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelPreview.AutoScrollMargin")));
			this.panelPreview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelPreview.AutoScrollMinSize")));
			this.panelPreview.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelPreview.BackgroundImage")));
			this.panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelPreview.Controls.Add(this.pictureBoxPreview);
			this.panelPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelPreview.Dock")));
			this.panelPreview.Enabled = ((bool)(resources.GetObject("panelPreview.Enabled")));
			this.panelPreview.Font = ((System.Drawing.Font)(resources.GetObject("panelPreview.Font")));
			this.panelPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelPreview.ImeMode")));
			this.panelPreview.Location = ((System.Drawing.Point)(resources.GetObject("panelPreview.Location")));
			this.panelPreview.Name = "panelPreview";
			this.panelPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelPreview.RightToLeft")));
			this.panelPreview.Size = ((System.Drawing.Size)(resources.GetObject("panelPreview.Size")));
			this.panelPreview.TabIndex = ((int)(resources.GetObject("panelPreview.TabIndex")));
			this.panelPreview.Text = resources.GetString("panelPreview.Text");
			this.toolTip1.SetToolTip(this.panelPreview, resources.GetString("panelPreview.ToolTip"));
			this.panelPreview.Visible = ((bool)(resources.GetObject("panelPreview.Visible")));
			// 
			// pictureBoxPreview
			// 
			this.pictureBoxPreview.AccessibleDescription = resources.GetString("pictureBoxPreview.AccessibleDescription");
			this.pictureBoxPreview.AccessibleName = resources.GetString("pictureBoxPreview.AccessibleName");
			this.pictureBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBoxPreview.Anchor")));
			this.pictureBoxPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxPreview.BackgroundImage")));
			this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBoxPreview.Dock")));
			this.pictureBoxPreview.Enabled = ((bool)(resources.GetObject("pictureBoxPreview.Enabled")));
			this.pictureBoxPreview.Font = ((System.Drawing.Font)(resources.GetObject("pictureBoxPreview.Font")));
			this.pictureBoxPreview.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPreview.Image")));
			this.pictureBoxPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBoxPreview.ImeMode")));
			this.pictureBoxPreview.Location = ((System.Drawing.Point)(resources.GetObject("pictureBoxPreview.Location")));
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBoxPreview.RightToLeft")));
			this.pictureBoxPreview.Size = ((System.Drawing.Size)(resources.GetObject("pictureBoxPreview.Size")));
			this.pictureBoxPreview.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBoxPreview.SizeMode")));
			this.pictureBoxPreview.TabIndex = ((int)(resources.GetObject("pictureBoxPreview.TabIndex")));
			this.pictureBoxPreview.TabStop = false;
			this.pictureBoxPreview.Text = resources.GetString("pictureBoxPreview.Text");
			this.toolTip1.SetToolTip(this.pictureBoxPreview, resources.GetString("pictureBoxPreview.ToolTip"));
			this.pictureBoxPreview.Visible = ((bool)(resources.GetObject("pictureBoxPreview.Visible")));
			// 
			// tLabel_preview2
			// 
			this.tLabel_preview2.AccessibleDescription = resources.GetString("tLabel_preview2.AccessibleDescription");
			this.tLabel_preview2.AccessibleName = resources.GetString("tLabel_preview2.AccessibleName");
			this.tLabel_preview2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tLabel_preview2.Anchor")));
			this.tLabel_preview2.AutoScroll = ((bool)(resources.GetObject("tLabel_preview2.AutoScroll")));
			this.tLabel_preview2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tLabel_preview2.AutoScrollMargin")));
			this.tLabel_preview2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tLabel_preview2.AutoScrollMinSize")));
			this.tLabel_preview2.BackColor = System.Drawing.SystemColors.Control;
			this.tLabel_preview2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tLabel_preview2.BackgroundImage")));
			this.tLabel_preview2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tLabel_preview2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tLabel_preview2.Dock")));
			this.tLabel_preview2.Enabled = ((bool)(resources.GetObject("tLabel_preview2.Enabled")));
			this.tLabel_preview2.Font = ((System.Drawing.Font)(resources.GetObject("tLabel_preview2.Font")));
			this.tLabel_preview2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tLabel_preview2.ImeMode")));
			this.tLabel_preview2.Location = ((System.Drawing.Point)(resources.GetObject("tLabel_preview2.Location")));
			this.tLabel_preview2.Name = "tLabel_preview2";
			this.tLabel_preview2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tLabel_preview2.RightToLeft")));
			this.tLabel_preview2.Size = ((System.Drawing.Size)(resources.GetObject("tLabel_preview2.Size")));
			this.tLabel_preview2.TabIndex = ((int)(resources.GetObject("tLabel_preview2.TabIndex")));
			this.tLabel_preview2.Text = resources.GetString("tLabel_preview2.Text");
			this.tLabel_preview2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.tLabel_preview2, resources.GetString("tLabel_preview2.ToolTip"));
			this.tLabel_preview2.Visible = ((bool)(resources.GetObject("tLabel_preview2.Visible")));
			this.tLabel_preview2.Click += new System.EventHandler(this.label3_Click);
			this.tLabel_preview2.MouseHover += new System.EventHandler(this.label3_Click);
			this.tLabel_preview2.MouseLeave += new System.EventHandler(this.label3_MouseLeave);
			// 
			// tLabel_piedipagina
			// 
			this.tLabel_piedipagina.AccessibleDescription = resources.GetString("tLabel_piedipagina.AccessibleDescription");
			this.tLabel_piedipagina.AccessibleName = resources.GetString("tLabel_piedipagina.AccessibleName");
			this.tLabel_piedipagina.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tLabel_piedipagina.Anchor")));
			this.tLabel_piedipagina.AutoScroll = ((bool)(resources.GetObject("tLabel_piedipagina.AutoScroll")));
			this.tLabel_piedipagina.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tLabel_piedipagina.AutoScrollMargin")));
			this.tLabel_piedipagina.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tLabel_piedipagina.AutoScrollMinSize")));
			this.tLabel_piedipagina.BackColor = System.Drawing.SystemColors.Control;
			this.tLabel_piedipagina.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tLabel_piedipagina.BackgroundImage")));
			this.tLabel_piedipagina.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tLabel_piedipagina.Dock")));
			this.tLabel_piedipagina.Enabled = ((bool)(resources.GetObject("tLabel_piedipagina.Enabled")));
			this.tLabel_piedipagina.Font = ((System.Drawing.Font)(resources.GetObject("tLabel_piedipagina.Font")));
			this.tLabel_piedipagina.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tLabel_piedipagina.ImeMode")));
			this.tLabel_piedipagina.Location = ((System.Drawing.Point)(resources.GetObject("tLabel_piedipagina.Location")));
			this.tLabel_piedipagina.Name = "tLabel_piedipagina";
			this.tLabel_piedipagina.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tLabel_piedipagina.RightToLeft")));
			this.tLabel_piedipagina.Size = ((System.Drawing.Size)(resources.GetObject("tLabel_piedipagina.Size")));
			this.tLabel_piedipagina.TabIndex = ((int)(resources.GetObject("tLabel_piedipagina.TabIndex")));
			this.tLabel_piedipagina.Text = resources.GetString("tLabel_piedipagina.Text");
			this.tLabel_piedipagina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.tLabel_piedipagina, resources.GetString("tLabel_piedipagina.ToolTip"));
			this.tLabel_piedipagina.Visible = ((bool)(resources.GetObject("tLabel_piedipagina.Visible")));
			// 
			// tLabel_cellulare
			// 
			this.tLabel_cellulare.AccessibleDescription = resources.GetString("tLabel_cellulare.AccessibleDescription");
			this.tLabel_cellulare.AccessibleName = resources.GetString("tLabel_cellulare.AccessibleName");
			this.tLabel_cellulare.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tLabel_cellulare.Anchor")));
			this.tLabel_cellulare.AutoScroll = ((bool)(resources.GetObject("tLabel_cellulare.AutoScroll")));
			this.tLabel_cellulare.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tLabel_cellulare.AutoScrollMargin")));
			this.tLabel_cellulare.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tLabel_cellulare.AutoScrollMinSize")));
			this.tLabel_cellulare.BackColor = System.Drawing.SystemColors.Control;
			this.tLabel_cellulare.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tLabel_cellulare.BackgroundImage")));
			this.tLabel_cellulare.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tLabel_cellulare.Dock")));
			this.tLabel_cellulare.Enabled = ((bool)(resources.GetObject("tLabel_cellulare.Enabled")));
			this.tLabel_cellulare.Font = ((System.Drawing.Font)(resources.GetObject("tLabel_cellulare.Font")));
			this.tLabel_cellulare.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tLabel_cellulare.ImeMode")));
			this.tLabel_cellulare.Location = ((System.Drawing.Point)(resources.GetObject("tLabel_cellulare.Location")));
			this.tLabel_cellulare.Name = "tLabel_cellulare";
			this.tLabel_cellulare.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tLabel_cellulare.RightToLeft")));
			this.tLabel_cellulare.Size = ((System.Drawing.Size)(resources.GetObject("tLabel_cellulare.Size")));
			this.tLabel_cellulare.TabIndex = ((int)(resources.GetObject("tLabel_cellulare.TabIndex")));
			this.tLabel_cellulare.Text = resources.GetString("tLabel_cellulare.Text");
			this.tLabel_cellulare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.tLabel_cellulare, resources.GetString("tLabel_cellulare.ToolTip"));
			this.tLabel_cellulare.Visible = ((bool)(resources.GetObject("tLabel_cellulare.Visible")));
			// 
			// tLabel_stato
			// 
			this.tLabel_stato.AccessibleDescription = resources.GetString("tLabel_stato.AccessibleDescription");
			this.tLabel_stato.AccessibleName = resources.GetString("tLabel_stato.AccessibleName");
			this.tLabel_stato.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tLabel_stato.Anchor")));
			this.tLabel_stato.AutoScroll = ((bool)(resources.GetObject("tLabel_stato.AutoScroll")));
			this.tLabel_stato.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tLabel_stato.AutoScrollMargin")));
			this.tLabel_stato.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tLabel_stato.AutoScrollMinSize")));
			this.tLabel_stato.BackColor = System.Drawing.SystemColors.Control;
			this.tLabel_stato.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tLabel_stato.BackgroundImage")));
			this.tLabel_stato.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tLabel_stato.Dock")));
			this.tLabel_stato.Enabled = ((bool)(resources.GetObject("tLabel_stato.Enabled")));
			this.tLabel_stato.Font = ((System.Drawing.Font)(resources.GetObject("tLabel_stato.Font")));
			this.tLabel_stato.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tLabel_stato.ImeMode")));
			this.tLabel_stato.Location = ((System.Drawing.Point)(resources.GetObject("tLabel_stato.Location")));
			this.tLabel_stato.Name = "tLabel_stato";
			this.tLabel_stato.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tLabel_stato.RightToLeft")));
			this.tLabel_stato.Size = ((System.Drawing.Size)(resources.GetObject("tLabel_stato.Size")));
			this.tLabel_stato.TabIndex = ((int)(resources.GetObject("tLabel_stato.TabIndex")));
			this.tLabel_stato.Text = resources.GetString("tLabel_stato.Text");
			this.tLabel_stato.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.tLabel_stato, resources.GetString("tLabel_stato.ToolTip"));
			this.tLabel_stato.Visible = ((bool)(resources.GetObject("tLabel_stato.Visible")));
			// 
			// tLabel_cap
			// 
			this.tLabel_cap.AccessibleDescription = resources.GetString("tLabel_cap.AccessibleDescription");
			this.tLabel_cap.AccessibleName = resources.GetString("tLabel_cap.AccessibleName");
			this.tLabel_cap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tLabel_cap.Anchor")));
			this.tLabel_cap.AutoScroll = ((bool)(resources.GetObject("tLabel_cap.AutoScroll")));
			this.tLabel_cap.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tLabel_cap.AutoScrollMargin")));
			this.tLabel_cap.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tLabel_cap.AutoScrollMinSize")));
			this.tLabel_cap.BackColor = System.Drawing.SystemColors.Control;
			this.tLabel_cap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tLabel_cap.BackgroundImage")));
			this.tLabel_cap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tLabel_cap.Dock")));
			this.tLabel_cap.Enabled = ((bool)(resources.GetObject("tLabel_cap.Enabled")));
			this.tLabel_cap.Font = ((System.Drawing.Font)(resources.GetObject("tLabel_cap.Font")));
			this.tLabel_cap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tLabel_cap.ImeMode")));
			this.tLabel_cap.Location = ((System.Drawing.Point)(resources.GetObject("tLabel_cap.Location")));
			this.tLabel_cap.Name = "tLabel_cap";
			this.tLabel_cap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tLabel_cap.RightToLeft")));
			this.tLabel_cap.Size = ((System.Drawing.Size)(resources.GetObject("tLabel_cap.Size")));
			this.tLabel_cap.TabIndex = ((int)(resources.GetObject("tLabel_cap.TabIndex")));
			this.tLabel_cap.Text = resources.GetString("tLabel_cap.Text");
			this.tLabel_cap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.tLabel_cap, resources.GetString("tLabel_cap.ToolTip"));
			this.tLabel_cap.Visible = ((bool)(resources.GetObject("tLabel_cap.Visible")));
			// 
			// tLabel_fax
			// 
			this.tLabel_fax.AccessibleDescription = resources.GetString("tLabel_fax.AccessibleDescription");
			this.tLabel_fax.AccessibleName = resources.GetString("tLabel_fax.AccessibleName");
			this.tLabel_fax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tLabel_fax.Anchor")));
			this.tLabel_fax.AutoScroll = ((bool)(resources.GetObject("tLabel_fax.AutoScroll")));
			this.tLabel_fax.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tLabel_fax.AutoScrollMargin")));
			this.tLabel_fax.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tLabel_fax.AutoScrollMinSize")));
			this.tLabel_fax.BackColor = System.Drawing.SystemColors.Control;
			this.tLabel_fax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tLabel_fax.BackgroundImage")));
			this.tLabel_fax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tLabel_fax.Dock")));
			this.tLabel_fax.Enabled = ((bool)(resources.GetObject("tLabel_fax.Enabled")));
			this.tLabel_fax.Font = ((System.Drawing.Font)(resources.GetObject("tLabel_fax.Font")));
			this.tLabel_fax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tLabel_fax.ImeMode")));
			this.tLabel_fax.Location = ((System.Drawing.Point)(resources.GetObject("tLabel_fax.Location")));
			this.tLabel_fax.Name = "tLabel_fax";
			this.tLabel_fax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tLabel_fax.RightToLeft")));
			this.tLabel_fax.Size = ((System.Drawing.Size)(resources.GetObject("tLabel_fax.Size")));
			this.tLabel_fax.TabIndex = ((int)(resources.GetObject("tLabel_fax.TabIndex")));
			this.tLabel_fax.Text = resources.GetString("tLabel_fax.Text");
			this.tLabel_fax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.tLabel_fax, resources.GetString("tLabel_fax.ToolTip"));
			this.tLabel_fax.Visible = ((bool)(resources.GetObject("tLabel_fax.Visible")));
			// 
			// tLabel_provincia
			// 
			this.tLabel_provincia.AccessibleDescription = resources.GetString("tLabel_provincia.AccessibleDescription");
			this.tLabel_provincia.AccessibleName = resources.GetString("tLabel_provincia.AccessibleName");
			this.tLabel_provincia.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tLabel_provincia.Anchor")));
			this.tLabel_provincia.AutoScroll = ((bool)(resources.GetObject("tLabel_provincia.AutoScroll")));
			this.tLabel_provincia.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tLabel_provincia.AutoScrollMargin")));
			this.tLabel_provincia.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tLabel_provincia.AutoScrollMinSize")));
			this.tLabel_provincia.BackColor = System.Drawing.SystemColors.Control;
			this.tLabel_provincia.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tLabel_provincia.BackgroundImage")));
			this.tLabel_provincia.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tLabel_provincia.Dock")));
			this.tLabel_provincia.Enabled = ((bool)(resources.GetObject("tLabel_provincia.Enabled")));
			this.tLabel_provincia.Font = ((System.Drawing.Font)(resources.GetObject("tLabel_provincia.Font")));
			this.tLabel_provincia.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tLabel_provincia.ImeMode")));
			this.tLabel_provincia.Location = ((System.Drawing.Point)(resources.GetObject("tLabel_provincia.Location")));
			this.tLabel_provincia.Name = "tLabel_provincia";
			this.tLabel_provincia.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tLabel_provincia.RightToLeft")));
			this.tLabel_provincia.Size = ((System.Drawing.Size)(resources.GetObject("tLabel_provincia.Size")));
			this.tLabel_provincia.TabIndex = ((int)(resources.GetObject("tLabel_provincia.TabIndex")));
			this.tLabel_provincia.Text = resources.GetString("tLabel_provincia.Text");
			this.tLabel_provincia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.tLabel_provincia, resources.GetString("tLabel_provincia.ToolTip"));
			this.tLabel_provincia.Visible = ((bool)(resources.GetObject("tLabel_provincia.Visible")));
			// 
			// cbxStati
			// 
			this.cbxStati.AccessibleDescription = resources.GetString("cbxStati.AccessibleDescription");
			this.cbxStati.AccessibleName = resources.GetString("cbxStati.AccessibleName");
			this.cbxStati.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbxStati.Anchor")));
			this.cbxStati.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxStati.BackgroundImage")));
			this.cbxStati.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbxStati.Dock")));
			this.cbxStati.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxStati.Enabled = ((bool)(resources.GetObject("cbxStati.Enabled")));
			this.cbxStati.Font = ((System.Drawing.Font)(resources.GetObject("cbxStati.Font")));
			this.cbxStati.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbxStati.ImeMode")));
			this.cbxStati.IntegralHeight = ((bool)(resources.GetObject("cbxStati.IntegralHeight")));
			this.cbxStati.ItemHeight = ((int)(resources.GetObject("cbxStati.ItemHeight")));
			this.cbxStati.Location = ((System.Drawing.Point)(resources.GetObject("cbxStati.Location")));
			this.cbxStati.MaxDropDownItems = ((int)(resources.GetObject("cbxStati.MaxDropDownItems")));
			this.cbxStati.MaxLength = ((int)(resources.GetObject("cbxStati.MaxLength")));
			this.cbxStati.Name = "cbxStati";
			this.cbxStati.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbxStati.RightToLeft")));
			this.cbxStati.Size = ((System.Drawing.Size)(resources.GetObject("cbxStati.Size")));
			this.cbxStati.Sorted = true;
			this.cbxStati.TabIndex = ((int)(resources.GetObject("cbxStati.TabIndex")));
			this.cbxStati.Text = resources.GetString("cbxStati.Text");
			this.toolTip1.SetToolTip(this.cbxStati, resources.GetString("cbxStati.ToolTip"));
			this.cbxStati.Visible = ((bool)(resources.GetObject("cbxStati.Visible")));
			// 
			// button2
			// 
			this.button2.AccessibleDescription = resources.GetString("button2.AccessibleDescription");
			this.button2.AccessibleName = resources.GetString("button2.AccessibleName");
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button2.Anchor")));
			this.button2.BackColor = System.Drawing.Color.Transparent;
			this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
			this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button2.Dock")));
			this.button2.Enabled = ((bool)(resources.GetObject("button2.Enabled")));
			this.button2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button2.FlatStyle")));
			this.button2.Font = ((System.Drawing.Font)(resources.GetObject("button2.Font")));
			this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
			this.button2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button2.ImageAlign")));
			this.button2.ImageIndex = ((int)(resources.GetObject("button2.ImageIndex")));
			this.button2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button2.ImeMode")));
			this.button2.Location = ((System.Drawing.Point)(resources.GetObject("button2.Location")));
			this.button2.Name = "button2";
			this.button2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button2.RightToLeft")));
			this.button2.Size = ((System.Drawing.Size)(resources.GetObject("button2.Size")));
			this.button2.TabIndex = ((int)(resources.GetObject("button2.TabIndex")));
			this.button2.Text = resources.GetString("button2.Text");
			this.button2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button2.TextAlign")));
			this.toolTip1.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
			this.button2.Visible = ((bool)(resources.GetObject("button2.Visible")));
			this.button2.Click += new System.EventHandler(this.button2_Click_1);
			// 
			// header2
			// 
			this.header2.AccessibleDescription = resources.GetString("header2.AccessibleDescription");
			this.header2.AccessibleName = resources.GetString("header2.AccessibleName");
			this.header2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header2.Anchor")));
			this.header2.AutoScroll = ((bool)(resources.GetObject("header2.AutoScroll")));
			this.header2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header2.AutoScrollMargin")));
			this.header2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header2.AutoScrollMinSize")));
			this.header2.BackColor = System.Drawing.SystemColors.Control;
			this.header2.CausesValidation = false;
			this.header2.Description = "Inserire le informazioni richieste.";
			this.header2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header2.Dock")));
			this.header2.Enabled = ((bool)(resources.GetObject("header2.Enabled")));
			this.header2.Font = ((System.Drawing.Font)(resources.GetObject("header2.Font")));
			this.header2.Image = ((System.Drawing.Image)(resources.GetObject("header2.Image")));
			this.header2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header2.ImeMode")));
			this.header2.Location = ((System.Drawing.Point)(resources.GetObject("header2.Location")));
			this.header2.Name = "header2";
			this.header2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header2.RightToLeft")));
			this.header2.Size = ((System.Drawing.Size)(resources.GetObject("header2.Size")));
			this.header2.TabIndex = ((int)(resources.GetObject("header2.TabIndex")));
			this.header2.Title = "Informazioni personali";
			this.toolTip1.SetToolTip(this.header2, resources.GetString("header2.ToolTip"));
			this.header2.Visible = ((bool)(resources.GetObject("header2.Visible")));
			// 
			// textBox11
			// 
			this.textBox11.AccessibleDescription = resources.GetString("textBox11.AccessibleDescription");
			this.textBox11.AccessibleName = resources.GetString("textBox11.AccessibleName");
			this.textBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox11.Anchor")));
			this.textBox11.AutoSize = ((bool)(resources.GetObject("textBox11.AutoSize")));
			this.textBox11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox11.BackgroundImage")));
			this.textBox11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox11.Dock")));
			this.textBox11.Enabled = ((bool)(resources.GetObject("textBox11.Enabled")));
			this.textBox11.Font = ((System.Drawing.Font)(resources.GetObject("textBox11.Font")));
			this.textBox11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox11.ImeMode")));
			this.textBox11.Location = ((System.Drawing.Point)(resources.GetObject("textBox11.Location")));
			this.textBox11.MaxLength = ((int)(resources.GetObject("textBox11.MaxLength")));
			this.textBox11.Multiline = ((bool)(resources.GetObject("textBox11.Multiline")));
			this.textBox11.Name = "textBox11";
			this.textBox11.PasswordChar = ((char)(resources.GetObject("textBox11.PasswordChar")));
			this.textBox11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox11.RightToLeft")));
			this.textBox11.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox11.ScrollBars")));
			this.textBox11.Size = ((System.Drawing.Size)(resources.GetObject("textBox11.Size")));
			this.textBox11.TabIndex = ((int)(resources.GetObject("textBox11.TabIndex")));
			this.textBox11.Text = resources.GetString("textBox11.Text");
			this.textBox11.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox11.TextAlign")));
			this.toolTip1.SetToolTip(this.textBox11, resources.GetString("textBox11.ToolTip"));
			this.textBox11.Visible = ((bool)(resources.GetObject("textBox11.Visible")));
			this.textBox11.WordWrap = ((bool)(resources.GetObject("textBox11.WordWrap")));
			// 
			// textBox10
			// 
			this.textBox10.AccessibleDescription = resources.GetString("textBox10.AccessibleDescription");
			this.textBox10.AccessibleName = resources.GetString("textBox10.AccessibleName");
			this.textBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox10.Anchor")));
			this.textBox10.AutoSize = ((bool)(resources.GetObject("textBox10.AutoSize")));
			this.textBox10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox10.BackgroundImage")));
			this.textBox10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox10.Dock")));
			this.textBox10.Enabled = ((bool)(resources.GetObject("textBox10.Enabled")));
			this.textBox10.Font = ((System.Drawing.Font)(resources.GetObject("textBox10.Font")));
			this.textBox10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox10.ImeMode")));
			this.textBox10.Location = ((System.Drawing.Point)(resources.GetObject("textBox10.Location")));
			this.textBox10.MaxLength = ((int)(resources.GetObject("textBox10.MaxLength")));
			this.textBox10.Multiline = ((bool)(resources.GetObject("textBox10.Multiline")));
			this.textBox10.Name = "textBox10";
			this.textBox10.PasswordChar = ((char)(resources.GetObject("textBox10.PasswordChar")));
			this.textBox10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox10.RightToLeft")));
			this.textBox10.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox10.ScrollBars")));
			this.textBox10.Size = ((System.Drawing.Size)(resources.GetObject("textBox10.Size")));
			this.textBox10.TabIndex = ((int)(resources.GetObject("textBox10.TabIndex")));
			this.textBox10.Text = resources.GetString("textBox10.Text");
			this.textBox10.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox10.TextAlign")));
			this.toolTip1.SetToolTip(this.textBox10, resources.GetString("textBox10.ToolTip"));
			this.textBox10.Visible = ((bool)(resources.GetObject("textBox10.Visible")));
			this.textBox10.WordWrap = ((bool)(resources.GetObject("textBox10.WordWrap")));
			// 
			// textBox9
			// 
			this.textBox9.AccessibleDescription = resources.GetString("textBox9.AccessibleDescription");
			this.textBox9.AccessibleName = resources.GetString("textBox9.AccessibleName");
			this.textBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox9.Anchor")));
			this.textBox9.AutoSize = ((bool)(resources.GetObject("textBox9.AutoSize")));
			this.textBox9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox9.BackgroundImage")));
			this.textBox9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox9.Dock")));
			this.textBox9.Enabled = ((bool)(resources.GetObject("textBox9.Enabled")));
			this.textBox9.Font = ((System.Drawing.Font)(resources.GetObject("textBox9.Font")));
			this.textBox9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox9.ImeMode")));
			this.textBox9.Location = ((System.Drawing.Point)(resources.GetObject("textBox9.Location")));
			this.textBox9.MaxLength = ((int)(resources.GetObject("textBox9.MaxLength")));
			this.textBox9.Multiline = ((bool)(resources.GetObject("textBox9.Multiline")));
			this.textBox9.Name = "textBox9";
			this.textBox9.PasswordChar = ((char)(resources.GetObject("textBox9.PasswordChar")));
			this.textBox9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox9.RightToLeft")));
			this.textBox9.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox9.ScrollBars")));
			this.textBox9.Size = ((System.Drawing.Size)(resources.GetObject("textBox9.Size")));
			this.textBox9.TabIndex = ((int)(resources.GetObject("textBox9.TabIndex")));
			this.textBox9.Text = resources.GetString("textBox9.Text");
			this.textBox9.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox9.TextAlign")));
			this.toolTip1.SetToolTip(this.textBox9, resources.GetString("textBox9.ToolTip"));
			this.textBox9.Visible = ((bool)(resources.GetObject("textBox9.Visible")));
			this.textBox9.WordWrap = ((bool)(resources.GetObject("textBox9.WordWrap")));
			// 
			// textBox8
			// 
			this.textBox8.AccessibleDescription = resources.GetString("textBox8.AccessibleDescription");
			this.textBox8.AccessibleName = resources.GetString("textBox8.AccessibleName");
			this.textBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox8.Anchor")));
			this.textBox8.AutoSize = ((bool)(resources.GetObject("textBox8.AutoSize")));
			this.textBox8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox8.BackgroundImage")));
			this.textBox8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox8.Dock")));
			this.textBox8.Enabled = ((bool)(resources.GetObject("textBox8.Enabled")));
			this.textBox8.Font = ((System.Drawing.Font)(resources.GetObject("textBox8.Font")));
			this.textBox8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox8.ImeMode")));
			this.textBox8.Location = ((System.Drawing.Point)(resources.GetObject("textBox8.Location")));
			this.textBox8.MaxLength = ((int)(resources.GetObject("textBox8.MaxLength")));
			this.textBox8.Multiline = ((bool)(resources.GetObject("textBox8.Multiline")));
			this.textBox8.Name = "textBox8";
			this.textBox8.PasswordChar = ((char)(resources.GetObject("textBox8.PasswordChar")));
			this.textBox8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox8.RightToLeft")));
			this.textBox8.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox8.ScrollBars")));
			this.textBox8.Size = ((System.Drawing.Size)(resources.GetObject("textBox8.Size")));
			this.textBox8.TabIndex = ((int)(resources.GetObject("textBox8.TabIndex")));
			this.textBox8.Text = resources.GetString("textBox8.Text");
			this.textBox8.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox8.TextAlign")));
			this.toolTip1.SetToolTip(this.textBox8, resources.GetString("textBox8.ToolTip"));
			this.textBox8.Visible = ((bool)(resources.GetObject("textBox8.Visible")));
			this.textBox8.WordWrap = ((bool)(resources.GetObject("textBox8.WordWrap")));
			// 
			// textBox4
			// 
			this.textBox4.AccessibleDescription = resources.GetString("textBox4.AccessibleDescription");
			this.textBox4.AccessibleName = resources.GetString("textBox4.AccessibleName");
			this.textBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox4.Anchor")));
			this.textBox4.AutoSize = ((bool)(resources.GetObject("textBox4.AutoSize")));
			this.textBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox4.BackgroundImage")));
			this.textBox4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox4.Dock")));
			this.textBox4.Enabled = ((bool)(resources.GetObject("textBox4.Enabled")));
			this.textBox4.Font = ((System.Drawing.Font)(resources.GetObject("textBox4.Font")));
			this.textBox4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox4.ImeMode")));
			this.textBox4.Location = ((System.Drawing.Point)(resources.GetObject("textBox4.Location")));
			this.textBox4.MaxLength = ((int)(resources.GetObject("textBox4.MaxLength")));
			this.textBox4.Multiline = ((bool)(resources.GetObject("textBox4.Multiline")));
			this.textBox4.Name = "textBox4";
			this.textBox4.PasswordChar = ((char)(resources.GetObject("textBox4.PasswordChar")));
			this.textBox4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox4.RightToLeft")));
			this.textBox4.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox4.ScrollBars")));
			this.textBox4.Size = ((System.Drawing.Size)(resources.GetObject("textBox4.Size")));
			this.textBox4.TabIndex = ((int)(resources.GetObject("textBox4.TabIndex")));
			this.textBox4.Text = resources.GetString("textBox4.Text");
			this.textBox4.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox4.TextAlign")));
			this.toolTip1.SetToolTip(this.textBox4, resources.GetString("textBox4.ToolTip"));
			this.textBox4.Visible = ((bool)(resources.GetObject("textBox4.Visible")));
			this.textBox4.WordWrap = ((bool)(resources.GetObject("textBox4.WordWrap")));
			// 
			// textBox5
			// 
			this.textBox5.AccessibleDescription = resources.GetString("textBox5.AccessibleDescription");
			this.textBox5.AccessibleName = resources.GetString("textBox5.AccessibleName");
			this.textBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox5.Anchor")));
			this.textBox5.AutoSize = ((bool)(resources.GetObject("textBox5.AutoSize")));
			this.textBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox5.BackgroundImage")));
			this.textBox5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox5.Dock")));
			this.textBox5.Enabled = ((bool)(resources.GetObject("textBox5.Enabled")));
			this.textBox5.Font = ((System.Drawing.Font)(resources.GetObject("textBox5.Font")));
			this.textBox5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox5.ImeMode")));
			this.textBox5.Location = ((System.Drawing.Point)(resources.GetObject("textBox5.Location")));
			this.textBox5.MaxLength = ((int)(resources.GetObject("textBox5.MaxLength")));
			this.textBox5.Multiline = ((bool)(resources.GetObject("textBox5.Multiline")));
			this.textBox5.Name = "textBox5";
			this.textBox5.PasswordChar = ((char)(resources.GetObject("textBox5.PasswordChar")));
			this.textBox5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox5.RightToLeft")));
			this.textBox5.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox5.ScrollBars")));
			this.textBox5.Size = ((System.Drawing.Size)(resources.GetObject("textBox5.Size")));
			this.textBox5.TabIndex = ((int)(resources.GetObject("textBox5.TabIndex")));
			this.textBox5.Text = resources.GetString("textBox5.Text");
			this.textBox5.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox5.TextAlign")));
			this.toolTip1.SetToolTip(this.textBox5, resources.GetString("textBox5.ToolTip"));
			this.textBox5.Visible = ((bool)(resources.GetObject("textBox5.Visible")));
			this.textBox5.WordWrap = ((bool)(resources.GetObject("textBox5.WordWrap")));
			// 
			// textBox6
			// 
			this.textBox6.AccessibleDescription = resources.GetString("textBox6.AccessibleDescription");
			this.textBox6.AccessibleName = resources.GetString("textBox6.AccessibleName");
			this.textBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox6.Anchor")));
			this.textBox6.AutoSize = ((bool)(resources.GetObject("textBox6.AutoSize")));
			this.textBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox6.BackgroundImage")));
			this.textBox6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox6.Dock")));
			this.textBox6.Enabled = ((bool)(resources.GetObject("textBox6.Enabled")));
			this.textBox6.Font = ((System.Drawing.Font)(resources.GetObject("textBox6.Font")));
			this.textBox6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox6.ImeMode")));
			this.textBox6.Location = ((System.Drawing.Point)(resources.GetObject("textBox6.Location")));
			this.textBox6.MaxLength = ((int)(resources.GetObject("textBox6.MaxLength")));
			this.textBox6.Multiline = ((bool)(resources.GetObject("textBox6.Multiline")));
			this.textBox6.Name = "textBox6";
			this.textBox6.PasswordChar = ((char)(resources.GetObject("textBox6.PasswordChar")));
			this.textBox6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox6.RightToLeft")));
			this.textBox6.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox6.ScrollBars")));
			this.textBox6.Size = ((System.Drawing.Size)(resources.GetObject("textBox6.Size")));
			this.textBox6.TabIndex = ((int)(resources.GetObject("textBox6.TabIndex")));
			this.textBox6.Text = resources.GetString("textBox6.Text");
			this.textBox6.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox6.TextAlign")));
			this.toolTip1.SetToolTip(this.textBox6, resources.GetString("textBox6.ToolTip"));
			this.textBox6.Visible = ((bool)(resources.GetObject("textBox6.Visible")));
			this.textBox6.WordWrap = ((bool)(resources.GetObject("textBox6.WordWrap")));
			// 
			// textBox2
			// 
			this.textBox2.AccessibleDescription = resources.GetString("textBox2.AccessibleDescription");
			this.textBox2.AccessibleName = resources.GetString("textBox2.AccessibleName");
			this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox2.Anchor")));
			this.textBox2.AutoSize = ((bool)(resources.GetObject("textBox2.AutoSize")));
			this.textBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox2.BackgroundImage")));
			this.textBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox2.Dock")));
			this.textBox2.Enabled = ((bool)(resources.GetObject("textBox2.Enabled")));
			this.textBox2.Font = ((System.Drawing.Font)(resources.GetObject("textBox2.Font")));
			this.textBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox2.ImeMode")));
			this.textBox2.Location = ((System.Drawing.Point)(resources.GetObject("textBox2.Location")));
			this.textBox2.MaxLength = ((int)(resources.GetObject("textBox2.MaxLength")));
			this.textBox2.Multiline = ((bool)(resources.GetObject("textBox2.Multiline")));
			this.textBox2.Name = "textBox2";
			this.textBox2.PasswordChar = ((char)(resources.GetObject("textBox2.PasswordChar")));
			this.textBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox2.RightToLeft")));
			this.textBox2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox2.ScrollBars")));
			this.textBox2.Size = ((System.Drawing.Size)(resources.GetObject("textBox2.Size")));
			this.textBox2.TabIndex = ((int)(resources.GetObject("textBox2.TabIndex")));
			this.textBox2.Text = resources.GetString("textBox2.Text");
		}
	}
}
