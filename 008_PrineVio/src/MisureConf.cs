/*
 * Drives the measures branch of the wizard. The Grafica steps fill WizardForm's listPanelMisure
 * arrays from the release XML through releaseManager and pre-select the user's last saved choices.
 * The setXML methods write the chosen instrument, modules and communication type into settingXML.
 * All state is shared through the parent form, so the steps must run in order: step 3 reads the
 * item chosen in listPanelMisure1, setXMLmodules needs selectedInstrument from setXMLinstrument,
 * and each com setter saves the whole settings document.
 */
using System;
using System.Xml;

using PrineVio.Configurations;
using Gui.Wizard;
namespace PrineVio
{
	/// <summary>
	/// Descrizione di riepilogo per Misure_Conf.
	/// </summary>
	public class MisureConf
	{
		#region Proprietà

		/// <summary>
		/// Owning wizard form; every panel list, both XML documents and releaseManager are reached
		/// through it rather than held here.
		/// </summary>
		private WizardForm parent;
		private productImg [] currentList;
		/// <summary>
		/// Set by setXMLinstrument to the last checked product. setXMLmodules dereferences it, so
		/// calling that method first throws NullReferenceException.
		/// </summary>
		public productImg selectedInstrument;
		#endregion

		#region Costruttore

		public MisureConf ( WizardForm parent)
		{
			this.parent = parent;
		}
		#endregion

		#region Grafica

		
		/// <summary>
		/// Funzione che colora lo step1
		/// </summary>
		public void GraficaStep1()
		{
			// Instruments come from the platform's compatibleInstruments list and dependencies
			// from the platform's measures modules. The filter restores only saved products whose
			// id is non-empty.
			string xPathProducts = "//products/product[@id=\"" + this.parent.platform + "\"]/measures/compatibleInstruments/instruments/instrument";
			string xPathDependencies = "//products/product[@id=\"" + this.parent.platform + "\"]/measures/modules/module";
			parent.listPanelMisure1 = parent.releaseManager.caricaProdotti ( 
				this.parent.wpMISURE1,
				xPathProducts,
				xPathDependencies,
				parent.listPanelMisure1,
				"//measures//product[@id!=\"\"]");
			parent.listPanelMisure1 = parent.releaseManager.getLastConfig_UserProducts(
				parent.listPanelMisure1,
				"//measures//product[@id!=\"\"]");
		}

		/// <summary>
		/// Funzione che colora lo step2
		/// </summary>
		public void GraficaStep2 ( WizardPage panel, string selectedInstrument )
		{
			// The internal-modules entry is redirected to AXONE_3_MOBILE's product node, so
			// choosing it shows that instrument's modules.
			if ( selectedInstrument.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.MODULI_INTERNI )
				selectedInstrument = IDprodotti.AXONE_3_MOBILE;

			string xPathModuli = "//products/product[@id=\"" + selectedInstrument + "\"]/measures/modules/module";

			parent.listPanelMisure2 = parent.releaseManager.caricaModuli_kit(panel, 
				selectedInstrument, xPathModuli, parent.listPanelMisure2);
			parent.listPanelMisure2 = parent.releaseManager.getLastConfig_UserProducts(
				parent.listPanelMisure2, "//measures//modules//module");

			// If the release XML defines no measure modules for the instrument, the same page is
			// filled with its equipment list instead. Here the count returned by GraficaStep2_1 is
			// ignored.
			if (  parent.releaseXML.SelectNodes (xPathModuli).Count == 0 )
			{
				this.GraficaStep2_1 ( panel, selectedInstrument );
			}
		}


		/// <summary>
		/// Funzione che colora lo step2
		/// </summary>
		public int GraficaStep2_1 ( WizardPage panel, string selectedInstrument )
		{
			if ( selectedInstrument.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.MODULI_INTERNI )
				selectedInstrument = IDprodotti.AXONE_3_MOBILE;

			string xPathEquipments = "//products/product[@id=\"" + selectedInstrument + "\"]/measures/equipments/equipment";

			parent.listPanelMisure2_1 = parent.releaseManager.caricaModuli_kit (
				panel, selectedInstrument, xPathEquipments, parent.listPanelMisure2_1);
				
			parent.listPanelMisure2_1 = parent.releaseManager.getLastConfig_UserProducts(
				parent.listPanelMisure2_1, "//measures//modules//module");

			// Counts release XML nodes directly, not the panel array; 0 means the instrument lists
			// no equipment.
			return parent.releaseXML.SelectNodes(xPathEquipments).Count;
		}

		/// <summary>
		/// Funzione che colora lo step3
		/// </summary>
		public int GraficaStep3()
		{
			// The instrument is taken from the step-1 panel, so this step must run after a choice
			// is made there. Only modules flagged com="YES" are offered as communication types.
			string instr = parent.getSelectedItem(this.parent.listPanelMisure1).getProductID();
			WizardPage panel = parent.wpMISURE3;
			string xPathcomunicazione = "//products/product[@id=\"" + instr + "\"]/measures/modules/module[@com=\"YES\"]";
			parent.listPanelMisure3 = parent.releaseManager.caricaTipiComuniazione ( panel, instr, xPathcomunicazione, parent.listPanelMisure2,
				parent.listPanelMisure3);
			parent.listPanelMisure3 = parent.releaseManager.getLastConfig_UserProducts(parent.listPanelMisure3, "//measures//comType");

			return parent.listPanelMisure3.Length;
		}

		#endregion

		#region Salvataggio XML

		/// <summary>
		/// Funzione che setta lo strumento nel documento xml
		/// </summary>
		public void setXMLinstrument()
		{
			string xPath = "//measures/product/@name";
			string xPathId = "//measures/product/@id";
			// RemoveAll on the name attribute empties its value first. If nothing is checked the
			// name stays empty while the id keeps its previous value.
			parent.settingXML.SelectSingleNode ( xPath ).RemoveAll();

			string id;
			// The loop stops at the first null slot, so entries after a gap are never examined. If
			// several items are checked, the last one wins for name, id and selectedInstrument.
			for ( int i = 0; i < parent.listPanelMisure1.Length && parent.listPanelMisure1 [i] != null; i++ )
			{
				if ( parent.listPanelMisure1 [i].isChecked() )
				{
					id  =  parent.listPanelMisure1 [i].getProductID();
					selectedInstrument = parent.listPanelMisure1 [i];
					parent.settingXML.SelectSingleNode ( xPath ).Value = WizardForm.brandy.GetDevLangName ( id, System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()  );
					parent.settingXML.SelectSingleNode ( xPathId ).Value = id;
				}
			}
		}


		/// <summary>
		/// Funzione che setta i moduli di un determinato prodotto nel documento xml
		/// </summary>
		public void setXMLmodules()
		{
			string id  =  selectedInstrument.getProductID();
			string xPath = "//measures/modules";
			// RemoveAll on the modules element drops both its children and its attributes. The
			// section is then rebuilt with one module element per checked item, whose text is the
			// localized device name.
			parent.settingXML.SelectSingleNode ( xPath ).RemoveAll();

			// This loop has no null guard, so every slot of listPanelMisure2 must be filled.
			for ( int i = 0; i < parent.listPanelMisure2.Length; i++ ) 
			{
				if ( parent.listPanelMisure2[i].isChecked() )
				{
					id = parent.listPanelMisure2[i].getProductID();
					XmlElement moduleElement = parent.settingXML.CreateElement ( "module", "" );
					moduleElement.SetAttribute ( "id", "", id );
					moduleElement.InnerText = WizardForm.brandy.GetDevLangName ( parent.listPanelMisure2[i].getProductID(), System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() );

					parent.settingXML.SelectSingleNode ( xPath ).AppendChild ( moduleElement );
				}
			}
		}

		/// <summary>
		/// Funzione che setta il tipo di comunicazione nel documento xml
		/// </summary>
		public void setXMLcom ( productImg comType, string strumento )
		{
			string xPath = "//measures/comType";
			string id = comType.getProductID();
			
			XmlNode node;
			node = parent.releaseXML.SelectSingleNode ( "//products/product[@id=\"" + id + "\"]/comunication" );
            
			// Workaround because ReleaseManager with com033 returns a com012
			if(id == IDprodotti.MODULO_BLUETOOTH || id == IDprodotti.BLUETOOTH)
				id = IDprodotti.COLLEGAMENTO_BLUETOOTH;

			string name = WizardForm.brandy.GetDevLangName ( id, System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() );

			/*
			 * Comunica con PC per salvare le info in BCC
			 */
			Comunication c = new Comunication(parent, xPath, id, "", strumento, false);

			// Both the id and the localized name use the remapped Bluetooth id. The save writes
			// the whole document to the relative path ConfigurationWizard.xml, so the file lands
			// in the process's current directory.
			parent.settingXML.SelectSingleNode ( xPath ).Attributes [ "id" ].InnerText = id;
			parent.settingXML.SelectSingleNode ( xPath ).Attributes [ "comName" ].InnerText = name;
			parent.settingXML.Save ( "ConfigurationWizard.xml" );
		}
		/// <summary>
		/// Setta il tipo di comunicazione di un determinato strumento
		/// </summary>
		public void setXMLcom ( productImg comType, string strumento, string xpath )
		{
			// Works like the two-argument overload, except the target node comes from the caller's
			// xpath. That node must be an element that already carries id and comName attributes,
			// or the attribute indexer returns null and the assignment throws.
			string id = comType.getProductID();
			
			XmlNode node;
			node = parent.releaseXML.SelectSingleNode ( "//products/product[@id=\"" + id + "\"]/comunication" );
           
			// Workaround because ReleaseManager with com033 returns a com012
			if(id == IDprodotti.MODULO_BLUETOOTH || id == IDprodotti.BLUETOOTH)
				id = IDprodotti.COLLEGAMENTO_BLUETOOTH;

			string name = WizardForm.brandy.GetDevLangName ( id, System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() );

			/*
			 * Comunica con PC per salvare le info in BCC
			 */
			Comunication c = new Comunication(parent, xpath, id, "", strumento, false);

			parent.settingXML.SelectSingleNode ( xpath ).Attributes [ "id" ].InnerText = id;
			parent.settingXML.SelectSingleNode ( xpath ).Attributes [ "comName" ].InnerText = name;
			parent.settingXML.Save ( "ConfigurationWizard.xml" );
		}
		/// <summary>
		/// Funzione che setta il tipo di comunicazione nel documento xml
		/// solo se il modulo scelto è fisso
		/// </summary>
		public void setXMLfixedCom  ( string id, string strumento )
		{
			
			// Fixed-module variant: there is no Bluetooth remapping, the internal-modules ID is
			// redirected to AXONE_3_MOBILE, and the port is always written as COM1.
			if  ( id.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.MODULI_INTERNI )
				id = IDprodotti.AXONE_3_MOBILE;

			XmlNode node;
			// Comunication receives this release node's id and com attributes, not the values
			// written below. The file is saved before that call, so the settings are already on
			// disk if the lookup returns null.
			node = parent.releaseXML.SelectSingleNode ( "//products/product[@id=\"" + id + "\"]/comunication" );

			string xPath = "//measures/comType";

			string name = WizardForm.brandy.GetDevLangName ( id, System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() );

			parent.settingXML.SelectSingleNode ( xPath ).Attributes [ "id" ].InnerText = id;
			parent.settingXML.SelectSingleNode ( xPath ).Attributes [ "comName" ].InnerText = name;
			parent.settingXML.SelectSingleNode ( xPath ).Attributes [ "com" ].InnerText = "COM1";
			parent.settingXML.Save ( "ConfigurationWizard.xml" );
			/*
			 * Comunica con PC per salvare le info in BCC
			 */
			Comunication c = new Comunication(parent, xPath, node.Attributes [ "id" ].InnerText, node.Attributes [ "com" ].InnerText, strumento, false);
		}
		#endregion
	}
}
