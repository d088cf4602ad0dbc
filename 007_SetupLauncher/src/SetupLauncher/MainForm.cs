/*
 * Runs a list of installers described in setting.xml, one after another, and writes each one's
 * progress back into that file so a broken-off run can resume. At construction it does the
 * following: it reads settings.ini for the install root and opens the log. It detects manual (-m),
 * internet-upgrade and internet-DVD modes from the command line and from marker files. It then
 * resolves the registry roots. MainForm_Load loads the XML, the UI language and the source drive,
 * rewrites program paths and builds one SetupItem per app. A one-shot timer then runs start(),
 * which sends every unfinished app through launchAppAndWait and runProcess, and stop(), which
 * resets the file once every app reports "2" and on some platforms moves startup links and shuts
 * Windows down. The setting XmlDocument is the shared state: almost every step reads or writes an
 * app's stato attribute and saves it at once.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace SetupLauncher
{
	/// <summary>
	/// Fields double as process state: the mode flags set in the constructor steer every later
	/// step, and the methods assume the constructor's sequence (log, install root, modes, registry
	/// roots) has already run.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		#region INI VALUES
        /// <summary>
        /// Chiavi di SETUP
        /// </summary>
        private const string INI_SEC_SETUP = "Setup";
        /// <summary>
        /// Section and key read from cd_cfg.ini; the GUID names both uninstall registry entries
        /// that SetInstallShieldReg updates.
        /// </summary>
        private const string INI_KEY_SETUP_GUID = "GUID";
        /// <summary>
        /// values: Display
        /// </summary>
        private const string INI_SEC_DISPLAY = "Display";
        /// <summary>
        /// These key names double as the registry value names written under the uninstall entries,
        /// so renaming one changes both the INI lookup and the registry write.
        /// </summary>
        private const string INI_KEY_DISPLAY_DISPLAYNAME = "DisplayName";
        private const string INI_KEY_DISPLAY_DISPLAYVERSION = "DisplayVersion";
        private const string INI_KEY_DISPLAY_HELPTELEPHONE = "HelpTelephone";
        private const string INI_KEY_DISPLAY_PUBLISHER = "Publisher";
        private const string INI_KEY_DISPLAY_URLINFOABOUT = "UrlInfoAbout";
        private const string INI_KEY_DISPLAY_REGOWNER = "RegOwner";
        private const string INI_KEY_DISPLAY_REGCOMPANY = "RegCompany";
        /// <summary>
        ///  values: Registry
        /// </summary>
        private const string INI_SEC_REGISTRY = "Registry";
        /// <summary>
        /// Its value, read by SetPathInstallIDC3, becomes the middle segment of the registry paths
        /// PATHIDC3 and PATHIDC3APPLICATION.
        /// </summary>
        private const string INI_KEY_REGISTRY_BRANDNEW = "Brand_new";

		/// <summary>
		/// Value name removed from the HKLM Run key by DeleteMSXMLfromRunonce when the form closes.
		/// </summary>
		private static string MSXML3_KeyName = "MSXML";
		/// <summary>
		/// Culture name that caricaLingua maps to a fixed LCID before it scans the installed
		/// cultures.
		/// </summary>
		private static string SERBO_LATINO = "sr-Latn";		
		#endregion

		#region P_INVOKE
		[DllImport("shell32.dll")]
		public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

		[DllImport("advapi32.dll", EntryPoint="RegSetValue")]
		public static extern int RegSetValueA(int hKey, string lpSubKey, int dwType, string lpData, int cbData);

		[DllImport("kernel32", CharSet=CharSet.Ansi)]
		static extern long WritePrivateProfileString(string section, string key, string val, string filePath); 
		/// <summary>
		/// ANSI profile reader used by getIniValue; it copies at most size characters into retVal
		/// and yields the default when the file, section or key is absent.
		/// </summary>
		[DllImport("kernel32", CharSet=CharSet.Ansi)]
		static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

		//SHUTDOWN
		internal const int EWX_SHUTDOWN = 0x00000001;
		/// <summary>
		/// Bit flags for ExitWindowsEx; shutdown() ORs SHUTDOWN and FORCE together, 0x1 | 0x4 =
		/// 0x5.
		/// </summary>
		internal const int EWX_REBOOT = 0x00000002;
		internal const int EWX_FORCE = 0x00000004;
		/// <summary>
		/// Pack=1 lays Count (4 bytes), Luid (8) and Attr (4) end to end, 16 bytes, matching the
		/// native layout for a single privilege entry; AdjustToken fills exactly one.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		internal struct TOKEN_PRIVILEGES
		{ public int Count; public long Luid; public int Attr; }
		/// <summary>
		/// AdjustToken puts this in Attr to turn the privilege on, and opens the token with the two
		/// access rights below ORed together.
		/// </summary>
		internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
		internal const int TOKEN_QUERY = 0x00000008;
		internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
		/// <summary>
		/// Privilege name passed to LookupPrivilegeValue; ExitWindowsEx needs it enabled on the
		/// process token.
		/// </summary>
		internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

		[DllImport("kernel32.dll", ExactSpelling=true)]
		internal static extern IntPtr GetCurrentProcess();
		[DllImport("advapi32.dll", ExactSpelling=true, SetLastError=true)]
		internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);
		[DllImport("advapi32.dll", SetLastError=true)]
		internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);
		[DllImport("advapi32.dll", ExactSpelling=true, SetLastError=true)]
		internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TOKEN_PRIVILEGES newst, int len, IntPtr prev, IntPtr relen);
		[DllImport("user32.dll", ExactSpelling=true, SetLastError=true)]
		internal static extern bool ExitWindowsEx(int flg, int rea);
		#endregion

		#region VARIABILI PRIVATE
		int SW_SHOWNORMAL = 1;
		/// <summary>
		/// LCID for the UI culture when commonConfig names no language or no culture matches;
		/// caricaLingua overwrites it on a match.
		/// </summary>
		int codeLang = 2057;
		bool acrobatAttivo = true;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Root of the source media; loadXML replaces it with findCD's result, which is empty when
		/// no drive holds the id file.
		/// </summary>
		private string cdRom = "D:"; // unità CD
		/// <summary>
		/// Loaded from setting.xml beside the executable. Each app element's name, caption, param,
		/// version and stato attributes drive the run, and every change is saved back to pathXML at
		/// once.
		/// </summary>
		public XmlDocument setting; // xml con la lista applicazioni
		/// <summary>
		/// Supplies the language ISOname to caricaLingua and to the uplang arguments.
		/// </summary>
		public XmlDocument commonConfig; //Common/CommonConfig.xml
		/// <summary>
		/// Lower-cased lines of the internetmode file, keyed 0, 1, 2 and so on. In automatic
		/// internet-upgrade mode only executables whose lower-cased file name appears here are run.
		/// It stays null unless that file exists, and it is read only in that mode.
		/// </summary>
		System.Collections.Hashtable HT_iupgrade = null;
		/// <summary>
		/// Folder that programs are read from: the drive root plus "/" or, in internet-upgrade
		/// mode, INSTALLDIR + IUPGRADE. The uplang and aligner branches set it again before use.
		/// </summary>
		private string CDPath = "";
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label labelTitolo;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panelControls;	

		/// <summary>
		/// Set only by the uplang branch; when true, both exit buttons delete the rmp.lnk startup
		/// link.
		/// </summary>
		bool UplangOK = false;
		/// <summary>
		/// Full path of setting.xml, set in loadXML and used by every Save.
		/// </summary>
		private string pathXML;
		private MyMessageBox msgbxACROBAT;
		private System.Windows.Forms.Label labelAttendere;
		/// <summary>
		/// Created in caricaLingua; every localized message is fetched through it.
		/// </summary>
		private ResourceManager _resourcemgr;
		private string ISOcodLang;
		/// <summary>
		/// Appended to a drive root to form the marker file that identifies the source media, e.g.
		/// "E:" gives "E:/id_file".
		/// </summary>
		private string id_IDC3 = @"/id_file";
		private bool xmlLoaded = false;
		/// <summary>
		/// Counts loadXML calls; caricaLingua stops retrying through loadXML once it exceeds 10.
		/// </summary>
		private int loadCount = 0;
		/// <summary>
		/// Manual mode: items get visible start buttons, and start() installs nothing by itself.
		/// </summary>
		private bool mod_manuale = false;
		/// <summary>
		/// Set when an internetmode file sits beside the executable; sources then come from
		/// INSTALLDIR + IUPGRADE instead of a drive.
		/// </summary>
		private bool mod_internet_upgrade = false;
		/// <summary>
		/// Set when an internetmode_dvd file exists; findCD then returns INTERNET_MODE_DVD_PATH
		/// without probing drives.
		/// </summary>
		private bool mod_internet_DVD = false;
		private DirectoryInfo INTERNET_MODE_DVD_PATH = null;
		private System.Windows.Forms.ImageList imageList2;
		/// <summary>
		/// Opened in append mode with AutoFlush by getInstallDir; nearly every method writes to it,
		/// so getInstallDir must run before them.
		/// </summary>
		StreamWriter logFile;
		/// <summary>
		/// Install root, read from the default-root path attribute of settings.ini.
		/// </summary>
		private string INSTALLDIR = "";
        /// <summary>
        /// Subfolder of INSTALLDIR that holds downloaded upgrade content.
        /// </summary>
        private string IUPGRADE = @"/tmp";
        private string BKPNET = "bkpnet";
        /// <summary>
        /// Library folder names under INSTALLDIR's parent; GetEnvironmentVariables picks one of the
        /// two by the startup path, and child processes get it at the front of PATH.
        /// </summary>
        private string IDC3LIBS=@"/idc3libs"; 
        private string NON_JALVEFEN_IDC3LIBS = @"/libs";
        /// <summary>
        /// Defaults only: SetPathInstallIDC3 rewrites both from cd_cfg.ini, and the platform checks
        /// may swap PATHIDC3 for a fallback key.
        /// </summary>
        private string PATHIDC3 = @"SOFTWARE\TEXAIDC3\PathInstallIDC3";
        private string PATHIDC3APPLICATION = @"SOFTWARE\TEXAIDC3\Application";
        /// <summary>
        /// Startup folder from GetStartupFolder; stop() moves link files into and out of it, and
        /// the exit buttons delete rmp.lnk from it.
        /// </summary>
        private string PATH_TO_STARTUPFOLDER = "";
		private System.Collections.ArrayList availableDrives = new System.Collections.ArrayList();
		#endregion

		/// <summary>
		/// Construction order carries weight: the controls come first, then getInstallDir opens
		/// logFile and sets INSTALLDIR, which the mode checks below write to and build paths from.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			// Any "-m" in the lowered command line, including one inside the executable path,
			// turns on manual mode.
			string cmd=Environment.CommandLine.Trim().ToLower(Thread.CurrentThread.CurrentUICulture);
			if(cmd.LastIndexOf("-m")>=0)
			{
				mod_manuale=true;
			}
			else
			{
				mod_manuale=false;
			}
			getInstallDir();
			if(File.Exists(Application.StartupPath+@"/internetmode"))
			{
				mod_internet_upgrade=true;
				logFile.WriteLine("internetmode");

				// Lines are read in the system ANSI code page and lower-cased so they match the
				// lower-cased file names that runProcess tests, e.g. a line "Setup.EXE" is stored
				// as "setup.exe" under key 0.
				StreamReader file = new StreamReader(Application.StartupPath+@"/internetmode",System.Text.Encoding.Default);
				HT_iupgrade = new Hashtable();
				string line;
				int i=0;
				while((line = file.ReadLine()) != null)
				{
					string value = line.ToLower(Thread.CurrentThread.CurrentUICulture);
					logFile.WriteLine("HT_iupgrade["+i+"] = "+value);
					HT_iupgrade.Add(i, value);
					i++;
				}
				file.Close();
			}
			else
			{
				mod_internet_upgrade=false;
			}
			if(File.Exists(Application.StartupPath+@"/internetmode_dvd"))
			{
				// e.g. INSTALLDIR "C:/P" and a grandparent folder named "Car" give "C:/P/tmp/CAR".
				string dvdpath = INSTALLDIR + IUPGRADE + @"/" + getCategoryJalvefen();
				mod_internet_DVD=true;
				logFile.WriteLine("internetmode_dvd");
				if (System.IO.Directory.Exists(dvdpath))
				{
					INTERNET_MODE_DVD_PATH = new DirectoryInfo(dvdpath);
				}
				else
				{
					MessageBox.Show("Could not find: " + dvdpath);
					this.Close();
				}
			}
			else
			{
				mod_internet_DVD=false;
			}
			SetPathInstallIDC3();	
			// The platform checks behind the startup folder read the root SetPathInstallIDC3 sets.
            PATH_TO_STARTUPFOLDER = this.GetStartupFolder();
			logFile.WriteLine("PATH_TO_STARTUPFOLDER = "+PATH_TO_STARTUPFOLDER);
			// The uninstall entries are refreshed only in automatic mode; a manual run leaves that
			// part of the registry untouched.
			if(!mod_manuale) SetInstallShieldReg();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelTitolo = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelAttendere = new System.Windows.Forms.Label();
			this.panelControls = new System.Windows.Forms.Panel();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.labelTitolo);
			this.panel4.Controls.Add(this.panel2);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(798, 64);
			this.panel4.TabIndex = 5;
			// 
			// labelTitolo
			// 
			this.labelTitolo.BackColor = System.Drawing.Color.LightSteelBlue;
			this.labelTitolo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTitolo.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitolo.ForeColor = System.Drawing.Color.White;
			this.labelTitolo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelTitolo.Location = new System.Drawing.Point(0, 0);
			this.labelTitolo.Name = "labelTitolo";
			this.labelTitolo.Size = new System.Drawing.Size(798, 62);
			this.labelTitolo.TabIndex = 12;
			this.labelTitolo.Text = "Installazione applicazioni richieste.";
			this.labelTitolo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelTitolo.Click += new System.EventHandler(this.labelTitolo_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.AliceBlue;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 62);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(798, 2);
			this.panel2.TabIndex = 10;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LightSlateGray;
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 64);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(176, 534);
			this.panel1.TabIndex = 11;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.LightSlateGray;
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label2.Enabled = false;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(160, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "Esci";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.LightSlateGray;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label1.Enabled = false;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(8, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Avvia";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.labelAttendere);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(176, 558);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(622, 40);
			this.panel3.TabIndex = 12;
			// 
			// labelAttendere
			// 
			this.labelAttendere.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelAttendere.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAttendere.ForeColor = System.Drawing.Color.Black;
			this.labelAttendere.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAttendere.Location = new System.Drawing.Point(0, 0);
			this.labelAttendere.Name = "labelAttendere";
			this.labelAttendere.Size = new System.Drawing.Size(616, 40);
			this.labelAttendere.TabIndex = 0;
			this.labelAttendere.Text = "Attendere prego ...";
			this.labelAttendere.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelAttendere.Visible = false;
			// 
			// panelControls
			// 
			this.panelControls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControls.Location = new System.Drawing.Point(176, 64);
			this.panelControls.Name = "panelControls";
			this.panelControls.Size = new System.Drawing.Size(622, 494);
			this.panelControls.TabIndex = 13;
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(80, 136);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// MainForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(798, 598);
			this.ControlBox = false;
			this.Controls.Add(this.panelControls);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(800, 600);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closed += new System.EventHandler(this.MainForm_Closed);
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Single-threaded apartment, as Windows Forms and the COM objects that COMCreateObject
			// activates require.
			Application.Run(new MainForm());		
		}

		/// <summary>
		/// loadXML does most of the loading. True means the XML, language and source drive were all
		/// found, so the item list is built and the one-shot timer starts the install pass a second
		/// later.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			if(loadXML())
			{
				loadSetupList();
				timer1.Start();
			}
			else //carica le applicazioni nello stato corretto
			{
				// Without a usable source no pass runs. The user is told whether work remains
				// (image 0) or everything is already installed (image 1), and the list still shows
				// each item's recorded state.
				label2.Enabled=true;
				if(!checkFinish())
				{
					MyMessageBox msgbx = new MyMessageBox();
					string msgbxString = _resourcemgr.GetString( "Msgbx_msg4" );
					msgbx.setMessage(msgbxString);
					msgbx.pictureBox2.Image = this.imageList2.Images[0];
					msgbx.ShowDialog();
					loadSetupList();
				}
				else
				{
					loadSetupList();
					MyMessageBox msgbx = new MyMessageBox();
					string msgbxString = _resourcemgr.GetString( "Msgbx_msg5" );
					msgbx.setMessage(msgbxString);
					msgbx.pictureBox2.Image = this.imageList2.Images[1];
					msgbx.ShowDialog();
				}
			}	
			// Exit ends up enabled on every path, including after loadXML disabled it on some
			// platforms.
			label2.Enabled=true;
		}

		/// <summary>
		/// Returns the last of "car", "bike" and "truck" found in the lower-cased grandparent
		/// folder name, since later tests overwrite earlier ones. For example, "TruckCar" gives
		/// "truck", "MotorBike" gives "bike", and a name with none of them gives "".
		/// </summary>
		private string GetCategory()
		{			
			DirectoryInfo dirInfo= new DirectoryInfo(Application.StartupPath);
			string categoryName=dirInfo.Parent.Parent.Name;			
			string ret="";
			if(categoryName.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf("car")>=0) ret = "car";
			if(categoryName.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf("bike")>=0) ret = "bike";
			if(categoryName.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf("truck")>=0) ret = "truck";
			return ret;
		}

		private void SetPathInstallIDC3()
		{
			string category = GetCategory();
			// Three levels up from the startup folder: startup "C:/P/A/B/C" with category "car"
			// gives "C:/P/Common/Misc/car/cd_cfg.ini", and an empty category leaves a doubled
			// slash.
			string Cd_cfg = new DirectoryInfo(Application.StartupPath).Parent.Parent.Parent.FullName + @"/Common/Misc/" +category+ @"/cd_cfg.ini";
			logFile.WriteLine("PATH CD_CFG.INI = "+Cd_cfg);
			// getIniValue returns "" for a missing file, section or key, so all three cases fall
			// back to the built-in brand name.
			string value = getIniValue(INI_SEC_REGISTRY,INI_KEY_REGISTRY_BRANDNEW,Cd_cfg);
			if(value=="") value="JalvefenIDC3";
			// e.g. a Brand_new value "X" gives "Software\X\PathInstallIDC3" and
			// "Software\X\Application".
			PATHIDC3 = @"Software\" + value + @"\PathInstallIDC3";
            PATHIDC3APPLICATION = @"Software\" + value + @"\Application";
			logFile.WriteLine("PATH INSTALLIDC3 = "+PATHIDC3);
			logFile.WriteLine("PATH IDC3 APPLICATION = "+PATHIDC3APPLICATION);
		}
		
		/// <summary>
		/// Copies the display fields of cd_cfg.ini into two uninstall entries under HKLM: one named
		/// by the GUID with a fixed prefix, one by the GUID alone.
		/// </summary>
		private void SetInstallShieldReg()
		{	
			logFile.WriteLine("SetInstallShieldReg");
			string category = GetCategory();
			string cd_cfg = new DirectoryInfo(Application.StartupPath).Parent.Parent.Parent.FullName + @"/Common/Misc/" +category+ @"/cd_cfg.ini";
			// Without cd_cfg.ini nothing is read or written.
			if(File.Exists(cd_cfg))
			{				
				string sGUID = getIniValue(INI_SEC_SETUP, INI_KEY_SETUP_GUID, cd_cfg);

				string displayName = getIniValue(INI_SEC_DISPLAY,INI_KEY_DISPLAY_DISPLAYNAME,cd_cfg);
				string displayVersion = getIniValue(INI_SEC_DISPLAY,INI_KEY_DISPLAY_DISPLAYVERSION,cd_cfg);
				string helpTelephone = getIniValue(INI_SEC_DISPLAY,INI_KEY_DISPLAY_HELPTELEPHONE,cd_cfg);
				string publisher = getIniValue(INI_SEC_DISPLAY,INI_KEY_DISPLAY_PUBLISHER,cd_cfg);
				string urlInfoAbout = getIniValue(INI_SEC_DISPLAY,INI_KEY_DISPLAY_URLINFOABOUT,cd_cfg);
				string regOwner = getIniValue(INI_SEC_DISPLAY,INI_KEY_DISPLAY_REGOWNER,cd_cfg);
				string regCompany = getIniValue(INI_SEC_DISPLAY,INI_KEY_DISPLAY_REGCOMPANY,cd_cfg);

				logFile.WriteLine("GUID: "+sGUID);
				logFile.WriteLine("DisplayName: "+displayName);
				logFile.WriteLine("DisplayVersion: "+displayVersion);
				logFile.WriteLine("HelpTelephone: "+helpTelephone);
				logFile.WriteLine("Publisher: "+publisher);
				logFile.WriteLine("UrlInfoAbout: "+urlInfoAbout);
				logFile.WriteLine("RegOwner: "+regOwner);
				logFile.WriteLine("RegCompany: "+regCompany);

				try
				{
					Microsoft.Win32.RegistryKey rk2, rk1;
					// RegistryView.Default follows the process bitness, so a 32-bit process on a
					// 64-bit system writes the redirected 32-bit view.
					Microsoft.Win32.RegistryKey local2 = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,Microsoft.Win32.RegistryView.Default);
					string subKey1 = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\Installshield_"+sGUID;
					// Opened writable, which needs administrator rights. If the key is absent,
					// OpenSubKey returns null and the first SetValue throws into the catch, so
					// neither entry is written.
					rk1 = local2.OpenSubKey(subKey1,true);
					rk1.SetValue(INI_KEY_DISPLAY_DISPLAYNAME,displayName);
					rk1.SetValue(INI_KEY_DISPLAY_DISPLAYVERSION,displayVersion);	
					rk1.SetValue(INI_KEY_DISPLAY_HELPTELEPHONE,helpTelephone);
					rk1.SetValue(INI_KEY_DISPLAY_PUBLISHER,publisher);
					rk1.SetValue(INI_KEY_DISPLAY_URLINFOABOUT,urlInfoAbout);
					// The update URL gets the same value as the about URL.
					rk1.SetValue("UrlUpdateInfo",urlInfoAbout);
					rk1.SetValue(INI_KEY_DISPLAY_REGOWNER,regOwner);
					rk1.SetValue(INI_KEY_DISPLAY_REGCOMPANY,regCompany);

					local2 = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,Microsoft.Win32.RegistryView.Default);
					string subKey2 = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\"+sGUID;
					// If this second key is missing, the first entry keeps its writes and the
					// failure is only logged.
					rk2 = local2.OpenSubKey(subKey2,true);
					rk2.Flush();
					rk2.SetValue(INI_KEY_DISPLAY_DISPLAYNAME,displayName);
					rk2.SetValue(INI_KEY_DISPLAY_DISPLAYVERSION,displayVersion);	
					rk2.SetValue(INI_KEY_DISPLAY_HELPTELEPHONE,helpTelephone);
					rk2.SetValue(INI_KEY_DISPLAY_PUBLISHER,publisher);
					rk2.SetValue(INI_KEY_DISPLAY_URLINFOABOUT,urlInfoAbout);
					rk2.SetValue("UrlUpdateInfo",urlInfoAbout);
					rk2.SetValue(INI_KEY_DISPLAY_REGOWNER,regOwner);
					rk2.SetValue(INI_KEY_DISPLAY_REGCOMPANY,regCompany);
				}
				catch(Exception ex)
				{
					logFile.WriteLine("SetInstallShieldReg: Scrittura su reg fallita: "+ex.ToString());
				}
			}
		}

        /// <summary>
        /// Reads through a 256-character buffer, so longer values come back cut short; any
        /// exception yields "".
        /// </summary>
        private string getIniValue(string sec,string key,string filename)
		{
			try
			{
				System.Text.StringBuilder temp = new System.Text.StringBuilder(256);
				GetPrivateProfileString(sec,key,"",temp,temp.Capacity,filename);
				return temp.ToString();
			}
			catch(Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Questa funzione imposta il percorso da cui leggere le applicazioni
		/// </summary>
		/// <param name="rootPath"></param>
		private void setCDpathOnXML(string rootPath)
		{
			// Automatic internet-upgrade runs read from the downloaded folder; every other run
			// reads from the root passed in plus "/".
			if(mod_internet_upgrade && !mod_manuale )
			{
				CDPath = INSTALLDIR + IUPGRADE;
			}
			else 
			{
				CDPath = rootPath+"/";
			}
			logFile.WriteLine("setCDpathOnXML: "+CDPath);
			XmlNodeList confList = setting.SelectNodes("//applicazioni/app"); 
			string appName = "";
			for(int i=0;i<confList.Count;i++)
			{
				// Each name is rewritten in place by how it ends or what it contains. The unpacker
				// and uplang are sent to fixed folders near the startup folder, and any name
				// containing "extprg" is cut to start at that segment and prefixed with CDPath.
				appName = confList[i].Attributes["name"].InnerText;				
				bool cmp=appName.ToLower(Thread.CurrentThread.CurrentUICulture).EndsWith("tarunpack.exe");
				DirectoryInfo dir = new DirectoryInfo(Application.StartupPath);
				if(cmp)
				{
					// Sibling of the startup folder, e.g. startup "C:/P/A/B/C" gives
					// "C:/P/A/B/tarunpack/tarunpack.exe".
					string appPath = dir.Parent.FullName + @"/tarunpack/tarunpack.exe";
					confList[i].Attributes["name"].InnerText=appPath;
				}
				bool cmp1=appName.ToLower(Thread.CurrentThread.CurrentUICulture).EndsWith("uplang.exe");
				if(cmp1)
				{
					// Two levels up from the startup folder, e.g. startup "C:/P/A/B/C" gives
					// "C:/P/A/uplang/uplang.exe".
					string appPath = dir.Parent.Parent.FullName + @"/uplang/uplang.exe";
					confList[i].Attributes["name"].InnerText=appPath;
					logFile.WriteLine("appName: "+confList[i].Attributes["name"].InnerText);
				}
				// The index is found in the lower-cased name, but Remove works on the original, so
				// the kept tail keeps its case. For example, "X:/Extprg/drv/setup.exe" has index 3
				// and keeps "Extprg/drv/setup.exe", which becomes CDPath + "/" + that tail.
				int index=appName.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf("extprg");
				if(index >= 0)
				{
					if(index > 0)
					{
						appName = appName.Remove(0,index);
					}
					confList[i].Attributes["name"].InnerText=CDPath+"/"+appName;
					logFile.WriteLine("EXTPRG appName: "+confList[i].Attributes["name"].InnerText);
				}
			}	
			// The rewritten paths persist in setting.xml; from here on cambiaStato and getState
			// must be given these rewritten names to find an app.
			setting.Save(pathXML);
		}
	
		#region drive
		/// <summary>
		/// Queries WMI for every logical disk; on failure it shows the error and returns null.
		/// </summary>
		protected System.Management.ManagementObjectCollection getDrives()
		{	
			try
			{
				System.Management.ManagementObjectSearcher searcher = 
					new System.Management.ManagementObjectSearcher("SELECT * From Win32_LogicalDisk ");
									
				System.Management.ManagementObjectCollection drivesCollection=searcher.Get();
				// The collection is already fetched, so the searcher can be disposed before it is
				// returned.
				searcher.Dispose();
				searcher=null;
				return drivesCollection;
			}
			catch(Exception ex)
			{
				MessageBox.Show("getDrives(); ERROR: "+ex.Message);
				return null;
			}		
		}

		public bool ThumbnailCallback() 
		{ 
			return false; 
		}

		/// <summary>
		/// Cerca l'unità dove sono situate le applicazioni da installare.
		/// La sua presenza è verificata tramite la ricerca del file id_file
		/// </summary>
		/// <returns>Ritorna l'unità dove è stato trovato il file id_file </returns>
		private string findCD()
		{
			// DVD mode never probes drives; the constructor already checked that folder.
			if(mod_internet_DVD) return INTERNET_MODE_DVD_PATH.FullName;
			
			System.Management.ManagementObjectCollection drivesCollection = this.getDrives();
			System.Management.ManagementObjectCollection.ManagementObjectEnumerator drives = drivesCollection.GetEnumerator();
			string name="";
			string driveType="";
			string id="";
			
			// Each disk of the listed types whose root holds id_file replaces id, so the last
			// matching disk in WMI order wins; disks of other types are never probed.
			while(drives.MoveNext()&&drives.Current!=null)
			{	
				driveType = drives.Current["DriveType"].ToString();
				name=drives.Current["Name"].ToString();
				int t = int.Parse(driveType);
				switch ( t )
				{
					//CD-ROM
					case 5:
						if(File.Exists(name+id_IDC3)) id = name; 
						break;
					//Disco rimuovibile. ES:CHIAVETTE USB
					case 2:
						if(File.Exists(name+id_IDC3)) id = name; 
                        break;
					//Rete
					case 4:
						if(File.Exists(name+id_IDC3)) id = name; 
						break;
					//Disco locale
					case 3:
						if(File.Exists(name+id_IDC3)) id = name; 
						break;
					//Disco RAM
					case 6:
						if(File.Exists(name+id_IDC3)) id = name; 
						break;
				}
			}
			// With no disk found, internet-upgrade mode falls back to the downloaded folder;
			// otherwise "" tells callers nothing was found.
			if(id==""&&mod_internet_upgrade)
			{
				id=INSTALLDIR+IUPGRADE;
			}
			return id;
		}
		#endregion

		/// <summary>
		/// Reads settings.ini three levels above the startup folder (startup "C:/P/A/B/C" reads
		/// "C:/P/bancadati/settings.ini"). It takes INSTALLDIR from it and opens the log beside the
		/// executable.
		/// </summary>
		private void getInstallDir()
		{
			try
			{
				DirectoryInfo currentDir = new DirectoryInfo(Application.StartupPath);
				string pathToSetting = currentDir.Parent.Parent.Parent.FullName + @"/bancadati/settings.ini";
				if(System.IO.File.Exists(pathToSetting))
				{
					XmlDataDocument doc= new XmlDataDocument();
					doc.Load(pathToSetting);
					// A missing element or attribute makes .Value throw a NullReferenceException
					// into the catch below.
					INSTALLDIR = doc.SelectSingleNode("settings/default-root/@path").Value;
					// Append mode: each run adds a block headed by the date and time lines that
					// follow.
					logFile = new StreamWriter(Application.StartupPath + "/setupLauncher.log", true);
					logFile.AutoFlush = true;

                    string oggi, ora;
                    DateTime now = DateTime.Today;
                    oggi = now.Date.ToLongDateString();
                    now = DateTime.Now;
                    ora = now.ToLongTimeString();

					logFile.WriteLine();
					logFile.WriteLine();
					logFile.WriteLine("<*>SETUPLAUNCHER NEW INSTANCE:");
					logFile.WriteLine("<*>Date: " + oggi);
					logFile.WriteLine("<*>Time: " + ora);
					logFile.WriteLine();
                }
				else
				{
					MessageBox.Show("File not found settings.ini");
					// Application.Exit does not end a form that is still being built.
					Environment.Exit(1);
				}
			}
			catch(Exception e)
			{
				// loadXML calls this again with the log already open, and that second open fails;
				// only without a log (settings.ini unread) can the program not go on.
				if(logFile == null)
				{
					MessageBox.Show("settings.ini: " + e.Message);
					Environment.Exit(1);
				}
			}
		}

		/// <summary>
		/// Carica la lingua dal commonconfig.xml e su di essa carica le risorse per la traduzione della form.
		/// </summary>
		private bool caricaLingua()
		{
			// Resources live under SetupLauncher.SetupLauncherRes in this assembly; the UI culture
			// set below picks the satellite set.
			_resourcemgr = new ResourceManager("SetupLauncher.SetupLauncherRes", System.Reflection.Assembly.GetExecutingAssembly());
			try
			{
				// A null commonConfig, or a missing language element or ISOname attribute, throws
				// into the outer catch.
				ISOcodLang=commonConfig.SelectSingleNode("//language").Attributes["ISOname"].InnerText;
				if(ISOcodLang!="")
				{
					if(ISOcodLang==SERBO_LATINO)
					{
						codeLang = 2074;
					}
					else
					{
						// Scans every culture and keeps the LCID of the last one whose name equals
						// the ISO code; with no match, codeLang keeps its earlier value.
						foreach(CultureInfo c in CultureInfo.GetCultures(CultureTypes.AllCultures))
						{
							if(c.ToString()==ISOcodLang)
							{
								codeLang = c.LCID;
							}
						}
					}
				}

				Thread.CurrentThread.CurrentUICulture = new CultureInfo(codeLang);
				try
				{
					// loadStaticRes throws when the culture's resources are missing. The inner
					// catch then switches to en-GB and loads again, and a second failure there
					// falls through to the outer catch.
					loadStaticRes();
					return true;
				}
				catch(System.Exception)//se non trova le risorse setta la lingua a quella di default
				{
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
					ISOcodLang = "en-GB";
					loadStaticRes();
					return true;
				}
			}
			catch(System.Exception)//se non trova l'xml
			{
				// loadXML itself calls caricaLingua, so this retry recurses. loadCount, raised on
				// every loadXML call, stops it once it passes 10. Both branches return false, and
				// loadXML ignores the result.
				if(loadCount > 10)//Se provato a caricare l'xml più di 10 volte stop
				{
					return false;
				}
				else//carica l'xml per riprovare a caricare la lingua
				{
					loadXML();
					return false;
				}
			}
		}

		private void updateBrandyuDll()
		{
			try
			{
				logFile.WriteLine("updateBrandyuDll");
				string sourcefile = this.cdRom +@"\Extprg\ALIGNER\idc3\idc3libs\brandyu.dll";
				logFile.WriteLine(sourcefile);
                string destfile = this.GetEnvironmentVariables() + @"\brandyu.dll";
				logFile.WriteLine(destfile);
				if(File.Exists(sourcefile))
				{
					logFile.WriteLine("File.Exists "+sourcefile);
					FileInfo sourcef = new FileInfo(sourcefile);
					if(File.Exists(destfile))
					{
						logFile.WriteLine("File.Exists "+destfile);
						FileInfo destf = new FileInfo(destfile);
						logFile.WriteLine("sourcefile.LastWriteTime" + sourcef.LastWriteTime.ToString());
						logFile.WriteLine("destfile.LastWriteTime" + destf.LastWriteTime.ToString());
						if(sourcef.LastWriteTime.Ticks-destf.LastWriteTime.Ticks>0)
						{
							File.Copy(sourcefile,destfile,true);
							logFile.WriteLine("COPIO  sourcefile: "+sourcefile+"  destfile: "+destfile);
						}
					}
					else
					{
						File.Copy(sourcefile,destfile,true);
						logFile.WriteLine("COPIO  sourcefile: "+sourcefile+"  destfile: "+destfile);
					}
				}
				else
				{
					logFile.WriteLine("File INESISTENTE: "+sourcefile);
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(this,"updateBrandyuDll copy failed\n"+ex.ToString(),"SetupLauncher");
			}
		}

		/// <summary>
		/// carica il setting.xml
		/// </summary>
		private bool loadXML()
		{
			// Refreshes INSTALLDIR before CommonConfig.xml is read from it.
			this.getInstallDir();
			this.loadCount++;
			setting = new XmlDocument();
            FileInfo info = new FileInfo(Application.ExecutablePath);
			pathXML = info.DirectoryName+@"/setting.xml";
			// The encoding conversion runs on every load, before XmlDocument parses the file.
			ConvertToUTF8.XmlConvertex XMLANSItoUTF8 = new ConvertToUTF8.XmlConvertex();
			string File1 = pathXML;
			string File2 = File1 + ".tmp";
			XMLANSItoUTF8.ANSItoUTF8(File1);	
			XMLANSItoUTF8.ReplaceFile(File2,File1);
			try
			{
				// A failure in either file shows the exception and returns false, before the
				// language or drive is touched.
				setting.Load(pathXML);
                commonConfig = new XmlDocument();
                string commonPath = this.INSTALLDIR + @"/Common/CommonConfig.xml";
				commonConfig.Load(commonPath);
			}
			catch(System.Exception e)
			{
				MessageBox.Show(e.ToString());
				return false;
			}
			
			// The order matters: the language must be loaded before any localized prompt, and
			// findCD must run before setCDpathOnXML rewrites paths against its result.
			caricaLingua();
			cdRom = findCD();
			this.setCDpathOnXML(cdRom);
			//Se non trovato un unità contenente id_file mostro errore e aspetto
			if(!mod_internet_upgrade&&cdRom=="")
			{
				// With no drive, Retry repeats until one appears, then the paths are rewritten and
				// true is returned. Cancel enables Start, disables Exit on two platforms and
				// returns false.
				string warning = _resourcemgr.GetString( "Msgbx_msg1" );
				string warning2 = _resourcemgr.GetString( "Msgbx_msg8" );
				while((MessageBox.Show(this,warning,warning2,MessageBoxButtons.RetryCancel,MessageBoxIcon.Error))==DialogResult.Retry)
				{
					cdRom = findCD();
					if(cdRom!=null&&cdRom!="")
					{
						this.setCDpathOnXML(cdRom);
						return true;
					}
				}
				this.label1.Enabled=true;
				if(isPegasoMobile() || isAxone3())
				{
					this.label2.Enabled=false;
				}
				return false;
			}
            return true;
		}
		
		/// <summary>
		/// Carica le risorse statiche nella form
		/// </summary>
		private void loadStaticRes()
		{
			// Sets every localized label text; caricaLingua relies on this throwing when the
			// culture's resources are missing.
			this.labelTitolo.Text = _resourcemgr.GetString( "Header" );  
			this.label1.Text = _resourcemgr.GetString( "Btn_StartIDC3" );  
			this.label2.Text = _resourcemgr.GetString( "Btn_Exit" );  
			this.labelAttendere.Text = _resourcemgr.GetString( "Label_wait" );  
		}

		/// <summary>
		/// In internet-upgrade mode every app is first reset to "0" so all of them are offered
		/// again. Then one SetupItem is built per app element, in document order.
		/// </summary>
		private void loadSetupList()
		{
			try
			{
				if(setting != null)
				{
					if(mod_internet_upgrade)
					{
						// The document-wide stato element is set to ON before work starts; stop()
						// sets it to OFF only when all apps are done.
						setting.SelectSingleNode("//stato").InnerText = "ON";
						setting.Save(pathXML);
						// seleziono tutte le app e aggiorno il valore dello stato
						XmlNodeList upgradeList = setting.SelectNodes("//applicazioni/app");
						string upgradeAppName = "";
						for(int i=0;i<upgradeList.Count;i++)
						{
							upgradeAppName = upgradeList[i].Attributes["name"].InnerText;
							// cambiaStato saves on each call, and the list is saved once more
							// after the loop.
							cambiaStato(upgradeAppName,"0");
						}
						setting.Save(pathXML);
					}

					setting.SelectSingleNode("//stato").InnerText = "ON";
					setting.Save(pathXML);
					XmlNodeList confList = setting.SelectNodes("//applicazioni/app"); 
					string ORstato = "";
					string appName = "";
					string state = "";
					for(int i=0;i<confList.Count;i++)
					{
						// Each item sits at x -30 and y equal to (i+1) times its height, e.g. with
						// height 40 the first three items land at 40, 80 and 120, leaving the top
						// slot empty.
						SetupItem appCtrl = new SetupItem(_resourcemgr.GetString( "Btn_Start" ));
						appName = confList[i].Attributes["name"].InnerText;
						state = confList[i].Attributes["caption"].InnerText;
						appCtrl.setText(state);
						appCtrl.Location = new Point(-30,(i+1)*appCtrl.Height);
						// Any stato other than "0" or "1", "-1000" included, shows as installed,
						// though start() still reruns "-1000".
						ORstato = confList[i].Attributes["stato"].InnerText;
						//0-non_installato, 1-errore, 2-installato
						if(ORstato == "0" || ORstato == "1")
							appCtrl.Installed = false;
						else
							appCtrl.Installed = true;
						// Only manual mode gives the item a visible button and the program data it
						// passes back through avviaApplicazione.
						if(this.mod_manuale)
						{
							appCtrl.setBtnVisible(true);
							appCtrl.setPrgName(appName);
							appCtrl.setPrgParam(confList[i].Attributes["param"].InnerText);
							appCtrl.setPrgCaption(state);
							appCtrl.setPrgVersion(confList[i].Attributes["version"].InnerText);
						}
						appCtrl.Parent = this.panelControls;
						// The handler forwards the click to launchAppAndWait.
						appCtrl.avviaApplicazione += new SetupItem.Delegate_AvviaApplicazione(appCtrl_avviaApplicazione);
					}
				}
				else
				{
					MessageBox.Show("file xml non caricato");
				}
			}
			catch(System.Exception e)
			{	
				MessageBox.Show("loadSetupList() "+e.ToString());
			}
		}

		/// <summary>
		/// Finds the SetupItem whose text equals the caption. Items are recognized by their
		/// ToString type name, a later match overrides an earlier one, and null comes back when
		/// nothing matches.
		/// </summary>
		private SetupItem getAppCtrl(string name)
		{
			SetupItem retCtrl = null;
			for(int i=0; i<this.panelControls.Controls.Count; i++)
			{
				string variable = this.panelControls.Controls[i].ToString();
                if (variable == "SetupLauncher.SetupItem")
				{
					string textCaption = ((SetupItem)this.panelControls.Controls[i]).text;
					if(textCaption == name)
					{
						retCtrl = (SetupItem)this.panelControls.Controls[i];
					}
				}
			}
			return retCtrl;
		}


		/// <summary>
		/// Stops itself first so the tick runs only once; the whole install pass then runs on the
		/// UI thread, and the form is blocked between dialogs.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			
			timer1.Stop();
			if(!checkFinish())
			{
				if(!mod_manuale)
				{
					MyMessageBox msgbx = new MyMessageBox();
					string msgbxString = _resourcemgr.GetString( "Msgbx_msg6" );
					msgbx.setMessage(msgbxString);
					msgbx.pictureBox2.Image = this.imageList2.Images[0];
					msgbx.ShowDialog();
					this.Refresh();
				}
				if( isPC() )
                {
                    //se pc mostro il messaggio per lo spegnimento dell'antivirus
                    string msg = _resourcemgr.GetString( "IDS_DISATTIVA_ANTIV" );
                    MessageBox.Show(this, msg, "Software Required installation",MessageBoxButtons.OK,MessageBoxIcon.Warning);          
                }
			}
			// stop() always follows start(), so even a pass that launched nothing finishes the run
			// when every app is already at "2".
			start();
			stop();
            if (this.WindowState != FormWindowState.Normal)
            {
                // Toggling TopMost brings the form to the front without leaving it pinned above
                // other windows.
                this.TopMost = true;
                this.TopMost=false;
                this.WindowState = FormWindowState.Normal;
            }
		}

		/// <summary>
		/// In internet-upgrade mode the downloaded libraries are first copied into the libraries
		/// folder; CopiaFileInCorso gets the file count, source, target and title.
		/// </summary>
		private void start()
		{
			if(mod_internet_upgrade)
			{
                try
                {
                    string targetpath = this.GetEnvironmentVariables();
                    DirectoryInfo dirInfo = new DirectoryInfo(targetpath);
                    int file_nel_bkp = dirInfo.GetFiles().Length;
                    string sourcepath = "";
                    // The source subfolder follows the same startup-path test that
                    // GetEnvironmentVariables uses for the target, so the copy runs between
                    // matching folder names.
                    if (GetLogo() == (int)loghi.Jalvefen)
                    {
                        sourcepath = this.INSTALLDIR + this.IUPGRADE + this.IDC3LIBS;
                    }
                    else
                    {
                        sourcepath = this.INSTALLDIR + this.IUPGRADE + this.NON_JALVEFEN_IDC3LIBS;
                    }
                    DirectoryInfo dirInfo1 = new DirectoryInfo(sourcepath);
                    int file_da_copiare = dirInfo1.GetFiles().Length;
                    logFile.WriteLine("COPIO " + file_da_copiare + " file da: " + sourcepath + "  IN: " + targetpath);
                    CopiaFileInCorso formCopia = new CopiaFileInCorso(file_da_copiare, sourcepath, targetpath, "Setup Launcher - BACKUP");
                    formCopia.ShowDialog();
                    formCopia.Dispose();
                    formCopia = null;
                }
                catch (System.Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(this, e.ToString(), "Setup Launcher", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}

			// The reminder dialog appears only on platforms that none of the three checks match,
			// and never in manual mode.
			if( !this.isAxone3() && !this.isPegasoMobile() && !this.isPegasoExpander() && !mod_manuale )
            {
                MyMessageBox msgbx = new MyMessageBox();
                string msgbxString = _resourcemgr.GetString( "Msgbx_msg9" );
                msgbx.setMessage(msgbxString);
                msgbx.pictureBox2.Image = this.imageList2.Images[2];
                msgbx.ShowDialog();
            }
			if(!mod_manuale)
			{
				setting.SelectSingleNode("//stato").InnerText = "ON";
				setting.Save(pathXML);
				XmlNodeList confList = setting.SelectNodes("//applicazioni/app");
				string ORstato = "";
				string appName="";
				for(int j=0; j<confList.Count; j++)
				{
					appName = confList[j].Attributes["name"].InnerText;
					ORstato = confList[j].Attributes["stato"].InnerText;
					string prgCaption = confList[j].Attributes["caption"].InnerText;
					string prgVersion = confList[j].Attributes["version"].InnerText;
					// Apps not yet installed, failed or skipped (-1000) are run again; "2" is left
					// alone.
					if (ORstato == "0" || ORstato == "1" || ORstato == "-1000")
					{
						string prgParam = (string)confList[j].Attributes["param"].InnerText;
						// Upgrade() only tests whether the application registry key exists. When
						// it does, the driver installer on the two embedded platforms runs only if
						// the recorded version is lower.
						if(this.Upgrade())
						{
							logFile.WriteLine("Upgrade");
							string versioneAttuale = this.getCurrentVersionOf(prgCaption);
							string versioneAggiornamento = prgVersion;
							logFile.WriteLine("versioneAttuale="+versioneAttuale);
							logFile.WriteLine("versioneAggiornamento="+prgVersion);
							if(appName.LastIndexOf("DPInst.exe")>=0)
							{
								if( isPegasoMobile()||isAxone3() )
								{
									logFile.WriteLine("USB DRIVER su XP EMBEDDED");
									// Versions compare as culture-sensitive strings: recorded
									// "1.2" against offered "1.3" is lower, so the driver runs.
									// Equal strings skip it, and a missing record reads as "0".
									if(versioneAttuale.CompareTo(versioneAggiornamento)<0)
									{
										logFile.WriteLine("versioneAttuale.CompareTo(versioneAggiornamento)<0");
										this.launchAppAndWait(appName,prgParam,"1",this.getAppCtrl(prgCaption),prgCaption,versioneAggiornamento);
									}
									else
									{
										logFile.WriteLine("SKIP USB DRIVER su XP EMBEDDED versione inferiore o uguale a quella già installata");
										// A skipped driver is marked installed in both the item
										// and the XML, so checkFinish can still complete.
										this.getAppCtrl(prgCaption).Installed = true;
										this.cambiaStato(appName,"2");
										this.Refresh();
									}
								}
								else
								{
									this.launchAppAndWait(appName,prgParam,"1",this.getAppCtrl(prgCaption),prgCaption,versioneAggiornamento);
								}
							}
							else
							{
								this.launchAppAndWait(appName,prgParam,"1",this.getAppCtrl(prgCaption),prgCaption,versioneAggiornamento);
							}
						}
						else
						{
							logFile.WriteLine("NO Upgrade");
							this.launchAppAndWait(appName,prgParam,"1",this.getAppCtrl(prgCaption),prgCaption,prgVersion);
						}
						this.TopMost = true;
						this.TopMost=false;
					}
				}
			}
		}

		/// <summary>
		/// Runs after every pass. It re-enables both buttons and, only when checkFinish is true,
		/// tidies up for the next run.
		/// </summary>
		private void stop()
		{
			label1.Enabled=true;
			label2.Enabled=true;
			if(checkFinish() == true)
			{
				// Removes this program's RunOnce entry, then marks the document OFF and resets
				// every app to "0" so a later run starts from scratch.
				this.DeleteRegKey("setupLauncher");
				setting.SelectSingleNode("//stato").InnerText = "OFF";
				XmlNodeList confList = setting.SelectNodes("//applicazioni/app");
				for(int j=0; j<confList.Count; j++)
				{
					confList[j].Attributes["stato"].InnerText = "0";
				}
				setting.Save(pathXML);
				// On these three platforms finishing also moves startup links and powers the
				// machine off; elsewhere a completion message is shown.
				if(this.isAxone3() || this.isPegasoMobile() || isPegasoExpander())
				{
					string installDir = INSTALLDIR+@"\common\misc\link";
					string targetPath = INSTALLDIR+@"\common\misc\link\wdup.lnk";
					string winDir = PATH_TO_STARTUPFOLDER+@"\wdup.lnk";
					if(File.Exists(PATH_TO_STARTUPFOLDER+@"\go.bat"))
					{
						File.Delete(PATH_TO_STARTUPFOLDER+@"\go.bat");
					}
					bool exists_link = File.Exists(targetPath);
					bool exists_linkDir = Directory.Exists(installDir);
					// wdup.lnk moves from the install link folder into the startup folder. An
					// existing copy there is deleted first, because File.Move throws when the
					// destination exists.
					if(exists_link && exists_linkDir)
					{
						try
						{
							if(File.Exists(winDir))
							{
								File.Delete(winDir);
							}
							File.Move(targetPath, winDir);
						}
						catch(System.Exception ex)
						{
							MessageBox.Show(this, ex.ToString(), "wdup.lnk Move File Exception");
						}
					}

					this.label1.Enabled=false;
					this.label2.Enabled=false;
					// rmp.lnk moves the other way, out of the startup folder into the link folder,
					// again deleting any existing destination first.
					string tim_path = PATH_TO_STARTUPFOLDER + @"\rmp.lnk";
					string tim_target = INSTALLDIR + @"\common\misc\link\" +  "rmp.lnk";
					bool exists_tim_link = System.IO.File.Exists(tim_path);
					if(exists_tim_link)
					{
						try
						{
							if(System.IO.File.Exists(tim_target))
							{
								System.IO.File.Delete(tim_target);
							}
							System.IO.File.Move(tim_path, tim_target);
						}
						catch(System.Exception ex)
						{
							MessageBox.Show(this, ex.ToString(), "rmp.lnk Move File Exception");
						}
					}
					setting.Save(pathXML);
					MyMessageBox msgbx = new MyMessageBox();
					string msgbxString = _resourcemgr.GetString( "Msgbx_shutdown" );
					msgbx.setMessage(msgbxString);
					msgbx.pictureBox2.Image = this.imageList2.Images[0];
					msgbx.ShowDialog();
					// One platform shuts down through the messaging helper, the other two through
					// ExitWindowsEx.
					if(isAxone3())
					{
                        shutdownAXONE3();
					}
					else
					{
						this.shutdown();
					}
				}
				else
				{
					MyMessageBox msgbx = new MyMessageBox();
					string msgbxString = _resourcemgr.GetString( "Msgbx_msg5" );
					msgbx.setMessage(msgbxString);
					msgbx.pictureBox2.Image = this.imageList2.Images[0];
					msgbx.ShowDialog();
				}
			}
		}

		public void reboot()
		{
			this.AdjustToken();
			ExitWindowsEx(EWX_SHUTDOWN | EWX_REBOOT | EWX_FORCE, 0xFFFF);
		}
		
		/// <summary>
		/// Enables the shutdown privilege first, since ExitWindowsEx needs it; the force flag
		/// closes applications without prompting.
		/// </summary>
		public void shutdown()
		{
			this.AdjustToken();
			ExitWindowsEx(EWX_SHUTDOWN | EWX_FORCE, 0xFFFF); 
		}

		/// <summary>
		/// Hands the shutdown to a window-messaging helper instead of calling ExitWindowsEx.
		/// </summary>
		public void shutdownAXONE3()
		{
			CSharpMessaging.clsWindowMessaging c_WinMsg = new CSharpMessaging.clsWindowMessaging();
			c_WinMsg.SendMessageToC_Shutdown();

		}

		/// <summary>
		/// Opens this process's token with query and adjust rights, looks up the shutdown privilege
		/// LUID into a one-entry TOKEN_PRIVILEGES and enables it. No previous state is requested,
		/// hence the zero length and null pointers.
		/// </summary>
		private void AdjustToken()
		{ 
			TOKEN_PRIVILEGES tp; 
			
			IntPtr hproc = GetCurrentProcess(); IntPtr htok = IntPtr.Zero; 
			OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok); 
			tp.Count = 1; 
			tp.Luid = 0; 
			tp.Attr = SE_PRIVILEGE_ENABLED; 
			LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid); 
			AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
		}
		
		/// <summary>
		/// True only when every app's stato is "2"; an empty app list also counts as finished. For
		/// example, states "2", "1", "2" give a count of 1 and false.
		/// </summary>
		private bool checkFinish()
		{
			XmlNodeList confList = setting.SelectNodes("//applicazioni/app");
			string ORstato = "";
			int installCount = 0;
			for(int j=0; j<confList.Count; j++)
			{
				ORstato = confList[j].Attributes["stato"].InnerText;
				//2-installato
				if(ORstato != "2")
				{
					installCount++;
				}
			}
			return (installCount == 0);
		}

		private string getState(string applicationPath)
		{
			XmlNodeList confList = setting.SelectNodes("//applicazioni/app"); 
			string ORstato = "";
			for(int j=0;j<confList.Count;j++)
			{
				if(confList[j].Attributes["name"].InnerText == applicationPath)
				{
					ORstato = applicationPath+"::"+confList[j].Attributes["stato"].InnerText;
				}
			}
			return ORstato;
		}
		
		/// <summary>
		/// Tries a series of COM ProgIDs, numbered 2 to 9, then 1, then a separate control, and
		/// returns true if any resolves and activates. An unregistered ProgID just yields null, but
		/// any exception during activation returns false at once.
		/// </summary>
		private bool checkForAcrobatReader()
		{
			bool acrobatOK=false;
			object obj=null;
			for(int i = 2;i<10;i++)
			{
				try
				{
                    obj = MainForm.COMCreateObject("PDF.PdfCtrl." + i);
                    if(obj!=null)
					{
						acrobatOK=true;
                        string dummyString = i.ToString() + ".0";
					}
				}
				catch(System.Exception)
				{
					return false;
				}
			}
			try
			{
				obj = MainForm.COMCreateObject("PDF.PdfCtrl.1");
				if(obj!=null)
				{
					acrobatOK=true;
				}
			}
			catch(System.Exception)
			{
				return false;
			}
			try
			{
				obj = MainForm.COMCreateObject("AcroPDF.PDF.1");
				if(obj!=null)
				{
					acrobatOK=true;
				}
			}
			catch(System.Exception)
			{
				return false;
			}
			return acrobatOK;
		}

		/// <summary>
		/// Returns null when the ProgID is not registered; otherwise creates an instance, which may
		/// throw.
		/// </summary>
		public static Object COMCreateObject(string sProgID)
		{
			System.Type t = Type.GetTypeFromProgID(sProgID);
			if (t!=null)
			{
				return Activator.CreateInstance(t);
			}
			else
			{
				return null;
			}
		}

		private void myProcess_Exited(object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.TopMost = true;
			this.TopMost=false;
		}

		/// <summary>
		/// Three outcomes. Present in manual mode: the item is marked installed and its version
		/// recorded. Absent: the installer runs unless internet-upgrade mode skips it. Present in
		/// automatic mode: the item is marked installed without writing the version.
		/// </summary>
		private void launchAcrobatReaderSetup(string applicationPath, string param, string nuovoStato, ref SetupItem appCtrl, string caption, string versioneAggiornamento)
		{
			if(checkForAcrobatReader()&&mod_manuale)
			{
				string msgbxString = _resourcemgr.GetString( "Msgbx_msg2" );
				MessageBox.Show(msgbxString);
				appCtrl.Installed = true;
				appCtrl.ctrlImage = imageList1.Images[1];
				cambiaStato(applicationPath,"2");
				WriteReg(PATHIDC3APPLICATION,caption,versioneAggiornamento);
			}
			else if(!checkForAcrobatReader())
			{
				try
				{
					// A file missing from the internetmode list is treated as done rather than
					// run.
					if(mod_internet_upgrade && !mod_manuale && !HT_iupgrade.ContainsValue(new FileInfo(applicationPath).Name.ToLower(Thread.CurrentThread.CurrentUICulture)))
					{
						logFile.WriteLine("NO InternetUpgrade ->"+applicationPath);
						this.cambiaStato(applicationPath,"2");
						appCtrl.Installed=true;
					}
					else
					{
						try
						{
							this.labelAttendere.Visible=true;
							this.Refresh();
							this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
							Process setup = new Process();
							OperatingSystem os = Environment.OSVersion;
							PlatformID pid = os.Platform;
							// The installer file name replaces the marker segment of the path by
							// OS major version: 5 also clears the parameters, 6 picks the other
							// file, and any other version leaves FileName empty.
							if(pid == PlatformID.Win32NT || pid == PlatformID.Unix)
							{
								switch (os.Version.Major)
								{
									case 3:
										break;
									case 4:
										break;
									case 5:
										setup.StartInfo.FileName = applicationPath.Replace("Acrobat","AR6.exe");
										param="";
										break;
									case 6:
										setup.StartInfo.FileName = applicationPath.Replace("Acrobat","AR8.exe");
										break;
								}
							}
							setup.StartInfo.UseShellExecute=false;
							setup.StartInfo.Arguments = param;
							this.runProcess(setup);
							this.Show();
							this.Cursor = System.Windows.Forms.Cursors.Default;
							this.labelAttendere.Visible=false;
							// The app is marked installed whatever runProcess returned, and
							// WriteAcrobatReg then sets its registry value.
							cambiaStato(applicationPath,"2");
							WriteReg(PATHIDC3APPLICATION,caption,versioneAggiornamento);					
							WriteAcrobatReg();	
							appCtrl.Installed = true;
							this.Refresh();
						}
						catch(System.Exception e)
						{
							MessageBox.Show("launchAppAndWait "+e.Message);
						}
					}
				}
				catch(System.Exception e)
				{	
					MessageBox.Show("launchAcrobatReaderSetup"+e.ToString());
				}
			}
			else
			{
				appCtrl.Installed = true;
				appCtrl.ctrlImage = imageList1.Images[1];
				cambiaStato(applicationPath,"2");
			}
		}

		/// <summary>
		/// Unpack the app at applicationPath with TarUnpack.
		/// </summary>
		/// <param name="applicationPath"></param>
		/// <param name="param"></param>
		/// <param name="nuovoStato"></param>
		private void UnpackAppAndWait(string applicationPath, string param, string nuovoStato,SetupItem appCtrl,string caption,string versioneAggiornamento)
		{
			Process setup = new Process();
			setup.StartInfo.Arguments = param;
			setup.StartInfo.UseShellExecute = false;
			try
			{
				DirectoryInfo currentDir = new DirectoryInfo(Application.StartupPath);
				// The unpacker comes from a folder beside the startup folder, not from
				// applicationPath; if it is absent nothing runs and the state is left unchanged.
				string appPath = currentDir.Parent.FullName + @"/TarUnpack/TarUnpack.exe";
				if(File.Exists(appPath))
				{
					setup.StartInfo.FileName = appPath;
					this.labelAttendere.Visible=true;
					this.Refresh();
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					int exitValue = this.runProcess(setup);
					this.Show();
					this.Cursor = System.Windows.Forms.Cursors.Default;
					this.labelAttendere.Visible=false;
					// Exit codes -1, 0 and 1 mark an error. 2 marks success and records the
					// version under the application key. Any other value, such as -1000 from a
					// skipped run, marks success without recording it.
					switch(exitValue)
					{
						case -1:
							cambiaStato(applicationPath,"1");
							appCtrl.Installed = false;
							break;
						case 0:
							cambiaStato(applicationPath,"1");
							appCtrl.Installed = false;
							break;							
						case 1:
							cambiaStato(applicationPath,"1");
							appCtrl.Installed = false;
							break;			
						case 2:
							// PATHIDC3 with its last segment swapped, e.g.
							// "Software\X\PathInstallIDC3" gives "Software\X\application", the
							// same key as PATHIDC3APPLICATION because registry names ignore case.
							WriteReg(PATHIDC3.Replace("PathInstallIDC3","application"),caption,versioneAggiornamento);
							cambiaStato(applicationPath,"2");
							appCtrl.Installed = true;
							break;
						default:
							cambiaStato(applicationPath,"2");
							appCtrl.Installed = true;
							break;
					}
					this.Refresh();
				}
			}
			catch(System.Exception e)
			{
				// Any exception restores the cursor and label and marks the app as failed ("1").
				this.Cursor = System.Windows.Forms.Cursors.Default;
				this.labelAttendere.Visible=false;
				cambiaStato(applicationPath,"1");
				appCtrl.Installed = false;
				MessageBox.Show("UnpackAppAndWait\n" + applicationPath + "\n" + e.Message);
			}
		}

		/// <summary>
		/// Runs one installer to completion and returns its exit code; -1000 means skipped or
		/// cancelled, -1 means an exception. When the file is missing it may prompt for the media
		/// and retry itself.
		/// </summary>
		public int runProcess(Process setup)
		{
			try
			{
				logFile.WriteLine("runProcess->"+setup.StartInfo.FileName+" param="+setup.StartInfo.Arguments);
				if(File.Exists(setup.StartInfo.FileName))
				{
					// In automatic internet-upgrade mode only files named in the internetmode list
					// run; others return -1000 without starting.
					if(mod_internet_upgrade && !mod_manuale)
					{
						FileInfo file = new FileInfo(setup.StartInfo.FileName);
						if(!this.HT_iupgrade.ContainsValue(file.Name.ToLower(Thread.CurrentThread.CurrentUICulture)))
						{
							logFile.WriteLine("NO InternetUpgrade ->"+setup.StartInfo.FileName);
							return -1000;
						}
					}

					// Minimized while the child runs; callers restore the window afterwards.
					this.WindowState = FormWindowState.Minimized;

					FileInfo info = new FileInfo(setup.StartInfo.FileName);
                    // Windows Installer packages are not executables, so they are opened through
                    // the shell.
                    if (info.Extension.ToLower(Thread.CurrentThread.CurrentUICulture) == ".msi")
					{
						setup.StartInfo.UseShellExecute=true;
					}
					// The library folder is moved to the front of the child's PATH, each entry keeping
					// its case. Example: libs "C:\P\libs", PATH "C:\Win;C:\P\libs;C:\x"
					// becomes "C:\Win;;C:\x", then "C:\Win;C:\x", then "C:\P\libs;C:\Win;C:\x".
					string appPath = this.GetEnvironmentVariables();
					// Reading EnvironmentVariables copies this process's environment into
					// StartInfo, so the PATH change affects only the child.
					string pathEnv = setup.StartInfo.EnvironmentVariables["PATH"];
					if(pathEnv.IndexOf(appPath)>=0)
					{
						pathEnv=pathEnv.Replace(appPath,"");
					}
					if(pathEnv.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf(";;")>=0)
					{
						pathEnv=pathEnv.Replace(";;",";");
					}
					appPath=appPath+Path.PathSeparator+pathEnv;
					//così sposta a inizio
					setup.StartInfo.EnvironmentVariables.Remove("PATH");

					setup.StartInfo.EnvironmentVariables.Add("PATH",appPath);
					
					// WaitForExit blocks the UI thread until the installer ends; callers set the
					// wait label and cursor beforehand.
					setup.Start();
					setup.WaitForExit();
					int exitValue = (sbyte)setup.ExitCode; // Unix: the exit code comes back as its low byte
					logFile.WriteLine();
					logFile.WriteLine("<2> Process exit code: {0}",setup.ExitCode);
					logFile.WriteLine("----------------------------------------------");
                    logFile.WriteLine();
					return exitValue;
				}
                // Outside automatic internet-upgrade mode a missing file prompts for the media. On
                // Retry with a drive found, the path is rebuilt as the drive plus its tail from
                // "extprg" onward, and this method recurses once. Cancel returns -1000.
                if(mod_manuale && mod_internet_upgrade || !mod_internet_upgrade)
				{
					string warning = _resourcemgr.GetString( "Msgbx_msg1" );;
					string warning2 = _resourcemgr.GetString( "Msgbx_msg8" );
					int ret=-1000;
					while((MessageBox.Show(this,warning,warning2,MessageBoxButtons.RetryCancel,MessageBoxIcon.Error))==DialogResult.Retry)
					{
						cdRom = findCD();
						if(cdRom!=null&&cdRom!="")
						{
							int startIndex=setup.StartInfo.FileName.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf("extprg");
							setup.StartInfo.FileName=cdRom + "/" + setup.StartInfo.FileName.Remove(0,startIndex);
							ret=this.runProcess(setup);
							break;
						}
					}
					this.label1.Enabled=true;
					if(isPegasoMobile() || isAxone3())
					{
						this.label2.Enabled=false;
					}
					return ret;
				}
				else
				{
					// Automatic internet-upgrade mode treats a missing file as skipped.
					return -1000;
				}
			}
			catch(Exception e)
			{
				logFile.WriteLine();
				logFile.WriteLine("<11> The following exception was raised: {0}", e.Message);
				logFile.WriteLine("----------------------------------------------");
				logFile.WriteLine();
				return -1;
			}
		}

		/// <summary>
		/// Picks an install strategy from the program path: the reader marker, the unpacker,
		/// haspdinst, uplang, aligner, or anything else. Each branch updates the item and the app's
		/// stato in setting.xml, then restores the window.
		/// </summary>
		public void launchAppAndWait(string applicationPath, string param, string nuovoStato,SetupItem appCtrl,string caption,string versioneAggiornamento)
		{	
			logFile.WriteLine("launchAppAndWait ->"+applicationPath.ToUpper(Thread.CurrentThread.CurrentUICulture));
			// LastIndexOf(...) > 0 skips a match at position 0; any later, case-sensitive
			// occurrence takes this branch.
			if(applicationPath.LastIndexOf("Acrobat")>0)//Se applicazione == Acrobat_Reader
			{
				launchAcrobatReaderSetup(applicationPath, param, nuovoStato,ref appCtrl,caption,versioneAggiornamento);
				this.WindowState = FormWindowState.Normal;
				this.TopMost = true;
				this.TopMost=false;
			}
			else
			{
				if(applicationPath.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf("tarunpack.exe")>=0)
				{
					// Arguments are the quoted source and destination. With INSTALLDIR "C:/P":
					// internet-upgrade mode gives "C:/P/tmp" and "C:/P" plus -bkp; DVD mode gives
					// "C:/P/tmp/CAR" and "C:/P/bancadati" plus -bkp; otherwise the drive and
					// "C:/P/bancadati".
					string destPath = INSTALLDIR+@"/bancadati";
					if(mod_internet_upgrade)
					{
						destPath = INSTALLDIR; //aggiorna a partire da Program Files
						param = "\""+INSTALLDIR+IUPGRADE+"\" \""+destPath+"\"" +" -bkp";
					}
					else if(mod_internet_DVD)
					{
                        param = "\"" + INSTALLDIR + IUPGRADE + @"/" + getCategoryJalvefen() + "\" \"" + destPath + "\"" + " -bkp";
					}
					else
					{
						param = "\""+findCD()+"\" \""+destPath+"\""; //aggiorna a partire da CD_ROM
					}
					// The item passed on is looked up by caption rather than taken from the
					// appCtrl argument.
					UnpackAppAndWait(applicationPath,param,"1",this.getAppCtrl(caption),caption,versioneAggiornamento);
					this.WindowState = FormWindowState.Normal;
					this.TopMost = true;
					this.TopMost=false;

				}
				else if(applicationPath.ToLower(Thread.CurrentThread.CurrentUICulture).EndsWith("haspdinst.exe"))
				{
					try
					{
						this.labelAttendere.Visible=true;
						this.Refresh();
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						Process setup = new Process();
                        // On OS major versions above 5 a sibling setup in the same folder runs
                        // quietly instead: the last 13 characters, the length of "haspdinst.exe",
                        // are cut and the other name appended.
                        if (System.Environment.OSVersion.Version.Major > 5)
                        {
					        setup.StartInfo.FileName = applicationPath.Remove(applicationPath.Length-"haspdinst.exe".Length)+"haspusersetup.exe";
                            setup.StartInfo.Arguments = "/quiet";
						}
						else
						{
							setup.StartInfo.FileName = applicationPath;
							setup.StartInfo.Arguments = param;
						}
						setup.StartInfo.UseShellExecute=false;
						this.runProcess(setup);
						this.WindowState = FormWindowState.Normal;
						this.TopMost = true;
						this.TopMost=false;

						this.Cursor = System.Windows.Forms.Cursors.Default;
						this.labelAttendere.Visible=false;
						// Marked installed whatever the exit code; automatic runs on the other
						// platforms then prompt the user.
						cambiaStato(applicationPath,"2");					
						WriteReg(PATHIDC3.Replace("PathInstallIDC3","application"),caption,versioneAggiornamento);
						appCtrl.Installed = true;
						this.Refresh();
						if(!this.mod_manuale)
						{
							if(!isAxone3() && !isPegasoMobile())
							{
								MyMessageBox msgbx = new MyMessageBox();
								string msg = _resourcemgr.GetString( "Msgbx_inserireHASP" );
								msgbx.setMessage(msg);
								msgbx.pictureBox2.Image = this.imageList2.Images[1];
								msgbx.ShowDialog();
							}
						}
					}
					catch(System.Exception e)
					{	
						MessageBox.Show("launchAppAndWait "+e.Message);
					}
				}
				else if(applicationPath.ToLower(Thread.CurrentThread.CurrentUICulture).EndsWith("uplang.exe"))
				{
					if(this.mod_manuale && !isAxone3() && !isPegasoMobile())
					{
						string msg = _resourcemgr.GetString( "Msgbx_inserireHASP" );
						MessageBox.Show(this,msg,"SetupLauncher",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						this.Refresh();
						System.Threading.Thread.Sleep(2000);
					}
					string fileID = "";
					// The id file must be reachable under the chosen source, because uplang's
					// version and product come from it.
					if(mod_internet_upgrade)
					{
						CDPath = INSTALLDIR + IUPGRADE;
					}
					else
					{
						CDPath = this.findCD();
					}
					fileID = CDPath +id_IDC3;
					if(File.Exists(fileID))
					{
						try
						{
							XmlDocument commonInput = new XmlDocument();
							commonInput.Load(fileID);
							logFile.WriteLine("Load(fileID)");
							this.labelAttendere.Visible=true;
							this.Refresh();
							this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
							DirectoryInfo currentDir = new DirectoryInfo(Application.StartupPath);
							string uplangPath = currentDir.Parent.Parent.FullName + @"/uplang/uplang.exe";
							Process setup = new Process();
							setup.StartInfo.FileName = uplangPath;
							setup.StartInfo.UseShellExecute=false;
							string strLang=this.commonConfig.SelectSingleNode("//language").Attributes["ISOname"].InnerText;
							string strVersConsole=commonInput.SelectSingleNode("//version").Attributes["vers"].InnerText;
							string strIdp=commonInput.SelectSingleNode("//product").Attributes["idp"].InnerText;
							// Internet modes pass a quoted filesystem folder ending in /LP plus
							// -bkp; the removable-media case passes only -removable. Every variant
							// adds version, language, product and the quoted INSTALLDIR.
							if(mod_internet_upgrade)
							{
								setup.StartInfo.Arguments=@"-filesystem="+'"'+INSTALLDIR + IUPGRADE+@"/LP"+'"'+" -version="+strVersConsole+" -lang="+strLang+" -product="+strIdp+ " "+'"'+ INSTALLDIR+'"'+ @" -bkp";
								logFile.WriteLine("UPLANG Arguments=" + setup.StartInfo.Arguments);
							}
							else if(mod_internet_DVD)
							{
								setup.StartInfo.Arguments=@"-filesystem="+'"'+CDPath+@"/LP"+'"'+" -version="+strVersConsole+" -lang="+strLang+" -product="+strIdp+ " "+'"'+ INSTALLDIR+'"'+ @" -bkp";
								logFile.WriteLine("UPLANG Arguments=" + setup.StartInfo.Arguments);
							}
							else
							{
								setup.StartInfo.Arguments=@"-removable" +" -version="+strVersConsole+" -lang="+strLang+" -product="+strIdp+ " "+'"'+ INSTALLDIR+'"';
							}
							if(File.Exists(uplangPath))
							{
								int exitValue = this.runProcess(setup);
								this.WindowState = FormWindowState.Normal;
                                this.TopMost = true;
								this.TopMost = false;
								logFile.WriteLine("chiamata a setup.ExitCode");
								// -1000 counts as installed. Other negative codes show an error
								// and leave the state alone. 0 marks success and sets UplangOK.
								// Positive codes change nothing.
								if(exitValue==-1000)
								{
									this.cambiaStato(applicationPath,"2");
									appCtrl.Installed = true;
								}
								if(exitValue < 0 && exitValue!=-1000)							
								{
									UplangOK = false;
									MessageBox.Show(this,"UPLANG ERROR: " + exitValue.ToString(),"SetupLauncher",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
								else if(exitValue == 0 )
								{
									UplangOK = true;
                                    cambiaStato(applicationPath, "2");
									appCtrl.Installed = true;
									this.Refresh();
								}
							}
							else
							{
								logFile.WriteLine("Impossible to find the file: " + uplangPath);
							}
							this.Cursor = System.Windows.Forms.Cursors.Default;
							this.labelAttendere.Visible=false;
						}
						catch(Exception e)
						{
							MessageBox.Show(e.ToString());
						}
					}
					else
					{
						if(mod_internet_upgrade || mod_internet_DVD)
						{      
							MessageBox.Show("id file not found");
						}
						else
						{
							string warning = _resourcemgr.GetString( "Msgbx_msg1" );;
							string warning2 = _resourcemgr.GetString( "Msgbx_msg8" );
							// Retry repeats until the id file appears on a found drive or the user
							// cancels; uplang is not relaunched here.
							while((MessageBox.Show(this,warning,warning2,MessageBoxButtons.RetryCancel,MessageBoxIcon.Error))==DialogResult.Retry && !File.Exists(this.findCD() + id_IDC3))
							{
								CDPath = this.findCD();
							}
							this.label1.Enabled=true;
							if(isPegasoMobile() || isAxone3())
							{
								this.label2.Enabled=false;
							}
						}
						UplangOK = false;
					}
				}
				else if(applicationPath.ToLower(Thread.CurrentThread.CurrentUICulture).EndsWith("aligner.exe"))
				{
					string fileID = "";
					if(mod_internet_upgrade)
					{
						CDPath = INSTALLDIR + IUPGRADE;
					}
					else
					{
						CDPath = this.findCD();
					}
					fileID = CDPath +id_IDC3;
					// The aligner runs from its own folder. In internet-upgrade mode its source is
					// the upper-cased category folder under INSTALLDIR + IUPGRADE, otherwise the
					// idc3 folder beside it; the target is always INSTALLDIR's parent.
					if(File.Exists(fileID))
					{
						try
						{
							XmlDocument commonIDC = new XmlDocument();
							commonIDC.Load(fileID);
							logFile.WriteLine("Load(fileID)");
							this.labelAttendere.Visible=true;
							this.Refresh();
							this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
							Process setup = new Process();
							setup.StartInfo.UseShellExecute=false;
							setup.StartInfo.FileName = applicationPath;
							FileInfo info = new FileInfo(applicationPath);
							setup.StartInfo.WorkingDirectory=info.DirectoryName;
							if(mod_internet_upgrade)
							{
								setup.StartInfo.Arguments = @"-source "+'"'+INSTALLDIR+IUPGRADE + @"/" + getCategoryJalvefen()+'"'+" -target "+'"'+ (new DirectoryInfo(INSTALLDIR).Parent.FullName) +'"';
							}
							else
							{
								setup.StartInfo.Arguments = @"-source "+'"'+info.DirectoryName+@"/idc3"+'"'+" -target "+'"'+ (new DirectoryInfo(INSTALLDIR).Parent.FullName) +'"';
							}
							
							this.runProcess(setup);
							this.WindowState = FormWindowState.Normal;
                            this.TopMost = true;
							this.TopMost=false;
							// Marked installed regardless of the exit code.
							cambiaStato(applicationPath,"2");
							appCtrl.Installed = true;
							this.Refresh();
							this.Cursor = System.Windows.Forms.Cursors.Default;
							this.labelAttendere.Visible=false;
						}
						catch(Exception e)
						{
							MessageBox.Show(e.ToString());
						}
					}
					else if(mod_internet_upgrade || mod_internet_DVD)
					{      
						MessageBox.Show("id file not found");
					}
					else
					{
						string warning = _resourcemgr.GetString( "Msgbx_msg1" );;
						string warning2 = _resourcemgr.GetString( "Msgbx_msg8" );
						while((MessageBox.Show(this,warning,warning2,MessageBoxButtons.RetryCancel,MessageBoxIcon.Error))==DialogResult.Retry && !File.Exists(this.findCD() + id_IDC3))
						{
							CDPath = this.findCD();
						}
						this.label1.Enabled=true;
						if(isPegasoMobile() || isAxone3())
						{
							this.label2.Enabled=false;
						}
					}

					// Whether or not the aligner ran, fixsettings runs if it and both settings
					// files exist, receiving the quoted current and .new paths. A negative exit
					// shows an error and opens fixsettings.log in Notepad if the log exists.
					DirectoryInfo currentDir = new DirectoryInfo(Application.StartupPath);
					string pathToSetting = currentDir.Parent.Parent.Parent.FullName + @"/bancadati/settings.ini";
					string pathToSettingNew = currentDir.Parent.Parent.Parent.FullName + @"/bancadati/settings.ini.new";
					string pathToFixsettings = currentDir.Parent.FullName + @"/fixsettings.exe";
					if(File.Exists(pathToFixsettings) && File.Exists(pathToSettingNew) && File.Exists(pathToSetting))
					{
						Process fixsettings = new Process();
						fixsettings.StartInfo.FileName = pathToFixsettings;
						fixsettings.StartInfo.Arguments = "\""+pathToSetting+"\""+" "+"\""+pathToSettingNew+"\"";
                        fixsettings.StartInfo.UseShellExecute = false;
						fixsettings.StartInfo.WorkingDirectory = currentDir.Parent.FullName;
						logFile.WriteLine("runProcess->"+fixsettings.StartInfo.FileName+" param="+fixsettings.StartInfo.Arguments);
						fixsettings.Start();
						fixsettings.WaitForExit();
						logFile.WriteLine("Fixsettings.exe terminato");
						this.WindowState = FormWindowState.Normal;
						this.TopMost = true;
						this.TopMost=false;
						int exitValue = (sbyte)fixsettings.ExitCode; // Unix: the exit code comes back as its low byte
						if(exitValue<0)
						{
							MessageBox.Show(this,"Error "+exitValue.ToString()+": fixsettings.exe","fixsettings",MessageBoxButtons.OK,MessageBoxIcon.Error);
							if(File.Exists(currentDir.Parent.FullName+@"/fixsettings.log"))
							{
								Process notepad = new Process();
								notepad.StartInfo.FileName="notepad";
								notepad.StartInfo.Arguments = currentDir.Parent.FullName+@"/fixsettings.log";
								notepad.Start();
							}
						}
						logFile.WriteLine("<2> Process exit code: {0}",exitValue.ToString());
					}
					else
					{
						logFile.WriteLine("Impossibile lanciare fixsettings.exe");
						logFile.WriteLine("pathToSetting = "+pathToSetting);
						logFile.WriteLine("pathToSettingNew = "+pathToSettingNew);
						logFile.WriteLine("pathToFixsettings = "+pathToFixsettings);
					}

					this.WindowState = FormWindowState.Normal;
					this.TopMost = true;
					this.TopMost=false;
				}
				else
				{
					try
					{
						this.labelAttendere.Visible=true;
						this.Refresh();
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						Process setup1 = new Process();
						setup1.StartInfo.FileName = applicationPath;
						setup1.StartInfo.UseShellExecute=false;
						// The recorded path is only a marker here. The driver installer actually
						// run comes from INSTALLDIR's Common folder: a setup program on the two
						// embedded platforms, DPInst elsewhere.
						if(applicationPath.LastIndexOf("DPInst.exe")>=0)
						{
							if(isPegasoMobile() || isAxone3()) 
							{
								string pathUSB_setup = INSTALLDIR + @"/Common/USB_setup/Setup.exe";
								if(File.Exists(pathUSB_setup))
								{
									setup1.StartInfo.FileName = pathUSB_setup;
									logFile.WriteLine("lancio USB DRIVER su XP EMBEDDED");
									runProcess(setup1);
									this.WindowState = FormWindowState.Normal;
									this.TopMost = true;
									this.TopMost=false;
									this.Cursor = System.Windows.Forms.Cursors.Default;
									this.labelAttendere.Visible=false;
									cambiaStato(applicationPath,"2");
									WriteReg(PATHIDC3.Replace("PathInstallIDC3","application"),caption,versioneAggiornamento);	
									appCtrl.Installed = true;
								}
								else
								{
									logFile.WriteLine("ERRORE: lancio USB DRIVER su XP EMBEDDED");
									logFile.WriteLine("File inesistente: "+pathUSB_setup);
									MessageBox.Show(this,"Error: File not found "+pathUSB_setup, "XP EMBEDDED USB DRIVER",MessageBoxButtons.OK,MessageBoxIcon.Error);
									this.WindowState = FormWindowState.Normal;
									this.TopMost = true;
									this.TopMost=false;
									this.Cursor = System.Windows.Forms.Cursors.Default;
									this.labelAttendere.Visible=false;
									// A missing driver installer resets the app to "0", so the
									// next pass offers it again.
									cambiaStato(applicationPath,"0");
									WriteReg(PATHIDC3.Replace("PathInstallIDC3","application"),caption,versioneAggiornamento);	
									appCtrl.Installed = false;
								}
								
							}
							else
							{
								string pathUSB = INSTALLDIR + @"/Common/USB_inst/DPInst.exe";
								if(File.Exists(pathUSB))
								{
									logFile.WriteLine("lancio DPinst");
									setup1.StartInfo.FileName = pathUSB;
									// Appends the current UI culture's LCID after /L, e.g. param
									// "/q" with LCID 1040 gives "/q /L 1040".
									setup1.StartInfo.Arguments = param + " /L " + Thread.CurrentThread.CurrentUICulture.LCID.ToString();
									runProcess(setup1);
									this.WindowState = FormWindowState.Normal;
									this.TopMost = true;
									this.TopMost=false;
									this.Cursor = System.Windows.Forms.Cursors.Default;
									this.labelAttendere.Visible=false;
									cambiaStato(applicationPath,"2");
									WriteReg(PATHIDC3.Replace("PathInstallIDC3","application"),caption,versioneAggiornamento);	
									appCtrl.Installed = true;
								}
								else
								{
									logFile.WriteLine("ERRORE: lancio dpinst.exe");
									logFile.WriteLine("File inesistente: "+pathUSB);
									MessageBox.Show(this,"Error: File not found "+pathUSB, "dpinst.exe",MessageBoxButtons.OK,MessageBoxIcon.Error);
									this.WindowState = FormWindowState.Normal;
									this.TopMost = true;
									this.TopMost=false;
									this.Cursor = System.Windows.Forms.Cursors.Default;
									this.labelAttendere.Visible=false;
									cambiaStato(applicationPath,"0");
									WriteReg(PATHIDC3.Replace("PathInstallIDC3","application"),caption,versioneAggiornamento);	
									appCtrl.Installed = false;
								}
							}
						}
						else
						{
							setup1.StartInfo.Arguments = param;
							int exitValue = runProcess(setup1);
							this.WindowState = FormWindowState.Normal;
                            this.TopMost = true;
							this.TopMost=false;
							this.Cursor = System.Windows.Forms.Cursors.Default;
							this.labelAttendere.Visible=false;
							// A run that failed (-1) or ended with an error code leaves the app at
							// "1" (error), to be run again; -1000 (skipped) counts as done.
							if(exitValue != 0 && exitValue != -1000)
							{
								cambiaStato(applicationPath,"1");
								appCtrl.Installed = false;
							}
							else
							{
								cambiaStato(applicationPath,"2");
								WriteReg(PATHIDC3.Replace("PathInstallIDC3","application"),caption,versioneAggiornamento);	
								appCtrl.Installed = true;
							}
						}
						this.Refresh();
					}
					catch(System.Exception e)
					{	
						MessageBox.Show(applicationPath+": "+e.Message);
					}
				}
			}
		}

		/// <summary>
		/// Returns the startup folder's grandparent name in upper case, e.g. "Car" gives "CAR"; it
		/// names the category folder under INSTALLDIR + IUPGRADE.
		/// </summary>
		private string getCategoryJalvefen()
		{
			DirectoryInfo dirInfo = new DirectoryInfo(Application.StartupPath);
			return dirInfo.Parent.Parent.Name.ToUpper(Thread.CurrentThread.CurrentUICulture);
		}

		/// <summary>
		/// Sets the stato of the app whose name attribute equals applicationPath exactly, then
		/// saves. The path must match the stored name as rewritten by setCDpathOnXML, or
		/// SelectSingleNode returns null and the next line throws.
		/// </summary>
		private void cambiaStato(string applicationPath, string nuovoStato)
		{
			// seleziono il nodo di app che mi interessa e ne cambio lo stato
			XmlNode confNode = setting.SelectSingleNode("//applicazioni/app[@name=\""+applicationPath+"\"]");
			confNode.Attributes["stato"].InnerText = nuovoStato;
			setting.Save(pathXML);
		}

		/// <summary>
		/// Creates or opens the key under HKLM and stores Value under the upper-cased name;
		/// getCurrentVersionOf still finds it by caption because registry value names ignore case.
		/// </summary>
		public bool WriteReg(string path, string KeyName,Object Value)
		{
            try
			{
				Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
				Microsoft.Win32.RegistryKey key = rk.CreateSubKey(path);
                key.SetValue(KeyName.ToUpper(Thread.CurrentThread.CurrentUICulture),Value);

				return true;
			}
			catch(System.Exception e)
			{
				MessageBox.Show("WriteReg"+e.ToString());
				return false;
			}
		}

		/// <summary>
		/// The two embedded platforms use the current user's Startup folder, others the all-users
		/// one; any failure shows the error and returns "".
		/// </summary>
		public  string GetStartupFolder()
        {
            try
            {
                string value;
                if (isAxone3() || isPegasoMobile())
                {
                    Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser;
                    value = rKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").GetValue("Startup").ToString();
                }
                else
                {
                    Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.LocalMachine;
                    value = rKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").GetValue("Common Startup").ToString();
                }
                return value;
            }
            catch (Exception e)
            {
                MessageBox.Show("GetStartupFolder: " + e.ToString());
                return "";
            }
        }

		/// <summary>
		/// Writes the integer 1, stored as a DWORD, under the same subkey in both HKLM and HKCU.
		/// </summary>
		public bool WriteAcrobatReg()
		{
			try
			{
				string subKey ="SOFTWARE\\ADOBE\\ACROBAT READER\\5.0\\ADOBEVIEWER";  
				string keyName ="EULA";   
				int value=1;
				Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
				Microsoft.Win32.RegistryKey key1 = rk.CreateSubKey(subKey);
				key1.SetValue(keyName,value);

				Microsoft.Win32.RegistryKey rk2 = Microsoft.Win32.Registry.CurrentUser;
				Microsoft.Win32.RegistryKey key2 = rk2.CreateSubKey(subKey);
				key2.SetValue(keyName,value);

				return true;
			}
			catch(System.Exception e)
			{
				MessageBox.Show("WriteAcrobatReg"+e.ToString());
				return false;
			}
		}

		/// <summary>
		/// Removes the named value from HKLM RunOnce, which CreateSubKey opens or creates; a
		/// missing value makes DeleteValue throw, so the method returns false.
		/// </summary>
		public bool DeleteRegKey(string KeyName)
		{
			try
			{
				Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
				Microsoft.Win32.RegistryKey subKey = rk.CreateSubKey("SOFTWARE\\MICROSOFT\\WINDOWS\\CURRENTVERSION\\RUNONCE");
				if(subKey == null)
				{
					return true;
				}
				subKey.DeleteValue(KeyName);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Start button. It removes the rmp.lnk startup link only if uplang succeeded in this
		/// session, launches start.exe from INSTALLDIR/bancadati with the libraries folder first on
		/// its PATH, and closes the form.
		/// </summary>
		private void label1_Click(object sender, System.EventArgs e)
		{
			logFile.WriteLine("CLICK START");
			string tim_path = PATH_TO_STARTUPFOLDER + @"/rmp.lnk";		
			bool exists_tim_link = System.IO.File.Exists(tim_path);
			if(exists_tim_link && UplangOK)
			{
				System.IO.File.Delete(tim_path);
				logFile.WriteLine("Rimozione link esecuzione automatica RMP:"+tim_path);
			}

			Process nextStart = new Process();
			string pathEXE = INSTALLDIR + @"/bancadati";			
			nextStart.StartInfo.FileName = pathEXE+@"/start.exe";
			logFile.WriteLine("CLICK START: setup.StartInfo.FileName = "+nextStart.StartInfo.FileName);
			nextStart.StartInfo.WorkingDirectory = pathEXE;
			nextStart.StartInfo.UseShellExecute=false;
			string appPath = this.GetEnvironmentVariables();
			string pathEnv = nextStart.StartInfo.EnvironmentVariables["PATH"];
			// Same PATH reordering as in runProcess: the libraries folder is removed from its old
			// place and put first.
			if(pathEnv.IndexOf(appPath)>=0)
			{
				pathEnv=pathEnv.Replace(appPath,"");
			}
			if(pathEnv.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf(";;")>=0)
			{
				pathEnv=pathEnv.Replace(";;",";");
			}
			appPath=appPath+Path.PathSeparator+pathEnv;
			//così sposta a inizio
			nextStart.StartInfo.EnvironmentVariables.Remove("PATH");
			nextStart.StartInfo.EnvironmentVariables.Add("PATH",appPath);
			try
			{
                if (isPC())
                {
                    //se pc mostro il messaggio per la riattivazione dell'antivirus
                    string msg = _resourcemgr.GetString("IDS_RIATTIVA_ANTIV");
                    MessageBox.Show(this, msg, "Software Required installation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                nextStart.Start();
				// Close raises Closed, which clears the Run entry.
				this.Close();
			}
			catch(System.Exception ex)
			{
				MessageBox.Show("label1_Click" + ex.ToString());
			}
		}	

		private void MainForm_Activated(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Exit button: the same link removal and PC notice as Start, but nothing is launched.
		/// </summary>
		private void label2_Click(object sender, System.EventArgs e)
		{
			string tim_path = PATH_TO_STARTUPFOLDER + @"/rmp.lnk";		
			bool exists_tim_link = System.IO.File.Exists(tim_path);
			if(exists_tim_link && UplangOK)
			{
				System.IO.File.Delete(tim_path);
				logFile.WriteLine("Rimozione link esecuzione automatica RMP:"+tim_path);
			}
            if (isPC())
            {
                //se pc mostro il messaggio per l'avvio dell'antivirus
                string msg = _resourcemgr.GetString("IDS_RIATTIVA_ANTIV");
                MessageBox.Show(this, msg, "Software Required installation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.Close();
		}

		/// <summary>
		/// Reads the Platform value under PATHIDC3. If that key is missing, PATHIDC3 is replaced
		/// for good by a fixed fallback key, which also changes the key that WriteReg later derives
		/// from it. Platform "0" means true; any error, such as no key or no value, gives false.
		/// </summary>
		private bool isAxone3()
		{
			try
			{
				Microsoft.Win32.RegistryKey rk1;
				Microsoft.Win32.RegistryKey local = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,Microsoft.Win32.RegistryView.Default);
				rk1 = local.OpenSubKey(PATHIDC3);
				if(rk1 == null)
				{
					PATHIDC3 = @"Software\Welravio\PathInstallIDC3";
					rk1 = local.OpenSubKey(PATHIDC3);
				}
				string [] subkeys = rk1.GetSubKeyNames();
				string [] keys = rk1.GetValueNames();
				string pl = rk1.GetValue("Platform").ToString().ToLower(Thread.CurrentThread.CurrentUICulture);
				if(pl.Trim()=="0")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Same lookup as isAxone3, including the permanent fallback; true only for Platform "2".
		/// </summary>
		private bool isPC()
		{
			try
			{
				Microsoft.Win32.RegistryKey rk1;
				Microsoft.Win32.RegistryKey local = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,Microsoft.Win32.RegistryView.Default);
				rk1 = local.OpenSubKey(PATHIDC3);
				if(rk1 == null)
				{
					PATHIDC3 = @"Software\Welravio\PathInstallIDC3";
					rk1 = local.OpenSubKey(PATHIDC3);
				}
				string [] subkeys = rk1.GetSubKeyNames();
				string [] keys = rk1.GetValueNames();
				string pl = rk1.GetValue("Platform").ToString().ToLower(Thread.CurrentThread.CurrentUICulture);
				if(pl.Trim()=="2")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Same lookup; true for Platform "1" or "4" after trimming.
		/// </summary>
		private bool isPegasoMobile()
		{
			try
			{
				Microsoft.Win32.RegistryKey rk1;
				Microsoft.Win32.RegistryKey local = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,Microsoft.Win32.RegistryView.Default);
				rk1 = local.OpenSubKey(PATHIDC3);
				if(rk1 == null)
				{
					PATHIDC3 = @"Software\Welravio\PathInstallIDC3";
					rk1 = local.OpenSubKey(PATHIDC3);
				}
				string [] subkeys = rk1.GetSubKeyNames();
				string [] keys = rk1.GetValueNames();
				string pl = rk1.GetValue("Platform").ToString().ToLower(Thread.CurrentThread.CurrentUICulture);
				if(pl.Trim()=="1" || pl.Trim()=="4")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Same lookup; true only for Platform "3".
		/// </summary>
		private bool isPegasoExpander()
		{
			try
			{
				Microsoft.Win32.RegistryKey rk1;
				Microsoft.Win32.RegistryKey local = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,Microsoft.Win32.RegistryView.Default);
				rk1 = local.OpenSubKey(PATHIDC3);
				if(rk1 == null)
				{
					PATHIDC3 = @"Software\Welravio\PathInstallIDC3";
					rk1 = local.OpenSubKey(PATHIDC3);
				}
				string [] subkeys = rk1.GetSubKeyNames();
				string [] keys = rk1.GetValueNames();
				string pl = rk1.GetValue("Platform").ToString().ToLower(Thread.CurrentThread.CurrentUICulture);
				if(pl.Trim()=="3" )
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// True when HKLM holds PATHIDC3APPLICATION; start() takes that as an existing installation
		/// and compares driver versions.
		/// </summary>
		private bool Upgrade()
		{
			Microsoft.Win32.RegistryKey rk =Microsoft.Win32.Registry.LocalMachine;
			Microsoft.Win32.RegistryKey subkey = rk.OpenSubKey(PATHIDC3APPLICATION);
			if(subkey != null)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns the value of the "application key" in the registry
		/// </summary>
		/// <returns></returns>
		private string getCurrentVersionOf(string caption)
		{
			Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
			Microsoft.Win32.RegistryKey subkey = rk.OpenSubKey(PATHIDC3APPLICATION);
			try
			{
				// A missing key or value throws on the null and returns "0", which compares lower
				// than any version starting with a higher digit.
				string ret= subkey.GetValue(caption).ToString();
				return ret;
			}
			catch
			{
				return "0";
			}
		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			xmlLoaded = this.loadXML();
		}

		/// <summary>
		/// Runs on every close path, the Start and Exit buttons included.
		/// </summary>
		private void MainForm_Closed(object sender, System.EventArgs e)
		{
			this.DeleteMSXMLfromRunonce();
		}

		/// <summary>
		/// Deletes the MSXML3_KeyName value from the HKLM Run key, not RunOnce; throwOnMissing
		/// makes an absent value return false.
		/// </summary>
		private bool DeleteMSXMLfromRunonce()
		{
			try
			{
				Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
				Microsoft.Win32.RegistryKey subKey = rk.CreateSubKey("SOFTWARE\\MICROSOFT\\WINDOWS\\CURRENTVERSION\\RUN");
				if(subKey == null)
				{
					return true;
				}
				subKey.DeleteValue(MSXML3_KeyName,true);
				return true;
			}
			catch
			{
				return false;
			}
		}

		private void labelTitolo_Click(object sender, System.EventArgs e)
		{
		}

		private void MainForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}//end MainForm_KeyDown

		/// <summary>
		/// Manual-mode path: the clicked SetupItem supplies the program data that loadSetupList
		/// stored in it.
		/// </summary>
		private void appCtrl_avviaApplicazione(object sender, string prgName, string prgParam, string stato, SetupItem currentBtn, string prgCaption, string prgVersion)
		{	
			this.launchAppAndWait(prgName,prgParam,stato,currentBtn ,prgCaption, prgVersion);
		}

		/// <summary>
		/// Returns the libraries folder under INSTALLDIR's parent, choosing between the two folder
		/// names by a marker in the lower-cased startup path. For example, INSTALLDIR "C:/P/App"
		/// without the marker gives "C:/P/libs".
		/// </summary>
		private string GetEnvironmentVariables()
		{
            if (Application.StartupPath.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf("jalvefen s.p.a") >= 0)
            {
                return new DirectoryInfo(INSTALLDIR).Parent.FullName +IDC3LIBS;
			}
			else
			{
                return new DirectoryInfo(INSTALLDIR).Parent.FullName + NON_JALVEFEN_IDC3LIBS;
            }
		}
		/// <summary>
		/// Same startup-path test as GetEnvironmentVariables, returned as the first loghi member
		/// when the marker is present and the second otherwise.
		/// </summary>
		private int GetLogo()
		{
            if (Application.StartupPath.ToLower(Thread.CurrentThread.CurrentUICulture).IndexOf("jalvefen s.p.a") >= 0)
            {
                return (int)MainForm.loghi.Jalvefen;
			}
			else
			{
                return (int)MainForm.loghi.Altri;
			}
		}
		/// <summary>
		/// Only compared, as an int, against GetLogo's result in start().
		/// </summary>
		public enum loghi
		{
			Jalvefen,
			Altri
		}
	}//end class 
}//end Namespace
