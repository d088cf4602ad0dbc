using System;
using System.Resources;

namespace PelmeLin
{
	/// <summary>
	/// Testi dei messaggi del programma, letti dalla tabella di stringhe PelmeLin.Traduzioni
	/// (Traduzioni.resx, nella cultura dell'interfaccia). Non usa il database: una chiave che
	/// manca restituisce il testo di default, e nessun errore esce da Traduci.
	/// </summary>
	public class Traduzioni
	{
		private static ResourceManager _rm = new ResourceManager("PelmeLin.Traduzioni", typeof(Traduzioni).Assembly);

		public Traduzioni()
		{
		}

		public string Traduci(string Chiave, string Default)
		{
			try
			{
				string s = _rm.GetString(Chiave);
				return (s == null || s == "") ? Default : s;
			}
			catch
			{
				return Default;
			}
		}
	}
}
