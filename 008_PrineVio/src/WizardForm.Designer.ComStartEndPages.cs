/*
 * Lays out the wizard's finish, COM-selection, end and start pages from localized resources,
 * wiring their navigation handlers.
 */
#region

using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Gui.Wizard;

#endregion

namespace PrineVio
{
    /// <summary>
    ///     SETUP e CONFIGURAZIONE del software.
    /// </summary>
    public partial class WizardForm : Form
    {
        /// <summary>
        /// Each property is read from the WizardForm resources under a "control.Property" key.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ResourceManager resources = new ResourceManager(typeof (WizardForm));
            this.wizardPage1.Size = ((Size) (resources.GetObject("wizardPage1.Size")));
            this.wizardPage1.TabIndex = ((int) (resources.GetObject("wizardPage1.TabIndex")));
            this.wizardPage1.Text = resources.GetString("wizardPage1.Text");
            this.toolTip1.SetToolTip(this.wizardPage1, resources.GetString("wizardPage1.ToolTip"));
            this.wizardPage1.Visible = ((bool) (resources.GetObject("wizardPage1.Visible")));
            //
            // wpFine
            //
            this.wpFine.AccessibleDescription = resources.GetString("wpFine.AccessibleDescription");
            this.wpFine.AccessibleName = resources.GetString("wpFine.AccessibleName");
            this.wpFine.Anchor = ((AnchorStyles) (resources.GetObject("wpFine.Anchor")));
            this.wpFine.AutoScroll = ((bool) (resources.GetObject("wpFine.AutoScroll")));
            this.wpFine.AutoScrollMargin = ((Size) (resources.GetObject("wpFine.AutoScrollMargin")));
            this.wpFine.AutoScrollMinSize = ((Size) (resources.GetObject("wpFine.AutoScrollMinSize")));
            this.wpFine.BackgroundImage = ((Image) (resources.GetObject("wpFine.BackgroundImage")));
            this.wpFine.Controls.Add(this.infoContainer3);
            this.wpFine.Dock = ((DockStyle) (resources.GetObject("wpFine.Dock")));
            this.wpFine.Enabled = ((bool) (resources.GetObject("wpFine.Enabled")));
            this.wpFine.Font = ((Font) (resources.GetObject("wpFine.Font")));
            this.wpFine.FrendlyName = "";
            this.wpFine.ImeMode = ((ImeMode) (resources.GetObject("wpFine.ImeMode")));
            this.wpFine.IsFinishPage = true;
            this.wpFine.Location = ((Point) (resources.GetObject("wpFine.Location")));
            this.wpFine.Name = "wpFine";
            this.wpFine.RightToLeft = ((RightToLeft) (resources.GetObject("wpFine.RightToLeft")));
            this.wpFine.Size = ((Size) (resources.GetObject("wpFine.Size")));
            this.wpFine.TabIndex = ((int) (resources.GetObject("wpFine.TabIndex")));
            this.wpFine.Text = resources.GetString("wpFine.Text");
            this.toolTip1.SetToolTip(this.wpFine, resources.GetString("wpFine.ToolTip"));
            this.wpFine.Visible = ((bool) (resources.GetObject("wpFine.Visible")));
            this.wpFine.Enter += new EventHandler(this.wpFine_Enter);
            this.wpFine.CloseFromNext += new PageEventHandler(this.wpFine_CloseFromNext);
            this.wpFine.Leave += new EventHandler(this.wpFine_Leave);
            this.wpFine.CloseFromBack += new PageEventHandler(this.wpFine_CloseFromBack);
            //
            // infoContainer3
            //
            this.infoContainer3.AccessibleDescription = resources.GetString("infoContainer3.AccessibleDescription");
            this.infoContainer3.AccessibleName = resources.GetString("infoContainer3.AccessibleName");
            this.infoContainer3.Anchor = ((AnchorStyles) (resources.GetObject("infoContainer3.Anchor")));
            this.infoContainer3.AutoScroll = ((bool) (resources.GetObject("infoContainer3.AutoScroll")));
            this.infoContainer3.AutoScrollMargin = ((Size) (resources.GetObject("infoContainer3.AutoScrollMargin")));
            this.infoContainer3.AutoScrollMinSize =
                ((Size) (resources.GetObject("infoContainer3.AutoScrollMinSize")));
            this.infoContainer3.BackColor = Color.White;
            this.infoContainer3.Controls.Add(this.checkBox4);
            this.infoContainer3.Controls.Add(this.label20);
            this.infoContainer3.Controls.Add(this.label19);
            this.infoContainer3.Dock = ((DockStyle) (resources.GetObject("infoContainer3.Dock")));
            this.infoContainer3.Enabled = ((bool) (resources.GetObject("infoContainer3.Enabled")));
            this.infoContainer3.Font = ((Font) (resources.GetObject("infoContainer3.Font")));
            this.infoContainer3.Image = ((Image) (resources.GetObject("infoContainer3.Image")));
            this.infoContainer3.ImeMode = ((ImeMode) (resources.GetObject("infoContainer3.ImeMode")));
            this.infoContainer3.Location = ((Point) (resources.GetObject("infoContainer3.Location")));
            this.infoContainer3.Name = "infoContainer3";
            this.infoContainer3.PageTitle = "Configurazione software completata.";
            this.infoContainer3.RightToLeft =
                ((RightToLeft) (resources.GetObject("infoContainer3.RightToLeft")));
            this.infoContainer3.Size = ((Size) (resources.GetObject("infoContainer3.Size")));
            this.infoContainer3.TabIndex = ((int) (resources.GetObject("infoContainer3.TabIndex")));
            this.infoContainer3.TabStop = false;
            this.toolTip1.SetToolTip(this.infoContainer3, resources.GetString("infoContainer3.ToolTip"));
            this.infoContainer3.Visible = ((bool) (resources.GetObject("infoContainer3.Visible")));
            //
            // checkBox4
            //
            this.checkBox4.AccessibleDescription = resources.GetString("checkBox4.AccessibleDescription");
            this.checkBox4.AccessibleName = resources.GetString("checkBox4.AccessibleName");
            this.checkBox4.Anchor = ((AnchorStyles) (resources.GetObject("checkBox4.Anchor")));
            this.checkBox4.Appearance = ((Appearance) (resources.GetObject("checkBox4.Appearance")));
            this.checkBox4.BackgroundImage = ((Image) (resources.GetObject("checkBox4.BackgroundImage")));
            this.checkBox4.CheckAlign = ((ContentAlignment) (resources.GetObject("checkBox4.CheckAlign")));
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = CheckState.Checked;
            this.checkBox4.Dock = ((DockStyle) (resources.GetObject("checkBox4.Dock")));
            this.checkBox4.Enabled = ((bool) (resources.GetObject("checkBox4.Enabled")));
            this.checkBox4.FlatStyle = ((FlatStyle) (resources.GetObject("checkBox4.FlatStyle")));
            this.checkBox4.Font = ((Font) (resources.GetObject("checkBox4.Font")));
            this.checkBox4.Image = ((Image) (resources.GetObject("checkBox4.Image")));
            this.checkBox4.ImageAlign = ((ContentAlignment) (resources.GetObject("checkBox4.ImageAlign")));
            this.checkBox4.ImageIndex = ((int) (resources.GetObject("checkBox4.ImageIndex")));
            this.checkBox4.ImeMode = ((ImeMode) (resources.GetObject("checkBox4.ImeMode")));
            this.checkBox4.Location = ((Point) (resources.GetObject("checkBox4.Location")));
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.RightToLeft = ((RightToLeft) (resources.GetObject("checkBox4.RightToLeft")));
            this.checkBox4.Size = ((Size) (resources.GetObject("checkBox4.Size")));
            this.checkBox4.TabIndex = ((int) (resources.GetObject("checkBox4.TabIndex")));
            this.checkBox4.Text = resources.GetString("checkBox4.Text");
            this.checkBox4.TextAlign = ((ContentAlignment) (resources.GetObject("checkBox4.TextAlign")));
            this.toolTip1.SetToolTip(this.checkBox4, resources.GetString("checkBox4.ToolTip"));
            this.checkBox4.Visible = ((bool) (resources.GetObject("checkBox4.Visible")));
            //
            // label20
            //
            this.label20.AccessibleDescription = resources.GetString("label20.AccessibleDescription");
            this.label20.AccessibleName = resources.GetString("label20.AccessibleName");
            this.label20.Anchor = ((AnchorStyles) (resources.GetObject("label20.Anchor")));
            this.label20.AutoSize = ((bool) (resources.GetObject("label20.AutoSize")));
            this.label20.Dock = ((DockStyle) (resources.GetObject("label20.Dock")));
            this.label20.Enabled = ((bool) (resources.GetObject("label20.Enabled")));
            this.label20.Font = ((Font) (resources.GetObject("label20.Font")));
            this.label20.Image = ((Image) (resources.GetObject("label20.Image")));
            this.label20.ImageAlign = ((ContentAlignment) (resources.GetObject("label20.ImageAlign")));
            this.label20.ImageIndex = ((int) (resources.GetObject("label20.ImageIndex")));
            this.label20.ImeMode = ((ImeMode) (resources.GetObject("label20.ImeMode")));
            this.label20.Location = ((Point) (resources.GetObject("label20.Location")));
            this.label20.Name = "label20";
            this.label20.RightToLeft = ((RightToLeft) (resources.GetObject("label20.RightToLeft")));
            this.label20.Size = ((Size) (resources.GetObject("label20.Size")));
            this.label20.TabIndex = ((int) (resources.GetObject("label20.TabIndex")));
            this.label20.Text = resources.GetString("label20.Text");
            this.label20.TextAlign = ((ContentAlignment) (resources.GetObject("label20.TextAlign")));
            this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            this.label20.Visible = ((bool) (resources.GetObject("label20.Visible")));
            //
            // label19
            //
            this.label19.AccessibleDescription = resources.GetString("label19.AccessibleDescription");
            this.label19.AccessibleName = resources.GetString("label19.AccessibleName");
            this.label19.Anchor = ((AnchorStyles) (resources.GetObject("label19.Anchor")));
            this.label19.AutoSize = ((bool) (resources.GetObject("label19.AutoSize")));
            this.label19.Dock = ((DockStyle) (resources.GetObject("label19.Dock")));
            this.label19.Enabled = ((bool) (resources.GetObject("label19.Enabled")));
            this.label19.Font = ((Font) (resources.GetObject("label19.Font")));
            this.label19.Image = ((Image) (resources.GetObject("label19.Image")));
            this.label19.ImageAlign = ((ContentAlignment) (resources.GetObject("label19.ImageAlign")));
            this.label19.ImageIndex = ((int) (resources.GetObject("label19.ImageIndex")));
            this.label19.ImeMode = ((ImeMode) (resources.GetObject("label19.ImeMode")));
            this.label19.Location = ((Point) (resources.GetObject("label19.Location")));
            this.label19.Name = "label19";
            this.label19.RightToLeft = ((RightToLeft) (resources.GetObject("label19.RightToLeft")));
            this.label19.Size = ((Size) (resources.GetObject("label19.Size")));
            this.label19.TabIndex = ((int) (resources.GetObject("label19.TabIndex")));
            this.label19.Text = resources.GetString("label19.Text");
            this.label19.TextAlign = ((ContentAlignment) (resources.GetObject("label19.TextAlign")));
            this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            this.label19.Visible = ((bool) (resources.GetObject("label19.Visible")));
            //
            // wpCOM
            //
            this.wpCOM.AccessibleDescription = resources.GetString("wpCOM.AccessibleDescription");
            this.wpCOM.AccessibleName = resources.GetString("wpCOM.AccessibleName");
            this.wpCOM.Anchor = ((AnchorStyles) (resources.GetObject("wpCOM.Anchor")));
            this.wpCOM.AutoScroll = ((bool) (resources.GetObject("wpCOM.AutoScroll")));
            this.wpCOM.AutoScrollMargin = ((Size) (resources.GetObject("wpCOM.AutoScrollMargin")));
            this.wpCOM.AutoScrollMinSize = ((Size) (resources.GetObject("wpCOM.AutoScrollMinSize")));
            this.wpCOM.BackgroundImage = ((Image) (resources.GetObject("wpCOM.BackgroundImage")));
            this.wpCOM.Controls.Add(this.pictureBox21);
            this.wpCOM.Controls.Add(this.tLabel_SelCOM);
            this.wpCOM.Controls.Add(this.header17);
            this.wpCOM.Controls.Add(this.buttonCercaCOM);
            this.wpCOM.Controls.Add(this.comboBoxCOM);
            this.wpCOM.Dock = ((DockStyle) (resources.GetObject("wpCOM.Dock")));
            this.wpCOM.Enabled = ((bool) (resources.GetObject("wpCOM.Enabled")));
            this.wpCOM.Font = ((Font) (resources.GetObject("wpCOM.Font")));
            this.wpCOM.FrendlyName = "";
            this.wpCOM.ImeMode = ((ImeMode) (resources.GetObject("wpCOM.ImeMode")));
            this.wpCOM.IsFinishPage = false;
            this.wpCOM.Location = ((Point) (resources.GetObject("wpCOM.Location")));
            this.wpCOM.Name = "wpCOM";
            this.wpCOM.RightToLeft = ((RightToLeft) (resources.GetObject("wpCOM.RightToLeft")));
            this.wpCOM.Size = ((Size) (resources.GetObject("wpCOM.Size")));
            this.wpCOM.TabIndex = ((int) (resources.GetObject("wpCOM.TabIndex")));
            this.wpCOM.Text = resources.GetString("wpCOM.Text");
            this.toolTip1.SetToolTip(this.wpCOM, resources.GetString("wpCOM.ToolTip"));
            this.wpCOM.Visible = ((bool) (resources.GetObject("wpCOM.Visible")));
            this.wpCOM.Enter += new EventHandler(this.wpCOM_Enter);
            this.wpCOM.Paint += new PaintEventHandler(this.wpCOM_Paint);
            this.wpCOM.CloseFromNext += new PageEventHandler(this.wpCOM_CloseFromNext);
            this.wpCOM.Leave += new EventHandler(this.wpCOM_Leave);
            this.wpCOM.CloseFromBack += new PageEventHandler(this.wpCOM_CloseFromBack);
            //
            // pictureBox21
            //
            this.pictureBox21.AccessibleDescription = resources.GetString("pictureBox21.AccessibleDescription");
            this.pictureBox21.AccessibleName = resources.GetString("pictureBox21.AccessibleName");
            this.pictureBox21.Anchor = ((AnchorStyles) (resources.GetObject("pictureBox21.Anchor")));
            this.pictureBox21.BackColor = Color.Transparent;
            this.pictureBox21.BackgroundImage = ((Image) (resources.GetObject("pictureBox21.BackgroundImage")));
            this.pictureBox21.Dock = ((DockStyle) (resources.GetObject("pictureBox21.Dock")));
            this.pictureBox21.Enabled = ((bool) (resources.GetObject("pictureBox21.Enabled")));
            this.pictureBox21.Font = ((Font) (resources.GetObject("pictureBox21.Font")));
            this.pictureBox21.Image = ((Image) (resources.GetObject("pictureBox21.Image")));
            this.pictureBox21.ImeMode = ((ImeMode) (resources.GetObject("pictureBox21.ImeMode")));
            this.pictureBox21.Location = ((Point) (resources.GetObject("pictureBox21.Location")));
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.RightToLeft = ((RightToLeft) (resources.GetObject("pictureBox21.RightToLeft")));
            this.pictureBox21.Size = ((Size) (resources.GetObject("pictureBox21.Size")));
            this.pictureBox21.SizeMode = ((PictureBoxSizeMode) (resources.GetObject("pictureBox21.SizeMode")));
            this.pictureBox21.TabIndex = ((int) (resources.GetObject("pictureBox21.TabIndex")));
            this.pictureBox21.TabStop = false;
            this.pictureBox21.Text = resources.GetString("pictureBox21.Text");
            this.toolTip1.SetToolTip(this.pictureBox21, resources.GetString("pictureBox21.ToolTip"));
            this.pictureBox21.Visible = ((bool) (resources.GetObject("pictureBox21.Visible")));
            //
            // tLabel_SelCOM
            //
            this.tLabel_SelCOM.AccessibleDescription = resources.GetString("tLabel_SelCOM.AccessibleDescription");
            this.tLabel_SelCOM.AccessibleName = resources.GetString("tLabel_SelCOM.AccessibleName");
            this.tLabel_SelCOM.Anchor = ((AnchorStyles) (resources.GetObject("tLabel_SelCOM.Anchor")));
            this.tLabel_SelCOM.AutoScroll = ((bool) (resources.GetObject("tLabel_SelCOM.AutoScroll")));
            this.tLabel_SelCOM.AutoScrollMargin = ((Size) (resources.GetObject("tLabel_SelCOM.AutoScrollMargin")));
            this.tLabel_SelCOM.AutoScrollMinSize =
                ((Size) (resources.GetObject("tLabel_SelCOM.AutoScrollMinSize")));
            this.tLabel_SelCOM.BackColor = SystemColors.Control;
            this.tLabel_SelCOM.BackgroundImage = ((Image) (resources.GetObject("tLabel_SelCOM.BackgroundImage")));
            this.tLabel_SelCOM.Dock = ((DockStyle) (resources.GetObject("tLabel_SelCOM.Dock")));
            this.tLabel_SelCOM.Enabled = ((bool) (resources.GetObject("tLabel_SelCOM.Enabled")));
            this.tLabel_SelCOM.Font = ((Font) (resources.GetObject("tLabel_SelCOM.Font")));
            this.tLabel_SelCOM.ImeMode = ((ImeMode) (resources.GetObject("tLabel_SelCOM.ImeMode")));
            this.tLabel_SelCOM.Location = ((Point) (resources.GetObject("tLabel_SelCOM.Location")));
            this.tLabel_SelCOM.Name = "tLabel_SelCOM";
            this.tLabel_SelCOM.RightToLeft = ((RightToLeft) (resources.GetObject("tLabel_SelCOM.RightToLeft")));
            this.tLabel_SelCOM.Size = ((Size) (resources.GetObject("tLabel_SelCOM.Size")));
            this.tLabel_SelCOM.TabIndex = ((int) (resources.GetObject("tLabel_SelCOM.TabIndex")));
            this.tLabel_SelCOM.Text = resources.GetString("tLabel_SelCOM.Text");
            this.tLabel_SelCOM.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.tLabel_SelCOM, resources.GetString("tLabel_SelCOM.ToolTip"));
            this.tLabel_SelCOM.Visible = ((bool) (resources.GetObject("tLabel_SelCOM.Visible")));
            //
            // header17
            //
            this.header17.AccessibleDescription = resources.GetString("header17.AccessibleDescription");
            this.header17.AccessibleName = resources.GetString("header17.AccessibleName");
            this.header17.Anchor = ((AnchorStyles) (resources.GetObject("header17.Anchor")));
            this.header17.AutoScroll = ((bool) (resources.GetObject("header17.AutoScroll")));
            this.header17.AutoScrollMargin = ((Size) (resources.GetObject("header17.AutoScrollMargin")));
            this.header17.AutoScrollMinSize = ((Size) (resources.GetObject("header17.AutoScrollMinSize")));
            this.header17.BackColor = SystemColors.Control;
            this.header17.CausesValidation = false;
            this.header17.Description = "Selezionare la porta di comunicazione.";
            this.header17.Dock = ((DockStyle) (resources.GetObject("header17.Dock")));
            this.header17.Enabled = ((bool) (resources.GetObject("header17.Enabled")));
            this.header17.Font = ((Font) (resources.GetObject("header17.Font")));
            this.header17.Image = ((Image) (resources.GetObject("header17.Image")));
            this.header17.ImeMode = ((ImeMode) (resources.GetObject("header17.ImeMode")));
            this.header17.Location = ((Point) (resources.GetObject("header17.Location")));
            this.header17.Name = "header17";
            this.header17.RightToLeft = ((RightToLeft) (resources.GetObject("header17.RightToLeft")));
            this.header17.Size = ((Size) (resources.GetObject("header17.Size")));
            this.header17.TabIndex = ((int) (resources.GetObject("header17.TabIndex")));
            this.header17.Title = "Selezione COM";
            this.toolTip1.SetToolTip(this.header17, resources.GetString("header17.ToolTip"));
            this.header17.Visible = ((bool) (resources.GetObject("header17.Visible")));
            //
            // buttonCercaCOM
            //
            this.buttonCercaCOM.AccessibleDescription = resources.GetString("buttonCercaCOM.AccessibleDescription");
            this.buttonCercaCOM.AccessibleName = resources.GetString("buttonCercaCOM.AccessibleName");
            this.buttonCercaCOM.Anchor = ((AnchorStyles) (resources.GetObject("buttonCercaCOM.Anchor")));
            this.buttonCercaCOM.BackColor = Color.Transparent;
            this.buttonCercaCOM.BackgroundImage =
                ((Image) (resources.GetObject("buttonCercaCOM.BackgroundImage")));
            this.buttonCercaCOM.Dock = ((DockStyle) (resources.GetObject("buttonCercaCOM.Dock")));
            this.buttonCercaCOM.Enabled = ((bool) (resources.GetObject("buttonCercaCOM.Enabled")));
            this.buttonCercaCOM.FlatStyle = ((FlatStyle) (resources.GetObject("buttonCercaCOM.FlatStyle")));
            this.buttonCercaCOM.Font = ((Font) (resources.GetObject("buttonCercaCOM.Font")));
            this.buttonCercaCOM.Image = ((Image) (resources.GetObject("buttonCercaCOM.Image")));
            this.buttonCercaCOM.ImageAlign = ((ContentAlignment) (resources.GetObject("buttonCercaCOM.ImageAlign")));
            this.buttonCercaCOM.ImageIndex = ((int) (resources.GetObject("buttonCercaCOM.ImageIndex")));
            this.buttonCercaCOM.ImeMode = ((ImeMode) (resources.GetObject("buttonCercaCOM.ImeMode")));
            this.buttonCercaCOM.Location = ((Point) (resources.GetObject("buttonCercaCOM.Location")));
            this.buttonCercaCOM.Name = "buttonCercaCOM";
            this.buttonCercaCOM.RightToLeft = ((RightToLeft) (resources.GetObject("buttonCercaCOM.RightToLeft")));
            this.buttonCercaCOM.Size = ((Size) (resources.GetObject("buttonCercaCOM.Size")));
            this.buttonCercaCOM.TabIndex = ((int) (resources.GetObject("buttonCercaCOM.TabIndex")));
            this.buttonCercaCOM.Text = resources.GetString("buttonCercaCOM.Text");
            this.buttonCercaCOM.TextAlign = ((ContentAlignment) (resources.GetObject("buttonCercaCOM.TextAlign")));
            this.toolTip1.SetToolTip(this.buttonCercaCOM, resources.GetString("buttonCercaCOM.ToolTip"));
            this.buttonCercaCOM.Visible = ((bool) (resources.GetObject("buttonCercaCOM.Visible")));
            this.buttonCercaCOM.Click += new EventHandler(this.buttonCercaCOM_Click_1);
            //
            // comboBoxCOM
            //
            this.comboBoxCOM.AccessibleDescription = resources.GetString("comboBoxCOM.AccessibleDescription");
            this.comboBoxCOM.AccessibleName = resources.GetString("comboBoxCOM.AccessibleName");
            this.comboBoxCOM.Anchor = ((AnchorStyles) (resources.GetObject("comboBoxCOM.Anchor")));
            this.comboBoxCOM.BackgroundImage = ((Image) (resources.GetObject("comboBoxCOM.BackgroundImage")));
            this.comboBoxCOM.Dock = ((DockStyle) (resources.GetObject("comboBoxCOM.Dock")));
            this.comboBoxCOM.Enabled = ((bool) (resources.GetObject("comboBoxCOM.Enabled")));
            this.comboBoxCOM.Font = ((Font) (resources.GetObject("comboBoxCOM.Font")));
            this.comboBoxCOM.ImeMode = ((ImeMode) (resources.GetObject("comboBoxCOM.ImeMode")));
            this.comboBoxCOM.IntegralHeight = ((bool) (resources.GetObject("comboBoxCOM.IntegralHeight")));
            this.comboBoxCOM.ItemHeight = ((int) (resources.GetObject("comboBoxCOM.ItemHeight")));
            this.comboBoxCOM.Location = ((Point) (resources.GetObject("comboBoxCOM.Location")));
            this.comboBoxCOM.MaxDropDownItems = ((int) (resources.GetObject("comboBoxCOM.MaxDropDownItems")));
            this.comboBoxCOM.MaxLength = ((int) (resources.GetObject("comboBoxCOM.MaxLength")));
            this.comboBoxCOM.Name = "comboBoxCOM";
            this.comboBoxCOM.RightToLeft = ((RightToLeft) (resources.GetObject("comboBoxCOM.RightToLeft")));
            this.comboBoxCOM.Size = ((Size) (resources.GetObject("comboBoxCOM.Size")));
            this.comboBoxCOM.TabIndex = ((int) (resources.GetObject("comboBoxCOM.TabIndex")));
            this.comboBoxCOM.Text = resources.GetString("comboBoxCOM.Text");
            this.toolTip1.SetToolTip(this.comboBoxCOM, resources.GetString("comboBoxCOM.ToolTip"));
            this.comboBoxCOM.Visible = ((bool) (resources.GetObject("comboBoxCOM.Visible")));
            this.comboBoxCOM.SelectedIndexChanged += new EventHandler(this.comboBoxCOM_SelectedIndexChanged);
            //
            // wpEND
            //
            this.wpEND.AccessibleDescription = resources.GetString("wpEND.AccessibleDescription");
            this.wpEND.AccessibleName = resources.GetString("wpEND.AccessibleName");
            this.wpEND.Anchor = ((AnchorStyles) (resources.GetObject("wpEND.Anchor")));
            this.wpEND.AutoScroll = ((bool) (resources.GetObject("wpEND.AutoScroll")));
            this.wpEND.AutoScrollMargin = ((Size) (resources.GetObject("wpEND.AutoScrollMargin")));
            this.wpEND.AutoScrollMinSize = ((Size) (resources.GetObject("wpEND.AutoScrollMinSize")));
            this.wpEND.BackColor = SystemColors.Control;
            this.wpEND.BackgroundImage = ((Image) (resources.GetObject("wpEND.BackgroundImage")));
            this.wpEND.Controls.Add(this.tLabel_wpend4);
            this.wpEND.Controls.Add(this.tLabel_wpend3);
            this.wpEND.Controls.Add(this.tLabel_wpend2);
            this.wpEND.Controls.Add(this.tLabel_wpend1);
            this.wpEND.Controls.Add(this.headerEND);
            this.wpEND.Dock = ((DockStyle) (resources.GetObject("wpEND.Dock")));
            this.wpEND.Enabled = ((bool) (resources.GetObject("wpEND.Enabled")));
            this.wpEND.Font = ((Font) (resources.GetObject("wpEND.Font")));
            this.wpEND.FrendlyName = "";
            this.wpEND.ImeMode = ((ImeMode) (resources.GetObject("wpEND.ImeMode")));
            this.wpEND.IsFinishPage = false;
            this.wpEND.Location = ((Point) (resources.GetObject("wpEND.Location")));
            this.wpEND.Name = "wpEND";
            this.wpEND.RightToLeft = ((RightToLeft) (resources.GetObject("wpEND.RightToLeft")));
            this.wpEND.Size = ((Size) (resources.GetObject("wpEND.Size")));
            this.wpEND.TabIndex = ((int) (resources.GetObject("wpEND.TabIndex")));
            this.wpEND.Text = resources.GetString("wpEND.Text");
            this.toolTip1.SetToolTip(this.wpEND, resources.GetString("wpEND.ToolTip"));
            this.wpEND.Visible = ((bool) (resources.GetObject("wpEND.Visible")));
            this.wpEND.CloseFromNext += new PageEventHandler(this.wpEND_CloseFromNext);
            this.wpEND.Leave += new EventHandler(this.wpEND_Leave);
            this.wpEND.CloseFromBack += new PageEventHandler(this.wpEND_CloseFromBack);
            //
            // tLabel_wpend4
            //
            this.tLabel_wpend4.AccessibleDescription = resources.GetString("tLabel_wpend4.AccessibleDescription");
            this.tLabel_wpend4.AccessibleName = resources.GetString("tLabel_wpend4.AccessibleName");
            this.tLabel_wpend4.Anchor = ((AnchorStyles) (resources.GetObject("tLabel_wpend4.Anchor")));
            this.tLabel_wpend4.AutoScroll = ((bool) (resources.GetObject("tLabel_wpend4.AutoScroll")));
            this.tLabel_wpend4.AutoScrollMargin =
                ((Size) (resources.GetObject("tLabel_wpend4.AutoScrollMargin")));
            this.tLabel_wpend4.AutoScrollMinSize =
                ((Size) (resources.GetObject("tLabel_wpend4.AutoScrollMinSize")));
            this.tLabel_wpend4.BackColor = SystemColors.Control;
            this.tLabel_wpend4.BackgroundImage = ((Image) (resources.GetObject("tLabel_wpend4.BackgroundImage")));
            this.tLabel_wpend4.Dock = ((DockStyle) (resources.GetObject("tLabel_wpend4.Dock")));
            this.tLabel_wpend4.Enabled = ((bool) (resources.GetObject("tLabel_wpend4.Enabled")));
            this.tLabel_wpend4.Font = ((Font) (resources.GetObject("tLabel_wpend4.Font")));
            this.tLabel_wpend4.ImeMode = ((ImeMode) (resources.GetObject("tLabel_wpend4.ImeMode")));
            this.tLabel_wpend4.Location = ((Point) (resources.GetObject("tLabel_wpend4.Location")));
            this.tLabel_wpend4.Name = "tLabel_wpend4";
            this.tLabel_wpend4.RightToLeft = ((RightToLeft) (resources.GetObject("tLabel_wpend4.RightToLeft")));
            this.tLabel_wpend4.Size = ((Size) (resources.GetObject("tLabel_wpend4.Size")));
            this.tLabel_wpend4.TabIndex = ((int) (resources.GetObject("tLabel_wpend4.TabIndex")));
            this.tLabel_wpend4.Text = resources.GetString("tLabel_wpend4.Text");
            this.tLabel_wpend4.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.tLabel_wpend4, resources.GetString("tLabel_wpend4.ToolTip"));
            this.tLabel_wpend4.Visible = ((bool) (resources.GetObject("tLabel_wpend4.Visible")));
            //
            // tLabel_wpend3
            //
            this.tLabel_wpend3.AccessibleDescription = resources.GetString("tLabel_wpend3.AccessibleDescription");
            this.tLabel_wpend3.AccessibleName = resources.GetString("tLabel_wpend3.AccessibleName");
            this.tLabel_wpend3.Anchor = ((AnchorStyles) (resources.GetObject("tLabel_wpend3.Anchor")));
            this.tLabel_wpend3.AutoScroll = ((bool) (resources.GetObject("tLabel_wpend3.AutoScroll")));
            this.tLabel_wpend3.AutoScrollMargin =
                ((Size) (resources.GetObject("tLabel_wpend3.AutoScrollMargin")));
            this.tLabel_wpend3.AutoScrollMinSize =
                ((Size) (resources.GetObject("tLabel_wpend3.AutoScrollMinSize")));
            this.tLabel_wpend3.BackColor = SystemColors.Control;
            this.tLabel_wpend3.BackgroundImage = ((Image) (resources.GetObject("tLabel_wpend3.BackgroundImage")));
            this.tLabel_wpend3.Dock = ((DockStyle) (resources.GetObject("tLabel_wpend3.Dock")));
            this.tLabel_wpend3.Enabled = ((bool) (resources.GetObject("tLabel_wpend3.Enabled")));
            this.tLabel_wpend3.Font = ((Font) (resources.GetObject("tLabel_wpend3.Font")));
            this.tLabel_wpend3.ImeMode = ((ImeMode) (resources.GetObject("tLabel_wpend3.ImeMode")));
            this.tLabel_wpend3.Location = ((Point) (resources.GetObject("tLabel_wpend3.Location")));
            this.tLabel_wpend3.Name = "tLabel_wpend3";
            this.tLabel_wpend3.RightToLeft = ((RightToLeft) (resources.GetObject("tLabel_wpend3.RightToLeft")));
            this.tLabel_wpend3.Size = ((Size) (resources.GetObject("tLabel_wpend3.Size")));
            this.tLabel_wpend3.TabIndex = ((int) (resources.GetObject("tLabel_wpend3.TabIndex")));
            this.tLabel_wpend3.Text = resources.GetString("tLabel_wpend3.Text");
            this.tLabel_wpend3.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.tLabel_wpend3, resources.GetString("tLabel_wpend3.ToolTip"));
            this.tLabel_wpend3.Visible = ((bool) (resources.GetObject("tLabel_wpend3.Visible")));
            //
            // tLabel_wpend2
            //
            this.tLabel_wpend2.AccessibleDescription = resources.GetString("tLabel_wpend2.AccessibleDescription");
            this.tLabel_wpend2.AccessibleName = resources.GetString("tLabel_wpend2.AccessibleName");
            this.tLabel_wpend2.Anchor = ((AnchorStyles) (resources.GetObject("tLabel_wpend2.Anchor")));
            this.tLabel_wpend2.AutoScroll = ((bool) (resources.GetObject("tLabel_wpend2.AutoScroll")));
            this.tLabel_wpend2.AutoScrollMargin =
                ((Size) (resources.GetObject("tLabel_wpend2.AutoScrollMargin")));
            this.tLabel_wpend2.AutoScrollMinSize =
                ((Size) (resources.GetObject("tLabel_wpend2.AutoScrollMinSize")));
            this.tLabel_wpend2.BackColor = SystemColors.Control;
            this.tLabel_wpend2.BackgroundImage = ((Image) (resources.GetObject("tLabel_wpend2.BackgroundImage")));
            this.tLabel_wpend2.Dock = ((DockStyle) (resources.GetObject("tLabel_wpend2.Dock")));
            this.tLabel_wpend2.Enabled = ((bool) (resources.GetObject("tLabel_wpend2.Enabled")));
            this.tLabel_wpend2.Font = ((Font) (resources.GetObject("tLabel_wpend2.Font")));
            this.tLabel_wpend2.ImeMode = ((ImeMode) (resources.GetObject("tLabel_wpend2.ImeMode")));
            this.tLabel_wpend2.Location = ((Point) (resources.GetObject("tLabel_wpend2.Location")));
            this.tLabel_wpend2.Name = "tLabel_wpend2";
            this.tLabel_wpend2.RightToLeft = ((RightToLeft) (resources.GetObject("tLabel_wpend2.RightToLeft")));
            this.tLabel_wpend2.Size = ((Size) (resources.GetObject("tLabel_wpend2.Size")));
            this.tLabel_wpend2.TabIndex = ((int) (resources.GetObject("tLabel_wpend2.TabIndex")));
            this.tLabel_wpend2.Text = resources.GetString("tLabel_wpend2.Text");
            this.tLabel_wpend2.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.tLabel_wpend2, resources.GetString("tLabel_wpend2.ToolTip"));
            this.tLabel_wpend2.Visible = ((bool) (resources.GetObject("tLabel_wpend2.Visible")));
            //
            // tLabel_wpend1
            //
            this.tLabel_wpend1.AccessibleDescription = resources.GetString("tLabel_wpend1.AccessibleDescription");
            this.tLabel_wpend1.AccessibleName = resources.GetString("tLabel_wpend1.AccessibleName");
            this.tLabel_wpend1.Anchor = ((AnchorStyles) (resources.GetObject("tLabel_wpend1.Anchor")));
            this.tLabel_wpend1.AutoScroll = ((bool) (resources.GetObject("tLabel_wpend1.AutoScroll")));
            this.tLabel_wpend1.AutoScrollMargin =
                ((Size) (resources.GetObject("tLabel_wpend1.AutoScrollMargin")));
            this.tLabel_wpend1.AutoScrollMinSize =
                ((Size) (resources.GetObject("tLabel_wpend1.AutoScrollMinSize")));
            this.tLabel_wpend1.BackColor = SystemColors.Control;
            this.tLabel_wpend1.BackgroundImage = ((Image) (resources.GetObject("tLabel_wpend1.BackgroundImage")));
            this.tLabel_wpend1.Dock = ((DockStyle) (resources.GetObject("tLabel_wpend1.Dock")));
            this.tLabel_wpend1.Enabled = ((bool) (resources.GetObject("tLabel_wpend1.Enabled")));
            this.tLabel_wpend1.Font = ((Font) (resources.GetObject("tLabel_wpend1.Font")));
            this.tLabel_wpend1.ImeMode = ((ImeMode) (resources.GetObject("tLabel_wpend1.ImeMode")));
            this.tLabel_wpend1.Location = ((Point) (resources.GetObject("tLabel_wpend1.Location")));
            this.tLabel_wpend1.Name = "tLabel_wpend1";
            this.tLabel_wpend1.RightToLeft = ((RightToLeft) (resources.GetObject("tLabel_wpend1.RightToLeft")));
            this.tLabel_wpend1.Size = ((Size) (resources.GetObject("tLabel_wpend1.Size")));
            this.tLabel_wpend1.TabIndex = ((int) (resources.GetObject("tLabel_wpend1.TabIndex")));
            this.tLabel_wpend1.Text = resources.GetString("tLabel_wpend1.Text");
            this.tLabel_wpend1.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.tLabel_wpend1, resources.GetString("tLabel_wpend1.ToolTip"));
            this.tLabel_wpend1.Visible = ((bool) (resources.GetObject("tLabel_wpend1.Visible")));
            //
            // headerEND
            //
            this.headerEND.AccessibleDescription = resources.GetString("headerEND.AccessibleDescription");
            this.headerEND.AccessibleName = resources.GetString("headerEND.AccessibleName");
            this.headerEND.Anchor = ((AnchorStyles) (resources.GetObject("headerEND.Anchor")));
            this.headerEND.AutoScroll = ((bool) (resources.GetObject("headerEND.AutoScroll")));
            this.headerEND.AutoScrollMargin = ((Size) (resources.GetObject("headerEND.AutoScrollMargin")));
            this.headerEND.AutoScrollMinSize = ((Size) (resources.GetObject("headerEND.AutoScrollMinSize")));
            this.headerEND.BackColor = SystemColors.Control;
            this.headerEND.CausesValidation = false;
            this.headerEND.Description = "Description";
            this.headerEND.Dock = ((DockStyle) (resources.GetObject("headerEND.Dock")));
            this.headerEND.Enabled = ((bool) (resources.GetObject("headerEND.Enabled")));
            this.headerEND.Font = ((Font) (resources.GetObject("headerEND.Font")));
            this.headerEND.Image = ((Image) (resources.GetObject("headerEND.Image")));
            this.headerEND.ImeMode = ((ImeMode) (resources.GetObject("headerEND.ImeMode")));
            this.headerEND.Location = ((Point) (resources.GetObject("headerEND.Location")));
            this.headerEND.Name = "headerEND";
            this.headerEND.RightToLeft = ((RightToLeft) (resources.GetObject("headerEND.RightToLeft")));
            this.headerEND.Size = ((Size) (resources.GetObject("headerEND.Size")));
            this.headerEND.TabIndex = ((int) (resources.GetObject("headerEND.TabIndex")));
            this.headerEND.Title = "Title";
            this.toolTip1.SetToolTip(this.headerEND, resources.GetString("headerEND.ToolTip"));
            this.headerEND.Visible = ((bool) (resources.GetObject("headerEND.Visible")));
            //
            // wpSTART
            //
            this.wpSTART.AccessibleDescription = resources.GetString("wpSTART.AccessibleDescription");
            this.wpSTART.AccessibleName = resources.GetString("wpSTART.AccessibleName");
            this.wpSTART.Anchor = ((AnchorStyles) (resources.GetObject("wpSTART.Anchor")));
            this.wpSTART.AutoScroll = ((bool) (resources.GetObject("wpSTART.AutoScroll")));
            this.wpSTART.AutoScrollMargin = ((Size) (resources.GetObject("wpSTART.AutoScrollMargin")));
            this.wpSTART.AutoScrollMinSize = ((Size) (resources.GetObject("wpSTART.AutoScrollMinSize")));
            this.wpSTART.BackColor = SystemColors.Control;
            this.wpSTART.BackgroundImage = ((Image) (resources.GetObject("wpSTART.BackgroundImage")));
            this.wpSTART.Controls.Add(this.tLabel_wpstart4);
            this.wpSTART.Controls.Add(this.tLabel_wpstart3);
            this.wpSTART.Controls.Add(this.tLabel_wpstart2);
            this.wpSTART.Controls.Add(this.tLabel_wpstart1);
            this.wpSTART.Controls.Add(this.headerSTART);
            this.wpSTART.Dock = ((DockStyle) (resources.GetObject("wpSTART.Dock")));
            this.wpSTART.Enabled = ((bool) (resources.GetObject("wpSTART.Enabled")));
            this.wpSTART.Font = ((Font) (resources.GetObject("wpSTART.Font")));
            this.wpSTART.FrendlyName = "";
            this.wpSTART.ImeMode = ((ImeMode) (resources.GetObject("wpSTART.ImeMode")));
            this.wpSTART.IsFinishPage = false;
            this.wpSTART.Location = ((Point) (resources.GetObject("wpSTART.Location")));
            this.wpSTART.Name = "wpSTART";
            this.wpSTART.RightToLeft = ((RightToLeft) (resources.GetObject("wpSTART.RightToLeft")));
            this.wpSTART.Size = ((Size) (resources.GetObject("wpSTART.Size")));
            this.wpSTART.TabIndex = ((int) (resources.GetObject("wpSTART.TabIndex")));
            this.wpSTART.Text = resources.GetString("wpSTART.Text");
            this.toolTip1.SetToolTip(this.wpSTART, resources.GetString("wpSTART.ToolTip"));
            this.wpSTART.Visible = ((bool) (resources.GetObject("wpSTART.Visible")));
            this.wpSTART.CloseFromNext += new PageEventHandler(this.wpSTART_CloseFromNext);
            this.wpSTART.Leave += new EventHandler(this.wpSTART_Leave);
            this.wpSTART.CloseFromBack += new PageEventHandler(this.wpSTART_CloseFromBack);
            //
            // tLabel_wpstart4
            //
            this.tLabel_wpstart4.AccessibleDescription = resources.GetString("tLabel_wpstart4.AccessibleDescription");
            this.tLabel_wpstart4.AccessibleName = resources.GetString("tLabel_wpstart4.AccessibleName");
            this.tLabel_wpstart4.Anchor = ((AnchorStyles) (resources.GetObject("tLabel_wpstart4.Anchor")));
            this.tLabel_wpstart4.AutoScroll = ((bool) (resources.GetObject("tLabel_wpstart4.AutoScroll")));
            this.tLabel_wpstart4.AutoScrollMargin =
                ((Size) (resources.GetObject("tLabel_wpstart4.AutoScrollMargin")));
            this.tLabel_wpstart4.AutoScrollMinSize =
                ((Size) (resources.GetObject("tLabel_wpstart4.AutoScrollMinSize")));
            this.tLabel_wpstart4.BackColor = SystemColors.Control;
            this.tLabel_wpstart4.BackgroundImage =
                ((Image) (resources.GetObject("tLabel_wpstart4.BackgroundImage")));
            this.tLabel_wpstart4.Dock = ((DockStyle) (resources.GetObject("tLabel_wpstart4.Dock")));
            this.tLabel_wpstart4.Enabled = ((bool) (resources.GetObject("tLabel_wpstart4.Enabled")));
            this.tLabel_wpstart4.Font = ((Font) (resources.GetObject("tLabel_wpstart4.Font")));
            this.tLabel_wpstart4.ImeMode = ((ImeMode) (resources.GetObject("tLabel_wpstart4.ImeMode")));
            this.tLabel_wpstart4.Location = ((Point) (resources.GetObject("tLabel_wpstart4.Location")));
            this.tLabel_wpstart4.Name = "tLabel_wpstart4";
            this.tLabel_wpstart4.RightToLeft = ((RightToLeft) (resources.GetObject("tLabel_wpstart4.RightToLeft")));
            this.tLabel_wpstart4.Size = ((Size) (resources.GetObject("tLabel_wpstart4.Size")));
            this.tLabel_wpstart4.TabIndex = ((int) (resources.GetObject("tLabel_wpstart4.TabIndex")));
            this.tLabel_wpstart4.Text = resources.GetString("tLabel_wpstart4.Text");
            this.tLabel_wpstart4.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.tLabel_wpstart4, resources.GetString("tLabel_wpstart4.ToolTip"));
            this.tLabel_wpstart4.Visible = ((bool) (resources.GetObject("tLabel_wpstart4.Visible")));
            //
            // tLabel_wpstart3
            //
            this.tLabel_wpstart3.AccessibleDescription = resources.GetString("tLabel_wpstart3.AccessibleDescription");
            this.tLabel_wpstart3.AccessibleName = resources.GetString("tLabel_wpstart3.AccessibleName");
            this.tLabel_wpstart3.Anchor = ((AnchorStyles) (resources.GetObject("tLabel_wpstart3.Anchor")));
            this.tLabel_wpstart3.AutoScroll = ((bool) (resources.GetObject("tLabel_wpstart3.AutoScroll")));
            this.tLabel_wpstart3.AutoScrollMargin =
                ((Size) (resources.GetObject("tLabel_wpstart3.AutoScrollMargin")));
            this.tLabel_wpstart3.AutoScrollMinSize =
                ((Size) (resources.GetObject("tLabel_wpstart3.AutoScrollMinSize")));
            this.tLabel_wpstart3.BackColor = SystemColors.Control;
            this.tLabel_wpstart3.BackgroundImage =
                ((Image) (resources.GetObject("tLabel_wpstart3.BackgroundImage")));
            this.tLabel_wpstart3.Dock = ((DockStyle) (resources.GetObject("tLabel_wpstart3.Dock")));
            this.tLabel_wpstart3.Enabled = ((bool) (resources.GetObject("tLabel_wpstart3.Enabled")));
            this.tLabel_wpstart3.Font = ((Font) (resources.GetObject("tLabel_wpstart3.Font")));
            this.tLabel_wpstart3.ImeMode = ((ImeMode) (resources.GetObject("tLabel_wpstart3.ImeMode")));
            this.tLabel_wpstart3.Location = ((Point) (resources.GetObject("tLabel_wpstart3.Location")));
            this.tLabel_wpstart3.Name = "tLabel_wpstart3";
            this.tLabel_wpstart3.RightToLeft = ((RightToLeft) (resources.GetObject("tLabel_wpstart3.RightToLeft")));
            this.tLabel_wpstart3.Size = ((Size) (resources.GetObject("tLabel_wpstart3.Size")));
            this.tLabel_wpstart3.TabIndex = ((int) (resources.GetObject("tLabel_wpstart3.TabIndex")));
            this.tLabel_wpstart3.Text = resources.GetString("tLabel_wpstart3.Text");
            this.tLabel_wpstart3.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.tLabel_wpstart3, resources.GetString("tLabel_wpstart3.ToolTip"));
            this.tLabel_wpstart3.Visible = ((bool) (resources.GetObject("tLabel_wpstart3.Visible")));
            //
            // tLabel_wpstart2
            //
            this.tLabel_wpstart2.AccessibleDescription = resources.GetString("tLabel_wpstart2.AccessibleDescription");
            this.tLabel_wpstart2.AccessibleName = resources.GetString("tLabel_wpstart2.AccessibleName");
            this.tLabel_wpstart2.Anchor = ((AnchorStyles) (resources.GetObject("tLabel_wpstart2.Anchor")));
            this.tLabel_wpstart2.AutoScroll = ((bool) (resources.GetObject("tLabel_wpstart2.AutoScroll")));
            this.tLabel_wpstart2.AutoScrollMargin =
                ((Size) (resources.GetObject("tLabel_wpstart2.AutoScrollMargin")));
            this.tLabel_wpstart2.AutoScrollMinSize =
                ((Size) (resources.GetObject("tLabel_wpstart2.AutoScrollMinSize")));
            this.tLabel_wpstart2.BackColor = SystemColors.Control;
            this.tLabel_wpstart2.BackgroundImage =
                ((Image) (resources.GetObject("tLabel_wpstart2.BackgroundImage")));
            this.tLabel_wpstart2.Dock = ((DockStyle) (resources.GetObject("tLabel_wpstart2.Dock")));
            this.tLabel_wpstart2.Enabled = ((bool) (resources.GetObject("tLabel_wpstart2.Enabled")));
            this.tLabel_wpstart2.Font = ((Font) (resources.GetObject("tLabel_wpstart2.Font")));
            this.tLabel_wpstart2.ImeMode = ((ImeMode) (resources.GetObject("tLabel_wpstart2.ImeMode")));
            this.tLabel_wpstart2.Location = ((Point) (resources.GetObject("tLabel_wpstart2.Location")));
            this.tLabel_wpstart2.Name = "tLabel_wpstart2";
            this.tLabel_wpstart2.RightToLeft = ((RightToLeft) (resources.GetObject("tLabel_wpstart2.RightToLeft")));
            this.tLabel_wpstart2.Size = ((Size) (resources.GetObject("tLabel_wpstart2.Size")));
            this.tLabel_wpstart2.TabIndex = ((int) (resources.GetObject("tLabel_wpstart2.TabIndex")));
            this.tLabel_wpstart2.Text = resources.GetString("tLabel_wpstart2.Text");
            this.tLabel_wpstart2.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.tLabel_wpstart2, resources.GetString("tLabel_wpstart2.ToolTip"));
            this.tLabel_wpstart2.Visible = ((bool) (resources.GetObject("tLabel_wpstart2.Visible")));
            //
            // tLabel_wpstart1
            //
            this.tLabel_wpstart1.AccessibleDescription = resources.GetString("tLabel_wpstart1.AccessibleDescription");
            this.tLabel_wpstart1.AccessibleName = resources.GetString("tLabel_wpstart1.AccessibleName");
            this.tLabel_wpstart1.Anchor = ((AnchorStyles) (resources.GetObject("tLabel_wpstart1.Anchor")));
            this.tLabel_wpstart1.AutoScroll = ((bool) (resources.GetObject("tLabel_wpstart1.AutoScroll")));
            this.tLabel_wpstart1.AutoScrollMargin =
                ((Size) (resources.GetObject("tLabel_wpstart1.AutoScrollMargin")));
            this.tLabel_wpstart1.AutoScrollMinSize =
                ((Size) (resources.GetObject("tLabel_wpstart1.AutoScrollMinSize")));
            this.tLabel_wpstart1.BackColor = SystemColors.Control;
            this.tLabel_wpstart1.BackgroundImage =
                ((Image) (resources.GetObject("tLabel_wpstart1.BackgroundImage")));
            this.tLabel_wpstart1.Dock = ((DockStyle) (resources.GetObject("tLabel_wpstart1.Dock")));
            this.tLabel_wpstart1.Enabled = ((bool) (resources.GetObject("tLabel_wpstart1.Enabled")));
            this.tLabel_wpstart1.Font = ((Font) (resources.GetObject("tLabel_wpstart1.Font")));
            this.tLabel_wpstart1.ImeMode = ((ImeMode) (resources.GetObject("tLabel_wpstart1.ImeMode")));
            this.tLabel_wpstart1.Location = ((Point) (resources.GetObject("tLabel_wpstart1.Location")));
            this.tLabel_wpstart1.Name = "tLabel_wpstart1";
            this.tLabel_wpstart1.RightToLeft = ((RightToLeft) (resources.GetObject("tLabel_wpstart1.RightToLeft")));
            this.tLabel_wpstart1.Size = ((Size) (resources.GetObject("tLabel_wpstart1.Size")));
            this.tLabel_wpstart1.TabIndex = ((int) (resources.GetObject("tLabel_wpstart1.TabIndex")));
            this.tLabel_wpstart1.Text = resources.GetString("tLabel_wpstart1.Text");
            this.tLabel_wpstart1.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.tLabel_wpstart1, resources.GetString("tLabel_wpstart1.ToolTip"));
            this.tLabel_wpstart1.Visible = ((bool) (resources.GetObject("tLabel_wpstart1.Visible")));
            //
            // headerSTART
            //
            this.headerSTART.AccessibleDescription = resources.GetString("headerSTART.AccessibleDescription");
            this.headerSTART.AccessibleName = resources.GetString("headerSTART.AccessibleName");
            this.headerSTART.Anchor = ((AnchorStyles) (resources.GetObject("headerSTART.Anchor")));
            this.headerSTART.AutoScroll = ((bool) (resources.GetObject("headerSTART.AutoScroll")));
            this.headerSTART.AutoScrollMargin = ((Size) (resources.GetObject("headerSTART.AutoScrollMargin")));
        }
    }
}
