/*
 * Runs the Bluetooth setup step of the wizard for one communication entry, and the constructor
 * does all of the work. It asks the user whether to configure manually, then either opens the
 * BTManuale dialog or launches the Bluetooth configuration with switches chosen from the
 * instrument id and the xpath. It reads state from the passed WizardForm and acts on it. The
 * per-instrument "already configured" flags decide whether any prompt appears, and a completed
 * configuration ends with Discover on that form. The private logo check adds the paired switch to
 * two of the instrument launches.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PrineVio
{
    public class Comunication
    {
        //com 
        private string xpath;
        private string comType;
        private string com;
        /// <summary>
        /// Creating an instance can show modal dialogs, because everything happens at construction
        /// time. comType and com are stored upper-cased with the current UI culture. Nothing
        /// happens when idProdMgr.isBT rejects comType.
        /// </summary>
        public Comunication(WizardForm wf_parent, string xpath, string comType, string com,string strumento,bool isGAScom)
        {
            this.xpath = xpath;
            this.comType = comType.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture);
            this.com = com.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture);
            string currentUIC = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            string lang_name = WizardForm.brandy.GetDevLangName(this.comType.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture), currentUIC);
            // Enters when comType is Bluetooth and at least one of the seven per-instrument flags
            // is still false, not only the flag of the instrument in hand. If all seven are true,
            // the constructor ends without any prompt.
            if ((wf_parent.idProdMgr.isBT(this.comType) && !wf_parent.RC3_BTalreadyConfig) ||
                (wf_parent.idProdMgr.isBT(this.comType) && !wf_parent.NMB_BTalreadyConfig) ||
                (wf_parent.idProdMgr.isBT(this.comType) && !wf_parent.TBX_Autodia_BTalreadyConfig) ||
                (wf_parent.idProdMgr.isBT(this.comType) && !wf_parent.TBX_Misure_BTalreadyConfig) ||
                (wf_parent.idProdMgr.isBT(this.comType) && !wf_parent.GBX_BTalreadyConfig) ||
                (wf_parent.idProdMgr.isBT(this.comType) && !wf_parent.DSM_BTalreadyConfig) ||
                (wf_parent.idProdMgr.isBT(this.comType) && !wf_parent.NWL_BTalreadyConfig))
            {
                string messA = wf_parent._resourcemgr.GetString("IDS_BTCONFIG_MANUALE");
                DialogResult dialRes = MessageBox.Show(wf_parent, messA, "Wizard Configuration", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Yes leads to manual entry. No offers the launched configuration instead.
                if (dialRes == DialogResult.Yes)
                {
                    BTManuale bt_manuale = new BTManuale(wf_parent,xpath,comType); 
                    bt_manuale.ShowDialog();
                    // Only a saved manual configuration triggers a new Discover. If the dialog
                    // closes without saving, the constructor ends and the launch path is not
                    // offered.
                    if (bt_manuale.saved)
                    {
                        wf_parent.Discover();
                        return;
                    }
                }
                else
                {
                    string messB = wf_parent._resourcemgr.GetString("wizard_message1");
                    DialogResult myDialRes = MessageBox.Show(messB,"Configuration Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (myDialRes == DialogResult.Yes)
                    {
                        string param = "";
                        // This id comparison is exact and case-sensitive, while the others below
                        // upper-case both sides. The four xpath tests are independent ifs, so an
                        // xpath containing both MEASURES and TNET launches twice, first with -tbx2
                        // and then with -tbx4. The autodiagnosis test is case-sensitive; the other
                        // three upper-case xpath first.
                        if (strumento == "instrument_002")//triboX
                        {
                            if (xpath.LastIndexOf("autodiagnosis") != -1) //TBX autodia
                            {
                                param = "-s -tbx1";
                                wf_parent.launchBTConfig(param,1);
                            }
                            if (xpath.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("MEASURES") != -1) //TBX misure
                            {
                                param = "-s -tbx2";
                                wf_parent.launchBTConfig(param,2);
                            }
                            if (xpath.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("BATTERY") != -1)
                            {
                                param = "-s -tbx3";
                                wf_parent.launchBTConfig(param,5);
                            }
                            if (xpath.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("TNET") != -1)
                            {
                                param = "-s -tbx4";
                                wf_parent.launchBTConfig(param,6);
                            }
                        }
                        // strumento can equal at most one of the ids tested below, so at most one
                        // of these blocks runs. Each block passes its switch string and its own
                        // numeric selector to launchBTConfig.
                        if (strumento.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture) == "instrument_038".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture))//RC3
                        {
                            param = "-s -rc3";
                            wf_parent.launchBTConfig(param,7);
                        }
                        if (strumento.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture) == "instrument_003".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture))//NMB
                        {
                            param = "-s -nmb";
                            // With one of the two logos, the NMB launch also carries -nxt; the NXT
                            // block below mirrors this with -nmb.
                            if(logoConUnicoStrumentoTXT_NMB(wf_parent))
                            {
                                param = "-s -nmb -nxt";                            
                            }
                            wf_parent.launchBTConfig(param,0);
                        }
                        if (strumento.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture) == "instrument_007".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture))//GBX
                        {
                            param = "-s -gbx";
                            wf_parent.launchBTConfig(param,3);
                        }
                        if (strumento.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture) == "instrument_008".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture))//DSM
                        {
                            param = "-s -dsm";
                            wf_parent.launchBTConfig(param,4);
                        }

                        if (strumento.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture) == "instrument_005".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture))//NWL
                        {
                            param = "-s -nwr";
                            wf_parent.launchBTConfig(param,10);
                        }

                        if (strumento.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture) == "instrument_040".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture))//NXB
                        {
                            param = "-s -nxb";
                            wf_parent.launchBTConfig(param,8);
                        }
                        if (strumento.ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture) == "instrument_039".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture))//NXT
                        {
                            param = "-s -nxt";
                            if (this.logoConUnicoStrumentoTXT_NMB(wf_parent))
                            {
                                param = "-s -nxt -nmb";
                            }                            
                            wf_parent.launchBTConfig(param,9);
                        }  

                        // This runs after a Yes on the second prompt even when no id matched. In
                        // every such case the settings are reloaded from ConfigurationWizard.xml
                        // before Discover.
                        wf_parent.settingXML.Load("ConfigurationWizard.xml");
                        wf_parent.Discover();
                    }
                }
            }
        }

        // 077_LOGO_CON_UNICO_STRUMENTO_TXT/NMB
        private bool logoConUnicoStrumentoTXT_NMB(WizardForm wf_parent)
        {
            // True when the form's currentLogo equals either of the two listed logo enum values;
            // the value is read fresh on each call.
            return ((wf_parent.currentLogo == (int)WizardForm.logo.JALDAVAN) || (wf_parent.currentLogo == (int)WizardForm.logo.SIEMENS));
        }
    }
}
