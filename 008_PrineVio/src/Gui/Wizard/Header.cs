/*
 * Header control for the wizard's inner pages. It shows a bold title, an indented description and
 * a logo anchored top right on the window background, with a separator line along the bottom edge.
 * Title, Description and Image only forward to the child controls.
 */
namespace Gui.Wizard
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Intestazione delle pagine interne: titolo, descrizione e logo a destra.
	/// </summary>
	public class Header : UserControl
	{
		private Label lblTitle;
		private Label lblDescription;
		private PictureBox picImage;

		public Header()
		{
			lblTitle = new Label();
			lblDescription = new Label();
			picImage = new PictureBox();
			BackColor = SystemColors.Window;
			Size = new Size(500, 64);
			lblTitle.Font = new Font(Font, FontStyle.Bold);
			lblTitle.Location = new Point(8, 8);
			lblTitle.Size = new Size(400, 18);
			lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblDescription.Location = new Point(24, 28);
			lblDescription.Size = new Size(384, 32);
			lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			picImage.Size = new Size(80, 56);
			// Placed from the initial 500-pixel width (x = 416) and anchored right, so it follows
			// later resizing.
			picImage.Location = new Point(Width - 84, 4);
			picImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			picImage.SizeMode = PictureBoxSizeMode.Zoom;
			Controls.Add(lblTitle);
			Controls.Add(lblDescription);
			Controls.Add(picImage);
		}

		public string Title
		{
			get { return lblTitle.Text; }
			set { lblTitle.Text = value; }
		}

		public string Description
		{
			get { return lblDescription.Text; }
			set { lblDescription.Text = value; }
		}

		public Image Image
		{
			get { return picImage.Image; }
			set { picImage.Image = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Draws the separator on the last pixel row; Height - 1 keeps it inside the client
			// area.
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
		}
	}
}
