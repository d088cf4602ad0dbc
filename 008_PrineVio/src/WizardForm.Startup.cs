/*
 * Builds and starts the configuration wizard window. The constructor sets up trace logging, loads
 * the XML configuration files, picks the UI language, detects the platform from the registry,
 * sizes the form, enables product check boxes by install folder and logo, then localizes the
 * controls and sets the header images. The Load handler then shows the loading dialog, creates the
 * per-area configuration helpers and loads the user products for the detected platform. Helper
 * methods read selection state from productImg arrays, find wizard pages by name or by position in
 * the sequence, and copy language and customer data between the wizard settings, the shared common
 * config and an earlier car-folder config. INSTALLDIR must be read before any XML path is built,
 * and commmonConfigXML must be loaded before the language is chosen.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Management;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using PrineVio.Configurations;
using Microsoft.Win32;



namespace PrineVio
{
	/// <summary>
	/// Summary description for WizardForm.
	/// </summary>
	public partial class WizardForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Designer-created components are released only on explicit disposal; the base call runs
		/// in both cases so the form itself is always released.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            
			   if (components != null) 
			   {
			       components.Dispose();
			   }
			base.Dispose( disposing );
		}


		/// <summary>
		/// ShowDialog is modal, so this method returns only after the LoadingForm window is closed.
		/// </summary>
		public void startLoading()
		{
            LoadingForm loadedWin = new LoadingForm();
            loadedWin.ShowDialog();
		}

        public bool IMPOSTAZIONE_MANUALE_COM_BT_ANNULLATA = false;
        public bool pictureBox6_MOUSEOVER = false;

		/// <summary>
		/// Holds the value from getCategory; -1 is also what getCategory returns when the startup
		/// folder is under none of the car, truck or bike folders.
		/// </summary>
		private int currentCategory = -1;
        /// <summary>
        /// Stays -1 until the constructor parses brandy.GetID() as hexadecimal.
        /// </summary>
        public   int currentLogo = -1;

        public IDprodotti idProdMgr = new IDprodotti();

        public bool modedebug = false;


        int configCorrente = 0;

		uint LOCALE_SLANGUAGE = 0x00000002;  // localized name of language
        uint LOCALE_SISO3166CTRYNAME = 0x0000005A; // iso abbreviated country name
        uint LOCALE_SENGCOUNTRY = 0x00001002;  // english name of country
        uint LOCALE_SCOUNTRY = 0x00000006;  // localized name of country
        uint LOCALE_NOUSEROVERRIDE = 0x80000000;
        uint LOCALE_USE_CP_ACP = 0x40000000;

        public bool TXB_BTalreadyConfig = false;
        public bool TXT_BTalreadyConfig = false;
        public bool RC3_BTalreadyConfig = false;
        public bool NMB_BTalreadyConfig = false;
        public bool TBX_Autodia_BTalreadyConfig = false;
        public bool TBX_Misure_BTalreadyConfig = false;
        public bool TBX_Battery_BTalreadyConfig = false;
        public bool TBX_Tnet_BTalreadyConfig = false;
        public bool GBX_BTalreadyConfig = false;
        public bool DSM_BTalreadyConfig = false;
        public bool NWL_BTalreadyConfig = false;

        DeviceInfo dev = new DeviceInfo();

        public bool LangSelected    = false;

		public bool QUICKMODE	    = false;
		public bool WIZARDMODE		= true;

        private bool ExecDiscover = false;

		public WizardForm()
		{

			// A FileInfo turns into the path it was built from when joined to a string, so
			// debugFile becomes the startup folder followed by "/wizard.debug".
			FileInfo fi1 = new FileInfo(Application.StartupPath);
			string debugFile = fi1 + "/wizard.debug";

			// Deleting the old file first means the trace file holds only this run's output.
			if (File.Exists(debugFile))
			{
				File.Delete(debugFile);
			}
			TextWriterTraceListener myListener = new TextWriterTraceListener(debugFile);
			System.Diagnostics.Trace.Listeners.Add(myListener);
			// AutoFlush writes each trace line out at once, so the log is complete up to an abrupt
			// exit.
			System.Diagnostics.Trace.AutoFlush =true;

            // The whole command line is lowercased and searched, so "-debug" in any letter case
            // anywhere in it, even inside the executable path, turns on the trace output gated by
            // modedebug.
            string CommandLine = System.Environment.CommandLine.Trim().ToLower(Thread.CurrentThread.CurrentUICulture);
            if (CommandLine.LastIndexOf("-debug") >= 0)
            {
                this.modedebug = true;
            }
            else
            {
                this.modedebug = false;
            }


			// Must exist before LangManager and the Load handler, which take localized strings
			// such as page titles from it.
			_resourcemgr = new System.Resources.ResourceManager("PrineVio.Wizard", Assembly.GetExecutingAssembly());

			//carica tutti i files xml
			this.loadXMLfiles();

            string lang="en-GB";

            // Language precedence: a non-empty value from brandy.GetLangHasp() wins. Otherwise the
            // language stored in CommonConfig.xml is used through LoadLangFromXML. An exception
            // anywhere in the try, including an unknown culture name, also falls back to the XML
            // language. loadXMLfiles must already have run, because LoadLangFromXML reads
            // commmonConfigXML.
            try
            {
                string HaspLanguage = brandy.GetLangHasp();

                if(HaspLanguage != null && HaspLanguage != "")
                {
                    lang = HaspLanguage;
                }
                else
                {
                    lang = LoadLangFromXML();
                    if (lang == "")
                    {
                        brandy.freeResources();
                        Application.Exit();
                    }
                }

                // Setting the UI culture before InitializeComponent and LangManager makes resource
                // lookups for this form use the chosen language.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
            }
            catch
            {
                lang = LoadLangFromXML();
                if (lang == "")
                {
                    brandy.freeResources();
                    Application.Exit();
                }

                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
            }
            

			InitializeComponent();
            Trace.WriteLineIf(modedebug, "InitializeComponent();");


			//Load the platform
			getPlatform();
            Trace.WriteLineIf(modedebug, "getPlatform() OK:"+platform);

			//AXONE III
			if (platform.ToLower(Thread.CurrentThread.CurrentUICulture) == "instrument_011")
			{
				//AXONE III
				//nessuna modifica alla dimensione form
			}
			else
			{
				//Set the wizard to occupy the window
				this.Size = wizard1.Size; 	
				// Together with the size set just above: on every platform except instrument_011
				// the form takes the wizard's designed size and the wizard fills it.
				// instrument_011 keeps the form's designer size.
				this.ControlBox = true;
				wizard1.Dock = DockStyle.Fill;
				this.CenterToScreen();
				this.Refresh();	
			}

			//Setto lo stile della form
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.CacheText, true);


            Trace.WriteLineIf(modedebug, "chiama loadXMLfiles()");


			// Bike and truck enable cbxR and cbxT. Car and -1 leave the designer state.
			currentCategory = getCategory();
			switch(currentCategory)
			{
				case (int)category.BIKE:	//moto
					this.cbxR.Enabled = true; 
					this.cbxT.Enabled = true;
					break;
				case (int)category.TRUCK:	//truck
					this.cbxR.Enabled = true; 
					this.cbxT.Enabled = true;
					break;
			}

            // The ID is parsed as hexadecimal, so "1A" gives 26, which is then compared with the
            // logo enum values. Because this switch runs after the category switch, a logo case
            // that disables cbxR or cbxT overrides the enabling done for bike or truck.
            currentLogo = Convert.ToInt32(brandy.GetID(), 16);

			//setta grazie a brandy l'ID del software corrente
			switch(currentLogo)
			{
				case (int)logo.JALDAVAN:
					this.cbxR.Enabled = false; 
					this.cbxT.Enabled = false;
					break;
				case (int)logo.SIEMENS:	//partner
					this.cbxM.Enabled = false; 
					this.cbxG.Enabled = false;
					this.cbxR.Enabled = false; 
					this.cbxT.Enabled = false;
					this.cbxRC3.Enabled = false; 
					break;
				case (int)logo.EVSALIA:
					this.cbxM.Enabled = false; 
					this.cbxG.Enabled = false;
					this.cbxR.Enabled = false; 
					this.cbxT.Enabled = false;
					this.cbxRC3.Enabled = false; 
					break;
				case (int)logo.WELRAVIO:
					this.cbxM.Enabled = false; 
					this.cbxR.Enabled = false; 
					this.cbxT.Enabled = false;
					break;
				case (int)logo.BRADAREN:
					this.cbxG.Enabled = false; 
					this.cbxM.Enabled = false; 
					this.cbxR.Enabled = false; 
					this.cbxT.Enabled = false;
					this.cbxRC3.Enabled = false; 
					break;
				case (int)logo.SOLNENIX:
					this.cbxM.Enabled = false; 
					this.cbxR.Enabled = false; 
					this.cbxT.Enabled = false;
					break;
			}

			LangManager langmgr = new LangManager(this,this._resourcemgr, lang);
			langmgr.loadRes();



			LoadHeaderImg();
		}

        /// <summary>
        /// Reads the language element of commmonConfigXML. A non-empty ISOname is used as the
        /// culture name, with the SERBO_LATINO value mapped to "sr-SP-Latn". Otherwise the numeric
        /// code attribute is compared with the LCID of every known culture, and a later match
        /// overwrites an earlier one. Any failure returns an empty string, which the constructor
        /// treats as fatal. Such failures include a missing node or attribute, or a code that is
        /// not numeric or does not fit in Int16, such as "70000".
        /// </summary>
        private string LoadLangFromXML()
        {
            string lang = "";
            string ISO = "";

            try
            {
                lang = "";

                ISO = commmonConfigXML.SelectSingleNode("//language").Attributes["ISOname"].InnerText;

                if (ISO != "")
                {

                    //serbo latino
                    if (ISO.ToLower(Thread.CurrentThread.CurrentUICulture) == SERBO_LATINO.ToLower(Thread.CurrentThread.CurrentUICulture))
                    {
                        lang = "sr-SP-Latn"; //forza serbo latino
                    }
                    else
                    {
                        lang = ISO;
                    }
                }
                else
                {
                    ISO = commmonConfigXML.SelectSingleNode("//language").Attributes["code"].InnerText;
                    if (ISO != "")
                    {
                        foreach (System.Globalization.CultureInfo c in
                          System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures))
                        {
                            if (c.LCID == Convert.ToInt16(ISO))
                            {
                                lang = c.ToString();
                            }
                        }
                    }
                    else
                    {
                        // Both attributes are empty here, so the method returns an empty string.
                        lang = ISO;
                    }
                }
            }
            catch
            {                
                lang = "";
            }

            return lang;
        }




		//ritorna la categoria del prodotto in base alla cartella di avvio
		private int getCategory()
		{

            // Paths are compared lowercased, so letter case in INSTALLDIR or the startup folder
            // does not matter. The checks run car, truck, bike, each overwriting res, so when
            // several prefixes match the last one wins. StartsWith compares raw text, so a folder
            // such as INSTALLDIR + "/bikes" also matches the bike prefix.
            string path_car = (INSTALLDIR+"/car").ToLower(Thread.CurrentThread.CurrentUICulture);
            string path_bike = (INSTALLDIR+"/bike").ToLower(Thread.CurrentThread.CurrentUICulture);
            string path_truck = (INSTALLDIR+"/truck").ToLower(Thread.CurrentThread.CurrentUICulture);
            string StartupPath = Application.StartupPath.ToLower(Thread.CurrentThread.CurrentUICulture);

            int res = -1;//per sapere se la wizard è qualla del multi

			//Se è un prodotto car 0, se moto 1, se truck 2, se multi -1
			if (StartupPath.StartsWith(path_car) == true) {res = (int)category.CAR;}
			if (StartupPath.StartsWith(path_truck) == true) {res = (int)category.TRUCK;}
			if (StartupPath.StartsWith(path_bike) == true) {res = (int)category.BIKE;}

			//Se è il multi -1
			return res;
		}



		/// <summary>
		/// One image from brandy.GetLogo() is kept in logoHeader and assigned to every header
		/// picture box, including those on the start, end and RC3 pages.
		/// </summary>
		private void LoadHeaderImg()
		{
			logoHeader = brandy.GetLogo();
			
			header1.Image = logoHeader;
			header2.Image = logoHeader;
			header3.Image = logoHeader;
			header4.Image = logoHeader;
			header5.Image = logoHeader;
			header6.Image = logoHeader;
			header7.Image = logoHeader;
			header8.Image = logoHeader;
			header9.Image = logoHeader;
			header10.Image = logoHeader;
			header11.Image = logoHeader;
			header12.Image = logoHeader;
			header13.Image = logoHeader;
			header14.Image = logoHeader;
			header15.Image = logoHeader;
			header16.Image = logoHeader;
			header17.Image = logoHeader;
			header18.Image = logoHeader;
			header19.Image = logoHeader;
			header20.Image = logoHeader;
			headerRC3_1.Image = logoHeader;
			headerRC3_2.Image = logoHeader;
			headerRC3_3.Image = logoHeader;


			headerSTART.Image = logoHeader;
			headerEND.Image = logoHeader;			

		}


        #region "pageEnter"
		/// <summary>
		/// Runs once the constructor has loaded the XML files and set platform and language. It
		/// builds the configuration helpers and page titles and loads the user products before
		/// loadState.
		/// </summary>
		private void WizardForm_Load(object sender, System.EventArgs e)
		{

			// Invoke called from the UI thread runs startLoading directly, so the rest of this
			// handler waits until the loading dialog is closed.
			Trace.WriteLineIf(modedebug, "WizardForm_Load");

			//apre la finestra di caricamento con il logo
			this.Invoke(new MethodInvoker(startLoading));
            Trace.WriteLineIf(modedebug, "this.Invoke(new MethodInvoker(startLoading));\t OK");
			//----------------------------------------------

			autodiaConf = new AutodiaConf(this);
			// These helpers and releaseManager all receive this form, so they are created here,
			// after the constructor has filled the fields they may read.
			misureConf = new MisureConf(this);
			ctgConf = new ContagiriConf(this);
			gasConf = new GasTestConf(this);
			releaseManager = new releaseXMLmanager(this);

			// The platform must be set before loadUserProducts below, which also receives it.
			releaseManager.setPlatform(platform);

			//setta il titolo delle pagine
			wpAUTODIAGNOSIS_1.FrendlyName = _resourcemgr.GetString("wpInizio_Label_nome_AUTODIA");//"AUTODIAGNOSIS";
			wpMISURE1.FrendlyName = _resourcemgr.GetString("wpInizio_Label_nome_MISURE");//"STRUMENTI DI MISURA";
			wpGAS1.FrendlyName = _resourcemgr.GetString("wpInizio_Label_nome_GAS");
			wpBATT1.FrendlyName = _resourcemgr.GetString("wpInizio_Label_nome_BATT");
			wpTNET1.FrendlyName = _resourcemgr.GetString("wpInizio_Label_nome_TNET");
			// The RC3 page title comes from brandy's device name for instrument_038 in the current
			// UI culture, not from the resource file.
			String name = brandy.GetDevLangName("instrument_038",Thread.CurrentThread.CurrentUICulture.ToString());
			wpRC3_1.FrendlyName = name;//"CODICI RADIO";
			//----------------------------------------------

            userProducts = releaseManager.loadUserProducts(platform);	//risponde con il platform corretto


			loadState();

		}



		/// <summary>
		/// Draws a black rectangle one pixel outside wizard1. For wizard1 at (10,20) with size
		/// 300x200: x=9, y=19, w=310, h2=220. The four lines then join the corners (9,19),
		/// (310,19), (310,220) and (9,220).
		/// </summary>
		private void WizardForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            Trace.WriteLineIf(modedebug, "WizardForm_Paint");


			Pen blackPen = Pens.Black;
			int x = wizard1.Location.X - 1;
			int y = wizard1.Location.Y - 1;
			int w = wizard1.Width + x + 1;
			int h = y;
			int w2 = w;
			int h2 = wizard1.Height + y + 1;
			int x3 = x;
			int y3 = h2;
			e.Graphics.DrawLine(blackPen, x, y, w, h);
			e.Graphics.DrawLine(blackPen, w, h, w2, h2);
			e.Graphics.DrawLine(blackPen, w2, h2, x3, y3); 
			e.Graphics.DrawLine(blackPen, x3, y3, x, y);
		}




        #endregion
        /// <summary>
        /// Clears the control to white, then fills its client area with a horizontal gradient from
        /// col1 at the left to col2 at the right, drawing directly through a Graphics created for
        /// this call.
        /// </summary>
        private void loadBackground(Control control)
		{
		
			Graphics g = control.CreateGraphics();
			g.Clear(Color.White); 
			Color col1 = Color.FromArgb(199,214,237);
			Color col2 = Color.FromArgb(248,249,253);
			LinearGradientBrush lb = new LinearGradientBrush(control.ClientRectangle,col1, col2, LinearGradientMode.Horizontal);
			g.FillRectangle(lb, control.ClientRectangle);
			g.Dispose();		
		}


		/// <summary>
		/// Returns the last page whose Name equals name. When no page matches, it returns
		/// wpWelcome, so an unknown name never yields null.
		/// </summary>
		private Gui.Wizard.WizardPage goToPage(string name)
		{

			Gui.Wizard.WizardPage gw = wpWelcome;
			
			for(int i=0; i<this.wizard1.Pages.Count; i++)
			{
				if(name == this.wizard1.Pages[i].Name) gw = this.wizard1.Pages[i];
			}

			return gw;
		}

		private void removeAllItemsFromComboBox(ComboBox cb)
		{
			cb.Items.Clear();
		}



		/// <summary>
		/// Passes the three button labels straight to the wizard control.
		/// </summary>
		public void setBtn(String back, String next, String canc)
		{
			this.wizard1.setBtn(back, next, canc);
		}

		
		/// <summary>
		/// Copies the language attributes from commmonConfigXML into settingXML and saves it. It
		/// then copies every non-empty customerInfo field from oldSettingXML into commmonConfigXML,
		/// which is changed only in memory here. loadXMLfiles calls it only when both source
		/// documents were loaded.
		/// </summary>
		public void copyToCommonConfig()
		{
			String newLang = commmonConfigXML.SelectSingleNode("//language").Attributes["code"].InnerText;
			String LangName = getLangName(newLang);
			
			String NewISOname = commmonConfigXML.SelectSingleNode("//language").Attributes["ISOname"].InnerText;

			try
			{
				// When the ISOname attribute is missing, the indexer returns null and the
				// assignment throws, so the catch adds the attribute instead. When the language
				// node itself is missing, the catch throws too.
				settingXML.SelectSingleNode("//language").Attributes["ISOname"].InnerText = NewISOname;
			}
			catch
			{
				XmlElement nn = (XmlElement)settingXML.SelectSingleNode("//language");

				nn.SetAttribute("ISOname", NewISOname);
			}


			// An empty code or name leaves settingXML's existing attribute unchanged.
			if (newLang != "" )settingXML.SelectSingleNode("//language").Attributes["code"].InnerText = newLang;
			if (LangName != "" )settingXML.SelectSingleNode("//language").Attributes["name"].InnerText = LangName;
			
			//se tre attributi non erano inizializzati non li registra nel CommmonConfig.xml
			if(LangName != "" )commmonConfigXML.SelectSingleNode("//language").Attributes["name"].InnerText = LangName;


			// Only settingXML is written to disk here.
			settingXML.Save(Application.StartupPath+"/ConfigurationWizard.xml");



			// Each field is copied only when the old value is non-empty, so a blank old value
			// never erases common data. Every customerInfo node must exist in both documents, or a
			// NullReferenceException leaves this method.
			if(oldSettingXML.SelectSingleNode("//customerInfo//ragioneSociale").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//ragioneSociale").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//ragioneSociale").InnerText;
			if(oldSettingXML.SelectSingleNode("//customerInfo//indirizzo").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//indirizzo").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//indirizzo").InnerText;
			if(oldSettingXML.SelectSingleNode("//customerInfo//civico").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//civico").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//civico").InnerText;
			if(oldSettingXML.SelectSingleNode("//customerInfo//cap").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//cap").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//cap").InnerText;
			if(oldSettingXML.SelectSingleNode("//customerInfo//citta").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//citta").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//citta").InnerText;
			if(oldSettingXML.SelectSingleNode("//customerInfo//provincia").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//provincia").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//provincia").InnerText;
			if(oldSettingXML.SelectSingleNode("//customerInfo//stato").InnerText != "") 
			{
				commmonConfigXML.SelectSingleNode("//customerInfo//stato").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//stato").InnerText;
				// The stato code attribute is copied only when the stato text was non-empty, and
				// only when the code itself is non-empty.
				if(oldSettingXML.SelectSingleNode("//customerInfo//stato").Attributes["code"].InnerText != "")
				{
					commmonConfigXML.SelectSingleNode("//customerInfo//stato").Attributes["code"].InnerText =  oldSettingXML.SelectSingleNode("//customerInfo//stato").Attributes["code"].InnerText;
				}
			}
			if(oldSettingXML.SelectSingleNode("//customerInfo//telefono").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//telefono").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//telefono").InnerText;
			if(oldSettingXML.SelectSingleNode("//customerInfo//cellulare").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//cellulare").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//cellulare").InnerText;
			if(oldSettingXML.SelectSingleNode("//customerInfo//fax").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//fax").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//fax").InnerText;
			if(oldSettingXML.SelectSingleNode("//customerInfo//email").InnerText != "") commmonConfigXML.SelectSingleNode("//customerInfo//email").InnerText = oldSettingXML.SelectSingleNode("//customerInfo//email").InnerText;



		}

		/// <summary>
		/// Loads, in order: the wizard settings next to the executable, an earlier car-folder
		/// settings file, CommonConfig.xml, Release.xml and IniConfig.xml. Each XmlResolver is
		/// cleared, so no external resources are resolved while parsing.
		/// </summary>
		public void loadXMLfiles()
		{
            // INSTALLDIR has to be known before the car and common paths below are built.
            getInstallDir();
            Trace.WriteLineIf(modedebug, "getInstallDir() OK:"+INSTALLDIR);
            
			String xullfilepath = "";
			try 
			{
				// xullfilepath names the file being loaded, so the error box can show it.
				xullfilepath = "ConfigurationWizard.xml";

                settingXML = new XmlDocument();
                settingXML.XmlResolver = null;
                settingXML.Load(Application.StartupPath+"/"+xullfilepath);
                Trace.WriteLineIf(modedebug, "settingXML.Load OK:"+Application.StartupPath+"/"+xullfilepath);

			
				xullfilepath = INSTALLDIR+"/car/wizard/ConfigurationWizard.xml";
				// oldSettingXML is loaded only when the car-folder file exists; otherwise the
				// field is left as it was.
				if(File.Exists( INSTALLDIR+"/"+"car"+"/wizard/ConfigurationWizard.xml" ))
				{
					oldSettingXML = new XmlDocument();
					oldSettingXML.XmlResolver = null;
					oldSettingXML.Load(INSTALLDIR+"/"+"car"+"/wizard/ConfigurationWizard.xml");
				}

				//registra in common ConfigurationWizard.xml
				if( File.Exists( INSTALLDIR+"/common/CommonConfig.xml" ) )
				{
					this.commmonConfigXML = new XmlDocument();
					this.commmonConfigXML.XmlResolver = null;
					this.commmonConfigXML.Load(INSTALLDIR+"/common/CommonConfig.xml");

                    // The ISOname from the common config is copied into settingXML and saved at
                    // once. The common config's language name is derived from that ISOname.
                    String iso = commmonConfigXML.SelectSingleNode("//language").Attributes["ISOname"].InnerText;

                    commmonConfigXML.SelectSingleNode("//language").Attributes["name"].InnerText = getLangNameFromISOname( iso );
                    settingXML.SelectSingleNode("//language").Attributes["ISOname"].InnerText = iso;

                    settingXML.Save(Application.StartupPath+"/ConfigurationWizard.xml");
                    Trace.WriteLineIf(modedebug, "commmonConfigXML.Load OK:"+INSTALLDIR+"/common/CommonConfig.xml");
				}

                releaseXML = new XmlDocument();
                releaseXML.XmlResolver = null;
                // This relative path is resolved against the current working directory, unlike the
                // other files, which are read from StartupPath or INSTALLDIR.
                releaseXML.Load("Release.xml");


                iniXML = new XmlDocument();
                iniXML.XmlResolver = null;
                iniXML.Load(Application.StartupPath+"/IniConfig.xml");
                Trace.WriteLineIf(modedebug, "iniXML.Load OK:"+Application.StartupPath+"/IniConfig.xml");


			}
			catch(Exception e)
			{
				// Any load failure shows the path and the exception, frees brandy's resources and
				// asks the application to exit.
				MessageBox.Show(this, xullfilepath.ToUpper(Thread.CurrentThread.CurrentUICulture)+":\n\n" + e.ToString(),"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
				brandy.freeResources ();
				Application.Exit();
			}

            // After a successful load xullfilepath still holds the car-folder path.
            // copyToCommonConfig therefore runs only when that file exists, so oldSettingXML is
            // loaded, and CommonConfig.xml was loaded.
            if (File.Exists(xullfilepath) && commmonConfigXML != null)
            {
                copyToCommonConfig();
            }
		}



		/// <summary>
		/// Finds the culture whose name equals ISOname and asks Windows for its localized language
		/// name. It returns an empty string when no culture matches.
		/// </summary>
		public String getLangNameFromISOname(String ISOname)
		{
			String lang = "";

			foreach (System.Globalization.CultureInfo culture in 
				System.Globalization.CultureInfo.GetCultures
				(System.Globalization.CultureTypes.AllCultures))
			{
				if(culture.ToString() == ISOname)
				{
					// A call with a null buffer and zero length returns the needed length in
					// characters, terminator included, which then sizes the second call.
					int MAXLEN = GetLocaleInfo( (uint) culture.LCID, LOCALE_SLANGUAGE, null, 0 );

					StringBuilder sb1 = new StringBuilder( 256 );
					int xlen1 = GetLocaleInfo( (uint) culture.LCID, 
						LOCALE_SLANGUAGE, 
						sb1, 
						MAXLEN );

					// The returned text can end in null characters, which are trimmed off.
					lang = sb1.ToString().Trim( new Char[] {'\0'} ); // Entries have "\0" on the end							
				}
			}

			return lang;
		}


		/// <summary>
		/// Returns the last index at which page appears in sequenza, or -1 when it is absent.
		/// </summary>
		private int getPositionInSequence(Gui.Wizard.WizardPage page)
		{
			int lst = -1;

			for(int i=0; i< sequenza.Count; i++)
			{
				if(sequenza[i] ==  page)
					lst = i;
			}

			return lst;
		}



        /// <summary>
        /// Reads the "Platform" value under Software\&lt;brandy registry key&gt;\PathInstallIDC3 in
        /// HKLM and returns true only for "0". Any failure, such as a missing key or value, returns
        /// false. The four checks below read the same value and compare it with "1", "4", "3" and
        /// "2".
        /// </summary>
        public static bool isAxone3()
        {
            try
            {
                RegistryKey el1;
                // The local machine's hive in its default view.
                RegistryKey el0 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
                string registryKey = "Software\\" + brandy.GetRegistryKey () + "\\PathInstallIDC3";
                el1 = el0.OpenSubKey(registryKey);
                // When the key is missing, OpenSubKey returns null and this call throws, so the
                // catch returns false.
                el1.GetSubKeyNames();
                el1.GetValueNames();
                string s2 = el1.GetValue("Platform").ToString().ToLower(Thread.CurrentThread.CurrentUICulture);
                if (s2.Trim() == "0")
                {
                    return true;
                }
                return false;

            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Same registry read as isAxone3; true only for "1".
        /// </summary>
        public static bool isPegasoMobile()
        {
            try
            {
                RegistryKey el1;
                RegistryKey el0 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
                string registryKey = "Software\\" + brandy.GetRegistryKey () + "\\PathInstallIDC3";
                el1 = el0.OpenSubKey(registryKey);

                el1.GetSubKeyNames();
                el1.GetValueNames();
                string s2 = el1.GetValue("Platform").ToString().ToLower(Thread.CurrentThread.CurrentUICulture);

                if(s2.Trim() == "1")
                {
                    return true;
                }
                return false;

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same registry read; true only for "4".
        /// </summary>
        public static bool isMultiPegaso()
        {
            try
            {
                RegistryKey el1;
                RegistryKey el0 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
                string registryKey = "Software\\" + brandy.GetRegistryKey () + "\\PathInstallIDC3";
                el1 = el0.OpenSubKey(registryKey);

                el1.GetSubKeyNames();
                el1.GetValueNames();
                string s2 = el1.GetValue("Platform").ToString().ToLower(Thread.CurrentThread.CurrentUICulture);

                if(s2.Trim() == "4")
                {
                    return true;
                }
                return false;

            }
            catch
            {
                return false;
            }
        }





        /// <summary>
        /// Same registry read; true only for "3".
        /// </summary>
        public static bool isPegasoExpander()
        {
            try
            {
                RegistryKey el1;
                RegistryKey el0 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
                string registryKey = "Software\\" + brandy.GetRegistryKey () + "\\PathInstallIDC3";
                el1 = el0.OpenSubKey(registryKey);

                el1.GetSubKeyNames();
                el1.GetValueNames();
                string s2 = el1.GetValue("Platform").ToString().ToLower(Thread.CurrentThread.CurrentUICulture);

                if(s2.Trim() == "3")
                {
                    return true;
                }
                return false;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same registry read; true only for "2".
        /// </summary>
        public static bool isPC()
        {
            try
            {
                RegistryKey el1;
                RegistryKey el0 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
                string registryKey = "Software\\" + brandy.GetRegistryKey () + "\\PathInstallIDC3";
                el1 = el0.OpenSubKey(registryKey);

                el1.GetSubKeyNames();

                el1.GetValueNames();

                
                string s2 = el1.GetValue("Platform").ToString().ToLower(Thread.CurrentThread.CurrentUICulture);

                if(s2.Trim() == "2")
                {
                    return true;
                }
                return false;

            }
            catch
            {
                return false;
            }
        }

        //platform globale definita nel constructor della form
        public void getPlatform()//this.platform
        {
            // Each matching check overwrites platform and increments counter. "1" and "4" both
            // give instrument_009. A stable registry value matches at most one check. When none
            // matches, platform keeps its previous value.
            int counter = 0;

            if(isAxone3())
            {
                this.platform = "instrument_011";
                Trace.WriteLineIf(modedebug, "getPlatform = isAxone3");
                counter++;
            }
            if(isPegasoMobile() || isMultiPegaso())
            {
                this.platform = "instrument_009";
                Trace.WriteLineIf(modedebug, "getPlatform = isPegasoMobile");
                counter++;
            }
            if(isPC())
            {
                this.platform = "instrument_001";
                Trace.WriteLineIf(modedebug, "getPlatform = isPC");
                counter++;
            }
            if(isPegasoExpander())
            {
                this.platform = "instrument_010";
                Trace.WriteLineIf(modedebug, "getPlatform = isPegasoExpander");
                counter++;
            } 
            

            // More than one match means the checks read different values; the code shows an error
            // and requests exit.
            if (counter > 1)
            {
                MessageBox.Show("getPlatform() ERROR");
                Application.Exit();
            }
        }

        //legge la directory di installazione da settings.ini
        private void getInstallDir()
        {
            // The settings path is relative to the current working directory. If the file is
            // missing, a message is shown and INSTALLDIR stays unchanged. Parse or XPath errors
            // are swallowed the same way. The XPath reads the path attribute of default-root under
            // the settings root.
            try
            {
                string path_settings = "../../bancadati/settings.ini";

                if (File.Exists(path_settings) == false)
                {
                    MessageBox.Show("File not found settings.ini");
                }
                if (File.Exists(path_settings) == true)
                {
                    XmlDataDocument xmldoc = new XmlDataDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(path_settings);
                    INSTALLDIR = xmldoc.SelectSingleNode("settings/default-root/@path").Value;
                }

            }
            catch
            {

            }

        }


		//ritrona il numero di elementi selezionati nel form
		public int countSelected(productImg[] list)
		{
			// Counts entries that are non-null and selected; null slots are skipped.
			int counter = 0;

			for(int i=0; i<list.Length; i++)
			{
				if(list[i] != null && (bool)list[i].isSelected()) counter++;
			}
			return counter;
		}

		//ritorna un array di oggetti selezionati grafici
		public productImg[] getSelectedItems(productImg[] list)
		{
			// Counts first so the array has the exact size. For [A selected, null, B, C selected]
			// it returns [A, C] in list order.
			int count = 0;
			int counter = countSelected(list);
			productImg[] ret = new productImg[counter];

			for(int i=0; i<list.Length; i++)
			{
				if(list[i] != null && (bool)list[i].isSelected()) ret[count++] = list[i];
			}


			return ret;
		}

		public productImg getSelectedItem(productImg[] list)
		{

			// Returns the last selected entry. When none is selected it returns a new productImg,
			// never null.
			productImg ret = new productImg();

			for(int i=0; i<list.Length; i++)
			{
				if(list[i] != null && (bool)list[i].isSelected()) ret = list[i];
			}


			return ret;
		}



        #region "isSelectedType"

		//usato per gaas. vedi GasTestConf.cs
		public bool isSelectedComType(string name, productImg[] list)
		{
			// True when any non-null, selected entry has a product ID equal to name.
			bool selected = false;


			for(int i=0; i<list.Length; i++)
			{
				if(list[i] != null && list[i].isSelected() && list[i].getProductID() == name)
				{
					selected = true;
				}
			}

			return selected;
		}
        #endregion


		//ritorna il numero di elementi di tipo radio
		public int countRadio(productImg[] list)
		{
			// Null entries are counted by neither countRadio nor countCheckBox. The two results
			// together equal the number of non-null entries.
			int counter = 0;

			for(int i=0; i<list.Length; i++)
			{
				if(list[i] != null && list[i].isRadio()) counter++;
			}
			return counter;
		}
		//ritorna il numero di elementi di tipo checkbox
		public int countCheckBox(productImg[] list)
		{
			int counter = 0;

			for(int i=0; i<list.Length; i++)
			{
				if(list[i] != null && !list[i].isRadio()) counter++;
			}
			return counter;
		}


        #region "Wizard pagine"
		
		#region "wpWelcome"
		private void wpWelcome_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{
		}
		#endregion


        #region "wpCustomer"
        private void wpCustomer_Enter(object sender, System.EventArgs e)
        {
            this.enablePreview();
        }


		private void wpCustomer_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
		{
			// Back from the customer page always returns to wpWelcome.
			e.Page = this.wpWelcome;
		}

		private void wpCustomer_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{

            // saveCustomerInfo runs before validation, so it runs even when validation fails.
            this.saveCustomerInfo();
        
			if(!this.CustomerInfoValidation())
			{
            
				String errormessage = _resourcemgr.GetString("wizard_message3");


				MessageBox.Show(this, errormessage,"Configuration Wizard",MessageBoxButtons.OK);
				// Keeping e.Page on wpCustomer holds the user on this page until the data
				// validates.
				e.Page = this.wpCustomer;
                
			} else {
            
				//prepara i prodotti per la wpUSERPROD
				productImg[] products = releaseManager.getUserProduct(wpUSERPROD);
				// Marks the products chosen in the last saved configuration, read from the
				// userproducts/product nodes, before the page is shown.
				releaseManager.getLastConfig_UserProducts(products, "//userproducts/product");

				e.Page = wpUSERPROD;
			}	
		}
        #endregion
        #endregion
	}
}
