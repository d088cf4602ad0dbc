using System;
using System.Collections;

namespace PelmeLin
{
	/// <summary>
	/// Parametri della riga di comando nella forma -nome:valore (prefisso e separatore dati al
	/// costruttore). Il valore e' tutto quello che segue il primo separatore, quindi un percorso
	/// come -fs:C:\x resta intero. Un nome senza separatore ha valore "".
	/// </summary>
	public class ArgParser : IDisposable
	{
		public class Argomento
		{
			private object _Value;
			public Argomento(object Valore)
			{
				_Value = Valore;
			}
			public object Value
			{
				get { return _Value; }
			}
		}

		private Hashtable _Argomenti = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public ArgParser(string[] args, char Prefisso, char Separatore)
		{
			if (args == null)
				return;
			foreach (string a in args)
			{
				if (a == null || a.Length < 2 || a[0] != Prefisso)
					continue;
				string s = a.Substring(1);
				int i = s.IndexOf(Separatore);
				string nome = (i < 0 ? s : s.Substring(0, i));
				string valore = (i < 0 ? "" : s.Substring(i + 1));
				_Argomenti[nome] = new Argomento(valore);
			}
		}

		public bool Exists(string Nome)
		{
			return _Argomenti.ContainsKey(Nome);
		}

		public Argomento this[string Nome]
		{
			get { return (Argomento)_Argomenti[Nome]; }
		}

		public void Dispose()
		{
			_Argomenti.Clear();
		}
	}
}
