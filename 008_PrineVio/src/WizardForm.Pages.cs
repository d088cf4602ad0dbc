/*
 * Drives the wizard's page flow after the customer data. From the products the user owns, it
 * builds an ordered list of instrument families and walks each family's pages. Every choice is
 * written into the settings XML and saved to ConfigurationWizard.xml. Each CloseFromNext or
 * CloseFromBack handler picks the next page by setting e.Page and fills that page before it shows.
 * A family that ends with a communication type passes through the shared COM page, whose target
 * node, type and instrument are stored by preparaCOM before Discover lists ports. fineFamiglia
 * advances configCorrente and routes through the end-of-step page, so every family must close
 * through it, directly or via prossimoGas.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Gui.Wizard;
using PrineVio.Configurations;

namespace PrineVio
{
	/// <summary>
	/// Pagine della wizard dopo i dati cliente: prodotti dell'utente, sequenza delle famiglie
	/// (autodiagnosi, misure, gas, avviamento/ricarica, tnet, RC3), pagine di inizio e fine, pagina
	/// COM e pagina finale. Ogni pagina si riempie nel passaggio che porta a lei.
	/// </summary>
	public partial class WizardForm : System.Windows.Forms.Form
	{
		//tipo di comunicazione e strumento della pagina COM
		private string tipoComCOM = "";
		/// <summary>
		/// Instrument id that Discover uppercases to look up a USB port; tipoComCOM alongside it
		/// chooses USB or serial listing.
		/// </summary>
		private string strumentoCOM = "";
		/// <summary>
		/// Set when leaving wpAUTODIAGNOSIS_1; it decides whether Back from the communication page
		/// returns to the modules page or the instrument page.
		/// </summary>
		private bool autodiaConModuli = false;
		/// <summary>
		/// Set when leaving wpMISURE2; when true, Back from wpMISURE3 returns to the accessories
		/// page wpMISURE2_1 instead of wpMISURE2.
		/// </summary>
		private bool misureConAccessori = false;
		//ultima pagina di ogni famiglia chiusa, per tornarci dalla famiglia seguente
		private Hashtable ultimePagine = new Hashtable();

		#region sequenza delle famiglie

		/// <summary>
		/// Riempie la prima pagina di una famiglia (strumenti compatibili con la piattaforma).
		/// </summary>
		private void preparaPrimaPagina(WizardPage prima)
		{
			// Compares by reference, so only the branch for the given first page runs; it is
			// reached from wpUSERPROD for the first family and from fineFamiglia for the rest.
			if (prima == wpAUTODIAGNOSIS_1) autodiaConf.loadProductsImages();
			if (prima == wpMISURE1) misureConf.GraficaStep1();
			if (prima == wpGAS1) gasConf.GraficaStep1();
			if (prima == wpBATT1)
			{
				// Battery and tnet each lazily get their own AvvRicaricaConf instance; the bool
				// passed to GraficaStep1 and later calls is true for battery and false for tnet.
				if (battConf == null) battConf = new AvvRicaricaConf(this);
				battConf.GraficaStep1(true);
			}
			if (prima == wpTNET1)
			{
				if (tnetConf == null) tnetConf = new AvvRicaricaConf(this);
				tnetConf.GraficaStep1(false);
			}
			if (prima == wpRC3_1) ctgConf.GraficaStep1();
		}

		/// <summary>
		/// Chiude la famiglia corrente (sequenza[configCorrente]) e prepara la pagina di fine passo:
		/// Avanti porta alla prima pagina della famiglia seguente o alla pagina finale.
		/// </summary>
		private WizardPage fineFamiglia(WizardPage ultima)
		{
			// Reads the current family before configCorrente moves on; its first page is the key
			// under which the closing page is remembered.
			WizardPage famiglia = (WizardPage)sequenza[configCorrente];
			//la pagina COM serve la famiglia seguente: tornando indietro più tardi si va alla pagina
			//dei tipi di comunicazione
			ultimePagine[famiglia] = ultima == wpCOM ? PageBackFromCOM : ultima;
			// Example: with sequence [wpMISURE1, wpGAS1] and configCorrente 0, closing measures
			// moves to 1 and the next page is wpGAS1; closing gas moves to 2, which equals Count,
			// so the next page is wpFine.
			configCorrente++;
			WizardPage prossima = wpFine;
			string nomeProssima = "";
			if (configCorrente < sequenza.Count)
			{
				prossima = (WizardPage)sequenza[configCorrente];
				nomeProssima = prossima.FrendlyName;
				preparaPrimaPagina(prossima);
			}
			else
			{
				// No family is left: prossima stays wpFine, nomeProssima stays empty, and the
				// final page is set up with the end-of-step page as its argument.
				setWpFine(wpEND);
			}
			// Saving here persists the closed family's choices before the end-of-step page shows.
			settingXML.Save("ConfigurationWizard.xml");
			// The end page gets the closed and next family names, the page to return to on Back
			// (the closing page) and the page Next leads to; the caller puts the returned wpEND
			// into e.Page.
			setWpEND(_resourcemgr.GetString("wpEnd_Titolo"), _resourcemgr.GetString("wpEnd_Sottotitolo"), famiglia.FrendlyName, nomeProssima, ultima, prossima);
			return wpEND;
		}

		/// <summary>
		/// Indietro dalla prima pagina di una famiglia: la pagina di inizio per la prima famiglia,
		/// altrimenti la pagina di fine della famiglia precedente.
		/// </summary>
		private void indietroPrimaPagina(WizardPage prima, PageEventArgs e)
		{
			// A position of zero or less leads back to the start page, whose Back goes to the user
			// products page.
			int pos = getPositionInSequence(prima);
			if (pos <= 0)
			{
				setWpSTART(_resourcemgr.GetString("wpStart_Titolo"), _resourcemgr.GetString("wpStart_Sottotitolo"), prima.FrendlyName, wpUSERPROD, prima);
				e.Page = wpSTART;
			}
			else
			{
				WizardPage precedente = (WizardPage)sequenza[pos - 1];
				// Back on a later family's first page reopens the previous family's end-of-step
				// page, using the page that family closed on as stored by fineFamiglia; after a
				// COM step, this is the communication-type page.
				setWpEND(_resourcemgr.GetString("wpEnd_Titolo"), _resourcemgr.GetString("wpEnd_Sottotitolo"), precedente.FrendlyName, prima.FrendlyName, (WizardPage)ultimePagine[precedente], prima);
				e.Page = wpEND;
			}
		}

		/// <summary>
		/// Nessuna scelta su una pagina che la richiede: avviso e si resta sulla pagina.
		/// </summary>
		private bool nienteScelto(productImg[] lista, WizardPage pagina, PageEventArgs e)
		{
			// A null list counts as nothing selected. On true, the caller must return at once,
			// because e.Page already points back to the same page.
			if (lista != null && countSelected(lista) > 0) return false;
			MessageBox.Show(this, _resourcemgr.GetString("wizard_message4"), "Configuration Wizard", MessageBoxButtons.OK);
			e.Page = pagina;
			return true;
		}
		#endregion

		#region wpUSERPROD
		private void wpUSERPROD_CloseFromNext(object sender, PageEventArgs e)
		{
			//salva i prodotti posseduti
			XmlNode nodo = settingXML.SelectSingleNode("//userproducts");
			// Clears the userproducts node before rewriting it, so going through this page again
			// does not duplicate product entries.
			nodo.RemoveAll();
			productImg[] posseduti = getSelectedItems(userProducts);
			UserSelectedProd = posseduti;
			for (int i = 0; i < posseduti.Length; i++)
			{
				XmlElement prod = settingXML.CreateElement("product");
				prod.InnerText = posseduti[i].getProductID();
				nodo.AppendChild(prod);
			}
			settingXML.Save("ConfigurationWizard.xml");

			//menu rapido: le caselle delle famiglie si spuntano solo col menu aperto; se ce n'è una
			//spuntata si configurano solo quelle famiglie
			QUICKMODE = cbxA.Checked || cbxM.Checked || cbxG.Checked || cbxR.Checked || cbxT.Checked || cbxRC3.Checked;
			WIZARDMODE = !QUICKMODE;

			// Each flag is OR-ed over all owned products, so it is true if at least one owned
			// product belongs to that family.
			bool a = false, m = false, g = false, r = false, t = false, c = false;
			for (int i = 0; i < posseduti.Length; i++)
			{
				string id = posseduti[i].getProductID();
				a |= idProdMgr.isAutodiaInstr(id);
				m |= idProdMgr.isMeasureInstr(id);
				g |= idProdMgr.isSmokeInstr(id);
				r |= idProdMgr.isBatteryProbeInstr(id);
				t |= idProdMgr.isTNetInstr(id);
				c |= idProdMgr.isCTGInstr(id);
			}

			sequenza = new ArrayList();
			// The conditional operator binds looser than &&, so outside quick mode a family is
			// added only when it is owned and its box is enabled. The order is fixed:
			// autodiagnosis, measures, gas, battery, tnet, RC3. Example: owning a measures and a
			// gas instrument, with no box checked, gives [wpMISURE1, wpGAS1].
			if (QUICKMODE ? cbxA.Checked : a && cbxA.Enabled) sequenza.Add(wpAUTODIAGNOSIS_1);
			if (QUICKMODE ? cbxM.Checked : m && cbxM.Enabled) sequenza.Add(wpMISURE1);
			if (QUICKMODE ? cbxG.Checked : g && cbxG.Enabled) sequenza.Add(wpGAS1);
			if (QUICKMODE ? cbxR.Checked : r && cbxR.Enabled) sequenza.Add(wpBATT1);
			if (QUICKMODE ? cbxT.Checked : t && cbxT.Enabled) sequenza.Add(wpTNET1);
			if (QUICKMODE ? cbxRC3.Checked : c && cbxRC3.Enabled) sequenza.Add(wpRC3_1);
			// Every pass over this page restarts the family walk from the first entry.
			configCorrente = 0;

			// With no family to configure, the wizard jumps straight to the final page, set up
			// with the user products page as its argument.
			if (sequenza.Count == 0)
			{
				setWpFine(wpUSERPROD);
				e.Page = wpFine;
				return;
			}
			WizardPage prima = (WizardPage)sequenza[0];
			// The first family's page is filled before the start page shows; the start page's Back
			// leads to wpUSERPROD and its Next to that family page.
			preparaPrimaPagina(prima);
			setWpSTART(_resourcemgr.GetString("wpStart_Titolo"), _resourcemgr.GetString("wpStart_Sottotitolo"), prima.FrendlyName, wpUSERPROD, prima);
			e.Page = wpSTART;
		}

		private void wpUSERPROD_Leave(object sender, EventArgs e)
		{
			// Every Leave handler here puts focus back on the Next button.
			wizard1.setfocusNEXT();
		}
		#endregion

		#region Autodiagnosi
		private void wpAUTODIAGNOSIS_1_Enter(object sender, EventArgs e)
		{
			// Loads the instrument images only if the list is still null, because
			// preparaPrimaPagina normally fills it first.
			if (prodAutodia == null) autodiaConf.loadProductsImages();
		}

		private void wpAUTODIAGNOSIS_1_ShowFromNext(object sender, EventArgs e)
		{
			if (prodAutodia == null) autodiaConf.loadProductsImages();
			wizard1.setfocusNEXT();
		}

		private void wpAUTODIAGNOSIS_1_CloseFromNext(object sender, PageEventArgs e)
		{
			//nessuno strumento: la famiglia non si configura
			if (countSelected(prodAutodia) == 0)
			{
				e.Page = fineFamiglia(wpAUTODIAGNOSIS_1);
				return;
			}
			autodiaConf.setXMLinstrument();
			string id = autodiaConf.selectedInstrument.getProductID();
			// Whether the chosen instrument uses modules decides if the modules page is shown at
			// all.
			autodiaConModuli = autodiaConf.useModules();
			if (autodiaConModuli)
			{
				autodiaConf.loadModulesImages(wpAUTODIAGNOSIS_2, id);
				e.Page = wpAUTODIAGNOSIS_2;
			}
			else
			{
				// Without modules, an empty module list is set before the modules are written, and
				// the family goes straight to the communication step.
				modAutodia = new productImg[0];
				autodiaConf.setXMLmodules();
				// The instrument page is passed as the page the family closes on if the instrument
				// has no communication types.
				passoComAutodia(wpAUTODIAGNOSIS_1, e);
			}
		}

		private void wpAUTODIAGNOSIS_1_CloseFromBack(object sender, PageEventArgs e)
		{
			indietroPrimaPagina(wpAUTODIAGNOSIS_1, e);
		}

		private void wpAUTODIAGNOSIS_1_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpAUTODIAGNOSIS_2_CloseFromNext(object sender, PageEventArgs e)
		{
			autodiaConf.setXMLmodules();
			passoComAutodia(wpAUTODIAGNOSIS_2, e);
		}

		private void wpAUTODIAGNOSIS_2_CloseFromBack(object sender, PageEventArgs e)
		{
			// Back from the modules page always returns to the instrument choice.
			e.Page = wpAUTODIAGNOSIS_1;
		}

		private void wpAUTODIAGNOSIS_2_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		/// <summary>
		/// Tipi di comunicazione dei moduli spuntati; senza, la comunicazione fissa dello strumento.
		/// </summary>
		private void passoComAutodia(WizardPage da, PageEventArgs e)
		{
			string id = autodiaConf.selectedInstrument.getProductID();
			// The return value is the number of communication types loaded; zero means the
			// instrument's fixed communication is written and the family ends on the page passed
			// as da.
			if (autodiaConf.loadComunicationImages(wpAUTODIAGNOSIS_3, id) > 0)
			{
				e.Page = wpAUTODIAGNOSIS_3;
			}
			else
			{
				autodiaConf.setXMLfixedCom(id);
				e.Page = fineFamiglia(da);
			}
		}

		private void wpAUTODIAGNOSIS_3_ShowFromNext(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpAUTODIAGNOSIS_3_ShowFromBack(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpAUTODIAGNOSIS_3_CloseFromNext(object sender, PageEventArgs e)
		{
			// A communication type is required; with none selected, the user stays on this page.
			if (nienteScelto(comAutodia, wpAUTODIAGNOSIS_3, e)) return;
			string strumento = autodiaConf.selectedInstrument.getProductID();
			// preparaCOM runs first so that the target node, type and instrument are set and the
			// file is saved before setXMLcom and Discover use them.
			preparaCOM(PATH_TO_AUTODIA_COM, getSelectedItem(comAutodia).getProductID(), strumento, wpAUTODIAGNOSIS_3);
			// The com attribute currently stored on the autodiagnosis node is passed along to
			// setXMLcom.
			autodiaConf.setXMLcom(settingXML.SelectSingleNode(PATH_TO_AUTODIA_COM).Attributes["com"].InnerText, strumento);
			// Calling Discover here sets ExecDiscover, so wpCOM_Enter does not list the ports a
			// second time.
			Discover();
			e.Page = wpCOM;
		}

		private void wpAUTODIAGNOSIS_3_CloseFromBack(object sender, PageEventArgs e)
		{
			// Uses the flag set when the instrument page closed to skip the modules page when it
			// was never shown.
			e.Page = autodiaConModuli ? wpAUTODIAGNOSIS_2 : wpAUTODIAGNOSIS_1;
		}

		private void wpAUTODIAGNOSIS_3_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}
		#endregion

		#region Misure
		private void wpMISURE1_Enter(object sender, EventArgs e)
		{
			// Fills the page only if preparaPrimaPagina has not already built the list.
			if (listPanelMisure1 == null) misureConf.GraficaStep1();
		}

		private void wpMISURE1_CloseFromNext(object sender, PageEventArgs e)
		{
			// Zero selected instruments end the measures family without writing an instrument.
			if (countSelected(listPanelMisure1) == 0)
			{
				e.Page = fineFamiglia(wpMISURE1);
				return;
			}
			misureConf.setXMLinstrument();
			// The modules page is built for the instrument just written.
			misureConf.GraficaStep2(wpMISURE2, misureConf.selectedInstrument.getProductID());
			e.Page = wpMISURE2;
		}

		private void wpMISURE1_CloseFromBack(object sender, PageEventArgs e)
		{
			indietroPrimaPagina(wpMISURE1, e);
		}

		private void wpMISURE1_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpMISURE2_CloseFromNext(object sender, PageEventArgs e)
		{
			misureConf.setXMLmodules();
			string id = misureConf.selectedInstrument.getProductID();
			// Compares case-insensitively under the UI culture; the MODULI_INTERNI id is looked up
			// in releaseXML under AXONE_3_MOBILE's product entry, and any other id is used as is.
			string idModuli = id.ToLower(Thread.CurrentThread.CurrentUICulture) == IDprodotti.MODULI_INTERNI ? IDprodotti.AXONE_3_MOBILE : id;
			//con i moduli sulla pagina, gli accessori hanno la loro pagina (wpMISURE2_1)
			misureConAccessori = releaseXML.SelectNodes("//products/product[@id=\"" + idModuli + "\"]/measures/modules/module").Count > 0
				&& misureConf.GraficaStep2_1(wpMISURE2_1, id) > 0;
			// The accessories page is shown only when the release file lists modules for the
			// product and GraficaStep2_1 loaded at least one item.
			if (misureConAccessori)
			{
				e.Page = wpMISURE2_1;
				return;
			}
			// A positive count of communication types leads to wpMISURE3; otherwise the fixed
			// communication is written with the instrument id in both arguments.
			if (misureConf.GraficaStep3() > 0)
			{
				e.Page = wpMISURE3;
			}
			else
			{
				misureConf.setXMLfixedCom(id, id);
				// The family closes on the modules page, which becomes the Back target of the
				// end-of-step page.
				e.Page = fineFamiglia(wpMISURE2);
			}
		}

		private void wpMISURE2_CloseFromBack(object sender, PageEventArgs e)
		{
			e.Page = wpMISURE1;
		}

		private void wpMISURE2_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpMISURE2_1_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpMISURE3_ShowFromNext(object sender, EventArgs e)
		{
			//da wpMISURE2_1 si arriva qui senza passaggio: i tipi di comunicazione si caricano ora
			misureConf.GraficaStep3();
			wizard1.setfocusNEXT();
		}

		private void wpMISURE3_ShowFromBack(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpMISURE3_CloseFromNext(object sender, PageEventArgs e)
		{
			string strumento = misureConf.selectedInstrument.getProductID();
			// An empty communication list can occur when wpMISURE3 is reached from the accessories
			// page; the fixed communication is written then and the family ends.
			if (listPanelMisure3.Length == 0)
			{
				misureConf.setXMLfixedCom(strumento, strumento);
				e.Page = fineFamiglia(wpMISURE3);
				return;
			}
			// This check runs only after the empty-list case, so a list that has items but none
			// selected keeps the user here.
			if (nienteScelto(listPanelMisure3, wpMISURE3, e)) return;
			productImg com = getSelectedItem(listPanelMisure3);
			preparaCOM(PATH_TO_MEASURE_COM, com.getProductID(), strumento, wpMISURE3);
			misureConf.setXMLcom(com, strumento);
			Discover();
			e.Page = wpCOM;
		}

		private void wpMISURE3_CloseFromBack(object sender, PageEventArgs e)
		{
			e.Page = misureConAccessori ? wpMISURE2_1 : wpMISURE2;
		}

		private void wpMISURE3_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}
		#endregion

		#region Gas (più strumenti, uno alla volta)
		private void wpGAS1_Enter(object sender, EventArgs e)
		{
			if (listPanelGas1 == null) gasConf.GraficaStep1();
		}

		private void wpGAS1_CloseFromNext(object sender, PageEventArgs e)
		{
			// The gas family allows several instruments, which are then configured one at a time.
			productImg[] scelti = getSelectedItems(listPanelGas1);
			if (scelti.Length == 0)
			{
				e.Page = fineFamiglia(wpGAS1);
				return;
			}
			gasConf.DistiguiControlli();
			gasConf.setXMLinstrument(scelti);
			// listSelected holds the chosen instruments for the index checks in prossimoGas and
			// the XML writes by iteration index.
			listSelected = scelti;
			// A fresh iterator restarts the walk at the first chosen instrument each time this
			// page closes.
			gasIter = new IteraConfigurazione(scelti);
			preparaGas2();
			e.Page = wpGAS2;
		}

		private void wpGAS1_CloseFromBack(object sender, PageEventArgs e)
		{
			indietroPrimaPagina(wpGAS1, e);
		}

		private void wpGAS1_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		/// <summary>
		/// Accessori dello strumento gas dell'iterazione corrente.
		/// </summary>
		private void preparaGas2()
		{
			// Takes the iterator's current instrument, so it must run after every setNumIter to
			// keep the pages and XML writes on the same instrument.
			gasConf.selectedInstrument = gasIter.getCurrentItemConfiguration();
			string id = gasConf.selectedInstrument.getProductID();
			//lo strumento di turno nelle intestazioni
			string nome = brandy.GetDevLangName(id, Thread.CurrentThread.CurrentUICulture.ToString());
			// Both the accessories and communication headers show the current instrument's name in
			// the UI language.
			header12.Description = _resourcemgr.GetString("wpGas2_Label_Sottotitolo") + ": " + nome;
			header13.Description = _resourcemgr.GetString("wpGas3_Label_Sottotitolo") + ": " + nome;
			gasConf.GraficaStep2(wpGAS2, id);
		}

		/// <summary>
		/// Dopo la comunicazione di uno strumento gas: il prossimo strumento scelto, o la fine della
		/// famiglia.
		/// </summary>
		private WizardPage prossimoGas(WizardPage ultima)
		{
			// Example: with three instruments, iterations 0 and 1 advance to the next one; at
			// iteration 2, which equals Length - 1, the family ends on the given page.
			if (gasIter.getCurrentIter() < listSelected.Length - 1)
			{
				gasIter.setNumIter();
				preparaGas2();
				return wpGAS2;
			}
			return fineFamiglia(ultima);
		}

		private void wpGAS2_Enter(object sender, EventArgs e)
		{
			// Builds the page on entry only if it is still empty and an iteration has started.
			if (listPanelGas2 == null && gasIter != null) preparaGas2();
		}

		private void wpGAS2_CloseFromNext(object sender, PageEventArgs e)
		{
			string id = gasConf.selectedInstrument.getProductID();
			// Equipment is written at the current iteration index and saved, so each instrument
			// keeps its own accessories.
			gasConf.setXMLequipment(listSelected, getSelectedItems(listPanelGas2), gasIter.getCurrentIter());
			settingXML.Save("ConfigurationWizard.xml");
			// A positive count of communication types leads to wpGAS3; otherwise the next
			// instrument or the end of the family.
			if (gasConf.GraficaStep3(id) > 0)
				e.Page = wpGAS3;
			else
				e.Page = prossimoGas(wpGAS2);
		}

		private void wpGAS2_CloseFromBack(object sender, PageEventArgs e)
		{
			//si ricomincia dalla scelta degli strumenti
			e.Page = wpGAS1;
		}

		private void wpGAS2_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpGAS3_CloseFromNext(object sender, PageEventArgs e)
		{
			if (nienteScelto(listPanelGas3, wpGAS3, e)) return;
			string strumento = gasConf.selectedInstrument.getProductID();
			productImg com = getSelectedItem(listPanelGas3);
			// The xpath is filtered by instrument id, so each gas instrument gets its own com
			// node.
			preparaCOM(PATH_TO_GAS_COM + "[@id=\"" + strumento + "\"]", com.getProductID(), strumento, wpGAS3);
			// The communication is written at the current iteration index, matching the equipment
			// written on wpGAS2.
			gasConf.setXMLcom(listSelected, com, gasIter.getCurrentIter());
			Discover();
			e.Page = wpCOM;
		}

		private void wpGAS3_CloseFromBack(object sender, PageEventArgs e)
		{
			// Back from the communication page returns to the current instrument's accessories.
			e.Page = wpGAS2;
		}

		private void wpGAS3_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}
		#endregion

		#region Avviamento e ricarica (batteria) e TNET
		private void wpBATT1_Enter(object sender, EventArgs e)
		{
			// Refills the page if either the configurator or its instrument list does not exist
			// yet.
			if (battConf == null || listPanelBatt1 == null) preparaPrimaPagina(wpBATT1);
		}

		private void wpBATT1_CloseFromNext(object sender, PageEventArgs e)
		{
			avantiStrumentoAvvRicarica(true, e);
		}

		private void wpBATT1_CloseFromBack(object sender, PageEventArgs e)
		{
			indietroPrimaPagina(wpBATT1, e);
		}

		private void wpBATT1_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpBATT2_CloseFromNext(object sender, PageEventArgs e)
		{
			// Modules are written for the instrument chosen on the first battery page.
			battConf.setXMLmodules(getSelectedItem(listPanelBatt1), true);
			e.Page = passoComAvvRicarica(true, wpBATT2);
		}

		private void wpBATT2_CloseFromBack(object sender, PageEventArgs e)
		{
			e.Page = wpBATT1;
		}

		private void wpBATT2_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpBATT3_CloseFromNext(object sender, PageEventArgs e)
		{
			avantiComAvvRicarica(true, e);
		}

		private void wpBATT3_CloseFromBack(object sender, PageEventArgs e)
		{
			// Back goes to the modules page only when the battery modules list has items, meaning
			// that page was shown.
			e.Page = listPanelBatt2.Length > 0 ? wpBATT2 : wpBATT1;
		}

		private void wpBATT3_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		/// <summary>
		/// Avanti dalla pagina dello strumento di batteria (isBatt) o tnet: senza strumento la
		/// famiglia finisce; poi i moduli, se lo strumento ne ha, altrimenti la comunicazione.
		/// </summary>
		private void avantiStrumentoAvvRicarica(bool isBatt, PageEventArgs e)
		{
			// The isBatt flag picks matching configurator, page and lists, so battery and tnet
			// share the same steps.
			AvvRicaricaConf conf = isBatt ? battConf : tnetConf;
			WizardPage pagina = isBatt ? wpBATT1 : wpTNET1;
			productImg[] strumenti = isBatt ? listPanelBatt1 : listPanelTnet1;
			if (countSelected(strumenti) == 0)
			{
				e.Page = fineFamiglia(pagina);
				return;
			}
			productImg scelto = getSelectedItem(strumenti);
			conf.setXMLinstrument(scelto, isBatt);
			conf.GraficaStep2(isBatt ? wpBATT2 : wpTNET2, scelto.getProductID(), isBatt);
			// GraficaStep2 rifa' la lista dei moduli della famiglia
			if ((isBatt ? listPanelBatt2 : listPanelTnet2).Length > 0)
			{
				// The instrument has modules, so the modules page is shown before the
				// communication step.
				e.Page = isBatt ? wpBATT2 : wpTNET2;
			}
			else
			{
				// With no modules, the modules are written directly and the family moves to the
				// communication step from the first page.
				conf.setXMLmodules(scelto, isBatt);
				e.Page = passoComAvvRicarica(isBatt, pagina);
			}
		}

		/// <summary>Avanti dalla pagina della comunicazione di batteria (isBatt) o tnet: la porta.</summary>
		private void avantiComAvvRicarica(bool isBatt, PageEventArgs e)
		{
			WizardPage pagina = isBatt ? wpBATT3 : wpTNET3;
			productImg[] comunicazioni = isBatt ? listPanelBatt3 : listPanelTnet3;
			if (nienteScelto(comunicazioni, pagina, e)) return;
			// The instrument always comes from the first page's list of the same family.
			string strumento = getSelectedItem(isBatt ? listPanelBatt1 : listPanelTnet1).getProductID();
			productImg com = getSelectedItem(comunicazioni);
			preparaCOM(isBatt ? PATH_TO_BATTERY_COM : PATH_TO_TNET_COM, com.getProductID(), strumento, pagina);
			(isBatt ? battConf : tnetConf).setXMLcom(com, strumento, isBatt);
			Discover();
			e.Page = wpCOM;
		}

		/// <summary>
		/// Tipi di comunicazione per batteria (isBatt) o tnet; senza, la comunicazione fissa.
		/// </summary>
		private WizardPage passoComAvvRicarica(bool isBatt, WizardPage da)
		{
			AvvRicaricaConf conf = isBatt ? battConf : tnetConf;
			string id = getSelectedItem(isBatt ? listPanelBatt1 : listPanelTnet1).getProductID();
			// A positive count of communication types leads to the family's communication page;
			// otherwise the fixed communication is written and the family ends on da.
			if (conf.GraficaStep3(id, isBatt) > 0) return isBatt ? wpBATT3 : wpTNET3;
			conf.setXMLfixedCom(id, isBatt);
			return fineFamiglia(da);
		}

		private void wpTNET1_Enter(object sender, EventArgs e)
		{
			if (tnetConf == null || listPanelTnet1 == null) preparaPrimaPagina(wpTNET1);
		}

		private void wpTNET1_CloseFromNext(object sender, PageEventArgs e)
		{
			avantiStrumentoAvvRicarica(false, e);
		}

		private void wpTNET1_CloseFromBack(object sender, PageEventArgs e)
		{
			indietroPrimaPagina(wpTNET1, e);
		}

		private void wpTNET1_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpTNET2_CloseFromNext(object sender, PageEventArgs e)
		{
			// The tnet modules are written for the instrument chosen on wpTNET1, and then the
			// communication step follows.
			tnetConf.setXMLmodules(getSelectedItem(listPanelTnet1), false);
			e.Page = passoComAvvRicarica(false, wpTNET2);
		}

		private void wpTNET2_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpTNET3_CloseFromNext(object sender, PageEventArgs e)
		{
			avantiComAvvRicarica(false, e);
		}

		private void wpTNET3_CloseFromBack(object sender, PageEventArgs e)
		{
			// Back goes to the tnet modules page only when its list has items.
			e.Page = listPanelTnet2.Length > 0 ? wpTNET2 : wpTNET1;
		}

		private void wpTNET3_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}
		#endregion

		#region RC3 (contagiri)
		private void wpRC3_1_Enter(object sender, EventArgs e)
		{
			if (listPanelRC3_1 == null) ctgConf.GraficaStep1();
		}

		private void wpRC3_1_CloseFromNext(object sender, PageEventArgs e)
		{
			// No tachometer selected: the RC3 family ends without writing an instrument.
			if (countSelected(listPanelRC3_1) == 0)
			{
				e.Page = fineFamiglia(wpRC3_1);
				return;
			}
			productImg scelto = getSelectedItem(listPanelRC3_1);
			ctgConf.setXMLinstrument(scelto);
			ctgConf.GraficaStep2(wpRC3_2, scelto.getProductID());
			// GraficaStep2 rebuilds the modules list; an empty list skips the modules page.
			if (listPanelRC3_2.Length > 0)
			{
				e.Page = wpRC3_2;
			}
			else
			{
				ctgConf.setXMLmodules(scelto);
				e.Page = passoComRC3(wpRC3_1);
			}
		}

		private void wpRC3_1_CloseFromBack(object sender, PageEventArgs e)
		{
			indietroPrimaPagina(wpRC3_1, e);
		}

		private void wpRC3_1_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}

		private void wpRC3_2_CloseFromNext(object sender, PageEventArgs e)
		{
			// Modules are written for the instrument chosen on the first RC3 page.
			ctgConf.setXMLmodules(getSelectedItem(listPanelRC3_1));
			e.Page = passoComRC3(wpRC3_2);
		}

		private WizardPage passoComRC3(WizardPage da)
		{
			string id = getSelectedItem(listPanelRC3_1).getProductID();
			// A positive count shows the communication page; otherwise the fixed communication is
			// written and the family ends on da.
			if (ctgConf.GraficaStep3(id) > 0) return wpRC3_3;
			ctgConf.setXMLfixedCom(id);
			return fineFamiglia(da);
		}

		private void wpRC3_3_CloseFromNext(object sender, PageEventArgs e)
		{
			if (nienteScelto(listPanelRC3_3, wpRC3_3, e)) return;
			string strumento = getSelectedItem(listPanelRC3_1).getProductID();
			productImg com = getSelectedItem(listPanelRC3_3);
			preparaCOM(PATH_TO_RC3_COM, com.getProductID(), strumento, wpRC3_3);
			ctgConf.setXMLcom(com, strumento);
			Discover();
			e.Page = wpCOM;
		}

		private void wpRC3_3_CloseFromBack(object sender, PageEventArgs e)
		{
			// Back goes to the modules page only when that page was shown.
			e.Page = listPanelRC3_2.Length > 0 ? wpRC3_2 : wpRC3_1;
		}
		#endregion

		#region wpCOM
		/// <summary>
		/// Prepara la pagina COM per il nodo xpath (che ha l'attributo com) prima di scrivere il tipo
		/// di comunicazione: l'abbinamento bluetooth chiama Discover con questi valori.
		/// </summary>
		private void preparaCOM(string xpath, string tipoCom, string strumento, WizardPage indietro)
		{
			// xpathCOM is shared with Discover and the combo box handler, which write the chosen
			// port into this node's com attribute.
			xpathCOM = xpath;
			tipoComCOM = tipoCom;
			strumentoCOM = strumento;
			// Back from wpCOM returns to the communication-type page, and fineFamiglia stores that
			// page when the family closes on wpCOM.
			PageBackFromCOM = indietro;
			PageNextFromCOM = null;
			// Clearing ExecDiscover lets wpCOM_Enter list ports again if Discover is not called
			// first.
			ExecDiscover = false;
			//l'abbinamento bluetooth ricarica ConfigurationWizard.xml: le scelte fatte fin qui vanno salvate
			settingXML.Save("ConfigurationWizard.xml");
		}

		/// <summary>
		/// Elenca le porte per il tipo di comunicazione corrente (USB: la porta dello strumento;
		/// altrimenti le seriali della piattaforma) e seleziona quella già scritta in xpathCOM, che
		/// l'abbinamento bluetooth può aver appena scritto.
		/// </summary>
		public void Discover()
		{
			// The flag is set even when there is no target node, so entering the page does not
			// retry the listing.
			ExecDiscover = true;
			if (xpathCOM == null) return;
			// For USB, the instrument's own port is looked up with its id uppercased; for other
			// types, the platform's serial ports are listed.
			if (idProdMgr.isUSB(tipoComCOM))
				devList = dev.getUSBDevice("ports", strumentoCOM.ToUpper(Thread.CurrentThread.CurrentUICulture));
			else
				devList = dev.getSerialDevice("ports", platform);

			// The combo box is emptied before refilling, and each port's text is added only once.
			removeAllItemsFromComboBox(comboBoxCOM);
			foreach (object porta in devList)
			{
				if (!comboBoxCOM.Items.Contains(porta.ToString())) comboBoxCOM.Items.Add(porta.ToString());
			}
			string scritta = "";
			XmlNode nodo = settingXML.SelectSingleNode(xpathCOM);
			if (nodo != null && nodo.Attributes["com"] != null) scritta = nodo.Attributes["com"].InnerText;
			// A Bluetooth port already stored but missing from the list is added, so it stays
			// selectable.
			if (scritta != "" && !comboBoxCOM.Items.Contains(scritta) && idProdMgr.isBT(tipoComCOM))
				comboBoxCOM.Items.Add(scritta);

			// Setting the selection raises SelectedIndexChanged, which writes the port back into
			// the node; with no stored port, the first listed port is selected and written the
			// same way.
			if (scritta != "" && comboBoxCOM.Items.Contains(scritta))
				comboBoxCOM.SelectedItem = scritta;
			else if (comboBoxCOM.Items.Count > 0)
				comboBoxCOM.SelectedIndex = 0;
		}

		private void wpCOM_Enter(object sender, EventArgs e)
		{
			// Lists ports on entry only if Discover has not already run since preparaCOM.
			if (!ExecDiscover) Discover();
		}

		private void wpCOM_Paint(object sender, PaintEventArgs e)
		{

		}

		private void buttonCercaCOM_Click_1(object sender, EventArgs e)
		{
			Discover();
			// Warns when the new search found no ports.
			if (comboBoxCOM.Items.Count == 0)
				MessageBox.Show(this, _resourcemgr.GetString("wizard_message5"), "Configuration Wizard", MessageBoxButtons.OK);
		}

		private void comboBoxCOM_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignores changes made while no target node is set or the box is cleared.
			if (xpathCOM == null || comboBoxCOM.SelectedItem == null) return;
			settingXML.SelectSingleNode(xpathCOM).Attributes["com"].InnerText = comboBoxCOM.SelectedItem.ToString();
		}

		private void wpCOM_CloseFromNext(object sender, PageEventArgs e)
		{
			// Without a port, the user stays on the COM page after a warning.
			if (comboBoxCOM.SelectedItem == null)
			{
				MessageBox.Show(this, _resourcemgr.GetString("wizard_message5"), "Configuration Wizard", MessageBoxButtons.OK);
				e.Page = wpCOM;
				return;
			}
			// The selected port is written and saved before moving on, and the flag is cleared so
			// the next COM visit lists ports again.
			settingXML.SelectSingleNode(xpathCOM).Attributes["com"].InnerText = comboBoxCOM.SelectedItem.ToString();
			settingXML.Save("ConfigurationWizard.xml");
			ExecDiscover = false;
			// The current family is still the one whose COM was set; gas goes to its next
			// instrument or ends, and every other family ends.
			if ((WizardPage)sequenza[configCorrente] == wpGAS1)
				PageNextFromCOM = prossimoGas(wpCOM);
			else
				PageNextFromCOM = fineFamiglia(wpCOM);
			e.Page = PageNextFromCOM;
		}

		private void wpCOM_CloseFromBack(object sender, PageEventArgs e)
		{
			// Cleared so that returning to wpCOM later lists the ports again.
			ExecDiscover = false;
			e.Page = PageBackFromCOM;
		}

		private void wpCOM_Leave(object sender, EventArgs e)
		{
			wizard1.setfocusNEXT();
		}
		#endregion

		#region wpFine
		private void wpFine_Enter(object sender, EventArgs e)
		{
			//dopo i Leave della pagina lasciata, che riportano il fuoco su Avanti
			BeginInvoke(new MethodInvoker(delegate
			{
				// Relabels the buttons as Back, Finish and Cancel.
				setBtn(_resourcemgr.GetString("wizardBTN_back"), _resourcemgr.GetString("wizardBTN_finish"), _resourcemgr.GetString("wizardBTN_cancel"));
			}));
		}

		private void wpFine_CloseFromBack(object sender, PageEventArgs e)
		{
			// Restores the Next label before going back to the page stored in PageBackFromWpFine.
			setBtn(_resourcemgr.GetString("wizardBTN_back"), _resourcemgr.GetString("wizardBTN_next"), _resourcemgr.GetString("wizardBTN_cancel"));
			e.Page = PageBackFromWpFine;
		}

		/// <summary>
		/// Sezioni confermate: un prodotto e un tipo di comunicazione scritti.
		/// </summary>
		private bool ConfautodiaOK()
		{
			// True only when both a product id and a communication type id are stored under the
			// section.
			return sezioneConfigurata("//autodiagnosis");
		}

		private bool ConfmisureOK()
		{
			return sezioneConfigurata("//measures");
		}

		/// <summary>
		/// Analizzatore di gas tra i prodotti di smokeAnalysis.
		/// </summary>
		private bool ConfgasOK()
		{
			// Checks only for the GASBOX product id among the smokeAnalysis products.
			return settingXML.SelectSingleNode("//smokeAnalysis/products/product[@id=\"" + IDprodotti.GASBOX + "\"]") != null;
		}

		/// <summary>
		/// Opacimetro (DSM o opacimetro) tra i prodotti di smokeAnalysis.
		/// </summary>
		private bool ConfdieselOK()
		{
			// True when either the DSM or the OPACIMETRO product id is present.
			return settingXML.SelectSingleNode("//smokeAnalysis/products/product[@id=\"" + IDprodotti.DSM + "\" or @id=\"" + IDprodotti.OPACIMETRO + "\"]") != null;
		}

		private bool sezioneConfigurata(string sezione)
		{
			// Both nodes are attributes; a missing attribute gives null, and an empty value also
			// counts as not configured.
			XmlNode prodotto = settingXML.SelectSingleNode(sezione + "/product/@id");
			XmlNode com = settingXML.SelectSingleNode(sezione + "/comType/@id");
			return prodotto != null && prodotto.Value != "" && com != null && com.Value != "";
		}
		#endregion
	}
}
