/*
 * Handles the revcounter section of the configuration wizard with the same three-step pattern as
 * the other device sections, on pages wpRC3_1 to wpRC3_3. Step one fills the product page from the
 * platform's compatible instruments. Step two fills the module page for the chosen instrument.
 * Step three fills the communication page from the modules loaded in step two. The arrays are kept
 * in parent.listPanelRC3_1..3 and re-checked from the last saved settings. The setXML methods then
 * write the choices under //revcounter in parent.settingXML. setXMLinstrument creates the whole
 * revcounter section when the settings file has none, so it must run before setXMLmodules and the
 * com writers on such a file.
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
    public class ContagiriConf
    {
        #region variabili
        /// <summary>
        /// The owning wizard, whose pages, arrays and XML documents these methods read and replace.
        /// </summary>
        private WizardForm parent;
        #endregion

        #region costructor
        public ContagiriConf(WizardForm parent)
        {
            this.parent = parent;
        }
        #endregion

        #region grafica steps
        public void GraficaStep1()
        {
            string percorsoXPathProdottoCompatibile = "//products/product[@id=\"" + parent.platform + "\"]/revcounter/compatibleInstruments/instruments/instrument";
            string percorsoXPathModuli = "//products/product[@id=\"" + parent.platform + "\"]/revcounter/modules/module";
            // Products compatible with the platform fill wpRC3_1, and the returned array replaces
            // listPanelRC3_1.
            parent.listPanelRC3_1 = parent.releaseManager.caricaProdotti(parent.wpRC3_1, percorsoXPathProdottoCompatibile, percorsoXPathModuli, parent.listPanelRC3_1, "//revcounter//product[@id!=\"\"]");
            // Saved revcounter products with a non-empty id are re-checked, restoring the user's
            // previous choice.
            parent.listPanelRC3_1 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelRC3_1, "//revcounter//product[@id!=\"\"]");
        }

        public void GraficaStep2(WizardPage panel, string selectedInstrument)
        {
            // instrument_018 loads instrument_011's revcounter modules.
            if (selectedInstrument.ToLower(Thread.CurrentThread.CurrentUICulture) == "instrument_018")
                selectedInstrument = "instrument_011";

            string percorsoXPathComboModuli_gas = "//products/product[@id=\"" + selectedInstrument + "\"]/revcounter/modules/module";
            // listPanelRC3_2 built here is read by GraficaStep3 and setXMLmodules.
            parent.listPanelRC3_2 = parent.releaseManager.caricaModuli_kit(panel, selectedInstrument, percorsoXPathComboModuli_gas, parent.listPanelRC3_2);
            parent.listPanelRC3_2 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelRC3_2, "//revcounter//modules//module");
        }

        public int GraficaStep3(string selectedInstrument)
        {
            if (selectedInstrument.ToLower(Thread.CurrentThread.CurrentUICulture) == "instrument_018")
                selectedInstrument = "instrument_011";

            // Only modules flagged com="YES" (case-sensitive) feed the communication page.
            string percorsoXPathComboComType2 = "//products/product[@id=\"" + selectedInstrument + "\"]/revcounter/modules/module[@com=\"YES\"]";
            
            WizardPage panel = parent.wpRC3_3;
            
            // The module array from GraficaStep2 is passed in, so that step should run first.
            parent.listPanelRC3_3 = parent.releaseManager.caricaTipiComuniazione(panel, selectedInstrument, percorsoXPathComboComType2, parent.listPanelRC3_2, parent.listPanelRC3_3);
            parent.listPanelRC3_3 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelRC3_3, "//revcounter//comType");
            // Returns the number of communication items loaded for the page.
            return parent.listPanelRC3_3.Length;
        }

        public void GraficaStep4()
        {
            // If getSelectedItem returns null for listPanelRC3_1, getProductID throws here.
            string getSelectedInstrumentName = parent.getSelectedItem(parent.listPanelRC3_1).getProductID();
            string percorsoXPathEquipment = "//products/product[@name=\"" + getSelectedInstrumentName + "\"]/revcounter/equipments/equipment";
        }
        #endregion

        #region fine configurazione
        #region XML

        public void setXMLinstrument(productImg selectedInstrument)
        {
            string XnameId = "";
            string XnameDev = "";

            XnameId = "//revcounter/product/@id";
            XnameDev = "//revcounter/product/@name";

            // When the settings document has no revcounter product id attribute, SelectSingleNode
            // returns null and RemoveAll throws. The catch handles that by building the section.
            // Any other exception in this call is caught the same way.
            try
            {
                parent.settingXML.SelectSingleNode(XnameId).RemoveAll();
            }
            catch
            {
                // The skeleton holds a product with empty name and id, an empty modules element
                // and a comType with empty com, comName and id. Later writes then find every node
                // they need.
                XmlElement revcounter = parent.settingXML.CreateElement("revcounter", "");
                XmlElement product = parent.settingXML.CreateElement("product", "");
                product.SetAttribute("name", "", "");
                product.SetAttribute("id", "", "");

                XmlElement module = parent.settingXML.CreateElement("modules", "");
                XmlElement comType = parent.settingXML.CreateElement("comType", "");
                comType.SetAttribute("com", "", "");
                // The two-argument overload sets the attribute value with no namespace, giving the
                // same empty attribute as the three-argument calls.
                comType.SetAttribute("comName", "");
                comType.SetAttribute("id", "");

                revcounter.AppendChild(product);
                revcounter.AppendChild(module);
                revcounter.AppendChild(comType);
                
                // The new section is appended under the document element named root. If the
                // document element has another name, SelectSingleNode returns null and this
                // throws.
                parent.settingXML.SelectSingleNode("root").AppendChild(revcounter);
                // The skeleton is saved at once, before the instrument values are filled in.
                parent.settingXML.Save("ConfigurationWizard.xml");
            }

            string productID = selectedInstrument.getProductID();
            // The name is looked up with the original id. For instrument_018, the name is that
            // product's while the stored id becomes instrument_011.
            parent.settingXML.SelectSingleNode(XnameDev).Value = WizardForm.brandy.GetDevLangName(productID, Thread.CurrentThread.CurrentUICulture.ToString());
            if (productID.ToLower(CultureInfo.CurrentUICulture) == "instrument_018")
                productID = "instrument_011";
            parent.settingXML.SelectSingleNode(XnameId).Value = productID;
        }

        public void setXMLmodules(productImg selectedInstrument)
        {
            string productID = selectedInstrument.getProductID();
            if (productID.ToLower(CultureInfo.CurrentUICulture) == "instrument_018")
                productID = "instrument_011";

            string XnameId = "";
        
            XnameId = "//revcounter/modules";
            // There is no creation fallback here. The modules node must already exist, which
            // setXMLinstrument guarantees.
            parent.settingXML.SelectSingleNode(XnameId).RemoveAll();

            //inserisco i nodi module che partono da diagnosis
            XmlElement nodoModule;
            // Each checked module becomes a module element with its id attribute and localized
            // name as text. Every slot must be non-null.
            for (int i = 0; i < parent.listPanelRC3_2.Length; i++)
            {
                if (parent.listPanelRC3_2[i].isChecked() == true)
                {
                    productID = parent.listPanelRC3_2[i].getProductID();

                    nodoModule = parent.settingXML.CreateElement("module", "");
                    nodoModule.SetAttribute("id", "", productID);
                    nodoModule.InnerText = WizardForm.brandy.GetDevLangName(parent.listPanelRC3_2[i].getProductID(), Thread.CurrentThread.CurrentUICulture.ToString());

                    parent.settingXML.SelectSingleNode(XnameId).AppendChild(nodoModule);
                }
            }
        }

        public void setXMLequipments(productImg[] selectedEquipment)
        {
            string XnameId;

            XnameId = "//revcounter";

            // All existing equipments elements under any revcounter node are removed first.
            XmlNodeList equipments = parent.settingXML.SelectNodes(XnameId + "/equipments");
            for (int i = 0; i < equipments.Count; i++)
            {
                equipments[i].ParentNode.RemoveChild(equipments[i]);
            }
            XmlElement equipmentELm = parent.settingXML.CreateElement("equipments");

            // The single equipments element is re-appended on each pass, which only moves it, so
            // one element gathers all entries. An empty array leaves the section with no
            // equipments element.
            for (int i = 0; i < selectedEquipment.Length; i++)
            {
                XmlElement equip = parent.settingXML.CreateElement("equipment");
                equip.SetAttribute("name", "", selectedEquipment[i].getProductID());

                equipmentELm.AppendChild(equip);
                parent.settingXML.SelectSingleNode(XnameId).AppendChild(equipmentELm);
            }
        }

        public void setXMLcom(productImg selected, string strumento)
        {
            string percorso = "";

            percorso = "//revcounter/comType";

            string productID = selected.getProductID();
            // Remaps apply in order: instrument_018 becomes instrument_011, then instrument_029 or
            // instrument_035 becomes instrument_033.
            if (productID.ToLower( CultureInfo.CurrentUICulture)== "instrument_018")
                productID = "instrument_011";

            if (productID == "instrument_029" || productID == "instrument_035")
                productID = "instrument_033";

            string nomeCom = WizardForm.brandy.GetDevLangName(productID, Thread.CurrentThread.CurrentUICulture.ToString());

            // The port is passed as empty, and the com attribute is left as it was; only id and
            // comName are written below.
            Comunication comunic = new Comunication(parent, percorso, productID, "", strumento, false);

            parent.settingXML.SelectSingleNode(percorso).Attributes["id"].InnerText = productID;
            parent.settingXML.SelectSingleNode(percorso).Attributes["comName"].InnerText = nomeCom;

            parent.settingXML.Save("ConfigurationWizard.xml");
        }

        /// <summary>
        /// Fixed communication: the stored id is the product itself, and the port is always COM1.
        /// </summary>
        public void setXMLfixedCom(string Prodname)
        {
            string percorso = "";
            percorso = "//revcounter/comType";

            if (Prodname.ToLower(CultureInfo.CurrentUICulture) == "instrument_018")
                Prodname = "instrument_011";

            string nomeCom = WizardForm.brandy.GetDevLangName(Prodname, Thread.CurrentThread.CurrentUICulture.ToString());

            parent.settingXML.SelectSingleNode(percorso).Attributes["id"].InnerText = Prodname;
            parent.settingXML.SelectSingleNode(percorso).Attributes["comName"].InnerText = nomeCom;
            parent.settingXML.SelectSingleNode(percorso).Attributes["com"].InnerText = "COM1";
            parent.settingXML.Save("ConfigurationWizard.xml");

            // The catalogue's comunication node for the product supplies Comunication's id and
            // port. If it is absent, this throws after the settings file is already saved.
            XmlNode nodoCom = parent.releaseXML.SelectSingleNode("//products/product[@id=\"" + Prodname + "\"]/comunication");
            Comunication comunic = new Comunication(parent, percorso, nodoCom.Attributes["id"].InnerText, nodoCom.Attributes["com"].InnerText, Prodname, false);
        }
        #endregion
        #endregion
    }
}
