using System;
using System.Collections;
using System.Xml;

using PrineVio.Configurations;
using Gui.Wizard;


namespace PrineVio
{
	/// <summary>
	/// Descrizione di riepilogo per Gas_Type_Conf.
	/// </summary>
	public class GasTestConf
	{
		#region Proprietà
		private WizardForm parent;
		private productImg [] checkboxList;
		private productImg [] radioButtonList;
		public productImg selectedInstrument;

		#endregion

		#region Costruttore
		public GasTestConf (WizardForm parent)
		{
			this.parent = parent;
		}
		#endregion

		#region Grafica
		/// <summary>
		/// Funzione che costruisce il primo step
		/// </summary>
		public void GraficaStep1()
		{
			// The platform ID is spliced unescaped into the XPath, so an ID containing a double
			// quote would break the expression.
			string xPathProducts = "//products/product[@id=\"" + this.parent.platform + "\"]/smokeAnalysis/instruments/instrument";
			string xPathDependencies = "//products/product[@id=\"" + this.parent.platform + "\"]/smokeAnalysis/instruments/instrument/modules/module";
			// The returned array replaces listPanelGas1, and later steps read the wizard's panel
			// lists rather than this object's fields.
			parent.listPanelGas1 = parent.releaseManager.caricaProdotti ( 
				this.parent.wpGAS1,
				xPathProducts,
				xPathDependencies,
				parent.listPanelGas1,
				"//smokeAnalysis//products//product");
		}

		/// <summary>
		/// Funzione che costruisce il secondo step 
		/// </summary>
		public void GraficaStep2 ( WizardPage panel, string selectedInstrument )
		{
			string xPathModuli = "//products/product[@id=\"" + selectedInstrument + "\"]/modules/module";
			parent.listPanelGas2 = parent.releaseManager.caricaModuli_kit ( panel, selectedInstrument, xPathModuli, parent.listPanelGas2 );
			// This runs after the modules are loaded so that the last saved equipment choices for
			// this instrument can mark entries in that list.
			parent.listPanelGas2 = parent.releaseManager.getLastConfig_UserProducts ( parent.listPanelGas2, "//smokeAnalysis/products/product[@id=\"" + selectedInstrument + "\"]/equipments/equipment" );
		}
	
		/// <summary>
		/// Funzione che costruisce il terzo step 
		/// </summary>
		public int GraficaStep3 ( string selectedInstrument )
		{
			#region Comunicazione
			WizardPage panel = parent.wpGAS3;
			string xPathcomunicazione = "//products/product[@id=\"" + selectedInstrument + "\"]/modules/module[@com=\"YES\"]";
			// The step-two list is passed in, so this step depends on GraficaStep2 having already
			// filled listPanelGas2 for the same instrument.
			parent.listPanelGas3 = parent.releaseManager.caricaTipiComuniazioneGas ( panel, selectedInstrument, xPathcomunicazione, parent.listPanelGas2, parent.listPanelGas3 );
			parent.listPanelGas3 = parent.releaseManager.getLastGasComTypeConfig ( parent.listPanelGas3, "//smokeAnalysis/products/product[@id=\"" + selectedInstrument + "\"]" );
			// The caller gets the number of communication entries, for example 0 when the
			// instrument has no module with com="YES".
			return parent.listPanelGas3.Length;
			#endregion
		}



		#region Metodi per la gestione del panel1

		/// <summary>
		/// Funzione che crea gli array di radiobutton e di checkbox 
		/// relativi al primo step delle misure del gas
		/// </summary>
		public void DistiguiControlli()
		{
			// Array sizes come from counts over listPanelGas1, so GraficaStep1 must run first; the
			// slots are left null here.
			this.radioButtonList = new productImg [parent.countRadio ( parent.listPanelGas1 )];
			this.checkboxList = new productImg [parent.countCheckBox ( parent.listPanelGas1 )];
		}
		#endregion
		#endregion

		#region Getters e Setters
		
		/// <summary>
		/// Funzione che restituisce la radiobutton selezionata
		/// </summary>
		/// <returns>radiobutton</returns>
		public productImg [] getRadioButtonList()
		{
			return this.radioButtonList;
		}

		/// <summary>
		/// Funzione che restituisce le checkbox selezionate
		/// </summary>
		/// <returns>array di checkbox</returns>
		public productImg [] getCheckboxList ()
		{
			return this.checkboxList;
		}
		#endregion

		#region Salvataggio XMl	
		/// <summary>
		/// Funzione che setta il prodotto scelto nel documento xml
		/// </summary>
		public void setXMLinstrument ( productImg [] selectedProducts )
		{
						
			// Builds a set of the product IDs already saved so each selected instrument is either
			// added or renamed, never duplicated.
			XmlNodeList instrs = parent.settingXML.SelectNodes("//smokeAnalysis/products/product");
			Hashtable ht = new Hashtable();
			foreach (XmlNode x in instrs) 
			{
				// Hashtable.Add throws on a repeated key, so two saved products sharing an id make
				// this method fail, and a product with no id attribute throws as well.
				ht.Add(x.Attributes["id"].InnerText, "");
			}
			
			for ( int i = 0; i < selectedProducts.Length; i++ ) 
			{
				string id  =  selectedProducts[i].getProductID();
				string xPathProduct = "//smokeAnalysis/products/product[id=\"" + id + "\"]";
				if(!ht.Contains(id))
				{
					XmlElement product = parent.settingXML.CreateElement("product");
					product.SetAttribute("id","", id);
					// The display name follows the current UI culture, so saving under another
					// language rewrites the names.
					product.SetAttribute("name","", WizardForm.brandy.GetDevLangName (id, System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()) );
					product.SetAttribute("comName","", "");
					product.SetAttribute("com","", "");
					parent.settingXML.SelectSingleNode("//smokeAnalysis/products").AppendChild (product);
				}
				else
				{
					foreach(XmlNode x in instrs) 
					{
						string idInstrx = x.Attributes["id"].InnerText;
						if ( idInstrx == id )
						{
							// Only the name is refreshed for an existing product; its comName and
							// com values are left as they were.
							x.Attributes["name"].InnerText = WizardForm.brandy.GetDevLangName (id, System.Threading.Thread.CurrentThread.CurrentUICulture.ToString());
						}
					}
				}

			}


		}

		/// <summary>
		/// Funzione che setta l'equipment scelto nel documento xml
		/// </summary>
		public void setXMLequipment( productImg [] selectedProducts, productImg [] selectedEquipment, int indiceIterazione)
		{
			// indiceIterazione must be a valid index into selectedProducts, or this throws.
			string xPathProduct = "//smokeAnalysis/products/product[@id=\"" + selectedProducts[indiceIterazione].getProductID() + "\"]";
			XmlNodeList equipments = parent.settingXML.SelectNodes(xPathProduct+"/equipments");
			if (equipments.Count != 0)
			{
				for (int i=0;i<equipments.Count;i++)
				{
					// Every existing equipments block under the product is removed, so the new
					// list replaces the old one rather than merging with it.
					equipments[i].ParentNode.RemoveChild(equipments[i]);
				}
			}
			XmlElement equipment = parent.settingXML.CreateElement("equipments");

			for ( int i = 0; i < selectedEquipment.Length; i++ ) 
			{
				XmlElement equi = parent.settingXML.CreateElement ( "equipment" );
				string id = selectedEquipment[i].getProductID ();
				string name = WizardForm.brandy.GetDevLangName ( id, System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()  );

				equi.SetAttribute ( "id", "", id );
				equi.SetAttribute ( "name", "", name );
				equipment.AppendChild ( equi );
				// Appending the same element again moves it instead of copying it, so the product
				// ends up with one equipments block; with no equipment selected, no block is added
				// at all.
				parent.settingXML.SelectSingleNode ( xPathProduct ).AppendChild ( equipment );
			}
		}
		

		/// <summary>
		/// Funzione che setta la comunicazione scelta nel documento xml
		/// </summary>
		public void setXMLcom ( productImg [] selectedProducts, productImg selectedCom, int indiceIterazione)
		{
			string id = selectedCom.getProductID();
			
			// Workaround because ReleaseManager with com033 returns a com012
			if(id == IDprodotti.KIT_BLUETOOTH)
				id = IDprodotti.COLLEGAMENTO_BLUETOOTH;

			string xPathProduct = "//smokeAnalysis/products/product[@id=\"" + selectedProducts[indiceIterazione].getProductID() + "\"]";
			
			
			/*
			 * Comunica con PC per salvare le info in BCC
			 */
			Comunication c = new Comunication(parent, xPathProduct, id, "", selectedProducts[indiceIterazione].getProductID(), true);
          
			parent.settingXML.SelectSingleNode ( xPathProduct ).Attributes [ "comName" ].InnerText = WizardForm.brandy.GetDevLangName ( id, System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() );
			// The file is saved by a relative name, so it lands in the process's current
			// directory.
			parent.settingXML.Save ( "ConfigurationWizard.xml" );
		}

		/// <summary>
		/// Funzione che setta la comunicazione scelta nel documento xml
		/// </summary>
		public void setXMLcom ( productImg [] selectedProducts, productImg selectedCom, int indiceIterazione, string comPort )
		{
			string id = selectedCom.getProductID();
			
			// Workaround because ReleaseManager with com033 returns a com012
			if(id == IDprodotti.KIT_BLUETOOTH)
				id = IDprodotti.COLLEGAMENTO_BLUETOOTH;

			string xPathProduct = "//smokeAnalysis/products/product[@id=\"" + selectedProducts[indiceIterazione].getProductID() + "\"]";

			parent.settingXML.SelectSingleNode ( xPathProduct ).Attributes [ "comName" ].InnerText = WizardForm.brandy.GetDevLangName ( id, System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() );
			parent.settingXML.Save ( "ConfigurationWizard.xml" );

			/*
			 * Comunica con PC per salvare le info in BCC
			 */
			Comunication c = new Comunication(parent, xPathProduct, id, comPort, selectedProducts[indiceIterazione].getProductID(), true);
		}
		#endregion
	}
}
