using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Gui.Wizard;
using PrineVio.Configurations;

namespace PrineVio
{
	/// <summary>
	/// Legge i prodotti di Release.xml (parent.releaseXML) e li mette come riquadri productImg sulle
	/// pagine della wizard; rimette le spunte dell'ultima configurazione (parent.settingXML).
	/// Gli strumenti sono radio se non hanno type="check"; moduli e accessori sono checkbox; i tipi
	/// di comunicazione sono radio.
	/// </summary>
	public class releaseXMLmanager
	{
		private WizardForm parent;
		private string platform = "";

		public releaseXMLmanager(WizardForm parent)
		{
			this.parent = parent;
		}

		public void setPlatform(string platform)
		{
			this.platform = platform;
		}

		#region prodotti dell'utente (wpUSERPROD)

		/// <summary>
		/// Tutti gli strumenti che Release.xml elenca per la piattaforma, in ogni famiglia, una volta
		/// sola; riquadri checkbox non ancora messi su una pagina.
		/// </summary>
		public productImg[] loadUserProducts(string platform)
		{
			this.platform = platform;
			string xp = "//products/product[@id=\"" + platform + "\"]/*/compatibleInstruments/instruments/instrument"
				+ " | //products/product[@id=\"" + platform + "\"]/smokeAnalysis/instruments/instrument";
			ArrayList ids = new ArrayList();
			foreach (XmlNode n in parent.releaseXML.SelectNodes(xp))
			{
				string id = getId(n);
				if (id != "" && !ids.Contains(id)) ids.Add(id);
			}
			productImg[] list = new productImg[ids.Count];
			for (int i = 0; i < ids.Count; i++)
				list[i] = creaProdotto((string)ids[i], false);
			return list;
		}

		/// <summary>
		/// Mette sulla pagina i riquadri caricati da loadUserProducts e li restituisce.
		/// </summary>
		public productImg[] getUserProduct(WizardPage panel)
		{
			if (parent.userProducts == null) parent.userProducts = loadUserProducts(platform);
			if (parent.userProducts.Length > 0 && parent.userProducts[0].Parent != panel)
			{
				svuota(panel, null);
				disponi(panel, parent.userProducts);
			}
			return parent.userProducts;
		}

		#endregion

		#region caricamento riquadri

		/// <summary>
		/// Strumenti compatibili (xpathProdotti) come riquadri, più i moduli della piattaforma
		/// (xpathModuli) come checkbox sulla stessa pagina (non restituiti: vedi isEOBDchecked).
		/// Rimette le spunte dei prodotti salvati in xpathConfig.
		/// </summary>
		public productImg[] caricaProdotti(WizardPage panel, string xpathProdotti, string xpathModuli, productImg[] vecchi, string xpathConfig)
		{
			svuota(panel, vecchi);
			XmlNodeList nodi = parent.releaseXML.SelectNodes(xpathProdotti);
			ArrayList lista = new ArrayList();
			foreach (XmlNode n in nodi)
			{
				string id = getId(n);
				if (id == "") continue;
				bool radio = n.Attributes["type"] == null || n.Attributes["type"].InnerText.ToLower(Thread.CurrentThread.CurrentUICulture) != "check";
				lista.Add(creaProdotto(id, radio));
			}
			productImg[] prodotti = (productImg[])lista.ToArray(typeof(productImg));
			getLastConfig_UserProducts(prodotti, xpathConfig);

			ArrayList moduli = new ArrayList();
			foreach (XmlNode n in parent.releaseXML.SelectNodes(xpathModuli))
			{
				string id = getId(n);
				if (id == "") continue;
				productImg modulo = creaProdotto(id, false);
				if (id == IDprodotti.EOBD_EUROPROBE && parent.settingXML.SelectSingleNode("//europrobe[@checked=\"YES\"]") != null)
					modulo.setChecked(true);
				moduli.Add(modulo);
			}

			ArrayList tutti = new ArrayList(prodotti);
			tutti.AddRange(moduli);
			disponi(panel, (productImg[])tutti.ToArray(typeof(productImg)));
			return prodotti;
		}

		/// <summary>
		/// Moduli o accessori dello strumento scelto (xpath sui nodi module/equipment): checkbox.
		/// </summary>
		public productImg[] caricaModuli_kit(WizardPage panel, string selectedInstrument, string xpath, productImg[] vecchi)
		{
			svuota(panel, vecchi);
			ArrayList lista = new ArrayList();
			foreach (XmlNode n in parent.releaseXML.SelectNodes(xpath))
			{
				string id = getId(n);
				if (id != "") lista.Add(creaProdotto(id, false));
			}
			productImg[] moduli = (productImg[])lista.ToArray(typeof(productImg));
			disponi(panel, moduli);
			return moduli;
		}

		/// <summary>
		/// Tipi di comunicazione: i moduli com="YES" dello strumento che l'utente ha spuntato nella
		/// pagina dei moduli. Nessuno spuntato: lista vuota, e il chiamante usa la comunicazione fissa.
		/// </summary>
		public productImg[] caricaTipiComuniazione(WizardPage panel, string selectedInstrument, string xpath, productImg[] moduli, productImg[] vecchi)
		{
			svuota(panel, vecchi);
			ArrayList lista = new ArrayList();
			foreach (XmlNode n in parent.releaseXML.SelectNodes(xpath))
			{
				string id = getId(n);
				if (id != "" && spuntato(moduli, id)) lista.Add(creaProdotto(id, true));
			}
			productImg[] com = (productImg[])lista.ToArray(typeof(productImg));
			disponi(panel, com);
			return com;
		}

		/// <summary>
		/// Come caricaTipiComuniazione, ma gli strumenti gas non hanno comunicazione fissa: se nessun
		/// modulo com="YES" è spuntato si offrono tutti.
		/// </summary>
		public productImg[] caricaTipiComuniazioneGas(WizardPage panel, string selectedInstrument, string xpath, productImg[] moduli, productImg[] vecchi)
		{
			svuota(panel, vecchi);
			XmlNodeList nodi = parent.releaseXML.SelectNodes(xpath);
			bool qualcuno = false;
			foreach (XmlNode n in nodi)
				if (spuntato(moduli, getId(n))) qualcuno = true;

			ArrayList lista = new ArrayList();
			foreach (XmlNode n in nodi)
			{
				string id = getId(n);
				if (id != "" && (!qualcuno || spuntato(moduli, id))) lista.Add(creaProdotto(id, true));
			}
			productImg[] com = (productImg[])lista.ToArray(typeof(productImg));
			disponi(panel, com);
			return com;
		}

		#endregion

		#region ultima configurazione

		/// <summary>
		/// Spunta i riquadri i cui id sono nei nodi xpath di ConfigurationWizard.xml (attributo id,
		/// o il testo del nodo come in //userproducts/product).
		/// </summary>
		public productImg[] getLastConfig_UserProducts(productImg[] list, string xpath)
		{
			if (list == null) return list;
			foreach (XmlNode n in parent.settingXML.SelectNodes(xpath))
			{
				string id = getId(n);
				if (id == "") id = n.InnerText.Trim();
				for (int i = 0; i < list.Length; i++)
				{
					if (list[i] != null && list[i].getProductID() == id) list[i].setChecked(true);
				}
			}
			return list;
		}

		/// <summary>
		/// Il prodotto gas salva solo il comName del tipo di comunicazione: si spunta il riquadro
		/// con lo stesso nome (il kit bluetooth è salvato come collegamento bluetooth).
		/// </summary>
		public productImg[] getLastGasComTypeConfig(productImg[] list, string xpath)
		{
			XmlNode prodotto = parent.settingXML.SelectSingleNode(xpath);
			if (list == null || prodotto == null || prodotto.Attributes["comName"] == null) return list;
			string comName = prodotto.Attributes["comName"].InnerText;
			if (comName == "") return list;
			for (int i = 0; i < list.Length; i++)
			{
				string id = list[i].getProductID();
				if (id == IDprodotti.KIT_BLUETOOTH) id = IDprodotti.COLLEGAMENTO_BLUETOOTH;
				if (WizardForm.brandy.GetDevLangName(id, Thread.CurrentThread.CurrentUICulture.ToString()) == comName)
					list[i].setChecked(true);
			}
			return list;
		}

		public bool isEOBDchecked(WizardPage panel)
		{
			foreach (Control c in panel.Controls)
			{
				productImg p = c as productImg;
				if (p != null && p.getProductID() == IDprodotti.EOBD_EUROPROBE && p.isChecked()) return true;
			}
			return false;
		}

		#endregion

		#region funzioni abilitate (IniConfig.xml)

		public void setAutodia()
		{
			abilita("autodia");
		}

		public void setOscillo()
		{
			abilita("oscillo");
		}

		public void setGas()
		{
			abilita("gas");
		}

		public void setOpacimetro()
		{
			abilita("opacimetro");
		}

		private void abilita(string funzione)
		{
			XmlNode nodo = parent.iniXML.SelectSingleNode("//" + funzione);
			if (nodo == null)
				nodo = parent.iniXML.DocumentElement.AppendChild(parent.iniXML.CreateElement(funzione));
			nodo.InnerText = "YES";
			parent.iniXML.Save(Application.StartupPath + "/IniConfig.xml");
		}

		#endregion

		#region utilità

		private static string getId(XmlNode n)
		{
			if (n == null || n.Attributes == null || n.Attributes["id"] == null) return "";
			return n.Attributes["id"].InnerText.Trim();
		}

		private static bool spuntato(productImg[] lista, string id)
		{
			if (lista == null) return false;
			for (int i = 0; i < lista.Length; i++)
				if (lista[i] != null && lista[i].getProductID() == id && lista[i].isChecked()) return true;
			return false;
		}

		private productImg creaProdotto(string id, bool radio)
		{
			string nome = WizardForm.brandy.GetDevLangName(id, Thread.CurrentThread.CurrentUICulture.ToString());
			if (nome == null || nome == "") nome = id;
			Image img;
			try
			{
				img = Image.FromFile(parent.INSTALLDIR + "/common/img/" + id + ".png");
			}
			catch
			{
				img = new Bitmap(64, 64);
			}
			return new productImg(nome, img, id, radio, parent, WizardForm.mirrored);
		}

		/// <summary>
		/// Toglie i riquadri del caricamento precedente (vecchi, dalla loro pagina) e ogni altro
		/// riquadro rimasto sulla pagina.
		/// </summary>
		private void svuota(WizardPage panel, productImg[] vecchi)
		{
			if (vecchi != null)
			{
				for (int i = 0; i < vecchi.Length; i++)
				{
					if (vecchi[i] != null && vecchi[i].Parent != null) vecchi[i].Parent.Controls.Remove(vecchi[i]);
				}
			}
			for (int i = panel.Controls.Count - 1; i >= 0; i--)
			{
				if (panel.Controls[i] is productImg) panel.Controls.RemoveAt(i);
			}
		}

		/// <summary>
		/// Dispone i riquadri in righe sotto l'intestazione della pagina.
		/// </summary>
		private void disponi(WizardPage panel, productImg[] lista)
		{
			int top = 80;
			foreach (Control c in panel.Controls)
			{
				if (c is Header) top = c.Bottom + 10;
			}
			int x = 20;
			int y = top;
			for (int i = 0; i < lista.Length; i++)
			{
				if (lista[i] == null) continue;
				if (x > 20 && x + lista[i].Width > panel.Width - 10)
				{
					x = 20;
					y += lista[i].Height + 5;
				}
				lista[i].Location = new Point(x, y);
				panel.Controls.Add(lista[i]);
				lista[i].BringToFront();
				x += lista[i].Width + 5;
			}
		}

		#endregion
	}
}
