/*
 * Reads an XML export of test records and writes them into the tblProve and tblDati tables through
 * OLE DB. InsertXml loads the file and walks every tblProve element. For each one it reads the
 * schema version and calls InsertProva, which parses the child elements and inserts the row
 * through InsertProva_VS1. It then calls InsertDati for each nested tblDati element, passing the
 * identity returned for the test row. InsertDati picks InsertDati_VS1 or InsertDati_VS2 depending
 * on whether a TT element is present. Each insert opens its own connection through GetConnection
 * and closes it before returning; the connection string is the only state the methods share.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using System.Data.OleDb;

namespace DBComponents
{
    public class DataAccess
    {

        /// <summary>
        /// Child element names looked up under each tblProve node; SelectSingleNode with a bare
        /// name matches a direct child element with that tag.
        /// </summary>
        const string TIPO_PROVA = "TP";
        const string DATA_PROVA = "D";
        const string VERSIONE_SCHEMA_PROVA = "S";
        const string ORA_INIZIO = "OI";
        const string ORA_FINE = "OF";
        const string ESITO_PROVA = "E";

        /// <summary>
        /// Child element names looked up under each tblDati node; TT and UU are the only ones that
        /// decide between the seven-column and the nine-column insert.
        /// </summary>
        const string TIPO_DATO = "T";
        const string TIPO_DATO_STRINGA = "TT";
        const string VALORE_DATO = "V";
        const string UNITA_MISURA_DATO = "U";
        const string UNITA_MISURA_DATO_STRINGA = "UU";
        const string LIMITE_MASSIMO = "L1";
        const string LIMITE_MINIMO = "L2";
        const string ESITO_DATO ="ED";


        /// <summary>
        /// Set once by the constructor and read by GetConnection every time a new connection is
        /// opened, so all inserts go to the same database.
        /// </summary>
        string _connectionString;

        /// <summary>
		/// Represents a class that provides access to the database.
		/// </summary>
		/// <param name="connectionString">The Sql connection string for the database.</param>
		public DataAccess(string connectionString)
		{
            // An empty or whitespace-only string is rejected here; a null argument fails at the
            // Trim call before this check.
            if (connectionString.Trim().Equals(string.Empty))
            {
                throw new Exception("The field cannot be null");
            }
            _connectionString = connectionString;

		}


        public string GetConnectionString()
        {
            return _connectionString;
        }

        /// <summary>
        /// Returns a connection that is already open; the caller owns it and must close it, as the
        /// insert methods do in their finally blocks.
        /// </summary>
        public OleDbConnection GetConnection()
        {
            OleDbConnection conn = new OleDbConnection(this.GetConnectionString());
            conn.Open();
            return conn;

        }


        /// <summary>
        /// Parses the test node at index row and returns the identity of the new tblProve row. The
        /// schemaVersion argument only selects the parsing branch; the value stored in the row is
        /// read again from that node's own S element. S, TP and D are required integers; OI, OF and
        /// E are optional.
        /// </summary>
        public int InsertProva(XmlNodeList xmlNodeProve, int schemaVersion, int idVeicolo, int row, int idIntervento)
        {
            // These are the values written when optional elements are absent: empty strings for
            // the start and end times, and 0 for the result.
            int SchemaVersion = 0;
            int IDTipoProva = 0; 
            int DataProva = 0; 
            string OraInizio = "";
            string OraFine = "";
            int Esito = 0;
            
            try
            {
                // Only version 1 has a branch. Any other value throws, including the 0 that
                // InsertXml passes when the first test node has no S element.
                switch (schemaVersion)
                {
                    case 1:

                        if (xmlNodeProve.Item(row).SelectSingleNode(VERSIONE_SCHEMA_PROVA) != null)
                        {
                            // Convert.ToInt32 rejects empty text, non-numeric text and values
                            // outside the Int32 range; each of these is reported with this
                            // field-specific message.
                            try{ SchemaVersion = Convert.ToInt32(xmlNodeProve.Item(row).SelectSingleNode(VERSIONE_SCHEMA_PROVA).InnerText);}
                            catch 
                            {
                                throw new Exception("The 'Schema Version' field is not in the correct format");
                            }
                        }
                        else
                        {
                            throw new Exception("The colum 'S' does not exist" );
                        }

                        if (xmlNodeProve.Item(row).SelectSingleNode(TIPO_PROVA) != null)
                        {
                            try { IDTipoProva = Convert.ToInt32(xmlNodeProve.Item(row).SelectSingleNode(TIPO_PROVA).InnerText); }
                            catch 
                            {
                                throw new Exception("The 'Test Type' field is not in the correct format");
                            }
                        }
                        else
                        {
                            throw new Exception("The colum 'TP' does not exist");
                        }

                        if (xmlNodeProve.Item(row).SelectSingleNode(DATA_PROVA) != null)
                        {
                            // The test date is stored as an integer, so text such as a formatted
                            // date fails here; only a plain number like 20240115 passes.
                            try{ DataProva = Convert.ToInt32(xmlNodeProve.Item(row).SelectSingleNode(DATA_PROVA).InnerText);}
                            catch 
                            {
                                throw new Exception("The 'Test Date' field is not in the correct format");
                            }
                        }
                        else
                        {
                            throw new Exception("The colum 'D' does not exist" );
                        }

                        if (xmlNodeProve.Item(row).SelectSingleNode(ORA_INIZIO) != null)
                        {
                            // Start and end times are copied as raw text with no format check.
                            try { OraInizio = xmlNodeProve.Item(row).SelectSingleNode(ORA_INIZIO).InnerText; }
                            catch 
                            {
                                throw new Exception("The 'OraInizio' field is not in the correct format" );
                            }
                        }

                        if (xmlNodeProve.Item(row).SelectSingleNode(ORA_FINE) != null)
                        {
                            try { OraFine = xmlNodeProve.Item(row).SelectSingleNode(ORA_FINE).InnerText;  }
                            catch
                            {
                              throw new Exception("The 'OraFine' field is not in the correct format") ;   
                            }

                        }

                        if (xmlNodeProve.Item(row).SelectSingleNode(ESITO_PROVA) != null)
                        {
                            try{ Esito = Convert.ToInt32(xmlNodeProve.Item(row).SelectSingleNode(ESITO_PROVA).InnerText);}
                            catch 
                            {
                                throw new Exception("The 'EsitoProva' field is not in the correct format") ;  
                            }
                        }

                        // Returning inside the case ends the switch, so no break is needed before
                        // default.
                        return InsertProva_VS1(IDTipoProva, idVeicolo, SchemaVersion, DataProva, OraInizio, OraFine, Esito, idIntervento);
                   



                    default:

                        throw new Exception("The schema version '" + schemaVersion.ToString() + "' was not found");


                }
            }
            catch (Exception e)
            {
                // Rethrowing with only the message drops the original exception type, inner
                // exception and stack trace; callers always receive a plain Exception.
                throw new Exception(e.Message);  
            }
           
        }


        public int InsertProva_VS1(int idTipoProva, int idVeicolo, int schemaVersion, int dataProva, string OraInizio, string OraFine, int EsitoProva, int idIntervento)
        {
            OleDbConnection conn = null;
           

            try
            {

                try
                {

                    conn = this.GetConnection();

                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);  
                }
               

                // i parametri dei comandi
                OleDbParameter par_DataProva = new OleDbParameter("DataProva", OleDbType.Integer, 0, "DataProva");
                // The fourth argument is the DataTable source column, which is used only when an
                // adapter fills values from rows. Here Value is set directly and the command is
                // run by hand, so the source column and the size 0 of integer parameters have no
                // effect.
                OleDbParameter par_IDTipoProva = new OleDbParameter("IDTipoProva", OleDbType.Integer, 0, "IDTipoProva");
                OleDbParameter par_IDVeicolo = new OleDbParameter("IDVeicolo", OleDbType.Integer, 0, "IDVeicolo");
                OleDbParameter par_SchemaVersion = new OleDbParameter("SchemaVersion", OleDbType.Integer, 0, "SchemaVersion");
                OleDbParameter par_OraInizio = new OleDbParameter("OraInizio", OleDbType.VarChar, 0, "OraInizio");
                OleDbParameter par_OraFine = new OleDbParameter("OraFine", OleDbType.VarChar, 0, "OraFine");
                OleDbParameter par_EsitoProva = new OleDbParameter("EsitoProva", OleDbType.Integer, 0, "Esito");
                OleDbParameter par_idIntervento = new OleDbParameter("idIntervento", OleDbType.Integer, 0, "idIntervento");
               
                par_DataProva.Value =  dataProva;
                par_IDTipoProva.Value = idTipoProva;
                par_IDVeicolo.Value = idVeicolo;
                par_SchemaVersion.Value = schemaVersion;
                par_OraInizio.Value = OraInizio;
                par_OraFine.Value = OraFine;
                par_EsitoProva.Value = EsitoProva;
                par_idIntervento.Value = idIntervento;


            
                // Only the adapter's InsertCommand and SelectCommand properties are used, as
                // holders for the two commands; Fill and Update are never called.
                OleDbDataAdapter da = new OleDbDataAdapter();


                // OLE DB binds ? markers by position, not by name, so the eight parameters must be
                // added in the same order as the column list.
                da.InsertCommand = new OleDbCommand( "INSERT INTO tblProve "
                                                    +" (DataProva, IDTipoProva, IDVeicolo, SchemaVersion,OraInizio,OraFine,Esito,idIntervento) "
                                                    +"  VALUES (?, ?, ?, ?, ?, ?, ?, ?)"
                                                    );

                // The insert and the identity query must share this connection, because @@IDENTITY
                // reports the last identity generated on the current connection.
                da.InsertCommand.Connection = conn;


                // parametri
                da.InsertCommand.Parameters.Add(par_DataProva);
                // Keep this order aligned with the column list above: swapping two integer
                // parameters would store values in the wrong columns without any error.
                da.InsertCommand.Parameters.Add(par_IDTipoProva);
                da.InsertCommand.Parameters.Add(par_IDVeicolo);
                da.InsertCommand.Parameters.Add(par_SchemaVersion);
                da.InsertCommand.Parameters.Add(par_OraInizio);
                da.InsertCommand.Parameters.Add(par_OraFine);
                da.InsertCommand.Parameters.Add(par_EsitoProva);
                da.InsertCommand.Parameters.Add(par_idIntervento);
                

                // eseguo la query
                da.InsertCommand.ExecuteNonQuery();

                // This runs right after the insert and before the connection closes. The cast
                // below unboxes, so it succeeds only if the provider returns a boxed Int32; any
                // other numeric type throws InvalidCastException.
                da.SelectCommand = new OleDbCommand("SELECT @@IDENTITY", da.InsertCommand.Connection);
             
                // ritorno l'id della riga inserita
                 int ret = (int)da.SelectCommand.ExecuteScalar();
                return ret;

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);   
            }
            finally
            {

                // conn is still null only when GetConnection threw, so this guard prevents a
                // NullReferenceException in that path.
                if (conn != null)
                    conn.Close();

            }
        }




        /// <summary>
        /// Parses the data node at index row for the test idProva and returns the identity of the
        /// new tblDati row. T (integer) and V (text) are required; every other element is optional.
        /// Format errors are thrown directly here, without the outer wrapper that InsertProva uses.
        /// </summary>
        public int InsertDati(XmlNodeList xmlNodeDati, int schemaVersion, int idProva, int row)
        {
            // Defaults written when optional elements are missing: "-" for text fields, 5 for the
            // unit id and 3 for the result. They are stored as-is.
            string Valore = "-";
            int IDTipoDato = 0;
            int IDTipoUnitaMisura = 5;
            string Limite1 = "-";
            string Limite2 = "-";
            // UMDatoStringa reaches the database only on the nine-column path. For example, a node
            // with T=4, V=12.5 and UU=bar but no TT takes InsertDati_VS1, and "bar" is discarded.
            string TipoDatoStringa = "-";
            string UMDatoStringa = "-";
            int Esito = 3;
            // Set only by the presence of a TT element, even an empty one, and that alone selects
            // InsertDati_VS2.
            bool TipoDatoTesto=false;

            switch (schemaVersion)
            {
                case 1:
                    // Item returns null for an index outside the list, so row must be below the
                    // node count or the SelectSingleNode call throws.
                    if (xmlNodeDati.Item(row).SelectSingleNode(TIPO_DATO) != null)
                    {
                        try { IDTipoDato = Convert.ToInt32(xmlNodeDati.Item(row).SelectSingleNode(TIPO_DATO).InnerText); } 
                        catch 
                        {
                            throw new Exception("The 'Data Type' field is not in the correct format"); 
                        }
                    }
                    else
                    {
                        throw new Exception("The colum 'T' does not exist"); 
                    }

                    if (xmlNodeDati.Item(row).SelectSingleNode(VALORE_DATO) != null)
                    {
                        // The value is kept as text, so numbers, words and empty strings are all
                        // accepted; only the element's presence is required.
                        try{ Valore = xmlNodeDati.Item(row).SelectSingleNode(VALORE_DATO).InnerText;}
                        catch 
                        {
                            throw new Exception("The 'Value' field is not in the correct format");
                        }
                    }
                    else
                    {
                        throw new Exception("The colum 'V' does not exist" );
                    }

                    if (xmlNodeDati.Item(row).SelectSingleNode(UNITA_MISURA_DATO) != null)
                    {
                        try{ IDTipoUnitaMisura = Convert.ToInt32(xmlNodeDati.Item(row).SelectSingleNode(UNITA_MISURA_DATO).InnerText);}
                        catch 
                        {
                            throw new Exception("The 'Unit' field is not in the correct format"); 
                        }
                    }

                    // The L2 element fills Limite1 and, below, the L1 element fills Limite2; these
                    // variables map to the limite1 and limite2 columns in that order.
                    if (xmlNodeDati.Item(row).SelectSingleNode(LIMITE_MINIMO) != null)
                    {
                        try { Limite1 = xmlNodeDati.Item(row).SelectSingleNode(LIMITE_MINIMO).InnerText;}
                        catch 
                        {
                           throw new Exception("The 'Limite 1' field is not in the correct format" );  
                        }
                    }

                    if (xmlNodeDati.Item(row).SelectSingleNode(LIMITE_MASSIMO) != null)
                    {
                        try{ Limite2 = xmlNodeDati.Item(row).SelectSingleNode(LIMITE_MASSIMO).InnerText;}
                        catch 
                        {
                            throw new Exception("The 'Limite 2' field is not in the correct format") ; 
                        }
                    }

                    if (xmlNodeDati.Item(row).SelectSingleNode(ESITO_DATO) != null)
                    {
                        try { Esito = Convert.ToInt32(xmlNodeDati.Item(row).SelectSingleNode(ESITO_DATO).InnerText); }
                        catch
                        {
                            throw new Exception("The 'Esito' field is not in the correct format");  
                        }
                    }
                    if (xmlNodeDati.Item(row).SelectSingleNode(TIPO_DATO_STRINGA) != null)
                    { //controllo se  sono riuscito a leggerlo
                        TipoDatoTesto = true;
                        try { TipoDatoStringa = xmlNodeDati.Item(row).SelectSingleNode(TIPO_DATO_STRINGA).InnerText;}
                        catch 
                        {
                            throw new Exception("The 'TIPO_DATO_STRINGA' field is not in the correct format");  
                        }
                    }
                    if (xmlNodeDati.Item(row).SelectSingleNode(UNITA_MISURA_DATO_STRINGA) != null)
                    {
                        try { UMDatoStringa = xmlNodeDati.Item(row).SelectSingleNode(UNITA_MISURA_DATO_STRINGA).InnerText;}
                        catch 
                        {
                            throw new Exception("The 'UNITA_MISURA_DATO_STRINGA' field is not in the correct format"); 
                        }
                    }
                    // Example: a node with TT=Pressure gives TipoDatoTesto true, so the row is
                    // written with the datoTesto and UmaTesto columns as well.
                    if (TipoDatoTesto)
                    {
                        return InsertDati_VS2(idProva, IDTipoDato, IDTipoUnitaMisura, Valore, Limite1, Limite2, Esito, TipoDatoStringa, UMDatoStringa);
                    }
                    return InsertDati_VS1(idProva, IDTipoDato, IDTipoUnitaMisura, Valore, Limite1, Limite2, Esito);



                default:                   
                    throw new Exception("The schema version '" + schemaVersion.ToString() + "' was not found"); 
            }
        }




        public int InsertDati_VS1(int idProva, int idTipoDato, int idTipoUnitaMisura, string valore,string Limite1,string Limite2,int Esito)
        {
            OleDbConnection conn = null;

            try
            {

                try
                {

                    conn = this.GetConnection();

                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);
                }


                // i parametri dei comandi
                OleDbParameter par_idProva = new OleDbParameter("IDProva", OleDbType.Integer, 0, "IDProva");
                OleDbParameter par_idTipoDato = new OleDbParameter("IDTipoDato", OleDbType.Integer, 0, "IDTipoDato");
                OleDbParameter par_idTipoUnitaMisura = new OleDbParameter("IDTipoUnitaMisura", OleDbType.Integer, 0, "IDTipoUnitaMisura");
                // For Unicode string parameters, Size is a character count that caps how much text
                // is sent: 200 for the value and 20 for each limit.
                OleDbParameter par_valore = new OleDbParameter("Valore", OleDbType.VarWChar, 200, "Valore");
                OleDbParameter par_Limite1 = new OleDbParameter("Limite1", OleDbType.VarWChar, 20, "Limite1");
                OleDbParameter par_Limite2 = new OleDbParameter("Limite2", OleDbType.VarWChar, 20, "Limite2");
                OleDbParameter par_Esito= new OleDbParameter("Esito", OleDbType.Integer, 0, "Esito");
              


                par_idProva.Value = idProva;
                par_idTipoDato.Value = idTipoDato;
                par_idTipoUnitaMisura.Value = idTipoUnitaMisura;
                par_valore.Value = valore;
                par_Limite1.Value = Limite1;
                par_Limite2.Value = Limite2; 
                par_Esito.Value = Esito;



                OleDbDataAdapter da = new OleDbDataAdapter();



                // The parameters below are added in this column order: IDProva, IDTipoDato,
                // IDTipoUnitaMisura, Valore, limite1, limite2, esito.
                da.InsertCommand = new OleDbCommand("INSERT INTO "
                                                                + "tblDati"
                                                                + "(IDProva, IDTipoDato, IDTipoUnitaMisura, Valore,limite1,limite2,esito) "
                                                                + " VALUES (?, ?, ?, ?, ?, ?, ?)"
                                                                );

                // assegno la connessione
                da.InsertCommand.Connection = conn;


                // parametri
                da.InsertCommand.Parameters.Add(par_idProva);
                da.InsertCommand.Parameters.Add(par_idTipoDato);
                da.InsertCommand.Parameters.Add(par_idTipoUnitaMisura);
                da.InsertCommand.Parameters.Add(par_valore);
                da.InsertCommand.Parameters.Add(par_Limite1);
                da.InsertCommand.Parameters.Add(par_Limite2);
                da.InsertCommand.Parameters.Add(par_Esito);
           


                // eseguo la query
                da.InsertCommand.ExecuteNonQuery();

                da.SelectCommand = new OleDbCommand("SELECT @@IDENTITY", da.InsertCommand.Connection);
                // Read on the still-open connection, so the identity belongs to the row just
                // inserted.
                int returnVal = (int)da.SelectCommand.ExecuteScalar();
                return returnVal;


 
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {

                if (conn != null)
                    conn.Close();

            }
            
        }

        /// <summary>
        /// Same as InsertDati_VS1, plus the datoTesto and UmaTesto text columns, which are filled
        /// from the TT and UU elements; sending is capped at 200 and 50 characters.
        /// </summary>
        public int InsertDati_VS2(int idProva, int idTipoDato, int idTipoUnitaMisura, string valore, string Limite1, string Limite2, int Esito,string datoTesto,string UmaTesto)
        {
            OleDbConnection conn = null;

            try
            {

                try
                {

                    conn = this.GetConnection();

                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);
                }


                // i parametri dei comandi
                OleDbParameter par_idProva = new OleDbParameter("IDProva", OleDbType.Integer, 0, "IDProva");
                OleDbParameter par_idTipoDato = new OleDbParameter("IDTipoDato", OleDbType.Integer, 0, "IDTipoDato");
                OleDbParameter par_idTipoUnitaMisura = new OleDbParameter("IDTipoUnitaMisura", OleDbType.Integer, 0, "IDTipoUnitaMisura");
                OleDbParameter par_valore = new OleDbParameter("Valore", OleDbType.VarWChar, 200, "Valore");
                OleDbParameter par_Limite1 = new OleDbParameter("Limite1", OleDbType.VarWChar, 20, "Limite1");
                OleDbParameter par_Limite2 = new OleDbParameter("Limite2", OleDbType.VarWChar, 20, "Limite2");
                OleDbParameter par_Esito = new OleDbParameter("Esito", OleDbType.Integer, 0, "Esito");
                // Named datoTesto and UmaTesto only for readability; binding is still positional,
                // as the eighth and ninth markers.
                OleDbParameter par_datoTesto = new OleDbParameter("datoTesto", OleDbType.VarWChar, 200, "datoTesto");
                OleDbParameter par_UmaTesto = new OleDbParameter("UmaTesto", OleDbType.VarWChar, 50, "UmaTesto");


                par_idProva.Value = idProva;
                par_idTipoDato.Value = idTipoDato;
                par_idTipoUnitaMisura.Value = idTipoUnitaMisura;
                par_valore.Value = valore;
                par_Limite1.Value = Limite1;
                par_Limite2.Value = Limite2;
                par_Esito.Value = Esito;
                par_datoTesto.Value = datoTesto;
                par_UmaTesto.Value = UmaTesto;



                OleDbDataAdapter da = new OleDbDataAdapter();



                da.InsertCommand = new OleDbCommand("INSERT INTO "
                                                                + "tblDati"
                                                                + "(IDProva, IDTipoDato, IDTipoUnitaMisura, Valore,limite1,limite2,esito,datoTesto,UmaTesto) "
                                                                + " VALUES (?, ?, ?, ?, ?, ?, ?,?,?)"
                                                                );

                // assegno la connessione
                da.InsertCommand.Connection = conn;


               
                   // parametri
                da.InsertCommand.Parameters.Add(par_idProva);
                da.InsertCommand.Parameters.Add(par_idTipoDato);
                da.InsertCommand.Parameters.Add(par_idTipoUnitaMisura);
                da.InsertCommand.Parameters.Add(par_valore);
                da.InsertCommand.Parameters.Add(par_Limite1);
                da.InsertCommand.Parameters.Add(par_Limite2);
                da.InsertCommand.Parameters.Add(par_Esito);
                // These two must be added last, matching the last two columns of the nine-column
                // list.
                da.InsertCommand.Parameters.Add(par_datoTesto);
                da.InsertCommand.Parameters.Add(par_UmaTesto);
                    


                // eseguo la query
                da.InsertCommand.ExecuteNonQuery();

                da.SelectCommand = new OleDbCommand("SELECT @@IDENTITY", da.InsertCommand.Connection);
                int returnVal = (int)da.SelectCommand.ExecuteScalar();
                return returnVal;



            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {

                if (conn != null)
                    conn.Close();

            }

        }





        /// <summary>
        /// Loads the file and imports every test together with its data rows, for the given vehicle
        /// and intervention ids. It stops at the first exception; rows written by earlier inserts
        /// remain, because each insert runs and closes on its own connection.
        /// </summary>
        public void InsertXml(string fileName, int idVeicolo, int idIntervento)
        {            
            //riceve in ingresso
            //nomefile
            //idveicolo
            //idintervento

            int SchemaVersion=0;

            try{
            
            XmlDocument doc = new XmlDocument();
            // With no resolver set, external resources referenced by the document are not fetched
            // during Load.
            doc.XmlResolver = null;
            doc.Load(fileName);

            //recupero tutte le prove
            XmlNodeList Listaprove = doc.SelectNodes("//tblProve");
            // "//tblProve" matches tblProve elements at any depth, in document order, so tests are
            // inserted in the order they appear in the file.
            for (int i = 0; i < Listaprove.Count; i++)
            {
                // SchemaVersion is declared outside the loop. A node without S keeps the previous
                // node's value: after a version-1 node, InsertProva then fails with "The colum 'S'
                // does not exist", and on the first node 0 fails as an unknown version.
                if (Listaprove.Item(i).SelectSingleNode(VERSIONE_SCHEMA_PROVA) != null)
                {
                    try
                    {
                        SchemaVersion = Convert.ToInt32(Listaprove.Item(i).SelectSingleNode(VERSIONE_SCHEMA_PROVA).InnerText);
                    }
                    catch
                    {
                        throw new Exception("The version is not in the correct format\n");
                    }
                }
                  

                        //inserisco la prova, ritorna l'id della prova inserita
                        int idProva;
                        // The returned identity links each data row below to this test, so
                        // InsertProva must finish before its tblDati children are inserted.
                        idProva = this.InsertProva(Listaprove, SchemaVersion, idVeicolo, i,idIntervento);

                        //con l'xml di sopra seleziono tutti i dati appartenenti a quella prova
                        XmlNodeList ListaDati = Listaprove.Item(i).SelectNodes("tblDati");
                        // ListaDati holds only direct tblDati children of the current test node;
                        // each one is inserted under the same idProva and schema version.
                        for (int ii = 0; ii < ListaDati.Count; ii++)
                        {
                            this.InsertDati(ListaDati, SchemaVersion, idProva, ii);
                        }                    
                  
            }

            }
            catch (Exception e)
            {
                // Only the message survives; the exception type and inner exception raised by the
                // parsing or insert methods are dropped here as well.
                throw new Exception(e.Message);
            }
            
            
        }



    }

}
