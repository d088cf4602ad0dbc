/*
 * Borderless splash window centred on screen, showing the brand logo and a "Loading..." text. Its
 * timer starts only when the form is first shown and closes it about 800 ms later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrineVio
{
	/// <summary>
	/// Finestra di caricamento con il logo, mostrata all'avvio del wizard; si chiude da sola.
	/// </summary>
	public class LoadingForm : Form
	{
		private PictureBox pictureLogo;
		private Label labelLoading;
		private Timer timerClose;

		public LoadingForm()
		{
			pictureLogo = new PictureBox();
			labelLoading = new Label();
			timerClose = new Timer();
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			BackColor = Color.White;
			ClientSize = new Size(320, 160);
			pictureLogo.Location = new Point(10, 10);
			pictureLogo.Size = new Size(300, 110);
			pictureLogo.SizeMode = PictureBoxSizeMode.Zoom;
			try
			{
				// Any failure to get the logo is swallowed, leaving the picture empty.
				pictureLogo.Image = WizardForm.brandy.GetLogo();
			}
			catch
			{
			}
			labelLoading.Location = new Point(10, 128);
			labelLoading.Size = new Size(300, 22);
			labelLoading.TextAlign = ContentAlignment.MiddleCenter;
			labelLoading.Text = "Loading...";
			Controls.Add(pictureLogo);
			Controls.Add(labelLoading);
			timerClose.Interval = 800;
			timerClose.Tick += new EventHandler(timerClose_Tick);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			timerClose.Start();
		}

		private void timerClose_Tick(object sender, EventArgs e)
		{
			// Stopped before closing so the tick cannot fire a second time.
			timerClose.Stop();
			Close();
		}
	}
}
