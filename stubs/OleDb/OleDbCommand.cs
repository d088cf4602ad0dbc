// Sta al posto di System.Data.OleDb.OleDbCommand: il testo SQL del codice (Jet) passa per
// JetSql.Translate e gira su SQLite; i parametri si legano per posizione.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : DbCommand
	{
		private string _commandText = "";
		private OleDbConnection _connection;
		private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

		public OleDbCommand() { }

		public OleDbCommand(string cmdText)
		{
			_commandText = cmdText ?? "";
		}

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			_commandText = cmdText ?? "";
			_connection = connection;
		}

		public override string CommandText
		{
			get { return _commandText; }
			set { _commandText = value ?? ""; }
		}

		public new OleDbConnection Connection
		{
			get { return _connection; }
			set { _connection = value; }
		}

		public new OleDbParameterCollection Parameters
		{
			get { return _parameters; }
		}

		public override int CommandTimeout { get; set; } = 30;
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		protected override DbConnection DbConnection
		{
			get { return _connection; }
			set { _connection = (OleDbConnection)value; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return _parameters; }
		}

		/// <summary>
		/// The transaction set here is stored but never handed to the SQLite commands, unlike
		/// OleDbCommand, which runs under the transaction it is given.
		/// </summary>
		protected override DbTransaction DbTransaction { get; set; }

		/// <summary>
		/// Cancel and Prepare do nothing in this stub, whereas OleDbCommand passes them on to the
		/// provider.
		/// </summary>
		public override void Cancel() { }
		public override void Prepare() { }

		protected override DbParameter CreateDbParameter()
		{
			return new OleDbParameter();
		}

		/// <summary>Le istruzioni SQLite per il testo dato, con i parametri legati per posizione.</summary>
		private SqliteCommand[] Build()
		{
			if (_connection == null)
				throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
			SqliteConnection conn = _connection.Sqlite;
			int placeholders;
			string[] statements = JetSql.Translate(_commandText, out placeholders);
			if (placeholders > _parameters.Count)
				throw new OleDbException("No value given for one or more required parameters.");
			SqliteCommand[] cmds = new SqliteCommand[statements.Length];
			for (int s = 0; s < statements.Length; s++)
			{
				SqliteCommand c = new SqliteCommand(statements[s], conn);
				c.CommandTimeout = CommandTimeout;
				// Ogni segnaposto e' diventato @__jetN: N e' la sua posizione nel testo Jet.
				foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(statements[s], @"@__jet(\d+)\b"))
				{
					int n = int.Parse(m.Groups[1].Value);
					if (!c.Parameters.Contains(m.Value))
						c.Parameters.Add(new SqliteParameter(m.Value, _parameters[n].SqliteValue()));
				}
				cmds[s] = c;
			}
			return cmds;
		}

		public override int ExecuteNonQuery()
		{
			SqliteCommand[] cmds = Build();
			int n = 0;
			SqliteTransaction tr = null;
			try
			{
				// Un'istruzione Jet divisa in piu' istruzioni SQLite (ALTER TABLE ... ADD a, b, ...)
				// riesce o fallisce per intero.
				if (cmds.Length > 1) tr = cmds[0].Connection.BeginTransaction();
				foreach (SqliteCommand c in cmds)
				{
					n += c.ExecuteNonQuery();
				}
				if (tr != null) tr.Commit();
			}
			catch (SqliteException e)
			{
				if (tr != null) tr.Rollback();
				throw new OleDbException(e.Message, e);
			}
			finally
			{
				foreach (SqliteCommand c in cmds) c.Dispose();
			}
			return n;
		}

		public new OleDbDataReader ExecuteReader()
		{
			return (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default);
		}

		public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			return (OleDbDataReader)ExecuteDbDataReader(behavior);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			SqliteCommand[] cmds = Build();
			SqliteCommand c = cmds[cmds.Length - 1];
			try
			{
				for (int i = 0; i < cmds.Length - 1; i++) cmds[i].ExecuteNonQuery();
				return new OleDbDataReader(c, c.ExecuteReader(behavior & ~CommandBehavior.CloseConnection),
					(behavior & CommandBehavior.CloseConnection) != 0 ? _connection : null);
			}
			catch (SqliteException e)
			{
				c.Dispose();
				throw new OleDbException(e.Message, e);
			}
		}

		/// <summary>Prima colonna della prima riga, null se non ci sono righe (come OLE DB).</summary>
		public override object ExecuteScalar()
		{
			using (OleDbDataReader r = ExecuteReader())
			{
				if (r.FieldCount > 0 && r.Read()) return r.GetValue(0);
				return null;
			}
		}
	}
}
