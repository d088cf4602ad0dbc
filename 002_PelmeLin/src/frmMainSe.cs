/*
 * Starts the workshop vehicle application and acts as its borderless MDI shell window. Main reads
 * command-line switches into static fields, builds an OLE DB connection string from app settings,
 * loads the vehicle hashtable from XML, sets the UI culture, creates the working folders, and then
 * branches on the -t value. Some branches save a test or maintenance record with no window, one
 * runs the print form, and the rest run this form. The static fields are shared state: Main and
 * VerificaTargaIntervento set _FormIniziale and _HTModello before each Application.Run, and the
 * constructor and Load handler read them, so they must be set first. Load opens its own
 * connection, creates the MDI children and shows the one chosen by _FormIniziale; the side buttons
 * later reuse those same child instances.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Timers;
using System.Threading;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Net.Cache;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PelmeLin.DataS;
using PrineVio;
using AxSHDocVw;
using System.Runtime.InteropServices;
using System.Text;

namespace PelmeLin
{
    /// <summary>
    /// Descrizione di riepilogo per frmMain.
    /// </summary>
    public class frmMainSe : System.Windows.Forms.Form
    {
        #region Win32 API import (and others) for use to remove Border in MDI
        /// <summary>
        /// Index values for GetWindowLong/SetWindowLong; MDInoBorder uses them to read and rewrite
        /// the MdiClient's normal and extended style words.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;
        /// <summary>
        /// The two style bits MDInoBorder clears: the plain border and the sunken client edge.
        /// </summary>
        private const int WS_BORDER = 0x00800000;
        private const int WS_EX_CLIENTEDGE = 0x00000200;
        /// <summary>
        /// SetWindowPos flags; MDInoBorder combines NOSIZE, NOMOVE, NOZORDER, NOACTIVATE,
        /// FRAMECHANGED and NOOWNERZORDER so the window only redraws its frame.
        /// </summary>
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOREDRAW = 0x0008;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const uint SWP_FRAMECHANGED = 0x0020; //The frame changed: send WM_NCCALCSIZE
        private const uint SWP_SHOWWINDOW = 0x0040; //Show the window
        private const uint SWP_HIDEWINDOW = 0x0080; //Hide the window
        private const uint SWP_NOCOPYBITS = 0x0100;
        private const uint SWP_NOOWNERZORDER = 0x0200; // Don't do owner Z ordering
        private const uint SWP_NOSENDCHANGING = 0x0400; //Don't send WM_WINDOWPOSCHANGING

        /// <summary>
        /// Appended straight after the AppConn setting, starting with a space. AppConn must
        /// therefore end with ';' for Password to be read as its own key. The password is the
        /// DbPassword setting.
        /// </summary>
        private static readonly string AppPathSecure = " Password=" + System.Configuration.ConfigurationSettings.AppSettings.Get("DbPassword") + ";Persist Security Info=False;";

        /// <summary>
        /// Reads a 32-bit window style word from user32 for the given handle and index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int GetWindowLong(IntPtr hWnd, int Index);

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SetWindowLong(IntPtr hWnd, int Index, int Value);

        [System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = true)]
        static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y,
                int cx, int cy, uint uFlags);
        #endregion Win32 API import for use to remove Border in MDI

        #region Win32 use for send Messages to C_Stop (removes MouseDown Error in Help)
        /// <summary>
        /// Windows message id for WM_COPYDATA; WndProc reacts to it by telling capture forms to
        /// save their image.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;
        /// <summary>
        /// Functions from the native WmCpyDta.dll are bound on their first call, so a missing DLL
        /// fails only when one of them is invoked, not at startup.
        /// </summary>
        private const string WmCpyDta = "WmCpyDta.dll";
        [DllImport(WmCpyDta)]
        static extern int WmCpyDta_MaxTagLen();
        [DllImport(WmCpyDta)]
        static extern int WmCpyDta_MaxDataLen();
        [DllImport(WmCpyDta)]
        static extern bool WmCpyDta_GetMessage_sTagData(int hReceiver, int hSender, int lParam, StringBuilder lpTag, StringBuilder lpData);
        [DllImport(WmCpyDta)]
        static extern void WmCpyDta_SetEncrypt(char c);
        [DllImport(WmCpyDta)]
        static extern int WmCpyDta_BaseDefaultMsgId();
        [DllImport(WmCpyDta)]
        static extern void WmCpyDta_SetMessageId(int iMsgId);
        #endregion

        #region Static use
        //static string
        private static string _Modello = "";
        /// <summary>
        /// Filled from the -vv and -vf switches respectively, empty when absent.
        /// </summary>
        private static string _ModelloDaFile = "";
        private static string _Lingua = "";
        private static string _FileProva = "";
        private static string _FormIniziale = "";
        private static string _IDProcess = "";
        private static string _Targa = "";
        private static string _FileStampa = "";
        private static string _isPlus = "";
        /// <summary>
        /// Set from -tLang; only the value "1" makes print mode write the right-to-left flag as
        /// true.
        /// </summary>
        private static string _isRTL = "0";

        /// <summary>
        /// Vehicle data read from XML by IO.ReadVeicleFromXML; code reads keys such as "idveicolo",
        /// "idintervento", "targa" and "id", and a missing key yields null, so ToString on it
        /// throws.
        /// </summary>
        private static Hashtable _HTModello = null;

        //interi
        private static int _LinguaDefault = 2057; // 2057 => eng UK
        /// <summary>
        /// Replaced in Main by the converted country code from the config XML, or by 0 if that
        /// lookup throws.
        /// </summary>
        private static int _NazioneDefault = 106;
        private static bool _RemoteServiceEnabed = true;

        public string CryptKey = "CHANGE_ME_CRYPT_KEY";

        /// <summary>
        /// Created in Main before any form exists; the constructor reads logo and colours from it,
        /// and Main calls freeResources on its normal exit paths.
        /// </summary>
        private static BrandyMgr BrandyMgr1;
        private static string _BrandyPath = "";
        #endregion

        /// <summary>
        /// Created in Load, after the connection is open, because both receive this form and may
        /// use its IO.
        /// </summary>
        public Translate tr;
        public DifferentFunctions df;
        /// <summary>
        /// Only set in Load modes "2" and "3" from df.GetSettings; null in all other modes.
        /// </summary>
        public Hashtable myHT = null;
        public string GblPath;
        /// <summary>
        /// Opened in Load and closed in the Closing handler; IO wraps this same connection.
        /// </summary>
        public OleDbConnection GblConn;
        public PelmeLin.DataS.GlobalDs DS;
        public string FileOutput;
        public InputOutput IO = null;

        //inizializzazione maschere da lanciare
        public frmRicercaSe fr;
        public frmVeicoliSe fv;
        public frmClientiSe fc;
        public frmInterventi fi;
        public frmNuovaScheda ns;
        public frmAperturaIntervento ai;

        #region Controls
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btnNew;
        public System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Label labelTarga;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        public System.Windows.Forms.Label lblSubTitolo;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblTitolo;
        private System.Windows.Forms.PictureBox ptLine;
        private System.Windows.Forms.ListBox listBoxModello;
        private System.Windows.Forms.Label labelModello;
        public System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Label lblTarga;
        private System.Windows.Forms.Label labelCliente;
        private System.Windows.Forms.Button btnRicerca;
        private System.Windows.Forms.Button btnClienti;
        private System.Windows.Forms.Button btnVeicoli;
        private System.Windows.Forms.Button btnProve;
        public System.Windows.Forms.Label lblInfo;
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Screen Y just below the top panel, e.g. Top 100 and a panel height of 80 give 180.
        /// </summary>
        public int NoAreaTop
        {
            get { return this.Top + this.panelTop.Height; }
        }
        /// <summary>
        /// Screen X just right of the left panel, e.g. Left 0 and a panel width of 150 give 150.
        /// </summary>
        public int NoAreaLeft
        {
            get { return this.Left + panelLeft.Width; }
        }
        public int NoAreaRight
        {
            get { return this.Left; }
        }
        /// <summary>
        /// Backed by a static, so setting it on any instance changes the value Main uses for
        /// SalvaProva/SalvaManutenzione.
        /// </summary>
        public string FileProva
        {
            get { return _FileProva; }
            set { _FileProva = value; }
        }
        public string Lingua
        {
            get { return _Lingua; }
        }
        public string isPlus
        {
            get { return _isPlus; }
        }
        public int NazioneDefault
        {
            get { return _NazioneDefault; }
        }
        public int LinguaDefaut
        {
            get { return _LinguaDefault; }
        }
        public string Targa
        {
            get { return _Targa; }
        }
        public string IDProcess
        {
            get { return _IDProcess; }
        }

        public string BrandyPath
        {
            get { return _BrandyPath; }
        }

        public bool RemoteServiceEnabed
        {
            get { return _RemoteServiceEnabed; }
        }

        /// <summary>
        /// Reads and writes _FormIniziale, the mode value that both Main and Load switch on.
        /// </summary>
        public string FormLanciato
        {
            get { return _FormIniziale; }
            set { _FormIniziale = value; }
        }

        #region Main
        /// <summary>
        /// Single-threaded apartment is needed for Windows Forms and the ActiveX browser types this
        /// assembly references.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            #region Acquisizione parametri da chiamata eseguibile
            // The switches looked up are p, l, f, tr, t, id, vv, vf, fs and tLang; each one that
            // is absent gets a default.
            using (ArgParser ap = new ArgParser(args, '-', ':'))
            {
                // The nested assignment stores the switch value and keeps it unless it is null; an
                // absent switch gives "0" for p and "ITA" for l.
                _isPlus = (ap.Exists("p") ? ((_isPlus = ap["p"].Value.ToString()) == null ? "0" : _isPlus) : "0");
                _Lingua = (ap.Exists("l") ? ((_Lingua = ap["l"].Value.ToString()) == null ? "ITA" : _Lingua) : "ITA");

                _FileProva = (ap.Exists("f") ? ap["f"].Value.ToString() : "");

                _Targa = (ap.Exists("tr") ? ap["tr"].Value.ToString() : "");

                // An empty or missing -t ends as "0", which Main sends to its default branch and
                // Load then rejects with the invalid-option message and closes.
                _FormIniziale = (ap.Exists("t") ? ap["t"].Value.ToString() : "0");
                if (_FormIniziale == "")
                    _FormIniziale = "0";

                // Passed to every InputOutput instance; defaults to "0".
                _IDProcess = (ap.Exists("id") ? ap["id"].Value.ToString() : "0");

                _Modello = (ap.Exists("vv") ? ap["vv"].Value.ToString() : "");
                _ModelloDaFile = (ap.Exists("vf") ? ap["vf"].Value.ToString() : "");

                _FileStampa = (ap.Exists("fs") ? ap["fs"].Value.ToString() : "");

                _isRTL = (ap.Exists("tLang") ? ap["tLang"].Value.ToString() : "0");

            }
            #endregion

            #region Lettura AppSettings e variabili di Config
            // When PathAppConn is empty the database file is looked up next to the executable;
            // otherwise PathAppConn is prefixed as-is.
            string PathAppConn = System.Configuration.ConfigurationSettings.AppSettings.Get("PathAppConn");
            string ConfigFile = System.Configuration.ConfigurationSettings.AppSettings.Get("ConfigFile");


            //Variabili 
            Uri UriPath = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
            string GblPath = Path.GetDirectoryName(UriPath.LocalPath) + "/";

            string ConnectionStr = "";

            // The folder and the AppConn file name are joined without a separator, so PathAppConn
            // must end with one; Load rebuilds the same string and must stay in step with this.
            if (PathAppConn == "")
                ConnectionStr = "Data Source=" + GblPath + System.Configuration.ConfigurationSettings.AppSettings.Get("AppConn") + AppPathSecure;
            else
                ConnectionStr = "Data Source=" + PathAppConn + System.Configuration.ConfigurationSettings.AppSettings.Get("AppConn") + AppPathSecure;

            #endregion

            #region Acquisizione della configurazione dell'officina
            // WriteFileLogo writes the status output read by the caller; when the database check
            // fails Main returns without opening any window.
            InputOutput IO = new InputOutput(ConnectionStr, _IDProcess);
            IO.WriteFileLogo();//Inizializza logo output

            if (!IO.VerificaAperturaDB())
            {
                IO.WriteFileLogo();//Inizializza logo output
                return;
            }

            // Every branch below reads this hashtable, so it has to be loaded before the mode
            // switch.
            _HTModello = IO.ReadVeicleFromXML();
            #endregion

            #region Acquisizione marche
            //Acquisizione demo o Client esterno
            BrandyMgr1 = new BrandyMgr();
            BrandyMgr1.SetPathFile(System.Configuration.ConfigurationSettings.AppSettings.Get("BrandFilePath"));

            _BrandyPath = BrandyMgr1.GetLogoPath();
            #endregion

            // Not inside a try, so a missing or malformed config file ends Main with an exception.
            XmlDocument myXmlDocument = new XmlDocument();
            myXmlDocument.Load(GblPath + ConfigFile);

            #region Acquisizione della lingua che il cliente vuole
            Int32 LinguaAttiva = 0;
            try
            {
                // An empty language keeps the 2057 default set in the static field.
                string cl = BrandyMgr1.GetLang();
                if (cl != "")
                {
                    //Controllo del UI language code
                    //Lo cerco nella struttura di sistema
                    switch (cl)
                    {
                        case "sr-Cyrl":
                            cl = "sr-SP-Cyrl";
                            break;
                        case "sr-Latn":
                            cl = "sr-SP-Latn";
                            break;
                        case "uz-Cyrl":
                            cl = "uz-UZ-Cyrl";
                            break;
                        case "uz-Latn":
                            cl = "uz-UZ-Latn";
                            break;
                        case "az-Cyrl":
                            cl = "az-AZ-Cyrl";
                            break;
                        case "az-Latn":
                            cl = "az-AZ-Latn";
                            break;
                        case "Sr-Latn":
                            cl = "sr-SP-Latn";
                            break;

                    }

                    // Only the UI culture is replaced; its date and number formats are swapped for
                    // the invariant ones while the language of resources follows the chosen
                    // culture.
                    CultureInfo ci2 = new CultureInfo(cl, true);
                    ci2.DateTimeFormat = CultureInfo.InvariantCulture.DateTimeFormat;
                    ci2.NumberFormat = CultureInfo.InvariantCulture.NumberFormat;

                    Thread.CurrentThread.CurrentUICulture = ci2;
                    _LinguaDefault = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
                }
            }
            catch
            {
                _LinguaDefault = 2057;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(_LinguaDefault);
            }

            // The first call's result is discarded; the second returns the language actually
            // available, and when it differs from the requested LCID the UI culture is switched to
            // it.
            IO.VerificaLinguaAttiva(2057, false);
            LinguaAttiva = IO.VerificaLinguaAttiva(_LinguaDefault, false);
            if (LinguaAttiva != _LinguaDefault)
            {
                _LinguaDefault = LinguaAttiva;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(_LinguaDefault);
            }
            try
            {
                // A missing customerInfo/stato node or code attribute throws a
                // NullReferenceException, which the catch turns into 0.
                _NazioneDefault = IO.ConvertNazioneToIDN(((XmlElement)myXmlDocument.SelectSingleNode("//customerInfo/stato")).Attributes["code"].InnerText);
            }
            catch
            {
                _NazioneDefault = 0; //'Non Inizializzato
            }
            #endregion

            // Checked after the language and country steps so that an error raised by either stops
            // startup before folders are created.
            if (IO.Status == InputOutput.StatusClassIO.Error)
            {
                IO.WriteFileLogo();//Inizializza logo output
                return;
            }

            #region Verifica esistenza cartelle
            // Each folder setting goes through verfyPath, then is created if missing;
            // CreateDirectory also creates any missing parent folders.
            string verPath = System.Configuration.ConfigurationSettings.AppSettings.Get("PathImage");
            verPath = verfyPath(verPath, GblPath);
            if (!Directory.Exists(verPath))
            {
                Directory.CreateDirectory(verPath);
            }
            verPath = System.Configuration.ConfigurationSettings.AppSettings.Get("PathOrderTemp");
            verPath = verfyPath(verPath, GblPath);
            if (!Directory.Exists(verPath))
            {
                Directory.CreateDirectory(verPath);
            }
            verPath = System.Configuration.ConfigurationSettings.AppSettings.Get("PathMailSend");
            verPath = verfyPath(verPath, GblPath);
            if (!Directory.Exists(verPath))
            {
                Directory.CreateDirectory(verPath);
            }
            verPath = System.Configuration.ConfigurationSettings.AppSettings.Get("PathFileAutodia");
            verPath = verfyPath(verPath, GblPath);
            if (!Directory.Exists(verPath))
            {
                Directory.CreateDirectory(verPath);
            }
            #endregion Verifica esistenza cartelle

            #region Scelta del comportamento del main in base alla configurazione
            // Modes "1", "6", "9" and "10" finish without showing this form unless
            // VerificaTargaIntervento needs input, mode "5" runs the print form, and the rest run
            // this form.
            string WhatForm = _FormIniziale;
            switch (WhatForm)
            {
                case ("1"):
                    //Verifica la necessità di andare sul form nuovo
                    if (!VerificaTargaIntervento(IO))
                    {
                        return;
                    }

                    // Saves the test file against the vehicle and intervention ids that
                    // VerificaTargaIntervento reloaded into _HTModello.
                    IO.SalvaProva(_HTModello["idveicolo"].ToString(), _FileProva, _HTModello["idintervento"].ToString());
                    break;
                case ("2"):
                    //Ricerca
                    Application.Run(new frmMainSe());
                    break;
                case ("3"):
                    // Mode "3" opens the window only when -p is "1"; otherwise Main falls through
                    // to freeResources and ends.
                    if (_isPlus == "1")
                    {
                        Application.Run(new frmMainSe());
                    }
                    break;
                case ("4"):
                    //Gestione Materiali
                    if (_Targa == "")
                    {
                        // Without a -tr plate, the plate stored in the vehicle hashtable is used.
                        _Targa = (string)_HTModello["targa"]; //Prendo la targa del veicolo dalla Memory Mapped Area
                    }

                    DataRow dr = IO.ReadDataVeicle(_Targa, "");
                    if (IO.Status == InputOutput.StatusClassIO.Ok)
                    {
                        // A found vehicle with an empty pathid is reported as PlateObsolete and
                        // startup stops.
                        if (dr["pathid"].ToString() == "")
                        {
                            IO.Status = InputOutput.StatusClassIO.PlateObsolete;
                            IO.WriteFileLogo();//Inizializza logo output
                            BrandyMgr1.freeResources();
                            return;
                        }
                        // A found vehicle is written back to XML and reloaded, and Main then ends
                        // without showing a window.
                        IO.WriteFileVeicleXMLfromDR(dr);
                        _HTModello = IO.ReadVeicleFromXML();
                    }
                    else if (IO.Status == InputOutput.StatusClassIO.NoRows)
                    {
                        // When the plate is not in the database, a model id is still required;
                        // with one, the form runs and Load mode "4" shows the new-record form.
                        if (_HTModello["id"].ToString() == "")
                        {
                            IO.Status = InputOutput.StatusClassIO.NoModel;
                            IO.WriteFileLogo();//Inizializza logo output
                            BrandyMgr1.freeResources();
                            return;
                        }

                        Application.Run(new frmMainSe());
                        return;
                    }
                    else
                    {
                        BrandyMgr1.freeResources();
                        return;
                    }
                    break;
                case ("5"):
                    //Stampa ordine
                    InputOutput InVar = new InputOutput();
                    InVar.AccodaOfficinaToXML(GblPath + _FileStampa);
                    InVar.AccodaTraduzioniToXML(GblPath + _FileStampa);

                    string verPath1 = System.Configuration.ConfigurationSettings.AppSettings.Get("PathImage");

                    // PathImage is used here without verfyPath, so a relative value resolves
                    // against the process working directory, and it must end with a separator
                    // because a file name is appended.
                    DirectoryInfo dir = new DirectoryInfo(verPath1);
                    string extension = "Bottom.*";
                    // Uses the first file matching "Bottom.*" in that folder and falls back to
                    // "Mail2.gif" when none exists.
                    FileInfo[] finfo = dir.GetFiles(extension);
                    if (finfo.Length > 0)
                    {
                        try
                        {
                            verPath1 = verPath1 + finfo[0].Name;
                        }
                        catch
                        {
                            verPath1 = verPath1 + "Mail2.gif";
                        }
                    }
                    else
                        verPath1 = verPath1 + "Mail2.gif";

                    InVar.AccodaBrandyToXML(GblPath + _FileStampa, verPath1);

                    if (_isRTL == "1")
                        InVar.AccodaInfoRTLToXML(GblPath + _FileStampa, true);
                    else
                        InVar.AccodaInfoRTLToXML(GblPath + _FileStampa, false);

                    // The print form receives the -fs name as given, not the GblPath-prefixed path
                    // the XML was written to.
                    Application.Run(new frmStampe(_FileStampa));
                    break;
                case ("6"):
                    //Manutenzione ordinaria
                    //Verifica la necessità di andare sul form nuovo
                    if (!VerificaTargaIntervento(IO))
                    {
                        return;
                    }

                    // Same plate and intervention checks as mode "1", but saves a maintenance
                    // record instead of a test.
                    IO.SalvaManutenzione(_HTModello["idveicolo"].ToString(), _FileProva, _HTModello["idintervento"].ToString());
                    break;
                case ("8"):
                    //Lancio form vuoto per caso GO DIRECTLY TO HELP
                    Application.Run(new frmMainSe());
                    break;
                case ("9"):
                    //Verifica la necessità di andare sul form nuovo
                    if (!VerificaTargaIntervento(IO))
                    {
                        return;
                    }

                    IO.SalvaProva(_HTModello["idveicolo"].ToString(), _FileProva, _HTModello["idintervento"].ToString());
                    break;
                case ("10"):
                    //Lancio form attesa selezione Modello in studio
                    IO.UpdateVeicoloSelection(_HTModello, "ALL");
                    break;
                default:
                    // Load only handles "2", "3", "4", "7" and "8", so any other value reaching
                    // here shows the invalid-option message.
                    Application.Run(new frmMainSe());
                    break;
            }

            #endregion

            BrandyMgr1.freeResources();


        }
        #endregion

        #region Metodi Sviluppati
        /// <summary>
        /// With no plate in the hashtable, runs this form in mode "4" so one is entered; after that
        /// window closes, a non-"0" error status aborts, otherwise the vehicle data is reloaded.
        /// VerificaIntervento then runs, and a negative status returns false, otherwise the data is
        /// reloaded again and true lets Main save. A non-numeric status string makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private static bool VerificaTargaIntervento(InputOutput IO)
        {
            _Targa = (string)_HTModello["targa"];
            if (_Targa == "")
            {
                _FormIniziale = "4";
                Application.Run(new frmMainSe());
                if (IO.readStatusErrore() != "0")
                {
                    return false;
                }
                _HTModello = IO.ReadVeicleFromXML();
            }

            VerificaIntervento(IO);
            if (System.Convert.ToInt32(IO.readStatusErrore()) < 0)
            {
                return false;
            }
            else
            {
                _HTModello = IO.ReadVeicleFromXML();
                return true;
            }
        }
        /// <summary>
        /// With no open intervention, runs this form in mode "7" to create one. An intervention
        /// opened today is kept. An older one triggers a prompt: Yes saves onto it; No leads to a
        /// second prompt whose Yes runs mode "7" (new) and whose No runs mode "8" (history). The
        /// string ToString(CultureInfo) call returns the string unchanged, so both dates are
        /// compared in the current culture's short date format.
        /// </summary>
        private static void VerificaIntervento(InputOutput IO)
        {
            object ctrdata = IO.ReadDataVeicleIntervento(_HTModello["idveicolo"].ToString(), _HTModello["idintervento"].ToString());
            if (ctrdata == null)
            {
                _FormIniziale = "7";
                Application.Run(new frmMainSe());
                return;
            }
            else if (((DateTime)ctrdata).ToShortDateString() == DateTime.Now.ToShortDateString().ToString(CultureInfo.InvariantCulture))
            {
                return;
            }
            else
            {
                CSharpMessaging.clsWindowMessaging SndMsg = new CSharpMessaging.clsWindowMessaging();
                SndMsg.SendMessageToC_Stop();
                if (MessageBox.Show(IO.Traduci("mn1", "Attenzione: c’è un intervento del ") + ((DateTime)ctrdata).ToShortDateString().ToString(CultureInfo.InvariantCulture) + IO.Traduci("mn2", " ancora aperto. Si intende salvare su questo intervento?"), IO.Traduci("cl2", "Attenzione"), MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    if (MessageBox.Show(IO.Traduci("mn3", "Si intende creare un nuovo intervento o selezionarne uno di già salvato (Si = Nuovo , No=Storico)?"), IO.Traduci("cl2", "Attenzione"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        _FormIniziale = "7";
                        Application.Run(new frmMainSe());
                        return;
                    }
                    else
                    {
                        _FormIniziale = "8";
                        Application.Run(new frmMainSe());
                    }
                }
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Private, so only Main creates the window. InitializeComponent sets IsMdiContainer, which
        /// adds the MdiClient control that MDInoBorder looks for, so the order of these two calls
        /// matters; BrandyMgr1 must already exist.
        /// </summary>
        private frmMainSe()//Init form
        {
            InitializeComponent();
            MDInoBorder();

            DS = new GlobalDs();
            pictureBox1.Image = BrandyMgr1.GetLogo();
            lblDateTime.BackColor = BrandyMgr1.GetBackColor();
            lblDateTime.ForeColor = BrandyMgr1.GetForeColor();
        }
        #endregion

        /// <summary>
        /// Rebuilds the connection string exactly as Main does and opens it; if opening fails the
        /// error is shown, the form closes, and nothing else in Load runs.
        /// </summary>
        private void frmMainSe_Load(object sender, System.EventArgs e)
        {
            string PathAppConn = System.Configuration.ConfigurationSettings.AppSettings.Get("PathAppConn");
            string ConnectionStr = "";
            Uri UriPath = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
            GblPath = Path.GetDirectoryName(UriPath.LocalPath) + "/";

            if (PathAppConn == "")
                ConnectionStr = "Data Source=" + GblPath + System.Configuration.ConfigurationSettings.AppSettings.Get("AppConn") + AppPathSecure;
            else
                ConnectionStr = "Data Source=" + PathAppConn + System.Configuration.ConfigurationSettings.AppSettings.Get("AppConn") + AppPathSecure;



            try
            {
                GblConn = new OleDbConnection(ConnectionStr);
                GblConn.Open();
            }
            catch (Exception myEx)
            {
                MessageBox.Show(myEx.Message.ToString());
                this.Close();
                return;
            }


            // This IO uses the open connection, unlike the string-based one in Main, and the child
            // forms, Translate, DifferentFunctions and CaricaModelloDaHT all rely on it.
            IO = new InputOutput(GblConn, _IDProcess);

            //istanza form di ricerca
            fr = new frmRicercaSe(this);
            fr.MdiParent = this;

            fv = new frmVeicoliSe(this);
            fv.MdiParent = this;
            fc = new frmClientiSe(this);
            fc.MdiParent = this;
            fi = new frmInterventi(this);
            fi.MdiParent = this;
            ns = new frmNuovaScheda(this);
            ns.MdiParent = this;
            ai = new frmAperturaIntervento(this);
            ai.MdiParent = this;
            // No Interval is set in the designer, so the Windows Forms default of 100 ms applies
            // to the clock refresh.
            timer2.Start();

            tr = new Translate(this);

            df = new DifferentFunctions(this);
            //Prelevamento variabile da file Xml
            CaricaModelloDaHT();


            //Salta e mi pulisce la memory area del C_stop

            CSharpMessaging.clsWindowMessaging SndMsg = new CSharpMessaging.clsWindowMessaging();
            SndMsg.SendMessageToC_Stop();

            switch (_FormIniziale)
            {
                case ("2"):
                    //lancio giornaliero
                    myHT = df.GetSettings();

                    // In daily mode an id of "0" or "" opens the search form; any other id opens
                    // that intervention in existing, not new, mode.
                    if ((_HTModello["idintervento"].ToString() == "0") || (_HTModello["idintervento"].ToString() == ""))
                        fr.Show();
                    else
                    {
                        ai.intervento = _HTModello["idintervento"].ToString();
                        ai.ModalitaNuovo = false;
                        ai.Show();
                    }
                    break;
                case ("3"):
                    //lancio gestione Materiali
                    label1.Text = IO.Traduci("msg11", "Gestione Ricambi");
                    HideButtons(false);
                    myHT = df.GetSettings();
                    // The spare parts form is created per launch, starts a new order, and is
                    // placed at 0,0 with a fixed 650x495 size.
                    frmRicambi f = new frmRicambi(this);
                    f.CreaNuovoOrdine();
                    HideButtons(false);
                    f.MdiParent = this;
                    f.Location = new Point(0, 0);
                    f.Size = new Size(650, 495);
                    f.Show();
                    break;
                case ("4"):
                    //Print Order
                    HideButtons(false);
                    ns.Show();
                    break;
                // Mode "7" is set by VerificaIntervento for a new intervention; mode "8" is set
                // there for picking a saved one.
                case ("7"):
                    HideButtons(false);
                    ai.Show();
                    break;
                case ("8"):
                    //Apertura form di Help e Permessi C_Stop
                    HideButtons(false);
                    fi.Show();
                    break;
                default:
                    //Messaggio errore
                    MessageBox.Show(IO.Traduci("mn4", "opzione non Valida"));
                    this.Close();
                    break;
            }

            //Inizializzazione tool tip

            ToolTip myTollTip = new ToolTip();
            myTollTip.AutoPopDelay = 10000;
            myTollTip.InitialDelay = 400;
            myTollTip.ReshowDelay = 600;
            myTollTip.ShowAlways = true;
            myTollTip.SetToolTip(this.btnClienti, this.btnClienti.Text);
            myTollTip.SetToolTip(this.btnExit, this.btnExit.Text);
            myTollTip.SetToolTip(this.btnNew, this.btnNew.Text);
            myTollTip.SetToolTip(this.btnProve, this.btnProve.Text);
            myTollTip.SetToolTip(this.btnRicerca, this.btnRicerca.Text);
            myTollTip.SetToolTip(this.btnVeicoli, this.btnVeicoli.Text);

            // Captions are upper-cased first, then padded and wrapped by AllineaStringhe.
            btnRicerca.Text = AllineaStringhe(btnRicerca.Text.ToUpper());
            btnClienti.Text = AllineaStringhe(btnClienti.Text.ToUpper());
            btnVeicoli.Text = AllineaStringhe(btnVeicoli.Text.ToUpper());
            btnProve.Text = AllineaStringhe(btnProve.Text.ToUpper());
            btnNew.Text = AllineaStringhe(btnNew.Text.ToUpper());
            btnExit.Text = AllineaStringhe(btnExit.Text.ToUpper());
            return;
        }

        /// <summary>
        /// Closes the connection if it is open and stops the clock; any exception is shown rather
        /// than cancelling the close.
        /// </summary>
        private void frmMainSe_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (GblConn.State == System.Data.ConnectionState.Open)
                    GblConn.Close();
                timer2.Stop();
            }
            catch (Exception ex)
            {
                //catturo la chiusura da parte dell'operatore
                MessageBox.Show(ex.Message.ToString());
            }
        }

        #region Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most property values come from this form's resource file; the code itself fixes the
        /// colours, the borderless style and the MDI container flag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMainSe));
            this.panelLeft = new System.Windows.Forms.Panel();
            this.btnNew = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnRicerca = new System.Windows.Forms.Button();
            this.btnClienti = new System.Windows.Forms.Button();
            this.btnVeicoli = new System.Windows.Forms.Button();
            this.btnProve = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.listBoxModello = new System.Windows.Forms.ListBox();
            this.labelModello = new System.Windows.Forms.Label();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelCliente = new System.Windows.Forms.Label();
            this.lblTarga = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCliente = new System.Windows.Forms.Label();
            this.lblSubTitolo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitolo = new System.Windows.Forms.Label();
            this.ptLine = new System.Windows.Forms.PictureBox();
            this.labelTarga = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panelLeft.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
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
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.panelLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLeft.BackgroundImage")));
            this.panelLeft.Controls.Add(this.btnNew);
            this.panelLeft.Controls.Add(this.btnRicerca);
            this.panelLeft.Controls.Add(this.btnClienti);
            this.panelLeft.Controls.Add(this.btnVeicoli);
            this.panelLeft.Controls.Add(this.btnProve);
            this.panelLeft.Controls.Add(this.btnExit);
            this.panelLeft.Controls.Add(this.listBoxModello);
            this.panelLeft.Controls.Add(this.labelModello);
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
            // 
            // btnNew
            // 
            this.btnNew.AccessibleDescription = resources.GetString("btnNew.AccessibleDescription");
            this.btnNew.AccessibleName = resources.GetString("btnNew.AccessibleName");
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNew.Anchor")));
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.btnNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNew.BackgroundImage")));
            this.btnNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNew.Dock")));
            this.btnNew.Enabled = ((bool)(resources.GetObject("btnNew.Enabled")));
            this.btnNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNew.FlatStyle")));
            this.btnNew.Font = ((System.Drawing.Font)(resources.GetObject("btnNew.Font")));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNew.ImageAlign")));
            this.btnNew.ImageIndex = ((int)(resources.GetObject("btnNew.ImageIndex")));
            this.btnNew.ImageList = this.imageList1;
            this.btnNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNew.ImeMode")));
            this.btnNew.Location = ((System.Drawing.Point)(resources.GetObject("btnNew.Location")));
            this.btnNew.Name = "btnNew";
            this.btnNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNew.RightToLeft")));
            this.btnNew.Size = ((System.Drawing.Size)(resources.GetObject("btnNew.Size")));
            this.btnNew.TabIndex = ((int)(resources.GetObject("btnNew.TabIndex")));
            this.btnNew.Text = resources.GetString("btnNew.Text");
            this.btnNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNew.TextAlign")));
            this.btnNew.Visible = ((bool)(resources.GetObject("btnNew.Visible")));
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNew.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnNew.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnNew.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnRicerca
            // 
            this.btnRicerca.AccessibleDescription = resources.GetString("btnRicerca.AccessibleDescription");
            this.btnRicerca.AccessibleName = resources.GetString("btnRicerca.AccessibleName");
            this.btnRicerca.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRicerca.Anchor")));
            this.btnRicerca.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.btnRicerca.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRicerca.BackgroundImage")));
            this.btnRicerca.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRicerca.Dock")));
            this.btnRicerca.Enabled = ((bool)(resources.GetObject("btnRicerca.Enabled")));
            this.btnRicerca.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRicerca.FlatStyle")));
            this.btnRicerca.Font = ((System.Drawing.Font)(resources.GetObject("btnRicerca.Font")));
            this.btnRicerca.Image = ((System.Drawing.Image)(resources.GetObject("btnRicerca.Image")));
            this.btnRicerca.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRicerca.ImageAlign")));
            this.btnRicerca.ImageIndex = ((int)(resources.GetObject("btnRicerca.ImageIndex")));
            this.btnRicerca.ImageList = this.imageList1;
            this.btnRicerca.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRicerca.ImeMode")));
            this.btnRicerca.Location = ((System.Drawing.Point)(resources.GetObject("btnRicerca.Location")));
            this.btnRicerca.Name = "btnRicerca";
            this.btnRicerca.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRicerca.RightToLeft")));
            this.btnRicerca.Size = ((System.Drawing.Size)(resources.GetObject("btnRicerca.Size")));
            this.btnRicerca.TabIndex = ((int)(resources.GetObject("btnRicerca.TabIndex")));
            this.btnRicerca.Text = resources.GetString("btnRicerca.Text");
            this.btnRicerca.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRicerca.TextAlign")));
            this.btnRicerca.Visible = ((bool)(resources.GetObject("btnRicerca.Visible")));
            this.btnRicerca.Click += new System.EventHandler(this.btnRicerca_Click);
            this.btnRicerca.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnRicerca.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnRicerca.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnClienti
            // 
            this.btnClienti.AccessibleDescription = resources.GetString("btnClienti.AccessibleDescription");
            this.btnClienti.AccessibleName = resources.GetString("btnClienti.AccessibleName");
            this.btnClienti.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClienti.Anchor")));
            this.btnClienti.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.btnClienti.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClienti.BackgroundImage")));
            this.btnClienti.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClienti.Dock")));
            this.btnClienti.Enabled = ((bool)(resources.GetObject("btnClienti.Enabled")));
            this.btnClienti.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClienti.FlatStyle")));
            this.btnClienti.Font = ((System.Drawing.Font)(resources.GetObject("btnClienti.Font")));
            this.btnClienti.Image = ((System.Drawing.Image)(resources.GetObject("btnClienti.Image")));
            this.btnClienti.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClienti.ImageAlign")));
            this.btnClienti.ImageIndex = ((int)(resources.GetObject("btnClienti.ImageIndex")));
            this.btnClienti.ImageList = this.imageList1;
            this.btnClienti.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClienti.ImeMode")));
            this.btnClienti.Location = ((System.Drawing.Point)(resources.GetObject("btnClienti.Location")));
            this.btnClienti.Name = "btnClienti";
            this.btnClienti.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClienti.RightToLeft")));
            this.btnClienti.Size = ((System.Drawing.Size)(resources.GetObject("btnClienti.Size")));
            this.btnClienti.TabIndex = ((int)(resources.GetObject("btnClienti.TabIndex")));
            this.btnClienti.Text = resources.GetString("btnClienti.Text");
            this.btnClienti.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClienti.TextAlign")));
            this.btnClienti.Visible = ((bool)(resources.GetObject("btnClienti.Visible")));
            this.btnClienti.Click += new System.EventHandler(this.btnClienti_Click);
            this.btnClienti.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnClienti.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnClienti.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnVeicoli
            // 
            this.btnVeicoli.AccessibleDescription = resources.GetString("btnVeicoli.AccessibleDescription");
            this.btnVeicoli.AccessibleName = resources.GetString("btnVeicoli.AccessibleName");
            this.btnVeicoli.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnVeicoli.Anchor")));
            this.btnVeicoli.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.btnVeicoli.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVeicoli.BackgroundImage")));
            this.btnVeicoli.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnVeicoli.Dock")));
            this.btnVeicoli.Enabled = ((bool)(resources.GetObject("btnVeicoli.Enabled")));
            this.btnVeicoli.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnVeicoli.FlatStyle")));
            this.btnVeicoli.Font = ((System.Drawing.Font)(resources.GetObject("btnVeicoli.Font")));
            this.btnVeicoli.Image = ((System.Drawing.Image)(resources.GetObject("btnVeicoli.Image")));
            this.btnVeicoli.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnVeicoli.ImageAlign")));
            this.btnVeicoli.ImageIndex = ((int)(resources.GetObject("btnVeicoli.ImageIndex")));
            this.btnVeicoli.ImageList = this.imageList1;
            this.btnVeicoli.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnVeicoli.ImeMode")));
            this.btnVeicoli.Location = ((System.Drawing.Point)(resources.GetObject("btnVeicoli.Location")));
            this.btnVeicoli.Name = "btnVeicoli";
            this.btnVeicoli.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnVeicoli.RightToLeft")));
            this.btnVeicoli.Size = ((System.Drawing.Size)(resources.GetObject("btnVeicoli.Size")));
            this.btnVeicoli.TabIndex = ((int)(resources.GetObject("btnVeicoli.TabIndex")));
            this.btnVeicoli.Text = resources.GetString("btnVeicoli.Text");
            this.btnVeicoli.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnVeicoli.TextAlign")));
            this.btnVeicoli.Visible = ((bool)(resources.GetObject("btnVeicoli.Visible")));
            this.btnVeicoli.Click += new System.EventHandler(this.btnVeicoli_Click);
            this.btnVeicoli.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnVeicoli.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnVeicoli.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnProve
            // 
            this.btnProve.AccessibleDescription = resources.GetString("btnProve.AccessibleDescription");
            this.btnProve.AccessibleName = resources.GetString("btnProve.AccessibleName");
            this.btnProve.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnProve.Anchor")));
            this.btnProve.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.btnProve.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnProve.BackgroundImage")));
            this.btnProve.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnProve.Dock")));
            this.btnProve.Enabled = ((bool)(resources.GetObject("btnProve.Enabled")));
            this.btnProve.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnProve.FlatStyle")));
            this.btnProve.Font = ((System.Drawing.Font)(resources.GetObject("btnProve.Font")));
            this.btnProve.Image = ((System.Drawing.Image)(resources.GetObject("btnProve.Image")));
            this.btnProve.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnProve.ImageAlign")));
            this.btnProve.ImageIndex = ((int)(resources.GetObject("btnProve.ImageIndex")));
            this.btnProve.ImageList = this.imageList1;
            this.btnProve.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnProve.ImeMode")));
            this.btnProve.Location = ((System.Drawing.Point)(resources.GetObject("btnProve.Location")));
            this.btnProve.Name = "btnProve";
            this.btnProve.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnProve.RightToLeft")));
            this.btnProve.Size = ((System.Drawing.Size)(resources.GetObject("btnProve.Size")));
            this.btnProve.TabIndex = ((int)(resources.GetObject("btnProve.TabIndex")));
            this.btnProve.Text = resources.GetString("btnProve.Text");
            this.btnProve.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnProve.TextAlign")));
            this.btnProve.Visible = ((bool)(resources.GetObject("btnProve.Visible")));
            this.btnProve.Click += new System.EventHandler(this.btnProve_Click);
            this.btnProve.Paint += new System.Windows.Forms.PaintEventHandler(this.button_Paint);
            this.btnProve.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnProve.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleDescription = resources.GetString("btnExit.AccessibleDescription");
            this.btnExit.AccessibleName = resources.GetString("btnExit.AccessibleName");
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnExit.Anchor")));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.btnExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExit.BackgroundImage")));
            this.btnExit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnExit.Dock")));
            this.btnExit.Enabled = ((bool)(resources.GetObject("btnExit.Enabled")));
            this.btnExit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnExit.FlatStyle")));
            this.btnExit.Font = ((System.Drawing.Font)(resources.GetObject("btnExit.Font")));
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExit.ImageAlign")));
            this.btnExit.ImageIndex = ((int)(resources.GetObject("btnExit.ImageIndex")));
            this.btnExit.ImageList = this.imageList1;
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
            // listBoxModello
            // 
            this.listBoxModello.AccessibleDescription = resources.GetString("listBoxModello.AccessibleDescription");
            this.listBoxModello.AccessibleName = resources.GetString("listBoxModello.AccessibleName");
            this.listBoxModello.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listBoxModello.Anchor")));
            this.listBoxModello.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listBoxModello.BackgroundImage")));
            this.listBoxModello.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxModello.ColumnWidth = ((int)(resources.GetObject("listBoxModello.ColumnWidth")));
            this.listBoxModello.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listBoxModello.Dock")));
            this.listBoxModello.Enabled = ((bool)(resources.GetObject("listBoxModello.Enabled")));
            this.listBoxModello.Font = ((System.Drawing.Font)(resources.GetObject("listBoxModello.Font")));
            this.listBoxModello.HorizontalExtent = ((int)(resources.GetObject("listBoxModello.HorizontalExtent")));
            this.listBoxModello.HorizontalScrollbar = ((bool)(resources.GetObject("listBoxModello.HorizontalScrollbar")));
            this.listBoxModello.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listBoxModello.ImeMode")));
            this.listBoxModello.IntegralHeight = ((bool)(resources.GetObject("listBoxModello.IntegralHeight")));
            this.listBoxModello.ItemHeight = ((int)(resources.GetObject("listBoxModello.ItemHeight")));
            this.listBoxModello.Location = ((System.Drawing.Point)(resources.GetObject("listBoxModello.Location")));
            this.listBoxModello.Name = "listBoxModello";
            this.listBoxModello.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listBoxModello.RightToLeft")));
            this.listBoxModello.ScrollAlwaysVisible = ((bool)(resources.GetObject("listBoxModello.ScrollAlwaysVisible")));
            this.listBoxModello.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxModello.Size = ((System.Drawing.Size)(resources.GetObject("listBoxModello.Size")));
            this.listBoxModello.TabIndex = ((int)(resources.GetObject("listBoxModello.TabIndex")));
            this.listBoxModello.Visible = ((bool)(resources.GetObject("listBoxModello.Visible")));
            // 
            // labelModello
            // 
            this.labelModello.AccessibleDescription = resources.GetString("labelModello.AccessibleDescription");
            this.labelModello.AccessibleName = resources.GetString("labelModello.AccessibleName");
            this.labelModello.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelModello.Anchor")));
            this.labelModello.AutoSize = ((bool)(resources.GetObject("labelModello.AutoSize")));
            this.labelModello.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelModello.Dock")));
            this.labelModello.Enabled = ((bool)(resources.GetObject("labelModello.Enabled")));
            this.labelModello.Font = ((System.Drawing.Font)(resources.GetObject("labelModello.Font")));
            this.labelModello.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(88)), ((System.Byte)(98)));
            this.labelModello.Image = ((System.Drawing.Image)(resources.GetObject("labelModello.Image")));
            this.labelModello.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelModello.ImageAlign")));
            this.labelModello.ImageIndex = ((int)(resources.GetObject("labelModello.ImageIndex")));
            this.labelModello.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelModello.ImeMode")));
            this.labelModello.Location = ((System.Drawing.Point)(resources.GetObject("labelModello.Location")));
            this.labelModello.Name = "labelModello";
            this.labelModello.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelModello.RightToLeft")));
            this.labelModello.Size = ((System.Drawing.Size)(resources.GetObject("labelModello.Size")));
            this.labelModello.TabIndex = ((int)(resources.GetObject("labelModello.TabIndex")));
            this.labelModello.Text = resources.GetString("labelModello.Text");
            this.labelModello.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelModello.TextAlign")));
            this.labelModello.Visible = ((bool)(resources.GetObject("labelModello.Visible")));
            // 
            // lblDateTime
            // 
            this.lblDateTime.AccessibleDescription = resources.GetString("lblDateTime.AccessibleDescription");
            this.lblDateTime.AccessibleName = resources.GetString("lblDateTime.AccessibleName");
            this.lblDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDateTime.Anchor")));
            this.lblDateTime.AutoSize = ((bool)(resources.GetObject("lblDateTime.AutoSize")));
            this.lblDateTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(12)), ((System.Byte)(37)), ((System.Byte)(119)));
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
            // labelCliente
            // 
            this.labelCliente.AccessibleDescription = resources.GetString("labelCliente.AccessibleDescription");
            this.labelCliente.AccessibleName = resources.GetString("labelCliente.AccessibleName");
            this.labelCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelCliente.Anchor")));
            this.labelCliente.AutoSize = ((bool)(resources.GetObject("labelCliente.AutoSize")));
            this.labelCliente.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelCliente.Dock")));
            this.labelCliente.Enabled = ((bool)(resources.GetObject("labelCliente.Enabled")));
            this.labelCliente.Font = ((System.Drawing.Font)(resources.GetObject("labelCliente.Font")));
            this.labelCliente.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(88)), ((System.Byte)(98)));
            this.labelCliente.Image = ((System.Drawing.Image)(resources.GetObject("labelCliente.Image")));
            this.labelCliente.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelCliente.ImageAlign")));
            this.labelCliente.ImageIndex = ((int)(resources.GetObject("labelCliente.ImageIndex")));
            this.labelCliente.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelCliente.ImeMode")));
            this.labelCliente.Location = ((System.Drawing.Point)(resources.GetObject("labelCliente.Location")));
            this.labelCliente.Name = "labelCliente";
            this.labelCliente.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelCliente.RightToLeft")));
            this.labelCliente.Size = ((System.Drawing.Size)(resources.GetObject("labelCliente.Size")));
            this.labelCliente.TabIndex = ((int)(resources.GetObject("labelCliente.TabIndex")));
            this.labelCliente.Text = resources.GetString("labelCliente.Text");
            this.labelCliente.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelCliente.TextAlign")));
            this.labelCliente.Visible = ((bool)(resources.GetObject("labelCliente.Visible")));
            // 
            // lblTarga
            // 
            this.lblTarga.AccessibleDescription = resources.GetString("lblTarga.AccessibleDescription");
            this.lblTarga.AccessibleName = resources.GetString("lblTarga.AccessibleName");
            this.lblTarga.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTarga.Anchor")));
            this.lblTarga.AutoSize = ((bool)(resources.GetObject("lblTarga.AutoSize")));
            this.lblTarga.BackColor = System.Drawing.Color.White;
            this.lblTarga.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTarga.Dock")));
            this.lblTarga.Enabled = ((bool)(resources.GetObject("lblTarga.Enabled")));
            this.lblTarga.Font = ((System.Drawing.Font)(resources.GetObject("lblTarga.Font")));
            this.lblTarga.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
            this.lblTarga.Image = ((System.Drawing.Image)(resources.GetObject("lblTarga.Image")));
            this.lblTarga.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTarga.ImageAlign")));
            this.lblTarga.ImageIndex = ((int)(resources.GetObject("lblTarga.ImageIndex")));
            this.lblTarga.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTarga.ImeMode")));
            this.lblTarga.Location = ((System.Drawing.Point)(resources.GetObject("lblTarga.Location")));
            this.lblTarga.Name = "lblTarga";
            this.lblTarga.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTarga.RightToLeft")));
            this.lblTarga.Size = ((System.Drawing.Size)(resources.GetObject("lblTarga.Size")));
            this.lblTarga.TabIndex = ((int)(resources.GetObject("lblTarga.TabIndex")));
            this.lblTarga.Text = resources.GetString("lblTarga.Text");
            this.lblTarga.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTarga.TextAlign")));
            this.lblTarga.Visible = ((bool)(resources.GetObject("lblTarga.Visible")));
            // 
            // panelTop
            // 
            this.panelTop.AccessibleDescription = resources.GetString("panelTop.AccessibleDescription");
            this.panelTop.AccessibleName = resources.GetString("panelTop.AccessibleName");
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTop.Anchor")));
            this.panelTop.AutoScroll = ((bool)(resources.GetObject("panelTop.AutoScroll")));
            this.panelTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTop.AutoScrollMargin")));
            this.panelTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTop.AutoScrollMinSize")));
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.panelTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTop.BackgroundImage")));
            this.panelTop.Controls.Add(this.lblTarga);
            this.panelTop.Controls.Add(this.lblCliente);
            this.panelTop.Controls.Add(this.labelCliente);
            this.panelTop.Controls.Add(this.lblSubTitolo);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.lblTitolo);
            this.panelTop.Controls.Add(this.ptLine);
            this.panelTop.Controls.Add(this.labelTarga);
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
            // lblCliente
            // 
            this.lblCliente.AccessibleDescription = resources.GetString("lblCliente.AccessibleDescription");
            this.lblCliente.AccessibleName = resources.GetString("lblCliente.AccessibleName");
            this.lblCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCliente.Anchor")));
            this.lblCliente.AutoSize = ((bool)(resources.GetObject("lblCliente.AutoSize")));
            this.lblCliente.BackColor = System.Drawing.Color.White;
            this.lblCliente.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCliente.Dock")));
            this.lblCliente.Enabled = ((bool)(resources.GetObject("lblCliente.Enabled")));
            this.lblCliente.Font = ((System.Drawing.Font)(resources.GetObject("lblCliente.Font")));
            this.lblCliente.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(61)), ((System.Byte)(113)));
            this.lblCliente.Image = ((System.Drawing.Image)(resources.GetObject("lblCliente.Image")));
            this.lblCliente.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCliente.ImageAlign")));
            this.lblCliente.ImageIndex = ((int)(resources.GetObject("lblCliente.ImageIndex")));
            this.lblCliente.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCliente.ImeMode")));
            this.lblCliente.Location = ((System.Drawing.Point)(resources.GetObject("lblCliente.Location")));
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCliente.RightToLeft")));
            this.lblCliente.Size = ((System.Drawing.Size)(resources.GetObject("lblCliente.Size")));
            this.lblCliente.TabIndex = ((int)(resources.GetObject("lblCliente.TabIndex")));
            this.lblCliente.Text = resources.GetString("lblCliente.Text");
            this.lblCliente.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCliente.TextAlign")));
            this.lblCliente.Visible = ((bool)(resources.GetObject("lblCliente.Visible")));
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
            // lblTitolo
            // 
            this.lblTitolo.AccessibleDescription = resources.GetString("lblTitolo.AccessibleDescription");
            this.lblTitolo.AccessibleName = resources.GetString("lblTitolo.AccessibleName");
            this.lblTitolo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitolo.Anchor")));
            this.lblTitolo.AutoSize = ((bool)(resources.GetObject("lblTitolo.AutoSize")));
            this.lblTitolo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTitolo.Dock")));
            this.lblTitolo.Enabled = ((bool)(resources.GetObject("lblTitolo.Enabled")));
            this.lblTitolo.Font = ((System.Drawing.Font)(resources.GetObject("lblTitolo.Font")));
            this.lblTitolo.ForeColor = System.Drawing.Color.White;
            this.lblTitolo.Image = ((System.Drawing.Image)(resources.GetObject("lblTitolo.Image")));
            this.lblTitolo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitolo.ImageAlign")));
            this.lblTitolo.ImageIndex = ((int)(resources.GetObject("lblTitolo.ImageIndex")));
            this.lblTitolo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTitolo.ImeMode")));
            this.lblTitolo.Location = ((System.Drawing.Point)(resources.GetObject("lblTitolo.Location")));
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTitolo.RightToLeft")));
            this.lblTitolo.Size = ((System.Drawing.Size)(resources.GetObject("lblTitolo.Size")));
            this.lblTitolo.TabIndex = ((int)(resources.GetObject("lblTitolo.TabIndex")));
            this.lblTitolo.Text = resources.GetString("lblTitolo.Text");
            this.lblTitolo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitolo.TextAlign")));
            this.lblTitolo.Visible = ((bool)(resources.GetObject("lblTitolo.Visible")));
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
            // labelTarga
            // 
            this.labelTarga.AccessibleDescription = resources.GetString("labelTarga.AccessibleDescription");
            this.labelTarga.AccessibleName = resources.GetString("labelTarga.AccessibleName");
            this.labelTarga.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelTarga.Anchor")));
            this.labelTarga.AutoSize = ((bool)(resources.GetObject("labelTarga.AutoSize")));
            this.labelTarga.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(212)), ((System.Byte)(238)));
            this.labelTarga.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelTarga.Dock")));
            this.labelTarga.Enabled = ((bool)(resources.GetObject("labelTarga.Enabled")));
            this.labelTarga.Font = ((System.Drawing.Font)(resources.GetObject("labelTarga.Font")));
            this.labelTarga.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(78)), ((System.Byte)(88)), ((System.Byte)(98)));
            this.labelTarga.Image = ((System.Drawing.Image)(resources.GetObject("labelTarga.Image")));
            this.labelTarga.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTarga.ImageAlign")));
            this.labelTarga.ImageIndex = ((int)(resources.GetObject("labelTarga.ImageIndex")));
            this.labelTarga.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelTarga.ImeMode")));
            this.labelTarga.Location = ((System.Drawing.Point)(resources.GetObject("labelTarga.Location")));
            this.labelTarga.Name = "labelTarga";
            this.labelTarga.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelTarga.RightToLeft")));
            this.labelTarga.Size = ((System.Drawing.Size)(resources.GetObject("labelTarga.Size")));
            this.labelTarga.TabIndex = ((int)(resources.GetObject("labelTarga.TabIndex")));
            this.labelTarga.Text = resources.GetString("labelTarga.Text");
            this.labelTarga.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTarga.TextAlign")));
            this.labelTarga.Visible = ((bool)(resources.GetObject("labelTarga.Visible")));
            this.labelTarga.Click += new System.EventHandler(this.labelTarga_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.AccessibleDescription = resources.GetString("panelBottom.AccessibleDescription");
            this.panelBottom.AccessibleName = resources.GetString("panelBottom.AccessibleName");
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelBottom.Anchor")));
            this.panelBottom.AutoScroll = ((bool)(resources.GetObject("panelBottom.AutoScroll")));
            this.panelBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelBottom.AutoScrollMargin")));
            this.panelBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelBottom.AutoScrollMinSize")));
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(69)), ((System.Byte)(69)), ((System.Byte)(69)));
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
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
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
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelLeft);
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
            this.ResumeLayout(false);

        }
        #endregion

        #region Controls methods
        /// <summary>
        /// Writes the ExitButton status before closing, so the calling process can tell a user exit
        /// apart from other outcomes.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            InputOutput MessagePipe = new InputOutput(GblConn, _IDProcess);
            MessagePipe.Status = InputOutput.StatusClassIO.ExitButton;
            MessagePipe.WriteFileLogo();

            this.Close();
        }

        private void btnRicerca_Click(object sender, System.EventArgs e)
        {
            // A visible child is only brought to the front, so each button keeps a single instance
            // open; the same pattern repeats for the other buttons.
            if (fr.Visible)
            {
                {
                    fr.BringToFront();
                    return;
                }

            }
            fr.Show();
        }

        private void btnVeicoli_Click(object sender, System.EventArgs e)
        {
            if (fv.Visible)
            {
                {
                    fv.BringToFront();
                    return;
                }

            }
            fv.Show();
        }

        private void btnClienti_Click(object sender, System.EventArgs e)
        {
            if (fc.Visible)
            {
                {
                    fc.BringToFront();
                    return;
                }

            }
            fc.Show();
        }

        private void btnProve_Click(object sender, System.EventArgs e)
        {
            // The title label is set even when the form is already visible.
            lblTitolo.Text = IO.Traduci("msg12", "INTERVENTI");

            if (fi.Visible)
            {
                {
                    fi.BringToFront();
                    return;
                }

            }
            fi.Show();
        }

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            if (ns.Visible)
            {
                {
                    ns.BringToFront();
                    return;
                }
            }
            ns.Show();
        }

        /// <summary>
        /// The exact type-name check ignores classes derived from Button. The handler shows the
        /// button's AccessibleDescription in the info bar, turns its text red and swaps in the
        /// bordered paint handler; removing a freshly created delegate works because delegates
        /// compare by target and method.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            if (sender.GetType().ToString() != "System.Windows.Forms.Button")
                return;

            Button p1 = ((System.Windows.Forms.Button)sender);

            this.lblInfo.Text = ((Button)sender).AccessibleDescription.ToString();
            ((Button)sender).ForeColor = Color.FromArgb(255, 0, 0);

            //from button to buttonBorder
            p1.Paint -= new PaintEventHandler(button_Paint);
            p1.Paint += new PaintEventHandler(button_Paint_WithBorder);

        }

        /// <summary>
        /// The info bar is cleared before the type check, so it empties for any sender; the text
        /// goes back to black and the flat paint handler is restored.
        /// </summary>
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            this.lblInfo.Text = "";

            if (sender.GetType().ToString() != "System.Windows.Forms.Button")
                return;

            Button p1 = ((System.Windows.Forms.Button)sender);

            p1.ForeColor = Color.FromArgb(0, 0, 0);

            //From buttonBorder to button
            p1.Paint -= new PaintEventHandler(button_Paint_WithBorder);
            p1.Paint += new PaintEventHandler(button_Paint);
        }

        /// <summary>
        /// Draws a one-pixel border in the same colour as the panel and button background, so the
        /// button looks borderless when not hovered.
        /// </summary>
        private void button_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = ((Button)sender).ClientRectangle;

            ControlPaint.DrawBorder(e.Graphics, r, Color.FromArgb(198, 212, 238), ButtonBorderStyle.Solid);

        }

        /// <summary>
        /// DrawBorder takes left, top, right, bottom in that order: white left and top edges with
        /// grey right and bottom edges give a raised look while hovered.
        /// </summary>
        private void button_Paint_WithBorder(object sender, PaintEventArgs e)
        {
            Rectangle r = ((Button)sender).ClientRectangle;
            ControlPaint.DrawBorder(e.Graphics, r,
            Color.FromArgb(255, 255, 255), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(255, 255, 255), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(128, 128, 128), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(128, 128, 128), 1, ButtonBorderStyle.Solid);

        }
        #endregion

        #region Caricamento modello system HashTable
        /// <summary>
        /// Replaces the vehicle table with one row converted from _HTModello and then refreshes the
        /// display; it returns true every time.
        /// </summary>
        private bool CaricaModelloDaHT()
        {
            //Carica da Struttura alla memoria

            //azzero il data
            DS.tblVeicoli.Clear();

            DataRow drNewVEI = DS.tblVeicoli.NewRow();
            drNewVEI = IO.ConvertVeicleToDR(_HTModello, drNewVEI);
            DS.tblVeicoli.Rows.Add(drNewVEI);
            caricaModello();
            return true;
        }

        /// <summary>
        /// Uses only the first vehicle row and lists seven fields in a fixed order. The customer
        /// query is built only after idCliente parses as a long, so only digits reach the SQL; e.g.
        /// " 042" parses to 42 because NumberStyles.Integer allows surrounding spaces. A failed
        /// Fill leaves the customer label empty, and a name is shown only when exactly one row
        /// returns.
        /// </summary>
        public void caricaModello()
        {
            if (DS.tblVeicoli.Rows.Count < 1)
                return;

            DataRow dr = DS.tblVeicoli.Rows[0];

            this.listBoxModello.Items.Clear();
            this.listBoxModello.Items.AddRange(new object[]
                {dr["Categoria"].ToString(),
                    dr["Marca"].ToString(),
                    dr["Modello"].ToString(),
                    dr["Motorizzazione"].ToString(),
                    dr["CodiceMotore"].ToString(),
                    dr["Silhouette"].ToString(),
                    dr["Periodo"].ToString()});
            _Targa = dr["targa"].ToString();
            this.lblTarga.Text = _Targa;
            this.lblCliente.Text = "";
            //inserimento del cliente
            DS.tblClienti.Clear();
            long idCliente;
            if ((dr["idCliente"].ToString() != "") && (dr["idCliente"].ToString() != "0") && long.TryParse(dr["idCliente"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out idCliente))
            {
                string expr = "SELECT * FROM   tblClienti WHERE tblClienti.idCliente = " + idCliente.ToString(CultureInfo.InvariantCulture);
                if (!IO.Fill(DS, "tblClienti", expr, true))
                    return;
                if (DS.tblClienti.Rows.Count == 1)
                {
                    this.lblCliente.Text = DS.tblClienti[0]["Ragione Sociale"].ToString() + " - " + 
                        DS.tblClienti[0]["Cognome"].ToString() + " - " + DS.tblClienti[0]["Nome"].ToString();
                }
            }

        }

        /// <summary>
        /// Only the plate label is cleared; the model list and customer label keep their text.
        /// </summary>
        public void ClearModello()
        {
            this.lblTarga.Text = "";
        }
        #endregion

        /// <summary>
        /// Finds the MdiClient among the form's controls and clears its border and client-edge
        /// style bits; SetWindowPos with FRAMECHANGED makes Windows recompute the frame without
        /// moving or resizing. Without an MdiClient the handle access throws.
        /// </summary>
        private void MDInoBorder()
        {
            System.Windows.Forms.MdiClient oMDIClient = null;
            int i;
            // Loop through all of the form's controls looking
            // for the control of type MdiClient.
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] as MdiClient != null)
                {
                    // Attempt to cast the control to type MdiClient.
                    oMDIClient = (System.Windows.Forms.MdiClient)(Controls[i]);

                    // Exit the loop.
                    break;
                }
            }

            int lStyle = GetWindowLong(oMDIClient.Handle, GWL_STYLE);
            int lExStyle = GetWindowLong(oMDIClient.Handle, GWL_EXSTYLE);
            lStyle &= ~WS_BORDER;
            lExStyle &= ~WS_EX_CLIENTEDGE;

            SetWindowLong(oMDIClient.Handle, GWL_STYLE, lStyle);
            SetWindowLong(oMDIClient.Handle, GWL_EXSTYLE, lExStyle);
            SetWindowPos(oMDIClient.Handle, System.IntPtr.Zero, 0, 0, 0, 0,
                    SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE | SWP_FRAMECHANGED | SWP_NOOWNERZORDER);

        }

        /// <summary>
        /// Day, abbreviated month name in the current culture, and year, then a newline and the
        /// short time.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {

            lblDateTime.Text = DateTime.Now.ToString("dd MMM yyyy") + "\n" + DateTime.Now.ToShortTimeString().ToString(CultureInfo.InvariantCulture);

        }

        private void myResizeForm(Form T)
        {

            T.Left = 0;

        }

        /// <summary>
        /// Shows or hides the five navigation buttons together; the exit button is not affected.
        /// </summary>
        public void HideButtons(bool TF)
        {
            this.btnClienti.Visible = TF;
            this.btnRicerca.Visible = TF;
            this.btnVeicoli.Visible = TF;
            this.btnNew.Visible = TF;
            this.btnProve.Visible = TF;


        }
        /// <summary>
        /// On WM_COPYDATA, every MDI child whose runtime type name is exactly
        /// PelmeLin.NuovoMateriale saves its captured image; the message is then always passed on
        /// to the base handler.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {

            switch (m.Msg)
            {

                case WM_COPYDATA:
                    foreach (Form T in MdiChildren)
                    {
                        if (T.GetType().ToString() == "PelmeLin.NuovoMateriale")
                        {
                            ((NuovoMateriale)(T)).SalvaImmagineCatturata();
                        }
                    }
                    break;
                default:
                    break;
            }

            base.WndProc(ref m);

        }

        private void labelTarga_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Captions up to 9 characters get eight leading spaces, e.g. "CLIENTI" becomes eight
        /// spaces then "CLIENTI". Longer captions are split on single spaces and each word is
        /// padded recursively onto its own line, e.g. "NUOVA SCHEDA" gives two padded lines. A
        /// single word over 9 characters keeps only its first 8 plus "...", and an empty string
        /// becomes eight spaces.
        /// </summary>
        private string AllineaStringhe(string sSorgente)
        {
            //definisco la stringa di base 8 caratteri
            string sBaseSpaces = "        ";
            //definisco separatore
            char[] newStr = { ' ' };

            if (sSorgente == null)
                return "";

            if (sSorgente.Length > 9)
            {
                string[] sMidStr = sSorgente.Split(newStr);

                if (sMidStr.Length == 1)
                    return sSorgente = sBaseSpaces + sSorgente.Substring(0, 8) + "...";

                sSorgente = "";

                for (int i = 0; i < sMidStr.Length - 1; i++)
                {
                    sSorgente = sSorgente + AllineaStringhe(sMidStr[i]) + "\n";
                }
                sSorgente = sSorgente + AllineaStringhe(sMidStr[sMidStr.Length - 1]);
                return sSorgente;
            }
            else
            {
                return sSorgente = sBaseSpaces + sSorgente;
            }

        }

        /// <summary>
        /// A colon after the first character marks an absolute path such as "D:\Img\", which is
        /// returned unchanged; anything else is appended to GblPath, so "Img/" becomes GblPath +
        /// "Img/".
        /// </summary>
        private static string verfyPath(string PathIn, string GblPath)
        {
            if (PathIn.LastIndexOf(":") > 0)
                return PathIn;
            else
                return GblPath + PathIn;

        }
    }
}
