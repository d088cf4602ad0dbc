// Parte dello stand-in di System.Data.OleDb (Jet su SQLite): traduce le sole forme Jet che SQLite
// non ha e che il codice usa. Il testo SQL del codice resta com'e'; qui si riscrive al volo:
//   delete * from            -> delete from
//   update t set t.c = ...   -> update t set c = ...   (SQLite non vuole il nome della tabella nel SET)
//   a & b                    -> a || b
//   [select ...]. AS x       -> (select ...) AS x
//   [tabella.colonna]        -> [tabella].[colonna]
//   @@IDENTITY               -> last_insert_rowid()
//   ? e @nome                -> parametri legati per posizione
//   Left( / Right(           -> JetLeft( / JetRight(   (LEFT e RIGHT in SQLite sono parole chiave)
//   alter table t alter column c text(n)  -> niente (SQLite accetta testo di ogni lunghezza);
//                                            si verifica solo che la colonna ci sia
//   alter table t add a ..., b ...        -> un ALTER per colonna
// Le funzioni Jet Left, Right, Mid, Day, Month, Year, Now sono funzioni SQLite registrate qui;
// IIf e Trim SQLite le ha gia'.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	internal static class JetSql
	{
		private const RegexOptions IC = RegexOptions.IgnoreCase | RegexOptions.Singleline;
		private const string Name = @"(\[[^\]]+\]|[^\s\[(,]+)";

		/// <summary>Le istruzioni SQLite per il testo Jet; placeholders = numero dei parametri (@__jetN).</summary>
		public static string[] Translate(string sql, out int placeholders)
		{
			placeholders = 0;
			Match m = Regex.Match(sql, @"^\s*alter\s+table\s+" + Name + @"\s+alter\s+column\s+" + Name, IC);
			if (m.Success)
				return new string[] { "SELECT " + m.Groups[2].Value + " FROM " + m.Groups[1].Value + " WHERE 0" };
			m = Regex.Match(sql, @"^\s*alter\s+table\s+" + Name + @"\s+add\s+(?:column\s+)?(.*)$", IC);
			if (m.Success)
			{
				List<string> cols = SplitTop(m.Groups[2].Value);
				if (cols.Count > 1)
				{
					string[] res = new string[cols.Count];
					for (int i = 0; i < cols.Count; i++)
						res[i] = "ALTER TABLE " + m.Groups[1].Value + " ADD COLUMN " + cols[i].Trim();
					return res;
				}
			}
			m = Regex.Match(sql, @"^\s*update\s+" + Name + @"\s+set\b", IC);
			if (m.Success)
				sql = Regex.Replace(sql, @"(\bset\s+|,\s*)" + Regex.Escape(m.Groups[1].Value) + @"\.", "$1", IC);
			string s = Regex.Replace(sql, @"^(\s*delete)\s+\*\s+(from\b)", "$1 $2", IC);
			return new string[] { Rewrite(s, ref placeholders) };
		}

		/// <summary>Divide sulle virgole che non stanno tra parentesi, parentesi quadre o apici.</summary>
		private static List<string> SplitTop(string s)
		{
			List<string> parts = new List<string>();
			int depth = 0, start = 0;
			bool quote = false, bracket = false;
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (quote) { if (c == '\'') quote = false; continue; }
				if (bracket) { if (c == ']') bracket = false; continue; }
				if (c == '\'') quote = true;
				else if (c == '[') bracket = true;
				else if (c == '(') depth++;
				else if (c == ')') depth--;
				else if (c == ',' && depth == 0) { parts.Add(s.Substring(start, i - start)); start = i + 1; }
			}
			parts.Add(s.Substring(start));
			return parts;
		}

		private static string Rewrite(string s, ref int n)
		{
			StringBuilder sb = new StringBuilder(s.Length + 16);
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				if (c == '\'' || c == '"')
				{
					// letterale: copiato cosi' com'e' (l'apice doppio vale come apice)
					int j = i + 1;
					while (j < s.Length)
					{
						if (s[j] == c)
						{
							if (j + 1 < s.Length && s[j + 1] == c) { j += 2; continue; }
							break;
						}
						j++;
					}
					int end = Math.Min(j + 1, s.Length);
					sb.Append(s, i, end - i);
					i = end;
					continue;
				}
				if (c == '[')
				{
					int depth = 1, j = i + 1;
					for (; j < s.Length; j++)
					{
						if (s[j] == '[') depth++;
						else if (s[j] == ']' && --depth == 0) break;
					}
					string inner = s.Substring(i + 1, Math.Min(j, s.Length) - i - 1);
					if (j + 1 < s.Length && s[j + 1] == '.' && Regex.IsMatch(inner, @"^\s*select\b", IC))
					{
						sb.Append('(').Append(Rewrite(inner, ref n)).Append(')');
						i = j + 2;
						continue;
					}
					sb.Append('[').Append(inner.Replace(".", "].[")).Append(']');
					i = j + 1;
					continue;
				}
				if (c == '&') { sb.Append("||"); i++; continue; }
				if (c == '?') { sb.Append("@__jet").Append(n++); i++; continue; }
				if (c == '@')
				{
					if (string.Compare(s, i, "@@IDENTITY", 0, 10, StringComparison.OrdinalIgnoreCase) == 0)
					{
						sb.Append("last_insert_rowid()");
						i += 10;
						continue;
					}
					int j = i + 1;
					while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
					if (j > i + 1) { sb.Append("@__jet").Append(n++); i = j; continue; }
				}
				if (char.IsLetter(c) || c == '_')
				{
					int j = i;
					while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
					string w = s.Substring(i, j - i);
					int k = j;
					while (k < s.Length && char.IsWhiteSpace(s[k])) k++;
					bool call = k < s.Length && s[k] == '(' && (i == 0 || s[i - 1] != '.');
					if (call && (w.Equals("left", StringComparison.OrdinalIgnoreCase) || w.Equals("right", StringComparison.OrdinalIgnoreCase)))
						sb.Append("Jet");
					sb.Append(w);
					i = j;
					continue;
				}
				sb.Append(c);
				i++;
			}
			return sb.ToString();
		}

		// ---- date come le scrive e le legge Jet ----

		public static string DateText(DateTime d)
		{
			return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		private static readonly string[] IsoFormats = {
			"yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyyMMddHHmmss", "yyyyMMdd" };

		/// <summary>Una data scritta come testo (formato ISO, della cultura invariante o di quella corrente).</summary>
		public static object ToDate(object v)
		{
			if (v == null || v == DBNull.Value || v is DateTime) return v;
			string s = Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
			DateTime d;
			if (DateTime.TryParseExact(s, IsoFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
			if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
			if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
			throw new OleDbException("Data type mismatch in criteria expression.");
		}

		// ---- funzioni Jet ----

		private static bool _registered;

		public static void RegisterFunctions()
		{
			if (_registered) return;
			_registered = true;
			SqliteFunction.RegisterFunction(typeof(JetLeft));
			SqliteFunction.RegisterFunction(typeof(JetRight));
			SqliteFunction.RegisterFunction(typeof(JetMid));
			SqliteFunction.RegisterFunction(typeof(JetDay));
			SqliteFunction.RegisterFunction(typeof(JetMonth));
			SqliteFunction.RegisterFunction(typeof(JetYear));
			SqliteFunction.RegisterFunction(typeof(JetNow));
		}

		internal static string Text(object v)
		{
			if (v == null || v == DBNull.Value) return null;
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		internal static object DatePart(object v, int part)
		{
			object d = ToDate(v);
			if (d == null || d == DBNull.Value) return null;
			DateTime dt = (DateTime)d;
			return part == 0 ? dt.Day : part == 1 ? dt.Month : dt.Year;
		}
	}

	/// <summary>Una funzione Jet: un errore (argomento non valido) da' NULL, senza uscire dal callback di SQLite.</summary>
	internal abstract class JetFunction : SqliteFunction
	{
		public sealed override object Invoke(object[] args)
		{
			try { return Call(args); }
			catch (Exception) { return null; }
		}

		protected abstract object Call(object[] args);
	}

	[SqliteFunction(Name = "JetLeft", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal sealed class JetLeft : JetFunction
	{
		protected override object Call(object[] args)
		{
			string s = JetSql.Text(args[0]);
			if (s == null) return null;
			int n = Convert.ToInt32(args[1]);
			return n >= s.Length ? s : s.Substring(0, n);
		}
	}

	[SqliteFunction(Name = "JetRight", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal sealed class JetRight : JetFunction
	{
		protected override object Call(object[] args)
		{
			string s = JetSql.Text(args[0]);
			if (s == null) return null;
			int n = Convert.ToInt32(args[1]);
			return n >= s.Length ? s : s.Substring(s.Length - n);
		}
	}

	[SqliteFunction(Name = "Mid", Arguments = -1, FuncType = FunctionType.Scalar)]
	internal sealed class JetMid : JetFunction
	{
		protected override object Call(object[] args)
		{
			string s = JetSql.Text(args[0]);
			if (s == null) return null;
			int start = Convert.ToInt32(args[1]) - 1;
			if (start >= s.Length) return "";
			int len = args.Length > 2 ? Convert.ToInt32(args[2]) : s.Length - start;
			return s.Substring(start, Math.Min(len, s.Length - start));
		}
	}

	[SqliteFunction(Name = "Day", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class JetDay : JetFunction
	{
		protected override object Call(object[] args) { return JetSql.DatePart(args[0], 0); }
	}

	[SqliteFunction(Name = "Month", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class JetMonth : JetFunction
	{
		protected override object Call(object[] args) { return JetSql.DatePart(args[0], 1); }
	}

	[SqliteFunction(Name = "Year", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class JetYear : JetFunction
	{
		protected override object Call(object[] args) { return JetSql.DatePart(args[0], 2); }
	}

	[SqliteFunction(Name = "Now", Arguments = 0, FuncType = FunctionType.Scalar)]
	internal sealed class JetNow : JetFunction
	{
		protected override object Call(object[] args) { return JetSql.DateText(DateTime.Now); }
	}
}
