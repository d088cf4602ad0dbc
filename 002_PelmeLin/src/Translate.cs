using System.Data;

namespace PelmeLin
{
	/// <summary>
	/// Classe per la traduzione del Testo
	/// </summary>
	public class Translate
	{
        protected frmMainSe _frmMainSe;
		
		#region Constructor e distruttore
		/// <summary>
		/// Costruttore della Classe per la traduzione del Testo
		/// </summary>
		public Translate()
		{
            _frmMainSe = null;
		}

        public Translate(frmMainSe __frmMainSe)
        {
            _frmMainSe = __frmMainSe;
        }
		#endregion Constructor e distruttore
		
		#region Metodi Pubblici
		public string GetTranslation(int IDLingua)
		{
			return GetTranslation(IDLingua,"");
		}

		

		/// <summary>
		/// Restituisce il messaggio tradotto correttamente alla lingua corrente.
		/// E' un oggetto DataTable. LA TABELLA DEVE ESERE GIA' CARICATA!!!!
		/// </summary>
		/// <param name="IDLingua">Il campo IDLingua da tradurre.</param>
		/// <param name="Lingua">Stringa in caso di errore.</param>
		/// <returns>stringa contenente il testo tradotto, nella lingua corrente, 
		///			 oppure Lingua in caso di errore</returns>
		public string GetTranslation(int IDLingua, string Lingua)
		{
			string TestoTradotto = "";	// la stringa tradotta
			try
			{
				// Relies on tblTraduzioni already being filled in the form's DataSet. Any failure
				// here, including a null form, returns Lingua.
				DataView DV = new DataView(_frmMainSe.DS.Tables["tblTraduzioni"]);
				DV.RowFilter = "IDLingua=" + IDLingua.ToString();

				// Exactly one match is required. A missing ID or a duplicated ID both fall back to
				// Lingua.
				if (DV.Count == 1)
					TestoTradotto = DV[0]["Traduzione"].ToString();
				else
					TestoTradotto = Lingua;
			}
			catch
			{
				TestoTradotto = Lingua;
			}
			return TestoTradotto;
		}

		/// <summary>
		/// Carica la maschera delle traduzioni per la lingua corrente
		/// </summary>
		/// <param name="Lingua">La lingua corrente corrente.</param>
		public void CaricaTraduzioni(string Lingua)
		{
			// Lingua becomes a column name inside the SQL text, so only letters, digits and
			// underscores are accepted. Anything else leaves the table untouched.
			if (Lingua == null || !System.Text.RegularExpressions.Regex.IsMatch(Lingua, "^[A-Za-z0-9_]+$"))
			{
				return;
			}
			string Sql = "SELECT IDLingua,tblTraduzioni." + Lingua + " AS Traduzione FROM tblTraduzioni";
			System.Data.OleDb.OleDbDataAdapter MyDataAdapter = new System.Data.OleDb.OleDbDataAdapter(Sql, _frmMainSe.GblConn);
			try
			{
				// The rows of an earlier language are cleared before the table is filled. Errors
				// are swallowed, so callers cannot tell whether loading worked.
				_frmMainSe.DS.tblTraduzioni.Clear();
				MyDataAdapter.Fill(_frmMainSe.DS,"tblTraduzioni");
			}
			catch
			{
				// Nessun Azione
			}
			finally
			{
				MyDataAdapter.Dispose();
			}
		}
		#endregion
	}
}
