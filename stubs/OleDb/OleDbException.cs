// Sta al posto di System.Data.OleDb.OleDbException: l'errore che il database (qui SQLite) rende,
// con il suo messaggio.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
	[Serializable]
	public sealed class OleDbException : DbException
	{
		internal OleDbException(string message) : base(message) { }

		/// <summary>L'errore di SQLite, col solo testo del motivo (SQLite vi premette "SQLite error").</summary>
		internal OleDbException(string message, Exception inner) : base(Reason(message), inner) { }

		private static string Reason(string message)
		{
			const string head = "SQLite error";
			if (message != null && message.StartsWith(head) && message.Length > head.Length)
				return message.Substring(head.Length).Trim();
			return message;
		}
	}
}
