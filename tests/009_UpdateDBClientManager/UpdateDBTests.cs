using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
	/// <summary>
	/// UpdateDBClientManager (009) upgrades ClientManager's database (basedati.mdb, a SQLite file through
	/// the OleDb stand-in) from the update database UpdDB.mdb, run from car/clientmanager/updatedb/ with
	/// its .config, in a sandbox copy of car/clientmanager.
	/// </summary>
	public class UpdateDBTests
	{
		private static string Exe(string dir) { return Path.Combine(dir, "updatedb", "UpdateDBClientManager.exe"); }

		/// <summary>A sandbox copy of car/clientmanager whose two databases are made afresh from their SQL.</summary>
		private static string SandboxWithFreshDatabases()
		{
			string dir = Support.Sandbox("car/clientmanager");
			foreach (string[] db in new[] {
				new[] { "basedati.mdb", "002_PelmeLin/db/basedati.sql" },
				new[] { "UpdDB.mdb", "009_UpdateDBClientManager/db/UpdDB.sql" } })
			{
				File.Delete(Path.Combine(dir, db[0]));
				Sql(Path.Combine(dir, db[0]), File.ReadAllText(Path.Combine(Support.Root, db[1])));
			}
			return dir;
		}

		/// <summary>Runs a query on a SQLite file with the sqlite3 command line; rows on lines, columns split by '|'.</summary>
		private static string Sql(string db, string query)
		{
			var psi = new ProcessStartInfo("sqlite3", "\"" + db + "\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
			using (var p = Process.Start(psi))
			{
				p.StandardInput.Write(query);
				p.StandardInput.Close();
				string err = p.StandardError.ReadToEnd();
				string o = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Assert.True(p.ExitCode == 0, err);
				return o.Trim().Replace("\r", "");
			}
		}

		/// <summary>Runs the program's Main in this process, in a domain that reads its .config, with cwd
		/// updatedb/; gives back the texts of the message boxes it showed (each closed at once).</summary>
		private static string RunInProcess(string dir)
		{
			string upd = Path.Combine(dir, "updatedb");
			var setup = new AppDomainSetup
			{
				ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
				ConfigurationFile = Exe(dir) + ".config"
			};
			AppDomain dom = AppDomain.CreateDomain("updatedb-" + Guid.NewGuid().ToString("N"), null, setup);
			string old = Environment.CurrentDirectory;
			try
			{
				Environment.CurrentDirectory = upd;
				var runner = (MainRunner)dom.CreateInstanceAndUnwrap(typeof(MainRunner).Assembly.FullName, typeof(MainRunner).FullName);
				return runner.Run(Exe(dir));
			}
			finally
			{
				Environment.CurrentDirectory = old;
				AppDomain.Unload(dom);
			}
		}

		public class MainRunner : MarshalByRefObject
		{
			public string Run(string exe)
			{
				MethodInfo main = Assembly.LoadFrom(exe).EntryPoint;
				return Support.Dialogs(() => main.Invoke(null, null));
			}
		}

		[Fact]
		public void Upgrade_AppliesEveryPhase_AndSecondRunFindsThemDone()
		{
			string dir = SandboxWithFreshDatabases();
			try
			{
				string db = Path.Combine(dir, "basedati.mdb");
				// An older database: no tblTipoDato.idTraduzione and no qryTipoDato yet (Fase 1 adds them).
				Sql(db, "DROP VIEW qryTipoDato; ALTER TABLE tblTipoDato DROP COLUMN idTraduzione;");

				var r = Support.Run(Exe(dir), "", Path.Combine(dir, "updatedb"), 30000);
				Assert.True(r.ExitCode == 0, r.Output);

				// Backup of the database as it was, in Pathbck (./ = updatedb/).
				Assert.Equal("0", Sql(Path.Combine(dir, "updatedb", "basedati.mdb"), "SELECT count(*) FROM sqlite_master WHERE name IN ('infoDB','qryTipoDato');"));
				// Fase 1: column and view, read through the translations of the new rows (Fasi 3 and 6).
				Assert.Equal("9|Quantita refrigerante\n21|Pressione pneumatici\n22|Temperatura liquido di raffreddamento",
					Sql(db, "SELECT IDTipoDato, Dato FROM qryTipoDato WHERE LCID = 1040 AND IDTipoDato >= 9 ORDER BY 1;"));
				// Fase 3: only IDs above 20 are added.
				Assert.Equal("21|Pressione pneumatici|114\n22|Temperatura liquido|115", Sql(db, "SELECT * FROM tblTipoDato WHERE IDTipoDato > 9 ORDER BY 1;"));
				// Fase 4: missing units are added, the existing ones are left as they are.
				Assert.Equal("3|rpm\n8|bar\n9|kPa", Sql(db, "SELECT * FROM tblTipoUnitaMisura WHERE IDTipoUnitaMisura IN (3,8,9) ORDER BY 1;"));
				// Fase 5: test types above 99.
				Assert.Equal("100|Prova freni|4|1|112\n101|Prova fari|4|2|113", Sql(db, "SELECT * FROM tblTipoProva WHERE IDTipoProva > 99 ORDER BY 1;"));
				// Fase 6: only Italian translations above 111.
				Assert.Equal("112|1040\n113|1040\n114|1040\n115|1040", Sql(db, "SELECT IDTraduzione, LCID FROM tblTraduzioni WHERE IDTraduzione > 111 ORDER BY 1;"));
				// Fase 7: infoDB with the native and the configured version, dated today.
				Assert.Equal("2100|2200|" + DateTime.Now.ToString("yyyy-MM-dd"), Sql(db, "SELECT VersioneNativa, VersioneAttuale, substr(dataAggiornamento,1,10) FROM infoDB;"));
				// Fase 8: each model value meets its column (CodiceMotore = codice_motore, Silhouette = linea);
				// a vehicle with no matching model keeps its variant and loses its Pathid.
				Assert.Equal("1|PUNTO 1.2 8V 60CV|P-0001\n2|GOLF IV 1.9 TDI 90CV|P-0002\n3|VARIANTE LIBERA|",
					Sql(db, "SELECT idVeicolo, VarianteVeicolo, pathid FROM tblVeicoli ORDER BY 1;"));
				// Fasi 9-11: the culture columns and their texts; countries are updated, never added.
				Assert.Equal("1|Italia|Italien|Италия|", Sql(db, "SELECT IDNazione, [it-IT], [de-DE], [ru-RU], [tr-TR] FROM tblNazioni WHERE IDNazione = 1;"));
				Assert.Equal("7", Sql(db, "SELECT count(*) FROM tblNazioni;"));

				// Second run: infoDB and the culture columns are there; the vehicles are not remapped again.
				Sql(db, "UPDATE tblVeicoli SET pathid = 'MANUALE' WHERE idVeicolo = 3; UPDATE tblNazioni SET [de-DE] = '' WHERE IDNazione = 2;");
				r = Support.Run(Exe(dir), "", Path.Combine(dir, "updatedb"), 30000);
				Assert.True(r.ExitCode == 0, r.Output);
				Assert.Equal("1|MANUALE|Deutschland", Sql(db, "SELECT count(*) FROM infoDB; SELECT pathid FROM tblVeicoli WHERE idVeicolo = 3; SELECT [de-DE] FROM tblNazioni WHERE IDNazione = 2;").Replace("\n", "|"));
			}
			finally { Directory.Delete(dir, true); }
		}

		[Fact]
		public void MissingDatabase_ShowsItsMessageAndTouchesNothing()
		{
			string dir = SandboxWithFreshDatabases();
			try
			{
				File.Delete(Path.Combine(dir, "basedati.mdb"));
				string upd = Path.Combine(dir, "UpdDB.mdb");
				DateTime stamp = File.GetLastWriteTimeUtc(upd);

				string shown = RunInProcess(dir);

				Assert.Contains("Database non trovato - aggiornamento non riuscito", shown);
				Assert.False(File.Exists(Path.Combine(dir, "basedati.mdb")));
				Assert.False(File.Exists(Path.Combine(dir, "updatedb", "basedati.mdb")));
				Assert.Equal(stamp, File.GetLastWriteTimeUtc(upd));
			}
			finally { Directory.Delete(dir, true); }
		}

		[Fact]
		public void FailingPhase_ShowsFaseAndKeepsWhatWasDoneBefore()
		{
			string dir = SandboxWithFreshDatabases();
			try
			{
				string db = Path.Combine(dir, "basedati.mdb");
				Sql(Path.Combine(dir, "UpdDB.mdb"), "DROP TABLE tblNewAuto;");

				string shown = RunInProcess(dir);

				Assert.Contains("Fase 8 - ", shown);
				Assert.Contains("tblNewAuto", shown);
				// Fase 7 stays done; nothing after Fase 8 ran (no culture columns).
				Assert.Equal("1", Sql(db, "SELECT count(*) FROM infoDB;"));
				Assert.Equal("0", Sql(db, "SELECT count(*) FROM pragma_table_info('tblNazioni') WHERE name = 'it-IT';"));
			}
			finally { Directory.Delete(dir, true); }
		}
	}
}
