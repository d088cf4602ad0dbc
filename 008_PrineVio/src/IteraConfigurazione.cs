/*
 * Tracks a position, starting at 0, in a caller-supplied productImg array, moved by one per setter
 * call.
 */
namespace PrineVio
{
	/// <summary>
	/// Descrizione di riepilogo per IteraConfigurazione.
	/// </summary>
	public class IteraConfigurazione
	{
		private int numIterazione; //iterazione corrente
		private productImg[] iterList;
		public IteraConfigurazione(productImg[] list)
		{
			this.iterList=list;
			this.numIterazione=0;

		}

		public void setNumIter()
		
		{
			this.numIterazione++;
		}
		public void setNumIterBack()
		
		{
			this.numIterazione--;
		}
		
		public int getCurrentIter()
		
		{
			return this.numIterazione;
		}

		public productImg getCurrentItemConfiguration()
		{
			// A position below 0 or past the end throws IndexOutOfRangeException.
			return this.iterList[this.numIterazione];
		}
	}
}
