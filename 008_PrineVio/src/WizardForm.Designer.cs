using System;
using System.ComponentModel; 
using System.Drawing; 
using System.Data;
using System.Windows.Forms;
using Gui.Wizard;
using System.Resources;
using System.Management;

using System.Text;
using System.Net.Sockets;


using System.IO.Ports;


using Microsoft.Win32;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace PrineVio
{
	/// <summary>
	/// SOLRAVIK WIZARD
	/// </summary>
	public partial class WizardForm:System.Windows.Forms.Form
	{
                #region Ottimizzazioni da Windows Forms Designer




                /// <summary>
                /// Page sequence follows Pages.AddRange, not Controls.Add order. Layout suspended
                /// here; InitializeComponentPart2 to Part7 set up the remaining controls.
                /// </summary>
                private void InitializeComponent()
                {
                    this.components = new System.ComponentModel.Container();
                    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardForm));
                    this.wizard1 = new Gui.Wizard.Wizard();
                    this.wpMISURE2 = new Gui.Wizard.WizardPage();
                    this.pictureBox7 = new System.Windows.Forms.PictureBox();
                    this.header9 = new Gui.Wizard.Header();
                    this.wpMISURE1 = new Gui.Wizard.WizardPage();
                    this.pictureBox5 = new System.Windows.Forms.PictureBox();
                    this.header8 = new Gui.Wizard.Header();
                    this.wpAUTODIAGNOSIS_3 = new Gui.Wizard.WizardPage();
                    this.pictureBox4 = new System.Windows.Forms.PictureBox();
                    this.header7 = new Gui.Wizard.Header();
                    this.wpAUTODIAGNOSIS_2 = new Gui.Wizard.WizardPage();
                    this.pictureBox3 = new System.Windows.Forms.PictureBox();
                    this.header6 = new Gui.Wizard.Header();
                    this.wpAUTODIAGNOSIS_1 = new Gui.Wizard.WizardPage();
                    this.pictureBox2 = new System.Windows.Forms.PictureBox();
                    this.header5 = new Gui.Wizard.Header();
                    this.wpUSERPROD = new Gui.Wizard.WizardPage();
                    this.header4 = new Gui.Wizard.Header();
                    this.wpCustomer = new Gui.Wizard.WizardPage();
                    this.panelPreview = new System.Windows.Forms.Panel();
                    this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
                    this.tLabel_preview2 = new TransparentLabel();
                    this.tLabel_piedipagina = new TransparentLabel();
                    this.tLabel_cellulare = new TransparentLabel();
                    this.tLabel_stato = new TransparentLabel();
                    this.tLabel_cap = new TransparentLabel();
                    this.tLabel_fax = new TransparentLabel();
                    this.tLabel_provincia = new TransparentLabel();
                    this.cbxStati = new System.Windows.Forms.ComboBox();
                    this.button2 = new System.Windows.Forms.Button();
                    this.header2 = new Gui.Wizard.Header();
                    this.textBox11 = new System.Windows.Forms.TextBox();
                    this.textBox10 = new System.Windows.Forms.TextBox();
                    this.textBox9 = new System.Windows.Forms.TextBox();
                    this.textBox8 = new System.Windows.Forms.TextBox();
                    this.textBox4 = new System.Windows.Forms.TextBox();
                    this.textBox5 = new System.Windows.Forms.TextBox();
                    this.textBox6 = new System.Windows.Forms.TextBox();
                    this.textBox2 = new System.Windows.Forms.TextBox();
                    this.textBox1 = new System.Windows.Forms.TextBox();
                    this.tLabel_telefono = new TransparentLabel();
                    this.tLabel_indirizzo = new TransparentLabel();
                    this.tLabel_ragionesociale = new TransparentLabel();
                    this.tLabel_citta = new TransparentLabel();
                    this.tLabel_email = new TransparentLabel();
                    this.textBox3 = new System.Windows.Forms.TextBox();
                    this.tLabel_Civico = new TransparentLabel();
                    this.wpWelcome = new Gui.Wizard.WizardPage();
                    this.infoContainer1 = new Gui.Wizard.InfoContainer();
                    this.cbxRC3 = new System.Windows.Forms.CheckBox();
                    this.imageList2 = new System.Windows.Forms.ImageList(this.components);
                    this.pbx_attivaquickmenu = new System.Windows.Forms.PictureBox();
                    this.cbxT = new System.Windows.Forms.CheckBox();
                    this.cbxR = new System.Windows.Forms.CheckBox();
                    this.cbxG = new System.Windows.Forms.CheckBox();
                    this.cbxM = new System.Windows.Forms.CheckBox();
                    this.cbxA = new System.Windows.Forms.CheckBox();
                    this.wpWelcome_Label_titoloNovita = new System.Windows.Forms.Label();
                    this.wpWelcome_Label_DescrizNovita = new System.Windows.Forms.Label();
                    this.pictureBox1 = new System.Windows.Forms.PictureBox();
                    this.pictureBox6 = new System.Windows.Forms.PictureBox();
                    this.wizardPage1 = new Gui.Wizard.WizardPage();
                    this.wpFine = new Gui.Wizard.WizardPage();
                    this.infoContainer3 = new Gui.Wizard.InfoContainer();
                    this.checkBox4 = new System.Windows.Forms.CheckBox();
                    this.label20 = new System.Windows.Forms.Label();
                    this.label19 = new System.Windows.Forms.Label();
                    this.wpCOM = new Gui.Wizard.WizardPage();
                    this.pictureBox21 = new System.Windows.Forms.PictureBox();
                    this.tLabel_SelCOM = new TransparentLabel();
                    this.header17 = new Gui.Wizard.Header();
                    this.buttonCercaCOM = new System.Windows.Forms.Button();
                    this.comboBoxCOM = new System.Windows.Forms.ComboBox();
                    this.wpEND = new Gui.Wizard.WizardPage();
                    this.tLabel_wpend4 = new TransparentLabel();
                    this.tLabel_wpend3 = new TransparentLabel();
                    this.tLabel_wpend2 = new TransparentLabel();
                    this.tLabel_wpend1 = new TransparentLabel();
                    this.headerEND = new Gui.Wizard.Header();
                    this.wpSTART = new Gui.Wizard.WizardPage();
                    this.tLabel_wpstart4 = new TransparentLabel();
                    this.tLabel_wpstart3 = new TransparentLabel();
                    this.tLabel_wpstart2 = new TransparentLabel();
                    this.tLabel_wpstart1 = new TransparentLabel();
                    this.headerSTART = new Gui.Wizard.Header();
                    this.wpRC3_3 = new Gui.Wizard.WizardPage();
                    this.headerRC3_3 = new Gui.Wizard.Header();
                    this.wpRC3_2 = new Gui.Wizard.WizardPage();
                    this.headerRC3_2 = new Gui.Wizard.Header();
                    this.wpRC3_1 = new Gui.Wizard.WizardPage();
                    this.headerRC3_1 = new Gui.Wizard.Header();
                    this.wpTNET3 = new Gui.Wizard.WizardPage();
                    this.pictureBox20 = new System.Windows.Forms.PictureBox();
                    this.header20 = new Gui.Wizard.Header();
                    this.pictureBox17 = new System.Windows.Forms.PictureBox();
                    this.header19 = new Gui.Wizard.Header();
                    this.wpTNET2 = new Gui.Wizard.WizardPage();
                    this.pictureBox19 = new System.Windows.Forms.PictureBox();
                    this.header16 = new Gui.Wizard.Header();
                    this.wpTNET1 = new Gui.Wizard.WizardPage();
                    this.pictureBox18 = new System.Windows.Forms.PictureBox();
                    this.pictureBox15 = new System.Windows.Forms.PictureBox();
                    this.header1 = new Gui.Wizard.Header();
                    this.wpBATT3 = new Gui.Wizard.WizardPage();
                    this.pictureBox16 = new System.Windows.Forms.PictureBox();
                    this.header3 = new Gui.Wizard.Header();
                    this.wpBATT2 = new Gui.Wizard.WizardPage();
                    this.pictureBox14 = new System.Windows.Forms.PictureBox();
                    this.header15 = new Gui.Wizard.Header();
                    this.wpBATT1 = new Gui.Wizard.WizardPage();
                    this.pictureBox13 = new System.Windows.Forms.PictureBox();
                    this.header14 = new Gui.Wizard.Header();
                    this.wpGAS3 = new Gui.Wizard.WizardPage();
                    this.pictureBox12 = new System.Windows.Forms.PictureBox();
                    this.header13 = new Gui.Wizard.Header();
                    this.wpGAS2 = new Gui.Wizard.WizardPage();
                    this.pictureBox11 = new System.Windows.Forms.PictureBox();
                    this.header12 = new Gui.Wizard.Header();
                    this.label40 = new System.Windows.Forms.Label();
                    this.wpGAS1 = new Gui.Wizard.WizardPage();
                    this.pictureBox10 = new System.Windows.Forms.PictureBox();
                    this.header11 = new Gui.Wizard.Header();
                    this.wpMISURE3 = new Gui.Wizard.WizardPage();
                    this.pictureBox9 = new System.Windows.Forms.PictureBox();
                    this.header10 = new Gui.Wizard.Header();
                    this.wpMISURE2_1 = new Gui.Wizard.WizardPage();
                    this.pictureBox8 = new System.Windows.Forms.PictureBox();
                    this.header18 = new Gui.Wizard.Header();
                    this.label14 = new System.Windows.Forms.Label();
                    this.label17 = new System.Windows.Forms.Label();
                    this.label18 = new System.Windows.Forms.Label();
                    this.checkBox1 = new System.Windows.Forms.CheckBox();
                    this.checkBox2 = new System.Windows.Forms.CheckBox();
                    this.openFileDialogImg = new System.Windows.Forms.OpenFileDialog();
                    this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
                    this.wizard1.SuspendLayout();
                    this.wpMISURE2.SuspendLayout();
                    this.wpMISURE1.SuspendLayout();
                    this.wpAUTODIAGNOSIS_3.SuspendLayout();
                    this.wpAUTODIAGNOSIS_2.SuspendLayout();
                    this.wpAUTODIAGNOSIS_1.SuspendLayout();
                    this.wpUSERPROD.SuspendLayout();
                    this.wpCustomer.SuspendLayout();
                    this.panelPreview.SuspendLayout();
                    this.wpWelcome.SuspendLayout();
                    this.infoContainer1.SuspendLayout();
                    this.wpFine.SuspendLayout();
                    this.infoContainer3.SuspendLayout();
                    this.wpCOM.SuspendLayout();
                    this.wpEND.SuspendLayout();
                    this.wpSTART.SuspendLayout();
                    this.wpRC3_3.SuspendLayout();
                    this.wpRC3_2.SuspendLayout();
                    this.wpRC3_1.SuspendLayout();
                    this.wpTNET3.SuspendLayout();
                    this.wpTNET2.SuspendLayout();
                    this.wpTNET1.SuspendLayout();
                    this.wpBATT3.SuspendLayout();
                    this.wpBATT2.SuspendLayout();
                    this.wpBATT1.SuspendLayout();
                    this.wpGAS3.SuspendLayout();
                    this.wpGAS2.SuspendLayout();
                    this.header12.SuspendLayout();
                    this.wpGAS1.SuspendLayout();
                    this.wpMISURE3.SuspendLayout();
                    this.wpMISURE2_1.SuspendLayout();
                    this.SuspendLayout();
                    // 
                    // wizard1
                    // 
                    this.wizard1.AccessibleDescription = resources.GetString("wizard1.AccessibleDescription");
                    this.wizard1.AccessibleName = resources.GetString("wizard1.AccessibleName");
                    this.wizard1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizard1.Anchor")));
                    this.wizard1.AutoScroll = ((bool)(resources.GetObject("wizard1.AutoScroll")));
                    this.wizard1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizard1.AutoScrollMargin")));
                    this.wizard1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizard1.AutoScrollMinSize")));
                    this.wizard1.BackColor = System.Drawing.SystemColors.Control;
                    this.wizard1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizard1.BackgroundImage")));
                    this.wizard1.Controls.Add(this.wpAUTODIAGNOSIS_1);
                    this.wizard1.Controls.Add(this.wpUSERPROD);
                    this.wizard1.Controls.Add(this.wpCustomer);
                    this.wizard1.Controls.Add(this.wpWelcome);
                    this.wizard1.Controls.Add(this.wizardPage1);
                    this.wizard1.Controls.Add(this.wpFine);
                    this.wizard1.Controls.Add(this.wpCOM);
                    this.wizard1.Controls.Add(this.wpEND);
                    this.wizard1.Controls.Add(this.wpSTART);
                    this.wizard1.Controls.Add(this.wpRC3_3);
                    this.wizard1.Controls.Add(this.wpRC3_2);
                    this.wizard1.Controls.Add(this.wpRC3_1);
                    this.wizard1.Controls.Add(this.wpTNET3);
                    this.wizard1.Controls.Add(this.wpTNET2);
                    this.wizard1.Controls.Add(this.wpTNET1);
                    this.wizard1.Controls.Add(this.wpBATT3);
                    this.wizard1.Controls.Add(this.wpBATT2);
                    this.wizard1.Controls.Add(this.wpBATT1);
                    this.wizard1.Controls.Add(this.wpGAS3);
                    this.wizard1.Controls.Add(this.wpGAS2);
                    this.wizard1.Controls.Add(this.wpGAS1);
                    this.wizard1.Controls.Add(this.wpMISURE3);
                    this.wizard1.Controls.Add(this.wpMISURE2_1);
                    this.wizard1.Controls.Add(this.wpMISURE2);
                    this.wizard1.Controls.Add(this.wpMISURE1);
                    this.wizard1.Controls.Add(this.wpAUTODIAGNOSIS_3);
                    this.wizard1.Controls.Add(this.wpAUTODIAGNOSIS_2);
                    this.wizard1.Controls.Add(this.label14);
                    this.wizard1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizard1.Dock")));
                    this.wizard1.Enabled = ((bool)(resources.GetObject("wizard1.Enabled")));
                    this.wizard1.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Font")));
                    this.wizard1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizard1.ImeMode")));
                    this.wizard1.Location = ((System.Drawing.Point)(resources.GetObject("wizard1.Location")));
                    this.wizard1.Name = "wizard1";
                    this.wizard1.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.wpWelcome,
            this.wpCustomer,
            this.wpUSERPROD,
            this.wpAUTODIAGNOSIS_1,
            this.wpAUTODIAGNOSIS_2,
            this.wpAUTODIAGNOSIS_3,
            this.wpMISURE1,
            this.wpMISURE2,
            this.wpMISURE2_1,
            this.wpMISURE3,
            this.wpGAS1,
            this.wpGAS2,
            this.wpGAS3,
            this.wpBATT1,
            this.wpBATT2,
            this.wpBATT3,
            this.wpTNET1,
            this.wpTNET2,
            this.wpTNET3,
            this.wpRC3_1,
            this.wpRC3_2,
            this.wpRC3_3,
            this.wpSTART,
            this.wpEND,
            this.wpCOM,
            this.wpFine});
                    this.wizard1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizard1.RightToLeft")));
                    this.wizard1.Size = ((System.Drawing.Size)(resources.GetObject("wizard1.Size")));
                    this.wizard1.TabIndex = ((int)(resources.GetObject("wizard1.TabIndex")));
                    this.toolTip1.SetToolTip(this.wizard1, resources.GetString("wizard1.ToolTip"));
                    this.wizard1.Visible = ((bool)(resources.GetObject("wizard1.Visible")));
                    this.wizard1.Load += new System.EventHandler(this.wizard1_Load);
                    // 
                    // wpMISURE2
                    // 
                    this.wpMISURE2.AccessibleDescription = resources.GetString("wpMISURE2.AccessibleDescription");
                    this.wpMISURE2.AccessibleName = resources.GetString("wpMISURE2.AccessibleName");
                    this.wpMISURE2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpMISURE2.Anchor")));
                    this.wpMISURE2.AutoScroll = ((bool)(resources.GetObject("wpMISURE2.AutoScroll")));
                    this.wpMISURE2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpMISURE2.AutoScrollMargin")));
                    this.wpMISURE2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpMISURE2.AutoScrollMinSize")));
                    this.wpMISURE2.BackColor = System.Drawing.SystemColors.Control;
                    this.wpMISURE2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpMISURE2.BackgroundImage")));
                    this.wpMISURE2.Controls.Add(this.pictureBox7);
                    this.wpMISURE2.Controls.Add(this.header9);
                    this.wpMISURE2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpMISURE2.Dock")));
                    this.wpMISURE2.Enabled = ((bool)(resources.GetObject("wpMISURE2.Enabled")));
                    this.wpMISURE2.Font = ((System.Drawing.Font)(resources.GetObject("wpMISURE2.Font")));
                    this.wpMISURE2.FrendlyName = "";
                    this.wpMISURE2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpMISURE2.ImeMode")));
                    this.wpMISURE2.IsFinishPage = false;
                    this.wpMISURE2.Location = ((System.Drawing.Point)(resources.GetObject("wpMISURE2.Location")));
                    this.wpMISURE2.Name = "wpMISURE2";
                    this.wpMISURE2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpMISURE2.RightToLeft")));
                    this.wpMISURE2.Size = ((System.Drawing.Size)(resources.GetObject("wpMISURE2.Size")));
                    this.wpMISURE2.TabIndex = ((int)(resources.GetObject("wpMISURE2.TabIndex")));
                    this.wpMISURE2.Text = resources.GetString("wpMISURE2.Text");
                    this.toolTip1.SetToolTip(this.wpMISURE2, resources.GetString("wpMISURE2.ToolTip"));
                    this.wpMISURE2.Visible = ((bool)(resources.GetObject("wpMISURE2.Visible")));
                    this.wpMISURE2.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpMISURE2_CloseFromNext);
                    this.wpMISURE2.Leave += new System.EventHandler(this.wpMISURE2_Leave);
                    this.wpMISURE2.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpMISURE2_CloseFromBack);
                    // 
                    // pictureBox7
                    // 
                    this.pictureBox7.AccessibleDescription = resources.GetString("pictureBox7.AccessibleDescription");
                    this.pictureBox7.AccessibleName = resources.GetString("pictureBox7.AccessibleName");
                    this.pictureBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox7.Anchor")));
                    this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
                    this.pictureBox7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox7.BackgroundImage")));
                    this.pictureBox7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox7.Dock")));
                    this.pictureBox7.Enabled = ((bool)(resources.GetObject("pictureBox7.Enabled")));
                    this.pictureBox7.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox7.Font")));
                    this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
                    this.pictureBox7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox7.ImeMode")));
                    this.pictureBox7.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox7.Location")));
                    this.pictureBox7.Name = "pictureBox7";
                    this.pictureBox7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox7.RightToLeft")));
                    this.pictureBox7.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox7.Size")));
                    this.pictureBox7.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox7.SizeMode")));
                    this.pictureBox7.TabIndex = ((int)(resources.GetObject("pictureBox7.TabIndex")));
                    this.pictureBox7.TabStop = false;
                    this.pictureBox7.Text = resources.GetString("pictureBox7.Text");
                    this.toolTip1.SetToolTip(this.pictureBox7, resources.GetString("pictureBox7.ToolTip"));
                    this.pictureBox7.Visible = ((bool)(resources.GetObject("pictureBox7.Visible")));
                    // 
                    // header9
                    // 
                    this.header9.AccessibleDescription = resources.GetString("header9.AccessibleDescription");
                    this.header9.AccessibleName = resources.GetString("header9.AccessibleName");
                    this.header9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header9.Anchor")));
                    this.header9.AutoScroll = ((bool)(resources.GetObject("header9.AutoScroll")));
                    this.header9.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header9.AutoScrollMargin")));
                    this.header9.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header9.AutoScrollMinSize")));
                    this.header9.BackColor = System.Drawing.SystemColors.Control;
                    this.header9.CausesValidation = false;
                    this.header9.Description = "Selezionare i prodotti acqistati per le misure analogiche.";
                    this.header9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header9.Dock")));
                    this.header9.Enabled = ((bool)(resources.GetObject("header9.Enabled")));
                    this.header9.Font = ((System.Drawing.Font)(resources.GetObject("header9.Font")));
                    this.header9.Image = ((System.Drawing.Image)(resources.GetObject("header9.Image")));
                    this.header9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header9.ImeMode")));
                    this.header9.Location = ((System.Drawing.Point)(resources.GetObject("header9.Location")));
                    this.header9.Name = "header9";
                    this.header9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header9.RightToLeft")));
                    this.header9.Size = ((System.Drawing.Size)(resources.GetObject("header9.Size")));
                    this.header9.TabIndex = ((int)(resources.GetObject("header9.TabIndex")));
                    this.header9.Title = "Moduli e kit per le misure analogiche";
                    this.toolTip1.SetToolTip(this.header9, resources.GetString("header9.ToolTip"));
                    this.header9.Visible = ((bool)(resources.GetObject("header9.Visible")));
                    // 
                    // wpMISURE1
                    // 
                    this.wpMISURE1.AccessibleDescription = resources.GetString("wpMISURE1.AccessibleDescription");
                    this.wpMISURE1.AccessibleName = resources.GetString("wpMISURE1.AccessibleName");
                    this.wpMISURE1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpMISURE1.Anchor")));
                    this.wpMISURE1.AutoScroll = ((bool)(resources.GetObject("wpMISURE1.AutoScroll")));
                    this.wpMISURE1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpMISURE1.AutoScrollMargin")));
                    this.wpMISURE1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpMISURE1.AutoScrollMinSize")));
                    this.wpMISURE1.BackColor = System.Drawing.SystemColors.Control;
                    this.wpMISURE1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpMISURE1.BackgroundImage")));
                    this.wpMISURE1.Controls.Add(this.pictureBox5);
                    this.wpMISURE1.Controls.Add(this.header8);
                    this.wpMISURE1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpMISURE1.Dock")));
                    this.wpMISURE1.Enabled = ((bool)(resources.GetObject("wpMISURE1.Enabled")));
                    this.wpMISURE1.Font = ((System.Drawing.Font)(resources.GetObject("wpMISURE1.Font")));
                    this.wpMISURE1.FrendlyName = "";
                    this.wpMISURE1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpMISURE1.ImeMode")));
                    this.wpMISURE1.IsFinishPage = false;
                    this.wpMISURE1.Location = ((System.Drawing.Point)(resources.GetObject("wpMISURE1.Location")));
                    this.wpMISURE1.Name = "wpMISURE1";
                    this.wpMISURE1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpMISURE1.RightToLeft")));
                    this.wpMISURE1.Size = ((System.Drawing.Size)(resources.GetObject("wpMISURE1.Size")));
                    this.wpMISURE1.TabIndex = ((int)(resources.GetObject("wpMISURE1.TabIndex")));
                    this.wpMISURE1.Text = resources.GetString("wpMISURE1.Text");
                    this.toolTip1.SetToolTip(this.wpMISURE1, resources.GetString("wpMISURE1.ToolTip"));
                    this.wpMISURE1.Visible = ((bool)(resources.GetObject("wpMISURE1.Visible")));
                    this.wpMISURE1.Enter += new System.EventHandler(this.wpMISURE1_Enter);
                    this.wpMISURE1.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpMISURE1_CloseFromNext);
                    this.wpMISURE1.Leave += new System.EventHandler(this.wpMISURE1_Leave);
                    this.wpMISURE1.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpMISURE1_CloseFromBack);
                    // 
                    // pictureBox5
                    // 
                    this.pictureBox5.AccessibleDescription = resources.GetString("pictureBox5.AccessibleDescription");
                    this.pictureBox5.AccessibleName = resources.GetString("pictureBox5.AccessibleName");
                    this.pictureBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox5.Anchor")));
                    this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
                    this.pictureBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox5.BackgroundImage")));
                    this.pictureBox5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox5.Dock")));
                    this.pictureBox5.Enabled = ((bool)(resources.GetObject("pictureBox5.Enabled")));
                    this.pictureBox5.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox5.Font")));
                    this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
                    this.pictureBox5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox5.ImeMode")));
                    this.pictureBox5.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox5.Location")));
                    this.pictureBox5.Name = "pictureBox5";
                    this.pictureBox5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox5.RightToLeft")));
                    this.pictureBox5.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox5.Size")));
                    this.pictureBox5.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox5.SizeMode")));
                    this.pictureBox5.TabIndex = ((int)(resources.GetObject("pictureBox5.TabIndex")));
                    this.pictureBox5.TabStop = false;
                    this.pictureBox5.Text = resources.GetString("pictureBox5.Text");
                    this.toolTip1.SetToolTip(this.pictureBox5, resources.GetString("pictureBox5.ToolTip"));
                    this.pictureBox5.Visible = ((bool)(resources.GetObject("pictureBox5.Visible")));
                    // 
                    // header8
                    // 
                    this.header8.AccessibleDescription = resources.GetString("header8.AccessibleDescription");
                    this.header8.AccessibleName = resources.GetString("header8.AccessibleName");
                    this.header8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header8.Anchor")));
                    this.header8.AutoScroll = ((bool)(resources.GetObject("header8.AutoScroll")));
                    this.header8.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header8.AutoScrollMargin")));
                    this.header8.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header8.AutoScrollMinSize")));
                    this.header8.BackColor = System.Drawing.SystemColors.Control;
                    this.header8.CausesValidation = false;
                    this.header8.Description = "Selezionare lo strumento per le misure analogicche acquistato o premere Avanti per" +
    " continuare.";
                    this.header8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header8.Dock")));
                    this.header8.Enabled = ((bool)(resources.GetObject("header8.Enabled")));
                    this.header8.Font = ((System.Drawing.Font)(resources.GetObject("header8.Font")));
                    this.header8.Image = ((System.Drawing.Image)(resources.GetObject("header8.Image")));
                    this.header8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header8.ImeMode")));
                    this.header8.Location = ((System.Drawing.Point)(resources.GetObject("header8.Location")));
                    this.header8.Name = "header8";
                    this.header8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header8.RightToLeft")));
                    this.header8.Size = ((System.Drawing.Size)(resources.GetObject("header8.Size")));
                    this.header8.TabIndex = ((int)(resources.GetObject("header8.TabIndex")));
                    this.header8.Title = "Misure Analogiche";
                    this.toolTip1.SetToolTip(this.header8, resources.GetString("header8.ToolTip"));
                    this.header8.Visible = ((bool)(resources.GetObject("header8.Visible")));
                    // 
                    // wpAUTODIAGNOSIS_3
                    // 
                    this.wpAUTODIAGNOSIS_3.AccessibleDescription = resources.GetString("wpAUTODIAGNOSIS_3.AccessibleDescription");
                    this.wpAUTODIAGNOSIS_3.AccessibleName = resources.GetString("wpAUTODIAGNOSIS_3.AccessibleName");
                    this.wpAUTODIAGNOSIS_3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpAUTODIAGNOSIS_3.Anchor")));
                    this.wpAUTODIAGNOSIS_3.AutoScroll = ((bool)(resources.GetObject("wpAUTODIAGNOSIS_3.AutoScroll")));
                    this.wpAUTODIAGNOSIS_3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpAUTODIAGNOSIS_3.AutoScrollMargin")));
                    this.wpAUTODIAGNOSIS_3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpAUTODIAGNOSIS_3.AutoScrollMinSize")));
                    this.wpAUTODIAGNOSIS_3.BackColor = System.Drawing.SystemColors.Control;
                    this.wpAUTODIAGNOSIS_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpAUTODIAGNOSIS_3.BackgroundImage")));
                    this.wpAUTODIAGNOSIS_3.Controls.Add(this.pictureBox4);
                    this.wpAUTODIAGNOSIS_3.Controls.Add(this.header7);
                    this.wpAUTODIAGNOSIS_3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpAUTODIAGNOSIS_3.Dock")));
                    this.wpAUTODIAGNOSIS_3.Enabled = ((bool)(resources.GetObject("wpAUTODIAGNOSIS_3.Enabled")));
                    this.wpAUTODIAGNOSIS_3.Font = ((System.Drawing.Font)(resources.GetObject("wpAUTODIAGNOSIS_3.Font")));
                    this.wpAUTODIAGNOSIS_3.FrendlyName = "";
                    this.wpAUTODIAGNOSIS_3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpAUTODIAGNOSIS_3.ImeMode")));
                    this.wpAUTODIAGNOSIS_3.IsFinishPage = false;
                    this.wpAUTODIAGNOSIS_3.Location = ((System.Drawing.Point)(resources.GetObject("wpAUTODIAGNOSIS_3.Location")));
                    this.wpAUTODIAGNOSIS_3.Name = "wpAUTODIAGNOSIS_3";
                    this.wpAUTODIAGNOSIS_3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpAUTODIAGNOSIS_3.RightToLeft")));
                    this.wpAUTODIAGNOSIS_3.Size = ((System.Drawing.Size)(resources.GetObject("wpAUTODIAGNOSIS_3.Size")));
                    this.wpAUTODIAGNOSIS_3.TabIndex = ((int)(resources.GetObject("wpAUTODIAGNOSIS_3.TabIndex")));
                    this.wpAUTODIAGNOSIS_3.Text = resources.GetString("wpAUTODIAGNOSIS_3.Text");
                    this.toolTip1.SetToolTip(this.wpAUTODIAGNOSIS_3, resources.GetString("wpAUTODIAGNOSIS_3.ToolTip"));
                    this.wpAUTODIAGNOSIS_3.Visible = ((bool)(resources.GetObject("wpAUTODIAGNOSIS_3.Visible")));
                    this.wpAUTODIAGNOSIS_3.ShowFromBack += new System.EventHandler(this.wpAUTODIAGNOSIS_3_ShowFromBack);
                    this.wpAUTODIAGNOSIS_3.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpAUTODIAGNOSIS_3_CloseFromNext);
                    this.wpAUTODIAGNOSIS_3.Leave += new System.EventHandler(this.wpAUTODIAGNOSIS_3_Leave);
                    this.wpAUTODIAGNOSIS_3.ShowFromNext += new System.EventHandler(this.wpAUTODIAGNOSIS_3_ShowFromNext);
                    this.wpAUTODIAGNOSIS_3.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpAUTODIAGNOSIS_3_CloseFromBack);
                    // 
                    // pictureBox4
                    // 
                    this.pictureBox4.AccessibleDescription = resources.GetString("pictureBox4.AccessibleDescription");
                    this.pictureBox4.AccessibleName = resources.GetString("pictureBox4.AccessibleName");
                    this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox4.Anchor")));
                    this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
                    this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
                    this.pictureBox4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox4.Dock")));
                    this.pictureBox4.Enabled = ((bool)(resources.GetObject("pictureBox4.Enabled")));
                    this.pictureBox4.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox4.Font")));
                    this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
                    this.pictureBox4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox4.ImeMode")));
                    this.pictureBox4.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox4.Location")));
                    this.pictureBox4.Name = "pictureBox4";
                    this.pictureBox4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox4.RightToLeft")));
                    this.pictureBox4.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox4.Size")));
                    this.pictureBox4.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox4.SizeMode")));
                    this.pictureBox4.TabIndex = ((int)(resources.GetObject("pictureBox4.TabIndex")));
                    this.pictureBox4.TabStop = false;
                    this.pictureBox4.Text = resources.GetString("pictureBox4.Text");
                    this.toolTip1.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
                    this.pictureBox4.Visible = ((bool)(resources.GetObject("pictureBox4.Visible")));
                    // 
                    // header7
                    // 
                    this.header7.AccessibleDescription = resources.GetString("header7.AccessibleDescription");
                    this.header7.AccessibleName = resources.GetString("header7.AccessibleName");
                    this.header7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header7.Anchor")));
                    this.header7.AutoScroll = ((bool)(resources.GetObject("header7.AutoScroll")));
                    this.header7.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header7.AutoScrollMargin")));
                    this.header7.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header7.AutoScrollMinSize")));
                    this.header7.BackColor = System.Drawing.SystemColors.Control;
                    this.header7.CausesValidation = false;
                    this.header7.Description = "Selezionare il tipo di comunicazione.";
                    this.header7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header7.Dock")));
                    this.header7.Enabled = ((bool)(resources.GetObject("header7.Enabled")));
                    this.header7.Font = ((System.Drawing.Font)(resources.GetObject("header7.Font")));
                    this.header7.Image = ((System.Drawing.Image)(resources.GetObject("header7.Image")));
                    this.header7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header7.ImeMode")));
                    this.header7.Location = ((System.Drawing.Point)(resources.GetObject("header7.Location")));
                    this.header7.Name = "header7";
                    this.header7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header7.RightToLeft")));
                    this.header7.Size = ((System.Drawing.Size)(resources.GetObject("header7.Size")));
                    this.header7.TabIndex = ((int)(resources.GetObject("header7.TabIndex")));
                    this.header7.Title = "Comunicazione";
                    this.toolTip1.SetToolTip(this.header7, resources.GetString("header7.ToolTip"));
                    this.header7.Visible = ((bool)(resources.GetObject("header7.Visible")));
                    // 
                    // wpAUTODIAGNOSIS_2
                    // 
                    this.wpAUTODIAGNOSIS_2.AccessibleDescription = resources.GetString("wpAUTODIAGNOSIS_2.AccessibleDescription");
                    this.wpAUTODIAGNOSIS_2.AccessibleName = resources.GetString("wpAUTODIAGNOSIS_2.AccessibleName");
                    this.wpAUTODIAGNOSIS_2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpAUTODIAGNOSIS_2.Anchor")));
                    this.wpAUTODIAGNOSIS_2.AutoScroll = ((bool)(resources.GetObject("wpAUTODIAGNOSIS_2.AutoScroll")));
                    this.wpAUTODIAGNOSIS_2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpAUTODIAGNOSIS_2.AutoScrollMargin")));
                    this.wpAUTODIAGNOSIS_2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpAUTODIAGNOSIS_2.AutoScrollMinSize")));
                    this.wpAUTODIAGNOSIS_2.BackColor = System.Drawing.SystemColors.Control;
                    this.wpAUTODIAGNOSIS_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpAUTODIAGNOSIS_2.BackgroundImage")));
                    this.wpAUTODIAGNOSIS_2.Controls.Add(this.pictureBox3);
                    this.wpAUTODIAGNOSIS_2.Controls.Add(this.header6);
                    this.wpAUTODIAGNOSIS_2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpAUTODIAGNOSIS_2.Dock")));
                    this.wpAUTODIAGNOSIS_2.Enabled = ((bool)(resources.GetObject("wpAUTODIAGNOSIS_2.Enabled")));
                    this.wpAUTODIAGNOSIS_2.Font = ((System.Drawing.Font)(resources.GetObject("wpAUTODIAGNOSIS_2.Font")));
                    this.wpAUTODIAGNOSIS_2.FrendlyName = "";
                    this.wpAUTODIAGNOSIS_2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpAUTODIAGNOSIS_2.ImeMode")));
                    this.wpAUTODIAGNOSIS_2.IsFinishPage = false;
                    this.wpAUTODIAGNOSIS_2.Location = ((System.Drawing.Point)(resources.GetObject("wpAUTODIAGNOSIS_2.Location")));
                    this.wpAUTODIAGNOSIS_2.Name = "wpAUTODIAGNOSIS_2";
                    this.wpAUTODIAGNOSIS_2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpAUTODIAGNOSIS_2.RightToLeft")));
                    this.wpAUTODIAGNOSIS_2.Size = ((System.Drawing.Size)(resources.GetObject("wpAUTODIAGNOSIS_2.Size")));
                    this.wpAUTODIAGNOSIS_2.TabIndex = ((int)(resources.GetObject("wpAUTODIAGNOSIS_2.TabIndex")));
                    this.wpAUTODIAGNOSIS_2.Text = resources.GetString("wpAUTODIAGNOSIS_2.Text");
                    this.toolTip1.SetToolTip(this.wpAUTODIAGNOSIS_2, resources.GetString("wpAUTODIAGNOSIS_2.ToolTip"));
                    this.wpAUTODIAGNOSIS_2.Visible = ((bool)(resources.GetObject("wpAUTODIAGNOSIS_2.Visible")));
                    this.wpAUTODIAGNOSIS_2.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpAUTODIAGNOSIS_2_CloseFromNext);
                    this.wpAUTODIAGNOSIS_2.Leave += new System.EventHandler(this.wpAUTODIAGNOSIS_2_Leave);
                    this.wpAUTODIAGNOSIS_2.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpAUTODIAGNOSIS_2_CloseFromBack);
                    // 
                    // pictureBox3
                    // 
                    this.pictureBox3.AccessibleDescription = resources.GetString("pictureBox3.AccessibleDescription");
                    this.pictureBox3.AccessibleName = resources.GetString("pictureBox3.AccessibleName");
                    this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox3.Anchor")));
                    this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
                    this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
                    this.pictureBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox3.Dock")));
                    this.pictureBox3.Enabled = ((bool)(resources.GetObject("pictureBox3.Enabled")));
                    this.pictureBox3.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox3.Font")));
                    this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
                    this.pictureBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox3.ImeMode")));
                    this.pictureBox3.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox3.Location")));
                    this.pictureBox3.Name = "pictureBox3";
                    this.pictureBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox3.RightToLeft")));
                    this.pictureBox3.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox3.Size")));
                    this.pictureBox3.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox3.SizeMode")));
                    this.pictureBox3.TabIndex = ((int)(resources.GetObject("pictureBox3.TabIndex")));
                    this.pictureBox3.TabStop = false;
                    this.pictureBox3.Text = resources.GetString("pictureBox3.Text");
                    this.toolTip1.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
                    this.pictureBox3.Visible = ((bool)(resources.GetObject("pictureBox3.Visible")));
                    // 
                    // header6
                    // 
                    this.header6.AccessibleDescription = resources.GetString("header6.AccessibleDescription");
                    this.header6.AccessibleName = resources.GetString("header6.AccessibleName");
                    this.header6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header6.Anchor")));
                    this.header6.AutoScroll = ((bool)(resources.GetObject("header6.AutoScroll")));
                    this.header6.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header6.AutoScrollMargin")));
                    this.header6.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header6.AutoScrollMinSize")));
                    this.header6.BackColor = System.Drawing.SystemColors.Control;
                    this.header6.CausesValidation = false;
                    this.header6.Description = "Selezionare il modulo per l\'autodiagnosi  posseduto.";
                    this.header6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header6.Dock")));
                    this.header6.Enabled = ((bool)(resources.GetObject("header6.Enabled")));
                    this.header6.Font = ((System.Drawing.Font)(resources.GetObject("header6.Font")));
                    this.header6.Image = ((System.Drawing.Image)(resources.GetObject("header6.Image")));
                    this.header6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header6.ImeMode")));
                    this.header6.Location = ((System.Drawing.Point)(resources.GetObject("header6.Location")));
                    this.header6.Name = "header6";
                    this.header6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header6.RightToLeft")));
                    this.header6.Size = ((System.Drawing.Size)(resources.GetObject("header6.Size")));
                    this.header6.TabIndex = ((int)(resources.GetObject("header6.TabIndex")));
                    this.header6.Title = "Moduli per l\'autodiagnosi";
                    this.toolTip1.SetToolTip(this.header6, resources.GetString("header6.ToolTip"));
                    this.header6.Visible = ((bool)(resources.GetObject("header6.Visible")));
                    // 
                    // wpAUTODIAGNOSIS_1
                    // 
                    this.wpAUTODIAGNOSIS_1.AccessibleDescription = resources.GetString("wpAUTODIAGNOSIS_1.AccessibleDescription");
                    this.wpAUTODIAGNOSIS_1.AccessibleName = resources.GetString("wpAUTODIAGNOSIS_1.AccessibleName");
                    this.wpAUTODIAGNOSIS_1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpAUTODIAGNOSIS_1.Anchor")));
                    this.wpAUTODIAGNOSIS_1.AutoScroll = ((bool)(resources.GetObject("wpAUTODIAGNOSIS_1.AutoScroll")));
                    this.wpAUTODIAGNOSIS_1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpAUTODIAGNOSIS_1.AutoScrollMargin")));
                    this.wpAUTODIAGNOSIS_1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpAUTODIAGNOSIS_1.AutoScrollMinSize")));
                    this.wpAUTODIAGNOSIS_1.BackColor = System.Drawing.SystemColors.Control;
                    this.wpAUTODIAGNOSIS_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpAUTODIAGNOSIS_1.BackgroundImage")));
                    this.wpAUTODIAGNOSIS_1.Controls.Add(this.pictureBox2);
                    this.wpAUTODIAGNOSIS_1.Controls.Add(this.header5);
                    this.wpAUTODIAGNOSIS_1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpAUTODIAGNOSIS_1.Dock")));
                    this.wpAUTODIAGNOSIS_1.Enabled = ((bool)(resources.GetObject("wpAUTODIAGNOSIS_1.Enabled")));
                    this.wpAUTODIAGNOSIS_1.Font = ((System.Drawing.Font)(resources.GetObject("wpAUTODIAGNOSIS_1.Font")));
                    this.wpAUTODIAGNOSIS_1.FrendlyName = "";
                    this.wpAUTODIAGNOSIS_1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpAUTODIAGNOSIS_1.ImeMode")));
                    this.wpAUTODIAGNOSIS_1.IsFinishPage = false;
                    this.wpAUTODIAGNOSIS_1.Location = ((System.Drawing.Point)(resources.GetObject("wpAUTODIAGNOSIS_1.Location")));
                    this.wpAUTODIAGNOSIS_1.Name = "wpAUTODIAGNOSIS_1";
                    this.wpAUTODIAGNOSIS_1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpAUTODIAGNOSIS_1.RightToLeft")));
                    this.wpAUTODIAGNOSIS_1.Size = ((System.Drawing.Size)(resources.GetObject("wpAUTODIAGNOSIS_1.Size")));
                    this.wpAUTODIAGNOSIS_1.TabIndex = ((int)(resources.GetObject("wpAUTODIAGNOSIS_1.TabIndex")));
                    this.wpAUTODIAGNOSIS_1.Text = resources.GetString("wpAUTODIAGNOSIS_1.Text");
                    this.toolTip1.SetToolTip(this.wpAUTODIAGNOSIS_1, resources.GetString("wpAUTODIAGNOSIS_1.ToolTip"));
                    this.wpAUTODIAGNOSIS_1.Visible = ((bool)(resources.GetObject("wpAUTODIAGNOSIS_1.Visible")));
                    this.wpAUTODIAGNOSIS_1.Enter += new System.EventHandler(this.wpAUTODIAGNOSIS_1_Enter);
                    this.wpAUTODIAGNOSIS_1.Paint += new System.Windows.Forms.PaintEventHandler(this.wpAUTODIAGNOSIS_1_Paint);
                    this.wpAUTODIAGNOSIS_1.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpAUTODIAGNOSIS_1_CloseFromNext);
                    this.wpAUTODIAGNOSIS_1.Leave += new System.EventHandler(this.wpAUTODIAGNOSIS_1_Leave);
                    this.wpAUTODIAGNOSIS_1.ShowFromNext += new System.EventHandler(this.wpAUTODIAGNOSIS_1_ShowFromNext);
                    this.wpAUTODIAGNOSIS_1.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpAUTODIAGNOSIS_1_CloseFromBack);
                    // 
                    // pictureBox2
                    // 
                    this.pictureBox2.AccessibleDescription = resources.GetString("pictureBox2.AccessibleDescription");
                    this.pictureBox2.AccessibleName = resources.GetString("pictureBox2.AccessibleName");
                    this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox2.Anchor")));
                    this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
                    this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
                    this.pictureBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox2.Dock")));
                    this.pictureBox2.Enabled = ((bool)(resources.GetObject("pictureBox2.Enabled")));
                    this.pictureBox2.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox2.Font")));
                    this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
                    this.pictureBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox2.ImeMode")));
                    this.pictureBox2.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox2.Location")));
                    this.pictureBox2.Name = "pictureBox2";
                    this.pictureBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox2.RightToLeft")));
                    this.pictureBox2.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox2.Size")));
                    this.pictureBox2.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox2.SizeMode")));
                    this.pictureBox2.TabIndex = ((int)(resources.GetObject("pictureBox2.TabIndex")));
                    this.pictureBox2.TabStop = false;
                    this.pictureBox2.Text = resources.GetString("pictureBox2.Text");
                    this.toolTip1.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
                    this.pictureBox2.Visible = ((bool)(resources.GetObject("pictureBox2.Visible")));
                    // 
                    // header5
                    // 
                    this.header5.AccessibleDescription = resources.GetString("header5.AccessibleDescription");
                    this.header5.AccessibleName = resources.GetString("header5.AccessibleName");
                    this.header5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header5.Anchor")));
                    this.header5.AutoScroll = ((bool)(resources.GetObject("header5.AutoScroll")));
                    this.header5.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header5.AutoScrollMargin")));
                    this.header5.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header5.AutoScrollMinSize")));
                    this.header5.BackColor = System.Drawing.SystemColors.Control;
                    this.header5.CausesValidation = false;
                    this.header5.Description = "Selezionare lo strumento di autodiagnosi preferito acquistato o premere Avanti per" +
    " continuare.";
                    this.header5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("header5.Dock")));
                    this.header5.Enabled = ((bool)(resources.GetObject("header5.Enabled")));
                    this.header5.Font = ((System.Drawing.Font)(resources.GetObject("header5.Font")));
                    this.header5.Image = ((System.Drawing.Image)(resources.GetObject("header5.Image")));
                    this.header5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("header5.ImeMode")));
                    this.header5.Location = ((System.Drawing.Point)(resources.GetObject("header5.Location")));
                    this.header5.Name = "header5";
                    this.header5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("header5.RightToLeft")));
                    this.header5.Size = ((System.Drawing.Size)(resources.GetObject("header5.Size")));
                    this.header5.TabIndex = ((int)(resources.GetObject("header5.TabIndex")));
                    this.header5.Title = "Configurazione Autodiagnosi.";
                    this.toolTip1.SetToolTip(this.header5, resources.GetString("header5.ToolTip"));
                    this.header5.Visible = ((bool)(resources.GetObject("header5.Visible")));
                    // 
                    // wpUSERPROD
                    // 
                    this.wpUSERPROD.AccessibleDescription = resources.GetString("wpUSERPROD.AccessibleDescription");
                    this.wpUSERPROD.AccessibleName = resources.GetString("wpUSERPROD.AccessibleName");
                    this.wpUSERPROD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wpUSERPROD.Anchor")));
                    this.wpUSERPROD.AutoScroll = ((bool)(resources.GetObject("wpUSERPROD.AutoScroll")));
                    this.wpUSERPROD.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wpUSERPROD.AutoScrollMargin")));
                    this.wpUSERPROD.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wpUSERPROD.AutoScrollMinSize")));
                    this.wpUSERPROD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wpUSERPROD.BackgroundImage")));
                    this.wpUSERPROD.Controls.Add(this.header4);
                    this.wpUSERPROD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wpUSERPROD.Dock")));
                    this.wpUSERPROD.Enabled = ((bool)(resources.GetObject("wpUSERPROD.Enabled")));
                    this.wpUSERPROD.Font = ((System.Drawing.Font)(resources.GetObject("wpUSERPROD.Font")));
                    this.wpUSERPROD.FrendlyName = "";
                    this.wpUSERPROD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wpUSERPROD.ImeMode")));
                    this.wpUSERPROD.IsFinishPage = false;
                    this.wpUSERPROD.Location = ((System.Drawing.Point)(resources.GetObject("wpUSERPROD.Location")));
                    this.wpUSERPROD.Name = "wpUSERPROD";
                    this.wpUSERPROD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wpUSERPROD.RightToLeft")));
                    this.wpUSERPROD.Size = ((System.Drawing.Size)(resources.GetObject("wpUSERPROD.Size")));
                    this.wpUSERPROD.TabIndex = ((int)(resources.GetObject("wpUSERPROD.TabIndex")));
                    this.wpUSERPROD.Text = resources.GetString("wpUSERPROD.Text");
                    this.toolTip1.SetToolTip(this.wpUSERPROD, resources.GetString("wpUSERPROD.ToolTip"));
                    this.wpUSERPROD.Visible = ((bool)(resources.GetObject("wpUSERPROD.Visible")));
                    this.wpUSERPROD.Enter += new System.EventHandler(this.wpUSERPROD_Enter);
                    this.wpUSERPROD.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpUSERPROD_CloseFromNext);
                    this.wpUSERPROD.Leave += new System.EventHandler(this.wpUSERPROD_Leave);
                    this.wpUSERPROD.CloseFromBack += new Gui.Wizard.PageEventHandler(this.wpUSERPROD_CloseFromBack);
                    // 
                    // header4
                    // 
                    this.header4.AccessibleDescription = resources.GetString("header4.AccessibleDescription");
                    this.header4.AccessibleName = resources.GetString("header4.AccessibleName");
                    this.header4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("header4.Anchor")));
                    this.header4.AutoScroll = ((bool)(resources.GetObject("header4.AutoScroll")));
                    this.header4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("header4.AutoScrollMargin")));
                    this.header4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("header4.AutoScrollMinSize")));
                    this.header4.BackColor = System.Drawing.SystemColors.Control;
                    this.header4.CausesValidation = false;
                    this.header4.Description = @"Lista dei prodotti che permetteranno di configurare ed avviare in rete TSWweb: configurazione diretta di strumenti, invio configurazioni, monitoraggio stato COTA, sinottico di sistema, manutenzione, visualizzazione misure. NB: per inviare configurazioni e ricevere dati dagli strumenti è necessario possedere un igateway per connetterlo alla propria rete.";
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
                    this.header4.Title = "Prodotti da collegare ad una rete LAN/WAN";
                    this.toolTip1.SetToolTip(this.header4, resources.GetString("header4.ToolTip"));
                    this.header4.Visible = ((bool)(resources.GetObject("header4.Visible")));
                    InitializeComponentPart2();
                    InitializeComponentPart3();
                    InitializeComponentPart4();
                    InitializeComponentPart5();
                    InitializeComponentPart6();
                    InitializeComponentPart7();
                }
        #endregion
	}
}
