/*
 * Handles navigation and external tools for WizardForm. The reusable START and END pages route
 * Back and Next through the shared PageBack and PageNext fields, which setWpSTART or setWpEND must
 * fill before the page is left; whichever was called last decides the targets for both pages.
 * Closing the final page enables releases per confirmed configuration, can run ClientManager on
 * the saved ConfigurationWizard.xml, and saves it. Bluetooth pairing runs CheckBT, then a
 * configurator picked by its exit code, and records success in per-product flags. The remaining
 * handlers toggle the quick-menu checkboxes and free the shared BrandyMgr on close.
 */
namespace PrineVio
{
	using System.Drawing;
	using System.Resources;
	using Gui.Wizard;
	using System.Windows.Forms;
	using System.Xml;
	using System.Threading;
	using System;
	using System.Diagnostics;
	using System.Xml.XPath;
	using System.IO;
	using System.Text;
	using System.Net.NetworkInformation;
	using System.Management;
	using Microsoft.Win32;






	/// <summary>
	/// Summary description for WizardForm.
	/// </summary>
	public partial class WizardForm : System.Windows.Forms.Form
	{
		public static string MULTIPEGASO="instrument_037";

        public static bool mirrored = false;

		/// <summary>
		/// One instance shared by every WizardForm; WizardForm_Closed calls freeResources on it.
		/// </summary>
		public static BrandyMgr brandy= new BrandyMgr();

        private enum category { CAR, BIKE, TRUCK };		

        #region logo

        /// <summary>
        /// Compared as ints with currentLogo in pbx_attivaquickmenu_Click, so these explicit values
        /// must match what currentLogo holds.
        /// </summary>
        public enum logo
        {
            JALVEFEN=1,
            JALDAVAN=2,
            WELRAVIO=3,
            EVSALIA=4,
            SIEMENS=5,
            BRADAREN=6,
            SOLNENIX=7
        }

        #endregion

        #region Eventi Wizard
        private void wpFine_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
			// Each check is independent, so any mix of the four releases can be enabled, including
			// none.
			if(this.ConfautodiaOK())releaseManager.setAutodia();
			if(this.ConfmisureOK())releaseManager.setOscillo();
			if(this.ConfgasOK())releaseManager.setGas();
			if(this.ConfdieselOK())releaseManager.setOpacimetro();


            //Chiamata ClientManager
            if(checkBox4.Checked)
            {
                // ClientManager receives the file path, not the in-memory document, so settings
                // are saved before it runs and reloaded after it exits; the form stays disabled
                // and not top-most meanwhile.
                this.Enabled = false;
                this.TopMost = false;
                settingXML.Save("ConfigurationWizard.xml");
                this.launchJalvefenBrowser();
                settingXML.Load("ConfigurationWizard.xml");
                this.TopMost = true;	
                this.Enabled = true;
            }

			// Saved whether or not ClientManager ran, so the file matches settingXML when the
			// final page closes.
			settingXML.Save("ConfigurationWizard.xml");
        }

        /// <summary>
        /// Only stores the page in PageBackFromWpFine; no navigation happens here.
        /// </summary>
        public void setWpFine(WizardPage back)
        {
            PageBackFromWpFine=back;
        }

        private void wpFine_Leave(object sender, System.EventArgs e)
        {
            // Runs on Leave, which fires because Wizard.ActivatePage moves focus into the next
            // page; the captions passed are the resource strings wizardBTN_back, wizardBTN_next
            // and wizardBTN_cancel.
            setBtn(_resourcemgr.GetString("wizardBTN_back"),_resourcemgr.GetString("wizardBTN_next"),_resourcemgr.GetString("wizardBTN_cancel"));
            wizard1.setfocusNEXT();
        }

        private void wpSTART_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            // Whatever setWpSTART or setWpEND stored last; null keeps the wizard on this page.
            e.Page = PageBack;
        }

        private void wpSTART_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = PageNext;
        }

        private void wpEND_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
			// Stepping back from the END page also moves configCorrente back by one; going forward
			// leaves it unchanged.
			configCorrente--;
            e.Page = PageBack;
        }

        private void wpEND_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = PageNext;
        }
        /// <summary>
        /// The START page is reused between steps, so its captions and targets must be set before
        /// each visit; PageBack and PageNext are shared with setWpEND.
        /// </summary>
        public void setWpSTART(string title, string description, string StepName, WizardPage back, WizardPage next)
        {
            headerSTART.Title = title;
            headerSTART.Description=description;
            tLabel_wpstart2.Text=StepName;            
            PageBack=back;
            PageNext=next;
        }
        public void setWpEND(string title, string description, string TerminetedStep, string StepName, WizardPage back, WizardPage next)
        {			
			headerEND.Title=title;
			headerEND.Description=description;
			tLabel_wpend3.Text = TerminetedStep;
			// A non-empty StepName shows the wpEnd_info2 text and the step name; an empty one
			// blanks both labels so only the finished step is shown.
			if(StepName!="")
			{
				tLabel_wpend2.Text = _resourcemgr.GetString("wpEnd_info2");
				tLabel_wpend4.Text = StepName;
                tLabel_wpend4.TextAlign = ContentAlignment.MiddleLeft;
			}
			else
			{
				tLabel_wpend2.Text = "";
				tLabel_wpend4.Text="";
			}
            PageBack=back;
            PageNext=next;
        }

        private void wpEND_Leave(object sender, System.EventArgs e)
        {
            wizard1.setfocusNEXT();
        }

        private void wpSTART_Leave(object sender, System.EventArgs e)
        {
            wizard1.setfocusNEXT();
        }

        /// <summary>
        /// Returns CheckBT's exit code once it finishes, or -1 if it cannot be started, after
        /// showing the path and the exception.
        /// </summary>
        public int searchForWidcommDriver()
		{
			try
			{
					
				Process proc = new Process();
				proc.StartInfo.FileName = INSTALLDIR+"/common/checkbt/CheckBT.exe";
				proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				proc.Start();
				// TopMost is raised only while waiting and dropped afterwards; WaitForExit blocks
				// the UI thread until CheckBT exits.
				this.TopMost = true;	
				proc.WaitForExit();
				this.TopMost = false;
				return proc.ExitCode;
			}
			catch(Exception e)
			{
				MessageBox.Show(INSTALLDIR+"/common/checkbt/CheckBT.exe");
				MessageBox.Show(e.ToString());
				return -1;
			}

		}

        /// <summary>
        /// Pairs a device through the configurator picked by the CheckBT exit code (1, 2 or 3) and,
        /// on success, marks product codProd (0 to 10) as already configured. Returns true only when
        /// the configurator exits with 1 or 2.
        /// </summary>
        public bool launchBTConfig(string param, int codProd)
        {
            //VERIFICA PRESENZA DRIVER WIDCOMM              
            int ret = searchForWidcommDriver();
            // Stays empty for exit codes other than 1, 2 and 3, which take the error branch below.
            string nomefile="";
            try
            {             
                // Written only when modedebug is true.
                Trace.WriteLineIf(modedebug,"CheckBT.exe -> " + ret.ToString());

                switch (ret)
                {
                    case 1: nomefile = "../btConfig/MSBtConfig.exe"; break;
                    case 2: nomefile = "../btConfig/BtConfig.exe"; break;
					case 3: nomefile = "../btConfig/tbtconfig.exe"; break;

                }

                // A -1 from a failed CheckBT start also lands in the else branch, showing
                // msgBox_message13.
                if (ret == 1 || ret == 2 || ret == 3)
                {
                    Process proc = new Process();
                    proc.StartInfo.FileName = nomefile;
                    proc.StartInfo.Arguments = param;
                    proc.StartInfo.UseShellExecute = false;//NB. il valore di default per .NET 2.0 è true. mettere a false significa eseguire direttamente il processo con la working dir = esclusivamente nella
                    //cartella di appartenenza del processo lanciato (btconfig.exe): SE METTI UseShellExecute = true allora varia la working directory
                    //per l'ereditarietà della working dir del processo che lo lancia (setup_eng_ita: autodiagnosi_3x_setup)

                    try
                    {
                        proc.Start();
                        this.TopMost = true;
                        proc.WaitForExit();
                        this.TopMost = false;
                        int exitcode = proc.ExitCode;
                        switch (exitcode)
                        {
                            // Exit codes 1 and 2 both count as success and set the same product
                            // flag; a codProd outside 0 to 10 sets no flag but still returns true.
                            case 1:
                                //ritornato parametri corretti
                                //led verde per x prodotto
                                if (codProd == 0) NMB_BTalreadyConfig = true;
                                if (codProd == 1) TBX_Autodia_BTalreadyConfig = true;
                                if (codProd == 2) TBX_Misure_BTalreadyConfig = true;
                                if (codProd == 3) GBX_BTalreadyConfig = true;
                                if (codProd == 4) DSM_BTalreadyConfig = true;
                                if (codProd == 5) TBX_Battery_BTalreadyConfig = true;
                                if (codProd == 6) TBX_Tnet_BTalreadyConfig = true;
                                if (codProd == 7) RC3_BTalreadyConfig = true;
								if (codProd == 8) TXB_BTalreadyConfig = true;
								if (codProd == 9) TXT_BTalreadyConfig = true;
								if (codProd == 10) NWL_BTalreadyConfig = true;
                                return true;
                            case 2:
                                //ritornati parametri modificati de btconfig
                                //led verde per x prodotto
                                if (codProd == 0) NMB_BTalreadyConfig = true;
                                if (codProd == 1) TBX_Autodia_BTalreadyConfig = true;
                                if (codProd == 2) TBX_Misure_BTalreadyConfig = true;
                                if (codProd == 3) GBX_BTalreadyConfig = true;
                                if (codProd == 4) DSM_BTalreadyConfig = true;
                                if (codProd == 5) TBX_Battery_BTalreadyConfig = true;
                                if (codProd == 6) TBX_Tnet_BTalreadyConfig = true;
                                if (codProd == 7) RC3_BTalreadyConfig = true;
								if (codProd == 8) TXB_BTalreadyConfig = true;
								if (codProd == 9) TXT_BTalreadyConfig = true;
								if (codProd == 10) NWL_BTalreadyConfig = true;
                                return true;
                            case 3:
                                //ritornati parametri errati (interni al template) o letta estensione diversa da .bt
                                return false;
                            // 128 is the only failure code with its own message; 3 and any other
                            // code return false without one.
                            case 128:
                                //incoerenza: mandato parametri errati dal wizard
                                MessageBox.Show("Parametri di lancio BTConfig non impostati");
                                return false;
                            default:
                                return false;
                        }//switch

                    }//exception comunicazione btconfig.exe
                    catch (Exception x)
                    {
                        // Reached when the configurator cannot be started, such as when the file
                        // is not found; no product flag changes.
                        MessageBox.Show(this, "BTConfig: " + x.Message, _resourcemgr.GetString("msgBox_message10"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }//catch su scrittura parametri dall'applicazione a btconfig
                }//ret==1
                else
                {
                    MessageBox.Show(this, _resourcemgr.GetString("msgBox_message13"), _resourcemgr.GetString("msgBox_message10"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
				
            }//exception in lettura exitcode btconfig.exe
            catch (Exception e)
            {
                // Catches anything thrown outside the inner try, showing nomefile, possibly still
                // empty, with the exception.
                MessageBox.Show(nomefile + " " + e.ToString());
                return false;

            }//catch generale
        }

        public void launchJalvefenBrowser()
        {
            Process proc = new Process();
            string categoryDir;
            // A startup path containing DEBUG in any case, such as C:\app\bin\Debug, selects
            // ../Debug; any other path selects ../wizard.
            if (Application.StartupPath.ToUpper((System.Threading.Thread.CurrentThread.CurrentUICulture)).LastIndexOf("DEBUG") == -1)
            {
                categoryDir = "../wizard";
            }
            else
            {
                categoryDir = "../Debug";
            }

            proc.StartInfo.FileName = @"../clientmanager/ClientManager.exe";
            // With a non-debug startup path this yields -t:5
            // -fs:../wizard/ConfigurationWizard.xml.
            proc.StartInfo.Arguments = "-t:"+"5" + " -fs:" + categoryDir + "/" + "ConfigurationWizard.xml";

            try
            {
                // Blocks until ClientManager exits, then returns focus to the form; a start
                // failure shows a message and returns, and the caller carries on.
                proc.Start();
                proc.WaitForExit();
                this.Focus();                
            }
            catch (Exception x)
            {
                MessageBox.Show(this, proc.StartInfo.FileName + ": " + x.Message, _resourcemgr.GetString("msgBox_message10"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

		
		public string getPathToOrderImg()
        {
            string logoPath="";
            try
            {
                // This local document hides the form's settingXML field, so the shared settings
                // are not touched.
                XmlDocument settingXML = new XmlDocument();
                // For an executable in C:\X\wizard, the file read is
                // C:\X\ClientManager\ClientManager.exe.config.
                System.IO.DirectoryInfo fatherInstallDir = new System.IO.DirectoryInfo(new System.IO.FileInfo(Application.ExecutablePath).DirectoryName).Parent;
                string XMLpath = fatherInstallDir.FullName + @"\ClientManager\ClientManager.exe.config";
                settingXML.Load(XMLpath);
                // A missing file, PathImage entry or value attribute throws, which the catch turns
                // into a message box and an empty result.
                logoPath = settingXML.SelectSingleNode("//appSettings/add[@key=\"PathImage\"]").Attributes["value"].InnerText;
                return logoPath;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
                return logoPath;
            }


        }
        #endregion
        #region eventiForm
        private void WizardForm_Closed(object sender, System.EventArgs e)
        {
            // brandy is static, so this call acts on the instance every WizardForm shares.
            brandy.freeResources();
        }

        /// <summary>
        /// Acts only on the first page, with Shift held and the pointer over pictureBox6, flipping
        /// each of five checkboxes independently; unlike pbx_attivaquickmenu_Click, cbxRC3 and the
        /// Enabled states are left alone.
        /// </summary>
        private void WizardForm_KeyDown(object sender, KeyEventArgs e)
        {
            //EASTER EGG
            if (this.wizard1.PageIndex == 0 && e.Shift && pictureBox6_MOUSEOVER)
            {
                if (this.cbxA.Visible) this.cbxA.Visible = false; else this.cbxA.Visible = true;
                if (this.cbxG.Visible) this.cbxG.Visible = false; else this.cbxG.Visible = true;
                if (this.cbxM.Visible) this.cbxM.Visible = false; else this.cbxM.Visible = true;
                if (this.cbxR.Visible) this.cbxR.Visible = false; else this.cbxR.Visible = true;
                if (this.cbxT.Visible) this.cbxT.Visible = false; else this.cbxT.Visible = true;
            }
        }
		
		private static string SERBO_LATINO = "sr-Latn";

        /// <summary>
        /// MouseHover fires only after the pointer rests on the picture, so a quick pass over it
        /// does not set the flag; MouseLeave clears it.
        /// </summary>
        private void pictureBox6_MouseHover(object sender, EventArgs e)
        {
            this.pictureBox6_MOUSEOVER = true;
        }

        private void pictureBox6_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox6_MOUSEOVER = false;
        }

        #endregion

        private void wpAUTODIAGNOSIS_1_Paint(object sender, PaintEventArgs e)
        {

        }


        #region call show logos quick menu

        /// <summary>
        /// Each call flips the six checkboxes' visibility, then disables a subset by currentLogo;
        /// nothing here re-enables them, so a disabled box stays disabled on later toggles. For
        /// example currentLogo 2 (JALDAVAN) disables only cbxR and cbxT, while 1 (JALVEFEN) or an
        /// unknown value disables none.
        /// </summary>
        private void pbx_attivaquickmenu_Click(object sender, EventArgs e)
        {
            if (this.cbxA.Visible) this.cbxA.Visible = false; else this.cbxA.Visible = true;
            if (this.cbxG.Visible) this.cbxG.Visible = false; else this.cbxG.Visible = true;
            if (this.cbxM.Visible) this.cbxM.Visible = false; else this.cbxM.Visible = true;
            if (this.cbxR.Visible) this.cbxR.Visible = false; else this.cbxR.Visible = true;
            if (this.cbxT.Visible) this.cbxT.Visible = false; else this.cbxT.Visible = true;
            if (this.cbxRC3.Visible) this.cbxRC3.Visible = false; else this.cbxRC3.Visible = true;

            switch (currentLogo)
            {
                case (int)logo.JALDAVAN:
                    this.cbxR.Enabled = false;
                    this.cbxT.Enabled = false;
                    break;
                case (int)logo.SIEMENS:
                    this.cbxM.Enabled = false;
                    this.cbxG.Enabled = false;
                    this.cbxRC3.Enabled = false;
                    this.cbxR.Enabled = false;
                    this.cbxT.Enabled = false;
                    break;
                case (int)logo.EVSALIA:
                    this.cbxM.Enabled = false;
                    this.cbxG.Enabled = false;
                    this.cbxRC3.Enabled = false;
                    this.cbxR.Enabled = false;
                    this.cbxT.Enabled = false;
                    break;
                case (int)logo.WELRAVIO:
                    this.cbxM.Enabled = false;
                    this.cbxR.Enabled = false;
                    this.cbxT.Enabled = false;
                    break;
                case (int)logo.BRADAREN:
                    this.cbxM.Enabled = false;
                    this.cbxG.Enabled = false;
                    this.cbxRC3.Enabled = false;
                    this.cbxR.Enabled = false;
                    this.cbxT.Enabled = false;
                    break;
				case (int)logo.SOLNENIX:			 
					this.cbxM.Enabled = false;
                    this.cbxR.Enabled = false;
                    this.cbxT.Enabled = false;
					break;			
                default:
                    break;
            }

        }

        #endregion

        private void wizard1_Load(object sender, EventArgs e)
        {

        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {

        }


		
		

	}
}
