/*
 * Dialog that lets the user pick or type the serial port of an already paired Bluetooth device and
 * writes it into the com attribute of the element that xpath selects in the parent wizard's
 * settingXML. The constructor fills the combo from DeviceInfo's serial device list and builds the
 * prompt from a localized string plus the device's display name. OK parses the entry with
 * portName. An empty entry or a missing node leaves the dialog open and the XML untouched. Cancel
 * or Escape closes it with saved still false, so callers check saved after it closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PrineVio
{
	/// <summary>
	/// Impostazione manuale della porta Bluetooth: l'utente sceglie (o scrive) la porta seriale
	/// gia' associata al dispositivo e la porta viene scritta nell'attributo com del nodo xpath
	/// della configurazione. saved dice se e' stata salvata.
	/// </summary>
	public class BTManuale : Form
	{
		public bool saved = false;
		private WizardForm parent;
		private string xpath;
		private string comType;
		private Label labelInfo;
		private ComboBox comboPorte;
		private Button buttonSalva;
		private Button buttonAnnulla;

		public BTManuale(WizardForm parent, string xpath, string comType)
		{
			this.parent = parent;
			this.xpath = xpath;
			this.comType = comType;
			labelInfo = new Label();
			comboPorte = new ComboBox();
			buttonSalva = new Button();
			buttonAnnulla = new Button();
			Text = "Bluetooth";
			ClientSize = new Size(360, 130);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			labelInfo.Location = new Point(10, 10);
			labelInfo.Size = new Size(340, 40);
			string msg = parent._resourcemgr.GetString("IDS_BTCONFIG_PORTA");
			// A missing IDS_BTCONFIG_PORTA resource falls back to "COM:"; the device name comes
			// from the lower-cased comType and the current UI culture.
			labelInfo.Text = (msg != null ? msg : "COM:") + " " + WizardForm.brandy.GetDevLangName(comType.ToLower(), System.Threading.Thread.CurrentThread.CurrentUICulture.ToString());
			comboPorte.Location = new Point(10, 55);
			comboPorte.Size = new Size(340, 21);
			// DropDown rather than DropDownList, so a port missing from the list can still be
			// typed by hand.
			comboPorte.DropDownStyle = ComboBoxStyle.DropDown;
			foreach (string port in new DeviceInfo().getAllSerialDevice()) comboPorte.Items.Add(port);
			buttonSalva.Text = "OK";
			buttonSalva.Location = new Point(190, 95);
			buttonSalva.Click += new EventHandler(buttonSalva_Click);
			buttonAnnulla.Text = parent._resourcemgr.GetString("wizardBTN_cancel");
			buttonAnnulla.Location = new Point(275, 95);
			buttonAnnulla.Click += new EventHandler(buttonAnnulla_Click);
			Controls.Add(labelInfo);
			Controls.Add(comboPorte);
			Controls.Add(buttonSalva);
			Controls.Add(buttonAnnulla);
			AcceptButton = buttonSalva;
			CancelButton = buttonAnnulla;
		}

		/// <summary>"Nome porta (COM5)" -> "COM5"; un testo scritto a mano resta com'e'.</summary>
		public static string portName(string item)
		{
			// Takes the text between the last "(COM" and the last ")": for "Serial link (COM5)", a
			// is 12 and b is 17, so Substring(13, 4) gives "COM5". Text without that pattern, such
			// as a typed " COM7 ", is only trimmed.
			int a = item.LastIndexOf("(COM");
			int b = item.LastIndexOf(')');
			if (a >= 0 && b > a) return item.Substring(a + 1, b - a - 1);
			return item.Trim();
		}

		private void buttonSalva_Click(object sender, EventArgs e)
		{
			string com = portName(comboPorte.Text);
			// Blank input returns here without closing, and saved stays false.
			if (com == "") return;
			XmlElement node = parent.settingXML.SelectSingleNode(xpath) as XmlElement;
			if (node == null) return;
			node.SetAttribute("com", com);
			saved = true;
			Close();
		}

		private void buttonAnnulla_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
