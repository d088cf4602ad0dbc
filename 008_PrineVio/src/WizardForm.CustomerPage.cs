/*
 * Fills, checks and saves the customer details page of the wizard and handles the header and
 * bottom image previews. Whenever the page is shown, showCustomerInfo copies the customerInfo
 * elements of commmonConfigXML into the text boxes and into cbxStati, whose country names
 * loadState collects from the locales Windows reports. CustomerInfoValidation decides whether the
 * required fields are filled. saveCustomerInfo writes the fields back into up to three XML
 * documents, adding the ISO 3166 country code found by getStateCode. The preview handlers take an
 * image either from an ExplorerForm selection or from the PathImage folder named in the
 * ClientManager config.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Threading;
using System.Management;
using PrineVio.Controls;

namespace PrineVio
{
	/// <summary>
	/// Descrizione di riepilogo per WizardForm.
	/// </summary>
    public partial class WizardForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads from the already loaded commmonConfigXML, not from the file; the File.Exists test
        /// only decides whether the copy happens. Each XPath uses the descendant axis, so the
        /// elements may sit at any depth under customerInfo. A missing element makes
        /// SelectSingleNode return null and the InnerText access throw.
        /// </summary>
        private void showCustomerInfo()
        {
            System.Diagnostics.Trace.WriteLineIf(modedebug, "PATH CommonConfig:  " + INSTALLDIR +"/common/CommonConfig.xml");
			if(File.Exists(INSTALLDIR +"/common/CommonConfig.xml"))
			{                
				this.textBox1.Text=commmonConfigXML.SelectSingleNode("//customerInfo//ragioneSociale").InnerText;
                this.textBox2.Text = commmonConfigXML.SelectSingleNode("//customerInfo//indirizzo").InnerText;
                this.textBox3.Text = commmonConfigXML.SelectSingleNode("//customerInfo//civico").InnerText;
                this.textBox4.Text = commmonConfigXML.SelectSingleNode("//customerInfo//cap").InnerText;
                this.textBox5.Text = commmonConfigXML.SelectSingleNode("//customerInfo//citta").InnerText;
                this.textBox6.Text = commmonConfigXML.SelectSingleNode("//customerInfo//provincia").InnerText;
                // The stored country name is matched against the items loadState put in cbxStati,
                // so loadState has to run first for a saved country to be selected.
                this.cbxStati.SelectedItem = commmonConfigXML.SelectSingleNode("//customerInfo//stato").InnerText;
                this.textBox8.Text = commmonConfigXML.SelectSingleNode("//customerInfo//telefono").InnerText;
                this.textBox9.Text = commmonConfigXML.SelectSingleNode("//customerInfo//cellulare").InnerText;
                this.textBox10.Text = commmonConfigXML.SelectSingleNode("//customerInfo//fax").InnerText;
                this.textBox11.Text = commmonConfigXML.SelectSingleNode("//customerInfo//email").InnerText;                
			}
            else
                System.Diagnostics.Trace.WriteLineIf(modedebug, "lettura da CommonConfig fallita, file inesistente");
        }

        /// <summary>
        /// Both directions reload the page from commmonConfigXML. Whenever the file exists, text
        /// typed earlier and not yet saved is replaced by the document values.
        /// </summary>
        private void wpCustomer_ShowFromBack(object sender, System.EventArgs e)
        {
            showCustomerInfo();
        }

        private void wpCustomer_ShowFromNext(object sender, System.EventArgs e)
        {
            showCustomerInfo();
        }

        /// <summary>
        /// Leaving the page, or leaving the last field (textBox11), hands focus to the wizard's
        /// Next button.
        /// </summary>
        private void wpCustomer_Leave(object sender, System.EventArgs e)
        {
            this.wizard1.setfocusNEXT();
        }

        private void textBox11_Leave(object sender, System.EventArgs e)
        {
            this.wizard1.setfocusNEXT();
        }
        /// <summary>
        /// Returns true only when the required boxes are non-empty and a country is selected;
        /// textBox8 to textBox11 are never required. Under a UI culture with LCID 1040, textBox6 is
        /// required too; under any other culture it may stay empty.
        /// </summary>
        private bool CustomerInfoValidation()
        {
            if(Thread.CurrentThread.CurrentUICulture.LCID ==1040)
            {
                if(this.textBox1.Text!=null && this.textBox1.Text!="" &&
                    this.textBox2.Text!=null && this.textBox2.Text!="" &&
                    this.textBox3.Text!=null && this.textBox3.Text!="" &&
                    this.textBox4.Text!=null && this.textBox4.Text!="" &&
                    this.textBox5.Text!=null && this.textBox5.Text!="" &&
                    this.textBox6.Text!=null && this.textBox6.Text!="" && this.cbxStati.SelectedItem!=null )
                    return true;
                else
                    return false;
            }
            else
            {
                if(this.textBox1.Text!=null && this.textBox1.Text!="" &&
                    this.textBox2.Text!=null && this.textBox2.Text!="" &&
                    this.textBox3.Text!=null && this.textBox3.Text!="" &&
                    this.textBox4.Text!=null && this.textBox4.Text!="" &&
                    this.textBox5.Text!=null && this.textBox5.Text!="" && this.cbxStati.SelectedItem!=null)
                    return true;
                else
                    return false;
            }
        }
		
		/// <summary>
		/// Rebuilds the country list from every LCID from 0 to 65534. An LCID is kept when
		/// getCodePage finds a numeric code page for it, it isn't 127, and the LOCALE_SENGCOUNTRY
		/// query succeeds. The name added, though, is the one from the LOCALE_SCOUNTRY query made
		/// with user overrides ignored. Many locales share a country, so Contains keeps only the
		/// first copy of each name.
		/// </summary>
		public void loadState()
		{			
			this.cbxStati.Items.Clear();
			for(uint cod =0;cod<UInt16.MaxValue;cod++)
			{
				int codePage =getCodePage(cod);
				if(codePage!=-1 && cod!=127)
				{
					System.Text.StringBuilder localeDataCountry=new System.Text.StringBuilder(256);
					System.Text.StringBuilder localeDataEngCount=new System.Text.StringBuilder(256);
					// A return of 0 means the query failed, so the LCID is skipped.
					int i=GetLocaleInfo(cod,LOCALE_SENGCOUNTRY, localeDataCountry,localeDataCountry.Capacity);
				
					if(i!=0)
					{
						
						// The result lands in localeDataEngCount, whose capacity of 256 matches
						// the size passed. A name that is empty after trimming is not added.
						GetLocaleInfo(cod, LOCALE_NOUSEROVERRIDE|LOCALE_SCOUNTRY|LOCALE_USE_CP_ACP, localeDataEngCount, localeDataCountry.Capacity); 
						string str =localeDataEngCount.ToString().Trim();
						if(str!="" && !this.cbxStati.Items.Contains(str) )
							this.cbxStati.Items.Add(str);
					}
				}
			}
			// Setting Sorted after the loop orders the collected names alphabetically instead of
			// by LCID.
			this.cbxStati.Sorted=true;
		}

		/// <summary>
		/// The first call, with a null buffer and size 0, asks MultiByteToWideChar for the length
		/// needed to convert the whole input up to its terminator (the -1 length). The second call
		/// passes a string padded with that many spaces as the buffer.
		/// </summary>
		string MultiCharToString(int codepage,String  multiCharString)
		{
			string wString="";
			int nDim = MultiByteToWideChar((uint)codepage,0,multiCharString, -1, null, 0);
			for(int i=0; i< nDim; i++)
				wString+=" ";
			MultiByteToWideChar((uint)codepage,0,multiCharString, -1,wString,nDim+1);
			return wString;
		}

		/// <summary>
		/// Uses a two-call pattern: the first GetLocaleInfo call, with an empty buffer of length 0,
		/// returns the size needed, and the buffer is padded to that size before the second call.
		/// Any text that doesn't parse as an integer becomes -1, and loadState uses -1 to skip the
		/// LCID.
		/// </summary>
		private int getCodePage(uint LCID)
		{
			string localeData="";
			int i=GetLocaleInfo(LCID,LOCALE_IDEFAULTANSICODEPAGE,localeData,localeData.Length);
			for(int j=0; j< i; j++)
				localeData+=" ";
			 i= GetLocaleInfo(LCID,LOCALE_IDEFAULTANSICODEPAGE,localeData,localeData.Length);
			try
			{
				Convert.ToInt32(localeData.Trim());
			}
			catch
			{
				GetLastError();
				localeData="-1";
			}
			// The conversion here produces the result; the one inside the try only tests whether
			// it will succeed.
			return Convert.ToInt32(localeData.Trim());
		}
	
		/// <summary>
		/// Maps a country name shown in cbxStati back to its ISO 3166 code. It scans every specific
		/// culture and compares that culture's LOCALE_SCOUNTRY name with state. When several
		/// cultures share the name, the code of the last one found is kept. When none matches, the
		/// empty string is returned, and saveCustomerInfo writes that into the code attribute.
		/// </summary>
		public string getStateCode(string state)
		{
			string code="";
			foreach( System.Globalization.CultureInfo ci in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures))
			{
				if(!ci.IsNeutralCulture)
				{
					//Code Country
					int maxSize = GetLocaleInfo((uint)ci.LCID, LOCALE_SCOUNTRY, null, 0);
					// Trim removes any '\0' left in the buffer before the exact, case-sensitive
					// comparison with state.
					System.Text.StringBuilder Country = new System.Text.StringBuilder(256); 
					GetLocaleInfo((uint)ci.LCID, LOCALE_SCOUNTRY, Country, maxSize); 

					if(Country.ToString().Trim(new char[]{'\0'})==state)
					{
						int maxSizeCto = GetLocaleInfo((uint)ci.LCID, LOCALE_SISO3166CTRYNAME, null, 0);
						System.Text.StringBuilder cto = new System.Text.StringBuilder(256);
						GetLocaleInfo((uint)ci.LCID, LOCALE_SISO3166CTRYNAME, cto, maxSizeCto); 
						code=cto.ToString().Trim(new char[]{'\0'});
					}

				}

			}
			return code;
		}
        /// <summary>
        /// Returns the LOCALE_SLANGUAGE name of the specific culture whose LCID, written in
        /// decimal, equals lcid. A hex or padded LCID string never matches and yields the empty
        /// string. Like getStateCode, it scans all cultures and keeps the last match.
        /// </summary>
        public string getLangName(string lcid)
        {
            string codeLang="";
          
            foreach( System.Globalization.CultureInfo ci in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures))
            {
                if(!ci.IsNeutralCulture)
                {
                    string myLcid= ci.LCID.ToString().ToUpper(Thread.CurrentThread.CurrentUICulture);
                    if(myLcid==lcid)
                    {
                int maxSize = GetLocaleInfo((uint)ci.LCID, LOCALE_SLANGUAGE, null, 0);
                System.Text.StringBuilder Country = new System.Text.StringBuilder(256); 
                GetLocaleInfo((uint)ci.LCID, LOCALE_SLANGUAGE, Country, maxSize); 
                codeLang=Country.ToString().Trim(new char[]{'\0'});
                    }
                }
            }

            return codeLang;
        }
        /// <summary>
        /// Writes the page into commmonConfigXML (saved only when CommonConfig.xml exists), into
        /// oldSettingXML (saved when it is loaded) and into settingXML (always saved). An empty box
        /// leaves the stored value unchanged, so a field can't be cleared here; values are trimmed
        /// before they are stored. These XPaths use the child axis, so each element must be a
        /// direct child of customerInfo.
        /// </summary>
        private void saveCustomerInfo()
        {
				// salvataggio cambiamenti CustomerInfo
				if(File.Exists(INSTALLDIR +"/common/CommonConfig.xml"))
				{

                    // CommonConfig
                    if (this.textBox1.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/ragioneSociale").InnerText = this.textBox1.Text.Trim();
                    if (this.textBox2.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/indirizzo").InnerText = this.textBox2.Text.Trim();
                    if (this.textBox3.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/civico").InnerText = this.textBox3.Text.Trim();
                    if (this.textBox4.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/cap").InnerText = this.textBox4.Text.Trim();
                    if (this.textBox5.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/citta").InnerText = this.textBox5.Text.Trim();
                    if (this.textBox6.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/provincia").InnerText = this.textBox6.Text.Trim();
                    // The country is written only when one is selected. Its code attribute comes
                    // from getStateCode, so a name with no matching culture sets the attribute to
                    // the empty string. A stato element without a code attribute makes the indexer
                    // return null and the assignment throw.
                    if (this.cbxStati.SelectedItem != null)
                    {
                        string stateSelected = this.cbxStati.SelectedItem.ToString().Trim();
                        commmonConfigXML.SelectSingleNode("//customerInfo/stato").InnerText = stateSelected;
                        commmonConfigXML.SelectSingleNode("//customerInfo//stato").Attributes["code"].InnerText = getStateCode(stateSelected).Trim();
                    }
                    if (this.textBox8.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/telefono").InnerText = this.textBox8.Text.Trim();
                    if (this.textBox9.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/cellulare").InnerText = this.textBox9.Text.Trim();
                    if (this.textBox10.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/fax").InnerText = this.textBox10.Text.Trim();
                    if (this.textBox11.Text != "") commmonConfigXML.SelectSingleNode("//customerInfo/email").InnerText = this.textBox11.Text.Trim();
                    // Save runs only after every field has been set, so an exception on a missing
                    // element leaves this file on disk unchanged.
                    commmonConfigXML.Save(INSTALLDIR + "/common/CommonConfig.xml");
                }
                // OldSetting			
				if(oldSettingXML!=null)
				{
                    // OldSetting 
                    if (this.textBox1.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/ragioneSociale").InnerText = this.textBox1.Text.Trim();
                    if (this.textBox2.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/indirizzo").InnerText = this.textBox2.Text.Trim();
                    if (this.textBox3.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/civico").InnerText = this.textBox3.Text.Trim();
                    if (this.textBox4.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/cap").InnerText = this.textBox4.Text.Trim();
                    if (this.textBox5.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/citta").InnerText = this.textBox5.Text.Trim();
                    if (this.textBox6.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/provincia").InnerText = this.textBox6.Text.Trim();
                    if (this.cbxStati.SelectedItem != null)
                    {
                        string stateSelected = this.cbxStati.SelectedItem.ToString().Trim();
                        oldSettingXML.SelectSingleNode("//customerInfo/stato").InnerText = stateSelected;
                        oldSettingXML.SelectSingleNode("//customerInfo//stato").Attributes["code"].InnerText = getStateCode(stateSelected).Trim();
                    }
                    if (this.textBox8.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/telefono").InnerText = this.textBox8.Text.Trim();
                    if (this.textBox9.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/cellulare").InnerText = this.textBox9.Text.Trim();
                    if (this.textBox10.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/fax").InnerText = this.textBox10.Text.Trim();
                    if (this.textBox11.Text != "") oldSettingXML.SelectSingleNode("//customerInfo/email").InnerText = this.textBox11.Text.Trim();
                    // This copy is saved beneath INSTALLDIR, unlike settingXML below.
                    oldSettingXML.Save(INSTALLDIR + "/car/wizard/ConfigurationWizard.xml");
                }

				// salvataggio cambiamenti TC
                if (this.textBox1.Text != "") settingXML.SelectSingleNode("//customerInfo/ragioneSociale").InnerText = this.textBox1.Text.Trim();
                if (this.textBox2.Text != "") settingXML.SelectSingleNode("//customerInfo/indirizzo").InnerText = this.textBox2.Text.Trim();
                if (this.textBox3.Text != "") settingXML.SelectSingleNode("//customerInfo/civico").InnerText = this.textBox3.Text.Trim();
                if (this.textBox4.Text != "") settingXML.SelectSingleNode("//customerInfo/cap").InnerText = this.textBox4.Text.Trim();
                if (this.textBox5.Text != "") settingXML.SelectSingleNode("//customerInfo/citta").InnerText = this.textBox5.Text.Trim();
                if (this.textBox6.Text != "") settingXML.SelectSingleNode("//customerInfo/provincia").InnerText = this.textBox6.Text.Trim();
                if (this.cbxStati.SelectedItem != null)
                {
                    string stateSelected = this.cbxStati.SelectedItem.ToString().Trim();
                    settingXML.SelectSingleNode("//customerInfo/stato").InnerText = stateSelected;
                    settingXML.SelectSingleNode("//customerInfo//stato").Attributes["code"].InnerText = getStateCode(stateSelected).Trim();
                }
                if (this.textBox8.Text != "") settingXML.SelectSingleNode("//customerInfo/telefono").InnerText = this.textBox8.Text.Trim();
                if (this.textBox9.Text != "") settingXML.SelectSingleNode("//customerInfo/cellulare").InnerText = this.textBox9.Text.Trim();
                if (this.textBox10.Text != "") settingXML.SelectSingleNode("//customerInfo/fax").InnerText = this.textBox10.Text.Trim();
                if (this.textBox11.Text != "") settingXML.SelectSingleNode("//customerInfo/email").InnerText = this.textBox11.Text.Trim();
                // A relative path, so the file is written to the process's current directory,
                // which need not be INSTALLDIR.
                settingXML.Save("ConfigurationWizard.xml");

		}

		/// <summary>
		/// Opens a modal ExplorerForm of type Header and keeps it in explorerHeader, so
		/// labelPreview1_Click can later preview its selected image. enablePreview runs once the
		/// dialog closes.
		/// </summary>
		private void button1_Click_1(object sender, System.EventArgs e)
		{
			Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
			explorerHeader = new ExplorerForm();
			explorerHeader.axone3Explorer2.setType("Header");
			explorerHeader.ShowDialog();
			enablePreview();
		}

		/// <summary>
		/// The bottom counterpart: the ExplorerForm is kept in explorerBottom for label3_Click.
		/// </summary>
		private void button2_Click_1(object sender, System.EventArgs e)
		{
			Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
			explorerBottom = new ExplorerForm();
			explorerBottom.axone3Explorer2.setType("Bottom");
			explorerBottom.ShowDialog();
			enablePreview();
		}

        /// <summary>
        /// The form is disabled and stops being topmost while launchJalvefenBrowser runs. Both
        /// settings are restored once the call returns; an exception from it would leave the form
        /// disabled.
        /// </summary>
        private void pictureBox6_Click(object sender, System.EventArgs e)
        {
            Enabled = false;
            TopMost = false;
            launchJalvefenBrowser();
            TopMost = true;
            Enabled = true;
        }

        /// <summary>
        /// Prefers the image chosen in the header explorer. Without one, it falls back to the first
        /// Header.* file in the PathImage folder read from ClientManager.exe.config, which sits in
        /// a ClientManager folder next to the executable's folder.
        /// </summary>
        private void labelPreview1_Click(object sender, System.EventArgs e)
        {

            if (explorerHeader != null && explorerHeader.axone3Explorer2.getSelectedImg() != null)
            {
                
                Bitmap byt = new Bitmap(explorerHeader.axone3Explorer2.getSelectedImg());
                this.pictureBoxPreview.Width = 150;
                this.pictureBoxPreview.Height = 150;                
                Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                Image imgT = byt.GetThumbnailImage(pictureBoxPreview.Width, pictureBoxPreview.Height, myCallback, IntPtr.Zero);
                pictureBoxPreview.Image = imgT;
                // The 150x150 thumbnail's corner is placed 50 pixels up and left of the panel's
                // centre; for a 300x200 panel that is (100, 50).
                this.pictureBoxPreview.Location = new Point((this.panelPreview.Width / 2) - 50, (this.panelPreview.Height / 2) - 50);
                panelPreview.Visible = true;
            }
            else
            {                
                try
                {
                    XmlDocument iniXML = new XmlDocument();
                    // With a null XmlResolver, Load resolves no external resources such as a DTD.
                    iniXML.XmlResolver = null;
                    DirectoryInfo dirApp = new DirectoryInfo(new FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName);
                    string pathTcIni = dirApp.Parent.FullName + "/ClientManager/ClientManager.exe.config";
                    iniXML.Load(pathTcIni);

                    // Throws when the PathImage entry or its value attribute is missing. The catch
                    // below shows that failure, like a missing config file or folder, in a message
                    // box.
                    string pathIMG = iniXML.SelectSingleNode("//appSettings/add[@key=\"PathImage\"]").Attributes["value"].InnerText;
                    DirectoryInfo dir = new DirectoryInfo(pathIMG);
                    FileInfo[] files_img = dir.GetFiles("Header.*");

                    showPreview(files_img);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }

		}

		/// <summary>
		/// Same as labelPreview1_Click for the bottom image: the explorerBottom selection is used
		/// first, otherwise the first Bottom.* file in the PathImage folder.
		/// </summary>
		private void label3_Click(object sender, System.EventArgs e)
		{
			if(explorerBottom!=null && explorerBottom.axone3Explorer2.getSelectedImg()!=null)
			{
				Bitmap byt = new Bitmap(explorerBottom.axone3Explorer2.getSelectedImg());				
				this.pictureBoxPreview.Width=150;
				this.pictureBoxPreview.Height=150;
				Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
				Image imgT = byt.GetThumbnailImage(pictureBoxPreview.Width,pictureBoxPreview.Height, myCallback, IntPtr.Zero);		
				pictureBoxPreview.Image=imgT;
				this.pictureBoxPreview.Location= new Point((this.panelPreview.Width/2)-50,(this.panelPreview.Height/2)-50);
				panelPreview.Visible=true;
			}
			else
			{
                
                
					try
					{
						XmlDocument iniXML = new XmlDocument();
						iniXML.XmlResolver = null;
						DirectoryInfo dirApp = new DirectoryInfo(new FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName);
					string pathTcIni = dirApp.Parent.FullName + "/ClientManager/ClientManager.exe.config";
					iniXML.Load(pathTcIni);

					string pathIMG = iniXML.SelectSingleNode("//appSettings/add[@key=\"PathImage\"]").Attributes["value"].InnerText;
						DirectoryInfo dir = new DirectoryInfo(pathIMG);
						FileInfo[] files_img=dir.GetFiles("Bottom.*");

						showPreview(files_img);
					}
					catch(Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.ToString());
					}
				
			}
		
		}

		/// <summary>
		/// Shows a thumbnail of the first file, in whatever order GetFiles returned them; an empty
		/// array leaves the preview hidden. A file that doesn't load as a Bitmap makes the
		/// constructor throw into the caller's catch.
		/// </summary>
		private void showPreview(FileInfo[] files)
		{
			if(files.Length>0)
			{
				string filePath=files[0].FullName;
				Bitmap byt = new Bitmap(filePath);
				
				this.pictureBoxPreview.Width=150;
				this.pictureBoxPreview.Height=150;
				this.pictureBoxPreview.Location= new Point((this.panelPreview.Width/2)-50,(this.panelPreview.Height/2)-50);
				Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
				Image imgT = byt.GetThumbnailImage(pictureBoxPreview.Width,pictureBoxPreview.Height, myCallback, IntPtr.Zero);		
				pictureBoxPreview.Image=imgT;
				panelPreview.Visible=true;  
			}
		}

		/// <summary>
		/// The abort callback GetThumbnailImage requires; returning false never asks it to stop.
		/// </summary>
		public bool ThumbnailCallback()
		{
			return false;
		}

		/// <summary>
		/// Moving the pointer off either preview label hides the panel again, so a preview stays up
		/// only while the label it came from is pointed at.
		/// </summary>
		private void labelPreview1_MouseLeave(object sender, System.EventArgs e)
		{
			panelPreview.Visible=false;
		}
		private void label3_MouseLeave(object sender, System.EventArgs e)
		{
			panelPreview.Visible=false;
		}

		/// <summary>
		/// Enables tLabel_preview2 only when the PathImage folder holds at least one Bottom.* file;
		/// the Header.* lookup changes no control here. An error reading the config or the folder
		/// is shown in a message box and leaves the label as it was.
		/// </summary>
		private void enablePreview()
		{
			try
			{
				XmlDocument iniXML = new XmlDocument();
				iniXML.XmlResolver = null;
				DirectoryInfo dirApp = new DirectoryInfo(new FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName);
				string pathTcIni = dirApp.Parent.FullName + "/ClientManager/ClientManager.exe.config";
				iniXML.Load(pathTcIni);

				string pathIMG = iniXML.SelectSingleNode("//appSettings/add[@key=\"PathImage\"]").Attributes["value"].InnerText;
				DirectoryInfo dir = new DirectoryInfo(pathIMG);
				FileInfo[] files_imgH=dir.GetFiles("Header.*");
				FileInfo[] files_imgB=dir.GetFiles("Bottom.*");

				if(files_imgB.Length>0)
					this.tLabel_preview2.Enabled=true;
				else
					this.tLabel_preview2.Enabled=false;
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}

        #region WpUSERPROD
        private void wpUSERPROD_Enter(object sender, System.EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Makes wpCustomer the page the wizard moves to when the USERPROD page is closed with
        /// Back.
        /// </summary>
        private void wpUSERPROD_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = this.wpCustomer;
            
        }
		
	}

}
