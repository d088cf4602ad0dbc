// Sta al posto di System.Data.OleDb.OleDbDataReader: legge le righe di SQLite e rende i valori con
// i tipi di Jet (interi a 32 bit, date, Si/No), dal tipo dichiarato della colonna.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbDataReader : DbDataReader
	{
		private readonly SqliteCommand _command;
		private readonly SqliteDataReader _reader;
		private readonly OleDbConnection _closeConnection;
		private Type[] _types;

		internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader, OleDbConnection closeConnection)
		{
			_command = command;
			_reader = reader;
			_closeConnection = closeConnection;
		}

		public override int Depth { get { return 0; } }
		public override int FieldCount { get { return _reader.FieldCount; } }
		public override bool HasRows { get { return _reader.HasRows; } }
		public override bool IsClosed { get { return _reader.IsClosed; } }
		public override int RecordsAffected { get { return _reader.RecordsAffected; } }

		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

		public override bool Read()
		{
			try { return _reader.Read(); }
			catch (SqliteException e) { throw new OleDbException(e.Message, e); }
		}

		public override bool NextResult()
		{
			_types = null;
			return _reader.NextResult();
		}

		public override void Close()
		{
			if (_reader.IsClosed) return;
			_reader.Close();
			_command.Dispose();
			if (_closeConnection != null) _closeConnection.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}

		public override string GetName(int ordinal) { return _reader.GetName(ordinal); }

		public override int GetOrdinal(string name)
		{
			for (int i = 0; i < FieldCount; i++)
				if (string.Equals(GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
			throw new IndexOutOfRangeException(name);
		}

		public override string GetDataTypeName(int ordinal) { return _reader.GetDataTypeName(ordinal); }

		/// <summary>
		/// Il tipo Jet della colonna dal suo tipo dichiarato; senza tipo dichiarato (espressioni) quello
		/// del valore, con gli interi a 32 bit (Jet non ha interi a 64 bit: Count() e' un Long).
		/// </summary>
		public override Type GetFieldType(int ordinal)
		{
			if (_types == null) _types = new Type[FieldCount];
			if (_types[ordinal] != null) return _types[ordinal];
			string decl = (_reader.GetDataTypeName(ordinal) ?? "").ToUpperInvariant();
			int paren = decl.IndexOf('(');
			if (paren >= 0) decl = decl.Substring(0, paren);
			decl = decl.Trim();
			Type t;
			switch (decl)
			{
				case "INT": case "INTEGER": case "LONG": case "COUNTER": case "AUTOINCREMENT": case "BIGINT":
					t = typeof(int); break;
				case "SMALLINT": case "SHORT":
					t = typeof(short); break;
				case "BYTE": case "TINYINT":
					t = typeof(byte); break;
				case "BIT": case "YESNO": case "LOGICAL": case "BOOL": case "BOOLEAN":
					t = typeof(bool); break;
				case "DATETIME": case "DATE": case "TIME": case "TIMESTAMP":
					t = typeof(DateTime); break;
				case "DOUBLE": case "FLOAT": case "REAL": case "SINGLE": case "NUMBER":
					t = typeof(double); break;
				case "CURRENCY": case "MONEY": case "DECIMAL": case "NUMERIC":
					t = typeof(decimal); break;
				case "TEXT": case "VARCHAR": case "CHAR": case "MEMO": case "NVARCHAR": case "STRING": case "LONGTEXT":
					t = typeof(string); break;
				default:
					t = _reader.GetFieldType(ordinal);
					if (t == typeof(long)) t = typeof(int);
					else if (t == typeof(float)) t = typeof(double);
					break;
			}
			_types[ordinal] = t;
			return t;
		}

		public override object GetValue(int ordinal)
		{
			if (_reader.IsDBNull(ordinal)) return DBNull.Value;
			Type t = GetFieldType(ordinal);
			object v;
			if (t == typeof(DateTime))
			{
				try { v = _reader.GetString(ordinal); }
				catch (InvalidCastException) { v = _reader.GetValue(ordinal); }
				return JetSql.ToDate(v);
			}
			v = _reader.GetValue(ordinal);
			if (v == null || v == DBNull.Value || t == typeof(object) || v.GetType() == t) return v;
			if (v is long && t == typeof(int) && ((long)v < int.MinValue || (long)v > int.MaxValue)) return v;
			try { return Convert.ChangeType(v, t, CultureInfo.InvariantCulture); }
			catch (FormatException) { return v; }
			catch (InvalidCastException) { return v; }
		}

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < n; i++) values[i] = GetValue(i);
			return n;
		}

		public override bool IsDBNull(int ordinal) { return _reader.IsDBNull(ordinal); }

		/// <summary>
		/// These getters convert whatever GetValue gives through Convert, so text or another
		/// numeric type is accepted, and GetString turns any value into text in the current
		/// culture. OleDbDataReader instead throws InvalidCastException when the column holds a
		/// different type.
		/// </summary>
		public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
		public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
		public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
		public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
		public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
		public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal), CultureInfo.CurrentCulture); }

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			return _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			return _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		public override DataTable GetSchemaTable() { return _reader.GetSchemaTable(); }

		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
	}
}
