/*
 * Upgrades a Jet/Access database in place, using a second "update" database in the same folder as
 * the source of reference data. Main reads its paths and switches from the application settings,
 * checks that the target file exists, optionally backs it up, then opens one connection to the
 * database being upgraded (MyConn1) and one to the update database (MyConn3). It then runs
 * numbered phases in a fixed order: schema probes and additions, column widening, copying missing
 * lookup rows, recording version information, relinking vehicles and filling the country
 * translation columns. A single try block wraps all phases, so the first failure stops the run and
 * reports which phase it reached; the form class itself only hosts this entry point.
 */
#region U S I N G

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;

#endregion

namespace UpdateDBClientManager
{
	/// <summary>
	/// Windows Forms class whose designer code only sets size, title and an empty Load handler; the
	/// upgrade work lives entirely in the static Main.
	/// </summary>
	public class frmUpdDBCLM : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer component container; stays null here because no components are added, and
		/// Dispose checks for that.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Appended to both connection strings in Main, so both databases are opened with the same
		/// password, the DbPassword setting.
		/// </summary>
		private static readonly string AppPathSecure = " Password=" + System.Configuration.ConfigurationSettings.AppSettings["DbPassword"] + ";Persist Security Info=False;";


		/// <summary>
		/// Builds the form through the designer method, which sets the caption and hooks the empty
		/// Load handler.
		/// </summary>
		public frmUpdDBCLM()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when called from Dispose(); a finalizer call
			// skips straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(402, 110);
			this.Name = "frmUpdDBCLM";
			this.Text = "Aggiorna DB client manager";
			this.Load += new System.EventHandler(this.frmUpdDBCLM_Load);

		}
		#endregion
		
		/// <summary>
		/// Empty Load handler wired up by InitializeComponent; no startup logic runs when the form
		/// loads.
		/// </summary>
		private void frmUpdDBCLM_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{				
            // Current phase label; each phase overwrites it so the catch at the end can prefix the
            // error message, for example "Fase 3 - <message>" for a failure while copying
            // tblTipoDato rows.
            string MyCmd = "";

            //Riporta i valori dell'eseguibile .config
            string PathDb = System.Configuration.ConfigurationSettings.AppSettings["PathDb"].ToString();
            // PathDb is joined by plain concatenation, so the setting must already end with a
            // directory separator for the file name to land inside that folder.
            string DBDati = PathDb+"basedati.mdb";

            // Backup folder, also joined by plain concatenation, so it needs a trailing separator
            // like PathDb.
            string bck =  System.Configuration.ConfigurationSettings.AppSettings["Pathbck"].ToString();
            string Dest = bck+"basedati.mdb";

            #region check file database

            // Without the target file nothing is opened or changed; the message is shown and Main
            // returns before any backup or connection.
            if(!File.Exists(DBDati))
            {
                System.Windows.Forms.MessageBox.Show("Database non trovato - aggiornamento non riuscito");
                return;
            }
            #endregion

            #region check eseguibile per BackUp database
            // The backup runs only when EseguiBck is exactly "1", and it happens before any schema
            // change, so the copy is the pre-upgrade state.
            if(System.Configuration.ConfigurationSettings.AppSettings["EseguiBck"].ToString()=="1")
            {
                // The overwrite flag replaces any earlier backup of the same name, so only the
                // most recent run's copy is kept.
                System.IO.File.Copy(DBDati,Dest,true);
            }
            #endregion

            //Tramite queste stringhe apro le connessioni con i database
            //La connessione 'cfd' al database da aggiornare, la connessione 'dfd' al database di aggiornamento

            string Cfd = "Data Source=" +  PathDb +System.Configuration.ConfigurationSettings.AppSettings["conn"].ToString();
            // ConnUpd points at the update database in the same PathDb folder; it follows the same
            // trailing-semicolon rule as conn.
            string Dfd = "Data Source=" +  PathDb +System.Configuration.ConfigurationSettings.AppSettings["ConnUpd"].ToString();

            // Both connections receive the same password suffix, so both files must share the
            // DbPassword setting.
            Cfd += AppPathSecure;
            Dfd += AppPathSecure;

            // MyConn1 is the database being upgraded; every write in the phases below goes through
            // commands on this connection.
            OleDbConnection MyConn1 = new OleDbConnection(Cfd); 
            // MyConn3 is the update database; it is only read from, through MyComm3 and its
            // readers.
            OleDbConnection MyConn3 = new OleDbConnection(Dfd); 

            // One try block covers all phases with no transaction, so a failure keeps every change
            // already executed and skips the rest.
            try
            {
                MyConn1.Open();
                MyConn3.Open();


                MyCmd = "Fase 1";


                //################################################################################################
                //Verifico la struttura del DB da aggiornare, se non è quello corretto per l'aggiornamento non lo 
                //modifico

                OleDbCommand MyComm1 = new OleDbCommand("", MyConn1); 
            
                // controllo se il database e' da aggiornare                                        
                bool p = false;
                // Probe for the idTraduzione column: the select throws when the column is missing,
                // and the empty catch turns that into p = true.
                try
                {
                    MyComm1.CommandText = " select idTraduzione from tblTipoDato";
                    MyComm1.ExecuteNonQuery();
                }catch{p = true;}

                // The column and the view are added together only on databases that failed the
                // probe, so running the tool twice does not try to add them again.
                if (p)
                {
                    MyComm1.CommandText = "alter table tblTipoDato add idTraduzione int";
				    MyComm1.ExecuteNonQuery();
                
                    // The view joins on the column added just above, so it can only be created
                    // after that ALTER succeeds.
                    MyComm1.CommandText = " create view qryTipoDato as " +
                                          " SELECT tblTipoDato.IDTipoDato, tblTraduzioni.LCID, tblTraduzioni.Descrizione AS Dato " +
                                          " FROM tblTipoDato INNER JOIN tblTraduzioni ON tblTipoDato.idTraduzione = tblTraduzioni.IDTraduzione ";
				    MyComm1.ExecuteNonQuery();
                }

                //Fine controllo                                        
                //################################################################################################
                
                // Modifiche al database default;
                
                
                MyCmd = "Fase 2";
                // Phase 2 runs on every execution with no probe, widening the three text columns
                // to 200 characters.
                MyComm1.CommandText = "alter table tblTraduzioni alter column Descrizione text (200)";
				MyComm1.ExecuteNonQuery();
                
                MyComm1.CommandText = "alter table tblDati alter column Valore text (200)";
				MyComm1.ExecuteNonQuery();
                
                MyComm1.CommandText = "alter table tblDati alter column DatoTesto text (200)";
				MyComm1.ExecuteNonQuery();
                

                // MyComm3 is reused for every later read of the update database; each of its
                // readers must be closed before the next ExecuteReader, since an OleDb connection
                // allows only one open reader.
                OleDbCommand MyComm3 = new OleDbCommand("Select * from tbltipoDato", MyConn3); 
                OleDbDataReader DfdReader1 = MyComm3.ExecuteReader();
				
				MyCmd = "Fase 3";
                object thereIs = null;
                // Writes go through MyComm1 on the other connection, so they can run while this
                // reader on MyConn3 is still open.
                while (DfdReader1.Read())
                {
                    // Only source rows whose first column is above 20 may be inserted; for example
                    // ID 25 missing from the target is inserted, while ID 5 is never inserted and
                    // only receives the update below.
                    if(Convert.ToInt32(DfdReader1[0].ToString())>20)
                    {
                        MyComm1.Parameters.Clear();
                        MyComm1.CommandText = " SELECT tblTipoDato.IDTipoDato " +
                                                " FROM tblTipoDato " +
                                                " WHERE tblTipoDato.IDTipoDato = ?";
                        MyComm1.Parameters.AddWithValue("@P1", DfdReader1[0]);
                        // ExecuteScalar returns null when the lookup finds no row, which is the
                        // signal that the type must be inserted.
                        thereIs = MyComm1.ExecuteScalar();
                        
                        if (thereIs==null)
                        {
                            MyComm1.Parameters.Clear();
                            MyComm1.CommandText = " insert into tblTipoDato (IDTipoDato,Dato) values (?,?)";
                            MyComm1.Parameters.AddWithValue("@P1", DfdReader1[0]);
                            MyComm1.Parameters.AddWithValue("@P2", DfdReader1["Dato"].ToString());
                            MyComm1.ExecuteNonQuery();
                        }
                        else
                            thereIs = null; 
                    }
                    // Every source row, inserted or not, copies its idtraduzione onto the matching
                    // target row; when no target row has that ID the update changes nothing.
                    MyComm1.Parameters.Clear();
                    MyComm1.CommandText ="Update tblTipoDato set idtraduzione = ? WHERE tblTipoDato.IDTipoDato = ?";
                    MyComm1.Parameters.AddWithValue("@P1", DfdReader1["idtraduzione"]);
                    MyComm1.Parameters.AddWithValue("@P2", DfdReader1[0]);
                    MyComm1.ExecuteNonQuery();
                    
                }
                // Closing the reader frees MyConn3 for the next ExecuteReader on MyComm3.
                DfdReader1.Close();
                MyComm1.Parameters.Clear();

                //	##### TABELLA: tblTipoUnitaMisura #####
				
				MyCmd = "Fase 4";
                
				// Same pattern as the type rows, with no ID limit: every measurement unit in the
				// update database that is missing from the target is inserted, and existing ones
				// are left unchanged.
				thereIs = null;
                MyComm3.CommandText = "SELECT * FROM tblTipoUnitaMisura";
				DfdReader1 = MyComm3.ExecuteReader();
                while (DfdReader1.Read())
                {
                    MyComm1.Parameters.Clear();
                    MyComm1.CommandText = " SELECT IDTipoUnitaMisura FROM tblTipoUnitaMisura "+
                                          " WHERE IDTipoUnitaMisura = ?";
                    MyComm1.Parameters.AddWithValue("@P1", DfdReader1["IDTipoUnitaMisura"]);
                    thereIs = MyComm1.ExecuteScalar();
                    
                    if (thereIs==null)
                    {
                        MyComm1.Parameters.Clear();
                        MyComm1.CommandText = " insert into tblTipoUnitaMisura (IDTipoUnitaMisura,UnitaMisura) values (?,?)";
                        MyComm1.Parameters.AddWithValue("@P1", DfdReader1["IDTipoUnitaMisura"]);
                        MyComm1.Parameters.AddWithValue("@P2", DfdReader1["UnitaMisura"].ToString());
                        MyComm1.ExecuteNonQuery();
                    }
                    else
                        thereIs = null;
                }
				DfdReader1.Close();
                MyComm1.Parameters.Clear();

				//	##### TABELLA: tblTipoProva #####

				MyCmd = "Fase 5";
                
				thereIs = null;
                // Only test types with ID above 99 are read, so lower IDs are never inserted or
                // changed by this phase.
                MyComm3.CommandText = "SELECT * FROM tblTipoProva where IDTipoProva > 99";
				DfdReader1 = MyComm3.ExecuteReader();
                while (DfdReader1.Read())
                {
                    MyComm1.Parameters.Clear();
                    MyComm1.CommandText = " SELECT IDTipoProva FROM tblTipoProva "+
                                          " WHERE IDTipoProva = ?";
                    MyComm1.Parameters.AddWithValue("@P1", DfdReader1["IDTipoProva"]);
                    // The five inserted values come from the source row; a target row that already
                    // has the same ID is left as it is.
                    thereIs = MyComm1.ExecuteScalar();
                    
                    if (thereIs==null)
                    {
                        MyComm1.Parameters.Clear();
                        MyComm1.CommandText = " insert into tblTipoProva (IDTipoProva,Descrizione,tp_gruppo,tp_tipo,IDTraduzione) "+
                                               " values (?,?,?,?,? )";
                        MyComm1.Parameters.AddWithValue("@P1", DfdReader1["IDTipoProva"]);
                        MyComm1.Parameters.AddWithValue("@P2", DfdReader1["Descrizione"].ToString());
                        MyComm1.Parameters.AddWithValue("@P3", DfdReader1["tp_gruppo"]);
                        MyComm1.Parameters.AddWithValue("@P4", DfdReader1["tp_tipo"]);
                        MyComm1.Parameters.AddWithValue("@P5", DfdReader1["IDTraduzione"]);
                        MyComm1.ExecuteNonQuery();
                    }
                    else
                        thereIs = null;
                }
				DfdReader1.Close();	
                MyComm1.Parameters.Clear();

				///	##### TABELLA: tblTraduzioni #####	
				MyCmd = "Fase 6";
                
				thereIs = null;
				
				// Only translations above ID 111 with LCID 1040 are candidates; other languages or
				// lower IDs are not copied in this phase.
				MyComm3.CommandText = " SELECT tblTraduzioni.IDTraduzione, tblTraduzioni.LCID, "+
                    "         tblTraduzioni.Descrizione, tblTraduzioni.DataIns, tblTraduzioni.OperatoreIns, "+
                    "         tblTraduzioni.TabellaMaster " +
                    " FROM tblTraduzioni " +
                    " WHERE (((tblTraduzioni.IDTraduzione)>111) AND ((tblTraduzioni.LCID)=1040)) ";
				DfdReader1 = MyComm3.ExecuteReader();
                
                while (DfdReader1.Read())
                {
                    MyComm1.Parameters.Clear();
                    MyComm1.CommandText = " SELECT IDTraduzione FROM tblTraduzioni " +
                                          " WHERE IDTraduzione = ?";
                    MyComm1.Parameters.AddWithValue("@P1", DfdReader1["IDTraduzione"]);
                    thereIs = MyComm1.ExecuteScalar();
                    
                    if (thereIs==null)
                    {
                        MyComm1.Parameters.Clear();
                        // Insert only when the ID is absent from the target; DataIns is read from
                        // the source but not part of this insert.
                        MyComm1.CommandText = " insert into tblTraduzioni (IDTraduzione,LCID,Descrizione,OperatoreIns,TabellaMaster) "+							  
                                                " values (?,?,?,?,? )";
                        MyComm1.Parameters.AddWithValue("@P1", DfdReader1["IDTraduzione"]);
                        MyComm1.Parameters.AddWithValue("@P2", DfdReader1["LCID"]);
                        MyComm1.Parameters.AddWithValue("@P3", DfdReader1["Descrizione"].ToString());
                        MyComm1.Parameters.AddWithValue("@P4", DfdReader1["OperatoreIns"].ToString());
                        MyComm1.Parameters.AddWithValue("@P5", DfdReader1["TabellaMaster"].ToString());
                        MyComm1.ExecuteNonQuery();
                    }
                    else
                        thereIs = null;
                }
				DfdReader1.Close();
                MyComm1.Parameters.Clear();

                //Creazione delle tabelle informazioni sul db corrente per update automatico




                MyCmd = "Fase 7";


                string cmd = "";
                
                // primavolta records whether infoDB was missing; it also decides, in Fase 8,
                // whether vehicles are relinked.
                bool primavolta = false;
                try
                {
                    // Probe for infoDB: the select throws when the table does not exist, and the
                    // catch marks this as the first upgrade.
                    MyComm1.CommandText = " select * from infoDB";
                    MyComm1.ExecuteNonQuery();
                }catch{primavolta = true;}

                if (primavolta)
                {
                    // Creation errors are shown but do not stop the run; execution continues to
                    // the version update.
                    try
                    {

                        MyComm1.CommandText = "CREATE TABLE infoDB( "+
                                                 "VersioneNativa INT ,"+
                                                 "VersioneAttuale INT, "+
                                                 "dataAggiornamento DATETIME, "+
                                                 "myNote TEXT(200) )";

                        MyComm1.ExecuteNonQuery();

                        // Seeds a single row carrying only VersioneNativa, so the update below has
                        // a row to change.
                        MyComm1.CommandText = "insert into infoDB (VersioneNativa) values(2100) " ;

                        MyComm1.ExecuteNonQuery();
                    
                    }catch(Exception e){System.Windows.Forms.MessageBox.Show(e.Message);}
                }

                
                try
                {
                    string versione = System.Configuration.ConfigurationSettings.AppSettings["Versione"].ToString();
                    MyComm1.Parameters.Clear();
                    // The update has no WHERE clause, so every infoDB row gets the configured
                    // version and the current timestamp.
                    MyComm1.CommandText = "update infoDB set VersioneAttuale = ?, dataAggiornamento= Now() ";
                    // Versione must parse as an integer; otherwise the conversion throws, the
                    // message is shown, and the run goes on without recording a version.
                    MyComm1.Parameters.AddWithValue("@P1", Convert.ToInt32(versione));

                    MyComm1.ExecuteNonQuery();
                }catch(Exception e){System.Windows.Forms.MessageBox.Show(e.Message);}
                MyComm1.Parameters.Clear();

                

                


                //Agiornamento tabella tblVeicoli 07/2004

                MyCmd = "Fase 8";


                #region aggiornamento veicoli

                // Vehicles are relinked only on the run that created infoDB; later runs find
                // infoDB and skip this block.
                if(primavolta)
                {
                    DfdReader1 = null;

                    // Clears Pathid on every vehicle first, so a vehicle with no matching entry in
                    // the update database ends with an empty Pathid.
                    MyComm1.CommandText = " update tblVeicoli set Pathid = ''" + cmd + "";
                    MyComm1.ExecuteNonQuery();
                    
                    cmd=" SELECT Targa, VarianteVeicolo, Categoria, Marca, Modello, "+
                    " Motorizzazione,CodiceMotore,Silhouette, Periodo,Pathid " +
                    " FROM tblVeicoli";
                    
                    // The adapter loads the whole vehicle table into memory, leaving MyConn1 with
                    // no open reader while MyComm1 updates the same table in the loop.
                    OleDbDataAdapter MyDA  = new OleDbDataAdapter(cmd, MyConn1);

                    DataSet MyDS;
                    MyDS = new DataSet();
                    MyDA.Fill(MyDS , "tbls");

                    foreach ( DataRow MyItmRow in MyDS.Tables[0].Rows )
                    {

                        MyComm3.Parameters.Clear();
                        // Placeholders are bound by position, so the seven parameters below must
                        // stay in this order; Motorizzazione feeds motore and Silhouette feeds
                        // linea.
                        MyComm3.CommandText =	" SELECT ids, variante "+
                            " FROM tblNewAuto "+
                            " WHERE  categoria = ?" +
                            " and marca = ?" +
                            " and modello = ?" +
                            " and motore = ?" +
                            " and codice_motore = ?" +
                            " and linea = ?" +
                            " and periodo = ?" ;
                        MyComm3.Parameters.AddWithValue("@P1", MyItmRow["Categoria"].ToString());
                        MyComm3.Parameters.AddWithValue("@P2", MyItmRow["Marca"].ToString());
                        MyComm3.Parameters.AddWithValue("@P3", MyItmRow["Modello"].ToString());
                        MyComm3.Parameters.AddWithValue("@P4", MyItmRow["Motorizzazione"].ToString());
                        MyComm3.Parameters.AddWithValue("@P5", MyItmRow["CodiceMotore"].ToString());
                        MyComm3.Parameters.AddWithValue("@P6", MyItmRow["Silhouette"].ToString());
                        MyComm3.Parameters.AddWithValue("@P7", MyItmRow["Periodo"].ToString());
                        
                        DfdReader1 = MyComm3.ExecuteReader();
                        // Every matching row updates the same Targa, so with several matches the
                        // last one read wins; with none the vehicle keeps the empty Pathid set
                        // above.
                        while (DfdReader1.Read())
                        {
                            MyComm1.Parameters.Clear();
                            MyComm1.CommandText = " update tblVeicoli "+
                                " set  VarianteVeicolo = ?" +
                                ", Pathid = ?" +
                                " where  Targa = ?";
                            MyComm1.Parameters.AddWithValue("@P1", DfdReader1["variante"].ToString());
                            MyComm1.Parameters.AddWithValue("@P2", DfdReader1["ids"].ToString());
                            MyComm1.Parameters.AddWithValue("@P3", MyItmRow["Targa"].ToString());
                            
                            MyComm1.ExecuteNonQuery();
                        }
                        // The reader on MyConn3 is closed inside the foreach so the next vehicle
                        // can open a new one.
                        DfdReader1.Close();
                    }
                    // Both parameter lists are emptied so later phases start without leftover
                    // vehicle parameters.
                    MyComm1.Parameters.Clear();
                    MyComm3.Parameters.Clear();
                }
                #endregion
                
                #region aggiornamento tblnazioni

                MyCmd = "Fase 9";

                try
                {
                    //Se è nuova struttura non va in errore e salta le modifiche strutturali
                    MyComm1.CommandText = "SELECT tblNazioni.[ar-AE]FROM tblNazioni;" ;
                    MyComm1.ExecuteNonQuery();

                }catch
                {
                    // Adds all 27 language columns in one statement; the probe checks only ar-AE,
                    // so a table that has that column but not the others is not altered.
                    MyComm1.CommandText =  " ALTER TABLE [tblNazioni] ADD " +
                            "   [ar-AE] text (200), " +
                            "   [bg-BG] text (200), " +
                            "   [cs-CZ] text (200), " +
                            "   [da-DK] text (200), " +
                            "   [de-DE] text (200), " +
                            "   [el-GR] text (200), " +
                            "   [en-GB] text (200), " +
                            "   [es-ES] text (200), " +
                            "   [fa-IR] text (200), " +
                            "   [fi-FI] text (200), " +
                            "   [fr-FR] text (200), " +
                            "   [he-IL] text (200), " +
                            "   [hr-HR] text (200), " +
                            "   [hu-HU] text (200), " +
                            "   [ja-JP] text (200), " +
                            "   [it-IT] text (200), " +
                            "   [lt-LT] text (200), " +
                            "   [nl-NL] text (200), " +
                            "   [pl-PL] text (200), " +
                            "   [pt-PT] text (200), " +
                            "   [ro-RO] text (200), " +
                            "   [ru-RU] text (200), " +
                            "   [sr-Latn] text (200), " +
                            "   [sk-SK] text (200), " +
                            "   [sl-SI] text (200), " +
                            "   [sv-SE] text (200), " +
                            "   [tr-TR] text (200) ";
                    MyComm1.ExecuteNonQuery();

                    // The label changes only when columns were added, so a later failure in the
                    // country update reports Fase 11 in that case and Fase 9 otherwise.
                    MyCmd = "Fase 11";          
                }


                #region NazioniUpdate

                thereIs = null;
                // Every country row from the update database is read; rows are matched by
                // IDNazione and none are inserted, so countries missing from the target are
                // skipped.
                MyComm3.CommandText = "SELECT * FROM tblNazioni ";
                DfdReader1 = MyComm3.ExecuteReader();

                // The statement is prepared once and executed once per source row, with only the
                // parameter values changing between rows.
                MyComm1.CommandText =	" UPDATE [tblNazioni] SET " +
                        "   [ar-AE] = ?, " +
                        "   [bg-BG] = ?, " +
                        "   [cs-CZ] = ?, " +
                        "   [da-DK] = ?, " +
                        "   [de-DE] = ?, " +
                        "   [el-GR] = ?, " +
                        "   [en-GB] = ?, " +
                        "   [es-ES] = ?, " +
                        "   [fa-IR] = ?, " +
                        "   [fi-FI] = ?, " +
                        "   [fr-FR] = ?, " +
                        "   [he-IL] = ?, " +
                        "   [hr-HR] = ?, " +
                        "   [hu-HU] = ?, " +
                        "   [ja-JP] = ?, " +
                        "   [it-IT] = ?, " +
                        "   [lt-LT] = ?, " +
                        "   [nl-NL] = ?, " +
                        "   [pl-PL] = ?, " +
                        "   [pt-PT] = ?, " +
                        "   [ro-RO] = ?, " +
                        "   [ru-RU] = ?, " +
                        "   [sr-Latn] = ?, " +
                        "   [sk-SK] = ?, " +
                        "   [sl-SI] = ?, " +
                        "   [sv-SE] = ?, " +
                        "   [tr-TR] = ? " +
                        "   WHERE IDNazione = ? ";

                // OleDb binds these parameters by position, not by name: the 27 text parameters
                // must follow the SET list order and the integer must be last for the WHERE
                // clause; the size 200 matches the column width.
                MyComm1.Parameters.Add("@P1", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P2", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P3", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P4", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P5", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P6", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P7", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P8", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P9", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P10", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P11", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P12", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P13", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P14", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P15", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P16", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P17", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P18", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P19", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P20", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P21", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P22", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P23", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P24", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P25", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P26", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P27", OleDbType.VarChar, 200);
                MyComm1.Parameters.Add("@P28", OleDbType.Integer, 4);


                // Each row overwrites all 27 translations of the target country with the source
                // values.
                while (DfdReader1.Read())
                {
                    // ToString turns a database null into an empty string, so a missing
                    // translation in the source is written as "" rather than null.
                    MyComm1.Parameters[0].Value = (DfdReader1["ar-AE"].ToString());
                    MyComm1.Parameters[1].Value = (DfdReader1["bg-BG"].ToString());
                    MyComm1.Parameters[2].Value = (DfdReader1["cs-CZ"].ToString());
                    MyComm1.Parameters[3].Value = (DfdReader1["da-DK"].ToString());
                    MyComm1.Parameters[4].Value = (DfdReader1["de-DE"].ToString());
                    MyComm1.Parameters[5].Value = (DfdReader1["el-GR"].ToString());
                    MyComm1.Parameters[6].Value = (DfdReader1["en-GB"].ToString());
                    MyComm1.Parameters[7].Value = (DfdReader1["es-ES"].ToString());
                    MyComm1.Parameters[8].Value = (DfdReader1["fa-IR"].ToString());
                    MyComm1.Parameters[9].Value = (DfdReader1["fi-FI"].ToString());
                    MyComm1.Parameters[10].Value = (DfdReader1["fr-FR"].ToString());
                    MyComm1.Parameters[11].Value = (DfdReader1["he-IL"].ToString());
                    MyComm1.Parameters[12].Value = (DfdReader1["hr-HR"].ToString());
                    MyComm1.Parameters[13].Value = (DfdReader1["hu-HU"].ToString());
                    MyComm1.Parameters[14].Value = (DfdReader1["ja-JP"].ToString());
                    MyComm1.Parameters[15].Value = (DfdReader1["it-IT"].ToString());
                    MyComm1.Parameters[16].Value = (DfdReader1["lt-LT"].ToString());
                    MyComm1.Parameters[17].Value = (DfdReader1["nl-NL"].ToString());
                    MyComm1.Parameters[18].Value = (DfdReader1["pl-PL"].ToString());
                    MyComm1.Parameters[19].Value = (DfdReader1["pt-PT"].ToString());
                    MyComm1.Parameters[20].Value = (DfdReader1["ro-RO"].ToString());
                    MyComm1.Parameters[21].Value = (DfdReader1["ru-RU"].ToString());
                    MyComm1.Parameters[22].Value = (DfdReader1["sr-Latn"].ToString());
                    MyComm1.Parameters[23].Value = (DfdReader1["sk-SK"].ToString());
                    MyComm1.Parameters[24].Value = (DfdReader1["sl-SI"].ToString());
                    MyComm1.Parameters[25].Value = (DfdReader1["sv-SE"].ToString());
                    MyComm1.Parameters[26].Value = (DfdReader1["tr-TR"].ToString());
                    // IDNazione is converted to int to match the Integer parameter that drives the
                    // WHERE clause.
                    MyComm1.Parameters[27].Value = Convert.ToInt32(DfdReader1["IDNazione"]);
                    MyComm1.ExecuteNonQuery();
                }
                // The reader is closed here only on success; on an exception control jumps
                // straight to the catch.
                DfdReader1.Close();


                #endregion

                #endregion

                // Final label, reached only when every phase completed.
                MyCmd = "Fase 12";

                
            }

            catch (Exception e)
            {
                // Shows the phase label with the message; there is no retry or rollback, and the
                // remaining phases are not run.
                System.Windows.Forms.MessageBox.Show(MyCmd + " - " +e.Message);

            }

            finally
            {
                // Each connection is closed only if it reached the Open state, which also covers a
                // failure while opening the first or second one.
                if (MyConn1.State == ConnectionState.Open) MyConn1.Close();
                if (MyConn3.State == ConnectionState.Open) MyConn3.Close();
            }
		} 

        

	}

    /// <summary>
    /// Plain holder pairing a path id with a variant string; both fields are set once in the
    /// constructor and are public.
    /// </summary>
    public class myElem
    {
        public string pathid;
        public string variante;

        /// <summary>
        /// The first argument is stored as pathid and the second as variante.
        /// </summary>
        public myElem(string _id, string _desc)
        {
            pathid = _id;
            variante = _desc;
        }
    }
}
