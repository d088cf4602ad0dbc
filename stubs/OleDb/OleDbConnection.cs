// Sta al posto di System.Data.OleDb.OleDbConnection (provider Jet/Access, che Mono non implementa):
// il file che "Data Source" nomina e' un database SQLite, aperto con Mono.Data.Sqlite.
// Provider, Password, Jet OLEDB:Database Password e le altre chiavi sono accettate e ignorate.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : DbConnection
	{
		private string _connectionString = "";
		private SqliteConnection _sqlite;

		public OleDbConnection() { }

		public OleDbConnection(string connectionString)
		{
			_connectionString = connectionString;
		}

		public override string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>Il file indicato da "Data Source" (chiavi separate da ';', maiuscole indifferenti).</summary>
		public override string DataSource
		{
			get
			{
				foreach (string part in (_connectionString ?? "").Split(';'))
				{
					int eq = part.IndexOf('=');
					if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
						return part.Substring(eq + 1).Trim().Trim('"');
				}
				return "";
			}
		}

		public override string Database { get { return ""; } }
		public override string ServerVersion { get { return "04.00.0000"; } }

		public override ConnectionState State
		{
			get { return _sqlite == null ? ConnectionState.Closed : _sqlite.State; }
		}

		internal SqliteConnection Sqlite
		{
			get
			{
				if (State != ConnectionState.Open)
					throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
				return _sqlite;
			}
		}

		public override void Open()
		{
			if (State == ConnectionState.Open)
				throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
			string file = DataSource;
			// Jet non crea il file: un database mancante e' un errore, come per l'mdb.
			if (file == "" || !File.Exists(file))
				throw new OleDbException("Could not find file '" + Path.GetFullPath(file == "" ? "." : file) + "'.");
			JetSql.RegisterFunctions();
			_sqlite = new SqliteConnection("Data Source=" + file + ";Version=3;");
			try { _sqlite.Open(); }
			catch (SqliteException e) { _sqlite = null; throw new OleDbException(e.Message, e); }
		}

		public override void Close()
		{
			if (_sqlite != null)
			{
				_sqlite.Close();
				_sqlite.Dispose();
				_sqlite = null;
			}
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return Sqlite.BeginTransaction();
		}

		protected override DbCommand CreateDbCommand()
		{
			return new OleDbCommand("", this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}
	}
}
