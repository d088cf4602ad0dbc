/*
 * Shows a selectable tile: a 64-pixel picture centred at the top of a 130 by 110 control and,
 * under it, a CheckBox or, when radio is true, a RadioButton carrying the name. Clicks on the
 * picture, and on a radio button, go to picture_Click, which checks a radio or toggles a check box
 * through setChecked. Every change of the inner button reaches check_CheckedChanged. For a newly
 * checked radio, that handler unchecks the other radio tiles under the same Parent and then raises
 * CheckedChanged with the tile as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrineVio
{
	/// <summary>
	/// Riquadro selezionabile di uno strumento (o modulo, o tipo di comunicazione): immagine
	/// sopra e casella di spunta (o pulsante di opzione) con il nome sotto. Fra i riquadri radio
	/// dello stesso contenitore ne resta spuntato uno solo.
	/// </summary>
	public class productImg : UserControl
	{
		private string productID = "";
		private string name = "";
		private bool radio = false;
		private WizardForm parent;
		private transparentPictureBox picture;
		private ButtonBase check;

		public event EventHandler CheckedChanged;

		public productImg()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
		}

		public productImg(string name, Image img, string productID, bool radio, WizardForm parent, bool mirrored) : this()
		{
			this.name = name;
			this.productID = productID;
			this.radio = radio;
			this.parent = parent;
			Name = productID;
			Size = new Size(130, 110);

			picture = new transparentPictureBox();
			picture.Mirrored = mirrored;
			picture.Image = img;
			picture.SizeMode = PictureBoxSizeMode.Zoom;
			picture.Size = new Size(64, 64);
			// (130 - 64) / 2 = 33, so the picture sits centred across the tile's width.
			picture.Location = new Point((Width - 64) / 2, 2);
			picture.Click += new EventHandler(picture_Click);

			if (radio)
			{
				RadioButton rb = new RadioButton();
				rb.CheckedChanged += new EventHandler(check_CheckedChanged);
				// With AutoCheck off, a click leaves Checked alone and the Click handler sets it.
				// Each button sits alone in its own tile, so exclusion across tiles is left to
				// check_CheckedChanged.
				rb.AutoCheck = false;
				rb.Click += new EventHandler(picture_Click);
				check = rb;
			}
			else
			{
				CheckBox cb = new CheckBox();
				cb.CheckedChanged += new EventHandler(check_CheckedChanged);
				check = cb;
			}
			check.Name = "chk_" + productID;
			check.Text = name;
			check.Location = new Point(2, 68);
			check.Size = new Size(Width - 4, 40);
			check.RightToLeft = mirrored ? RightToLeft.Yes : RightToLeft.No;

			Controls.Add(picture);
			Controls.Add(check);
		}

		public bool isSelected()
		{
			return isChecked();
		}

		public bool isChecked()
		{
			if (check == null) return false;
			// The parameterless constructor leaves check null, so such a tile always reads as
			// unchecked; otherwise the cast matches the button type the constructor chose.
			return radio ? ((RadioButton)check).Checked : ((CheckBox)check).Checked;
		}

		public bool isRadio()
		{
			return radio;
		}

		public string getProductID()
		{
			return productID;
		}

		public string getName()
		{
			return name;
		}

		public void setChecked(bool value)
		{
			if (check == null) return;
			if (radio) ((RadioButton)check).Checked = value;
			else ((CheckBox)check).Checked = value;
		}

		private void picture_Click(object sender, EventArgs e)
		{
			if (!Enabled || check == null) return;
			// A click never unchecks a radio; it loses the check only when another radio tile in
			// the same container is checked.
			if (radio) setChecked(true);
			else setChecked(!isChecked());
		}

		private void check_CheckedChanged(object sender, EventArgs e)
		{
			// i radio dello stesso contenitore si escludono a vicenda
			if (radio && isChecked() && Parent != null)
			{
				foreach (Control c in Parent.Controls)
				{
					productImg other = c as productImg;
					// Each setChecked(false) raises that tile's own CheckedChanged, where
					// isChecked is now false, so the loop does not recurse and listeners see both
					// the uncheck and the check.
					if (other != null && other != this && other.isRadio() && other.isChecked()) other.setChecked(false);
				}
			}
			if (CheckedChanged != null) CheckedChanged(this, e);
		}
	}
}
