/*
 * Drives two wizard sections, battery and tnet, that share one code path; each method's isBatt
 * flag picks the section. The first graphic step fills the product page from the platform's
 * compatible instruments. The second fills the module page for the chosen instrument. The third
 * fills the communication page from the modules of that same section. Each result array replaces a
 * parent field (listPanelBatt1..3 or listPanelTnet1..3) and is then re-checked from the last saved
 * configuration. The setXML methods write the choices under the //battery or //tnet nodes of
 * parent.settingXML. setXMLcom and setXMLfixedCom also save the file. Unlike AutodiaConf, the
 * selected instrument arrives as a parameter rather than living in a field.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;
using Gui;
using Gui.Wizard;

using System.Threading;

namespace PrineVio
{
    public class AvvRicaricaConf
    {
        #region variabili
        /// <summary>
        /// The owning wizard, whose pages, arrays and XML documents every method reads or replaces.
        /// </summary>
        private  WizardForm  parent;
        #endregion
        #region costructor
        public AvvRicaricaConf(WizardForm parent)
        {
            this.parent = parent;
        }
        #endregion

        #region grafica steps
        /// <summary>
        /// isBatt chooses the catalogue node (battery or tnet), the page (wpBATT1 or wpTNET1) and
        /// the parent field that receives the array.
        /// </summary>
        public void GraficaStep1(bool isBatt)
        {
            if (isBatt)
            {
                string percorsoXPathProdottoCompatibile = "//products/product[@id=\"" + parent.platform + "\"]/battery/compatibleInstruments/instruments/instrument";
                string percorsoXPathModuli = "//products/product[@id=\"" + parent.platform + "\"]/battery/modules/module";
                parent.listPanelBatt1 = parent.releaseManager.caricaProdotti(parent.wpBATT1, percorsoXPathProdottoCompatibile, percorsoXPathModuli, parent.listPanelBatt1, "//battery//product[@id!=\"\"]");
                // Re-checks products saved under the same section whose id is not empty, restoring
                // the user's earlier choice.
                parent.listPanelBatt1 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelBatt1, "//battery//product[@id!=\"\"]");
            }
            else
            {
                string percorsoXPathProdottoCompatibile = "//products/product[@id=\"" + parent.platform + "\"]/tnet/compatibleInstruments/instruments/instrument";
                string percorsoXPathModuli = "//products/product[@id=\"" + parent.platform + "\"]/tnet/modules/module";
                parent.listPanelTnet1 = parent.releaseManager.caricaProdotti(parent.wpTNET1, percorsoXPathProdottoCompatibile, percorsoXPathModuli, parent.listPanelTnet1, "//tnet//product[@id!=\"\"]");
                parent.listPanelTnet1 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelTnet1, "//tnet//product[@id!=\"\"]");
            }
        }

        public void GraficaStep2(WizardPage panel, string selectedInstrument, bool isBatt)
        {
            if (isBatt)
            {
                // Same instrument_018 to instrument_011 remap as elsewhere. Here the current
                // thread's UI culture is used, which is the one CultureInfo.CurrentUICulture
                // returns.
                if (selectedInstrument.ToLower(Thread.CurrentThread.CurrentUICulture) == "instrument_018")
                    selectedInstrument = "instrument_011";

                string percorsoXPathComboModuli_gas = "//products/product[@id=\"" + selectedInstrument + "\"]/battery/modules/module";
                // The array built here (listPanelBatt2) is what GraficaStep3 and setXMLmodules
                // later read for the battery section.
                parent.listPanelBatt2 = parent.releaseManager.caricaModuli_kit(panel, selectedInstrument, percorsoXPathComboModuli_gas, parent.listPanelBatt2);
                parent.listPanelBatt2 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelBatt2, "//battery//modules//module");
            }
            else
            {
                if (selectedInstrument.ToLower(Thread.CurrentThread.CurrentUICulture) == "instrument_018")
                    selectedInstrument = "instrument_011";

                string percorsoXPathComboModuli_gas = "//products/product[@id=\"" + selectedInstrument + "\"]/tnet/modules/module";
                // tnet counterpart of the battery branch: the result goes to listPanelTnet2, which
                // GraficaStep3 and setXMLmodules read for tnet.
                parent.listPanelTnet2 = parent.releaseManager.caricaModuli_kit(panel, selectedInstrument, percorsoXPathComboModuli_gas, parent.listPanelTnet2);
                parent.listPanelTnet2 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelTnet2, "//tnet//modules//module");
            }
        }

        public int GraficaStep3(string selectedInstrument, bool isBatt)
        {
            if (selectedInstrument.ToLower(Thread.CurrentThread.CurrentUICulture) == "instrument_018")
                selectedInstrument = "instrument_011";

            // The module node read follows isBatt: battery or tnet.
            string percorsoXPathComboComType2 = "//products/product[@id=\"" + selectedInstrument + "\"]/" + (isBatt ? "battery" : "tnet") + "/modules/module[@com=\"YES\"]";

            // The branch picks the page and arrays. The module array from GraficaStep2 for the
            // same section is passed in, so that step should run first.
            if (isBatt)
            {
                WizardPage panel = parent.wpBATT3;

                parent.listPanelBatt3 = parent.releaseManager.caricaTipiComuniazione(panel, selectedInstrument, percorsoXPathComboComType2, parent.listPanelBatt2, parent.listPanelBatt3);
                parent.listPanelBatt3 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelBatt3, "//battery//comType");
                // The returned count tells the caller how many communication options were loaded
                // for the section.
                return parent.listPanelBatt3.Length;
            }
            else
            {
                WizardPage panel = parent.wpTNET3;

                parent.listPanelTnet3 = parent.releaseManager.caricaTipiComuniazione(panel, selectedInstrument, percorsoXPathComboComType2, parent.listPanelTnet2, parent.listPanelTnet3);
                parent.listPanelTnet3 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelTnet3, "//tnet//comType");
                return parent.listPanelTnet3.Length;
            }
        }

        public void GraficaStep4()
        {
            // The product id always comes from listPanelBatt1, whatever section is active. If
            // getSelectedItem returns null, getProductID throws here.
            string getSelectedInstrumentName = parent.getSelectedItem(parent.listPanelBatt1).getProductID();
            string percorsoXPathEquipment = "//products/product[@name=\"" + getSelectedInstrumentName + "\"]/battery/equipments/equipment";
        }
        #endregion

        #region fine configurazione
        #region XML

        public void setXMLinstrument(productImg selectedInstrument, bool isBatt)
        {
            string XnameId = "";
            string XnameDev = "";

            if (isBatt)
            {
                XnameId = "//battery/product/@id";
                XnameDev = "//battery/product/@name";
            }
            else
            {
                XnameId = "//tnet/product/@id";
                XnameDev = "//tnet/product/@name";
            }
            // Only the id attribute is cleared first; the name is overwritten next.
            parent.settingXML.SelectSingleNode(XnameId).RemoveAll();

            string productID = selectedInstrument.getProductID();
            // The name is looked up with the original id, before the remap. For instrument_018,
            // the stored name is that product's while the stored id is instrument_011.
            parent.settingXML.SelectSingleNode(XnameDev).Value = WizardForm.brandy.GetDevLangName(productID, Thread.CurrentThread.CurrentUICulture.ToString());
            if (productID.ToLower(CultureInfo.CurrentUICulture) == "instrument_018")
                productID = "instrument_011";
            parent.settingXML.SelectSingleNode(XnameId).Value = productID;
        }

        public void setXMLmodules(productImg selectedInstrument,bool isBatt)
        {
            string productID = selectedInstrument.getProductID();
            if (productID.ToLower( CultureInfo.CurrentUICulture)== "instrument_018")
                productID = "instrument_011";

            string XnameId = "";
            if (isBatt)
            {
                XnameId = "//battery/modules";
                // The section's modules element is emptied, so the written list holds only the
                // currently checked items.
                parent.settingXML.SelectSingleNode(XnameId).RemoveAll();

                //inserisco i nodi module che partono da diagnosis
                XmlElement nodoModule;
                // Each checked item becomes a module element with its id attribute and localized
                // name as text. There is no null check, so listPanelBatt2 must be fully populated.
                for (int i = 0; i < parent.listPanelBatt2.Length; i++)
                {
                    if (parent.listPanelBatt2[i].isChecked() == true)
                    {
                        productID = parent.listPanelBatt2[i].getProductID();

                        nodoModule = parent.settingXML.CreateElement("module", "");
                        nodoModule.SetAttribute("id", "", productID);
                        nodoModule.InnerText = WizardForm.brandy.GetDevLangName(parent.listPanelBatt2[i].getProductID(), Thread.CurrentThread.CurrentUICulture.ToString());

                        parent.settingXML.SelectSingleNode(XnameId).AppendChild(nodoModule);
                    }
                }
            }
            else
            {
                XnameId = "//tnet/modules";
                parent.settingXML.SelectSingleNode(XnameId).RemoveAll();

                //inserisco i nodi module che partono da diagnosis
                XmlElement nodoModule;
                // tnet counterpart, reading listPanelTnet2 with the same no-null requirement.
                for (int i = 0; i < parent.listPanelTnet2.Length; i++)
                {
                    if (parent.listPanelTnet2[i].isChecked() == true)
                    {
                        productID = parent.listPanelTnet2[i].getProductID();

                        nodoModule = parent.settingXML.CreateElement("module", "");
                        nodoModule.SetAttribute("id", "", productID);
                        nodoModule.InnerText = WizardForm.brandy.GetDevLangName(parent.listPanelTnet2[i].getProductID(), Thread.CurrentThread.CurrentUICulture.ToString());

                        parent.settingXML.SelectSingleNode(XnameId).AppendChild(nodoModule);
                    }
                }
            }
            
        }

        public void setXMLequipments(productImg[] selectedEquipment,bool isBatt)
        {
            string XnameId;
            if (isBatt)
            {
                XnameId = "//battery";
            }
            else
            {
                XnameId = "//tnet";
            }

            // Every existing equipments element under any node named battery or tnet is removed
            // before the new one is built.
            XmlNodeList equipments = parent.settingXML.SelectNodes(XnameId + "/equipments");
            for (int i = 0; i < equipments.Count; i++)
            {
                equipments[i].ParentNode.RemoveChild(equipments[i]);
            }
            XmlElement equipmentELm = parent.settingXML.CreateElement("equipments");

            // The same equipments element is appended on every pass. Once it is in the tree,
            // AppendChild moves it to the end of the same parent, so one element holds all
            // entries. With an empty array, no equipments element is added, and the section ends
            // up without one.
            for (int i = 0; i < selectedEquipment.Length; i++)
            {
                XmlElement equip = parent.settingXML.CreateElement("equipment");
                equip.SetAttribute("name", "", selectedEquipment[i].getProductID());

                equipmentELm.AppendChild(equip);
                parent.settingXML.SelectSingleNode(XnameId).AppendChild(equipmentELm);
            }
        }

        public void setXMLcom(productImg selected, string strumento,bool isBatt)
        {
            string percorso = "";
            if (isBatt)
            {
                percorso = "//battery/comType";
            }
            else
            {
                percorso = "//tnet/comType";
            }

            // Two remaps apply in order: instrument_018 becomes instrument_011, then
            // instrument_029 or instrument_035 becomes instrument_033. The localized name is
            // looked up with the final id.
            string productID = selected.getProductID();
            if (productID.ToLower( CultureInfo.CurrentUICulture)== "instrument_018")
                productID = "instrument_011";

            if (productID == "instrument_029" || productID == "instrument_035")
                productID = "instrument_033";
            string nomeCom = WizardForm.brandy.GetDevLangName(productID, Thread.CurrentThread.CurrentUICulture.ToString());

            // The port is passed as an empty string, and this method writes no com attribute; only
            // id and comName are set.
            Comunication comunic = new Comunication(parent, percorso, productID, "", strumento, false);

            parent.settingXML.SelectSingleNode(percorso).Attributes["id"].InnerText = productID;
            parent.settingXML.SelectSingleNode(percorso).Attributes["comName"].InnerText = nomeCom;

            // Saved to ConfigurationWizard.xml relative to the current working directory.
            parent.settingXML.Save("ConfigurationWizard.xml");
        }

        /// <summary>
        /// Fixed communication: the id and name come from the product, and the port is forced to
        /// COM1 before saving.
        /// </summary>
        public void setXMLfixedCom(string Prodname, bool isBatt)
        {
            string percorso = "";
            if (isBatt)
            {
                percorso = "//battery/comType";
            }
            else
            {
                percorso = "//tnet/comType";
            }

            if (Prodname.ToLower(CultureInfo.CurrentUICulture) == "instrument_018")
                Prodname = "instrument_011";

            string nomeCom = WizardForm.brandy.GetDevLangName(Prodname, Thread.CurrentThread.CurrentUICulture.ToString());

            parent.settingXML.SelectSingleNode(percorso).Attributes["id"].InnerText = Prodname;
            parent.settingXML.SelectSingleNode(percorso).Attributes["comName"].InnerText = nomeCom;
            parent.settingXML.SelectSingleNode(percorso).Attributes["com"].InnerText = "COM1";
            parent.settingXML.Save("ConfigurationWizard.xml");

            // The product's catalogue comunication node supplies the id and port for Comunication.
            // A product without one leaves nodoCom null, and the next line throws after the save
            // has happened.
            XmlNode nodoCom = parent.releaseXML.SelectSingleNode("//products/product[@id=\"" + Prodname + "\"]/comunication");
            Comunication comunic = new Comunication(parent, percorso, nodoCom.Attributes["id"].InnerText, nodoCom.Attributes["com"].InnerText, Prodname, false);
        }
        #endregion
        #endregion
    }
}
