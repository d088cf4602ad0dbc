/*
 * Declares the start of the main wizard form: Win32 imports for locale lookup and code-page
 * conversion, the page, label, control and configuration fields that the rest of the form shares,
 * and the process entry point. Main reads a default root path from an XML settings file. It then
 * checks two XML configuration files in turn and runs an external helper on any whose first node
 * does not mention UTF-8. Finally it shows the form. Any exception during that setup only switches
 * the UI culture to en-GB, and the form is started in every case.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Management;
using Microsoft.Win32;
using Gui.Wizard;
using System.Resources;
using System.Text;
using PrineVio.Controls;
using System.Runtime.InteropServices;

namespace PrineVio
{
    public partial class WizardForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 LCTYPE value that asks GetLocaleInfo for a locale's default ANSI code page, which
        /// it returns as a string of decimal digits.
        /// </summary>
        private const int LOCALE_IDEFAULTANSICODEPAGE = 0x1004;
        /// <summary>
        /// CharSet.Unicode makes the marshaller bind the wide-character export. This public
        /// overload differs from the private one below only in taking an int LCType and a string
        /// buffer.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetLocaleInfo")]
        public static extern int GetLocaleInfo(uint Locale, int LCType, string lpLCData, int cchData);

        /// <summary>
        /// With no CharSet given, lpMultiByteStr is marshalled as ANSI text, while MarshalAs forces
        /// the output buffer to a wide string.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "MultiByteToWideChar")]
        public static extern int MultiByteToWideChar(uint CodePage, int dwFlags, string lpMultiByteStr, int cbMultiByte, [MarshalAs(UnmanagedType.LPWStr)] string lpWideCharStr, int cchWideChar);

        /// <summary>
        /// SetLastError = true lets a caller read the failure code through
        /// Marshal.GetLastWin32Error after a zero return. The StringBuilder's capacity must cover
        /// cbMultiByte bytes, because the callee writes into it.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WideCharToMultiByte", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int WideCharToMultiByte(uint CodePage, uint dwFlags, [In, MarshalAs(UnmanagedType.LPWStr)]string lpWideCharStr, int cchWideChar, [Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder lpMultiByteStr, int cbMultiByte, string lpDefaultChar, IntPtr lpUsedDefaultChar);

        [DllImport("kernel32.dll", EntryPoint = "GetLastError")]
        public static extern int GetLastError();

        /// <summary>
        /// Private overload that the callee fills through a StringBuilder, so the builder's
        /// capacity must be at least cchData characters. With no CharSet it binds the ANSI variant
        /// of the export.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetLocaleInfo")]
        private static extern int GetLocaleInfo(uint Locale, uint LCType, [Out] StringBuilder lpLCData, int cchData);

        /// <summary>
        /// Documented Win32 error codes for the conversion and locale calls: 87 is an invalid
        /// parameter, 1004 is invalid flags and 122 is a buffer too small for the result.
        /// </summary>
        private const int ERROR_INVALID_PARAMETER = 0x0057;
        private const int ERROR_INVALID_FLAGS = 0x03EC;
        private const int ERROR_INSUFFICIENT_BUFFER = 0x007A;
        private System.Drawing.Image logoHeader;
        public Gui.Wizard.InfoContainer infoContainer1;
        public Gui.Wizard.InfoContainer infoContainer3;
        public System.Windows.Forms.CheckBox checkBox4;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.PictureBox pictureBox1;
        public Gui.Wizard.Wizard wizard1;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.Label label18;
        public Gui.Wizard.WizardPage wpCustomer;
        public Gui.Wizard.WizardPage wpWelcome;
        public Gui.Wizard.WizardPage wpFine;
        public Gui.Wizard.WizardPage wpAUTODIAGNOSIS_1;
        public Gui.Wizard.WizardPage wpAUTODIAGNOSIS_2;
        public System.Windows.Forms.Label label14;
        public Gui.Wizard.WizardPage wpAUTODIAGNOSIS_3;
        public Gui.Wizard.WizardPage wpMISURE1;
        public Gui.Wizard.WizardPage wpMISURE2;
        public Gui.Wizard.WizardPage wpMISURE3;
        public Gui.Wizard.WizardPage wpGAS1;
        public Gui.Wizard.WizardPage wpGAS2;
        public Gui.Wizard.WizardPage wpGAS3;
        public Gui.Wizard.WizardPage wpBATT1;
        public Gui.Wizard.WizardPage wpBATT2;
        public Gui.Wizard.WizardPage wpSTART;
        public Gui.Wizard.WizardPage wpEND;
        public Gui.Wizard.WizardPage wpBATT3;
        public Gui.Wizard.WizardPage wpBATT4;
        public Gui.Wizard.WizardPage wpCOM;
        private System.ComponentModel.IContainer components;
        public Label wpWelcome_Label_titoloNovita;
        public Label wpWelcome_Label_DescrizNovita;
        public WizardPage wpMISURE2_1;
        public Label transparentLabel1_TipoConfig;
        public WizardPage wpUSERPROD;
        public Label transparentLabel1_wpLang;
        public Header header1;
        public ComboBox comboBox1;
        public Header header2;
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
        public Header header6;
        public Header header7;
        public Header header8;
        public Header header9;
        public Header header18;
        public Header header10;
        public Header header11;
        public Header header12;
        public System.Windows.Forms.Label label40;
        public Header header13;
        public Header header14;
        public Header header15;
        public Header header3;
        public Header headerSTART;
        public Header headerEND;
        public Header header17;
        public Button buttonCercaCOM;
        public System.Windows.Forms.OpenFileDialog openFileDialogImg;
        public Button button2;
        public PictureBox pictureBoxPreview;
        public Panel panelPreview;
        public ComboBox cbxStati;
        public ComboBox comboBoxCOM;
        public System.Resources.ResourceManager _resourcemgr;
        public releaseXMLmanager releaseManager;
        public LangManager langMgr;
        private PrineVio.Controls.ExplorerForm explorerHeader;
        private PrineVio.Controls.ExplorerForm explorerBottom;
        public String INSTALLDIR;
        public ArrayList sequenza;
        public string platform;
        private WizardPage wizardPage1;
        public PictureBox pictureBox6;
        public WizardPage wpTNET1;
        public WizardPage wpTNET2;
        public WizardPage wpTNET3;
        public WizardPage wpRC3_1;
        public WizardPage wpRC3_2;
        public WizardPage wpRC3_3;
        public Header headerRC3_1;
        public Header headerRC3_2;
        public Header headerRC3_3;
        public Header header16;
        public Header header19;
        public PictureBox pictureBox15;
        public PictureBox pictureBox17;
        private ImageList imageList2;
        public CheckBox cbxT;
        public CheckBox cbxR;
        public CheckBox cbxG;
        public CheckBox cbxM;
        public CheckBox cbxA;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox9;
        private PictureBox pictureBox10;
        private PictureBox pictureBox11;
        private PictureBox pictureBox12;
        private PictureBox pictureBox13;
        private PictureBox pictureBox14;
        private PictureBox pictureBox16;
        private PictureBox pictureBox18;
        private PictureBox pictureBox19;
        private PictureBox pictureBox20;
        private PictureBox pictureBox21;
        public Header header20;
        public TransparentLabel tLabel_SelCOM;
        public TransparentLabel tLabel_ragionesociale;
        public TransparentLabel tLabel_indirizzo;
        public TransparentLabel tLabel_Civico;
        public TransparentLabel tLabel_citta;
        public TransparentLabel tLabel_provincia;
        public TransparentLabel tLabel_fax;
        public TransparentLabel tLabel_telefono;
        public TransparentLabel tLabel_email;
        public TransparentLabel tLabel_cap;
        public TransparentLabel tLabel_stato;
        public TransparentLabel tLabel_cellulare;
        public TransparentLabel tLabel_piedipagina;
        public TransparentLabel tLabel_preview2;
        public TransparentLabel tLabel_wpstart1;
        public TransparentLabel tLabel_wpstart2;
        public TransparentLabel tLabel_wpstart3;
        public TransparentLabel tLabel_wpstart4;
        public TransparentLabel tLabel_wpend1;
        public TransparentLabel tLabel_wpend2;
        public TransparentLabel tLabel_wpend3;
        public TransparentLabel tLabel_wpend4;
        public PictureBox pbx_attivaquickmenu;
        private System.Windows.Forms.ToolTip toolTip1;
        public CheckBox cbxRC3;
        private productImg[] listSelected;
        private productImg[] UserSelectedProd;
        public AutodiaConf autodiaConf;
        public MisureConf misureConf;
        public ContagiriConf ctgConf;
        public GasTestConf gasConf;
        public AvvRicaricaConf battConf;
        public AvvRicaricaConf tnetConf;
        public IteraConfigurazione autodiaIter;
        public IteraConfigurazione misureIter;
        public IteraConfigurazione gasIter;
        public IteraConfigurazione battIter;
        private ArrayList devList;
        /// <summary>
        /// Each expression starts with //, so it matches the named element at any depth. All of
        /// them end at a comType element except PATH_TO_MEASURE, PATH_TO_RC3 and PATH_TO_GAS_COM,
        /// and the last of these selects product elements under smokeAnalysis/products.
        /// </summary>
        private const string PATH_TO_AUTODIA_COM = "//autodiagnosis/comType";
        private const string PATH_TO_MEASURE = "//measures";
        private const string PATH_TO_MEASURE_COM = "//measures/comType";
        private const string PATH_TO_RC3 = "//revcounter";
        private const string PATH_TO_RC3_COM = "//revcounter/comType";
        private const string PATH_TO_GAS_COM = "//smokeAnalysis/products/product";
        private const string PATH_TO_BATTERY_COM = "//battery/comType";
        private const string PATH_TO_TNET_COM = "//tnet/comType";

        private string xpathCOM;
        private WizardPage PageBack;
        private WizardPage PageNext;
        private WizardPage PageBackFromCOM;
        private WizardPage PageNextFromCOM;
        private WizardPage PageBackFromWpFine;


        #region ------------------------------------  --------------------------------------------------------
        public productImg[] userProducts;
        public productImg[] prodAutodia;
        public productImg[] modAutodia;
        public productImg[] comAutodia;
        public productImg[] listPanelMisure1;
        public productImg[] listPanelMisure2;
        public productImg[] listPanelMisure2_1;
        public productImg[] listPanelMisure3;
        public productImg[] listPanelGas1;
        public productImg[] listPanelGas2;
        public productImg[] listPanelGas3;
        public productImg[] listPanelBatt1;
        public productImg[] listPanelBatt2;
        public productImg[] listPanelBatt3;
        public productImg[] listPanelBatt4;
        public productImg[] listPanelTnet1;
        public productImg[] listPanelTnet2;
        public productImg[] listPanelTnet3;
        public productImg[] listPanelRC3_1;
        public productImg[] listPanelRC3_2;
        public productImg[] listPanelRC3_3;
        #endregion

        public XmlDocument releaseXML;
        public XmlDocument settingXML;
        public XmlDocument oldSettingXML;
        public XmlDocument commmonConfigXML;
        public XmlDocument iniXML;

        /// <summary>
        /// Windows Forms and its common dialogs need a single-threaded COM apartment on the UI
        /// thread, which this attribute provides.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any control or message box is created so that they draw with visual
            // styles.
            Application.EnableVisualStyles();
            Application.DoEvents();
            // If settings.ini is absent, this keeps its initial value, and the CommonConfig path
            // further down is built from it unchanged.
            string DefaultRootPath = "";
            //APERTURA FILE INI

            try
            {
                // Resolved against the process's current working directory, not
                // Application.StartupPath, so the file is found only when the program is started
                // from a folder two levels below the one that holds bancadati.
                string pathFile_Ini = @"../../bancadati/settings.ini";
                if (File.Exists(pathFile_Ini))
                {
                    XmlDataDocument doc = new XmlDataDocument();
                    doc.Load(pathFile_Ini);
                    // Reads the path attribute of settings/default-root. If the element or
                    // attribute is missing, SelectSingleNode returns null and the Value access
                    // throws. Control then drops into the catch, and both encoding checks are
                    // skipped.
                    DefaultRootPath = doc.SelectSingleNode("settings/default-root/@path").Value;
                }
                else{
                    // A missing file only shows a notice. Execution continues with the initial
                    // root path instead of stopping.
                    MessageBox.Show("File not found settings.ini");
                }
                XmlDocument doc1 = new XmlDocument();
                // Loaded only so its first node can be inspected, and the document is not kept. A
                // missing or malformed file throws into the catch, and the CommonConfig check is
                // then skipped.
                doc1.Load(Application.StartupPath + "/ConfigurationWizard.xml");
                Process myProcess;
                // When the file starts with an XML declaration, FirstChild is that declaration,
                // and its InnerText holds the attribute text, for example version="1.0"
                // encoding="UTF-8". The search is case-sensitive, so a declaration that says utf-8
                // in lower case also starts the helper. Without a declaration, the test reads
                // whatever node comes first.
                if (doc1.FirstChild.InnerText.IndexOf("UTF-8") < 0)
                {
                    myProcess = new Process();
                    // The helper must sit beside the executable. The file path is wrapped in
                    // quotes so that a path containing spaces reaches it as one argument.
                    myProcess.StartInfo.FileName = Application.StartupPath + "/ConvertToUTF8.exe";
                    myProcess.StartInfo.Arguments = "\"" + Application.StartupPath + "/ConfigurationWizard.xml\"";

                    // Starts the executable directly rather than through the shell, as Process
                    // requires when no shell verb or document association is wanted.
                    myProcess.StartInfo.UseShellExecute = false;
                    myProcess.Start();
                    // Blocks startup until the helper exits, so the form is never created while
                    // the helper is still working on the file.
                    myProcess.WaitForExit();
                }
                XmlDocument doc2 = new XmlDocument();
                // Built from DefaultRootPath, so the resulting location depends on whether
                // settings.ini was found and read.
                doc2.Load(DefaultRootPath + "/common/CommonConfig.xml");
                // Same first-node test as for ConfigurationWizard.xml, with the helper pointed at
                // the common configuration file.
                if (doc2.FirstChild.InnerText.IndexOf("UTF-8") < 0)
                {
                    Process myProcess2 = new Process();
                    myProcess2.StartInfo.FileName = Application.StartupPath + "/ConvertToUTF8.exe";
                    myProcess2.StartInfo.Arguments = "\"" + DefaultRootPath + "/common/CommonConfig.xml\"";

                    myProcess2.StartInfo.UseShellExecute = false;
                    myProcess2.Start();
                    myProcess2.WaitForExit();
                }
            }
            catch (Exception)
            {
                //default UE
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            }
            // Reached whether setup succeeded or failed. After any exception above, the UI culture
            // has already been set to en-GB, so the form's resources resolve for that culture. A
            // missing settings.ini shows only its message box and leaves the culture unchanged.
            Application.Run(new WizardForm());
        }
    }
}
