/*
 * Panel for the wizard's welcome and finish pages. A 164-pixel image strip is docked to the left,
 * and a 12-point bold title sits beside it. PageTitle and Image only forward to these child
 * controls.
 */
namespace Gui.Wizard
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Contenitore delle pagine di benvenuto e di fine: immagine a sinistra e titolo grande.
	/// </summary>
	public class InfoContainer : Panel
	{
		private Label lblTitle;
		private PictureBox picImage;

		public InfoContainer()
		{
			lblTitle = new Label();
			picImage = new PictureBox();
			BackColor = SystemColors.Window;
			Size = new Size(500, 300);
			picImage.Dock = DockStyle.Left;
			picImage.Width = 164;
			picImage.SizeMode = PictureBoxSizeMode.StretchImage;
			lblTitle.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
			// x = 172 starts the title just past the 164-pixel image strip.
			lblTitle.Location = new Point(172, 8);
			lblTitle.Size = new Size(320, 40);
			lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(lblTitle);
			Controls.Add(picImage);
		}

		public string PageTitle
		{
			get { return lblTitle.Text; }
			set { lblTitle.Text = value; }
		}

		public Image Image
		{
			get { return picImage.Image; }
			set { picImage.Image = value; }
		}
	}
}
