/*
 * Sets up the battery, gas and measurement wizard pages, with their headers and pictures, and
 * wires the page navigation events to handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Management;
using System.Text;
using PrineVio;
using System.Data.SqlClient;

namespace PrineVio
{
	/// <summary>
	/// Summary description for WizardForm.
	/// </summary>
    public partial class WizardForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Most values load from the WizardForm resources, but header titles and descriptions are
        /// fixed strings here.
        /// </summary>
        private void InitializeComponentPart6()
        {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardForm));
        //
        // header15
        //
        this.header15.AccessibleDescription = ((string)(resources.GetObject("header15.AccessibleDescription")));
        this.header15.AccessibleName = ((string)(resources.GetObject("header15.AccessibleName")));
        this.header15.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header15.Anchor")));
        this.header15.AutoScroll = ((bool)(resources.GetObject("header15.AutoScroll")));
        this.header15.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header15.AutoScrollMargin")));
        this.header15.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header15.AutoScrollMinSize")));
        this.header15.BackColor = System.Drawing.SystemColors.Control;
        this.header15.CausesValidation = false;
        this.header15.Description = "* Selezionare moduli ed accessori i test di Avviamento e Ricarica.";
        this.header15.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header15.Dock")));
        this.header15.Enabled = ((bool)(resources.GetObject("header15.Enabled")));
        this.header15.Font = ((System.Drawing.Font)(resources.GetObject("header15.Font")));
        this.header15.Image = ((System.Drawing.Image)(resources.GetObject("header15.Image")));
        this.header15.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header15.ImeMode")));
        this.header15.Location = ((System.Drawing.Point)(resources.GetObject("header15.Location")));
        this.header15.Name = "header15";
        this.header15.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header15.RightToLeft")));
        this.header15.Size = ((System.Drawing.Size)(resources.GetObject("header15.Size")));
        this.header15.TabIndex = ((int)(resources.GetObject("header15.TabIndex")));
        this.header15.Title = "* Configurazione Avviamento Ricarica";
        this.toolTip1.SetToolTip(this.header15, resources.GetString("header15.ToolTip"));
        this.header15.Visible = ((bool)(resources.GetObject("header15.Visible")));
        //
        // wpBATT1
        //
        this.wpBATT1.AccessibleDescription = resources.GetString("wpBATT1.AccessibleDescription");
        this.wpBATT1.AccessibleName = resources.GetString("wpBATT1.AccessibleName");
        this.wpBATT1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpBATT1.Anchor")));
        this.wpBATT1.AutoScroll = ((bool)(resources.GetObject("wpBATT1.AutoScroll")));
        this.wpBATT1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpBATT1.AutoScrollMargin")));
        this.wpBATT1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpBATT1.AutoScrollMinSize")));
        this.wpBATT1.BackColor = System.Drawing.SystemColors.Control;
        this.wpBATT1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpBATT1.BackgroundImage")));
        this.wpBATT1.Controls.Add(this.pictureBox13);
        this.wpBATT1.Controls.Add(this.header14);
        this.wpBATT1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpBATT1.Dock")));
        this.wpBATT1.Enabled = ((bool)(resources.GetObject("wpBATT1.Enabled")));
        this.wpBATT1.Font = ((System.Drawing.Font)(resources.GetObject("wpBATT1.Font")));
        this.wpBATT1.FrendlyName = "";
        this.wpBATT1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpBATT1.ImeMode")));
        this.wpBATT1.IsFinishPage = false;
        this.wpBATT1.Location = ((System.Drawing.Point)(resources.GetObject("wpBATT1.Location")));
        this.wpBATT1.Name = "wpBATT1";
        this.wpBATT1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpBATT1.RightToLeft")));
        this.wpBATT1.Size = ((System.Drawing.Size)(resources.GetObject("wpBATT1.Size")));
        this.wpBATT1.TabIndex = ((int)(resources.GetObject("wpBATT1.TabIndex")));
        this.wpBATT1.Text = resources.GetString("wpBATT1.Text");
        this.toolTip1.SetToolTip(this.wpBATT1, resources.GetString("wpBATT1.ToolTip"));
        this.wpBATT1.Visible = ((bool)(resources.GetObject("wpBATT1.Visible")));
        this.wpBATT1.Enter += new System.EventHandler(this.wpBATT1_Enter);
        this.wpBATT1.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpBATT1_CloseFromNext);
        this.wpBATT1.Leave += new System.EventHandler(this.wpBATT1_Leave);
        this.wpBATT1.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpBATT1_CloseFromBack);
        //
        // pictureBox13
        //
        this.pictureBox13.AccessibleDescription = resources.GetString("pictureBox13.AccessibleDescription");
        this.pictureBox13.AccessibleName = resources.GetString("pictureBox13.AccessibleName");
        this.pictureBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox13.Anchor")));
        this.pictureBox13.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox13.BackgroundImage")));
        this.pictureBox13.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox13.Dock")));
        this.pictureBox13.Enabled = ((bool)(resources.GetObject("pictureBox13.Enabled")));
        this.pictureBox13.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox13.Font")));
        this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
        this.pictureBox13.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox13.ImeMode")));
        this.pictureBox13.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox13.Location")));
        this.pictureBox13.Name = "pictureBox13";
        this.pictureBox13.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox13.RightToLeft")));
        this.pictureBox13.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox13.Size")));
        this.pictureBox13.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox13.SizeMode")));
        this.pictureBox13.TabIndex = ((int)(resources.GetObject("pictureBox13.TabIndex")));
        this.pictureBox13.TabStop = false;
        this.pictureBox13.Text = resources.GetString("pictureBox13.Text");
        this.toolTip1.SetToolTip(this.pictureBox13, resources.GetString("pictureBox13.ToolTip"));
        this.pictureBox13.Visible = ((bool)(resources.GetObject("pictureBox13.Visible")));
        //
        // header14
        //
        this.header14.AccessibleDescription = ((string)(resources.GetObject("header14.AccessibleDescription")));
        this.header14.AccessibleName = ((string)(resources.GetObject("header14.AccessibleName")));
        this.header14.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header14.Anchor")));
        this.header14.AutoScroll = ((bool)(resources.GetObject("header14.AutoScroll")));
        this.header14.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header14.AutoScrollMargin")));
        this.header14.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header14.AutoScrollMinSize")));
        this.header14.BackColor = System.Drawing.SystemColors.Control;
        this.header14.CausesValidation = false;
        this.header14.Description = "* Selezionare lo strumento utilizzato per i test Avviamento Ricarica.";
        this.header14.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header14.Dock")));
        this.header14.Enabled = ((bool)(resources.GetObject("header14.Enabled")));
        this.header14.Font = ((System.Drawing.Font)(resources.GetObject("header14.Font")));
        this.header14.Image = ((System.Drawing.Image)(resources.GetObject("header14.Image")));
        this.header14.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header14.ImeMode")));
        this.header14.Location = ((System.Drawing.Point)(resources.GetObject("header14.Location")));
        this.header14.Name = "header14";
        this.header14.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header14.RightToLeft")));
        this.header14.Size = ((System.Drawing.Size)(resources.GetObject("header14.Size")));
        this.header14.TabIndex = ((int)(resources.GetObject("header14.TabIndex")));
        this.header14.Title = "* Configurazione Avviamento Ricarica";
        this.toolTip1.SetToolTip(this.header14, resources.GetString("header14.ToolTip"));
        this.header14.Visible = ((bool)(resources.GetObject("header14.Visible")));
        //
        // wpGAS3
        //
        this.wpGAS3.AccessibleDescription = resources.GetString("wpGAS3.AccessibleDescription");
        this.wpGAS3.AccessibleName = resources.GetString("wpGAS3.AccessibleName");
        this.wpGAS3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpGAS3.Anchor")));
        this.wpGAS3.AutoScroll = ((bool)(resources.GetObject("wpGAS3.AutoScroll")));
        this.wpGAS3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpGAS3.AutoScrollMargin")));
        this.wpGAS3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpGAS3.AutoScrollMinSize")));
        this.wpGAS3.BackColor = System.Drawing.SystemColors.Control;
        this.wpGAS3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpGAS3.BackgroundImage")));
        this.wpGAS3.Controls.Add(this.pictureBox12);
        this.wpGAS3.Controls.Add(this.header13);
        this.wpGAS3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpGAS3.Dock")));
        this.wpGAS3.Enabled = ((bool)(resources.GetObject("wpGAS3.Enabled")));
        this.wpGAS3.Font = ((System.Drawing.Font)(resources.GetObject("wpGAS3.Font")));
        this.wpGAS3.FrendlyName = "";
        this.wpGAS3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpGAS3.ImeMode")));
        this.wpGAS3.IsFinishPage = false;
        this.wpGAS3.Location = ((System.Drawing.Point)(resources.GetObject("wpGAS3.Location")));
        this.wpGAS3.Name = "wpGAS3";
        this.wpGAS3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpGAS3.RightToLeft")));
        this.wpGAS3.Size = ((System.Drawing.Size)(resources.GetObject("wpGAS3.Size")));
        this.wpGAS3.TabIndex = ((int)(resources.GetObject("wpGAS3.TabIndex")));
        this.wpGAS3.Text = resources.GetString("wpGAS3.Text");
        this.toolTip1.SetToolTip(this.wpGAS3, resources.GetString("wpGAS3.ToolTip"));
        this.wpGAS3.Visible = ((bool)(resources.GetObject("wpGAS3.Visible")));
        this.wpGAS3.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpGAS3_CloseFromNext);
        this.wpGAS3.Leave += new System.EventHandler(this.wpGAS3_Leave);
        this.wpGAS3.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpGAS3_CloseFromBack);
        //
        // pictureBox12
        //
        this.pictureBox12.AccessibleDescription = resources.GetString("pictureBox12.AccessibleDescription");
        this.pictureBox12.AccessibleName = resources.GetString("pictureBox12.AccessibleName");
        this.pictureBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox12.Anchor")));
        this.pictureBox12.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox12.BackgroundImage")));
        this.pictureBox12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox12.Dock")));
        this.pictureBox12.Enabled = ((bool)(resources.GetObject("pictureBox12.Enabled")));
        this.pictureBox12.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox12.Font")));
        this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
        this.pictureBox12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox12.ImeMode")));
        this.pictureBox12.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox12.Location")));
        this.pictureBox12.Name = "pictureBox12";
        this.pictureBox12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox12.RightToLeft")));
        this.pictureBox12.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox12.Size")));
        this.pictureBox12.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox12.SizeMode")));
        this.pictureBox12.TabIndex = ((int)(resources.GetObject("pictureBox12.TabIndex")));
        this.pictureBox12.TabStop = false;
        this.pictureBox12.Text = resources.GetString("pictureBox12.Text");
        this.toolTip1.SetToolTip(this.pictureBox12, resources.GetString("pictureBox12.ToolTip"));
        this.pictureBox12.Visible = ((bool)(resources.GetObject("pictureBox12.Visible")));
        //
        // header13
        //
        this.header13.AccessibleDescription = ((string)(resources.GetObject("header13.AccessibleDescription")));
        this.header13.AccessibleName = ((string)(resources.GetObject("header13.AccessibleName")));
        this.header13.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header13.Anchor")));
        this.header13.AutoScroll = ((bool)(resources.GetObject("header13.AutoScroll")));
        this.header13.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header13.AutoScrollMargin")));
        this.header13.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header13.AutoScrollMinSize")));
        this.header13.BackColor = System.Drawing.SystemColors.Control;
        this.header13.CausesValidation = false;
        this.header13.Description = "Description";
        this.header13.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header13.Dock")));
        this.header13.Enabled = ((bool)(resources.GetObject("header13.Enabled")));
        this.header13.Font = ((System.Drawing.Font)(resources.GetObject("header13.Font")));
        this.header13.Image = ((System.Drawing.Image)(resources.GetObject("header13.Image")));
        this.header13.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header13.ImeMode")));
        this.header13.Location = ((System.Drawing.Point)(resources.GetObject("header13.Location")));
        this.header13.Name = "header13";
        this.header13.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header13.RightToLeft")));
        this.header13.Size = ((System.Drawing.Size)(resources.GetObject("header13.Size")));
        this.header13.TabIndex = ((int)(resources.GetObject("header13.TabIndex")));
        this.header13.Title = "Selezione tipo di comunicazione test analisi gas";
        this.toolTip1.SetToolTip(this.header13, resources.GetString("header13.ToolTip"));
        this.header13.Visible = ((bool)(resources.GetObject("header13.Visible")));
        //
        // wpGAS2
        //
        this.wpGAS2.AccessibleDescription = resources.GetString("wpGAS2.AccessibleDescription");
        this.wpGAS2.AccessibleName = resources.GetString("wpGAS2.AccessibleName");
        this.wpGAS2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpGAS2.Anchor")));
        this.wpGAS2.AutoScroll = ((bool)(resources.GetObject("wpGAS2.AutoScroll")));
        this.wpGAS2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpGAS2.AutoScrollMargin")));
        this.wpGAS2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpGAS2.AutoScrollMinSize")));
        this.wpGAS2.BackColor = System.Drawing.SystemColors.Control;
        this.wpGAS2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpGAS2.BackgroundImage")));
        this.wpGAS2.Controls.Add(this.pictureBox11);
        this.wpGAS2.Controls.Add(this.header12);
        this.wpGAS2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpGAS2.Dock")));
        this.wpGAS2.Enabled = ((bool)(resources.GetObject("wpGAS2.Enabled")));
        this.wpGAS2.Font = ((System.Drawing.Font)(resources.GetObject("wpGAS2.Font")));
        this.wpGAS2.FrendlyName = "";
        this.wpGAS2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpGAS2.ImeMode")));
        this.wpGAS2.IsFinishPage = false;
        this.wpGAS2.Location = ((System.Drawing.Point)(resources.GetObject("wpGAS2.Location")));
        this.wpGAS2.Name = "wpGAS2";
        this.wpGAS2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpGAS2.RightToLeft")));
        this.wpGAS2.Size = ((System.Drawing.Size)(resources.GetObject("wpGAS2.Size")));
        this.wpGAS2.TabIndex = ((int)(resources.GetObject("wpGAS2.TabIndex")));
        this.wpGAS2.Text = resources.GetString("wpGAS2.Text");
        this.toolTip1.SetToolTip(this.wpGAS2, resources.GetString("wpGAS2.ToolTip"));
        this.wpGAS2.Visible = ((bool)(resources.GetObject("wpGAS2.Visible")));
        this.wpGAS2.Enter += new System.EventHandler(this.wpGAS2_Enter);
        this.wpGAS2.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpGAS2_CloseFromNext);
        this.wpGAS2.Leave += new System.EventHandler(this.wpGAS2_Leave);
        this.wpGAS2.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpGAS2_CloseFromBack);
        //
        // pictureBox11
        //
        this.pictureBox11.AccessibleDescription = resources.GetString("pictureBox11.AccessibleDescription");
        this.pictureBox11.AccessibleName = resources.GetString("pictureBox11.AccessibleName");
        this.pictureBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox11.Anchor")));
        this.pictureBox11.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox11.BackgroundImage")));
        this.pictureBox11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox11.Dock")));
        this.pictureBox11.Enabled = ((bool)(resources.GetObject("pictureBox11.Enabled")));
        this.pictureBox11.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox11.Font")));
        this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
        this.pictureBox11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox11.ImeMode")));
        this.pictureBox11.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox11.Location")));
        this.pictureBox11.Name = "pictureBox11";
        this.pictureBox11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox11.RightToLeft")));
        this.pictureBox11.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox11.Size")));
        this.pictureBox11.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox11.SizeMode")));
        this.pictureBox11.TabIndex = ((int)(resources.GetObject("pictureBox11.TabIndex")));
        this.pictureBox11.TabStop = false;
        this.pictureBox11.Text = resources.GetString("pictureBox11.Text");
        this.toolTip1.SetToolTip(this.pictureBox11, resources.GetString("pictureBox11.ToolTip"));
        this.pictureBox11.Visible = ((bool)(resources.GetObject("pictureBox11.Visible")));
        //
        // header12
        //
        this.header12.AccessibleDescription = ((string)(resources.GetObject("header12.AccessibleDescription")));
        this.header12.AccessibleName = ((string)(resources.GetObject("header12.AccessibleName")));
        this.header12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header12.Anchor")));
        this.header12.AutoScroll = ((bool)(resources.GetObject("header12.AutoScroll")));
        this.header12.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header12.AutoScrollMargin")));
        this.header12.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header12.AutoScrollMinSize")));
        this.header12.BackColor = System.Drawing.SystemColors.Control;
        this.header12.CausesValidation = false;
        this.header12.Controls.Add(this.label40);
        this.header12.Description = "Description";
        this.header12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header12.Dock")));
        this.header12.Enabled = ((bool)(resources.GetObject("header12.Enabled")));
        this.header12.Font = ((System.Drawing.Font)(resources.GetObject("header12.Font")));
        this.header12.Image = ((System.Drawing.Image)(resources.GetObject("header12.Image")));
        this.header12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header12.ImeMode")));
        this.header12.Location = ((System.Drawing.Point)(resources.GetObject("header12.Location")));
        this.header12.Name = "header12";
        this.header12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header12.RightToLeft")));
        this.header12.Size = ((System.Drawing.Size)(resources.GetObject("header12.Size")));
        this.header12.TabIndex = ((int)(resources.GetObject("header12.TabIndex")));
        this.header12.Title = "Selezionare gli  accessori test analisi gas";
        this.toolTip1.SetToolTip(this.header12, resources.GetString("header12.ToolTip"));
        this.header12.Visible = ((bool)(resources.GetObject("header12.Visible")));
        //
        // label40
        //
        this.label40.AccessibleDescription = resources.GetString("label40.AccessibleDescription");
        this.label40.AccessibleName = resources.GetString("label40.AccessibleName");
        this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label40.Anchor")));
        this.label40.AutoSize = ((bool)(resources.GetObject("label40.AutoSize")));
        this.label40.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label40.Dock")));
        this.label40.Enabled = ((bool)(resources.GetObject("label40.Enabled")));
        this.label40.Font = ((System.Drawing.Font)(resources.GetObject("label40.Font")));
        this.label40.Image = ((System.Drawing.Image)(resources.GetObject("label40.Image")));
        this.label40.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label40.ImageAlign")));
        this.label40.ImageIndex = ((int)(resources.GetObject("label40.ImageIndex")));
        this.label40.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label40.ImeMode")));
        this.label40.Location = ((System.Drawing.Point)(resources.GetObject("label40.Location")));
        this.label40.Name = "label40";
        this.label40.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label40.RightToLeft")));
        this.label40.Size = ((System.Drawing.Size)(resources.GetObject("label40.Size")));
        this.label40.TabIndex = ((int)(resources.GetObject("label40.TabIndex")));
        this.label40.Text = resources.GetString("label40.Text");
        this.label40.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label40.TextAlign")));
        this.toolTip1.SetToolTip(this.label40, resources.GetString("label40.ToolTip"));
        this.label40.Visible = ((bool)(resources.GetObject("label40.Visible")));
        //
        // wpGAS1
        //
        this.wpGAS1.AccessibleDescription = resources.GetString("wpGAS1.AccessibleDescription");
        this.wpGAS1.AccessibleName = resources.GetString("wpGAS1.AccessibleName");
        this.wpGAS1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpGAS1.Anchor")));
        this.wpGAS1.AutoScroll = ((bool)(resources.GetObject("wpGAS1.AutoScroll")));
        this.wpGAS1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpGAS1.AutoScrollMargin")));
        this.wpGAS1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpGAS1.AutoScrollMinSize")));
        this.wpGAS1.BackColor = System.Drawing.SystemColors.Control;
        this.wpGAS1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpGAS1.BackgroundImage")));
        this.wpGAS1.Controls.Add(this.pictureBox10);
        this.wpGAS1.Controls.Add(this.header11);
        this.wpGAS1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpGAS1.Dock")));
        this.wpGAS1.Enabled = ((bool)(resources.GetObject("wpGAS1.Enabled")));
        this.wpGAS1.Font = ((System.Drawing.Font)(resources.GetObject("wpGAS1.Font")));
        this.wpGAS1.FrendlyName = "";
        this.wpGAS1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpGAS1.ImeMode")));
        this.wpGAS1.IsFinishPage = false;
        this.wpGAS1.Location = ((System.Drawing.Point)(resources.GetObject("wpGAS1.Location")));
        this.wpGAS1.Name = "wpGAS1";
        this.wpGAS1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpGAS1.RightToLeft")));
        this.wpGAS1.Size = ((System.Drawing.Size)(resources.GetObject("wpGAS1.Size")));
        this.wpGAS1.TabIndex = ((int)(resources.GetObject("wpGAS1.TabIndex")));
        this.wpGAS1.Text = resources.GetString("wpGAS1.Text");
        this.toolTip1.SetToolTip(this.wpGAS1, resources.GetString("wpGAS1.ToolTip"));
        this.wpGAS1.Visible = ((bool)(resources.GetObject("wpGAS1.Visible")));
        this.wpGAS1.Enter += new System.EventHandler(this.wpGAS1_Enter);
        this.wpGAS1.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpGAS1_CloseFromNext);
        this.wpGAS1.Leave += new System.EventHandler(this.wpGAS1_Leave);
        this.wpGAS1.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpGAS1_CloseFromBack);
        //
        // pictureBox10
        //
        this.pictureBox10.AccessibleDescription = resources.GetString("pictureBox10.AccessibleDescription");
        this.pictureBox10.AccessibleName = resources.GetString("pictureBox10.AccessibleName");
        this.pictureBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox10.Anchor")));
        this.pictureBox10.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox10.BackgroundImage")));
        this.pictureBox10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox10.Dock")));
        this.pictureBox10.Enabled = ((bool)(resources.GetObject("pictureBox10.Enabled")));
        this.pictureBox10.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox10.Font")));
        this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
        this.pictureBox10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox10.ImeMode")));
        this.pictureBox10.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox10.Location")));
        this.pictureBox10.Name = "pictureBox10";
        this.pictureBox10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox10.RightToLeft")));
        this.pictureBox10.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox10.Size")));
        this.pictureBox10.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox10.SizeMode")));
        this.pictureBox10.TabIndex = ((int)(resources.GetObject("pictureBox10.TabIndex")));
        this.pictureBox10.TabStop = false;
        this.pictureBox10.Text = resources.GetString("pictureBox10.Text");
        this.toolTip1.SetToolTip(this.pictureBox10, resources.GetString("pictureBox10.ToolTip"));
        this.pictureBox10.Visible = ((bool)(resources.GetObject("pictureBox10.Visible")));
        //
        // header11
        //
        this.header11.AccessibleDescription = ((string)(resources.GetObject("header11.AccessibleDescription")));
        this.header11.AccessibleName = ((string)(resources.GetObject("header11.AccessibleName")));
        this.header11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header11.Anchor")));
        this.header11.AutoScroll = ((bool)(resources.GetObject("header11.AutoScroll")));
        this.header11.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header11.AutoScrollMargin")));
        this.header11.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header11.AutoScrollMinSize")));
        this.header11.BackColor = System.Drawing.SystemColors.Control;
        this.header11.CausesValidation = false;
        this.header11.Description = "Selezionare lo strumento utilizzato per i test gas.";
        this.header11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header11.Dock")));
        this.header11.Enabled = ((bool)(resources.GetObject("header11.Enabled")));
        this.header11.Font = ((System.Drawing.Font)(resources.GetObject("header11.Font")));
        this.header11.Image = ((System.Drawing.Image)(resources.GetObject("header11.Image")));
        this.header11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header11.ImeMode")));
        this.header11.Location = ((System.Drawing.Point)(resources.GetObject("header11.Location")));
        this.header11.Name = "header11";
        this.header11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header11.RightToLeft")));
        this.header11.Size = ((System.Drawing.Size)(resources.GetObject("header11.Size")));
        this.header11.TabIndex = ((int)(resources.GetObject("header11.TabIndex")));
        this.header11.Title = "Selezione strumento test gas";
        this.toolTip1.SetToolTip(this.header11, resources.GetString("header11.ToolTip"));
        this.header11.Visible = ((bool)(resources.GetObject("header11.Visible")));
        //
        // wpMISURE3
        //
        this.wpMISURE3.AccessibleDescription = resources.GetString("wpMISURE3.AccessibleDescription");
        this.wpMISURE3.AccessibleName = resources.GetString("wpMISURE3.AccessibleName");
        this.wpMISURE3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpMISURE3.Anchor")));
        this.wpMISURE3.AutoScroll = ((bool)(resources.GetObject("wpMISURE3.AutoScroll")));
        this.wpMISURE3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpMISURE3.AutoScrollMargin")));
        this.wpMISURE3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpMISURE3.AutoScrollMinSize")));
        this.wpMISURE3.BackColor = System.Drawing.SystemColors.Control;
        this.wpMISURE3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpMISURE3.BackgroundImage")));
        this.wpMISURE3.Controls.Add(this.pictureBox9);
        this.wpMISURE3.Controls.Add(this.header10);
        this.wpMISURE3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpMISURE3.Dock")));
        this.wpMISURE3.Enabled = ((bool)(resources.GetObject("wpMISURE3.Enabled")));
        this.wpMISURE3.Font = ((System.Drawing.Font)(resources.GetObject("wpMISURE3.Font")));
        this.wpMISURE3.FrendlyName = "";
        this.wpMISURE3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpMISURE3.ImeMode")));
        this.wpMISURE3.IsFinishPage = false;
        this.wpMISURE3.Location = ((System.Drawing.Point)(resources.GetObject("wpMISURE3.Location")));
        this.wpMISURE3.Name = "wpMISURE3";
        this.wpMISURE3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpMISURE3.RightToLeft")));
        this.wpMISURE3.Size = ((System.Drawing.Size)(resources.GetObject("wpMISURE3.Size")));
        this.wpMISURE3.TabIndex = ((int)(resources.GetObject("wpMISURE3.TabIndex")));
        this.wpMISURE3.Text = resources.GetString("wpMISURE3.Text");
        this.toolTip1.SetToolTip(this.wpMISURE3, resources.GetString("wpMISURE3.ToolTip"));
        this.wpMISURE3.Visible = ((bool)(resources.GetObject("wpMISURE3.Visible")));
        this.wpMISURE3.ShowFromBack += new System.EventHandler(this.wpMISURE3_ShowFromBack);
        this.wpMISURE3.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpMISURE3_CloseFromNext);
        this.wpMISURE3.Leave += new System.EventHandler(this.wpMISURE3_Leave);
        this.wpMISURE3.ShowFromNext += new System.EventHandler(this.wpMISURE3_ShowFromNext);
        this.wpMISURE3.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpMISURE3_CloseFromBack);
        //
        // pictureBox9
        //
        this.pictureBox9.AccessibleDescription = resources.GetString("pictureBox9.AccessibleDescription");
        this.pictureBox9.AccessibleName = resources.GetString("pictureBox9.AccessibleName");
        this.pictureBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox9.Anchor")));
        this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox9.BackgroundImage")));
        this.pictureBox9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox9.Dock")));
        this.pictureBox9.Enabled = ((bool)(resources.GetObject("pictureBox9.Enabled")));
        this.pictureBox9.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox9.Font")));
        this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
        this.pictureBox9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox9.ImeMode")));
        this.pictureBox9.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox9.Location")));
        this.pictureBox9.Name = "pictureBox9";
        this.pictureBox9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox9.RightToLeft")));
        this.pictureBox9.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox9.Size")));
        this.pictureBox9.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox9.SizeMode")));
        this.pictureBox9.TabIndex = ((int)(resources.GetObject("pictureBox9.TabIndex")));
        this.pictureBox9.TabStop = false;
        this.pictureBox9.Text = resources.GetString("pictureBox9.Text");
        this.toolTip1.SetToolTip(this.pictureBox9, resources.GetString("pictureBox9.ToolTip"));
        this.pictureBox9.Visible = ((bool)(resources.GetObject("pictureBox9.Visible")));
        //
        // header10
        //
        this.header10.AccessibleDescription = ((string)(resources.GetObject("header10.AccessibleDescription")));
        this.header10.AccessibleName = ((string)(resources.GetObject("header10.AccessibleName")));
        this.header10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header10.Anchor")));
        this.header10.AutoScroll = ((bool)(resources.GetObject("header10.AutoScroll")));
        this.header10.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header10.AutoScrollMargin")));
        this.header10.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header10.AutoScrollMinSize")));
        this.header10.BackColor = System.Drawing.SystemColors.Control;
        this.header10.CausesValidation = false;
        this.header10.Description = "Selezionare il tipo di comunicazione.";
        this.header10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header10.Dock")));
        this.header10.Enabled = ((bool)(resources.GetObject("header10.Enabled")));
        this.header10.Font = ((System.Drawing.Font)(resources.GetObject("header10.Font")));
        this.header10.Image = ((System.Drawing.Image)(resources.GetObject("header10.Image")));
        this.header10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header10.ImeMode")));
        this.header10.Location = ((System.Drawing.Point)(resources.GetObject("header10.Location")));
        this.header10.Name = "header10";
        this.header10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header10.RightToLeft")));
        this.header10.Size = ((System.Drawing.Size)(resources.GetObject("header10.Size")));
        this.header10.TabIndex = ((int)(resources.GetObject("header10.TabIndex")));
        this.header10.Title = "Comunicazione Misure Analogiche";
        this.toolTip1.SetToolTip(this.header10, resources.GetString("header10.ToolTip"));
        this.header10.Visible = ((bool)(resources.GetObject("header10.Visible")));
        //
        // wpMISURE2_1
        //
        this.wpMISURE2_1.AccessibleDescription = resources.GetString("wpMISURE2_1.AccessibleDescription");
        this.wpMISURE2_1.AccessibleName = resources.GetString("wpMISURE2_1.AccessibleName");
        this.wpMISURE2_1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpMISURE2_1.Anchor")));
        this.wpMISURE2_1.AutoScroll = ((bool)(resources.GetObject("wpMISURE2_1.AutoScroll")));
        this.wpMISURE2_1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpMISURE2_1.AutoScrollMargin")));
        this.wpMISURE2_1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpMISURE2_1.AutoScrollMinSize")));
        this.wpMISURE2_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpMISURE2_1.BackgroundImage")));
        this.wpMISURE2_1.Controls.Add(this.pictureBox8);
        this.wpMISURE2_1.Controls.Add(this.header18);
        this.wpMISURE2_1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpMISURE2_1.Dock")));
        this.wpMISURE2_1.Enabled = ((bool)(resources.GetObject("wpMISURE2_1.Enabled")));
        this.wpMISURE2_1.Font = ((System.Drawing.Font)(resources.GetObject("wpMISURE2_1.Font")));
        this.wpMISURE2_1.FrendlyName = "";
        this.wpMISURE2_1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpMISURE2_1.ImeMode")));
        this.wpMISURE2_1.IsFinishPage = false;
        this.wpMISURE2_1.Location = ((System.Drawing.Point)(resources.GetObject("wpMISURE2_1.Location")));
        this.wpMISURE2_1.Name = "wpMISURE2_1";
        this.wpMISURE2_1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpMISURE2_1.RightToLeft")));
        this.wpMISURE2_1.Size = ((System.Drawing.Size)(resources.GetObject("wpMISURE2_1.Size")));
        this.wpMISURE2_1.TabIndex = ((int)(resources.GetObject("wpMISURE2_1.TabIndex")));
        this.wpMISURE2_1.Text = resources.GetString("wpMISURE2_1.Text");
        this.toolTip1.SetToolTip(this.wpMISURE2_1, resources.GetString("wpMISURE2_1.ToolTip"));
        this.wpMISURE2_1.Visible = ((bool)(resources.GetObject("wpMISURE2_1.Visible")));
        this.wpMISURE2_1.Leave += new System.EventHandler(this.wpMISURE2_1_Leave);
        //
        // pictureBox8
        //
        this.pictureBox8.AccessibleDescription = resources.GetString("pictureBox8.AccessibleDescription");
        this.pictureBox8.AccessibleName = resources.GetString("pictureBox8.AccessibleName");
        this.pictureBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox8.Anchor")));
        this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox8.BackgroundImage")));
        this.pictureBox8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox8.Dock")));
        this.pictureBox8.Enabled = ((bool)(resources.GetObject("pictureBox8.Enabled")));
        this.pictureBox8.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox8.Font")));
        this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
        this.pictureBox8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox8.ImeMode")));
        this.pictureBox8.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox8.Location")));
        this.pictureBox8.Name = "pictureBox8";
        this.pictureBox8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox8.RightToLeft")));
        this.pictureBox8.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox8.Size")));
        this.pictureBox8.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox8.SizeMode")));
        this.pictureBox8.TabIndex = ((int)(resources.GetObject("pictureBox8.TabIndex")));
        this.pictureBox8.TabStop = false;
        this.pictureBox8.Text = resources.GetString("pictureBox8.Text");
        this.toolTip1.SetToolTip(this.pictureBox8, resources.GetString("pictureBox8.ToolTip"));
        this.pictureBox8.Visible = ((bool)(resources.GetObject("pictureBox8.Visible")));
        this.pictureBox8.Click += new System.EventHandler(this.pictureBox8_Click);
        //
        // header18
        //
        this.header18.AccessibleDescription = ((string)(resources.GetObject("header18.AccessibleDescription")));
        this.header18.AccessibleName = ((string)(resources.GetObject("header18.AccessibleName")));
        this.header18.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header18.Anchor")));
        this.header18.AutoScroll = ((bool)(resources.GetObject("header18.AutoScroll")));
        this.header18.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header18.AutoScrollMargin")));
        this.header18.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header18.AutoScrollMinSize")));
        this.header18.BackColor = System.Drawing.SystemColors.Control;
        this.header18.CausesValidation = false;
        this.header18.Description = "Selezionare gli accessori acquistati.";
        this.header18.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header18.Dock")));
        this.header18.Enabled = ((bool)(resources.GetObject("header18.Enabled")));
        this.header18.Font = ((System.Drawing.Font)(resources.GetObject("header18.Font")));
        this.header18.Image = ((System.Drawing.Image)(resources.GetObject("header18.Image")));
        this.header18.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header18.ImeMode")));
        this.header18.Location = ((System.Drawing.Point)(resources.GetObject("header18.Location")));
        this.header18.Name = "header18";
        this.header18.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header18.RightToLeft")));
        this.header18.Size = ((System.Drawing.Size)(resources.GetObject("header18.Size")));
        this.header18.TabIndex = ((int)(resources.GetObject("header18.TabIndex")));
        this.header18.Title = "Selezione Accessori Misure Analogiche";
        this.toolTip1.SetToolTip(this.header18, resources.GetString("header18.ToolTip"));
        this.header18.Visible = ((bool)(resources.GetObject("header18.Visible")));
        //
        // label14
        //
        this.label14.AccessibleDescription = resources.GetString("label14.AccessibleDescription");
        this.label14.AccessibleName = resources.GetString("label14.AccessibleName");
        this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label14.Anchor")));
        this.label14.AutoSize = ((bool)(resources.GetObject("label14.AutoSize")));
        this.label14.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label14.Dock")));
        this.label14.Enabled = ((bool)(resources.GetObject("label14.Enabled")));
        this.label14.Font = ((System.Drawing.Font)(resources.GetObject("label14.Font")));
        this.label14.Image = ((System.Drawing.Image)(resources.GetObject("label14.Image")));
        this.label14.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label14.ImageAlign")));
        this.label14.ImageIndex = ((int)(resources.GetObject("label14.ImageIndex")));
        this.label14.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label14.ImeMode")));
        this.label14.Location = ((System.Drawing.Point)(resources.GetObject("label14.Location")));
        this.label14.Name = "label14";
        this.label14.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label14.RightToLeft")));
        this.label14.Size = ((System.Drawing.Size)(resources.GetObject("label14.Size")));
        this.label14.TabIndex = ((int)(resources.GetObject("label14.TabIndex")));
    }
    }
}
