/*
 * Implements a page-at-a-time control: pages added to Pages become its children and fill the area
 * above a bottom bar of Back, Next and Cancel buttons, and only the page at pageIndex is visible.
 * Navigation runs through Next and Back, which let the current page's close handler pick the
 * target before ActivatePage switches visibility and focus.
 */
namespace Gui.Wizard
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	
	
	/// <summary>
	/// A handler may replace e.Page to redirect Next or Back, or set it to null to stay on the
	/// current page.
	/// </summary>
	public delegate void PageEventHandler(object sender, PageEventArgs e);

	/// <summary>
	/// Dati dell'evento di chiusura pagina: Page e' la pagina che verra' mostrata.
	/// </summary>
	public class PageEventArgs : EventArgs
	{
		/// <summary>
		/// Starts as the neighbouring page, or null at either end of Pages, and is read back after
		/// the close handler runs.
		/// </summary>
		private WizardPage page;

		public PageEventArgs(WizardPage page)
		{
			this.page = page;
		}

		public WizardPage Page
		{
			get { return page; }
			set { page = value; }
		}
	}

	/// <summary>
	/// Elenco ordinato delle pagine del wizard.
	/// </summary>
	public class PageCollection : CollectionBase
	{
		private Wizard owner;

		public PageCollection(Wizard owner)
		{
			this.owner = owner;
		}

		public WizardPage this[int index]
		{
			get { return (WizardPage)List[index]; }
			set { List[index] = value; }
		}

		public int Add(WizardPage page)
		{
			return List.Add(page);
		}

		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages) Add(page);
		}

		public int IndexOf(WizardPage page)
		{
			return List.IndexOf(page);
		}

		public bool Contains(WizardPage page)
		{
			return List.Contains(page);
		}

		/// <summary>
		/// Runs after List.Add, so the page is already indexable when PageAdded activates index 0;
		/// replacing an entry through the indexer does not reach PageAdded.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			owner.PageAdded((WizardPage)value);
		}
	}

	/// <summary>
	/// Controllo wizard: mostra una pagina alla volta sopra i pulsanti Indietro/Avanti/Annulla.
	/// Avanti e Indietro sollevano CloseFromNext/CloseFromBack sulla pagina corrente, passano
	/// alla pagina scelta dal gestore (o alla vicina in Pages) e sollevano ShowFromNext/ShowFromBack.
	/// </summary>
	public class Wizard : UserControl
	{
		private PageCollection pages;
		/// <summary>
		/// -1 means no page is shown; Page is then null and Next and Back return at once.
		/// </summary>
		private int pageIndex = -1;
		private Panel pnlButtons;
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;

		public Wizard()
		{
			pages = new PageCollection(this);
			pnlButtons = new Panel();
			btnBack = new Button();
			btnNext = new Button();
			btnCancel = new Button();
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 40;
			btnBack.Name = "btnBack";
			btnBack.Text = "< Back";
			btnBack.Size = new Size(80, 24);
			btnBack.Click += new EventHandler(btnBack_Click);
			btnNext.Name = "btnNext";
			btnNext.Text = "Next >";
			btnNext.Size = new Size(80, 24);
			btnNext.Click += new EventHandler(btnNext_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.Size = new Size(80, 24);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			pnlButtons.Controls.Add(btnBack);
			pnlButtons.Controls.Add(btnNext);
			pnlButtons.Controls.Add(btnCancel);
			pnlButtons.Layout += new LayoutEventHandler(pnlButtons_Layout);
			Controls.Add(pnlButtons);
		}

		public PageCollection Pages
		{
			get { return pages; }
		}

		/// <summary>Indice della pagina mostrata; impostarlo mostra quella pagina senza eventi.</summary>
		public int PageIndex
		{
			get { return pageIndex; }
			set { ActivatePage(value); }
		}

		public WizardPage Page
		{
			get { return (pageIndex >= 0 && pageIndex < pages.Count) ? pages[pageIndex] : null; }
		}

		public Button BackButton { get { return btnBack; } }
		public Button NextButton { get { return btnNext; } }
		public Button CancelButton { get { return btnCancel; } }

		public bool BackEnabled
		{
			get { return btnBack.Enabled; }
			set { btnBack.Enabled = value; }
		}

		public bool NextEnabled
		{
			get { return btnNext.Enabled; }
			set { btnNext.Enabled = value; }
		}

		public void setBtn(string back, string next, string cancel)
		{
			btnBack.Text = back;
			btnNext.Text = next;
			btnCancel.Text = cancel;
		}

		public void setfocusNEXT()
		{
			btnNext.Focus();
		}

		/// <summary>
		/// The first page added becomes current through ActivatePage(0); later pages stay hidden,
		/// so adding three pages shows only the first.
		/// </summary>
		internal void PageAdded(WizardPage page)
		{
			if (page.Parent != this) Controls.Add(page);
			page.Visible = false;
			if (pageIndex == -1) ActivatePage(0);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// la barra dei pulsanti si aggancia per prima, le pagine riempiono il resto
			if (e.Control != pnlButtons) pnlButtons.SendToBack();
			// A page not yet in Pages while no page is current compares -1 with -1 and is not
			// hidden here.
			if (e.Control is WizardPage && pages.IndexOf((WizardPage)e.Control) != pageIndex) e.Control.Visible = false;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// all'apertura si vede solo la pagina corrente
			foreach (WizardPage page in pages) page.Visible = page == Page;
		}

		public void Next()
		{
			WizardPage current = Page;
			if (current == null) return;
			// At the last page the target is null, so Next stays put unless the handler supplies a
			// page or the page is a finish page.
			WizardPage next = pageIndex + 1 < pages.Count ? pages[pageIndex + 1] : null;
			PageEventArgs e = new PageEventArgs(next);
			current.OnCloseFromNext(e);
			// Checked after the handler: a finish page closes the host form, if any, and no page
			// is activated.
			if (current.IsFinishPage)
			{
				Form form = FindForm();
				if (form != null) form.Close();
				return;
			}
			if (e.Page == null || e.Page == current) return;
			// A page outside Pages gives IndexOf -1, which ActivatePage ignores.
			ActivatePage(pages.IndexOf(e.Page));
			e.Page.OnShowFromNext(EventArgs.Empty);
		}

		public void Back()
		{
			WizardPage current = Page;
			if (current == null) return;
			WizardPage back = pageIndex > 0 ? pages[pageIndex - 1] : null;
			PageEventArgs e = new PageEventArgs(back);
			current.OnCloseFromBack(e);
			if (e.Page == null || e.Page == current) return;
			ActivatePage(pages.IndexOf(e.Page));
			e.Page.OnShowFromBack(EventArgs.Empty);
		}

		private void ActivatePage(int index)
		{
			if (index < 0 || index >= pages.Count) return;
			WizardPage page = pages[index];
			WizardPage old = Page;
			pageIndex = index;
			page.Dock = DockStyle.Fill;
			page.Visible = true;
			page.BringToFront();
			if (old != null && old != page) old.Visible = false;
			// Back is enabled only past the first page, overriding BackEnabled; Next is left as it
			// was, and a page without tab stops gets focus moved to the Next button.
			btnBack.Enabled = index > 0;
			// entra nella pagina, cosi' i gestori Enter/Leave delle pagine vengono chiamati
			if (!page.SelectNextControl(null, true, true, true, false)) btnNext.Focus();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			Next();
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			Back();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Form form = FindForm();
			if (form != null) form.Close();
		}

		private void pnlButtons_Layout(object sender, LayoutEventArgs e)
		{
			// With a 400x40 bar and 80x24 buttons, y is 8, Cancel sits at x 310, Next at 220 and
			// Back at 140, touching Next.
			int y = (pnlButtons.Height - btnNext.Height) / 2;
			btnCancel.Location = new Point(pnlButtons.Width - btnCancel.Width - 10, y);
			btnNext.Location = new Point(btnCancel.Left - btnNext.Width - 10, y);
			btnBack.Location = new Point(btnNext.Left - btnBack.Width, y);
		}
	}
}
