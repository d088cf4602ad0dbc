using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Tests
{
	/// <summary>
	/// Runs ClientManager.exe's own Main, with the command line its users give, inside an
	/// AppDomain set up as the program's (its folder as ApplicationBase, its .config), and drives
	/// the forms it opens from a WinForms timer: each step waits for its form, fills controls and
	/// calls the handler a click would call. Modal dialogs (message boxes, frmMsg) are answered and
	/// their texts logged. Results come back as strings.
	/// </summary>
	public partial class ClientManagerDriver : MarshalByRefObject
	{
		private Assembly cm;
		private string dir;
		private List<Func<bool>> passi;
		private int passo;
		private bool occupato;
		private DateTime scadenza;
		/// <summary>Text of the button to press in the next modal dialog ("Yes", "No", "OK").</summary>
		public string Risposta = "Yes";
		private readonly StringBuilder log = new StringBuilder();

		public string Log { get { return log.ToString(); } }

		/// <summary>Makes the domain for the ClientManager folder dir and the driver in it.</summary>
		public static ClientManagerDriver Crea(string dir, out AppDomain dominio)
		{
			var setup = new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, "ClientManager.exe.config") };
			dominio = AppDomain.CreateDomain("cm-" + Guid.NewGuid().ToString("N"), null, setup);
			var d = (ClientManagerDriver)dominio.CreateInstanceFromAndUnwrap(typeof(ClientManagerDriver).Assembly.Location, typeof(ClientManagerDriver).FullName);
			d.Carica(dir);
			return d;
		}

		public void Carica(string cartella)
		{
			dir = cartella;
			Environment.CurrentDirectory = dir;
			cm = Assembly.LoadFrom(Path.Combine(dir, "ClientManager.exe"));
		}

		public override object InitializeLifetimeService() { return null; }

		#region Steps engine
		/// <summary>Runs Main(args) while the steps run one after the other; at most secondi.</summary>
		public void Esegui(string args, int secondi, params Func<bool>[] steps)
		{
			ConPassi(delegate
			{
				MethodInfo main = Tipo("PelmeLin.frmMainSe").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
				main.Invoke(null, new object[] { args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) });
			}, secondi, steps);
		}

		/// <summary>Runs the program (run) while the steps run one after the other; at most secondi.</summary>
		private void ConPassi(Action run, int secondi, Func<bool>[] steps)
		{
			passi = new List<Func<bool>>(steps);
			passo = 0;
			scadenza = DateTime.Now.AddSeconds(secondi);
			// Mono fires no timer again while its Tick runs, so a second timer answers the modal
			// dialogs that a step's handler opens.
			var t = new Timer { Interval = 150 };
			t.Tick += Tick;
			t.Start();
			var td = new Timer { Interval = 100 };
			td.Tick += TickDialoghi;
			td.Start();
			try
			{
				run();
			}
			catch (TargetInvocationException e)
			{
				log.Append("Main threw: ").Append(e.InnerException).Append('\n');
			}
			finally
			{
				t.Stop();
				t.Dispose();
				td.Stop();
				td.Dispose();
			}
			if (passo < passi.Count)
				log.Append("steps left: ").Append(passi.Count - passo).Append('\n');
		}

		private void TickDialoghi(object sender, EventArgs e)
		{
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				if (!f.Modal) continue;
				log.Append("dialog: ").Append(f.Text);
				Button scelto = null;
				foreach (Control c in Controlli(f))
				{
					log.Append(" | ").Append(c.Text);
					if (c is Button && c.Text.Replace("&", "").StartsWith(Risposta, StringComparison.OrdinalIgnoreCase))
						scelto = (Button)c;
				}
				foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
					if (fi.FieldType == typeof(string)) log.Append(" | ").Append(fi.GetValue(f));
				log.Append('\n');
				if (scelto != null) scelto.PerformClick(); else f.Close();
				return;
			}
		}

		private void Tick(object sender, EventArgs e)
		{
			if (occupato || passi == null) return;
			if (DateTime.Now > scadenza)
			{
				log.Append("timeout at step ").Append(passo).Append('\n');
				passo = passi.Count;
				ChiudiTutto();
				return;
			}
			if (passo >= passi.Count) return;
			occupato = true;
			try
			{
				if (passi[passo]()) passo++;
			}
			catch (Exception ex)
			{
				log.Append("step ").Append(passo).Append(" threw: ").Append(ex).Append('\n');
				passo = passi.Count;
				ChiudiTutto();
			}
			finally { occupato = false; }
		}

		private static IEnumerable<Control> Controlli(Control c)
		{
			foreach (Control x in c.Controls)
			{
				yield return x;
				foreach (Control y in Controlli(x)) yield return y;
			}
		}

		public void ChiudiTutto()
		{
			foreach (Form f in new ArrayList(Application.OpenForms)) f.Close();
		}
		#endregion

		#region Reflection helpers (used by the steps)
		public Type Tipo(string nome) { return cm.GetType(nome, true); }

		public Form Principale()
		{
			foreach (Form f in Application.OpenForms)
				if (f.GetType().Name == "frmMainSe") return f;
			return null;
		}

		/// <summary>The main form's child in field campo (ns, ai, fi, fc, fr, fv), once visible.</summary>
		public Form Figlio(string campo)
		{
			Form m = Principale();
			if (m == null) return null;
			Form f = (Form)Campo(m, campo);
			return (f != null && f.Visible) ? f : null;
		}

		public static object Campo(object o, string nome)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(nome, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (fi != null) return fi.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, nome);
		}

		public static void Scrivi(object form, string controllo, string testo)
		{
			((Control)Campo(form, controllo)).Text = testo;
		}

		/// <summary>Calls the private handler metodo(sender, EventArgs) or metodo(args...).</summary>
		public static object Chiama(object o, string metodo, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo mi = t.GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (mi == null) continue;
				if (args.Length == 0 && mi.GetParameters().Length == 2) args = new object[] { null, EventArgs.Empty };
				try { return mi.Invoke(o, args); }
				catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			}
			throw new MissingMethodException(o.GetType().Name, metodo);
		}
		#endregion

		#region Data through ClientManager's own classes
		public string Config(string chiave)
		{
			return System.Configuration.ConfigurationSettings.AppSettings[chiave];
		}

		private string Connessione()
		{
			string segreto = (string)Tipo("PelmeLin.frmMainSe").GetField("AppPathSecure", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			string cartella = Config("PathAppConn");
			if (string.IsNullOrEmpty(cartella)) cartella = dir + "/";
			return "Data Source=" + cartella + Config("AppConn") + segreto;
		}

		/// <summary>A new InputOutput on its own connection.</summary>
		public object IO()
		{
			return Activator.CreateInstance(Tipo("PelmeLin.InputOutput"), new object[] { Connessione(), "0" });
		}

		/// <summary>Rows of sql (InputOutput.Fill), each as "col=value;..." lines.</summary>
		public string Righe(string sql)
		{
			var ds = new DataSet();
			object io = IO();
			if (!(bool)Chiama(io, "Fill", ds, "t", sql, true))
				return "ERROR " + Tipo("PelmeLin.InputOutput").GetProperty("Errore").GetValue(io, null);
			var sb = new StringBuilder();
			foreach (DataRow r in ds.Tables["t"].Rows)
			{
				foreach (DataColumn c in ds.Tables["t"].Columns) sb.Append(c.ColumnName).Append('=').Append(r[c]).Append(';');
				sb.Append('\n');
			}
			return sb.Length == 0 ? "\n" : sb.ToString();
		}

		/// <summary>A new GlobalDs row of tabella, for ClientManager's own insert methods.</summary>
		public DataRow NuovaRiga(string tabella)
		{
			var ds = (DataSet)Activator.CreateInstance(Tipo("PelmeLin.DataS.GlobalDs"));
			return ds.Tables[tabella].NewRow();
		}

		/// <summary>
		/// Stores a vehicle (InserNewTarga) with the model data of the vehicle file, the plate and
		/// the intervention given, and writes it as the selected vehicle (vehicle file, status 0).
		/// </summary>
		public int VeicoloSelezionato(string targa, string pathid, int idIntervento)
		{
			Modello();
			object io = IO();
			DataRow r = NuovaRiga("tblVeicoli");
			Hashtable ht = (Hashtable)Chiama(io, "ReadVeicleFromXML");
			Chiama(io, "ConvertVeicleToDR", ht, r);
			r["Targa"] = targa;
			r["pathid"] = pathid;
			r["idIntervento"] = idIntervento;
			r["idCliente"] = 0;
			r["Nazione"] = 0;
			int id = (int)Chiama(io, "InserNewTarga", r);
			r["idVeicolo"] = id;
			Tipo("PelmeLin.InputOutput").GetProperty("Status").SetValue(io, Enum.Parse(Tipo("PelmeLin.InputOutput+StatusClassIO"), "Ok"), null);
			Chiama(io, "WriteFileVeicleXMLfromDR", r);
			return id;
		}

		/// <summary>Opens an intervention on the vehicle (InsertNewIntervent + AggiornaIntervento).</summary>
		public int Intervento(int idVeicolo)
		{
			object io = IO();
			DataRow r = NuovaRiga("tblInterventi");
			r["idveicolo"] = idVeicolo;
			r["km"] = "1000";
			r["stato"] = 1;
			int id = (int)Chiama(io, "InsertNewIntervent", r);
			Chiama(io, "AggiornaIntervento", idVeicolo.ToString(), id.ToString());
			return id;
		}

		public void Salva(string metodo, int idVeicolo, string file, int idIntervento)
		{
			Chiama(IO(), metodo, idVeicolo.ToString(), file, idIntervento.ToString());
		}

		public string Veicolo(string attributo)
		{
			var x = new XmlDocument();
			x.Load(Path.Combine(dir, Config("gblFileData")));
			return x.SelectSingleNode("root/vehicles").Attributes[attributo].Value;
		}

		public string Stato()
		{
			var x = new XmlDocument();
			x.Load(Path.Combine(dir, Config("gblFileStatus")));
			return x.SelectSingleNode("root").Attributes["id_err"].Value;
		}
		#endregion
	}
}
