using System.Drawing;
using System.Windows.Forms;

namespace PelmeLin
{
	/// <summary>
	/// I controlli delle maschere scritte a mano (frmNuovaScheda, frmAperturaIntervento,
	/// frmInterventi, frmClientiSe, frmRicambi), con i colori delle altre maschere.
	/// </summary>
	internal static class ControlliMaschera
	{
		public static Label NuovaLabel(string Nome, int x, int y, int w)
		{
			Label L = new Label();
			L.Name = Nome;
			L.Location = new Point(x, y + 3);
			L.Size = new Size(w, 18);
			return L;
		}

		public static TextBox NuovoTesto(string Nome, int x, int y, int w)
		{
			TextBox T = new TextBox();
			T.Name = Nome;
			T.BackColor = Color.LightGray;
			T.BorderStyle = BorderStyle.FixedSingle;
			T.Location = new Point(x, y);
			T.Size = new Size(w, 20);
			return T;
		}

		public static Button NuovoBottone(string Nome, int x, int y, int w)
		{
			Button B = new Button();
			B.Name = Nome;
			B.BackColor = Color.FromArgb(198, 212, 238);
			B.FlatStyle = FlatStyle.Flat;
			B.Location = new Point(x, y);
			B.Size = new Size(w, 26);
			return B;
		}
	}
}
