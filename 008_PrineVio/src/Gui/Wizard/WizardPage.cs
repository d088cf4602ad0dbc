namespace Gui.Wizard
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Una pagina del wizard. CloseFromNext/CloseFromBack: la pagina sta per essere lasciata
	/// (il gestore puo' cambiare e.Page); ShowFromNext/ShowFromBack: la pagina e' stata mostrata.
	/// </summary>
	public class WizardPage : Panel
	{
		private string frendlyName = "";
		private bool isFinishPage = false;

		public event PageEventHandler CloseFromNext;
		public event PageEventHandler CloseFromBack;
		public event EventHandler ShowFromNext;
		public event EventHandler ShowFromBack;

		public string FrendlyName
		{
			get { return frendlyName; }
			set { frendlyName = value; }
		}

		public bool IsFinishPage
		{
			get { return isFinishPage; }
			set { isFinishPage = value; }
		}

		public void OnCloseFromNext(PageEventArgs e)
		{
			if (CloseFromNext != null) CloseFromNext(this, e);
		}

		public void OnCloseFromBack(PageEventArgs e)
		{
			if (CloseFromBack != null) CloseFromBack(this, e);
		}

		public void OnShowFromNext(EventArgs e)
		{
			if (ShowFromNext != null) ShowFromNext(this, e);
		}

		public void OnShowFromBack(EventArgs e)
		{
			if (ShowFromBack != null) ShowFromBack(this, e);
		}
	}
}
