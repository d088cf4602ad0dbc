/*
 * Runs a full-screen Windows Forms browser for downloaded technical bulletins. Main reads
 * command-line switches into static context: logo folder, vehicle type, language and key. The form
 * then lists bulletin folders from tmp and from the ext_disc, archive and ext_trash folders under
 * strStartPath. A download gets connection fields from a web service and fetches .zip files over
 * FTP, or copies them from a local Bollettini folder in demo mode; it skips names already present
 * locally and unpacks each file into tmp/<name>. Selecting an item fills a tree from its .tit XML,
 * double-clicking opens it in an external viewer, and the side buttons move folders into ext,
 * ext_disc, archive or ext_trash. Each item's list image index is kept per folder name in the ini
 * section BollettiniLetti and written back whenever the list is rebuilt or the form closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms.Layout;
using READWRITEINI;
using System.Xml;
using PrineVio;
using System.Text;
using ReadReports;

namespace ReadReports
{
    /// <summary>
    /// The main form of the application
    /// </summary>
    public class frmMainSe : Form
    {
        public string CryptKey = "<CRYPT_KEY>";

        /// <summary>
        /// Values set from the command line in Main: -LG gives sLogo, the first remote folder
        /// entered by PrepareDownLoad; -C, -L and -ID fill sTypeVehicle, sLanguage and sKeyHASP,
        /// which also make up every local folder path and the download token.
        /// </summary>
        public static string sLogo = "";
        public static string sTypeVehicle = "";
        public static string sLanguage = "";
        public static string sKeyHASP = "";
        /// <summary>
        /// Directory of the assembly's CodeBase; CodeBase is a file URI, so the result keeps a
        /// file: scheme prefix of the kind RipList cuts off.
        /// </summary>
        public static string strAppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
        /// <summary>
        /// Relative root of the data tree; bulletin folders are strStartPath + sTypeVehicle + "/" +
        /// sLanguage + "/" + folder, for example
        /// ../../bancadati/&lt;type&gt;/&lt;language&gt;/archive/.
        /// </summary>
        public static string strStartPath = "../../bancadati/";

        /// <summary>
        /// -1 selects the real FTP download and 0, set by -DEMO, the demo copy; DemoFunction sets 1
        /// while its simulated transfer runs, and timer1_Tick switches on this value.
        /// </summary>
        public static int iDemoStatus = -1;
        /// <summary>
        /// Simulated byte count of the demo file being copied; timer1_Tick adds 100 per tick while
        /// iDemoStatus is 1.
        /// </summary>
        public static int iDemoBytes = 0;

        /// <summary>
        /// True while RealFunction's download loop runs; btnExit_Click and btnIndietro_Click clear
        /// it, and the loop checks it after each Application.DoEvents.
        /// </summary>
        public bool isRunning = false;


        /// <summary>
        /// Win32 calls used by MDInoBorder to read and rewrite the window styles of the MDI client
        /// area and to make Windows apply them.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int GetWindowLong(IntPtr hWnd, int Index);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SetWindowLong(IntPtr hWnd, int Index, int Value);
        [DllImport("user32.dll", ExactSpelling = true)]
        static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
           int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Style indexes and bits for GetWindowLong/SetWindowLong and flag bits for SetWindowPos;
        /// MDInoBorder clears WS_BORDER and WS_EX_CLIENTEDGE and passes NOMOVE, NOSIZE, NOZORDER,
        /// FRAMECHANGED, NOACTIVATE and NOOWNERZORDER.
        /// </summary>
        const int GWL_STYLE = -16;
        const int GWL_EXSTYLE = -20;
        const int WS_BORDER = 0x800000;
        const int WS_EX_CLIENTEDGE = 0x200;
        const uint SWP_NOSIZE = 0x0001;
        const uint SWP_NOMOVE = 0x0002;
        const uint SWP_NOZORDER = 0x0004;
        const uint SWP_NOREDRAW = 0x0008;
        const uint SWP_NOACTIVATE = 0x0010;
        const uint SWP_FRAMECHANGED = 0x0020;
        const uint SWP_SHOWWINDOW = 0x0040;
        const uint SWP_HIDEWINDOW = 0x0080;
        const uint SWP_NOCOPYBITS = 0x0100;
        const uint SWP_NOOWNERZORDER = 0x0200;
        const uint SWP_NOSENDCHANGING = 0x0400;

        const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// One file to fetch: its name as listed on the server, or in the Bollettini folder in demo
        /// mode, and its size in bytes, which weights the overall progress.
        /// </summary>
        private struct TFtpFile
        {
            public string name;
            public long size;
        }

        const bool DEBUG = false;

        /// <summary>
        /// Which folder view the list shows: set by btnExtDisc_Click, btnArchive_Click or
        /// btnTrash_Click and cleared together when btnIndietro_Click returns to the tmp list.
        /// While one is set, btnIntegra stays disabled, and with bTrash btnCancella_Click deletes
        /// instead of moving.
        /// </summary>
        private bool bExtDisc = false;
        private bool bArchive = false;
        private bool bTrash = false;
        /// <summary>
        /// Set when an item is opened in the external viewer, so btnIndietro_Click rebuilds the
        /// current view instead of leaving it.
        /// </summary>
        private bool bViewerOn = false;
        /// <summary>
        /// Relative path of the ini file holding the Version marker and the BollettiniLetti image
        /// indexes.
        /// </summary>
        private string sIniFileName = "ReadReports.ini";
        private ReadWriteIni iniFile;
        /// <summary>
        /// External viewer started by listBox_Click; Back, Exit and form closing kill it when it is
        /// still running.
        /// </summary>
        private Process myProcess;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnIntegra;
        private System.Windows.Forms.Button btnCancella;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ListView listBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnIndietro;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button btnScarica;
        private System.Windows.Forms.Label lblServizioFtp;
        private System.Windows.Forms.TextBox textBoxServizioFtp;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button btnExtDisc;
        private System.Windows.Forms.Button btnArchive;
        private System.Windows.Forms.Button btnTrash;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        public System.Windows.Forms.Label lblSubTitolo;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox ptLine;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Label lblInfo;
        private System.ComponentModel.IContainer components;

        // ---------------------------------------------------------------------------------------------
        //				var
        // ---------------------------------------------------------------------------------------------

        public string GblPath;
        public string FileOutput;
        /// <summary>
        /// FTP client created anew by each RealFunction run; btnScarica_Click refuses a new
        /// download while it reports a connection.
        /// </summary>
        public FTPLib.FTP ftpc;
        /// <summary>
        /// Pending downloads as boxed TFtpFile values. They are filled from the server listing or
        /// the Bollettini folder, then RipList removes every name already present locally.
        /// </summary>
        public ArrayList ftpNameFiles;

        /// <summary>
        /// Set by -S; makes timer1's first tick start a download without a click.
        /// </summary>
        private static bool bAutoStart = false;

        /// <summary>
        /// First two parts of the string hashed by GetToken for the subscription check in
        /// GetFTPConnection.
        /// </summary>
        const string strKUSR = "<SERVICE_USER_KEY>";
        const string strKPWD = "<SERVICE_PASSWORD_KEY>";
        
        /// <summary>
        /// Method Main of the software (main entry)
        /// </summary>
        static void Main(string[] args)
        {
            int iArg;
            bool bError = false;

            // Without any argument the program exits silently, before language setup or any
            // message.
            if (args.Length == 0)
                return;

            // Arguments are read in order, upper-cased; -LG, -L, -C and -ID take the following
            // argument as their value, so the index is advanced past it.
            for (iArg = 0; iArg < args.Length; iArg++)
            {
                String argomento = args[iArg];
                argomento = argomento.ToUpper();
                switch (argomento)
                {
                    case "-S":
                        bAutoStart = true;
                        break;
                    case "-DEMO":
                        iDemoStatus = 0;
                        break;
                    case "-LG":
                        iArg++;
                        sLogo = args[iArg];
                        break;
                    case "-L":
                        iArg++;
                        sLanguage = args[iArg];
                        break;
                    case "-C":
                        iArg++;
                        sTypeVehicle = args[iArg];
                        break;
                    case "-ID":
                        iArg++;
                        sKeyHASP = args[iArg];
                        break;
                    // Any other switch only flags an error; it is reported after the language
                    // check, so a missing language is reported instead of a bad switch.
                    default:
                        bError = true;
                        break;
                }                    
            }

            // BrandyMgr supplies the language, logo and colours; every early exit below calls
            // BrandyMgr.FreeResources before returning.
            BrandyMgr myBrandy = new BrandyMgr();
            myBrandy.GetID();

            String defLang = myBrandy.GetLang();
            // An empty or null language stops the program before any culture or form is created.
            if (defLang == "" || defLang == null)
            {
                MessageBox.Show("Language initialization failure", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BrandyMgr.FreeResources();
                return;
            }

            if (bError)
            {
                MessageBox.Show("Parameters not corrected");
                BrandyMgr.FreeResources();
                return;
            }

            // The sr-Latn name is replaced by sr-SP-Latn before CultureInfo is built; myInitialize
            // applies the same substitution.
            if (defLang == "sr-Latn")
                defLang = "sr-SP-Latn";

            // Sets the UI culture before the form is constructed, so InitializeComponent's
            // resource lookups already use that language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(defLang);
            Application.Run(new frmMainSe());
        }

        /// <summary>
        /// Culture and resource manager shared by every text lookup; myInitialize sets them in the
        /// constructor, so no rm.GetString may run before that call.
        /// </summary>
        static public CultureInfo ci;
        static public ResourceManager rm;



      
        /// <summary>
        /// Constructor
        /// </summary>
        private frmMainSe()
        {
            // InitializeComponent must come first: MDInoBorder looks for the MdiClient created by
            // IsMdiContainer, and myInitialize sets the rm and ci that the column header below
            // needs.
            InitializeComponent();
            MDInoBorder();
            myInitialize();

            // The single Title column is 600 pixels wide and right-aligned for right-to-left
            // layouts; every rebuild of the list re-adds it because ListView.Clear also removes
            // columns.
            listBox.View = View.Details;
            if (RightToLeft == RightToLeft.Yes)
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Right);
            else
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Left);

            progressBar.Hide();

            // Back and Integrate start disabled: no viewer is open and nothing is selected yet.
            btnIndietro.Enabled = false;
            btnIntegra.Enabled = false;

            // The FTP address controls and the file-progress label stay hidden; only a download
            // shows lblFile.
            lblServizioFtp.Hide();
            lblFile.Hide();
            textBoxServizioFtp.Hide();

            // Creates the three folder views for this vehicle type and language so the
            // GetDirectories calls below find them; CreateDirectory also makes any missing parent
            // folders.
            if (!Directory.Exists(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc/"))
                Directory.CreateDirectory(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc/");

            if (!Directory.Exists(strStartPath + sTypeVehicle + "/" + sLanguage + "/archive/"))
                Directory.CreateDirectory(strStartPath + sTypeVehicle + "/" + sLanguage + "/archive/"); 
            
            if (!Directory.Exists(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash/"))
                Directory.CreateDirectory(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash/");

            // Each folder button is enabled only when its folder already holds at least one
            // subfolder.
            DirectoryInfo dExtPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc/");
            if (dExtPath.GetDirectories("*").Length > 0)
                btnExtDisc.Enabled = true;
            else
                btnExtDisc.Enabled = false;

            dExtPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/archive/");
            if (dExtPath.GetDirectories("*").Length > 0)
                btnArchive.Enabled = true;
            else
                btnArchive.Enabled = false;

            dExtPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash/");
            if (dExtPath.GetDirectories("*").Length > 0)
                btnTrash.Enabled = true;
            else
                btnTrash.Enabled = false;
                        
            iniFile = new ReadWriteIni(sIniFileName);

            // tmp, relative to the working directory, receives every unpacked download; Decompress
            // writes into tmp/<zip name>.
            if (!Directory.Exists("tmp"))
                Directory.CreateDirectory("tmp");

            // Rebuilds the list from earlier sessions: only subfolders holding a *_SC_*.rar file
            // become items, titled from their .tit file, with Tag set to that .rar's full path.
            DirectoryInfo tmpPath = new DirectoryInfo("tmp");
            DirectoryInfo[] tmpSubs = tmpPath.GetDirectories("*");
            for (int i = 0; i < tmpSubs.Length; i++)
            {
                FileInfo[] tmpRes = tmpSubs[i].GetFiles("*_SC_*.rar");
                if (tmpRes.Length > 0)
                {
                    ListViewItem itemTmp = new ListViewItem(RetriveTitoliTmp(tmpSubs[i].Name));

                    // An ini without Version/id uses the older key layout. The image index is read
                    // from BollettiniLetti/Bollettino<i>, where i counts all tmp subfolders,
                    // including those without a .rar. That key is then removed and Version/id is
                    // written as 2.0, so the following folders in this loop take the per-folder
                    // branch.
                    if (iniFile.ReadIni("Version", "id") == "")
                    {
                        string iniOldValue = iniFile.ReadIni("BollettiniLetti", "Bollettino" + i.ToString());
                        if (iniOldValue == "")
                            itemTmp.ImageIndex = 0;
                        else
                            itemTmp.ImageIndex = Convert.ToInt32(iniOldValue);
                        iniFile.DeleteIni("BollettiniLetti", "Bollettino" + i.ToString());

                        iniFile.WriteIni("Version", "id", "2.0");
                    }
                    else
                    {
                        // Per-folder key: the subfolder name. Image 0 is the default when nothing
                        // is stored; listBox_Click sets 1 when an item is opened.
                        string iniValue = iniFile.ReadIni("BollettiniLetti", tmpSubs[i].Name);
                        if (iniValue == "")
                            itemTmp.ImageIndex = 0;
                        else
                            itemTmp.ImageIndex = Convert.ToInt32(iniValue);
                    }

                    itemTmp.Tag = tmpRes[0].FullName;
                    listBox.Items.Add(itemTmp);
                }
            }

            // The reset button, which deletes local bulletin folders, stays visible only when
            // -DEMO was given.
            if (iDemoStatus != 0)
                btnReset.Hide();
					
		}

        // ---------------------------------------------------------------------------------------------

        private void myInitialize()
        {
            // Reads the language again from BrandyMgr and applies it as ci and as the thread UI
            // culture. Loads the ReadReports.trd.ReadReports resources from this assembly, then
            // applies the BrandyMgr logo and clock label colours.
            BrandyMgr myBrandy = new BrandyMgr();
            String defLang = myBrandy.GetLang();
            if (defLang == "sr-Latn")
                defLang = "sr-SP-Latn";
            ci = new CultureInfo(defLang);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(defLang);
            rm = new ResourceManager("ReadReports.trd.ReadReports", GetType().Assembly);

            pictureBox1.Image = (Image)myBrandy.GetLogo();
            lblDateTime.BackColor = myBrandy.GetBackColor();
            lblDateTime.ForeColor = myBrandy.GetForeColor();

            // Captions depend on rm and ci, so inizTesti must run after they are set.
            inizTesti();
        }

        // ---------------------------------------------------------------------------------------------

        private string AllineaStringhe(string sSorgente)
        {
            // Formats a caption for the tall side buttons: up to 10 characters get 9 leading
            // spaces and exactly 11 get 8. Longer text is split on spaces and each word is
            // formatted the same way on its own line; for example "Download all" gives nine spaces
            // plus Download, a newline, then nine spaces plus all.
            char[] separator = { ' ' };
            string[] parole;

            // A missing resource string yields an empty caption instead of an exception.
            if (sSorgente == null)
                return "";

            if (sSorgente.Length <= 10)
                return "         " + sSorgente;

            if (sSorgente.Length == 11)
                return "        " + sSorgente;

            parole = sSorgente.Split(separator);
            // A single word longer than 11 characters comes back unpadded.
            if (parole.Length == 1)
                return sSorgente;

            // Each recursive call gets one word, so words of up to 11 characters are padded and
            // longer ones are returned as they are; lines are joined with \n and no trailing
            // newline.
            string sRet = "";
            for (int i = 0; i < parole.Length - 1; i++)
                sRet = sRet + AllineaStringhe(parole[i]) + "\n"; ;
            sRet = sRet + AllineaStringhe(parole[parole.Length - 1]);

            return sRet;
        }


        // ---------------------------------------------------------------------------------------------

        private void inizTesti()
        {
            // Each side button shows a padded caption from a *_BIG key and keeps a short hint in
            // Tag, which btn_MouseEnter copies into lblInfo.
            label1.Text = rm.GetString("ID_LETTURA", ci);
            lblServizioFtp.Text = rm.GetString("ID_INDIRIZZO", ci);

            // The ext_disc caption stacks two separately padded words on separate lines.
            btnExtDisc.Text = AllineaStringhe(rm.GetString("ID_NOT", ci)) + "\n" + AllineaStringhe(rm.GetString("ID_INTEGRATED", ci));
            btnExtDisc.Tag = rm.GetString("ID_BOLLETTIN_NOT_INTEGRATED", ci);
            btnScarica.Text = AllineaStringhe(rm.GetString("ID_SCARICA_BIG", ci));
            btnScarica.Tag = rm.GetString("ID_SCARICA", ci);
            btnIndietro.Tag = rm.GetString("ID_INDIETRO", ci);
            btnIndietro.Text = AllineaStringhe(rm.GetString("ID_INDIETRO_BIG", ci));
            btnCancella.Tag = rm.GetString("ID_CANCELLA", ci);
            btnCancella.Text = AllineaStringhe(rm.GetString("ID_CANCELLA_BIG", ci));
            btnIntegra.Tag = rm.GetString("ID_INTEGRA", ci);
            btnIntegra.Text = AllineaStringhe(rm.GetString("ID_INTEGRA_BIG", ci));
            btnArchive.Text = AllineaStringhe(rm.GetString("ID_ARCH_BIG", ci));
            btnArchive.Tag = rm.GetString("ID_ARCH", ci);
            btnTrash.Text = AllineaStringhe(rm.GetString("ID_TRASH_BIG", ci));
            btnTrash.Tag = rm.GetString("ID_TRASH", ci);
            btnExit.Tag = rm.GetString("ID_CHIUDI", ci);
            btnExit.Text = AllineaStringhe(rm.GetString("ID_CHIUDI_BIG", ci));
        }

        // ---------------------------------------------------------------------------------------------



        private void frmMainSe_Load(object sender, EventArgs e)
        {
            // Starts the clock: timer2 ticks every 500 ms and rewrites lblDateTime;
            // frmMainSe_Closing stops it again.
            timer2.Start();
        }


        // ---------------------------------------------------------------------------------------------
        /// <summary>
        /// Close the application exiting
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
			
            // Ends any open viewer, then clears isRunning so a download loop running under
            // Application.DoEvents stops at its next check.
            if (myProcess != null)
                if (!myProcess.HasExited)
                {
                    myProcess.Kill();
                    myProcess = null;
                }

            isRunning = false;

            // Disconnects an FTP session left by a download.
            if (ftpc != null)
            {
                ftpc.Disconnect();
            }

            // Runs ../wincdftp/connect.exe -disconnect, the counterpart of the -connect call in
            // RealFunction; any failure here is ignored so closing continues.
            try
            {
                ProcessStartInfo myProcStart = new ProcessStartInfo("../wincdftp/connect.exe");
                myProcStart.WindowStyle = ProcessWindowStyle.Normal;
                myProcStart.Arguments = "-disconnect";
                Process.Start(myProcStart);
                myProcess.WaitForExit();
            }
            catch { }

            // Releases BrandyMgr before Close, which raises frmMainSe_Closing.
            BrandyMgr.FreeResources();

            Close();
        }

        // ---------------------------------------------------------------------------------------------

        private void frmMainSe_Closing(object sender, CancelEventArgs e)
        {
            // Stopping both timers also ends a demo download, whose loop treats a disabled timer1
            // or timer2 as a cancel.
            timer2.Stop();
            timer1.Stop();
            timer1.Enabled = false;
            timer2.Enabled = false;

            // Stores each item's image index under the name of the folder holding its .rar. For
            // example, a Tag of tmp\ABC\ABC_SC_01.rar is cut to tmp\ABC and then to ABC.
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                string tmpDir = (string)listBox.Items[i].Tag;
                tmpDir = tmpDir.Substring(0, tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                tmpDir = tmpDir.Substring(tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                iniFile.WriteIni("BollettiniLetti", tmpDir, (listBox.Items[i].ImageIndex).ToString());
            }

            // Kills a still-running viewer; any error from the process calls is ignored.
            try
            {
                if (myProcess != null)
                {
                    if (!myProcess.HasExited)
                    {
                        myProcess.Kill();
                    }
                }
            }
            catch { }
        }

        // ---------------------------------------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns both image lists and both timers.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ---------------------------------------------------------------------------------------------

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMainSe));
            this.panelLeft = new System.Windows.Forms.Panel();
            this.btnTrash = new System.Windows.Forms.Button();
            this.btnArchive = new System.Windows.Forms.Button();
            this.btnExtDisc = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnReset = new System.Windows.Forms.Button();
            this.btnScarica = new System.Windows.Forms.Button();
            this.btnIndietro = new System.Windows.Forms.Button();
            this.btnCancella = new System.Windows.Forms.Button();
            this.btnIntegra = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblSubTitolo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ptLine = new System.Windows.Forms.PictureBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.listBox = new System.Windows.Forms.ListView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.textBoxServizioFtp = new System.Windows.Forms.TextBox();
            this.lblServizioFtp = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.lblFile = new System.Windows.Forms.Label();
            this.panelLeft.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.AccessibleDescription = resources.GetString("panelLeft.AccessibleDescription");
            this.panelLeft.AccessibleName = resources.GetString("panelLeft.AccessibleName");
            this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelLeft.Anchor")));
            this.panelLeft.AutoScroll = ((bool)(resources.GetObject("panelLeft.AutoScroll")));
            this.panelLeft.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelLeft.AutoScrollMargin")));
            this.panelLeft.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelLeft.AutoScrollMinSize")));
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.panelLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLeft.BackgroundImage")));
            this.panelLeft.Controls.Add(this.btnTrash);
            this.panelLeft.Controls.Add(this.btnArchive);
            this.panelLeft.Controls.Add(this.btnExtDisc);
            this.panelLeft.Controls.Add(this.btnReset);
            this.panelLeft.Controls.Add(this.btnScarica);
            this.panelLeft.Controls.Add(this.btnIndietro);
            this.panelLeft.Controls.Add(this.btnCancella);
            this.panelLeft.Controls.Add(this.btnIntegra);
            this.panelLeft.Controls.Add(this.btnExit);
            this.panelLeft.Controls.Add(this.lblDateTime);
            this.panelLeft.Controls.Add(this.pictureBox1);
            this.panelLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelLeft.Dock")));
            this.panelLeft.Enabled = ((bool)(resources.GetObject("panelLeft.Enabled")));
            this.panelLeft.Font = ((System.Drawing.Font)(resources.GetObject("panelLeft.Font")));
            this.panelLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelLeft.ImeMode")));
            this.panelLeft.Location = ((System.Drawing.Point)(resources.GetObject("panelLeft.Location")));
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelLeft.RightToLeft")));
            this.panelLeft.Size = ((System.Drawing.Size)(resources.GetObject("panelLeft.Size")));
            this.panelLeft.TabIndex = ((int)(resources.GetObject("panelLeft.TabIndex")));
            this.panelLeft.Text = resources.GetString("panelLeft.Text");
            this.panelLeft.Visible = ((bool)(resources.GetObject("panelLeft.Visible")));
            this.panelLeft.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            // 
            // btnTrash
            // 
            this.btnTrash.AccessibleDescription = resources.GetString("btnTrash.AccessibleDescription");
            this.btnTrash.AccessibleName = resources.GetString("btnTrash.AccessibleName");
            this.btnTrash.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTrash.Anchor")));
            this.btnTrash.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.btnTrash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTrash.BackgroundImage")));
            this.btnTrash.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTrash.Dock")));
            this.btnTrash.Enabled = ((bool)(resources.GetObject("btnTrash.Enabled")));
            this.btnTrash.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnTrash.FlatStyle")));
            this.btnTrash.Font = ((System.Drawing.Font)(resources.GetObject("btnTrash.Font")));
            this.btnTrash.Image = ((System.Drawing.Image)(resources.GetObject("btnTrash.Image")));
            this.btnTrash.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTrash.ImageAlign")));
            this.btnTrash.ImageIndex = ((int)(resources.GetObject("btnTrash.ImageIndex")));
            this.btnTrash.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTrash.ImeMode")));
            this.btnTrash.Location = ((System.Drawing.Point)(resources.GetObject("btnTrash.Location")));
            this.btnTrash.Name = "btnTrash";
            this.btnTrash.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTrash.RightToLeft")));
            this.btnTrash.Size = ((System.Drawing.Size)(resources.GetObject("btnTrash.Size")));
            this.btnTrash.TabIndex = ((int)(resources.GetObject("btnTrash.TabIndex")));
            this.btnTrash.Text = resources.GetString("btnTrash.Text");
            this.btnTrash.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTrash.TextAlign")));
            this.btnTrash.Visible = ((bool)(resources.GetObject("btnTrash.Visible")));
            this.btnTrash.Click += new System.EventHandler(this.btnTrash_Click);
            this.btnTrash.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnTrash.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnTrash.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnArchive
            // 
            this.btnArchive.AccessibleDescription = resources.GetString("btnArchive.AccessibleDescription");
            this.btnArchive.AccessibleName = resources.GetString("btnArchive.AccessibleName");
            this.btnArchive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnArchive.Anchor")));
            this.btnArchive.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.btnArchive.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnArchive.BackgroundImage")));
            this.btnArchive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnArchive.Dock")));
            this.btnArchive.Enabled = ((bool)(resources.GetObject("btnArchive.Enabled")));
            this.btnArchive.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnArchive.FlatStyle")));
            this.btnArchive.Font = ((System.Drawing.Font)(resources.GetObject("btnArchive.Font")));
            this.btnArchive.Image = ((System.Drawing.Image)(resources.GetObject("btnArchive.Image")));
            this.btnArchive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArchive.ImageAlign")));
            this.btnArchive.ImageIndex = ((int)(resources.GetObject("btnArchive.ImageIndex")));
            this.btnArchive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnArchive.ImeMode")));
            this.btnArchive.Location = ((System.Drawing.Point)(resources.GetObject("btnArchive.Location")));
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnArchive.RightToLeft")));
            this.btnArchive.Size = ((System.Drawing.Size)(resources.GetObject("btnArchive.Size")));
            this.btnArchive.TabIndex = ((int)(resources.GetObject("btnArchive.TabIndex")));
            this.btnArchive.Text = resources.GetString("btnArchive.Text");
            this.btnArchive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArchive.TextAlign")));
            this.btnArchive.Visible = ((bool)(resources.GetObject("btnArchive.Visible")));
            this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            this.btnArchive.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnArchive.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnArchive.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnExtDisc
            // 
            this.btnExtDisc.AccessibleDescription = resources.GetString("btnExtDisc.AccessibleDescription");
            this.btnExtDisc.AccessibleName = resources.GetString("btnExtDisc.AccessibleName");
            this.btnExtDisc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnExtDisc.Anchor")));
            this.btnExtDisc.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.btnExtDisc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExtDisc.BackgroundImage")));
            this.btnExtDisc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnExtDisc.Dock")));
            this.btnExtDisc.Enabled = ((bool)(resources.GetObject("btnExtDisc.Enabled")));
            this.btnExtDisc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnExtDisc.FlatStyle")));
            this.btnExtDisc.Font = ((System.Drawing.Font)(resources.GetObject("btnExtDisc.Font")));
            this.btnExtDisc.Image = ((System.Drawing.Image)(resources.GetObject("btnExtDisc.Image")));
            this.btnExtDisc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExtDisc.ImageAlign")));
            this.btnExtDisc.ImageIndex = ((int)(resources.GetObject("btnExtDisc.ImageIndex")));
            this.btnExtDisc.ImageList = this.imageList1;
            this.btnExtDisc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnExtDisc.ImeMode")));
            this.btnExtDisc.Location = ((System.Drawing.Point)(resources.GetObject("btnExtDisc.Location")));
            this.btnExtDisc.Name = "btnExtDisc";
            this.btnExtDisc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnExtDisc.RightToLeft")));
            this.btnExtDisc.Size = ((System.Drawing.Size)(resources.GetObject("btnExtDisc.Size")));
            this.btnExtDisc.TabIndex = ((int)(resources.GetObject("btnExtDisc.TabIndex")));
            this.btnExtDisc.Text = resources.GetString("btnExtDisc.Text");
            this.btnExtDisc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExtDisc.TextAlign")));
            this.btnExtDisc.Visible = ((bool)(resources.GetObject("btnExtDisc.Visible")));
            this.btnExtDisc.Click += new System.EventHandler(this.btnExtDisc_Click);
            this.btnExtDisc.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnExtDisc.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnExtDisc.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnReset
            // 
            this.btnReset.AccessibleDescription = resources.GetString("btnReset.AccessibleDescription");
            this.btnReset.AccessibleName = resources.GetString("btnReset.AccessibleName");
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnReset.Anchor")));
            this.btnReset.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.btnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReset.BackgroundImage")));
            this.btnReset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnReset.Dock")));
            this.btnReset.Enabled = ((bool)(resources.GetObject("btnReset.Enabled")));
            this.btnReset.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnReset.FlatStyle")));
            this.btnReset.Font = ((System.Drawing.Font)(resources.GetObject("btnReset.Font")));
            this.btnReset.Image = ((System.Drawing.Image)(resources.GetObject("btnReset.Image")));
            this.btnReset.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnReset.ImageAlign")));
            this.btnReset.ImageIndex = ((int)(resources.GetObject("btnReset.ImageIndex")));
            this.btnReset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnReset.ImeMode")));
            this.btnReset.Location = ((System.Drawing.Point)(resources.GetObject("btnReset.Location")));
            this.btnReset.Name = "btnReset";
            this.btnReset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnReset.RightToLeft")));
            this.btnReset.Size = ((System.Drawing.Size)(resources.GetObject("btnReset.Size")));
            this.btnReset.TabIndex = ((int)(resources.GetObject("btnReset.TabIndex")));
            this.btnReset.Text = resources.GetString("btnReset.Text");
            this.btnReset.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnReset.TextAlign")));
            this.btnReset.Visible = ((bool)(resources.GetObject("btnReset.Visible")));
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnScarica
            // 
            this.btnScarica.AccessibleDescription = resources.GetString("btnScarica.AccessibleDescription");
            this.btnScarica.AccessibleName = resources.GetString("btnScarica.AccessibleName");
            this.btnScarica.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnScarica.Anchor")));
            this.btnScarica.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.btnScarica.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScarica.BackgroundImage")));
            this.btnScarica.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnScarica.Dock")));
            this.btnScarica.Enabled = ((bool)(resources.GetObject("btnScarica.Enabled")));
            this.btnScarica.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnScarica.FlatStyle")));
            this.btnScarica.Font = ((System.Drawing.Font)(resources.GetObject("btnScarica.Font")));
            this.btnScarica.Image = ((System.Drawing.Image)(resources.GetObject("btnScarica.Image")));
            this.btnScarica.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScarica.ImageAlign")));
            this.btnScarica.ImageIndex = ((int)(resources.GetObject("btnScarica.ImageIndex")));
            this.btnScarica.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnScarica.ImeMode")));
            this.btnScarica.Location = ((System.Drawing.Point)(resources.GetObject("btnScarica.Location")));
            this.btnScarica.Name = "btnScarica";
            this.btnScarica.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnScarica.RightToLeft")));
            this.btnScarica.Size = ((System.Drawing.Size)(resources.GetObject("btnScarica.Size")));
            this.btnScarica.TabIndex = ((int)(resources.GetObject("btnScarica.TabIndex")));
            this.btnScarica.Text = resources.GetString("btnScarica.Text");
            this.btnScarica.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScarica.TextAlign")));
            this.btnScarica.Visible = ((bool)(resources.GetObject("btnScarica.Visible")));
            this.btnScarica.Click += new System.EventHandler(this.btnScarica_Click);
            this.btnScarica.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnScarica.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnScarica.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnIndietro
            // 
            this.btnIndietro.AccessibleDescription = resources.GetString("btnIndietro.AccessibleDescription");
            this.btnIndietro.AccessibleName = resources.GetString("btnIndietro.AccessibleName");
            this.btnIndietro.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnIndietro.Anchor")));
            this.btnIndietro.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.btnIndietro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIndietro.BackgroundImage")));
            this.btnIndietro.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnIndietro.Dock")));
            this.btnIndietro.Enabled = ((bool)(resources.GetObject("btnIndietro.Enabled")));
            this.btnIndietro.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnIndietro.FlatStyle")));
            this.btnIndietro.Font = ((System.Drawing.Font)(resources.GetObject("btnIndietro.Font")));
            this.btnIndietro.Image = ((System.Drawing.Image)(resources.GetObject("btnIndietro.Image")));
            this.btnIndietro.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnIndietro.ImageAlign")));
            this.btnIndietro.ImageIndex = ((int)(resources.GetObject("btnIndietro.ImageIndex")));
            this.btnIndietro.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnIndietro.ImeMode")));
            this.btnIndietro.Location = ((System.Drawing.Point)(resources.GetObject("btnIndietro.Location")));
            this.btnIndietro.Name = "btnIndietro";
            this.btnIndietro.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnIndietro.RightToLeft")));
            this.btnIndietro.Size = ((System.Drawing.Size)(resources.GetObject("btnIndietro.Size")));
            this.btnIndietro.TabIndex = ((int)(resources.GetObject("btnIndietro.TabIndex")));
            this.btnIndietro.Text = resources.GetString("btnIndietro.Text");
            this.btnIndietro.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnIndietro.TextAlign")));
            this.btnIndietro.Visible = ((bool)(resources.GetObject("btnIndietro.Visible")));
            this.btnIndietro.Click += new System.EventHandler(this.btnIndietro_Click);
            this.btnIndietro.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnIndietro.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnIndietro.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnCancella
            // 
            this.btnCancella.AccessibleDescription = resources.GetString("btnCancella.AccessibleDescription");
            this.btnCancella.AccessibleName = resources.GetString("btnCancella.AccessibleName");
            this.btnCancella.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancella.Anchor")));
            this.btnCancella.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.btnCancella.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancella.BackgroundImage")));
            this.btnCancella.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancella.Dock")));
            this.btnCancella.Enabled = ((bool)(resources.GetObject("btnCancella.Enabled")));
            this.btnCancella.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancella.FlatStyle")));
            this.btnCancella.Font = ((System.Drawing.Font)(resources.GetObject("btnCancella.Font")));
            this.btnCancella.Image = ((System.Drawing.Image)(resources.GetObject("btnCancella.Image")));
            this.btnCancella.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancella.ImageAlign")));
            this.btnCancella.ImageIndex = ((int)(resources.GetObject("btnCancella.ImageIndex")));
            this.btnCancella.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancella.ImeMode")));
            this.btnCancella.Location = ((System.Drawing.Point)(resources.GetObject("btnCancella.Location")));
            this.btnCancella.Name = "btnCancella";
            this.btnCancella.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancella.RightToLeft")));
            this.btnCancella.Size = ((System.Drawing.Size)(resources.GetObject("btnCancella.Size")));
            this.btnCancella.TabIndex = ((int)(resources.GetObject("btnCancella.TabIndex")));
            this.btnCancella.Text = resources.GetString("btnCancella.Text");
            this.btnCancella.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancella.TextAlign")));
            this.btnCancella.Visible = ((bool)(resources.GetObject("btnCancella.Visible")));
            this.btnCancella.Click += new System.EventHandler(this.btnCancella_Click);
            this.btnCancella.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnCancella.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnCancella.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnIntegra
            // 
            this.btnIntegra.AccessibleDescription = resources.GetString("btnIntegra.AccessibleDescription");
            this.btnIntegra.AccessibleName = resources.GetString("btnIntegra.AccessibleName");
            this.btnIntegra.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnIntegra.Anchor")));
            this.btnIntegra.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.btnIntegra.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIntegra.BackgroundImage")));
            this.btnIntegra.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnIntegra.Dock")));
            this.btnIntegra.Enabled = ((bool)(resources.GetObject("btnIntegra.Enabled")));
            this.btnIntegra.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnIntegra.FlatStyle")));
            this.btnIntegra.Font = ((System.Drawing.Font)(resources.GetObject("btnIntegra.Font")));
            this.btnIntegra.Image = ((System.Drawing.Image)(resources.GetObject("btnIntegra.Image")));
            this.btnIntegra.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnIntegra.ImageAlign")));
            this.btnIntegra.ImageIndex = ((int)(resources.GetObject("btnIntegra.ImageIndex")));
            this.btnIntegra.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnIntegra.ImeMode")));
            this.btnIntegra.Location = ((System.Drawing.Point)(resources.GetObject("btnIntegra.Location")));
            this.btnIntegra.Name = "btnIntegra";
            this.btnIntegra.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnIntegra.RightToLeft")));
            this.btnIntegra.Size = ((System.Drawing.Size)(resources.GetObject("btnIntegra.Size")));
            this.btnIntegra.TabIndex = ((int)(resources.GetObject("btnIntegra.TabIndex")));
            this.btnIntegra.Text = resources.GetString("btnIntegra.Text");
            this.btnIntegra.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnIntegra.TextAlign")));
            this.btnIntegra.Visible = ((bool)(resources.GetObject("btnIntegra.Visible")));
            this.btnIntegra.Click += new System.EventHandler(this.btnProve_Click);
            this.btnIntegra.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnIntegra.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnIntegra.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleDescription = resources.GetString("btnExit.AccessibleDescription");
            this.btnExit.AccessibleName = resources.GetString("btnExit.AccessibleName");
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnExit.Anchor")));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnExit.Dock")));
            this.btnExit.Enabled = ((bool)(resources.GetObject("btnExit.Enabled")));
            this.btnExit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnExit.FlatStyle")));
            this.btnExit.Font = ((System.Drawing.Font)(resources.GetObject("btnExit.Font")));
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExit.ImageAlign")));
            this.btnExit.ImageIndex = ((int)(resources.GetObject("btnExit.ImageIndex")));
            this.btnExit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnExit.ImeMode")));
            this.btnExit.Location = ((System.Drawing.Point)(resources.GetObject("btnExit.Location")));
            this.btnExit.Name = "btnExit";
            this.btnExit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnExit.RightToLeft")));
            this.btnExit.Size = ((System.Drawing.Size)(resources.GetObject("btnExit.Size")));
            this.btnExit.TabIndex = ((int)(resources.GetObject("btnExit.TabIndex")));
            this.btnExit.Text = resources.GetString("btnExit.Text");
            this.btnExit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExit.TextAlign")));
            this.btnExit.Visible = ((bool)(resources.GetObject("btnExit.Visible")));
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnExit.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnExit.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnExit.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // lblDateTime
            // 
            this.lblDateTime.AccessibleDescription = resources.GetString("lblDateTime.AccessibleDescription");
            this.lblDateTime.AccessibleName = resources.GetString("lblDateTime.AccessibleName");
            this.lblDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDateTime.Anchor")));
            this.lblDateTime.AutoSize = ((bool)(resources.GetObject("lblDateTime.AutoSize")));
            this.lblDateTime.BackColor = System.Drawing.Color.FromArgb(12, 37, 119);
            this.lblDateTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDateTime.Dock")));
            this.lblDateTime.Enabled = ((bool)(resources.GetObject("lblDateTime.Enabled")));
            this.lblDateTime.Font = ((System.Drawing.Font)(resources.GetObject("lblDateTime.Font")));
            this.lblDateTime.ForeColor = System.Drawing.Color.White;
            this.lblDateTime.Image = ((System.Drawing.Image)(resources.GetObject("lblDateTime.Image")));
            this.lblDateTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDateTime.ImageAlign")));
            this.lblDateTime.ImageIndex = ((int)(resources.GetObject("lblDateTime.ImageIndex")));
            this.lblDateTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDateTime.ImeMode")));
            this.lblDateTime.Location = ((System.Drawing.Point)(resources.GetObject("lblDateTime.Location")));
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDateTime.RightToLeft")));
            this.lblDateTime.Size = ((System.Drawing.Size)(resources.GetObject("lblDateTime.Size")));
            this.lblDateTime.TabIndex = ((int)(resources.GetObject("lblDateTime.TabIndex")));
            this.lblDateTime.Text = resources.GetString("lblDateTime.Text");
            this.lblDateTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDateTime.TextAlign")));
            this.lblDateTime.Visible = ((bool)(resources.GetObject("lblDateTime.Visible")));
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
            this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
            this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
            this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
            this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
            this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
            this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
            this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
            this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
            // 
            // treeView1
            // 
            this.treeView1.AccessibleDescription = resources.GetString("treeView1.AccessibleDescription");
            this.treeView1.AccessibleName = resources.GetString("treeView1.AccessibleName");
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treeView1.Anchor")));
            this.treeView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treeView1.BackgroundImage")));
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treeView1.Dock")));
            this.treeView1.Enabled = ((bool)(resources.GetObject("treeView1.Enabled")));
            this.treeView1.Font = ((System.Drawing.Font)(resources.GetObject("treeView1.Font")));
            this.treeView1.ImageIndex = ((int)(resources.GetObject("treeView1.ImageIndex")));
            this.treeView1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treeView1.ImeMode")));
            this.treeView1.Indent = ((int)(resources.GetObject("treeView1.Indent")));
            this.treeView1.ItemHeight = ((int)(resources.GetObject("treeView1.ItemHeight")));
            this.treeView1.Location = ((System.Drawing.Point)(resources.GetObject("treeView1.Location")));
            this.treeView1.Name = "treeView1";
            this.treeView1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeView1.RightToLeft")));
            this.treeView1.SelectedImageIndex = ((int)(resources.GetObject("treeView1.SelectedImageIndex")));
            this.treeView1.Size = ((System.Drawing.Size)(resources.GetObject("treeView1.Size")));
            this.treeView1.TabIndex = ((int)(resources.GetObject("treeView1.TabIndex")));
            this.treeView1.Text = resources.GetString("treeView1.Text");
            this.treeView1.Visible = ((bool)(resources.GetObject("treeView1.Visible")));
            // 
            // panelTop
            // 
            this.panelTop.AccessibleDescription = resources.GetString("panelTop.AccessibleDescription");
            this.panelTop.AccessibleName = resources.GetString("panelTop.AccessibleName");
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTop.Anchor")));
            this.panelTop.AutoScroll = ((bool)(resources.GetObject("panelTop.AutoScroll")));
            this.panelTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTop.AutoScrollMargin")));
            this.panelTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTop.AutoScrollMinSize")));
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(198, 212, 238);
            this.panelTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTop.BackgroundImage")));
            this.panelTop.Controls.Add(this.lblSubTitolo);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.ptLine);
            this.panelTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTop.Dock")));
            this.panelTop.Enabled = ((bool)(resources.GetObject("panelTop.Enabled")));
            this.panelTop.Font = ((System.Drawing.Font)(resources.GetObject("panelTop.Font")));
            this.panelTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTop.ImeMode")));
            this.panelTop.Location = ((System.Drawing.Point)(resources.GetObject("panelTop.Location")));
            this.panelTop.Name = "panelTop";
            this.panelTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTop.RightToLeft")));
            this.panelTop.Size = ((System.Drawing.Size)(resources.GetObject("panelTop.Size")));
            this.panelTop.TabIndex = ((int)(resources.GetObject("panelTop.TabIndex")));
            this.panelTop.Text = resources.GetString("panelTop.Text");
            this.panelTop.Visible = ((bool)(resources.GetObject("panelTop.Visible")));
            // 
            // lblSubTitolo
            // 
            this.lblSubTitolo.AccessibleDescription = resources.GetString("lblSubTitolo.AccessibleDescription");
            this.lblSubTitolo.AccessibleName = resources.GetString("lblSubTitolo.AccessibleName");
            this.lblSubTitolo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSubTitolo.Anchor")));
            this.lblSubTitolo.AutoSize = ((bool)(resources.GetObject("lblSubTitolo.AutoSize")));
            this.lblSubTitolo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSubTitolo.Dock")));
            this.lblSubTitolo.Enabled = ((bool)(resources.GetObject("lblSubTitolo.Enabled")));
            this.lblSubTitolo.Font = ((System.Drawing.Font)(resources.GetObject("lblSubTitolo.Font")));
            this.lblSubTitolo.ForeColor = System.Drawing.Color.White;
            this.lblSubTitolo.Image = ((System.Drawing.Image)(resources.GetObject("lblSubTitolo.Image")));
            this.lblSubTitolo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubTitolo.ImageAlign")));
            this.lblSubTitolo.ImageIndex = ((int)(resources.GetObject("lblSubTitolo.ImageIndex")));
            this.lblSubTitolo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSubTitolo.ImeMode")));
            this.lblSubTitolo.Location = ((System.Drawing.Point)(resources.GetObject("lblSubTitolo.Location")));
            this.lblSubTitolo.Name = "lblSubTitolo";
            this.lblSubTitolo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSubTitolo.RightToLeft")));
            this.lblSubTitolo.Size = ((System.Drawing.Size)(resources.GetObject("lblSubTitolo.Size")));
            this.lblSubTitolo.TabIndex = ((int)(resources.GetObject("lblSubTitolo.TabIndex")));
            this.lblSubTitolo.Text = resources.GetString("lblSubTitolo.Text");
            this.lblSubTitolo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubTitolo.TextAlign")));
            this.lblSubTitolo.Visible = ((bool)(resources.GetObject("lblSubTitolo.Visible")));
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
            this.label1.ForeColor = System.Drawing.Color.White;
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
            // ptLine
            // 
            this.ptLine.AccessibleDescription = resources.GetString("ptLine.AccessibleDescription");
            this.ptLine.AccessibleName = resources.GetString("ptLine.AccessibleName");
            this.ptLine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ptLine.Anchor")));
            this.ptLine.BackColor = System.Drawing.Color.White;
            this.ptLine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ptLine.BackgroundImage")));
            this.ptLine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ptLine.Dock")));
            this.ptLine.Enabled = ((bool)(resources.GetObject("ptLine.Enabled")));
            this.ptLine.Font = ((System.Drawing.Font)(resources.GetObject("ptLine.Font")));
            this.ptLine.Image = ((System.Drawing.Image)(resources.GetObject("ptLine.Image")));
            this.ptLine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ptLine.ImeMode")));
            this.ptLine.Location = ((System.Drawing.Point)(resources.GetObject("ptLine.Location")));
            this.ptLine.Name = "ptLine";
            this.ptLine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ptLine.RightToLeft")));
            this.ptLine.Size = ((System.Drawing.Size)(resources.GetObject("ptLine.Size")));
            this.ptLine.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("ptLine.SizeMode")));
            this.ptLine.TabIndex = ((int)(resources.GetObject("ptLine.TabIndex")));
            this.ptLine.TabStop = false;
            this.ptLine.Text = resources.GetString("ptLine.Text");
            this.ptLine.Visible = ((bool)(resources.GetObject("ptLine.Visible")));
            // 
            // panelBottom
            // 
            this.panelBottom.AccessibleDescription = resources.GetString("panelBottom.AccessibleDescription");
            this.panelBottom.AccessibleName = resources.GetString("panelBottom.AccessibleName");
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelBottom.Anchor")));
            this.panelBottom.AutoScroll = ((bool)(resources.GetObject("panelBottom.AutoScroll")));
            this.panelBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelBottom.AutoScrollMargin")));
            this.panelBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelBottom.AutoScrollMinSize")));
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.panelBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelBottom.BackgroundImage")));
            this.panelBottom.Controls.Add(this.lblInfo);
            this.panelBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelBottom.Dock")));
            this.panelBottom.Enabled = ((bool)(resources.GetObject("panelBottom.Enabled")));
            this.panelBottom.Font = ((System.Drawing.Font)(resources.GetObject("panelBottom.Font")));
            this.panelBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelBottom.ImeMode")));
            this.panelBottom.Location = ((System.Drawing.Point)(resources.GetObject("panelBottom.Location")));
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelBottom.RightToLeft")));
            this.panelBottom.Size = ((System.Drawing.Size)(resources.GetObject("panelBottom.Size")));
            this.panelBottom.TabIndex = ((int)(resources.GetObject("panelBottom.TabIndex")));
            this.panelBottom.Text = resources.GetString("panelBottom.Text");
            this.panelBottom.Visible = ((bool)(resources.GetObject("panelBottom.Visible")));
            this.panelBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBottom_Paint);
            // 
            // lblInfo
            // 
            this.lblInfo.AccessibleDescription = resources.GetString("lblInfo.AccessibleDescription");
            this.lblInfo.AccessibleName = resources.GetString("lblInfo.AccessibleName");
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
            this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
            this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
            this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
            this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
            this.lblInfo.ForeColor = System.Drawing.Color.White;
            this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
            this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
            this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
            this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
            this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
            this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
            this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
            this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
            this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
            this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
            this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
            this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
            this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
            this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
            this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
            this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
            this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
            this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
            this.panel1.Text = resources.GetString("panel1.Text");
            this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
            // 
            // lblMessage
            // 
            this.lblMessage.AccessibleDescription = resources.GetString("lblMessage.AccessibleDescription");
            this.lblMessage.AccessibleName = resources.GetString("lblMessage.AccessibleName");
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMessage.Anchor")));
            this.lblMessage.AutoSize = ((bool)(resources.GetObject("lblMessage.AutoSize")));
            this.lblMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMessage.Dock")));
            this.lblMessage.Enabled = ((bool)(resources.GetObject("lblMessage.Enabled")));
            this.lblMessage.Font = ((System.Drawing.Font)(resources.GetObject("lblMessage.Font")));
            this.lblMessage.Image = ((System.Drawing.Image)(resources.GetObject("lblMessage.Image")));
            this.lblMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMessage.ImageAlign")));
            this.lblMessage.ImageIndex = ((int)(resources.GetObject("lblMessage.ImageIndex")));
            this.lblMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMessage.ImeMode")));
            this.lblMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblMessage.Location")));
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMessage.RightToLeft")));
            this.lblMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblMessage.Size")));
            this.lblMessage.TabIndex = ((int)(resources.GetObject("lblMessage.TabIndex")));
            this.lblMessage.Text = resources.GetString("lblMessage.Text");
            this.lblMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMessage.TextAlign")));
            this.lblMessage.Visible = ((bool)(resources.GetObject("lblMessage.Visible")));
            // 
            // listBox
            // 
            this.listBox.AccessibleDescription = resources.GetString("listBox.AccessibleDescription");
            this.listBox.AccessibleName = resources.GetString("listBox.AccessibleName");
            this.listBox.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listBox.Alignment")));
            this.listBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listBox.Anchor")));
            this.listBox.BackColor = System.Drawing.SystemColors.Window;
            this.listBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listBox.BackgroundImage")));
            this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listBox.Dock")));
            this.listBox.Enabled = ((bool)(resources.GetObject("listBox.Enabled")));
            this.listBox.Font = ((System.Drawing.Font)(resources.GetObject("listBox.Font")));
            this.listBox.FullRowSelect = true;
            this.listBox.GridLines = true;
            this.listBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listBox.ImeMode")));
            this.listBox.LabelWrap = ((bool)(resources.GetObject("listBox.LabelWrap")));
            this.listBox.Location = ((System.Drawing.Point)(resources.GetObject("listBox.Location")));
            this.listBox.Name = "listBox";
            this.listBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listBox.RightToLeft")));
            this.listBox.Size = ((System.Drawing.Size)(resources.GetObject("listBox.Size")));
            this.listBox.SmallImageList = this.imageList2;
            this.listBox.TabIndex = ((int)(resources.GetObject("listBox.TabIndex")));
            this.listBox.Text = resources.GetString("listBox.Text");
            this.listBox.Visible = ((bool)(resources.GetObject("listBox.Visible")));
            this.listBox.DoubleClick += new System.EventHandler(this.listBox_Click);
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList2.ImageSize")));
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressBar
            // 
            this.progressBar.AccessibleDescription = resources.GetString("progressBar.AccessibleDescription");
            this.progressBar.AccessibleName = resources.GetString("progressBar.AccessibleName");
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progressBar.Anchor")));
            this.progressBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressBar.BackgroundImage")));
            this.progressBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progressBar.Dock")));
            this.progressBar.Enabled = ((bool)(resources.GetObject("progressBar.Enabled")));
            this.progressBar.Font = ((System.Drawing.Font)(resources.GetObject("progressBar.Font")));
            this.progressBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progressBar.ImeMode")));
            this.progressBar.Location = ((System.Drawing.Point)(resources.GetObject("progressBar.Location")));
            this.progressBar.Name = "progressBar";
            this.progressBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progressBar.RightToLeft")));
            this.progressBar.Size = ((System.Drawing.Size)(resources.GetObject("progressBar.Size")));
            this.progressBar.TabIndex = ((int)(resources.GetObject("progressBar.TabIndex")));
            this.progressBar.Text = resources.GetString("progressBar.Text");
            this.progressBar.Visible = ((bool)(resources.GetObject("progressBar.Visible")));
            // 
            // textBoxServizioFtp
            // 
            this.textBoxServizioFtp.AccessibleDescription = resources.GetString("textBoxServizioFtp.AccessibleDescription");
            this.textBoxServizioFtp.AccessibleName = resources.GetString("textBoxServizioFtp.AccessibleName");
            this.textBoxServizioFtp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxServizioFtp.Anchor")));
            this.textBoxServizioFtp.AutoSize = ((bool)(resources.GetObject("textBoxServizioFtp.AutoSize")));
            this.textBoxServizioFtp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxServizioFtp.BackgroundImage")));
            this.textBoxServizioFtp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxServizioFtp.Dock")));
            this.textBoxServizioFtp.Enabled = ((bool)(resources.GetObject("textBoxServizioFtp.Enabled")));
            this.textBoxServizioFtp.Font = ((System.Drawing.Font)(resources.GetObject("textBoxServizioFtp.Font")));
            this.textBoxServizioFtp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxServizioFtp.ImeMode")));
            this.textBoxServizioFtp.Location = ((System.Drawing.Point)(resources.GetObject("textBoxServizioFtp.Location")));
            this.textBoxServizioFtp.MaxLength = ((int)(resources.GetObject("textBoxServizioFtp.MaxLength")));
            this.textBoxServizioFtp.Multiline = ((bool)(resources.GetObject("textBoxServizioFtp.Multiline")));
            this.textBoxServizioFtp.Name = "textBoxServizioFtp";
            this.textBoxServizioFtp.PasswordChar = ((char)(resources.GetObject("textBoxServizioFtp.PasswordChar")));
            this.textBoxServizioFtp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxServizioFtp.RightToLeft")));
            this.textBoxServizioFtp.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxServizioFtp.ScrollBars")));
            this.textBoxServizioFtp.Size = ((System.Drawing.Size)(resources.GetObject("textBoxServizioFtp.Size")));
            this.textBoxServizioFtp.TabIndex = ((int)(resources.GetObject("textBoxServizioFtp.TabIndex")));
            this.textBoxServizioFtp.Text = resources.GetString("textBoxServizioFtp.Text");
            this.textBoxServizioFtp.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxServizioFtp.TextAlign")));
            this.textBoxServizioFtp.Visible = ((bool)(resources.GetObject("textBoxServizioFtp.Visible")));
            this.textBoxServizioFtp.WordWrap = ((bool)(resources.GetObject("textBoxServizioFtp.WordWrap")));
            // 
            // lblServizioFtp
            // 
            this.lblServizioFtp.AccessibleDescription = resources.GetString("lblServizioFtp.AccessibleDescription");
            this.lblServizioFtp.AccessibleName = resources.GetString("lblServizioFtp.AccessibleName");
            this.lblServizioFtp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblServizioFtp.Anchor")));
            this.lblServizioFtp.AutoSize = ((bool)(resources.GetObject("lblServizioFtp.AutoSize")));
            this.lblServizioFtp.BackColor = System.Drawing.Color.Transparent;
            this.lblServizioFtp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblServizioFtp.Dock")));
            this.lblServizioFtp.Enabled = ((bool)(resources.GetObject("lblServizioFtp.Enabled")));
            this.lblServizioFtp.Font = ((System.Drawing.Font)(resources.GetObject("lblServizioFtp.Font")));
            this.lblServizioFtp.Image = ((System.Drawing.Image)(resources.GetObject("lblServizioFtp.Image")));
            this.lblServizioFtp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServizioFtp.ImageAlign")));
            this.lblServizioFtp.ImageIndex = ((int)(resources.GetObject("lblServizioFtp.ImageIndex")));
            this.lblServizioFtp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblServizioFtp.ImeMode")));
            this.lblServizioFtp.Location = ((System.Drawing.Point)(resources.GetObject("lblServizioFtp.Location")));
            this.lblServizioFtp.Name = "lblServizioFtp";
            this.lblServizioFtp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblServizioFtp.RightToLeft")));
            this.lblServizioFtp.Size = ((System.Drawing.Size)(resources.GetObject("lblServizioFtp.Size")));
            this.lblServizioFtp.TabIndex = ((int)(resources.GetObject("lblServizioFtp.TabIndex")));
            this.lblServizioFtp.Text = resources.GetString("lblServizioFtp.Text");
            this.lblServizioFtp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServizioFtp.TextAlign")));
            this.lblServizioFtp.Visible = ((bool)(resources.GetObject("lblServizioFtp.Visible")));
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // lblFile
            // 
            this.lblFile.AccessibleDescription = resources.GetString("lblFile.AccessibleDescription");
            this.lblFile.AccessibleName = resources.GetString("lblFile.AccessibleName");
            this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
            this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
            this.lblFile.BackColor = System.Drawing.Color.Transparent;
            this.lblFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFile.Dock")));
            this.lblFile.Enabled = ((bool)(resources.GetObject("lblFile.Enabled")));
            this.lblFile.Font = ((System.Drawing.Font)(resources.GetObject("lblFile.Font")));
            this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
            this.lblFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.ImageAlign")));
            this.lblFile.ImageIndex = ((int)(resources.GetObject("lblFile.ImageIndex")));
            this.lblFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFile.ImeMode")));
            this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
            this.lblFile.Name = "lblFile";
            this.lblFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFile.RightToLeft")));
            this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
            this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
            this.lblFile.Text = resources.GetString("lblFile.Text");
            this.lblFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.TextAlign")));
            this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
            // 
            // frmMainSe
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblServizioFtp);
            this.Controls.Add(this.textBoxServizioFtp);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.panel1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.IsMdiContainer = true;
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "frmMainSe";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMainSe_Closing);
            this.Load += new System.EventHandler(this.frmMainSe_Load);
            this.panelLeft.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // ---------------------------------------------------------------------------------------------

        private void btnIndietro_Click(object sender, EventArgs e)
        {
            // Saves the image indexes of the current list under their folder names before the list
            // is cleared or rebuilt.
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                string tmpDir = (string)listBox.Items[i].Tag;
                tmpDir = tmpDir.Substring(0, tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                tmpDir = tmpDir.Substring(tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                iniFile.WriteIni("BollettiniLetti", tmpDir, (listBox.Items[i].ImageIndex).ToString());
            }

            // Clearing isRunning also stops a download loop that is running under
            // Application.DoEvents.
            isRunning = false;

            listBox.Show();
            treeView1.Show();

            lblMessage.Text = "";

            // Drops the selection so no item stays marked for Delete or Integrate.
            foreach (ListViewItem lvi in listBox.SelectedItems)
            {
                if (lvi.Selected == true)
                {
                    lvi.Selected = false;
                }
            }

            btnIndietro.Enabled = false;
            btnIntegra.Enabled = false;
            btnCancella.Enabled = false;
            lblServizioFtp.Hide();
            lblFile.Hide();
            textBoxServizioFtp.Hide();

            // Kills a still-running viewer before the list is shown again; the UI thread then
            // blocks for one second.
            if (myProcess != null)
                if (!myProcess.HasExited)
                {
                    myProcess.Kill();
                    myProcess = null;
                }


            System.Threading.Thread.Sleep(1000);
            // In a folder view the result depends on where Back was pressed. Coming from the
            // viewer, the same folder view is rebuilt and stays open. Otherwise the flags are
            // cleared and the tmp list returns.
            if (bArchive || bExtDisc || bTrash)
            {
                btnScarica.Enabled = false;
                lblSubTitolo.Text = "";

                treeView1.Nodes.Clear();
                listBox.Clear();

                if (RightToLeft == RightToLeft.Yes)
                    listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Right);
                else
                    listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Left);

                // Rebuilds the folder of whichever flag is set; items without a stored index get
                // image 0 here, while the folder buttons default to 1.
                if (bViewerOn)
                {
                    DirectoryInfo dExtPath = null;

                    if (bArchive)
                        dExtPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/archive/");

                    if (bExtDisc)
                        dExtPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc/");

                    if (bTrash)
                        dExtPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash/");

                    DirectoryInfo[] dSub = dExtPath.GetDirectories("*");
                    for (int i = 0; i < dSub.Length; i++)
                    {
                        FileInfo[] lRes = dSub[i].GetFiles("*_SC_*.rar");
                        if (lRes.Length > 0)
                        {
                            String sDir = dSub[i].Name;
                            FileInfo[] fInfo = dSub[i].GetFiles("*.tit");
                            // Precondition: each listed subfolder holds a .tit file, whose titolo
                            // tag gives the caption.
                            ListViewItem itemTmp = new ListViewItem(RetriveTitoliXml(fInfo[0].FullName, "titolo"));

                            string iniValue = iniFile.ReadIni("BollettiniLetti", sDir);
                            if (iniValue == "")
                                itemTmp.ImageIndex = 0;
                            else
                                itemTmp.ImageIndex = Convert.ToInt32(iniValue);
                            itemTmp.Tag = lRes[0].FullName;

                            listBox.Items.Add(itemTmp);
                        }
                    }
                    btnIndietro.Enabled = true;
                }
                else
                {
                    // Leaving a folder view: all three flags are cleared and the list is rebuilt
                    // from tmp as in the constructor, without the old ini key migration.
                    bArchive = false;
                    bExtDisc = false;
                    bTrash = false;

                    btnScarica.Enabled = true;
                    DirectoryInfo tmpPath = new DirectoryInfo("tmp");
                    DirectoryInfo[] tmpSubs = tmpPath.GetDirectories("*");
                    for (int i = 0; i < tmpSubs.Length; i++)
                    {
                        FileInfo[] tmpRes = tmpSubs[i].GetFiles("*_SC_*.rar");
                        if (tmpRes.Length > 0)
                        {
                            ListViewItem itemTmp = new ListViewItem(RetriveTitoliTmp(tmpSubs[i].Name));
                            string iniValue = iniFile.ReadIni("BollettiniLetti", tmpSubs[i].Name);
                            if (iniValue == "")
                                itemTmp.ImageIndex = 0;
                            else
                                itemTmp.ImageIndex = Convert.ToInt32(iniValue);
                            itemTmp.Tag = tmpRes[0].FullName;
                            listBox.Items.Add(itemTmp);
                        }
                    }
                }
            }
            else
                btnScarica.Enabled = true;

            // Outside the viewer case the folder buttons are re-enabled according to whether their
            // folders hold subfolders, since a move or delete may have changed that.
            if (!bViewerOn)
            {
                DirectoryInfo dExtPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc/");
                if (dExtPath.GetDirectories("*").Length > 0)
                    btnExtDisc.Enabled = true;
                else
                    btnExtDisc.Enabled = false;

                dExtPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/archive/");
                if (dExtPath.GetDirectories("*").Length > 0)
                    btnArchive.Enabled = true;
                else
                    btnArchive.Enabled = false;

                dExtPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash/");
                if (dExtPath.GetDirectories("*").Length > 0)
                    btnTrash.Enabled = true;
                else
                    btnTrash.Enabled = false;

                treeView1.Nodes.Clear();
            }
            // The viewer is closed at this point, so a further Back press leaves the view.
            bViewerOn = false;
        }
        // ---------------------------------------------------------------------------------------------
        private void btnProve_Click(object sender, EventArgs e)
        {
            // Processes every selected item: i stays 0 because each pass removes the first
            // selected item, so SelectedIndices shrinks until the loop ends.
            if (listBox.SelectedItems.Count > 0)
            {
                int iRet = 0;
                for (int i = 0; i < listBox.SelectedIndices.Count; )
                {
                    string strDir = (string)listBox.SelectedItems[0].Tag;
                    // Archivia gets the item's folder, the Tag path up to its last separator, and
                    // moves it; its result code picks the message below.
                    iRet = Archivia(strDir.Substring(0, strDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar)));
                    string tmpDir = (string)listBox.SelectedItems[0].Tag;
                    tmpDir = tmpDir.Substring(0, tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                    tmpDir = tmpDir.Substring(tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                    // The image index is saved under the folder name before the item leaves the
                    // list; the Tag is only a string, so the move has no effect on it.
                    iniFile.WriteIni("BollettiniLetti", tmpDir, (listBox.SelectedItems[0].ImageIndex).ToString());
                    listBox.Items.RemoveAt(listBox.SelectedIndices[i]);
                }

                // Only the result of the last processed item is shown: 0 integrated, 1 failed with
                // code 8, 2 archived.
                switch (iRet)
                {
                    case 0: // Censito int
                        lblMessage.Text = rm.GetString("ID_INTEGRA_DONE", ci);
                        break;
                    case 1: // Censito ext
                        lblMessage.Text = rm.GetString("ID_INTEGRA_FAIL", ci) + " (8)";
                        break;
                    case 2: // Non Censito 
                        lblMessage.Text = rm.GetString("ID_ARCH_DONE", ci);
                        break;
                }
            }
            else
                MessageBox.Show(rm.GetString("ID_NO_SELEZIONE", ci), rm.GetString("ID_AVVISO", ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            btnIntegra.Enabled = false;
            btnCancella.Enabled = false;
            treeView1.Nodes.Clear();
        }

        // ---------------------------------------------------------------------------------------------

        private string[] RemoveEmpty(String[] target)
        {
            // Returns the non-empty strings of target in their order. It is used on listing lines
            // split at single spaces, where runs of spaces leave empty fields; "a  b" splits into
            // a, "", b and comes back as a, b.
            ArrayList list = new ArrayList();
            for (int i = 0; i < target.Length; i++)
                if (!target[i].Equals(""))
                    list.Add(target[i]);
            string[] ret = new string[list.Count];
            for (int j = 0; j < list.Count; ++j)
                ret[j] = (string)list[j];

            return ret;
        }

        // ---------------------------------------------------------------------------------------------

        private bool IsFilePresent(string fileName, string nameDir)
        {
            // Checks whether nameDir holds a file named after the text following _VE_ in fileName;
            // for example R1_VE_X.dat is looked up as X.dat. The comparison is exact and
            // case-sensitive, and a missing folder gives false.
            bool bRetVal = false;

            DirectoryInfo targetDir = new DirectoryInfo(nameDir);
            if (!targetDir.Exists)
                return bRetVal;

            FileInfo[] targetFiles = targetDir.GetFiles();
            try
            {
                // Without _VE_, IndexOf returns -1 and the name from index 3 on is used; Archivia
                // calls this only for names that contain it.
                string nameToComp = fileName.Substring(fileName.IndexOf("_VE_") + 4);
                int ii = 0;
                while (!bRetVal && ii < targetFiles.Length)
                {
                    string nameTarget = targetFiles[ii].Name;
                    if (nameTarget == nameToComp)
                        bRetVal = true;
                    else
                        ii++;
                }
            }
            catch
            {
                // A failure reports error 6 and returns the result found so far.
                MessageBox.Show(rm.GetString("ID_ERRORE", ci) + " 6", rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRetVal;
        }
        // ---------------------------------------------------------------------------------------------

        private void RipList(string nameStartDir, bool TrueName)
        {
            // Removes from ftpNameFiles every pending file that already exists as a .rar in
            // nameStartDir or any of its subfolders. A path starting with the file:\ prefix of a
            // CodeBase is cut after it so DirectoryInfo gets a plain path.
            if (nameStartDir.IndexOf("file:\\") >= 0)
                nameStartDir = nameStartDir.Substring(nameStartDir.IndexOf("file:\\") + 6);

            DirectoryInfo rootDir = new DirectoryInfo(nameStartDir);
            if (rootDir.Exists)
            {
                DirectoryInfo[] arrDir = rootDir.GetDirectories("*");

                FileInfo[] arrFiles = rootDir.GetFiles("*.rar");
                for (int i = 0; i < arrFiles.Length; i++)
                {
                    for (int j = 0; j < ftpNameFiles.Count; j++)
                    {
                        TFtpFile fFtpFile = (TFtpFile)ftpNameFiles[j];
                        string crtFName = arrFiles[i].Name;
                        // With TrueName false, a local name holding _SC_ is cut to the text before
                        // its first underscore plus .rar, so ABC_SC_01.rar compares as ABC.rar.
                        if (!TrueName && (crtFName.IndexOf("_SC_") > -1))
                            crtFName = crtFName.Substring(0, crtFName.IndexOf("_")) + ".rar";
                        // Pending names are compared with the part from .zip on replaced by .rar,
                        // both upper-cased, so abc.zip matches the local ABC_SC_01.rar and is
                        // dropped. A pending name without .zip shows error 7.
                        if (fFtpFile.name.IndexOf(".zip") > -1)
                        {
                            string tmpFtpName = fFtpFile.name.Substring(0, fFtpFile.name.IndexOf(".zip")) + ".rar";
                            crtFName =  crtFName.ToUpper();
                            tmpFtpName = tmpFtpName.ToUpper();
                            if (crtFName == tmpFtpName)
                            {
                                ftpNameFiles.RemoveAt(j);
                                j--;
                                // Each local file removes at most one pending entry.
                                break;
                            }
                        }
                        else
                            MessageBox.Show(rm.GetString("ID_ERRORE", ci) + " 7", rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Recurses into every subfolder with the same TrueName setting.
                for (int i = 0; i < arrDir.Length; i++)
                {
                    string nameNewDir = arrDir[i].Name;
                    if (!nameNewDir.Equals(".") && !nameNewDir.Equals(".."))
                        RipList(arrDir[i].FullName, TrueName);
                }
            }
        }

        // ---------------------------------------------------------------------------------------------

        private void DecompressStream(ZipInputStream s, FileStream streamWriter)
        {
            // Copies the current zip entry to streamWriter in 2048-byte chunks.
            // ZipInputStream.Read returns 0 at the end of the entry, not of the whole archive,
            // which ends the loop. The writer is closed here, so the caller must not reuse it.
            int size = 2048;
            byte[] data = new byte[2048];
            while (true)
            {
                size = s.Read(data, 0, data.Length);
                if (size > 0)
                {
                    streamWriter.Write(data, 0, size);
                }
                else
                {
                    break;
                }
            }
            streamWriter.Close();
        }
        
        // ---------------------------------------------------------------------------------------------

        private void Decompress(string sFile)
        {
            // Unpacks the zip at sFile, a path relative to the working directory such as X.zip,
            // into tmp/X, keeping the folders named inside the entries.
            ZipInputStream s = null;

            try
            {
                s = new ZipInputStream(File.OpenRead(sFile));
                ZipEntry theEntry = s.GetNextEntry();
                // CreateDirectory also recreates tmp itself when btnReset_Click has removed it.
                if (!Directory.Exists("tmp/" + sFile.Substring(0, sFile.IndexOf(".zip"))))
                    Directory.CreateDirectory("tmp/" + sFile.Substring(0, sFile.IndexOf(".zip")));

                string sDirOut = "tmp/" + sFile.Substring(0, sFile.IndexOf(".zip"));
                // Absolute output folder with exactly one trailing separator; every entry's target
                // must start with this prefix.
                string sDirOutFull = System.IO.Path.GetFullPath(sDirOut).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;

                while (theEntry != null)
                {
                    string fileName = System.IO.Path.GetFileName(theEntry.Name);
                    FileStream streamWriter;
                    
	                string directoryName = System.IO.Path.GetDirectoryName(theEntry.Name);

                    // Each entry's resolved target must lie inside the output folder. An entry
                    // named ../a.txt resolves to tmp/a.txt, fails the prefix test and aborts the
                    // unpack through the catch below.
                    string sTarget = System.IO.Path.GetFullPath(sDirOut + "/" + theEntry.Name);
                    if (!sTarget.StartsWith(sDirOutFull, StringComparison.OrdinalIgnoreCase))
                        throw new IOException(theEntry.Name);

                    // Creates folders named inside entry paths before the file is written into
                    // them.
                    if (directoryName != String.Empty)
                        Directory.CreateDirectory(sDirOut + "/" + directoryName);

                    streamWriter = File.Create(sTarget);
                    DecompressStream(s, streamWriter);

                    // GetNextEntry positions the stream at the next entry's data; null ends the
                    // loop.
                    theEntry = s.GetNextEntry();
                }
                s.Close();
            }
            catch
            {
                // Any failure, including a rejected entry, shows the bulletin error, closes the
                // stream and deletes the whole tmp/X folder, so a half-unpacked bulletin is
                // removed. The callers still delete the zip afterwards.
                MessageBox.Show(rm.GetString("ID_BOLLETTIN_ERROR", ci), rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (s != null)
                    s.Close();
                if (Directory.Exists("tmp/" + sFile.Substring(0, sFile.IndexOf(".zip"))))
                    Directory.Delete("tmp/" + sFile.Substring(0, sFile.IndexOf(".zip")), true);
                return;
            }
        }

        // ---------------------------------------------------------------------------------------------

        private void Archivia(string sDirScheda, string sDirExt, string sDirImg)
        {
            // Empties sDirScheda into two targets: .rar and .tit files go to sDirExt and every
            // other file to sDirImg, then the empty source folder is deleted. Targets are joined
            // to file names by plain concatenation, so both must end with a separator;
            // Archivia(string) passes ext/ and ext/bin/.
            try
            {
                DirectoryInfo dirStart = new DirectoryInfo(sDirScheda);
                FileInfo[] fileList = dirStart.GetFiles();

                if (!Directory.Exists(sDirExt))
                    Directory.CreateDirectory(sDirExt);

                if (!Directory.Exists(sDirImg))
                    Directory.CreateDirectory(sDirImg);

                for (int i = 0; i < fileList.Length; i++)
                {
                    // The test looks for .rar or .tit anywhere in the name, not only at its end.
                    if (fileList[i].Name.IndexOf(".rar") > -1 || fileList[i].Name.IndexOf(".tit") > -1)
                    {
                        File.Move(fileList[i].FullName, sDirExt + fileList[i].Name);
                    }
                    else
                    {
                        // An existing file of the same name in sDirImg is deleted first because
                        // File.Move does not overwrite.
                        if (File.Exists(sDirImg + fileList[i].Name))
                            File.Delete(sDirImg + fileList[i].Name);
                        File.Move(fileList[i].FullName, sDirImg + fileList[i].Name);
                    }
                }
                // The non-recursive Delete works here because every file was moved out above; a
                // failed move jumps to the catch before this point.
                if (Directory.Exists(sDirScheda))
                    Directory.Delete(sDirScheda);
            }
            catch
            {
                // Any failure shows error 1; files already moved stay where they are.
                MessageBox.Show(rm.GetString("ID_ERRORE", ci) + " 1", rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // ---------------------------------------------------------------------------------------------

        private int Archivia(string sDirScheda)
        {
            // Classifies a bulletin folder by its file names and moves it. Returns 0 when its _VE_
            // file matches a known vehicle file, and 2 when it has neither a _VE_ nor an _IM_
            // file. Returns 1 when it has one of them without a match, or on any error.
            try
            {
                DirectoryInfo dirStart = new DirectoryInfo(sDirScheda);
                FileInfo[] fileList = dirStart.GetFiles();

                bool bCens = false;
                bool bCensExt = true;

                int ii = 0;
                FileInfo[] fInfo = dirStart.GetFiles("*.tit");

                // The target language comes from the lingua tag of the first .tit file, falling
                // back to sLanguage when it is empty, so a bulletin can be filed under a language
                // other than the one shown.
                string sLanguageArchive = RetriveTitoliXml(fInfo[0].FullName, "lingua");
                if (sLanguageArchive == "")
                {
                    sLanguageArchive = sLanguage;
                }
                // Stops at the first _VE_ file whose matching name exists in <type>/vehiclesn;
                // names of 4 characters or fewer are skipped.
                while (!bCens && ii < fileList.Length)
                {
                    if (fileList[ii].Name != String.Empty)
                    {
                        if (fileList[ii].Name.Length > 4)
                        {
                            if (fileList[ii].Name.IndexOf("_VE_") > -1)
                            {
                                bCens = IsFilePresent(fileList[ii].Name, strStartPath + sTypeVehicle + "/vehiclesn");
                                bCensExt=false;
                            }
                            if (bCensExt && fileList[ii].Name.IndexOf("_IM_") > -1)
                            {
                                bCensExt = false;
                            }

                        }
                    }
                    ii++;
                }
                // Matched: the contents are split between ext and ext/bin of the bulletin's
                // language by the three-argument overload.
                if (bCens)
                {
                    Archivia(sDirScheda, strStartPath + sTypeVehicle + "/" + sLanguageArchive + "/ext/", strStartPath + sTypeVehicle + "/" + sLanguageArchive + "/ext/bin/");
                    return 0;
                }
                else
                {
                    // Unmatched: the whole folder moves as one and keeps its name; the substring
                    // from the last separator starts with that separator and is appended directly
                    // to the target folder path.
                    if (!Directory.Exists(strStartPath + sTypeVehicle + "/" + sLanguageArchive + "/ext_disc/"))
                        Directory.CreateDirectory(strStartPath + sTypeVehicle + "/" + sLanguageArchive + "/ext_disc/");
                    string nameOnly = sDirScheda.Substring(sDirScheda.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                    // No _VE_ or _IM_ file at all: the folder goes to archive and the archive
                    // button becomes available.
                    if (bCensExt)
                    {
                        Directory.Move(sDirScheda, strStartPath + sTypeVehicle + "/" + sLanguageArchive + "/archive/" + sDirScheda.Substring(sDirScheda.LastIndexOf(System.IO.Path.DirectorySeparatorChar)));
                        btnArchive.Enabled = true;
                        return 2;
                    }
                    else
                    {
                        // Otherwise the folder goes to ext_disc and that view's button is enabled.
                        Directory.Move(sDirScheda, strStartPath + sTypeVehicle + "/" + sLanguageArchive + "/ext_disc/" + sDirScheda.Substring(sDirScheda.LastIndexOf(System.IO.Path.DirectorySeparatorChar)));
                        btnExtDisc.Enabled = true;
                        return 1;
                    }
                }
            }
            catch (Exception err)
            {
                // Errors show code 2 and count as result 1, so the caller shows the
                // integrate-failed message.
                string sMess = rm.GetString("ID_ERRORE", ci) + " 2";
                MessageBox.Show(sMess, rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
        }

        // ---------------------------------------------------------------------------------------------

        private string RetriveTitoliXml(string fileXML, string item)
        {
            // Returns the text between <item> and </item> on the first line containing the opening
            // tag, reading the file line by line rather than as XML. Example: for <titolo>Brake
            // check</titolo> and item titolo, the text begins at 0+6+2 = 8 and </titolo> sits at
            // 19, so the length is 11 and the result is Brake check.
            try
            {
                FileStream fRead = System.IO.File.OpenRead(fileXML);
                StreamReader strRead = new StreamReader(fRead);
                string testo = "";
                while ((testo = strRead.ReadLine()) != null)
                {
                    int i = testo.IndexOf("<" + item + ">");
                    if (i > -1)
                    {
                        // Both tags must be on the same line; otherwise IndexOf returns -1, the
                        // length is negative, Substring throws and error 3 follows.
                        testo = testo.Substring(i + item.Length + 2, testo.IndexOf("</" + item + ">") - (i + item.Length + 2));
                        strRead.Close();
                        fRead.Close();
                        return testo;
                    }
                }
                // No matching line gives an empty string, which Archivia and btnCancella_Click
                // treat as no language.
                strRead.Close();
                fRead.Close();
                return "";
            }
            catch
            {
                String sMsg = rm.GetString("ID_ERRORE", ci) + " 3";
                MessageBox.Show(sMsg, rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Title of a bulletin unpacked in tmp/&lt;sDirTmp&gt;, taken from the titolo tag of its
        /// first .tit file; a folder without one shows error 3 and yields an empty caption.
        /// </summary>
        private string RetriveTitoliTmp(string sDirTmp)
        {
            try
            {
                DirectoryInfo dirStart = new DirectoryInfo("tmp/" + sDirTmp);
                FileInfo[] fInfo = dirStart.GetFiles("*.tit");

                return RetriveTitoliXml(fInfo[0].FullName, "titolo");
            }
            catch
            {
                String sMsg = rm.GetString("ID_ERRORE", ci) + " 3";
                MessageBox.Show(sMsg, rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        // ---------------------------------------------------------------------------------------------

        private void btnCancella_Click(object sender, EventArgs e)
        {
            // Outside the trash view, selected folders move into ext_trash of their own language;
            // inside it they are removed from disk together with their ini key. As in
            // btnProve_Click, i stays 0 while the first selected item is removed on each pass.
            if (listBox.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listBox.SelectedIndices.Count; )
                {
                    string strDir = (string)listBox.SelectedItems[0].Tag;
                    // selectedDir is the .rar file name before its last _SC_: a Tag ending in
                    // \ABC\ABC_SC_01.rar gives ABC, used as the trash folder name and ini key.
                    string selectedDir = strDir.Substring(strDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1, strDir.LastIndexOf("_SC_") - (strDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1));
                    if (!bTrash)
                    {
                        DirectoryInfo dirStart = new DirectoryInfo(strDir.Substring(0, strDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar)));
                        FileInfo[] fInfo = dirStart.GetFiles("*.tit");
                        string sLanguageArchive = RetriveTitoliXml(fInfo[0].FullName, "lingua");
                        if (sLanguageArchive == "")
                        {
                            sLanguageArchive = sLanguage;
                        }
                        // An earlier trash folder of that name is removed first because
                        // Directory.Move fails when its target exists.
                        if (Directory.Exists(strStartPath + sTypeVehicle + "/" + sLanguageArchive + "/ext_trash/" + selectedDir))
                            Directory.Delete(strStartPath + sTypeVehicle + "/" + sLanguageArchive + "/ext_trash/" + selectedDir);
                        Directory.Move(strDir.Substring(0, strDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar)), strStartPath + sTypeVehicle + "/" + sLanguageArchive + "/ext_trash/" + selectedDir);
                        // The trash button is enabled only from the tmp list; in the ext_disc or
                        // archive views the folder buttons stay disabled until Back.
                        if (!bArchive && !bExtDisc)
                            btnTrash.Enabled = true;
                        iniFile.WriteIni("BollettiniLetti", selectedDir, (listBox.SelectedItems[0].ImageIndex).ToString());
                    }
                    else
                    {
                        // In the trash view the folder and all its files are deleted and its image
                        // index is forgotten.
                        Directory.Delete(strDir.Substring(0, strDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar)), true);
                        iniFile.DeleteIni("BollettiniLetti", selectedDir);
                    }
                    listBox.Items.RemoveAt(listBox.SelectedIndices[i]);
                }
                lblMessage.Text = rm.GetString("ID_CANCELLAZIONE_DONE", ci);
            }
            else
            {
                MessageBox.Show(rm.GetString("ID_NO_BOLLETTINO", ci), rm.GetString("ID_AVVISO", ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            btnIntegra.Enabled = false;
            btnCancella.Enabled = false;
            treeView1.Nodes.Clear();
        }

        // ---------------------------------------------------------------------------------------------

        private void btn_MouseEnter(object sender, EventArgs e)
        {
            // Only senders whose type is exactly Button react; panelLeft shares this handler and
            // is skipped by the type-name test. The hover shows the button's Tag hint in lblInfo,
            // turns its text red and swaps the plain border painter for the raised one. Removing
            // with a new delegate works because delegates with the same target and method compare
            // equal.
            if (sender.GetType().ToString() == "System.Windows.Forms.Button")
            {
                lblInfo.Text = ((Button)sender).Tag.ToString();
                ((Button)sender).ForeColor = Color.FromArgb(255, 0, 0);
                ((Button)sender).Paint -= new PaintEventHandler(button_Paint);
                ((Button)sender).Paint += new PaintEventHandler(button_Paint_WithBorder);
            }
        }

        // ---------------------------------------------------------------------------------------------

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hint for any sender, then restores black text and the plain border
            // painter on buttons.
            lblInfo.Text = "";
            if (sender.GetType().ToString() == "System.Windows.Forms.Button")
            {
                ((Button)sender).ForeColor = Color.FromArgb(0, 0, 0);
                ((Button)sender).Paint -= new PaintEventHandler(button_Paint_WithBorder);
                ((Button)sender).Paint += new PaintEventHandler(button_Paint);
            }
        }

        // ---------------------------------------------------------------------------------------------

        private void button_Paint(Object sender, PaintEventArgs e)
        {
            // Draws a one-pixel border in the panel colour 198,212,238, so a resting button blends
            // into panelLeft.
            Rectangle r1 = ((Button)sender).ClientRectangle;
            ControlPaint.DrawBorder(e.Graphics, r1, Color.FromArgb(198, 212, 238), ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// Hover border: white on the left and top and grey 128,128,128 on the right and bottom,
        /// giving a raised look.
        /// </summary>
        private void button_Paint_WithBorder(Object sender, PaintEventArgs e)
        {
            Rectangle r1 = ((Button)sender).ClientRectangle;
            ControlPaint.DrawBorder(e.Graphics, r1, Color.FromArgb(255, 255, 255), 1, ButtonBorderStyle.Solid,
                                                  Color.FromArgb(255, 255, 255), 1, ButtonBorderStyle.Solid,
                                                  Color.FromArgb(128, 128, 128), 1, ButtonBorderStyle.Solid,
                                                  Color.FromArgb(128, 128, 128), 1, ButtonBorderStyle.Solid);
        }
        // ---------------------------------------------------------------------------------------------

        private bool CaricaModelloInDB()
        {
            return true;
        }
        // ---------------------------------------------------------------------------------------------

        private bool CaricaModelloDaStringa()
        {
            return true;
        }
        // ---------------------------------------------------------------------------------------------

        private bool CaricaModelloDaFile()
        {
            return true;
        }
        // ---------------------------------------------------------------------------------------------

        private bool CaricaModelloDaHT()
        {
            return true;
        }
        // ---------------------------------------------------------------------------------------------

        public void caricaModello()
        {
        }
        // ---------------------------------------------------------------------------------------------

        public void ClearModello()
        {
            
        }
        // ---------------------------------------------------------------------------------------------

        private void MDInoBorder()
        {
            // IsMdiContainer makes the form own an MdiClient control; this finds it among the
            // form's controls and strips its frame style bits, so it must run after
            // InitializeComponent.
            MdiClient client = null;

            for (int i = 0; i < Controls.Count; i++)
            {
                client = Controls[i] as MdiClient;
                if (client != null) break;
            }

            //get current style
            int style = GetWindowLong(client.Handle, GWL_STYLE);
            // Reads both the standard and the extended style words so only the border bits change.
            int exstyle = GetWindowLong(client.Handle, GWL_EXSTYLE);

            //modify style to remove border
            style = style & (~WS_BORDER);
            // Masks off the single border bit and the sunken client-edge bit, leaving every other
            // style bit as it was.
            exstyle = exstyle & (~WS_EX_CLIENTEDGE);

            //change style of the window/control
            SetWindowLong(client.Handle, GWL_STYLE, style);
            // Writes both words back; the SetWindowPos call that follows passes SWP_FRAMECHANGED
            // so the changed frame is recalculated, while the other flags keep position, size,
            // z-order and activation as they were.
            SetWindowLong(client.Handle, GWL_EXSTYLE, exstyle);

            //force redraw
            SetWindowPos(client.Handle, IntPtr.Zero, 0, 0, 0, 0,
                SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER |
                SWP_FRAMECHANGED | SWP_NOACTIVATE | SWP_NOOWNERZORDER);
        }

        // ---------------------------------------------------------------------------------------------

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Rebuilds the clock text on each tick: two-digit day, localised month name from
            // ID_GEN to ID_DIC, four-digit year, then a line break and the short time of the
            // current culture. For day 5 of month 3 it starts with 05, a space, the ID_MAR text
            // and another space.
            string month = "";
            switch (DateTime.Today.Month)
            {
                case 1:
                    month = rm.GetString("ID_GEN", ci);
                    break;
                case 2:
                    month = rm.GetString("ID_FEB", ci);
                    break;
                case 3:
                    month = rm.GetString("ID_MAR", ci);
                    break;
                case 4:
                    month = rm.GetString("ID_APR", ci);
                    break;
                case 5:
                    month = rm.GetString("ID_MAG", ci);
                    break;
                case 6:
                    month = rm.GetString("ID_GIU", ci);
                    break;
                case 7:
                    month = rm.GetString("ID_LUG", ci);
                    break;
                case 8:
                    month = rm.GetString("ID_AGO", ci);
                    break;
                case 9:
                    month = rm.GetString("ID_SET", ci);
                    break;
                case 10:
                    month = rm.GetString("ID_OTT", ci);
                    break;
                case 11:
                    month = rm.GetString("ID_NOV", ci);
                    break;
                case 12:
                    month = rm.GetString("ID_DIC", ci);
                    break;
                default:
                    break;
            }
            month = " " + month + " ";

            lblDateTime.Text = DateTime.Today.ToString("dd") + month + DateTime.Today.ToString("yyyy") + "\n" + DateTime.Now.ToShortTimeString();
        }

        private void myResizeForm(Form T)
        {
            T.Left = 0;
        }

        private void HideButtons()
        {
            btnIntegra.Visible = false;
            btnCancella.Visible = false;
        }

        /// <summary>
        /// Every message is passed to the base form handler unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                default:
                    break;
            }
            base.WndProc(ref m);
        }

        private void panelBottom_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Demo download: takes the .zip files of the local Bollettini folder as the pending list
        /// and prunes those already present. It shows progress driven by timer1 instead of a
        /// transfer, then unpacks each copy into tmp and lists it. It runs on the UI thread and
        /// stays responsive only through Application.DoEvents in its wait loop.
        /// </summary>
        private void DemoFunction()
        {
            btnIndietro.Enabled = false;
            btnScarica.Enabled = false;
            btnCancella.Enabled = false;
            btnIntegra.Enabled = false;

            lblMessage.Text = rm.GetString("ID_CONNESSIONE", ci);
            this.Refresh();
			
            // A fresh pending list for each run; RipList removes entries from it.
            ftpNameFiles = new ArrayList();

            bool alreadyCancel = false;

            TFtpFile fFtpFile;

            try
            {
                DirectoryInfo dirNull = new DirectoryInfo("Bollettini");

                FileInfo[] FileList = dirNull.GetFiles("*.zip");

                foreach (FileInfo FFile in FileList)
                {
                    fFtpFile.name = FFile.Name;
                    fFtpFile.size = FFile.Length;
                    ftpNameFiles.Add(fFtpFile);
                }

                // Drops every pending name already present as a .rar in reportsn, ext, ext_disc,
                // ext_trash, archive or tmp, so bulletins found anywhere locally are not fetched
                // again.
                RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/reportsn", false);
                RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext", false);
                RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc", false);
                RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash", false);
                RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/archive", false);

                RipList("tmp", false);

                listBox.Hide();
                treeView1.Hide();
                progressBar.Show();
                lblFile.Show();
                this.Update();
                this.Refresh();
                long nTotalSize = 0;

                if (ftpNameFiles.Count > 0)
                {
                    for (int ij = 0; ij < ftpNameFiles.Count; ij++)
                    {
                        fFtpFile = (TFtpFile)ftpNameFiles[ij];
                        nTotalSize += fFtpFile.size;
                    }
                    progressBar.Minimum = 0;
                    progressBar.Maximum = 100;
                    long nSize = 0;
                    // timer1 now drives the simulated transfer: with iDemoStatus 1, each 20 ms
                    // tick adds 100 bytes to iDemoBytes.
                    timer1.Enabled = true;
                    for (int iIndFtpFile = 0; iIndFtpFile < ftpNameFiles.Count; iIndFtpFile++)
                    {
                        int iPerc = 0;
                        fFtpFile = (TFtpFile)ftpNameFiles[iIndFtpFile];

                        iDemoStatus = 1;
                        iDemoBytes = 0;
                        // The zip is copied at once into the working directory; the loop below
                        // only animates the progress.
                        File.Copy("Bollettini/" + fFtpFile.name, fFtpFile.name, true);
                        for (;;)
                        {
                            // Overall percent weights files by size and is capped at 100. With
                            // files of 3000 and 1000 bytes, 500 simulated bytes into the second
                            // give (3000+500)*100/4000 = 87.
                            int iValue = (int)((nSize + iDemoBytes) * 100 / nTotalSize);
                            if (iValue >= 100)
                                iValue = 100;
                            progressBar.Value = iValue;

                            // The per-file percent ends the wait once iDemoBytes reaches the file
                            // size, for example after 30 ticks for a 3000-byte file.
                            iPerc = (int)((100 * iDemoBytes) / fFtpFile.size);
                            lblMessage.Text = rm.GetString("ID_DEMO_SCARICAMENTO", ci) + " " + progressBar.Value + "%";
                            lblMessage.Update();
                            lblFile.Update();

                            if (iPerc >= 100)
                                break;
                            // frmMainSe_Closing disables both timers, so either one being off
                            // marks the run as cancelled.
                            if (!timer1.Enabled || !timer2.Enabled)
                            {
                                alreadyCancel = true;
                                break;
                            }

                            Application.DoEvents();
                        }
                        nSize += fFtpFile.size;
                    }

                    // Completed run: each copy is unpacked into tmp/<name> and deleted, then
                    // listed with image 0 when its folder holds a *_SC_*.rar file.
                    if (!alreadyCancel)
                    {
                        timer1.Enabled = false;
                        lblMessage.Text = rm.GetString("ID_CONNESSIONE_CLOSE", ci);
                        lblMessage.Text = rm.GetString("ID_DECOMPRESSIONE_PRG", ci);
                        lblMessage.Update();
                        for (int iIndFtpFile = 0; iIndFtpFile < ftpNameFiles.Count; iIndFtpFile++)
                        {
                            fFtpFile = (TFtpFile)ftpNameFiles[iIndFtpFile];
                            lblMessage.Text = rm.GetString("ID_DECOMPRESSIONE", ci) + " " + fFtpFile.name;
                            Decompress(fFtpFile.name);
                            File.Delete(fFtpFile.name);

                            string nameDir = fFtpFile.name.Substring(0, fFtpFile.name.IndexOf(".zip"));
                            DirectoryInfo tmpDirInfo = new DirectoryInfo("tmp/" + nameDir);
                            if (tmpDirInfo.Exists)
                            {
                                FileInfo[] tmpFile = tmpDirInfo.GetFiles("*_SC_*.rar");
                                if (tmpFile.Length > 0)
                                {
                                    ListViewItem itemTmp = new ListViewItem(RetriveTitoliTmp(nameDir));
                                    itemTmp.ImageIndex = 0;
                                    itemTmp.Tag = tmpFile[0].FullName;
                                    listBox.Items.Add(itemTmp);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Cancelled run: the copied zips are deleted and nothing is unpacked.
                        for (int j = 0; j < ftpNameFiles.Count; j++)
                        {
                            TFtpFile fPathname = (TFtpFile)ftpNameFiles[j];
                            if (File.Exists(fPathname.name))
                                File.Delete(fPathname.name);
                        }
                    }
                }
                progressBar.Hide();
                lblFile.Text = "";
                lblFile.Update();
                lblFile.Hide();
                listBox.Show();
                treeView1.Show();

                // The message reflects the pending count after pruning; 0 means nothing new was
                // found.
                if (ftpNameFiles.Count == 0)
                    lblMessage.Text = rm.GetString("ID_NO_BOLLETTINO", ci);
                else
                    lblMessage.Text = rm.GetString("ID_SCARICAMENTO_DONE", ci);              
            }
            catch (Exception err)
            {
                // Any failure shows error 4; the buttons below are reset either way.
                MessageBox.Show(rm.GetString("ID_ERRORE", ci) + " 4", rm.GetString("ID_ERRORE", ci), 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            btnScarica.Enabled = true;
            btnCancella.Enabled = false;
            btnIntegra.Enabled = false;
        }

        /// <summary>
        /// timer1 is enabled by the designer at 20 ms. Its first tick after start-up turns it off
        /// and, with -S, starts the real or demo download. During a demo download each tick
        /// advances iDemoBytes by 100.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            switch (iDemoStatus)
            {
                case -1:
                    // RealFunction runs inside this tick and holds it until the download ends.
                    timer1.Enabled = false;
                    if (bAutoStart)
                        RealFunction();
                    break;
                case 0:
                    timer1.Enabled = false;
                    if (bAutoStart)
                        BeginInvoke(new MethodInvoker(DemoFunction)); // after the tick: Mono fires no nested timer1 ticks inside it
                    break;
                case 1:
                    timer1.Enabled = false;
                    iDemoBytes += 100;
                    timer1.Enabled = true;
                    break;
            }

        }

        /// <summary>
        /// Wired to DoubleClick: opens the first selected item's .rar in ../viewer/viewer.exe,
        /// placed over the tree area in a 646 by 424 window, and marks the item with image 1. The
        /// list and tree are hidden, and only Back stays enabled until btnIndietro_Click closes the
        /// viewer.
        /// </summary>
        private void listBox_Click(object sender, EventArgs e)
        {
            this.bViewerOn = true;
            String Tag = "";

            listBox.Hide();
            treeView1.Hide();

            ListView lvwTmp = (ListView)sender;
            ListView.SelectedIndexCollection itemsTmp = lvwTmp.SelectedIndices;

            try
            {
                Rectangle workingArea = Screen.PrimaryScreen.Bounds;
                ProcessStartInfo myProcStart = new ProcessStartInfo("../viewer/viewer.exe");
                myProcStart.WindowStyle = ProcessWindowStyle.Normal;
                // Arguments: the quoted .rar path, -v, and -x/-y from the form position plus the
                // tree's offset; a form at 0,0 with the tree at 200,80 gives -x 200 -y 80.
                myProcStart.Arguments = "\"" + listBox.SelectedItems[0].Tag + "\" -v -x " + (Location.X + treeView1.Location.X) + " -y " + (Location.Y + treeView1.Location.Y) + " -w 646 -h 424";
                myProcess = Process.Start(myProcStart);
                lvwTmp.Items[itemsTmp[0]].ImageIndex = 1;
            }
            catch
            {
                // A start failure shows error 5; the buttons still switch to the viewer state
                // below and bViewerOn stays set.
                MessageBox.Show(rm.GetString("ID_ERRORE", ci) + " 5", rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            btnIndietro.Enabled = true;
            btnScarica.Enabled = false;
            btnIntegra.Enabled = false;
            btnCancella.Enabled = false;
            btnExtDisc.Enabled = false;
            btnTrash.Enabled = false;
            btnArchive.Enabled = false;
        }

        /// <summary>
        /// Concatenates the six values in this order, with no separator, and returns Hash of the
        /// result.
        /// </summary>
        private string GetToken(string userName, string password, string HWKey, string lang, string productLine, string timeStamp)
        {
            string toToken = userName + password + HWKey + lang + productLine + timeStamp;
            string tmpToken = Hash(toToken);
            return tmpToken;

        }


        /// <summary>
        /// Lower-case hexadecimal MD5 of the ASCII bytes of ToHash: 16 bytes become 32 hex digits
        /// once the dashes of BitConverter's AB-CD form are removed. Characters outside ASCII are
        /// encoded as ? before hashing.
        /// </summary>
        private string Hash(string ToHash)
        {

            System.Text.Encoder encoding = Encoding.ASCII.GetEncoder();
            // One byte per character matches ASCII's fixed width, so the buffer is filled exactly.
            byte[] ByteToHash = new byte[ToHash.Length];
            encoding.GetBytes(ToHash.ToCharArray(), 0, ToHash.Length, ByteToHash, 0, true);

            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(ByteToHash);
            return BitConverter.ToString(hash).Replace("-", "").ToLower();
        }

        /// <summary>
        /// Asks the WSBollettiniTecnici web service, at the URL from the application settings, for
        /// the FTP connection string. It sends key, language, product and a timestamp with a token
        /// hashed from those values plus strKUSR and strKPWD. Returns false only when the call
        /// throws; an empty answer still returns true and is handled by RealFunction.
        /// </summary>
        private bool GetFTPConnection(ref string FTPConnection)
        {
            FTPConnection = "";
            try
            {
                ReadReports.WSBollettiniTecnici.WSBollettiniTecnici WS = new ReadReports.WSBollettiniTecnici.WSBollettiniTecnici();
                WS.Url = global::ReadReports.Properties.Settings.Default.ReadReports_WSBollettiniTecnici_WSBollettiniTecnici;
                string key = frmMainSe.sKeyHASP;
                string lang = frmMainSe.sLanguage;
                string product = frmMainSe.sTypeVehicle;
                DateTime nowTime = DateTime.Now;
                // yyyyMMdd followed by HHmmss, so a time of 14:05:09 ends the string with 140509.
                string timestamp = nowTime.ToString("yyyyMMdd") + nowTime.ToString("HHmmss");
                string token = GetToken(strKUSR, strKPWD, key, lang, product, timestamp);
                FTPConnection = WS.VerifySubscriptionBT(key, lang, product, timestamp, token);
            }
            catch (Exception err)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Connects with the four fields and walks to sLogo, sTypeVehicle and the language folder
        /// on the server. It fills ftpNameFiles with the .zip files listed there, minus those
        /// already present locally, then switches the window to the progress layout. RealFunction
        /// has checked field 1 as an integer before this call.
        /// </summary>
        private void PrepareDownLoad(string[] paramFTP)
        {
            ftpc.Connect(paramFTP[0], paramFTP[2], paramFTP[3], Convert.ToInt32(paramFTP[1]));
            lblMessage.Text = rm.GetString("ID_CONNESSIONE", ci);
            this.Refresh();

            ftpc.ChangeDir(sLogo);
            ftpc.ChangeDir(sTypeVehicle);
            // The server's folder of the language, else its en-GB folder.
            try
            {
                ftpc.ChangeDir(sLanguage);
            }
            catch (Exception)
            {
                ftpc.ChangeDir("en-GB");
            }

            ftpNameFiles = new ArrayList();

            // Each listing line is split at spaces with empty fields removed: field 4 is the size,
            // and fields 8 onward, rejoined with single spaces, are the name. In -rw-r--r-- 1 u g
            // 20480 M D T A B.zip that gives size 20480 and name A B.zip; runs of spaces inside a
            // name collapse to one.
            foreach (string FTPservLine in ftpc.ListFiles())
            {
                string sSeparator = " ";
                string[] tmpString = FTPservLine.Split(sSeparator.ToCharArray());
                tmpString = RemoveEmpty(tmpString);
                string nameFile = tmpString[8];
                for (int i = 9; i < tmpString.Length; i++)
                    nameFile = nameFile + " " + tmpString[i];
                TFtpFile fFtpFile;
                fFtpFile.name = nameFile;
                // Convert.ToInt32 throws for sizes beyond Int32.MaxValue or for non-numeric
                // fields; the exception reaches RealFunction's catch.
                fFtpFile.size = Convert.ToInt32(tmpString[4]);
                if (fFtpFile.name.EndsWith(".zip"))
                    ftpNameFiles.Add(fFtpFile);
            }

            // Same pruning as in DemoFunction: names already present as .rar under any local
            // folder are not downloaded again.
            RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/reportsn", false);
            RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext", false);
            RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc", false);
            RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash", false);
            RipList(strStartPath + sTypeVehicle + "/" + sLanguage + "/archive", false);

            RipList("tmp", false);

            listBox.Hide();
            treeView1.Hide();
            progressBar.Show();
            lblFile.Show();
            this.Update();
        }

        /// <summary>
        /// Real download, run on the UI thread: starts connect.exe -connect and waits for it, then
        /// asks GetFTPConnection for the connection string. It downloads every pending .zip through
        /// ftpc while pumping events and, after a complete run, unpacks and lists them. Back or
        /// Exit clears isRunning to cancel, which deletes the partial zips.
        /// </summary>
        private void RealFunction()
        {
            try
            {
                try
                {
                    // A failure to run the helper is ignored, so the download is still attempted.
                    ProcessStartInfo myProcStart = new ProcessStartInfo("../wincdftp/connect.exe");
                    myProcStart.WindowStyle = ProcessWindowStyle.Normal;
                    myProcStart.Arguments = "-connect";
                    Process tmpProcess = Process.Start(myProcStart);
                    tmpProcess.WaitForExit();
                }
                catch { }


                bool alreadyCancel = false;
                isRunning = true;
                TFtpFile fFtpFile;

                // A new client for each run; btnScarica_Click tests this object to refuse a second
                // download.
                ftpc = new FTPLib.FTP(rm, ci);

                string param = "";
                if (!GetFTPConnection(ref param))
                {
                    lblMessage.Text = rm.GetString("ID_CONN_ERROR", ci);
                    return;
                }
                if (param.Trim() != String.Empty)
                {
                    // The answer must hold exactly four fields separated by §; fields 0, 2 and 3,
                    // with the port from field 1, go to ftpc.Connect in PrepareDownLoad.
                    string[] paramFTP = param.Split('§');
                    if (paramFTP.Length == 4)
                    {
                        bool bOk = false;
                        try
                        {
                            // Only checks that the port field parses; a bad port shows
                            // ID_PORT_ERROR and nothing is downloaded.
                            Convert.ToInt32(paramFTP[1]);
                            bOk = true;
                        }
                        catch
                        {
                            MessageBox.Show(rm.GetString("ID_PORT_ERROR", ci), rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        if (bOk)
                        {
                            PrepareDownLoad(paramFTP);

                            long nTotalSize = 0;
                            if (ftpNameFiles.Count > 0)
                            {
                                for (int ij = 0; ij < ftpNameFiles.Count; ij++)
                                {
                                    fFtpFile = (TFtpFile)ftpNameFiles[ij];
                                    nTotalSize += fFtpFile.size;
                                }
                                // The bar runs from 0 to 100 as a percent of nTotalSize, the sum
                                // of all listed sizes.
                                progressBar.Value = 0;
                                progressBar.Minimum = 0;
                                progressBar.Maximum = 100;
                                long nSize = 0;
                                for (int iIndFtpFile = 0; iIndFtpFile < ftpNameFiles.Count; iIndFtpFile++)
                                {
                                    int iPerc = 0;
                                    fFtpFile = (TFtpFile)ftpNameFiles[iIndFtpFile];
                                    // The loop for a file ends when DoDownload reports 100 or
                                    // more, or when isRunning was cleared during DoEvents;
                                    // progress adds ftpc.bytes_total to the sizes of the finished
                                    // files.
                                    ftpc.OpenDownload(fFtpFile.name);
                                    while (!alreadyCancel)
                                    {
                                        iPerc = ftpc.DoDownload();

                                        // Same weighting as the demo: (nSize + bytes_total) * 100
                                        // / nTotalSize, for example 87 when 500 bytes of the
                                        // second of two files of 3000 and 1000 bytes are done.
                                        progressBar.Value = (int)(((nSize + ftpc.bytes_total) * 100) / nTotalSize);

                                        lblMessage.Text = rm.GetString("ID_DEMO_SCARICAMENTO", ci) + " " + progressBar.Value + "%";

                                        lblFile.Text = rm.GetString("ID_SCARICATI", ci) + " " + (nSize + ftpc.bytes_total).ToString() + "  / " + nTotalSize + " " +
                                            rm.GetString("ID_BYTES", ci) + "(" + progressBar.Value + "%)";

                                        lblMessage.Update();
                                        lblFile.Update();

                                        if (iPerc >= 100)
                                            break;

                                        Application.DoEvents();
                                        // Exit or Back, run during DoEvents, clear isRunning;
                                        // alreadyCancel then keeps the transfer loop from running
                                        // for later files.
                                        if (!isRunning)
                                        {
                                            alreadyCancel = true;
                                            break;
                                        }
                                    }
                                    // A 400 ms pause follows each file, after which its listed
                                    // size is added to nSize.
                                    System.Threading.Thread.Sleep(400);
                                    nSize += fFtpFile.size;
                                }
                                // Complete run: disconnects, then unpacks each zip into tmp/<name>
                                // and deletes it, listing the folder with image 0 if it holds a
                                // *_SC_*.rar file.
                                if (!alreadyCancel)
                                {
                                    ftpc.Disconnect();
                                    isRunning = false;
                                    lblMessage.Text = rm.GetString("ID_CONNESSIONE_CLOSE", ci);
                                    lblMessage.Text = rm.GetString("ID_DECOMPRESSIONE_PRG", ci);
                                    lblMessage.Update();
                                    for (int iIndFtpFile = 0; iIndFtpFile < ftpNameFiles.Count; iIndFtpFile++)
                                    {
                                        fFtpFile = (TFtpFile)ftpNameFiles[iIndFtpFile];
                                        lblMessage.Text = rm.GetString("ID_DECOMPRESSIONE", ci) + " " + fFtpFile.name;
                                        Decompress(fFtpFile.name);
                                        File.Delete(fFtpFile.name);

                                        string nameDir = fFtpFile.name.Substring(0, fFtpFile.name.IndexOf(".zip"));
                                        DirectoryInfo tmpDirInfo = new DirectoryInfo("tmp/" + nameDir);
                                        if (tmpDirInfo.Exists)
                                        {
                                            FileInfo[] tmpFile = tmpDirInfo.GetFiles("*_SC_*.rar");
                                            if (tmpFile.Length > 0)
                                            {
                                                ListViewItem itemTmp = new ListViewItem(RetriveTitoliTmp(nameDir));
                                                itemTmp.ImageIndex = 0;
                                                itemTmp.Tag = tmpFile[0].FullName;
                                                listBox.Items.Add(itemTmp);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Cancelled run: partial zips in the working directory are
                                    // deleted and the session is closed.
                                    isRunning = false;
                                    for (int j = 0; j < ftpNameFiles.Count; j++)
                                    {
                                        TFtpFile fPathname = (TFtpFile)ftpNameFiles[j];
                                        if (File.Exists(fPathname.name))
                                            File.Delete(fPathname.name);
                                    }

                                    if (ftpc.IsConnected())
                                    {
                                        ftpc.Disconnect();
                                    }
                                }
                            }
                            progressBar.Hide();
                            lblFile.Text = "";
                            lblFile.Update();
                            lblFile.Hide();
                            listBox.Show();
                            treeView1.Show();

                            // ID_NO_BOLLETTINO is shown when pruning left nothing to fetch.
                            if (ftpNameFiles.Count == 0)
                                lblMessage.Text = rm.GetString("ID_NO_BOLLETTINO", ci);
                            else
                                lblMessage.Text = rm.GetString("ID_SCARICAMENTO_DONE", ci);

                            ftpc.Disconnect();
                        }
                    }
                    else
                        MessageBox.Show(rm.GetString("ID_PARAM_COMM_ERROR", ci), rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show(rm.GetString("ID_NOVALIDUSER", ci), rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                // On any error the session is closed, fetched zips are deleted and the error is
                // reported. An FTP reply starting with 550, the code for an unavailable file or
                // folder, is shown as no bulletins rather than as an error box.
                if (ftpc.IsConnected())
                {
                    ftpc.Disconnect();
                }

                if (ftpNameFiles != null)
                {
                    for (int j = 0; j < ftpNameFiles.Count; j++)
                    {
                        TFtpFile fPathname = (TFtpFile)ftpNameFiles[j];
                        if (File.Exists(fPathname.name))
                            File.Delete(fPathname.name);
                    }
                }

                if (ftpc.IsConnected())
                {
                    ftpc.Disconnect();
                }

                lblMessage.Text = "";
                if (err.Message.StartsWith("550"))
                    lblMessage.Text = rm.GetString("ID_NO_BOLLETTINO", ci);
                else
                    MessageBox.Show(err.Message, rm.GetString("ID_ERRORE", ci), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Starts a download synchronously, unless a session is still connected. The demo path runs
        /// whenever iDemoStatus is 0 or more, which stays true at 1 after a demo run; otherwise the
        /// FTP path runs. Buttons are reset when the call returns.
        /// </summary>
        private void btnScarica_Click(object sender, EventArgs e)
        {
            btnIndietro.Enabled = false;
            btnScarica.Enabled = false;
            btnCancella.Enabled = false;
            btnIntegra.Enabled = false;
            if (ftpc == null || !ftpc.IsConnected())
            {
                if (iDemoStatus >= 0)
                    DemoFunction();
                else
                    RealFunction();
            }
            else
                MessageBox.Show(rm.GetString("ID_CONNECTED", ci), rm.GetString("ID_ATTENZIONE", ci), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            btnScarica.Enabled = true;
            btnCancella.Enabled = false;
            btnIntegra.Enabled = false;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Visible only with -DEMO. Recursively deletes ext, ext_disc, ext_trash and tmp for
            // the current type and language, keeping archive, then empties the list and re-adds
            // its column; timer1 is stopped first so a pending first tick cannot start a download.
            timer1.Enabled = false;
			
            if (Directory.Exists(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext"))
                Directory.Delete(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext", true);
            if (Directory.Exists(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc"))
                Directory.Delete(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc", true);
            if (Directory.Exists(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash"))
                Directory.Delete(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash", true);

            if (Directory.Exists("tmp"))
                Directory.Delete("tmp", true);

            listBox.Clear();

            if (RightToLeft == RightToLeft.Yes)
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Right);
            else
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Left);

            btnExtDisc.Enabled = false;
            btnTrash.Enabled = false;
            lblMessage.Text = "";
        }

        /// <summary>
        /// Rebuilds the tree from the selected item's .tit file, whose path is the .rar Tag cut
        /// before its last _SC_ plus .tit, so ...\ABC_SC_01.rar gives ...\ABC.tit. Afterwards
        /// Delete is enabled for any selection and Integrate only in the tmp list.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            ListView lvwTmp = (ListView)sender;
            ListView.SelectedIndexCollection itemsTmp = lvwTmp.SelectedIndices;

            if (listBox.SelectedItems.Count > 0)
            {
                string Tag = listBox.SelectedItems[0].Tag.ToString();
                Tag = Tag.Substring(0, Tag.LastIndexOf("_SC_"));
                Tag = Tag + ".tit";

                ArrayList tmpDatiGruppi = new ArrayList();
                ArrayList tmpGruppi = new ArrayList();
                treeView1.Nodes.Clear();

                System.IO.FileStream inFile = new System.IO.FileStream(Tag, System.IO.FileMode.Open);

                // XmlResolver is null, so external references in the file are not resolved;
                // whitespace nodes are skipped.
                XmlTextReader reader = new XmlTextReader(inFile);
                reader.XmlResolver = null;
                reader.WhitespaceHandling = WhitespaceHandling.None;

                // Inside each gruppo element, the value attributes of vi elements collect in
                // tmpGruppi and those of vv elements in tmpDatiGruppi; at </gruppo> the group
                // becomes tree nodes.
                while (reader.Read())
                {
                    if (reader.Name == "gruppo")
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            tmpDatiGruppi.Clear();
                            tmpGruppi.Clear();
                        }
                        else
                        {
                            // With no vi, each vv becomes a top node. With one vi it becomes the
                            // parent of all vv nodes, so vi Engine with vv Oil and Filter shows
                            // Engine with two children. With two or more vi and at most one vv the
                            // roles swap, and two or more of each add nothing.
                            if (tmpGruppi.Count <= 1)
                            {
                                if (tmpGruppi.Count == 0)
                                    foreach (string nomeTmp in tmpDatiGruppi)
                                        treeView1.Nodes.Add(nomeTmp.Replace('¥', ' '));
                                else
                                {
                                    // Characters ¥ in values are shown as spaces; children attach
                                    // to the last top node just added.
                                    treeView1.Nodes.Add(tmpGruppi[0].ToString().Replace('¥', ' '));
                                    foreach (string nomeTmp in tmpDatiGruppi)
                                        treeView1.Nodes[treeView1.Nodes.Count-1].Nodes.Add(nomeTmp.Replace('¥', ' '));
                                }
                            }
                            else if (tmpDatiGruppi.Count <= 1)
                            {
                                if (tmpDatiGruppi.Count == 0)
                                    foreach (string nomeTmp in tmpGruppi)
                                        treeView1.Nodes.Add(nomeTmp.Replace('¥', ' '));
                                else
                                {
                                    treeView1.Nodes.Add(tmpDatiGruppi[0].ToString().Replace('¥', ' '));
                                    foreach (string nomeTmp in tmpGruppi)
                                        treeView1.Nodes[treeView1.Nodes.Count-1].Nodes.Add(nomeTmp.Replace('¥', ' '));
                                }
                            }
                        }
                    }
                    if (reader.Name == "vi")
                    {
                        // MoveToAttribute moves the reader onto the attribute, so MoveToElement
                        // below returns it to the element before the next Read.
                        if (reader.MoveToAttribute("value"))
                            tmpGruppi.Add(reader.Value);
                    }
                    if (reader.Name == "vv")
                    {
                        if (reader.MoveToAttribute("value"))
                            tmpDatiGruppi.Add(reader.Value);
                    }
                    reader.MoveToElement();
                }
                reader.Close();
                inFile.Close();
            }

            // Delete is available in every view; Integrate only when no folder view flag is set.
            if (itemsTmp.Count == 0)
            {
                btnCancella.Enabled = false;
                btnIntegra.Enabled = false;
            }
            else
            {
                btnCancella.Enabled = true;
                if (bExtDisc || bArchive || bTrash)
                    btnIntegra.Enabled = false;
                else
                    btnIntegra.Enabled = true;
            }
        }

        /// <summary>
        /// Switches to the ext_disc view: saves the current list's image indexes, sets bExtDisc,
        /// and lists each subfolder holding a *_SC_*.rar, titled from its first .tit file. Items
        /// without a stored index get image 1 here. Every other action except Back stays disabled
        /// until btnIndietro_Click leaves the view.
        /// </summary>
        private void btnExtDisc_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                string tmpDir = (string)listBox.Items[i].Tag;
                tmpDir = tmpDir.Substring(0, tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                tmpDir = tmpDir.Substring(tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                iniFile.WriteIni("BollettiniLetti", tmpDir, (listBox.Items[i].ImageIndex).ToString());
            }

            bExtDisc = true;
            lblMessage.Text = "";
            treeView1.Nodes.Clear();
            listBox.Clear();

            if (RightToLeft == RightToLeft.Yes)
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Right);
            else
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Left);

            lblSubTitolo.Text = rm.GetString("ID_BOLLETTIN_NOT_INTEGRATED", ci);

            // Reads the folder of the current language, while Archivia files bulletins by the
            // language in their .tit.
            DirectoryInfo dTmpPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_disc/");
            DirectoryInfo[] dTmpSub = dTmpPath.GetDirectories("*");
            for (int i = 0; i < dTmpSub.Length; i++)
            {
                FileInfo[] lRes = dTmpSub[i].GetFiles("*_SC_*.rar");
                if (lRes.Length > 0)
                {
                    String sDir = dTmpSub[i].Name;

                    FileInfo[] fInfo = dTmpSub[i].GetFiles("*.tit");
                    ListViewItem itemTmp = new ListViewItem(RetriveTitoliXml(fInfo[0].FullName, "titolo"));

                    string iniValue = iniFile.ReadIni("BollettiniLetti", sDir);
                    if (iniValue == "")
                        itemTmp.ImageIndex = 1;
                    else
                        itemTmp.ImageIndex = Convert.ToInt32(iniValue);

                    itemTmp.Tag = lRes[0].FullName;

                    listBox.Items.Add(itemTmp);
                }
            }

            btnExtDisc.Enabled = false;
            btnIndietro.Enabled = true;
            btnIntegra.Enabled = false;
            btnScarica.Enabled = false;
            btnArchive.Enabled = false;
            btnTrash.Enabled = false;
        }

        /// <summary>
        /// Archive view, built the same way as the ext_disc view but from the archive folder; here
        /// bArchive is set before the indexes are saved, which does not affect that loop.
        /// </summary>
        private void btnArchive_Click(object sender, EventArgs e)
        {
            bArchive = true;
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                string tmpDir = (string)listBox.Items[i].Tag;
                tmpDir = tmpDir.Substring(0, tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                tmpDir = tmpDir.Substring(tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                iniFile.WriteIni("BollettiniLetti", tmpDir, (listBox.Items[i].ImageIndex).ToString());
            }
            lblMessage.Text = "";
            treeView1.Nodes.Clear();
            listBox.Clear();

            if (RightToLeft == RightToLeft.Yes)
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Right);
            else
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Left);

            lblSubTitolo.Text = rm.GetString("ID_ARCH", ci);

            DirectoryInfo dTmpPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/archive/");
            DirectoryInfo[] dTmpSub = dTmpPath.GetDirectories("*");
            for (int i = 0; i < dTmpSub.Length; i++)
            {
                FileInfo[] lRes = dTmpSub[i].GetFiles("*_SC_*.rar");
                if (lRes.Length > 0)
                {
                    string sDir = dTmpSub[i].Name;
                    FileInfo[] fInfo = dTmpSub[i].GetFiles("*.tit");
                    ListViewItem itemTmp = new ListViewItem(RetriveTitoliXml(fInfo[0].FullName, "titolo"));

                    var iniValue = iniFile.ReadIni("BollettiniLetti", sDir);

                    if (iniValue == "")
                        itemTmp.ImageIndex = 1;
                    else
                        itemTmp.ImageIndex = Convert.ToInt32(iniValue);

                    itemTmp.Tag = lRes[0].FullName;

                    listBox.Items.Add(itemTmp);
                }
            }

            btnIntegra.Enabled = false;
            btnScarica.Enabled = false;
            btnIndietro.Enabled = true;
            btnArchive.Enabled = false;
            btnExtDisc.Enabled = false;
            btnTrash.Enabled = false;
        }

        /// <summary>
        /// Trash view, built from ext_trash; with bTrash set, btnCancella_Click deletes selected
        /// folders from disk instead of moving them.
        /// </summary>
        private void btnTrash_Click(object sender, EventArgs e)
        {
            bTrash = true;
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                string tmpDir = (string)listBox.Items[i].Tag;
                tmpDir = tmpDir.Substring(0, tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                tmpDir = tmpDir.Substring(tmpDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                iniFile.WriteIni("BollettiniLetti", tmpDir, (listBox.Items[i].ImageIndex).ToString());
            }
            lblMessage.Text = "";
            treeView1.Nodes.Clear();
            listBox.Clear();

            if (RightToLeft == RightToLeft.Yes)
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Right);
            else
                listBox.Columns.Add(rm.GetString("ID_TITOLO", ci), 600, HorizontalAlignment.Left);

            lblSubTitolo.Text = rm.GetString("ID_TRASH", ci);

            DirectoryInfo dTmpPath = new DirectoryInfo(strStartPath + sTypeVehicle + "/" + sLanguage + "/ext_trash/");
            DirectoryInfo[] dTmpSub = dTmpPath.GetDirectories("*");
            for (int i = 0; i < dTmpSub.Length; i++)
            {
                FileInfo[] lRes = dTmpSub[i].GetFiles("*_SC_*.rar");
                if (lRes.Length > 0)
                {
                    string sDir = dTmpSub[i].Name;

                    FileInfo[] fInfo = dTmpSub[i].GetFiles("*.tit");
                    ListViewItem itemTmp = new ListViewItem(RetriveTitoliXml(fInfo[0].FullName, "titolo"));

                    string iniValue = iniFile.ReadIni("BollettiniLetti", sDir);
                    if (iniValue == "")
                        itemTmp.ImageIndex = 1;
                    else
                        itemTmp.ImageIndex = Convert.ToInt32(iniValue);

                    itemTmp.Tag = lRes[0].FullName;

                    listBox.Items.Add(itemTmp);
                }
            }

            btnIntegra.Enabled = false;
            btnScarica.Enabled = false;
            btnIndietro.Enabled = true;
            btnArchive.Enabled = false;
            btnExtDisc.Enabled = false;
            btnTrash.Enabled = false;
        }
    }
}
