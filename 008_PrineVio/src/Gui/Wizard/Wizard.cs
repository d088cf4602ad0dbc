namespace Gui.Wizard
{
	using System.Windows.Forms;
	
	
	/// <summary>
	/// Handler for wizard page navigation; a handler can set e.Page to redirect the move.
	/// </summary>
	public delegate void PageEventHandler(object sender, PageEventArgs e);
		
}
