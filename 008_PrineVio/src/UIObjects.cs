/*
 * Holds public references to Windows Forms controls, Gui.Wizard pages, headers, an image list, a
 * file dialog and a component container, so they can be reached through one object. The class has
 * no behaviour of its own. Its empty constructor creates, sizes and links none of the controls.
 * Every field therefore starts as null and must be assigned elsewhere before it is used. Fields
 * are public and writable, so any holder of the instance can replace a reference at any time.
 */
#region Using directives
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Security.Principal;
using Gui.Wizard;
#endregion

namespace PrineVio
{
	public class UIObjects
	{
		/// <summary>
		/// Both the wizard and its WizardPage fields use Gui.Wizard types, but nothing here adds
		/// any page to this wizard. Page order and membership come from whatever assigns these
		/// fields.
		/// </summary>
		public Wizard wizard1;
		public ImageList imageList1;
		public Label label17;
		public CheckBox checkBox1;
		public CheckBox checkBox2;
		public Label label18;
		public InfoContainer infoContainer3;
		public Label label19;
		public Label label20;
		public CheckBox checkBox4;
		public InfoContainer infoContainer1;
		public PictureBox pictureBox1;
		public WizardPage wpLanguage;
		public WizardPage wpCustomer;
		public WizardPage wpWelcome;
		public WizardPage wpFine;
		public WizardPage wpAUTODIAGNOSIS_1;
		public WizardPage wpAUTODIAGNOSIS_2;
		public System.Windows.Forms.Label label14;
		public WizardPage wpAUTODIAGNOSIS_3;
		public WizardPage wpMISURE1;
		public WizardPage wpMISURE2;
		public WizardPage wpMISURE3;
		public WizardPage wpGAS1;
		public WizardPage wpGAS2;
		public WizardPage wpGAS3;
		public WizardPage wpBATT1;
		public WizardPage wpBATT2;
		public WizardPage wpSTART;
		public WizardPage wpEND;
		public WizardPage wpBATT3;
		public WizardPage wpBATT4;
		public WizardPage wpCOM;
		public System.Windows.Forms.Panel panelLangSelector;
		/// <summary>
		/// When an IContainer is disposed, it disposes the components added to it. This class
		/// neither creates nor disposes it, so whoever assigns this field owns that cleanup.
		/// </summary>
		public System.ComponentModel.IContainer components;
		public Label wpWelcome_Label_IdRelease;
		public Label wpWelcome_Label_titoloNovita;
		public Label wpWelcome_Label_DescrizNovita;
		public WizardPage wpMISURE2_1;
		public Label transparentLabel1_TipoConfig;
		public WizardPage wpUSERPROD;
		public PictureBox pictureBox6;
		public Label transparentLabel1_wpLang;
		public Header header1;
		public PictureBox pictureBox15;
		public ComboBox comboBox1;
		public Header header2;
		public Label transparentLabel11;
		public Label transparentLabel10;
		public Label transparentLabel9;
		public Label transparentLabel8;
		public Label transparentLabel7;
		public Label transparentLabel6;
		public Label transparentLabel5;
		public Label transparentLabel4;
		public Label transparentLabel3;
		public Label transparentLabel2;
		public Label transparentLabel1;
		public TextBox textBox11;
		public TextBox textBox10;
		public TextBox textBox9;
		public TextBox textBox8;
		public TextBox textBox4;
		public TextBox textBox5;
		public TextBox textBox6;
		public TextBox textBox3;
		public TextBox textBox2;
		public TextBox textBox1;
		public Header header4;
		public Header header5;
		/// <summary>
		/// This is the only picture box declared as transparentPictureBox, so only an instance of
		/// that type can be stored here. Any other PictureBox cannot be assigned to this field.
		/// </summary>
		public transparentPictureBox pictureBox4;
		public Header header6;
		public PictureBox pictureBox5;
		public Header header7;
		public PictureBox pictureBox7;
		public Header header8;
		public PictureBox pictureBox9;
		public Header header9;
		public PictureBox pictureBox10;
		public Header header18;
		public PictureBox pictureBox11;
		public Header header10;
		public PictureBox pictureBox12;
		public Header header11;
		public PictureBox pictureBox14;
		public Header header12;
		public Label label40;
		public PictureBox pictureBox16;
		public Header header13;
		public PictureBox pictureBox17;
		public Header header14;
		public PictureBox pictureBox18;
		public Header header15;
		public PictureBox pictureBox19;
		public Header header3;
		public PictureBox pictureBox20;
		public Header header16;
		public PictureBox pictureBox21;
		public Header headerSTART;
		public Label transparentLabel2_wpSTART;
		public Label transparentLabel1_wpSTART;
		public Header headerEND;
		public Label transparentLabel_NEXTSTEPEND;
		public Label transparentLabel_TERMSTEPEND;
		public Label transparentLabel2_wpEND;
		public Label transparentLabel1_wpEND;
		public Header header17;
		public Button buttonCercaCOM;
		/// <summary>
		/// Only this field uses the TransparentLabel type. The other fields whose names start with
		/// transparentLabel are declared as plain Label, so they accept any Label despite their
		/// names.
		/// </summary>
		public TransparentLabel transparentLabel1_SelCOM;
		public PictureBox pictureBox22;
		public Button button1;
		public Label label1;
		public OpenFileDialog openFileDialogImg;
		public Label label2;
		public Button button2;
		public PictureBox pictureBoxPreview;
		public Panel panelPreview;
		public System.Windows.Forms.Label labelPreview1;
		public Label label3;
		public ComboBox cbxStati;
		public Label transparentLabel13;
		public Label transparentLabel3_wpSTART;
		public ComboBox comboBoxCOM;

		/// <summary>
		/// The constructor assigns nothing, so all fields keep their default null. Reading a member
		/// through any field before it is set, for example wizard1.Controls, throws
		/// NullReferenceException.
		/// </summary>
		public UIObjects()
		{
		}
	}
}
