// Sta al posto di System.Data.OleDb.OleDbParameter, OleDbParameterCollection e OleDbType: come in
// OLE DB i parametri si legano per posizione ('?' o '@nome' nel testo SQL), non per nome.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>I tipi che il codice usa, con i valori di OLE DB.</summary>
	public enum OleDbType
	{
		/// <summary>
		/// Only four members of OleDbType exist in this stub, with the same numbers as in OLE DB.
		/// </summary>
		Integer = 3,
		Date = 7,
		VarChar = 200,
		VarWChar = 202
	}

	public sealed class OleDbParameter : DbParameter
	{
		private string _name = "";
		private string _sourceColumn = "";
		private object _value;
		private DbType _dbType = DbType.String;
		private OleDbType _oleDbType = OleDbType.VarWChar;
		private bool _typeSet;

		public OleDbParameter() { }

		public OleDbParameter(string name, object value)
		{
			_name = name;
			_value = value;
		}

		public OleDbParameter(string name, OleDbType dataType)
		{
			_name = name;
			OleDbType = dataType;
		}

		public OleDbParameter(string name, OleDbType dataType, int size)
			: this(name, dataType)
		{
			Size = size;
		}

		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
			: this(name, dataType, size)
		{
			_sourceColumn = srcColumn;
		}

		public OleDbType OleDbType
		{
			get { return _oleDbType; }
			set
			{
				_oleDbType = value;
				_typeSet = true;
				switch (value)
				{
					case OleDbType.Integer: _dbType = DbType.Int32; break;
					case OleDbType.Date: _dbType = DbType.DateTime; break;
					case OleDbType.VarChar: _dbType = DbType.AnsiString; break;
					default: _dbType = DbType.String; break;
				}
			}
		}

		public override DbType DbType
		{
			get { return _dbType; }
			// Setting DbType leaves OleDbType as it was, unlike OleDbParameter, where setting one
			// also sets the other.
			set { _dbType = value; _typeSet = true; }
		}

		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get { return _name; } set { _name = value ?? ""; } }
		public override int Size { get; set; }
		public override string SourceColumn { get { return _sourceColumn; } set { _sourceColumn = value ?? ""; } }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get { return _value; } set { _value = value; } }

		public override void ResetDbType()
		{
			_dbType = DbType.String;
			_oleDbType = OleDbType.VarWChar;
			_typeSet = false;
		}

		/// <summary>
		/// Il valore come lo riceve SQLite: una data data come testo (Jet converte il testo in data
		/// secondo la cultura corrente) diventa data; le date si scrivono "yyyy-MM-dd HH:mm:ss".
		/// </summary>
		internal object SqliteValue()
		{
			object v = _value;
			if (v == null || v == DBNull.Value) return DBNull.Value;
			if (_typeSet && _dbType == DbType.DateTime && v is string)
				v = DateTime.Parse((string)v, System.Globalization.CultureInfo.CurrentCulture);
			if (v is DateTime) return JetSql.DateText((DateTime)v);
			if (v is bool) return (bool)v ? -1 : 0;
			return v;
		}
	}

	public sealed class OleDbParameterCollection : DbParameterCollection
	{
		private readonly List<OleDbParameter> _list = new List<OleDbParameter>();

		internal OleDbParameterCollection() { }

		public new OleDbParameter this[int index]
		{
			get { return _list[index]; }
			set { _list[index] = value; }
		}

		public new OleDbParameter this[string parameterName]
		{
			get { return _list[IndexOf(parameterName)]; }
			set { _list[IndexOf(parameterName)] = value; }
		}

		public OleDbParameter Add(OleDbParameter value)
		{
			_list.Add(value);
			return value;
		}

		public OleDbParameter Add(string parameterName, OleDbType oleDbType)
		{
			return Add(new OleDbParameter(parameterName, oleDbType));
		}

		public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size)
		{
			return Add(new OleDbParameter(parameterName, oleDbType, size));
		}

		public OleDbParameter AddWithValue(string parameterName, object value)
		{
			return Add(new OleDbParameter(parameterName, value));
		}

		/// <summary>
		/// A null, or a parameter already held by another collection, is added here without
		/// complaint, whereas OleDbParameterCollection throws ArgumentNullException or
		/// ArgumentException.
		/// </summary>
		public override int Add(object value)
		{
			_list.Add((OleDbParameter)value);
			return _list.Count - 1;
		}

		public override void AddRange(Array values)
		{
			foreach (object o in values) Add(o);
		}

		public override void Clear() { _list.Clear(); }
		public override bool Contains(object value) { return _list.Contains(value as OleDbParameter); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)_list).CopyTo(array, index); }
		public override int Count { get { return _list.Count; } }
		public override IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
		public override int IndexOf(object value) { return _list.IndexOf(value as OleDbParameter); }

		public override int IndexOf(string parameterName)
		{
			for (int i = 0; i < _list.Count; i++)
				if (string.Equals(_list[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)) return i;
			return -1;
		}

		public override void Insert(int index, object value) { _list.Insert(index, (OleDbParameter)value); }
		public override bool IsFixedSize { get { return false; } }
		public override bool IsReadOnly { get { return false; } }
		public override bool IsSynchronized { get { return false; } }
		public override void Remove(object value) { _list.Remove((OleDbParameter)value); }
		public override void RemoveAt(int index) { _list.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { _list.RemoveAt(IndexOf(parameterName)); }
		public override object SyncRoot { get { return _list; } }
		protected override DbParameter GetParameter(int index) { return _list[index]; }
		protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
		protected override void SetParameter(int index, DbParameter value) { _list[index] = (OleDbParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { _list[IndexOf(parameterName)] = (OleDbParameter)value; }
	}
}
