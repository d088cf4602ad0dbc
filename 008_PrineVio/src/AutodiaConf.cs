/*
 * Builds the autodiagnosis steps of the configuration wizard and writes the user's choices into
 * the wizard's settings document. The load methods build XPath queries into the release catalogue
 * and pass them to parent.releaseManager. The release manager fills a page with selectable items,
 * then re-applies the choices from the last saved configuration. The results are kept in
 * parent.prodAutodia, modAutodia and comAutodia. The setXML methods later read which of those
 * items are checked and rewrite the matching autodiagnosis nodes of parent.settingXML.
 * setXMLinstrument sets selectedInstrument, which useModules and setXMLmodules then read, so it
 * must run before them unless the field is set from outside.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;
using Gui;
using Gui.Wizard;

using System.Threading;

namespace PrineVio
    
{
    public class AutodiaConf
    {
        #region variabili
        /// <summary>
        /// The owning wizard: its fields hold the catalogue and settings documents, the release
        /// manager, the platform id and the item arrays this class reads and replaces.
        /// </summary>
        private WizardForm  parent;
        /// <summary>
        /// The checked product found by the last setXMLinstrument call. useModules may replace it
        /// with a product built from the platform entry.
        /// </summary>
        public productImg selectedInstrument;
    #endregion

        #region costructor
        public AutodiaConf(WizardForm parent)
        {
            this.parent = parent;
        }
        #endregion

        #region grafica steps
        public void loadModulesImages(WizardPage panel, string selectedInstrument)
        {
            // The comparison lowercases with the UI culture, so any casing of instrument_018
            // matches. Its modules are then read from instrument_011's catalogue entry.
            if (selectedInstrument.ToLower(CultureInfo.CurrentUICulture) == "instrument_018")
                selectedInstrument = "instrument_011";

            string percorsoXPathComboModAutodia = "//products/product[@id=\"" + selectedInstrument + "\"]/autodiagnosis/modules/module";
            // The release manager receives the current array and returns the one to keep. The
            // second call then re-checks items found in the saved settings under any autodiagnosis
            // modules/module node.
            parent.modAutodia = parent.releaseManager.caricaModuli_kit(panel, selectedInstrument, percorsoXPathComboModAutodia, parent.modAutodia);
            parent.modAutodia = parent.releaseManager.getLastConfig_UserProducts(parent.modAutodia, "//autodiagnosis//modules//module");
        }

        public void loadProductsImages()
        {
            // Both queries are rooted at the platform product, not at a chosen instrument. The
            // last argument selects saved autodiagnosis products whose id is not empty, used to
            // restore earlier choices.
            string percorsoXPathProdottoCompatibile = "//products/product[@id=\"" + parent.platform + "\"]/autodiagnosis/compatibleInstruments/instruments/instrument";
            string percorsoXPathModuli = "//products/product[@id=\"" + parent.platform + "\"]/autodiagnosis/modules/module";
            parent.prodAutodia = parent.releaseManager.caricaProdotti(parent.wpAUTODIAGNOSIS_1, percorsoXPathProdottoCompatibile, percorsoXPathModuli, parent.prodAutodia, "//autodiagnosis//product[@id!=\"\"]"); 
        }

        /// <summary>
        /// Returns how many communication items were loaded, so the caller can see how many options
        /// the page offers.
        /// </summary>
        public int loadComunicationImages(WizardPage panel,string selectedInstrument)
        {
            // Only modules whose com attribute is exactly "YES" are matched; XPath string
            // comparison is case-sensitive.
            string percorsoXPathComboComType2 = "//products/product[@id=\"" + selectedInstrument + "\"]/autodiagnosis/modules/module[@com=\"YES\"]";
            // The current module array is passed in, so the result can depend on what
            // loadModulesImages loaded beforehand.
            parent.comAutodia = parent.releaseManager.caricaTipiComuniazione(panel, selectedInstrument, percorsoXPathComboComType2, parent.modAutodia, parent.comAutodia);
            parent.comAutodia = parent.releaseManager.getLastConfig_UserProducts(parent.comAutodia, "//autodiagnosis//comType");
            return parent.comAutodia.Length;
        }
        #endregion

        #region fine configurazione
        #region XML

        public bool useModules()
        {
            string productID = selectedInstrument.getProductID();
            if (productID.ToLower( CultureInfo.CurrentUICulture)== "instrument_018")
            {
                // For instrument_018, the selection is replaced by a new productImg for the
                // platform product. Its id is read back from the catalogue, and its image comes
                // from INSTALLDIR/common/img/<id>.png. Image.FromFile throws if that file is
                // missing.
                string selectedInstrumentButtonName = parent.releaseXML.SelectSingleNode("//products/product[@id=\"" + parent.platform + "\"]").Attributes["id"].InnerText;
                Image immagine = Image.FromFile(parent.INSTALLDIR + "/common/img/" + selectedInstrumentButtonName + ".png");
                selectedInstrument = new productImg(selectedInstrumentButtonName, immagine, parent.platform, true, parent, WizardForm.mirrored);
                productID = selectedInstrument.getProductID();
            }
            // productID is read again after the swap above, so for instrument_018 the modules are
            // counted under the swapped-in product's catalogue entry.
            int num_moduli = parent.releaseXML.SelectNodes("//products/product[@id=\"" + productID + "\"]/autodiagnosis/modules/module").Count;
            // True when the catalogue lists at least one module for the product, false for zero.
            if (num_moduli > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public void setXMLinstrument()
        {
            string XnameId = "//autodiagnosis/product/@id";
            string XnameDev = "//autodiagnosis/product/@name";
            string XnameEOBD = "//autodiagnosis/europrobe/@checked";

            // Only the name and EOBD attributes are cleared before the loop. If nothing is
            // checked, the name stays empty while the id keeps its previous value.
            parent.settingXML.SelectSingleNode(XnameDev).RemoveAll();
            parent.settingXML.SelectSingleNode(XnameEOBD).RemoveAll();

            string nomeStrumento;
            // The loop never breaks, so with several checked products the last one wins for both
            // selectedInstrument and the written attributes. Null slots are skipped.
            for (int i = 0; i < parent.prodAutodia.Length; i++)
            {
                if (parent.prodAutodia[i] != null)
                {

                    if (parent.prodAutodia[i].isChecked() == true)
                    {
                        // The display name is localized by the current UI culture name, for
                        // example "it-IT".
                        nomeStrumento = WizardForm.brandy.GetDevLangName(parent.prodAutodia[i].getProductID(), Thread.CurrentThread.CurrentUICulture.ToString());
                        selectedInstrument = parent.prodAutodia[i];

                        parent.settingXML.SelectSingleNode(XnameDev).Value = nomeStrumento;
                        parent.settingXML.SelectSingleNode(XnameId).Value = parent.prodAutodia[i].getProductID();
                    }
                }
            }

            // The page's EOBD check state is stored as the text "YES" or "NO".
            if(parent.releaseManager.isEOBDchecked(parent.wpAUTODIAGNOSIS_1) == true)
                parent.settingXML.SelectSingleNode(XnameEOBD).Value = "YES";
            else
                parent.settingXML.SelectSingleNode(XnameEOBD).Value = "NO";
           
        }

        public void setXMLmodules()
        {

            string productID = selectedInstrument.getProductID();
            if (productID.ToLower(CultureInfo.CurrentUICulture) == "instrument_018")
                productID = "instrument_011";

            string XnameId = "//autodiagnosis/modules";
            // RemoveAll drops every child and attribute of the modules element, so the list is
            // rebuilt from scratch on each call.
            parent.settingXML.SelectSingleNode(XnameId).RemoveAll();

            //inserisco i nodi module che partono da diagnosis
            XmlElement nodoModule;
            // Unlike setXMLinstrument, there is no null check here, so every slot in modAutodia
            // must hold an item.
            for (int i = 0; i < parent.modAutodia.Length; i++)
            {
                if (parent.modAutodia[i].isChecked() == true)
                {

                    productID = parent.modAutodia[i].getProductID();

                    // Each checked module becomes <module id="productID">localized name</module>
                    // with no namespace.
                    nodoModule = parent.settingXML.CreateElement("module", "");
                    nodoModule.SetAttribute("id", "", productID);
                    nodoModule.InnerText = WizardForm.brandy.GetDevLangName(parent.modAutodia[i].getProductID(), Thread.CurrentThread.CurrentUICulture.ToString());

                    parent.settingXML.SelectSingleNode(XnameId).AppendChild(nodoModule);
                }
            }

        }

        public void setXMLcom(string com, string strumento)
        {
            string nomeCom = "//autodiagnosis/comType";
            string id = "";
            string attr = "";

            // If several items are checked, the last one wins. If none is checked, id and attr
            // stay empty strings and are written as such.
            for (int i = 0; i < parent.comAutodia.Length; i++)
            {
                if (parent.comAutodia[i].isChecked() == true)
                {
                    id = parent.comAutodia[i].getProductID();
                    // instrument_029 and instrument_035 are stored and named as instrument_033.
                    // For example, a checked instrument_035 writes id instrument_033 with
                    // instrument_033's localized name.
                    if (id == "instrument_029" || id == "instrument_035")
                        id = "instrument_033";
                    attr = WizardForm.brandy.GetDevLangName(id, Thread.CurrentThread.CurrentUICulture.ToString());
                }
            }

            // Comunication receives the section path, resolved id, port and instrument. It is
            // built before the id and comName attributes are written and before the save.
            Comunication comunic = new Comunication(parent, nomeCom, id, com, strumento,false);
            parent.settingXML.SelectSingleNode(nomeCom).Attributes["id"].InnerText = id ;
            parent.settingXML.SelectSingleNode(nomeCom).Attributes["comName"].InnerText = attr;

            // A relative path, so the file lands in the process's current working directory.
            parent.settingXML.Save("ConfigurationWizard.xml");
        }
        
        public void setXMLfixedCom(string ProdID)
        {
            // Fixed communication: the id and name come from the product itself, and the port is
            // forced to COM1.
            if (ProdID.ToLower(CultureInfo.CurrentUICulture) == "instrument_018")
                ProdID = "instrument_011";
            string nomeCom = WizardForm.brandy.GetDevLangName(ProdID, Thread.CurrentThread.CurrentUICulture.ToString());

            // The product's comunication node in the catalogue supplies the id and port passed to
            // Comunication. If the product has none, nodoCom is null and the constructor call
            // below throws after the settings have already been saved.
            XmlNode nodoCom = parent.releaseXML.SelectSingleNode("//products/product[@id=\"" + ProdID + "\"]/comunication");
            string percorso = "//autodiagnosis/comType";

            parent.settingXML.SelectSingleNode(percorso).Attributes["id"].InnerText = ProdID;
            parent.settingXML.SelectSingleNode(percorso).Attributes["comName"].InnerText = nomeCom;
            parent.settingXML.SelectSingleNode(percorso).Attributes["com"].InnerText = "COM1";
            
            parent.settingXML.Save("ConfigurationWizard.xml");

            Comunication comunic = new Comunication(parent, percorso, nodoCom.Attributes["id"].InnerText, nodoCom.Attributes["com"].InnerText, ProdID, false);
        }
        #endregion
        #endregion
    }
}
