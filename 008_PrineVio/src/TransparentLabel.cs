/*
 * Label drawn by hand on a transparent background. It paints Text itself, maps TextAlign onto a
 * StringFormat and draws in gray text when disabled. It repaints whenever the text, the alignment
 * or the enabled state changes, and it never takes focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrineVio
{
	/// <summary>
	/// Etichetta a sfondo trasparente usata sulle pagine del wizard: disegna Text con
	/// l'allineamento TextAlign sopra lo sfondo del contenitore.
	/// </summary>
	public class TransparentLabel : UserControl
	{
		private ContentAlignment textAlign = ContentAlignment.TopLeft;

		public TransparentLabel()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, false);
			// Works only because SupportsTransparentBackColor is set above; without that style,
			// assigning Transparent throws.
			BackColor = Color.Transparent;
			TabStop = false;
		}

		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Invalidate(); }
		}

		public ContentAlignment TextAlign
		{
			get { return textAlign; }
			set { textAlign = value; Invalidate(); }
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			StringFormat sf = new StringFormat();
			int a = (int)textAlign;
			// ContentAlignment: 1,2,4 riga alta; 16,32,64 centro; 256,512,1024 bassa
			sf.LineAlignment = a < 16 ? StringAlignment.Near : (a < 256 ? StringAlignment.Center : StringAlignment.Far);
			// Reduces the value to its column bit: MiddleRight is 64, and 64 / 16 gives 4, which
			// maps to Far.
			int col = a >= 256 ? a / 256 : (a >= 16 ? a / 16 : a);
			sf.Alignment = col == 1 ? StringAlignment.Near : (col == 2 ? StringAlignment.Center : StringAlignment.Far);
			Color color = Enabled ? ForeColor : SystemColors.GrayText;
			using (SolidBrush b = new SolidBrush(color))
				e.Graphics.DrawString(Text, Font, b, ClientRectangle, sf);
			sf.Dispose();
		}
	}
}
