/*
 * Reads and writes a workshop database of vehicles, clients, interventions, tests and maintenance
 * records over one shared OLE DB connection, and exchanges data with a calling program through XML
 * files. Most operations report their outcome through the shared _Status and DescErrore fields.
 * Many also call WriteFileLogo, which rewrites a status file with a numeric id_err code that
 * readStatusErrore reads back. SQL text is built by concatenation: numeric inputs pass through
 * ToSqlInteger, which throws on anything that is not an integer, so each method's catch turns bad
 * input into an Error status; most text inputs have quotes replaced or doubled first. The
 * PreparaStampa methods fill a DataSet, append translation, workshop, logo and RTL tables through
 * the Accoda methods, and save it as XML headed by an xml-stylesheet instruction. The ToXML
 * methods insert the same blocks into an existing DataSet file.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Web.Services;
using System.Xml;
using DBComponents;
using System.Globalization;
using System.Reflection;
using System.IO;

namespace PelmeLin
{
	/// <summary>
	/// One instance carries the connection, the last status, the last error text and the two
	/// exchange file paths, and the status file is rewritten from that state whenever WriteFileLogo
	/// runs. A caller therefore reads Status or Errore right after each call, before the next call
	/// overwrites them.
	/// </summary>
	public class InputOutput
	{
		/// <summary>
		/// User-facing messages go through _TR.Traduci with a key such as Er5 and a default text;
		/// the public Traduci method exposes the same call to AccodaTraduzioni and
		/// AccodaTraduzioniToXML.
		/// </summary>
		Traduzioni _TR = new Traduzioni();
		/// <summary>
		/// Each member has a matching branch in WriteFileLogo that gives it a description and an
		/// id_err code, and WriteFileLogo returns the member's integer value. For example, NoRows
		/// returns 4 while the file holds id_err -1, and Error returns 5 with id_err -3. Adding a
		/// member without a WriteFileLogo branch makes the file show code -99 and an empty
		/// description.
		/// </summary>
		public enum StatusClassIO
		{
			stInit=1,
			Ok=2,
			MoreRows=3,
			NoRows=4,
			Error=5,
			ParamMissing=6,
			Cancel=7,
			NoModel=8,
			ExitButton=9,
			PlateObsolete=10
		}
		//Private Variables
		private StatusClassIO _Status;
		/// <summary>
		/// Every database method uses this one connection. Most of them open it when its state is
		/// Closed and leave it open afterwards. The parameterless constructor never assigns it, so
		/// database methods called on such an instance throw before any query runs.
		/// </summary>
		private OleDbConnection _Conn;
		/// <summary>
		/// True only for the constructor that builds the connection from a string.
		/// ReadDataSingleRow closes the connection after its fill only when this is true, so a
		/// connection handed in by a parent stays open.
		/// </summary>
		private  bool ConnLocale;
		/// <summary>
		/// Written as the id attribute of the root element in every status file, so the reader can
		/// match the status to a process; it stays "0" unless a constructor or the IdProcess setter
		/// changes it.
		/// </summary>
		private string _IdProcess = "0";
		/// <summary>
		/// Holds the text of the last failure, usually an exception message, and WriteFileLogo
		/// appends it to the description when the status is Error.
		/// </summary>
		private string DescErrore;
		/// <summary>
		/// Full path of the vehicle exchange file: GblPath followed by the gblFileData setting. The
		/// vehicle XML methods read and rewrite its root/vehicles attributes.
		/// </summary>
		private string _FileOU;
		/// <summary>
		/// Full path of the status file: GblPath followed by the gblFileStatus setting.
		/// WriteFileLogo overwrites it and readStatusErrore loads it.
		/// </summary>
		private string _FileError;
		private string _BrandyPath;
		/// <summary>
		/// Folder prefix for the exchange files and for files passed to SalvaProva and
		/// SalvaManutenzione. File names are appended with no separator, so the prefix must end
		/// with one.
		/// </summary>
		private string GblPath = "";//appSetting
		/// <summary>
		/// Read only by AccodaInfoLinguaRTL, which turns it into the RTL column of the Lingua table
		/// in printed files.
		/// </summary>
		private bool _isRTL = false;

		/// <summary>
		/// This constructor sets only the paths and the stInit status. The XML file methods work,
		/// but every method that touches _Conn needs one of the other constructors.
		/// </summary>
		public InputOutput()
		{
			// Attenzione parametri letti dal file di configurazione
			if (System.Configuration.ConfigurationSettings.AppSettings["Localfunction"].ToString() == "1")
			{
				// With Localfunction set to "1", the configured folder is used as written, so its
				// value must carry the trailing separator itself; any other value uses the folder
				// of the running assembly.
				GblPath = System.Configuration.ConfigurationSettings.AppSettings["gblPathLocale"].ToString();
			}
			else
			{
				// CodeBase is a file URI. LocalPath turns it into a normal path, and the trailing
				// separator lets file names be appended directly.
				Uri UriPath = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
				GblPath = System.IO.Path.GetDirectoryName(UriPath.LocalPath) + "/";
			}
			Status = StatusClassIO.stInit;
			// Both exchange paths are fixed here, so later changes to GblPath would not move these
			// two files.
			_FileOU = GblPath + System.Configuration.ConfigurationSettings.AppSettings["gblFileData"].ToString();
			_FileError = GblPath + System.Configuration.ConfigurationSettings.AppSettings["gblFileStatus"].ToString();
		} 
		/// <summary>
		/// The connection is borrowed from the caller. ConnLocale is false, so ReadDataSingleRow
		/// leaves it open, and no method in this class closes it.
		/// </summary>
		public InputOutput(OleDbConnection ParentConnection, string idProcesso)
		{
			if (System.Configuration.ConfigurationSettings.AppSettings["Localfunction"].ToString() == "1")
			{
				GblPath = System.Configuration.ConfigurationSettings.AppSettings["gblPathLocale"].ToString();
			}
			else
			{
				Uri UriPath = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
				GblPath = System.IO.Path.GetDirectoryName(UriPath.LocalPath) + "/";
			}
			// The caller's connection object is stored as given, so its state is shared: an open
			// here is seen by the parent and the reverse.
			_Conn = ParentConnection; 
			ConnLocale = false;
			_IdProcess = idProcesso;
			Status = StatusClassIO.stInit;
			_FileOU = GblPath + System.Configuration.ConfigurationSettings.AppSettings["gblFileData"].ToString();
			_FileError = GblPath + System.Configuration.ConfigurationSettings.AppSettings["gblFileStatus"].ToString();
		}
		/// <summary>
		/// The connection built from strConn is created closed and is opened by the first database
		/// method. ReadDataSingleRow closes it after each fill, and the next method reopens it.
		/// </summary>
		public InputOutput(string strConn, string idProcesso)
		{
			if (System.Configuration.ConfigurationSettings.AppSettings["Localfunction"].ToString().ToString() == "1")
			{
				GblPath = System.Configuration.ConfigurationSettings.AppSettings["gblPathLocale"].ToString();
			}
			else
			{
				Uri UriPath = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
				GblPath = System.IO.Path.GetDirectoryName(UriPath.LocalPath) + "/";
			}
			_Conn = new OleDbConnection(strConn);
			ConnLocale = true;
			Status = StatusClassIO.stInit;
			_IdProcess = idProcesso;
			_FileOU = GblPath + System.Configuration.ConfigurationSettings.AppSettings["gblFileData"].ToString();
			_FileError = GblPath + System.Configuration.ConfigurationSettings.AppSettings["gblFileStatus"].ToString();
		}
		/// <summary>
		/// Failure text from the last failing call. Setting it also switches Status to Error, so a
		/// caller can record a failure with a single assignment.
		/// </summary>
		public string Errore
		{
			get
			{
				return DescErrore;
			}
			set
			{
				DescErrore = value;
				// Assigning a message through this setter also marks the failure. Assignments to
				// DescErrore inside the class bypass this setter and set _Status themselves.
				_Status = StatusClassIO.Error;
			}
		}
		public StatusClassIO Status
		{
			get
			{
				return _Status;
			}
			set
			{
				_Status = value;
			}
		}
		public string BrandyPath
		{
			get
			{
				return _BrandyPath;
			}
			set
			{
				_BrandyPath = value;
			}
		}
		/// <summary>
		/// Write-only: the value is stored and written back only as the id attribute of later
		/// status files.
		/// </summary>
		public string IdProcess
		{
			set
			{
				 _IdProcess = value;
			}
		}
		/// <summary>
		/// Write-only: the flag is stored for AccodaInfoLinguaRTL, so it must be set before a
		/// PreparaStampa call to affect that printout.
		/// </summary>
		public bool isRTL
		{
			set
			{
				_isRTL = value;
			}
		}

		/// <summary>
		/// Write vehilce data from Hashtable
		/// </summary>
		/// <param name="T"></param>
		public void WriteFileVeicleToXML(System.Collections.Hashtable T)
		{
			// Each hashtable key must name an attribute that already exists on root/vehicles. A
			// missing one makes the indexer return null, the assignment throws, and the catch
			// records Error and writes the status file. On success the status is left as it was,
			// and the file is saved in place.
			try
			{
				XmlDocument XMLDoc = new XmlDocument();
				XMLDoc.XmlResolver = null;
				XMLDoc.Load(_FileOU);
				// SelectSingleNode takes a path relative to the document, so the first element
				// named root must hold a vehicles child; otherwise root is null and the next line
				// throws into the catch.
				XmlNode root = XMLDoc.SelectSingleNode("root/vehicles");
				XmlAttributeCollection attribList = root.Attributes;
				//fill data element
				foreach(System.Collections.DictionaryEntry T1 in T)
				{
					(attribList[T1.Key.ToString()]).InnerText = T1.Value.ToString();
				}
				// Save rewrites the same file that was loaded, so the other attributes and
				// elements of the document are kept as they were.
				XMLDoc.Save(_FileOU);
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
			}
			return;
		}
		/// <summary>
		/// Write file from DataSet veicle
		/// </summary>
		/// <param name="R"></param>
		public void WriteFileVeicleXMLfromDR(DataRow R)
		{
			// ConvertVeicleToHT returns null after a failure. The foreach over null then throws
			// inside WriteFileVeicleToXML, and the Error status stays. The status file is written
			// here only if the status was already Ok before the call, for example after a
			// successful ReadDataSingleRow, because WriteFileVeicleToXML does not set Ok itself.
			WriteFileVeicleToXML(ConvertVeicleToHT(R));
			if (_Status == StatusClassIO.Ok)
			{
				WriteFileLogo();
			}
			return;
		}
		/// <summary>
		/// convert data from Datarow to Hashtable
		/// </summary>
		/// <param name="R"></param>
		/// <returns></returns>
		public System.Collections.Hashtable ConvertVeicleToHT(DataRow R)
		{
			// The keys are the lower-case attribute names of root/vehicles, the same names
			// ReadVeicleFromXML returns and ConvertVeicleToDR reads. Renaming one means changing
			// all three places and the exchange file. A missing column makes the DataRow indexer
			// throw, and the method then returns null with status Error.
			System.Collections.Hashtable  T=new System.Collections.Hashtable();
			try
			{
				T.Add("id",R["VarianteVeicolo"].ToString());
				T.Add("category", R["Categoria"].ToString());
				T.Add("brand",R["Marca"].ToString());
				T.Add("model",R["Modello"].ToString());
				T.Add("motor",R["Motorizzazione"].ToString());
				T.Add("motorcode",R["CodiceMotore"].ToString());
				T.Add("silhouette",R["Silhouette"].ToString());
				T.Add("period",R["Periodo"].ToString());
				T.Add("targa",R["Targa"].ToString());
				T.Add("data_immatricolazione",R["Data_Immatricolazione"].ToString());
				T.Add("telaio",R["telaio"].ToString());
				T.Add("idcliente",R["idCliente"].ToString());
				T.Add("idveicolo",R["idVeicolo"].ToString());
				T.Add("kilometri",R["Kilometri"].ToString());
				T.Add("idintervento",R["idIntervento"].ToString());
				T.Add("nazione",R["nazione"].ToString());
				// The DataRow indexer returns DBNull for a null field, and DBNull.ToString gives
				// "", so an empty pathid goes through the first branch as an empty string.
				if (R["pathid"]!= null)
				{
					T.Add("pathid",R["pathid"].ToString());
				}
				else
				{
					T.Add("pathid","");
				}

				return T;
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return null;
			}
		}
		/// <summary>
		/// my convert function from Hashtable to DataRow
		/// </summary>
		/// <param name="T"></param>
		/// <returns></returns>
		public DataRow ConvertVeicleToDR(System.Collections.Hashtable  T, DataRow myR)
		{
			// This maps the exchange keys back onto the row's columns. Text columns keep the
			// stored value. Date, id, km and country columns get the number 0 when the value is
			// empty: an empty idcliente stores 0, while "17" stores "17" and leaves the conversion
			// to the column type. A key missing from the hashtable yields null, ToString throws,
			// and the catch returns the row partly filled with status Error.
			try
			 {
				myR["VarianteVeicolo"] = (T["id"].ToString() == "" ? "" : T["id"]);
				myR["Categoria"]  = (T["category"].ToString() == "" ? "" : T["category"]);
				myR["Marca"]  = (T["brand"].ToString()== "" ? "" : T["brand"]);
				myR["Modello"]  = (T["model"].ToString()== "" ? "" : T["model"]);
				myR["Motorizzazione"]  = (T["motor"].ToString()== "" ? "" : T["motor"]);
				myR["CodiceMotore"]  = (T["motorcode"].ToString()== "" ? "" : T["motorcode"]);
				myR["Silhouette"]  = (T["silhouette"].ToString()== "" ? "" :T["silhouette"]);
				myR["Periodo"]  = (T["period"].ToString()== "" ? "" : T["period"]);
				myR["Targa"]  = (T["targa"].ToString()== "" ? "" : T["targa"]);
				myR["Telaio"]  = (T["telaio"].ToString()== "" ? "" : T["telaio"]);
				myR["Data_Immatricolazione"]  = (T["data_immatricolazione"].ToString()== "" ? 0 : T["data_immatricolazione"]);
				myR["idCliente"]  = (T["idcliente"].ToString()== "" ? 0 : T["idcliente"]);
				myR["idVeicolo"]  = (T["idveicolo"].ToString()== "" ? 0 : T["idveicolo"]);
				myR["Kilometri"] = (T["kilometri"].ToString()== "" ? 0 : T["kilometri"]);
				myR["idIntervento"] = (T["idintervento"].ToString()== "" ? 0 : T["idintervento"]);
				myR["nazione"] = (T["nazione"].ToString()== "" ? 0 : T["nazione"]);
				if (T["pathid"] != null)
				{
					myR["pathid"] =  (T["pathid"].ToString()== "" ? "" : T["pathid"]);
				}
				else
				{
					myR["pathid"] = "";
				}
				return myR;
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return myR;
			}
		}


		/// <summary>
		/// read xml data from myFile
		/// </summary>
		/// <returns></returns>
		public System.Collections.Hashtable  ReadVeicleFromXML()
		{
			// The vehicle file is read as a flat set of attributes on root/vehicles. The status is
			// set to Ok only when loading and copying both succeed, and null is returned with
			// status Error otherwise.
			if (_FileOU == "")
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er1","File iniziale non trovato");
				WriteFileLogo();
				return null;
			}
			System.Collections.Hashtable  T=new System.Collections.Hashtable();
			
			try
			{
				XmlDocument XMLDoc = new XmlDocument();
				XMLDoc.XmlResolver = null;
				XMLDoc.Load(_FileOU);
				XmlNode root = XMLDoc.SelectSingleNode("root/vehicles");
				XmlAttributeCollection attribList = root.Attributes;
				// XML forbids two attributes with the same name on one element, so Hashtable.Add
				// cannot meet a duplicate key here.
				foreach(XmlAttribute attrib in attribList)
				{
					T.Add(attrib.Name, attrib.Value);
				}
			}
			catch(Exception exc)
			{
				DescErrore = exc.Message.ToString();
				_Status = StatusClassIO.Error;
				WriteFileLogo();
				return null;
			}
			_Status = StatusClassIO.Ok;
			return T;
			
		}

		//VEICOLI
		/// <summary>
		/// read data for vehicle
		/// </summary>
		/// <param name="Targa"></param>
		/// <returns></returns>
		public DataRow ReadDataVeicle(string Targa, string Nazione)
		{
			// The plate is upper-cased and its single quotes doubled, so O'X becomes O''X in the
			// SQL text. An empty Nazione means no country filter, and ReadDataSingleRow then
			// accepts the row only if the plate is unique across countries.
			string strSql =" Select * from tblVeicoli where Targa = '" + Targa.ToUpper().Replace("'", "''") +"'";
			if (Nazione != "")
			{
				try
				{
					// A non-integer country such as "IT" makes ToSqlInteger throw, and the method
					// returns null with status Error before any query runs.
					strSql += " and Nazione = " + ToSqlInteger(Nazione);
				}
				catch(Exception exc)
				{
					_Status = StatusClassIO.Error;
					DescErrore = exc.Message;
					WriteFileLogo();
					return null;
				}
			}
			return ReadDataSingleRow(strSql);
		}
		/// <summary>
		/// read data for vehicle
		/// </summary>
		/// <param name="idveicolo"></param>
		/// <param name="idIntervento"></param>
		/// <returns></returns>
		public object ReadDataVeicleIntervento(string idveicolo, string idIntervento)
		{
			// This returns the insertion date of the vehicle's intervention only if that
			// intervention is the active one. Stato 1 is the value AggiornaIntervento gives the
			// selected intervention, and the method returns null when no row matches or on any
			// failure. Failures set Error but do not write the status file.
			idIntervento = idIntervento.Trim();
			if (idveicolo == "") return null;

			// A blank intervention id becomes "0", so the query runs and simply finds no row.
			if (idIntervento == "" || idIntervento.Length <1) idIntervento = "0";
			
			object retVal = null;
			try
			{
				if (_Conn.State == ConnectionState.Closed)
				{
					_Conn.Open();
				}
				// Both ids pass through ToSqlInteger, so "12a" throws into the catch instead of
				// reaching the database.
				string strSql = " SELECT tblInterventi.datains FROM tblInterventi " +
					" WHERE " +
					" tblInterventi.stato =1 AND " +
					" tblInterventi.idveicolo = " + ToSqlInteger(idveicolo)  + 
					" AND idIntervento = " + ToSqlInteger(idIntervento);
				
				OleDbCommand myC = new OleDbCommand(strSql, _Conn);
				retVal = myC.ExecuteScalar();
			}
			catch (Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore= exc.Message;
				return null;
			}
			return retVal;
		}
		/// <summary>
		/// inser a new vehicle
		/// </summary>
		/// <param name="RVeicolo"></param>
		/// <returns></returns>
		public int InserNewTarga(DataRow RVeicolo)
		{
			// Before the insert, each Int32 field that is empty or DBNull becomes 0, and each
			// string field has single quotes turned into spaces, so the row the caller passed is
			// changed in place. The insert id read back is returned, and 0 is returned on any
			// failure with status Error.
			int vecchioId = 0;
			foreach(DataColumn DC in RVeicolo.Table.Columns)
			{
				switch(DC.DataType.ToString())
				{
					case "System.Int32":
						if (RVeicolo[DC].ToString() == "")
						{
							RVeicolo[DC]= 0;
						}
						break;
					case "System.String":
						if (RVeicolo[DC].ToString() == "")
						{
							RVeicolo[DC]= "";
						}
						else
						{
							RVeicolo[DC] = RVeicolo[DC].ToString().Replace("'", " ");
                        }
						break;
				}
			}

			string strSql;
			try
			{
				// Text values go in quoted and numeric ids through ToSqlInteger. DataInserimento
				// is the current time in invariant culture form, and Data_Immatricolazione is
				// copied as the row's text. A non-integer idCliente, Nazione or idIntervento
				// throws and is handled by the catch below.
				strSql = "insert into tblVeicoli ( VarianteVeicolo,Categoria,Marca,Modello,Motorizzazione,CodiceMotore,Silhouette,Periodo, Targa,Telaio,idcliente,DataInserimento,Nazione,Notes,Data_Immatricolazione,idIntervento,pathid) VALUES ('"+RVeicolo["VarianteVeicolo"].ToString()+"','"+RVeicolo["Categoria"].ToString()+"','"+RVeicolo["Marca"].ToString()+"','"+RVeicolo["Modello"].ToString()+"','"+RVeicolo["Motorizzazione"].ToString()+"','"+RVeicolo["CodiceMotore"].ToString()+"','"+RVeicolo["Silhouette"].ToString()+"','"+RVeicolo["Periodo"].ToString()+"','"+RVeicolo["targa"].ToString()+"','"+RVeicolo["Telaio"].ToString()+"',"+ToSqlInteger(RVeicolo["idCliente"].ToString())+",'" + DateTime.Now.ToString(CultureInfo.InvariantCulture) + "'," + ToSqlInteger(RVeicolo["Nazione"].ToString())+",'"+RVeicolo["Notes"].ToString()+"','"+RVeicolo["Data_Immatricolazione"].ToString()+"'," + ToSqlInteger(RVeicolo["idIntervento"].ToString()) + ",'"+RVeicolo["pathid"].ToString() + "')";
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return 0;
			}
			// The open sits outside both try blocks, so a connection failure reaches the caller as
			// an exception and not as an Error status.
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			try
			{												
				OleDbCommand myC = new OleDbCommand(strSql, _Conn);
				myC.ExecuteNonQuery();											
				// @@IDENTITY runs on the same connection right after the insert, so it reads the
				// id created by that insert. The unboxing cast expects the provider to return an
				// Int32.
				OleDbCommand myC2 = new OleDbCommand("SELECT @@IDENTITY", myC.Connection);
				vecchioId  = (int) myC2.ExecuteScalar(); 
				
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return 0;
			}
			return vecchioId;
		}
		/// <summary>
		/// delete a vehicle if possible...
		/// </summary>
		/// <param name="idVeicolo"></param>
		/// <returns></returns>
		public bool  DeleteVeicolo(int idVeicolo)

		{
			// An id of 0 counts as no selection. The vehicle is deleted only when no intervention
			// refers to it; otherwise the translated Er3 message explains that the interventions
			// must go first.
			if (idVeicolo == 0) 
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er2","veicolo non selezionato");
				return false;
			}
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			OleDbCommand cmd = new OleDbCommand("", _Conn);
			try
			{	
				cmd.CommandText =" select idintervento from tblinterventi where idveicolo =" + idVeicolo.ToString();
				// ExecuteScalar returns null when the select finds no row, so any non-null value
				// means at least one linked intervention exists.
				if (cmd.ExecuteScalar()!= null)
				{
					_Status = StatusClassIO.Error;
					DescErrore = _TR.Traduci("Er3","Eliminare gli interventi collegati a questo veicolo");
					return false;
				}
				cmd.CommandText =" delete * from tblveicoli where idveicolo = " + idVeicolo.ToString();
				cmd.ExecuteNonQuery();																		
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;										
				return false;
			}
			return true;
		}
		/// <summary>
		/// update data for vehilce
		/// </summary>
		/// <param name="RVeicolo"></param>
		/// <returns></returns>
		public bool UpdateVeicolo(DataRow  RVeicolo)
		{
			// The same in-place normalisation as InserNewTarga runs first. Only plate, chassis,
			// client, country, notes, registration date and current intervention are rewritten;
			// the model fields are changed by UpdateVeicoloSelection.
			foreach(DataColumn DC in RVeicolo.Table.Columns)
			{
				switch(DC.DataType.ToString())
				{
					case "System.Int32":
						if (RVeicolo[DC].ToString() == "")
						{
							RVeicolo[DC]= 0;
						}
						break;
					case "System.String":
						if (RVeicolo[DC].ToString() == "")
						{
							RVeicolo[DC]= "";
						}
						else
						{
							RVeicolo[DC] = RVeicolo[DC].ToString().Replace("'", " ");
                        }
						break;
				}
			}
						
			string strSql;
			try
			{
				// The row is chosen by idveicolo. An id of 0 updates nothing and still returns
				// true, because the affected row count is not checked.
				strSql = "Update tblVeicoli set  Targa ='"+RVeicolo["targa"].ToString()+"', Telaio ='"+RVeicolo["Telaio"].ToString()+"', idcliente =" + ToSqlInteger(RVeicolo["idCliente"].ToString())+", Nazione =" + ToSqlInteger(RVeicolo["Nazione"].ToString())+", Notes ='"+RVeicolo["Notes"].ToString()+"', Data_Immatricolazione ='"+RVeicolo["Data_Immatricolazione"].ToString()+"', idIntervento = " + ToSqlInteger(RVeicolo["idIntervento"].ToString()) + " where idVeicolo = " + ToSqlInteger(RVeicolo["idveicolo"].ToString());
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return false;
			}
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			try
			{												
				OleDbCommand myC = new OleDbCommand(strSql, _Conn);
				myC.ExecuteNonQuery();											
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return false;
			}
			return true;
		}
		/// <summary>
		/// update all vehicles  with the same name ...
		/// </summary>
		/// <param name="RVeicolo"></param>
		/// <param name="idveicolo"></param>
		/// <returns></returns>
		public bool UpdateVeicoloSelection(System.Collections.Hashtable  RVeicolo, string idveicolo)
		{
			// With "ALL", the model fields are copied to every vehicle whose pathid is not empty
			// and whose VarianteVeicolo equals the hashtable's id. Any other value must be one
			// vehicle id, and that vehicle also gets VarianteVeicolo and pathid. An empty id
			// returns false without touching the status.
			if (idveicolo == "") return false;
			string strSql = "";
			if (idveicolo == "ALL")
			{
				// In this branch VarianteVeicolo and pathid are both conditions, so they are not
				// changed. Every vehicle that shares the variant and has a path is updated
				// together.
				strSql  = "Update tblVeicoli set  Categoria ='"+RVeicolo["category"].ToString().Replace("'", " ")+"', Marca ='"+RVeicolo["brand"].ToString().Replace("'", " ")+"', Modello ='"+RVeicolo["model"].ToString().Replace("'", " ")+"', Motorizzazione ='"+RVeicolo["motor"].ToString().Replace("'", " ")+"', CodiceMotore ='"+RVeicolo["motorcode"].ToString().Replace("'", " ")+"', Silhouette ='"+RVeicolo["silhouette"].ToString().Replace("'", " ")+"', Periodo ='"+RVeicolo["period"].ToString().Replace("'", " ")+"' WHERE  pathid <>''  AND  VarianteVeicolo ='" + RVeicolo["id"].ToString().Replace("'", " ")+"'";
			}
			else
			{
				try
				{
					strSql  = "Update tblVeicoli set  VarianteVeicolo ='" + RVeicolo["id"].ToString().Replace("'", " ") +"', Categoria ='"+RVeicolo["category"].ToString().Replace("'", " ")+"', Marca ='"+RVeicolo["brand"].ToString().Replace("'", " ")+"', Modello ='"+RVeicolo["model"].ToString().Replace("'", " ")+"', Motorizzazione ='"+RVeicolo["motor"].ToString().Replace("'", " ")+"', CodiceMotore ='"+RVeicolo["motorcode"].ToString().Replace("'", " ")+"', Silhouette ='"+RVeicolo["silhouette"].ToString().Replace("'", " ")+"', Periodo ='"+RVeicolo["period"].ToString().Replace("'", " ")+"', pathid ='" + RVeicolo["pathid"].ToString().Replace("'", " ") + "' where idVeicolo = " + ToSqlInteger(idveicolo);
				}
				catch(Exception exc)
				{
					_Status = StatusClassIO.Error;
					DescErrore = exc.Message;
					WriteFileLogo();
					return false;
				}
			}
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			try
			{												
				OleDbCommand myC = new OleDbCommand(strSql, _Conn);
				myC.ExecuteNonQuery();											
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return false;
			}
			// Only this method in the vehicle group reports success to the status file; the others
			// leave the status as the last failure or earlier call set it.
			_Status = StatusClassIO.Ok;
			WriteFileLogo();
			return true;
		}
		/// <summary>
		/// verify if a vehicule has a select pathid
		/// for many intervent using  the same car data
		/// </summary>
		/// <param name="idveicolo"></param>
		/// <returns></returns>
		public bool VerfyPathId(string idveicolo)
		{
			// The method returns true when the vehicle's pathid is empty or DBNull. It returns
			// false when a pathid is set and also on every failure, including a vehicle id with no
			// row, because ExecuteScalar's null then throws on ToString. Callers tell those cases
			// apart through Status.
			string strSql;
			try
			{
				strSql = "select pathid from  tblVeicoli where idVeicolo = " + ToSqlInteger(idveicolo);
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return false;
			}
			string checkVal = "";
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			try
			{												
				OleDbCommand myC = new OleDbCommand(strSql, _Conn);
				checkVal = myC.ExecuteScalar().ToString();
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return false;
			}
			if (checkVal == "") return true;
			return false;
		}

		//CLIENTI
		/// <summary>
		/// read data client
		/// </summary>
		/// <param name="Cognome"></param>
		/// <returns></returns>
		public DataRow ReadDataClient(string Cognome,string Nome)
		{
			// Quotes are turned into spaces and both names upper-cased before matching.
			// ReadDataSingleRow then requires exactly one matching client, so namesakes give
			// MoreRows and null.
			Cognome = Cognome.Replace("'"," ");
			Nome = Nome.Replace("'"," ");
			string strSql =" Select * from tblClienti WHERE  tblClienti.cognome ='" + Cognome.ToUpper() +"'" + " and tblClienti.nome ='" + Nome.ToUpper() +"'";
			return ReadDataSingleRow(strSql);
		}
		/// <summary>
		/// read data client
		/// </summary>
		/// <param name="RagioneSociale"></param>
		/// <returns></returns>
		public DataRow ReadDataRagSoc(string RagioneSociale)
		{
			// The business name is matched the same way as the person names, through
			// ReadDataSingleRow with its one-row rule.
			RagioneSociale = RagioneSociale.Replace("'"," ");
			string strSql =" Select * from tblClienti WHERE  tblClienti.[Ragione Sociale]='" + RagioneSociale.ToUpper() + "'";
			return ReadDataSingleRow(strSql);
		}
		/// <summary>
		/// insert client
		/// </summary>
		/// <param name="RCliente"></param>
		/// <returns></returns>
		public int InsertNewCliente(DataRow  RCliente)
		{
			// Normalises the row in place like the vehicle insert, then inserts the client and
			// returns the id read with @@IDENTITY, or 0 with status Error. Unlike the vehicle
			// insert, failures here do not write the status file.
			int vecchioId = 0;
			foreach(DataColumn DC in RCliente.Table.Columns)
			{
				switch(DC.DataType.ToString())
				{
					case "System.Int32":
						if (RCliente[DC].ToString() == "")
						{
							RCliente[DC]= 0;
						}
						break;
					case "System.String":
						if (RCliente[DC].ToString() == "")
						{
							RCliente[DC]= "";
						}
						else
						{
							RCliente[DC] = RCliente[DC].ToString().Replace("'", " ");
						}
						break;
				}
			}

			string strSql;
			try
			{
				// Only Nazione is numeric; every other field, Cap and phone numbers included, is
				// written as quoted text.
				strSql = "insert into tblClienti (Cognome,nome,[Ragione Sociale],Indirizzo,Citta,Provincia,Cap,Nazione,telefono,cellulare,email,DataInserimento) VALUES ('"+RCliente["Cognome"].ToString()+"','"+RCliente["nome"].ToString()+"','"+RCliente["Ragione sociale"].ToString()+"','"+RCliente["Indirizzo"].ToString()+"','"+RCliente["Citta"].ToString()+"','"+RCliente["Provincia"].ToString()+"','"+RCliente["Cap"].ToString()+"',"+ToSqlInteger(RCliente["Nazione"].ToString()) +",'"+RCliente["Telefono"].ToString()+"','"+RCliente["Cellulare"].ToString()+"','"+RCliente["Email"].ToString()+"','" + DateTime.Now.ToString(CultureInfo.InvariantCulture) + "')";
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return 0;
			}
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			try
			{												
				OleDbCommand myC = new OleDbCommand(strSql, _Conn);
				myC.ExecuteNonQuery();											
				OleDbCommand myC2 = new OleDbCommand("SELECT @@IDENTITY", myC.Connection);
				vecchioId  = (int) myC2.ExecuteScalar(); 
				
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return 0;
			}
			return vecchioId;
		}
		/// <summary>
		/// delete client and all linked records
		/// </summary>
		/// <param name="idCliente"></param>
		/// <returns></returns>
		public bool  DeleteCliente(int idCliente)

		{
			// Vehicles are detached before the client is removed, so they keep their data with
			// idcliente set to 0. The two statements run one after the other without a
			// transaction, so a failure in the delete leaves the vehicles already detached.
			if (idCliente == 0) 
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er4","cliente non selezionato");
				return false;
			}
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			OleDbCommand cmd = new OleDbCommand("", _Conn);
			try
			{	
				//execute the deletequeris
				cmd.CommandText="update tblVeicoli set idcliente = 0 where idcliente = " + idCliente.ToString();
				cmd.ExecuteNonQuery();
				cmd.CommandText =" delete * from tblClienti where idcliente = " + idCliente.ToString();
				cmd.ExecuteNonQuery();																		
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;										
				return false;
			}
			return true;
		}
		/// <summary>
		/// update client
		/// </summary>
		/// <param name="RCliente"></param>
		/// <returns></returns>
		public bool UpdateCliente(DataRow  RCliente)
		{
			// After the in-place normalisation, both ids are converted first. A bad Nazione or
			// idCliente therefore returns false before the connection is touched.
			foreach(DataColumn DC in RCliente.Table.Columns)
			{
				switch(DC.DataType.ToString())
				{
					case "System.Int32":
						if (RCliente[DC].ToString() == "")
						{
							RCliente[DC]= 0;
						}
						break;
					case "System.String":
						if (RCliente[DC].ToString() == "")
						{
							RCliente[DC]= "";
						}
						else
						{
							RCliente[DC] = RCliente[DC].ToString().Replace("'", " ");
						}
						break;
				}
			}
						
			string idNazione;
			string idCliente;
			try
			{
				idNazione = ToSqlInteger(RCliente["Nazione"].ToString());
				idCliente = ToSqlInteger(RCliente["idCliente"].ToString());
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return false;
			}
			// Every client field except the id is overwritten from the row, so the caller must
			// pass a row with all columns filled, not just the changed ones.
			string strSql = "UPDATE tblClienti SET " +
				"  tblClienti.Cognome = '" + RCliente["Cognome"].ToString() + "', " +
				"  tblClienti.Nome = '" +RCliente["Nome"].ToString() + "', "+
				" tblClienti.[Ragione Sociale] = '" +RCliente["Ragione Sociale"].ToString() + "', "+
				" tblClienti.Indirizzo = '" +RCliente["Indirizzo"].ToString() + "', "+
				" tblClienti.Citta = '" +RCliente["Citta"].ToString() + "', "+
				" tblClienti.Provincia = '" +RCliente["Provincia"].ToString() + "', "+
				" tblClienti.Cap = '" +RCliente["Cap"].ToString() + "', "+
				" tblClienti.Nazione = " + idNazione + ", "+
				" tblClienti.telefono = '" +RCliente["telefono"].ToString() + "', "+
				" tblClienti.cellulare = '" +RCliente["cellulare"].ToString() + "', "+
				" tblClienti.Email = '" +RCliente["Email"].ToString() + "' " +
				" where tblClienti.idCliente = " + idCliente ;

			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			try
			{												
				OleDbCommand myC = new OleDbCommand(strSql, _Conn);
				myC.ExecuteNonQuery();											
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return false;
			}
			return true;
		}


		//INTERVENTI
		/// <summary>
		/// insert new intervent
		/// </summary>
		/// <param name="RInterventi"></param>
		/// <returns></returns>
		public int InsertNewIntervent(DataRow  RInterventi)
		{
			// Besides the usual normalisation, text fields here also lose commas and surrounding
			// spaces, so a note such as " tyre, worn " is stored as "tyre  worn". The new
			// intervention id is returned, or 0 on failure.
			int vecchioId = 0;
			foreach(DataColumn DC in RInterventi.Table.Columns)
			{
				switch(DC.DataType.ToString())
				{
					case "System.Int32":
						if (RInterventi[DC].ToString() == "")
						{
							RInterventi[DC]= 0;
						}
						break;
					case "System.String":
						if (RInterventi[DC].ToString() == "")
						{
							RInterventi[DC]= "";
						}
						else
						{
							RInterventi[DC] = RInterventi[DC].ToString().Replace("'", " ");
							RInterventi[DC] = RInterventi[DC].ToString().Replace(",", " ");
							RInterventi[DC] = RInterventi[DC].ToString().Trim();
						}
						break;
				}
			}
            
			string strSql;
			try
			{
				// km is written as quoted text, the ids through ToSqlInteger, and Datains as the
				// @mydate placeholder that is filled in below.
				strSql = "INSERT INTO tblInterventi (idveicolo,Datains,km,idTipoIntervento,idProbsegnalato,Noteprobsegnalato,idProbRiscontrato,noteprobRiscontrato,idprobRisolto,NoteProbRisolto,stato) VALUES (" + 
					ToSqlInteger(RInterventi["idveicolo"].ToString()) + ", @mydate,'" + 
					RInterventi["km"].ToString() + "'," +
					ToSqlInteger(RInterventi["idTipoIntervento"].ToString()) + ","+
					ToSqlInteger(RInterventi["idProbsegnalato"].ToString()) + ",'" +
					RInterventi["Noteprobsegnalato"].ToString() + "'," +
					ToSqlInteger(RInterventi["idProbRiscontrato"].ToString()) + ",'" +
					RInterventi["noteprobRiscontrato"].ToString() + "'," +
					ToSqlInteger(RInterventi["idprobRisolto"].ToString()) + ",'" +
					RInterventi["NoteProbRisolto"].ToString() + "'," +
					ToSqlInteger(RInterventi["stato"].ToString()) + ")";
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return 0;
			}
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			try
			{												
				// work around for ole db command...
				OleDbCommand myC = new OleDbCommand(strSql, _Conn);
				// OLE DB binds parameters by position, so the single placeholder takes
				// Parameters[0]. The value is the current time as culture-formatted text, which
				// the provider converts to the Date type.
				myC.Parameters.Add("@mydate",OleDbType.Date);
				myC.Parameters[0].Value = DateTime.Now.ToString();
				myC.ExecuteNonQuery();	
				//read last id...
				OleDbCommand myC2 = new OleDbCommand("SELECT @@IDENTITY", myC.Connection);
				vecchioId  = (int) myC2.ExecuteScalar(); 
				
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return 0;
			}
			return vecchioId;
		}
		/// <summary>
		/// update inteevent
		/// </summary>
		/// <param name="RInterventi"></param>
		/// <returns></returns>
		public bool UpdateIntervento(DataRow  RInterventi)
		{
			// The normalisation matches InsertNewIntervent, and the whole intervention row is
			// rewritten by idIntervento. Here the connection is opened before the SQL text is
			// built, so a conversion failure still leaves it open.
			foreach(DataColumn DC in RInterventi.Table.Columns)
			{
				switch(DC.DataType.ToString())
				{
					case "System.Int32":
						if (RInterventi[DC].ToString() == "")
						{
							RInterventi[DC]= 0;
						}
						break;
					case "System.String":
						if (RInterventi[DC].ToString() == "")
						{
							RInterventi[DC]= "";
						}
						else
						{
							RInterventi[DC] = RInterventi[DC].ToString().Replace("'", " ");
							RInterventi[DC] = RInterventi[DC].ToString().Replace(",", " ");
							RInterventi[DC] = RInterventi[DC].ToString().Trim();
						}
						break;
				}
			}
            if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}						
			string strSql;
			try
			{
				strSql = "	UPDATE tblInterventi SET " +
					"  tblInterventi.idveicolo = " + ToSqlInteger(RInterventi["idveicolo"].ToString())  + ", " +
					" tblInterventi.km = '" + RInterventi["km"].ToString()  + "', " +
					" tblInterventi.idTipoIntervento = " + ToSqlInteger(RInterventi["idTipoIntervento"].ToString())  + ", " +
					" tblInterventi.idProbsegnalato = " + ToSqlInteger(RInterventi["idProbsegnalato"].ToString()) + ", "+
					" tblInterventi.Noteprobsegnalato = '" + RInterventi["Noteprobsegnalato"].ToString() + "', "+
					" tblInterventi.idProbRiscontrato = " + ToSqlInteger(RInterventi["idProbRiscontrato"].ToString())  + ", " +
					" tblInterventi.noteprobRiscontrato = '" + RInterventi["noteprobRiscontrato"].ToString() + "', "+
					" tblInterventi.idprobRisolto = " + ToSqlInteger(RInterventi["idprobRisolto"].ToString())  + ", " +
					" tblInterventi.NoteProbRisolto = '" + RInterventi["NoteProbRisolto"].ToString() + "', "+
					" tblInterventi.stato = " + ToSqlInteger(RInterventi["stato"].ToString()) + 
					" where tblInterventi.idintervento = " + ToSqlInteger(RInterventi["idIntervento"].ToString());
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return false;
			}
			try
			{												
				OleDbCommand myC = new OleDbCommand(strSql, _Conn);
				myC.ExecuteNonQuery();											
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				return false;
			}
			return true;
		}
		/// <summary>
		/// select last intervent and set all vehicle fiels with right intervent
		/// </summary>
		/// <param name="idVeicolo"></param>
		/// <param name="IdIntervento"></param>
		public void AggiornaIntervento(string idVeicolo, string IdIntervento)
		{

			// "0" and "" both count as no selection. Each missing id sets Error, writes the status
			// file and stops before any SQL runs.
			if ((idVeicolo == "") || (idVeicolo == "0"))
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er5" , "Nessun Veicolo selezionato");
				WriteFileLogo();
				return;
			}
			if ((IdIntervento == "") || (IdIntervento == "0"))
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er6" , "nessun intervento Selezionato");
				WriteFileLogo();
				return;
			}
			try
			{                                           
				idVeicolo = ToSqlInteger(idVeicolo);
				IdIntervento = ToSqlInteger(IdIntervento);
				// The order matters: every intervention of the vehicle is first set to stato 2,
				// then only the chosen one to stato 1. Afterwards at most one intervention of the
				// vehicle is active, and that is the one ReadDataVeicleIntervento reads. The three
				// statements run without a transaction.
				string SQLmodifica = "update tblInterventi set stato = 2 where idVeicolo = " + idVeicolo.ToString() ;
				// The connection is opened here if an earlier call left it closed.
				if (_Conn.State == ConnectionState.Closed)
				{
					_Conn.Open();
				}
				OleDbCommand myC = new OleDbCommand(SQLmodifica, _Conn);
				myC.ExecuteNonQuery();
				
				// If the chosen intervention belongs to another vehicle, this matches nothing, and
				// the vehicle is left with no active intervention while still pointing at
				// IdIntervento below.
				myC.CommandText = "Update tblInterventi set stato = 1 where idVeicolo = " + idVeicolo.ToString() + " and idIntervento = " + IdIntervento.ToString();
				myC.ExecuteNonQuery();

				// The vehicle's current intervention pointer follows the new active one, and this
				// is the value DeleteIntervento later resets to 0.
				myC.CommandText  = "Update tblVeicoli set idIntervento = " + IdIntervento.ToString() + " where idVeicolo = " + idVeicolo.ToString();
				myC.ExecuteNonQuery();


			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return;
			}
			// Success sets Ok but does not write the status file, unlike the failure paths above.
			Status = StatusClassIO.Ok;
			return ;   
		}
		/// <summary>
		/// delete interet if possibe
		/// </summary>
		/// <param name="idIntervento"></param>
		/// <returns></returns>
		public bool DeleteIntervento(int idIntervento)
		{
			// The deletion is refused while tests, maintenance headers or materials still refer to
			// the intervention, checked in that order; only the first blocking table is reported.
			if (idIntervento == 0) 
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er7", "Intervento non selezionato");
				return false;
			}
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			OleDbCommand cmd = new OleDbCommand("", _Conn);
			try
			{	
				// check if delete is possible
				// test prove
				cmd.CommandText="select idprova from tblProve where idintervento =" +  idIntervento.ToString();
				if (cmd.ExecuteScalar()!= null)
				{
					_Status = StatusClassIO.Error;
					DescErrore = _TR.Traduci("Er8" , "Eliminare le prove collegate a questo intervento");
					return false;
				}
				//test testataManutenzione
				cmd.CommandText="select idTestataManutenzione from tblHeadManutenzioni where idIntervento =" +  idIntervento.ToString();
				if (cmd.ExecuteScalar()!= null)
				{
					_Status = StatusClassIO.Error;
					DescErrore = _TR.Traduci("Er9" , "Eliminare le Manutenzioni collegate a questo intervento");
					return false;
				}
				//test Materiali
				cmd.CommandText = "select IDMateriale from tblMateriali where IDIntervento =" +  idIntervento.ToString();
				if (cmd.ExecuteScalar()!= null)
				{
					_Status = StatusClassIO.Error;
					DescErrore = _TR.Traduci("Er10", "Eliminare i materiali collegati a questo intervento");
					return false;
				}
				// Vehicles pointing at this intervention are reset to 0 before the row is removed,
				// so none is left pointing at a deleted id.
				cmd.CommandText =" update tblVeicoli set " +
					" idIntervento =0 " +
					" where " +
					" idIntervento = " + idIntervento.ToString() ;
				cmd.ExecuteNonQuery();

				// execute the deletequeris
				// delete intervent										
				cmd.CommandText =" delete * from tblInterventi where idIntervento = " + idIntervento.ToString();
				cmd.ExecuteNonQuery();																		
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;										
				return false;
			}
			return true;
		}

		//PROVE
		/// <summary>
		/// save proves to database
		/// </summary>
		/// <param name="idVeicolo"></param>
		/// <param name="FileDaSalvare"></param>
		/// <param name="idIntervento"></param>
		public void SalvaProva(string idVeicolo, string FileDaSalvare, string idIntervento)
		{
			// Each argument is checked in turn, and the first failed check writes its own message
			// to the status file. The file name is relative to GblPath.
			if (idVeicolo == "" || idVeicolo == "0")
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er5", "Nessun Veicolo selezionato");
				WriteFileLogo();
				return;
			}
			if (idIntervento == "" || idIntervento == "0")
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er6", "Nessun intervento Selezionato");
				WriteFileLogo();
				return;
			}
			if (FileDaSalvare == "")
			{
				_Status = StatusClassIO.Error;
				DescErrore =  _TR.Traduci("Er11","File iniziale PROVE non trovato");
				WriteFileLogo();
				return;
			}
			// When optionCreaBackup is "1", the imported file is copied to the same name plus
			// "_bck", replacing any earlier copy, and then deleted, so the next call finds no
			// input until the caller writes a new one.
			string optBackup = System.Configuration.ConfigurationSettings.AppSettings["optionCreaBackup"].ToString();
			string FileIn;
			FileIn = GblPath + FileDaSalvare;
			try
			{
				//Object instance
				DBComponents.DataAccess DA=new DataAccess(_Conn.ConnectionString.ToString());
				//insert data									
				DA.InsertXml(FileIn,Convert.ToInt32(idVeicolo),Convert.ToInt32(idIntervento));
				if (optBackup == "1")
				{
					System.IO.File.Copy(FileIn,FileIn + "_bck", true);
					System.IO.File.Delete(FileIn);
				}
			}				
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return;
			}
			_Status = StatusClassIO.Ok;
			WriteFileLogo();
			return;
		}
		/// <summary>
		/// delete prova 
		/// </summary>
		/// <param name="idProva"></param>
		/// <returns></returns>
		public bool DeleteProva(int idProva)
		{
			// Data rows in tbldati are removed before their tblProve header. Both deletes run on
			// the same command without a transaction.
			if (idProva == 0) 
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er12", "Prova non selezionata");
				return false;
			}
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			OleDbCommand cmd = new OleDbCommand("", _Conn);
			try
			{	
				// execute the deletequeris
				cmd.CommandText =" delete * from tbldati where idprova = " + idProva.ToString();
				cmd.ExecuteNonQuery();
				cmd.CommandText =" delete * from tblProve where idprova = " + idProva.ToString();
				cmd.ExecuteNonQuery();																		
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;										
				return false;
			}
			return true;
		}

		// MANUTENZIONI
		/// <summary>
		/// save manutenzione data from file to database
		/// </summary>
		/// <param name="idVeicolo"></param>
		/// <param name="FileDaSalvare"></param>
		/// <param name="idIntervento"></param>
		public void SalvaManutenzione(string idVeicolo, string FileDaSalvare, string idIntervento)
		{
			// Validation and the connection open come first. The header and the detail rows are
			// then saved through the two private helpers, which share the status: it is set to Ok
			// beforehand, so an Error from either helper is what the final check sees.
			if (idVeicolo == "" || idVeicolo == "0")
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er5", "Nessun Veicolo selezionato");
				WriteFileLogo();
				return;
			}
			if (idIntervento == "" || idIntervento == "0")
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er6", "nessun intervento Selezionato");
				WriteFileLogo();
				return;
			}
			if (FileDaSalvare == "")
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er13", "File iniziale Manutenzioni non trovato");
				WriteFileLogo();
				return;
			}
			try
			{
				if (_Conn.State == ConnectionState.Closed)
				{
					_Conn.Open();
				}
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return;
			}

			FileDaSalvare = GblPath + FileDaSalvare;
			string optBackup = System.Configuration.ConfigurationSettings.AppSettings["optionCreaBackup"].ToString();
			_Status = StatusClassIO.Ok;
			// A header id of 0 means the header insert failed; its helper has already recorded the
			// error, so the detail rows are skipped.
			int idTestata = SalvaDatiManutenzioneTestata(idVeicolo, FileDaSalvare, idIntervento);
			if (idTestata > 0)
			{
				SalvaDatiManutenzioneCorpo(FileDaSalvare, idTestata.ToString());
			}

			if (_Status == StatusClassIO.Ok)
			{
				WriteFileLogo();
				// Backup and deletion of the input file happen only when both helpers succeeded,
				// so a failed import leaves the file in place for a retry.
				if (optBackup == "1")
				{
					System.IO.File.Copy(FileDaSalvare,FileDaSalvare+"_bck", true);
					System.IO.File.Delete(FileDaSalvare);
				}
			}
			return ;
		}
		/// <summary>
		/// save for maindata  of manutenzioni 
		/// </summary>
		/// <param name="idVeicolo"></param>
		/// <param name="FileDaSalvare"></param>
		/// <param name="idIntervento"></param>
		private int SalvaDatiManutenzioneTestata(string idVeicolo, string FileDaSalvare, string idIntervento)
		{
			// The header gets the vehicle, the intervention, the current time as invariant text,
			// and two descriptions from the file: the desc attribute of root/choice goes into the
			// choise column and that of root/intervals into Tipo. The new header id is returned,
			// or 0 after recording the error.
			int idTestata = 0;

			string strSql = "";
			string strDesc = "";
			OleDbCommand myC = new OleDbCommand(strSql, _Conn);
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			string strQueryDesc = "INSERT INTO tblHeadManutenzioni ( idVeicolo, idIntervento, DataIns, choise, Tipo ) VALUES (";
			try
			{
				strQueryDesc += ToSqlInteger(idVeicolo) + " , " + ToSqlInteger(idIntervento)  +
					" , '" + DateTime.Now.ToString(CultureInfo.InvariantCulture) + "', ";
				doc.Load(FileDaSalvare);
				XmlNode docNode = doc.SelectSingleNode("root/choice");
				// A missing root/choice node or desc attribute gives a null reference here, and
				// the catch returns 0.
				strDesc = docNode.Attributes["desc"].Value.ToString();
				strDesc = strDesc.Replace("'", " ");
				strQueryDesc += "'" + (strDesc == "" ? "" : strDesc) +"',";
				docNode = doc.SelectSingleNode("root/intervals");
				strDesc = docNode.Attributes["desc"].Value.ToString();
				strDesc = strDesc.Replace("'", " ");
				strQueryDesc += "'" + (strDesc == "" ?  "" : strDesc) +"')";
				myC.CommandText = strQueryDesc;
				//execute the insert query
				myC.ExecuteNonQuery();
				// read last id...
				OleDbCommand myC2 = new OleDbCommand("SELECT @@IDENTITY", myC.Connection);
				// Read on the same connection right after the insert, so the value is the id of
				// this header and links the detail rows.
				idTestata  = (int) myC2.ExecuteScalar(); 
			}
			catch(Exception exc)
			{
				DescErrore = exc.Message;
				_Status = StatusClassIO.Error;
				WriteFileLogo();
				return 0;
			}
			return idTestata;
		}
		/// <summary>
		/// save manutenzioni details
		/// </summary>
		/// <param name="FileDaSalvare"></param>
		/// <param name="idTestata"></param>
		private void SalvaDatiManutenzioneCorpo(string FileDaSalvare, string idTestata)
		{
			// Every params element in the file becomes one tblManutenzione row tied to idTestata
			// and stamped with the database's Now(). Rows already inserted stay in the table if a
			// later element fails and ends the loop through the catch.
			string strSql = "";
			string strDesc = "";
			OleDbCommand myC = new OleDbCommand(strSql, _Conn);
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			string strQueryDesc = " INSERT INTO tblManutenzione ( idTestata, DataIns,  idAutodata, descrizione, Stato ) VALUES ( " + idTestata + ",Now(), ";
			string strQueryStatic = "";
			try
			{
				string strIdAutodata = "";
				doc.Load ( FileDaSalvare );

				XmlNodeList nodeList = doc.GetElementsByTagName ( "params" );
				foreach( XmlNode docNode  in nodeList )
				{
					strDesc = docNode.Attributes["desc"].Value.ToString();
					strDesc = strDesc.Replace("'", " ");
					//id from the autodata file equivalences xml containing the id (es: <params id="123.45" name="GINSEJ301.params[9].value" desc="balancing press"  uom="guiSplin.5140"/>
					//123.45 started id , uom = unitMeasure id
					if ( docNode.Attributes["id"].Value.ToString() != "")
					{
						// Dots are removed before the integer conversion, so id="123.45" is stored
						// as 12345. An empty id leaves "" and ToSqlInteger then throws, ending the
						// loop at that element.
						strIdAutodata =docNode.Attributes["id"].Value.ToString().Replace(".","");
					}
					else
					{
						strIdAutodata ="";
					}
					// Traced for id="123.45", desc="balancing press" and stato="", with idTestata
					// 7: the statement ends "VALUES ( 7,Now(), 12345,'balancing press',1)". An
					// empty stato becomes 1; any other stato must be an integer.
					strQueryStatic = ToSqlInteger(strIdAutodata) + ",'"  + (strDesc == "" ? "" : strDesc) +"'," + (docNode.Attributes["stato"].Value.ToString() == "" ? "1" : ToSqlInteger(docNode.Attributes["stato"].Value.ToString()))  + ")";
                    myC.CommandText = strQueryDesc + strQueryStatic;
					myC.ExecuteNonQuery();
					// The command text is rebuilt from the fixed prefix on each pass, so clearing
					// this string only tidies up between elements.
					strQueryStatic ="";
				}
			}
			catch(Exception exc)
			{
				DescErrore = exc.Message.ToString();
				_Status = StatusClassIO.Error;
				WriteFileLogo();
				return ;
			}
		}
		/// <summary>
		/// delete manutenzioni
		/// </summary>
		/// <param name="idManutenzione"></param>
		/// <returns></returns>
		public bool DeleteManutenzione(int idManutenzione)
		{
			// The argument is the header id: the detail rows that carry it as idTestata are
			// deleted first, then the header row itself.
			if (idManutenzione == 0) 
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er14", "Manutenzione non selezionata");
				return false;
			}
			if (_Conn.State.ToString() == "Closed")
			{
				_Conn.Open();
			}
			OleDbCommand cmd = new OleDbCommand("", _Conn);
			try
			{	
				// execute the deletequeris
				cmd.CommandText =" delete * from tblManutenzione where idTestata = " + idManutenzione.ToString();
				cmd.ExecuteNonQuery();
				cmd.CommandText =" delete * from tblHeadManutenzioni where idTestataManutenzione = " + idManutenzione.ToString();
				cmd.ExecuteNonQuery();																		
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;										
				return false;
			}
			return true;
		}

		// CONFIGURAZIONE
		/// <summary>
		/// Write XML params
		/// </summary>
		/// <param name="FileIn"></param>
		/// <param name="Parametro"></param>
		/// <param name="Valore"></param>
		public void WriteXMLConfig(string FileIn, string Parametro, string Valore)
		{
			// The first element with the given tag anywhere in the file gets the new text, and the
			// file is saved in place. There is no try, so a missing file or tag reaches the caller
			// as an exception, and the status is not changed.
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(FileIn);
			System.Xml.XmlNodeList oldnodelist = doc.GetElementsByTagName(Parametro);
			XmlNode oldnode = oldnodelist[0];
			// newnode and oldnode are the same node, so setting InnerText on it already changes
			// the loaded document.
			XmlNode newnode = oldnodelist[0];
			newnode.InnerText = Valore;
			doc.DocumentElement.ReplaceChild(newnode, oldnode);
			doc.Save(FileIn);

		}
		/// <summary>
		/// Read XML params
		/// </summary>
		/// <param name="FileIn"></param>
		/// <param name="Parametro"></param>
		/// <returns></returns>
		public string readXMLConfig(string FileIn, string Parametro)
		{
			// Returns the text of the first element with the given tag. No try here either: a
			// missing tag makes oldnode null and the call throws to the caller.
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(FileIn);
			System.Xml.XmlNodeList oldnodelist = doc.GetElementsByTagName(Parametro);
			XmlNode oldnode = oldnodelist[0];
			
			return oldnode.InnerText.ToString();
		}

		/// <summary>
		/// write output file for program
		/// </summary>
		/// <returns></returns>
		public int WriteFileLogo()
		{
			 // The status file is recreated on each call, with UTF-16 encoding and indentation,
			 // and holds one root element with the attributes id, Descrizione, id_err and date.
			 // The returned number is the enum value of Status, not id_err.
			 XmlTextWriter writer = new XmlTextWriter(_FileError, System.Text.Encoding.Unicode);
			writer.Formatting = System.Xml.Formatting.Indented;
			string descrizione = "";
			// -99 stays only when _Status holds a number outside the enum, because every member
			// has a case below.
			string codice = "-99";
			switch (_Status)
			{
				case StatusClassIO.Ok:
					descrizione = _TR.Traduci("Er16", "operazione eseguita con successo" );
					codice = "0";
					break;
				case StatusClassIO.stInit:
					descrizione = _TR.Traduci("Er17", "File inizializzato" );
					codice = "1";
					break;
				case StatusClassIO.ExitButton:
					descrizione = _TR.Traduci("Er18", "uscito con bottone EXIT" );
					codice = "2";
					break;
				case StatusClassIO.NoRows:
					descrizione = _TR.Traduci("Er19", "Nessuna riga trovata");
					codice = "-1";
					break;
				case StatusClassIO.MoreRows:
					descrizione = _TR.Traduci("Er20", "piu righe trovate");
					codice = "-2";
					break;
				case StatusClassIO.Error:
					// Only the Error case carries the detail text, and it is not translated.
					descrizione = "errore generico :" + DescErrore;
					codice = "-3";
					break;
				case StatusClassIO.ParamMissing:
					descrizione = _TR.Traduci("Er21","parametri mancanti");
					codice = "-4";
					break;
				case StatusClassIO.Cancel:
					descrizione = _TR.Traduci("Er22","Uscita con cancel button");
					codice = "-5";
					break;
				case StatusClassIO.NoModel:
					descrizione = _TR.Traduci("Er23","Nessun modello selezionato OBBLIGATORIO");
					codice = "-6";
					break;
				case StatusClassIO.PlateObsolete:
					descrizione = _TR.Traduci("Er24", "targa obsoleta cambiare selezione");
					codice = "-7";
					break;
			}
			writer.WriteStartElement("root");
			writer.WriteAttributeString("id", _IdProcess);
			writer.WriteAttributeString("Descrizione", descrizione);
			writer.WriteAttributeString("id_err", codice);
			writer.WriteAttributeString("date", DateTime.Now.ToString(CultureInfo.InvariantCulture));
			writer.WriteEndElement();
			writer.Close();
			return (int)Status;
		}

		//READ_PURE_DATA
		/// <summary>
		/// read data single raw
		/// </summary>
		/// <param name="strSQL"></param>
		/// <returns></returns>
		public DataRow ReadDataSingleRow( string strSQL)
		{
			// This succeeds only when the query returns exactly one row. Two or more rows set
			// MoreRows and zero rows set NoRows; both write the status file and return null.
			// Success sets Ok without writing the file.
			try
			{
				if (_Conn.State == ConnectionState.Closed)
				{
					_Conn.Open();
				}
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return null;
			}
			
			DataSet myD = new DataSet();
			OleDbDataAdapter da = new OleDbDataAdapter(strSQL, _Conn);
			try 
			{
				da.Fill(myD);  
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return null;
			}
			finally			
			{
				// Runs after a successful fill and after a failed one alike, so a connection built
				// from a string is closed between reads while a borrowed one stays open.
				if (ConnLocale)  _Conn.Close();
			}
			if (myD.Tables[0].Rows.Count > 1)
			{
				_Status = StatusClassIO.MoreRows;
				WriteFileLogo();
				return null;
			}
			if (myD.Tables[0].Rows.Count <1)
			{
				_Status = StatusClassIO.NoRows;
				WriteFileLogo();
				return null;
			}
			_Status = StatusClassIO.Ok;
			return myD.Tables[0].Rows[0];
		}
		/// <summary>
		/// read file status
		/// </summary>
		/// <returns></returns>
		public string readStatusErrore()
		{
			//istanziazione documento XMl
			XmlDocument XMLDoc = new XmlDocument();
			// Reads back the id_err code from the last WriteFileLogo, for example "-1" after a
			// NoRows result. A missing file or attribute throws to the caller.
			XMLDoc.XmlResolver = null;
			XMLDoc.Load(_FileError);
			//lettura tag - risultato
			XmlNode root = XMLDoc.SelectSingleNode("root");
			return root.Attributes["id_err"].Value.ToString();
		}
		/// <summary>
		/// fill a data set with datable
		/// </summary>
		/// <param name="DataSetToFill"></param>
		/// <param name="TableToFill"></param>
		/// <param name="SelectQuery"></param>
		/// <param name="clearTable"></param>
		/// <returns></returns>
		public bool Fill(DataSet DataSetToFill, string TableToFill, string SelectQuery, bool clearTable)
		{
			//Fill a data set table with query result
			OleDbDataAdapter DataAdapter = new OleDbDataAdapter(SelectQuery, _Conn);
			// The adapter adds rows to the named table and creates it if absent. With clearTable
			// true the existing rows are removed first, so repeated fills do not duplicate a list.
			// On failure the error text includes the query for diagnosis.
			try
			{
                //check and open if necessary the conn object
                if (_Conn.State == ConnectionState.Closed)
				{
					_Conn.Open();
				}
				//optional, clear table without deleting columns.
				//userfull for clearing data in combox not used in databinding.
				if (clearTable && DataSetToFill.Tables[TableToFill] != null)
				{
					DataSetToFill.Tables[TableToFill].Clear();
				}
				DataAdapter.Fill(DataSetToFill, TableToFill);
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message + " " + SelectQuery;
				return false;
			}
			DataAdapter.Dispose();
			return true;
		}
		/// <summary>
		/// Convert nazionne sigl to ID
		/// </summary>
		/// <param name="Nazione"></param>
		/// <returns></returns>
		public int ConvertNazioneToIDN(string Nazione)
		{
			//check conn before excecute commands
			if (_Conn.State == ConnectionState.Closed)
			{
				_Conn.Open();
			}
			// Sigla is trimmed on both sides and quotes are doubled. An unknown country returns 0.
			// Convert.ToInt16 limits ids to 32767, and a larger one throws to the caller.
			string strSQL = "Select idNazione from tblNazioni where TRIM(sigla) ='" + Nazione.Trim().Replace("'", "''") + "'";
            OleDbCommand myC = new OleDbCommand(strSQL, _Conn);
			object retVal = myC.ExecuteScalar();
			if (retVal == null) return 0;
			return Convert.ToInt16(retVal);
		}
		
		/// <summary>
		/// Public pass-through to the translator, used by AccodaTraduzioni and
		/// AccodaTraduzioniToXML for the Trad columns.
		/// </summary>
		public string Traduci(string Chiave, string Default)
		{
			return _TR.Traduci (Chiave, Default);
		}
		/// <summary>
		/// Returns the language to use and loads its translations on demand. If no row exists for
		/// IDTraduzione 1 in lingua, the resource set for lingua is appended. When that set is
		/// missing, the first pass retries with LCID 2057 and returns 2057, and the retry itself
		/// returns 1040. If the row exists but lingua has fewer rows than LCID 1040, its rows are
		/// deleted and the method recurses once, which finds no row and appends them again. A query
		/// error shows a message box and is treated as no row.
		/// </summary>
		public Int32 VerificaLinguaAttiva(Int32 lingua, bool isLoop)
		{
			//check conn before excecute commands
			if (_Conn.State == ConnectionState.Closed)
			{
				_Conn.Open();
			}
			string strSQL = "select ID from tblTraduzioni where IDTraduzione = 1 and LCID = " + lingua.ToString(CultureInfo.InvariantCulture);
			object retVal = null;
			OleDbCommand myC = new OleDbCommand(strSQL, _Conn);
			try
			{
				retVal = myC.ExecuteScalar();
			}
			catch (OleDbException ex)
			{
				MessageBox.Show("MM oledbError : " + ex.Message);
			}
			if (retVal == null )
			{
				if (! AccodaTraduzione (lingua))
				{
					if (! isLoop)
					{
						// The recursive call appends or checks the LCID 2057 rows with isLoop
						// true, so it cannot recurse further; its return value is ignored and 2057
						// is returned either way.
						VerificaLinguaAttiva(2057, true);
						myC.Dispose();
						return 2057;
                    }
                    else
                    {
						myC.Dispose();
						return 1040;
                    }
                }
                else
                {
					myC.Dispose();
					return lingua;
                }
            }

			if (! VerificaNumeroTraduzioni(lingua))
			{
				// After VerificaNumeroTraduzioni has deleted the incomplete rows, this second pass
				// finds none and appends them again from resources; the result is ignored and
				// lingua is returned.
				VerificaLinguaAttiva(lingua, false);
            }
			return lingua;
        }
		/// <summary>
		/// Row counts are compared against LCID 1040 as the reference. With 120 rows for 1040 and
		/// 95 for lingua, the 95 are deleted and false is returned; equal or higher counts return
		/// true. The extra LCID condition keeps the 1040 rows from ever being deleted.
		/// </summary>
		private bool VerificaNumeroTraduzioni(Int32 lingua)
		{
			//check conn before excecute commands
			if (_Conn.State == ConnectionState.Closed)
			{
				_Conn.Open();
			}
			string strSQL = " select count(id) from tblTraduzioni where  LCID = 1040";
			OleDbCommand myC = new OleDbCommand(strSQL, _Conn);
			// The unboxing casts expect count to come back as an Int32; the queries are not inside
			// a try, so errors reach the caller.
			int traduzIta =(int)myC.ExecuteScalar();
			myC.CommandText = " select count(id) from tblTraduzioni where  LCID = " + lingua.ToString();
			int traduzLng  =(int)myC.ExecuteScalar();
			if (traduzLng <traduzIta)
			{
				myC.CommandText ="delete * from tblTraduzioni where  LCID = " + lingua.ToString() + " and LCID <> 1040 ";
				myC.ExecuteNonQuery();
				myC.Dispose();
				return false; 
            }
			myC.Dispose();
			return true; 
        }
		/// <summary>
		/// The resource base name comes from the ResourceTad setting. GetResourceSet is asked for
		/// the exact culture only (tryParents false), so a culture without its own resources
		/// returns false and nothing is inserted. Otherwise true is returned, even if some inserts
		/// failed.
		/// </summary>
		private bool AccodaTraduzione(Int32 lingua)
		{

			string arq = System.Configuration.ConfigurationSettings.AppSettings["ResourceTad"].ToString();
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager(arq, System.Reflection.Assembly.GetExecutingAssembly());
			System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo( lingua , false);
			System.Resources.ResourceSet rs = rm.GetResourceSet(ci,true,false);
			if (rs == null)
			{
				return false;
            }
			
			System.Collections.IDictionaryEnumerator iEnum = rs.GetEnumerator();
			System.Data.OleDb.OleDbCommand myC = new System.Data.OleDb.OleDbCommand();
			myC.Connection = _Conn;

			while (iEnum.MoveNext())
			{
				// Empty values are skipped. Each key is written unquoted into IDTraduzione, so
				// resource keys must be numbers, and the value has its quotes doubled.
				if (((string)iEnum.Value).Trim() != string.Empty )
				{
					myC.CommandText = " INSERT INTO tblTraduzioni (IDTraduzione, LCID, Descrizione, DataIns, OperatoreIns )  VALUES("+
						iEnum.Key.ToString() + "," + lingua.ToString() + ",'" + iEnum.Value.ToString().Replace("'", "''") +  "','" + DateTime.Now.ToString(CultureInfo.InvariantCulture)  + "','AGGIORNAMENTO')" ;
					try
					{
						myC.ExecuteNonQuery();
					}
					catch(Exception exc)
					{
						// A failed insert, for example a row already present, is only written to
						// the console and the loop continues with the next resource.
						Console.WriteLine(exc.Message);
                    }

				}
			}
			return true;
		}

		/// <summary>
		/// Besides setting the Error status, an open failure shows a message box, so this method is
		/// meant for interactive use.
		/// </summary>
		public bool VerificaAperturaDB()
		{
			try
			{
				if (_Conn.State == ConnectionState.Closed)
				{
					_Conn.Open();
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("OPEN DB Error : " + exc.Message);
				_Status = StatusClassIO.Error;
				DescErrore = "OPEN DB ERROR : " + exc.Message;
				return false;
			}
			return true;
		}
		/// <summary>
		/// stampa prova dati da file xml  uscita di SalvaProva
		/// </summary>
		/// <param name="idProva"></param>
		/// <param name="idCliente"></param>
		/// <param name="idVeicolo"></param>
		/// <param name="Lingua"></param>
		/// <returns></returns>
		public bool PreparaStampaProva(string idProva, string idCliente, string idVeicolo, string Lingua)
		{
			// Writes the printable XML for one test to the FileStampaProva path. It holds the
			// vehicle (when an id is given), the test header, its measured values, and the four
			// appended tables. Any failure returns false with the Er11 message, whatever the
			// cause. idCliente is accepted but not used in the queries.
			try
			{
				idProva = ToSqlInteger(idProva);
				Lingua = ToSqlInteger(Lingua);
				if (idVeicolo != "" && idVeicolo != "0")
				{
					idVeicolo = ToSqlInteger(idVeicolo);
				}
			}
			catch
			{
				_Status = StatusClassIO.Error;
				DescErrore =  _TR.Traduci("Er11","File iniziale PROVE non trovato");
				return false;
			}
			string FileXMLStampaProva = System.Configuration.ConfigurationSettings.AppSettings["FileStampaProva"].ToString();
			DataSet DSP = new DataSet();
			OleDbDataAdapter da = new OleDbDataAdapter("", _Conn);

			try
			{
				if (_Conn.State.ToString() == "Closed")
				{
					_Conn.Open();
				}
				da.SelectCommand.Connection = _Conn;
				if (idVeicolo != "" && idVeicolo != "0")
				{
					da.SelectCommand.CommandText = " SELECT tblVeicoli.Targa, tblVeicoli.Telaio, tblVeicoli.[Data_Immatricolazione], tblVeicoli.VarianteVeicolo, tblVeicoli.Categoria, tblVeicoli.Marca,tblVeicoli.Modello, tblVeicoli.Motorizzazione, tblVeicoli.CodiceMotore, tblVeicoli.Silhouette, tblVeicoli.Periodo  FROM tblVeicoli  WHERE tblVeicoli.idVeicolo= " + idVeicolo;
					da.Fill(DSP,"Veicolo");
				}
				// The UNION returns the header in Lingua and, for test types with no row in
				// Lingua, the row in LCID 2057. The NOT IN subquery keeps a type from appearing
				// twice. FData type 2 reformats the stored text date.
				da.SelectCommand.CommandText = " SELECT qryTipoProva.Descrizione," + FData("tblProve.DataProva","DataProva",2)+ ", tblProve.IDProva, tblProve.OraInizio, tblProve.OraFine, tblTipoEsito.Descrizione AS Esito  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = " + Lingua + 
					" UNION " + 
					"SELECT qryTipoProva.Descrizione," + FData("tblProve.DataProva","DataProva",2)+", tblProve.IDProva, tblProve.OraInizio, tblProve.OraFine, tblTipoEsito.Descrizione AS Esito  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = 2057 " + 
					" AND  qryTipoProva.idTipoprova not in (" + 
					" SELECT qryTipoProva.idTipoprova  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = " + Lingua  + ")";
				da.Fill(DSP,"TipoProva");
				// The values query uses the same fallback: rows in Lingua, plus LCID 2057 rows for
				// data types missing in Lingua. IIf picks DatoTesto when it is not null and the
				// numeric Valore otherwise.
				da.SelectCommand.CommandText = "	SELECT qryTipoDato.Dato, IIf(Not ([DatoTesto] Is Null),[DatoTesto],[tblDati.Valore]) AS Valore, tblTipoUnitaMisura.UnitaMisura, tblDati.Limite1, tblDati.Limite2, tblTipoEsito.Descrizione AS Esito, tblDati.DatoTesto  FROM tblTipoEsito RIGHT JOIN (tblTipoUnitaMisura RIGHT JOIN (qryTipoDato RIGHT JOIN tblDati ON qryTipoDato.IDTipoDato = tblDati.IDTipoDato) ON tblTipoUnitaMisura.IDTipoUnitaMisura = tblDati.IDTipoUnitaMisura) ON tblTipoEsito.idTipoEsito = tblDati.Esito  WHERE tblDati.IDProva = " + idProva + " AND qryTipoDato.LCID =" + Lingua + 
					" UNION " + 
					" SELECT qryTipoDato.Dato, IIf(Not ([DatoTesto] Is Null),[DatoTesto],[tblDati.Valore]) AS Valore, tblTipoUnitaMisura.UnitaMisura, tblDati.Limite1, tblDati.Limite2, tblTipoEsito.Descrizione AS Esito, tblDati.DatoTesto  FROM tblTipoEsito RIGHT JOIN (tblTipoUnitaMisura RIGHT JOIN (qryTipoDato RIGHT JOIN tblDati ON qryTipoDato.IDTipoDato = tblDati.IDTipoDato) ON tblTipoUnitaMisura.IDTipoUnitaMisura = tblDati.IDTipoUnitaMisura) ON tblTipoEsito.idTipoEsito = tblDati.Esito  WHERE tblDati.IDProva = " + idProva + " AND qryTipoDato.LCID = 2057 " + 
					"	AND qryTipoDato.idtipoDato Not in ( SELECT  qryTipoDato.idtipoDato " + 
					" FROM tblTipoEsito RIGHT JOIN (tblTipoUnitaMisura RIGHT JOIN (qryTipoDato RIGHT JOIN tblDati ON qryTipoDato.IDTipoDato = tblDati.IDTipoDato) ON tblTipoUnitaMisura.IDTipoUnitaMisura = tblDati.IDTipoUnitaMisura) ON tblTipoEsito.idTipoEsito = tblDati.Esito  WHERE tblDati.IDProva = " + idProva + " AND qryTipoDato.LCID =" + Lingua + ")"; 
				da.Fill(DSP,"ValoriProva");
				AccodaTraduzioni (DSP);
				AccodaOfficina (DSP);
				AccodaInfoBrandy (DSP);
				AccodaInfoLinguaRTL (DSP);
				//add xml style control to the printed file
				string xslStr = System.Configuration.ConfigurationSettings.AppSettings["FileXSLProva"].ToString();
				// With a null encoding the writer uses UTF-8. The processing instruction names the
				// stylesheet from FileXSLProva, so opening the file shows the formatted print.
				XmlTextWriter writer = new XmlTextWriter(FileXMLStampaProva, null );
				string stylesheet ="type='text/xsl' href='" + xslStr  + "' encoding='utf-16'";
				writer.WriteProcessingInstruction("xml-stylesheet",  stylesheet);				
				// fine modifica per stampa xml
				writer.Formatting = System.Xml.Formatting.Indented;
				DSP.WriteXml(writer);
				writer.Close();				
			}
			catch
			{	
				_Status = StatusClassIO.Error;
				DescErrore =  _TR.Traduci("Er11","File iniziale PROVE non trovato");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same output file and structure as PreparaStampaProva, but the values come directly from
		/// tblDati's text columns (DatoTesto as Dato, UmaTesto as UnitaMisura). There is no join to
		/// the data-type and unit tables and no language fallback for the values.
		/// </summary>
		public bool PreparaStampaProvaAutodia(string idProva, string idCliente, string idVeicolo, string Lingua)
		{
			try
			{
				idProva = ToSqlInteger(idProva);
				Lingua = ToSqlInteger(Lingua);
				if (idVeicolo != "" && idVeicolo != "0")
				{
					idVeicolo = ToSqlInteger(idVeicolo);
				}
			}
			catch
			{
				_Status = StatusClassIO.Error;
				DescErrore =  _TR.Traduci("Er11","File iniziale PROVE non trovato");
				return false;
			}
			string FileXMLStampaProva = System.Configuration.ConfigurationSettings.AppSettings["FileStampaProva"].ToString();
			DataSet DSP = new DataSet();
			OleDbDataAdapter da = new OleDbDataAdapter("", _Conn);

			try
			{
				if (_Conn.State.ToString() == "Closed")
				{
					_Conn.Open();
				}
				da.SelectCommand.Connection = _Conn;
				if (idVeicolo != "" && idVeicolo != "0")
				{
					da.SelectCommand.CommandText = " SELECT tblVeicoli.Targa, tblVeicoli.Telaio, tblVeicoli.[Data_Immatricolazione], tblVeicoli.VarianteVeicolo, tblVeicoli.Categoria, tblVeicoli.Marca,tblVeicoli.Modello, tblVeicoli.Motorizzazione, tblVeicoli.CodiceMotore, tblVeicoli.Silhouette, tblVeicoli.Periodo  FROM tblVeicoli  WHERE tblVeicoli.idVeicolo= " + idVeicolo;
					da.Fill(DSP,"Veicolo");
				}
				da.SelectCommand.CommandText = " SELECT qryTipoProva.Descrizione," + FData("tblProve.DataProva","DataProva",2)+ ", tblProve.IDProva, tblProve.OraInizio, tblProve.OraFine, tblTipoEsito.Descrizione AS Esito  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = " + Lingua + 
					" UNION " + 
					"SELECT qryTipoProva.Descrizione," + FData("tblProve.DataProva","DataProva",2)+", tblProve.IDProva, tblProve.OraInizio, tblProve.OraFine, tblTipoEsito.Descrizione AS Esito  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = 2057 " + "AND qryTipoProva.idTipoProva not in ( " + 
					" SELECT qryTipoProva.idTipoProva  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = " + Lingua  + " )";
				da.Fill(DSP,"TipoProva");
				da.SelectCommand.CommandText = " SELECT tblDati.DatoTesto AS Dato, tblDati.Valore, tblDati.UmaTesto AS UnitaMisura, tblDati.Limite1, tblDati.Limite2, tblTipoEsito.Descrizione AS Esito  FROM tblTipoEsito RIGHT JOIN tblDati ON tblTipoEsito.idTipoEsito = tblDati.Esito  WHERE tblDati.IDProva = " + idProva ;
				da.Fill(DSP,"ValoriProva");
				AccodaTraduzioni (DSP);
				AccodaOfficina (DSP);
				AccodaInfoBrandy (DSP);
				AccodaInfoLinguaRTL (DSP);
				//add xml style control to the printed file
				string xslStr = System.Configuration.ConfigurationSettings.AppSettings["FileXSLProva"].ToString();
				XmlTextWriter writer = new XmlTextWriter(FileXMLStampaProva, null );
				string stylesheet ="type='text/xsl' href='" + xslStr  + "' encoding='utf-16'";
				writer.WriteProcessingInstruction("xml-stylesheet",  stylesheet);				
				// fine modifica per stampa xml
				writer.Formatting = System.Xml.Formatting.Indented;
				DSP.WriteXml(writer);
				writer.Close();				
			}
			catch
			{	
				_Status = StatusClassIO.Error;
				DescErrore =  _TR.Traduci("Er11","File iniziale PROVE non trovato");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Variant for tests whose values are file names. Each Valore is prefixed with the
		/// PathFileAutodia folder, and the stylesheet is chosen by whether that file is UTF-16. The
		/// result goes to the FileStampaAutodiaFile path.
		/// </summary>
		public bool PreparaStampaProvaAutodiaFile(string idProva, string idCliente, string idVeicolo, string Lingua)
		{
			try
			{
				idProva = ToSqlInteger(idProva);
				Lingua = ToSqlInteger(Lingua);
				if (idVeicolo != "" && idVeicolo != "0")
				{
					idVeicolo = ToSqlInteger(idVeicolo);
				}
			}
			catch
			{
				_Status = StatusClassIO.Error;
				DescErrore =  _TR.Traduci("Er11","File iniziale PROVE non trovato");
				return false;
			}
			bool isUnicode = false;
			string FileXMLStampaProva = System.Configuration.ConfigurationSettings.AppSettings["FileStampaAutodiaFile"].ToString();
			string ImageFilePath = System.Configuration.ConfigurationSettings.AppSettings["PathFileAutodia"].ToString();
			DataSet DSP = new DataSet();
			OleDbDataAdapter da = new OleDbDataAdapter("", _Conn);

			try
			{
				if (_Conn.State.ToString() == "Closed")
				{
					_Conn.Open();
				}
				da.SelectCommand.Connection = _Conn;
				if (idVeicolo != "" && idVeicolo != "0")
				{
					da.SelectCommand.CommandText = " SELECT tblVeicoli.Targa, tblVeicoli.Telaio, tblVeicoli.[Data_Immatricolazione], tblVeicoli.VarianteVeicolo, tblVeicoli.Categoria, tblVeicoli.Marca,tblVeicoli.Modello, tblVeicoli.Motorizzazione, tblVeicoli.CodiceMotore, tblVeicoli.Silhouette, tblVeicoli.Periodo  FROM tblVeicoli  WHERE tblVeicoli.idVeicolo= " + idVeicolo;
					da.Fill(DSP,"Veicolo");
				}
				da.SelectCommand.CommandText = " SELECT qryTipoProva.Descrizione," + FData("tblProve.DataProva","DataProva",2)+ ", tblProve.IDProva, tblProve.OraInizio, tblProve.OraFine, tblTipoEsito.Descrizione AS Esito  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = " + Lingua + 
					" UNION " + 
					"SELECT qryTipoProva.Descrizione," + FData("tblProve.DataProva","DataProva",2)+", tblProve.IDProva, tblProve.OraInizio, tblProve.OraFine, tblTipoEsito.Descrizione AS Esito  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = 2057 " + "AND qryTipoProva.idtipoprova not in ( " + 
					" SELECT qryTipoProva.idtipoprova  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = " + Lingua  + " )";
				da.Fill(DSP,"TipoProva");
				da.SelectCommand.CommandText = " SELECT tblDati.DatoTesto AS Dato, tblDati.Valore  FROM tblTipoEsito RIGHT JOIN tblDati ON tblTipoEsito.idTipoEsito = tblDati.Esito  WHERE tblDati.IDProva = " + idProva ;
				da.Fill(DSP,"ValoriProva");
				// isUnicode is overwritten for each row, so the choice follows the last row's
				// file; with no rows it stays false and the V1 stylesheet is used.
				foreach (DataRow myR in DSP.Tables["ValoriProva"].Rows)
				{
					// The prefix is added with no separator, so PathFileAutodia must end with one;
					// the modified path is what ends up in the printed XML.
					myR["Valore"] = ImageFilePath + myR["Valore"].ToString();
					isUnicode = IsFileUnicode(myR["Valore"].ToString());
				}
				AccodaTraduzioni (DSP);
				AccodaOfficina (DSP);
				AccodaInfoBrandy (DSP);
				AccodaInfoLinguaRTL (DSP);
				//add xml style control to the printed file
				string xslStr = "";
				if (isUnicode)
				{
					xslStr = System.Configuration.ConfigurationSettings.AppSettings["FileXSLStampaAutodiaFile"].ToString();
				}
				else
				{
					xslStr = System.Configuration.ConfigurationSettings.AppSettings["FileXSLStampaAutodiaFileV1"].ToString();
				}
				XmlTextWriter writer = new XmlTextWriter(FileXMLStampaProva, null );
				string stylesheet ="type='text/xsl' href='" + xslStr  + "' encoding='utf-16'";
				writer.WriteProcessingInstruction("xml-stylesheet",  stylesheet);				
				// fine modifica per stampa xml
				writer.Formatting = System.Xml.Formatting.Indented;
				DSP.WriteXml(writer);
				writer.Close();				
			}
			catch
			{	
				_Status = StatusClassIO.Error;
				DescErrore =  _TR.Traduci("Er11","File iniziale PROVE non trovato");
				return false;
			}
			return true;
		}

			/// <summary>
			/// Reads the first two bytes and returns true only for 0xFF followed by 0xFE, the
			/// UTF-16 little-endian byte order mark. A missing file, a file shorter than two bytes
			/// (ReadByte gives -1) or any I/O error returns false.
			/// </summary>
			private bool IsFileUnicode(string fileName)
		{
			try
			{
				if (! System.IO.File.Exists(fileName))
				{
					return false;
					}
				//Open the filename for read access.
				System.IO.FileStream fileIn = System.IO.File.OpenRead(fileName);
				int b1 = fileIn.ReadByte();
				int b2 = fileIn.ReadByte();
				fileIn.Close();
				//Check the state of the encoding flag
				if (b1 == 0xFF)
				{
					 if (b2 == 0xFE)
					 {
						 return true;
						 }
					 else
					 {
						 return false;
						 }
				}
				return false;
			}
			catch
			{
				return false;
			}
		}
        /// <summary>
        /// stampare la prova per la rdricarica (uscita di salvaprova)
        /// </summary>
        /// <param name="idProva"></param>
        /// <param name="idCliente"></param>
        /// <param name="idVeicolo"></param>
        /// <param name="Lingua"></param>
        /// <returns></returns>
        public bool PreparaStampaRicarica(string idProva, string idCliente, string idVeicolo, string Lingua)
		{
			// Same structure as PreparaStampaProva but without the LCID 2057 fallback, so types or
			// data untranslated in Lingua are left out. No limits or outcome are selected. The
			// output goes to the FileStampaRicarica path, and the exception text is folded into
			// the error message.
			try
			{
				idProva = ToSqlInteger(idProva);
				Lingua = ToSqlInteger(Lingua);
				if (idVeicolo != "" && idVeicolo != "0")
				{
					idVeicolo = ToSqlInteger(idVeicolo);
				}
			}
			catch(Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore =  _TR.Traduci("Er11","File iniziale PROVE non trovato" + exc.Message);
				return false;
			}
			string FileXMLStampaProva = System.Configuration.ConfigurationSettings.AppSettings["FileStampaRicarica"].ToString();
			DataSet DSP = new DataSet();
			OleDbDataAdapter da = new OleDbDataAdapter("", _Conn); 

			try
			{
				if (_Conn.State.ToString() == "Closed")
				{
					_Conn.Open();
				}
				da.SelectCommand.Connection = _Conn;
				if (idVeicolo != "" && idVeicolo != "0")
				{
					da.SelectCommand.CommandText = " SELECT tblVeicoli.Targa, tblVeicoli.Telaio, tblVeicoli.[Data_Immatricolazione], tblVeicoli.VarianteVeicolo, tblVeicoli.Categoria, tblVeicoli.Marca,tblVeicoli.Modello, tblVeicoli.Motorizzazione, tblVeicoli.CodiceMotore, tblVeicoli.Silhouette, tblVeicoli.Periodo  FROM tblVeicoli  WHERE tblVeicoli.idVeicolo= " + idVeicolo;
					da.Fill(DSP, "Veicolo");
				}
				// FData type 2 is applied to the unqualified DataProva column and aliased
				// DataProva1, unlike the other printouts, which use the alias DataProva.
				da.SelectCommand.CommandText = " SELECT QRYTipoProva.Descrizione," + FData("DataProva" , "DataProva1" , 2) + ", tblProve.IDProva, tblProve.OraInizio, tblProve.OraFine, tblTipoEsito.Descrizione AS Esito  FROM (tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva) LEFT JOIN tblTipoEsito ON tblProve.Esito = tblTipoEsito.idTipoEsito  WHERE tblProve.IDProva= " + idProva + " AND qryTipoProva.LCID = " + Lingua;
				da.Fill(DSP,"TipoProva");
				da.SelectCommand.CommandText = "	SELECT qryTipoDato.Dato, IIf(Not ([DatoTesto] Is Null),[DatoTesto],[tblDati.Valore]) AS Valore, tblTipoUnitaMisura.UnitaMisura, tblDati.DatoTesto  FROM tblTipoEsito RIGHT JOIN (tblTipoUnitaMisura RIGHT JOIN (qryTipoDato RIGHT JOIN tblDati ON qryTipoDato.IDTipoDato = tblDati.IDTipoDato) ON tblTipoUnitaMisura.IDTipoUnitaMisura = tblDati.IDTipoUnitaMisura) ON tblTipoEsito.idTipoEsito = tblDati.Esito  WHERE tblDati.IDProva = " + idProva + " AND qryTipoDato.LCID =" + Lingua;
				da.Fill(DSP,"ValoriProva");
				AccodaTraduzioni (DSP);
				AccodaOfficina (DSP);
				AccodaInfoBrandy (DSP);
				AccodaInfoLinguaRTL (DSP);
				//add xml style control to the printed file
				string xslStr = System.Configuration.ConfigurationSettings.AppSettings["FileXSLRicarica"].ToString();
				XmlTextWriter writer = new XmlTextWriter(FileXMLStampaProva, null );
				string stylesheet ="type='text/xsl' href='" + xslStr  + "' encoding='utf-16'";
				writer.WriteProcessingInstruction("xml-stylesheet",  stylesheet);				
				// fine modifica per stampa xml
				writer.Formatting = System.Xml.Formatting.Indented;
				DSP.WriteXml(writer);
				writer.Close();				
			}
			catch(Exception exc)
			{	
				_Status = StatusClassIO.Error;
				DescErrore =  _TR.Traduci("Er11","File iniziale PROVE non trovato" + exc.Message);
				return false;
			}
			return true;
		}
		/// <summary>
		/// preparare la statistampa per le manutenzioni
		/// </summary>
		/// <param name="idVeicolo"></param>
		/// <param name="idManutenzione"></param>
		/// <returns></returns>
		public bool PreparaStampaManutenzione(string idVeicolo, string idManutenzione)
		{
			// Writes the maintenance printout to FileStampaManutenzione. Vehicle data is included
			// when idVeicolo is set, and the header and details when idManutenzione is set. With
			// both empty, only the four appended tables are written.
			try
			{
				if (idVeicolo != "" && idVeicolo != "0")
				{
					idVeicolo = ToSqlInteger(idVeicolo);
				}
				if (idManutenzione != "" && idManutenzione != "0")
				{
					idManutenzione = ToSqlInteger(idManutenzione);
				}
			}
			catch (Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("13", "File iniziale Manutenzione non trovato ") + "decription :" + exc.Message;
				return false;
			}
			string FileXMLStampaManutenzione = System.Configuration.ConfigurationSettings.AppSettings["FileStampaManutenzione"].ToString();
			DataSet DSP = new DataSet();
			OleDbDataAdapter da = new OleDbDataAdapter("", _Conn);
			try
			{
				if (_Conn.State.ToString() == "Closed")
				{
					_Conn.Open();
				}
				da.SelectCommand.Connection = _Conn;
				if (idVeicolo != "" && idVeicolo != "0")
				{
					da.SelectCommand.CommandText = " SELECT tblVeicoli.Targa, tblVeicoli.Telaio, tblVeicoli.[Data_Immatricolazione], tblVeicoli.VarianteVeicolo, tblVeicoli.Categoria, tblVeicoli.Marca,tblVeicoli.Modello, tblVeicoli.Motorizzazione, tblVeicoli.CodiceMotore, tblVeicoli.Silhouette, tblVeicoli.Periodo  FROM tblVeicoli  WHERE tblVeicoli.idVeicolo= " + idVeicolo;
					da.Fill(DSP,"Veicolo");
				}
				if (idManutenzione != "" && idManutenzione != "0")
				{
					// FData type 1 builds an unpadded day-month-year text, so day 5 of month 3
					// becomes "5-3-" followed by the year, and it is aliased Datains1 next to the
					// raw DataIns.
					da.SelectCommand.CommandText = "SELECT " + FData("Datains","Datains1", 1) + " ,tblHeadManutenzioni.IdTestataManutenzione, tblHeadManutenzioni.DataIns, tblHeadManutenzioni.Tipo, tblHeadManutenzioni.choise  " +
						" FROM tblHeadManutenzioni  " +
						" WHERE tblHeadManutenzioni.IdTestataManutenzione =" + idManutenzione;
					da.Fill(DSP,"Testata");
					// This is an inner join on tblTipoEsito, so a detail row whose Stato has no
					// matching outcome does not appear in the print.
					da.SelectCommand.CommandText = "SELECT " + FData("Datains","Datains1", 1) + ",tblManutenzione.idTestata, tblManutenzione.DataIns, tblManutenzione.descrizione, tblTipoEsito.Descrizione as Esito " +
						" FROM tblManutenzione INNER JOIN tblTipoEsito ON tblManutenzione.Stato = tblTipoEsito.idTipoEsito  " +
						" WHERE tblManutenzione.idTestata = " + idManutenzione;
					da.Fill(DSP,"Dettaglio");
				}
				AccodaTraduzioni (DSP);
				AccodaOfficina (DSP);
				AccodaInfoBrandy (DSP);
				AccodaInfoLinguaRTL (DSP);
				//add xml style control to the printed file
				string xslStr = System.Configuration.ConfigurationSettings.AppSettings["FileXSLManutenzione"].ToString();
				XmlTextWriter writer = new XmlTextWriter(FileXMLStampaManutenzione, null );
				string stylesheet ="type='text/xsl' href='" + xslStr  + "' encoding='utf-16'";
				writer.WriteProcessingInstruction("xml-stylesheet",  stylesheet);				
				// fine modifica per stampa xml
				writer.Formatting = System.Xml.Formatting.Indented;
				DSP.WriteXml(writer);
				writer.Close();				
			}
			catch (Exception exc)
			{	
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("13", "File iniziale Manutenzione non trovato ") + "decription :" + exc.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// preparare la stampa generale
		/// </summary>
		/// <param name="idVeicolo"></param>
		/// <param name="idCliente"></param>
		/// <param name="Lingua"></param>
		/// <returns></returns>
		public bool PreparaStampaGenerale(string idVeicolo, string idCliente, string Lingua)
		{
			// Lingua is converted only when a vehicle is given, because only the vehicle queries
			// use it. The client part needs only idCliente. The DataSet is the typed dsStampe01,
			// and its schema is written into the file along with the data.
			try
			{
				if (idCliente != "" && idCliente != "0")
				{
					idCliente = ToSqlInteger(idCliente);
				}
				if (idVeicolo != "" && idVeicolo != "0")
				{
					idVeicolo = ToSqlInteger(idVeicolo);
					Lingua = ToSqlInteger(Lingua);
				}
			}
			catch (Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er15", "Scrittura File generale :") + exc.Message;
				return false;
			}
			string FileXMLStampaManutenzione = System.Configuration.ConfigurationSettings.AppSettings["FileStampaGenerale"].ToString();
			DataSet DSP = new ClientManager.DataS.dsStampe01();
			OleDbDataAdapter da = new OleDbDataAdapter("", _Conn);

			try
			{
				if (_Conn.State.ToString() == "Closed")
				{
					_Conn.Open();
				}
				da.SelectCommand.Connection = _Conn;
				if (idCliente != "" && idCliente != "0")
				{
					// The country column is chosen by the UI culture name, so a culture such as
					// fr-FR reads tblNazioni.[fr-FR]. When that column does not exist the query
					// fails, and the catch reruns the query with the plain Descrizione column.
					string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
					string Query1 =  "  SELECT tblClienti.Cognome, tblClienti.Nome, tblClienti.[Ragione sociale], tblClienti.Indirizzo, tblClienti.Citta, tblClienti.Provincia, tblClienti.Cap, tblNazioni.[" + culture + "] as Descrizione  FROM tblNazioni INNER JOIN tblClienti ON tblNazioni.IDNazione = tblClienti.Nazione  WHERE tblClienti.idCliente = " + idCliente;
					string Query2 = "  SELECT tblClienti.Cognome, tblClienti.Nome, tblClienti.[Ragione sociale], tblClienti.Indirizzo, tblClienti.Citta, tblClienti.Provincia, tblClienti.Cap, tblNazioni.Descrizione  FROM tblNazioni INNER JOIN tblClienti ON tblNazioni.IDNazione = tblClienti.Nazione  WHERE tblClienti.idCliente = " + idCliente;
					try
					{
						da.SelectCommand.CommandText = Query1;
						da.Fill(DSP,"Cliente");
						
					}
					catch
					{
						da.SelectCommand.CommandText = Query2;
						da.Fill(DSP,"Cliente");
					}
				}
				if (idVeicolo != "" && idVeicolo != "0")
				{
					da.SelectCommand.CommandText = " SELECT tblVeicoli.Targa, tblVeicoli.Telaio, tblVeicoli.[Data_Immatricolazione], tblVeicoli.VarianteVeicolo, tblVeicoli.Categoria, tblVeicoli.Marca,tblVeicoli.Modello, tblVeicoli.Motorizzazione, tblVeicoli.CodiceMotore, tblVeicoli.Silhouette, tblVeicoli.Periodo  FROM tblVeicoli  WHERE tblVeicoli.idVeicolo= " + idVeicolo;
					da.Fill(DSP,"Veicolo");

					// Two derived tables in Access bracket syntax give the state and type
					// descriptions in Lingua. Each is unioned with the LCID 2057 rows whose
					// IDTraduzione has no row in Lingua, so every intervention gets a description
					// even when untranslated.
					da.SelectCommand.CommandText = "SELECT " + FData("Datains","Datains1", 1) + " ,tblInterventi.Datains, qryTipoIntervento1.Descrizione, qryStatoIntervento1.Descrizione AS Stato, tblInterventi.idIntervento, tblInterventi.idveicolo  FROM [select * from qrystatoIntervento where qrystatoIntervento.LCID = " + Lingua + " UNION " +
						"SELECT  tblstatoIntervento.id, tblTraduzioni.LCID, tblTraduzioni.Descrizione  FROM  tblstatoIntervento INNER JOIN tblTraduzioni ON tblstatoIntervento.IDTraduzione = tblTraduzioni.IDTraduzione WHERE  (tblTraduzioni.LCID=2057) AND (tblstatoIntervento.IDTraduzione Not In  (SELECT  tblTraduzioni.IDTraduzione FROM  tblTraduzioni  WHERE tblTraduzioni.LCID=  " + Lingua + "  )) ]. AS qryStatoIntervento1  INNER JOIN (tblInterventi INNER JOIN [select * from qryTipoIntervento  where qryTipoIntervento.LCID = " + Lingua + " UNION " +
						"SELECT  tblTipoIntervento.idTipoIntervento, tblTraduzioni.LCID, tblTraduzioni.Descrizione FROM  tblTipoIntervento INNER JOIN tblTraduzioni ON tblTipoIntervento.IDtraduzione = tblTraduzioni.IDTraduzione WHERE  (tblTraduzioni.LCID = 2057) AND (tblTipoIntervento.IDTraduzione Not In (SELECT tblTraduzioni.IDTraduzione FROM  tblTraduzioni WHERE  tblTraduzioni.LCID = " + Lingua + " )) ]. AS qryTipoIntervento1 ON tblInterventi.idTipoIntervento = qryTipoIntervento1.idTipoIntervento) ON qryStatoIntervento1.id = tblInterventi.stato  WHERE tblInterventi.idveicolo = " + idVeicolo;
					da.Fill(DSP,"interventi");
					da.SelectCommand.CommandText = "SELECT " + FData("Datains","Datains1", 1)  + ",tblHeadManutenzioni.idIntervento, tblHeadManutenzioni.DataIns, tblHeadManutenzioni.Tipo AS Descrizione  FROM tblHeadManutenzioni WHERE tblHeadManutenzioni.idveicolo= " + idVeicolo ;
					da.Fill(DSP,"manutenzione");
					da.SelectCommand.CommandText = "SELECT " + FData("Datains","Datains1", 1) + ", tblProve.IDProva, tblProve.idIntervento, tblProve.DataIns, qryTipoProva.Descrizione  FROM tblProve INNER JOIN qryTipoProva ON tblProve.IDTipoProva = qryTipoProva.IDTipoProva WHERE tblProve.idveicolo= " + idVeicolo + " AND qryTipoProva.LCID = " + Lingua;
					da.Fill(DSP,"prova");
					// The joins are LEFT, but the WHERE clause requires all three translations in
					// Lingua, so an intervention lacking any of the three problem descriptions is
					// left out of the problemi table.
					da.SelectCommand.CommandText = "SELECT tblInterventi.idIntervento, tblTraduzioni.Descrizione AS Segnalato, tblInterventi.Noteprobsegnalato, tblTraduzioni_2.Descrizione AS Riscontrato, tblInterventi.noteprobRiscontrato, tblTraduzioni_1.Descrizione AS Risoloto, tblInterventi.NoteProbRisolto  " +
						" FROM (((((tblInterventi LEFT JOIN tblProblemaSegnalato  " +
						"  ON tblInterventi.idProbsegnalato = tblProblemaSegnalato.id) LEFT JOIN tblTraduzioni  " +
						"ON tblProblemaSegnalato.IDTraduzione = tblTraduzioni.IDTraduzione) LEFT JOIN tblProblemaRiscontrato  " +
						"ON tblInterventi.idProbRiscontrato = tblProblemaRiscontrato.id) LEFT JOIN tblTraduzioni AS tblTraduzioni_2   " +
						"ON tblProblemaRiscontrato.IDTraduzione = tblTraduzioni_2.IDTraduzione) LEFT JOIN tblProblemaRisolto  " +
						"ON tblInterventi.idprobRisolto = tblProblemaRisolto.id) LEFT JOIN tblTraduzioni AS tblTraduzioni_1  " +
						"ON tblProblemaRisolto.IDTraduzione = tblTraduzioni_1.IDTraduzione  " +
						"WHERE tblInterventi.idveicolo=" + idVeicolo  + " AND tblTraduzioni.LCID=" + Lingua + " AND tblTraduzioni_2.LCID=" + Lingua + " AND tblTraduzioni_1.LCID=" + Lingua;
                    da.Fill(DSP, "problemi");
					// The four extra tables are appended only when a vehicle is given, so a
					// client-only printout carries no translations, workshop data, logo or RTL
					// flag.
					AccodaTraduzioni (DSP);
					AccodaOfficina (DSP);
					AccodaInfoBrandy (DSP);
					AccodaInfoLinguaRTL (DSP);
				}
				XmlTextWriter writer = new XmlTextWriter(FileXMLStampaManutenzione, null );
				string xslStr = System.Configuration.ConfigurationSettings.AppSettings["FileXSLGenerale"].ToString();
				string stylesheet ="type='text/xsl' href='" + xslStr  + "' encoding='utf-16'";
				writer.WriteProcessingInstruction("xml-stylesheet",  stylesheet);
				writer.Formatting = System.Xml.Formatting.Indented;
				// Clearing the namespace keeps element names unqualified in the written XML, which
				// the stylesheet then matches by plain name.
				DSP.Namespace ="";
				DSP.WriteXml(writer, XmlWriteMode.WriteSchema);
				writer.Close();
			}		
			catch( Exception exc)
			{	
				_Status = StatusClassIO.Error;
				DescErrore = _TR.Traduci("Er15", "Scrittura File generale :") + exc.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// numTraduzioniToRead sets the column count: with 3, the table gets Trad0, Trad1 and Trad2
		/// and one row with their translations, or "ERROR" as the default. A missing setting
		/// converts to 0 and yields one empty row. A second call on the same DataSet throws,
		/// because the table name Traduzioni is already taken.
		/// </summary>
		public void AccodaTraduzioni(DataSet DSP)
		{
			int numTrad = Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings["numTraduzioniToRead"]);
			DataTable DT = new DataTable("Traduzioni");
			string col = "";
			string[] info = new string[numTrad];
			// creo le colonne
			for(int C=0; C < numTrad; C++)
			{
				col = "Trad" + C.ToString().Trim();
				DT.Columns.Add(col, typeof(string));
				info[C ]= Traduci(col, "ERROR");
			}
			//accoda la taballa
			DSP.Tables.Add(DT);
			//accoda i dati
			DT.Rows.Add(info);
		}

		/// <summary>
		/// Each workshop setting becomes a column named by its key, with all values in a single
		/// row. Hashtable.Keys and Values enumerate in the same order, so the copied arrays line up
		/// column by column.
		/// </summary>
		public void AccodaOfficina(DataSet DSP)
		{
			DifferentFunctions DF = new DifferentFunctions();		
			System.Collections.Hashtable OffData = DF.GetSettings();
			DataTable DT = new DataTable("Officina");

			int recordCount = OffData.Count;	
			string[] valori = new string[recordCount];
			OffData.Values.CopyTo(valori,0);
			string[] chiavi = new string[recordCount];
			OffData.Keys.CopyTo(chiavi, 0);
			// crea colonnne
			for (int C = 0; C < recordCount; C++)
			{
				
				DT.Columns.Add( chiavi[C].ToString(), typeof(string)); 
			}
			//accodam tabella e dati
			DSP.Tables.Add(DT);
			DT.Rows.Add(valori);
		}

		/// <summary>
		/// The logo is the first file matching Bottom.* in the PathImage folder, or Mail2.gif there
		/// when none exists. The folder path is prefixed directly, so it must end with a separator.
		/// GetFiles does not promise an order, so with several matches the pick is not fixed.
		/// </summary>
		public void AccodaInfoBrandy(DataSet DSP)
		{
			string[] path = new string[1];
			string defPath = System.Configuration.ConfigurationSettings.AppSettings["PathImage"].ToString();
			DirectoryInfo SubFolderInfo  = new DirectoryInfo(System.Configuration.ConfigurationSettings.AppSettings["PathImage"].ToString()); 
			string searchString = "Bottom.*";
			FileInfo[] fiList = SubFolderInfo.GetFiles(searchString);
			if (fiList.Length > 0)
			{
				try
				{
				path[0] = defPath + fiList[0].Name;
				}
				catch
				{
					path[0] = defPath + "Mail2.gif";
				}
			}
			else
			{
				path[0] = defPath + "Mail2.gif";
			}
			// path[0] always starts with the PathImage value, so this return is reached only when
			// that setting and the chosen file name are both empty.
			if (path[0] == "") return;

			DataTable DT = new DataTable("Brandy");
			DT.Columns.Add("Logo", typeof(string));
			DSP.Tables.Add(DT);
			DT.Rows.Add(path);
		}
		/// <summary>
		/// A one-row Lingua table with column RTL, holding "RTL" when the isRTL property was set
		/// true and "" otherwise.
		/// </summary>
		public void AccodaInfoLinguaRTL(DataSet DSP)
		{
			string[] isRTLCtaStr = new string[1];
			if (_isRTL) isRTLCtaStr[0] = "RTL";
			else isRTLCtaStr[0] = "";

			DataTable DT = new DataTable("Lingua");
			DT.Columns.Add("RTL", typeof(string));
			DSP.Tables.Add(DT);
			DT.Rows.Add(isRTLCtaStr);
		}
		/// <summary>
		/// convert data to italian
		/// </summary>
		/// <param name="campoIn">Campo da convertire</param>
		/// <param name="campoAs">campo Alias di uscita</param>
		/// <param name="Tipo"> tipo di input 1 da dataora, 2da str </param>
		/// <returns></returns>
		private string  FData(string campoIn,string campoAs,int Tipo)
		{
			// Builds an Access expression that prints a date as day-month-year. Type 1 applies
			// Day, Month and Year to a date column. Type 2 slices an 8-character text, so
			// "abcdefgh" becomes "gh-ef-abcd". Any other type returns an empty string.
			string outFou="";
			int tipoS = Tipo;
			switch (tipoS)
			{
				case 1:
					outFou = "Day([" + campoIn + "]) & '-' & Month([" + campoIn + "]) & '-' & Year([" + campoIn + "]) AS " + campoAs ;
					break;
				case 2:
					outFou = " Right(" + campoIn + ",2) & '-' & Mid(" + campoIn + ",5,2) & '-' & Left(" + campoIn + ",4) AS " + campoAs;
					break;
			}
			return outFou;
		}

		/// <summary>
		/// integer value written into a query text
		/// </summary>
		/// <param name="valore">numero intero</param>
		/// <returns></returns>
		private static string ToSqlInteger(string valore)
		{
			// long.Parse with NumberStyles.Integer accepts surrounding spaces and a leading sign,
			// so " 42 " becomes "42" and "+7" becomes "7". "4.5", "" and "12a" throw
			// FormatException, and values beyond the long range throw OverflowException. Callers
			// rely on these exceptions to reject input before building SQL.
			return long.Parse(valore, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// append the workshop data node to the dataset xml file
		/// </summary>
		/// <param name="fileOu"></param>
		public void AccodaOfficinaToXML(string fileOu)
		{
			// Inserts an Officina element holding one child per workshop setting into the first
			// element named Dataset, then saves the file in place. A file without that element, or
			// a key that is not a valid XML name, throws into the catch, which writes the status
			// file.
			if (fileOu == "") return;
			DifferentFunctions DF = new DifferentFunctions();		
			System.Collections.Hashtable OffData = DF.GetSettings();
			try
			{
				XmlDocument XMLDS = new XmlDocument();
				XMLDS.XmlResolver = null;
				XMLDS.Load(fileOu);
				XmlNodeList tables = XMLDS.GetElementsByTagName("Dataset");
				
				
				XmlNode TableName = XMLDS.CreateNode(XmlNodeType.Element, "Officina", "");
				// The new element goes after the second child of Dataset. If there is no second
				// child, the reference is null and InsertAfter puts it first. Each of these ToXML
				// calls inserts at the same spot, so the block added last sits nearest that child.
				tables[0].InsertAfter(TableName, tables[0].ChildNodes[1]);
				
				XmlNode fieldNode;
				foreach (System.Collections.DictionaryEntry Item in OffData)
				{
					fieldNode = XMLDS.CreateNode(XmlNodeType.Element, Item.Key.ToString(), "");
					fieldNode.InnerText = Item.Value.ToString() ;
					TableName.AppendChild(fieldNode);
				}
				XMLDS.Save(fileOu);
			}
			catch (Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return;
			}
		}
		/// <summary>
		/// Appends a Traduzioni element with children Trad0 to Trad(n-1), taking n from
		/// numTraduzioniToRead, just as AccodaTraduzioni builds its columns, so DataSet prints and
		/// patched files carry the same names.
		/// </summary>
		public void AccodaTraduzioniToXML(string fileOu)
		{
			if (fileOu == "") return;
			try
			{
				int numTrad = Convert.ToInt32(System.Configuration.ConfigurationSettings.AppSettings["numTraduzioniToRead"]);
				string col = "";
			
				XmlDocument XMLDS = new XmlDocument();
				XMLDS.XmlResolver = null;
				XMLDS.Load(fileOu);
				XmlNodeList tables = XMLDS.GetElementsByTagName("Dataset");
				
				
				XmlNode TableName = XMLDS.CreateNode(XmlNodeType.Element, "Traduzioni", "");
				tables[0].InsertAfter(TableName, tables[0].ChildNodes[1]);
				
			 
				// creo le colonne
				for(int C=0; C < numTrad; C++)
				{
					col = "Trad" + C.ToString().Trim();
					
					XmlNode fieldNode = XMLDS.CreateNode(XmlNodeType.Element, col, "");
					fieldNode.InnerText = Traduci(col, "ERROR") ;
					TableName.AppendChild(fieldNode);
				}
				XMLDS.Save(fileOu);
			}
			catch (Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return;
			}
		}
		/// <summary>
		/// Adds a Brandy element with one Logo child holding the given path, the same shape
		/// AccodaInfoBrandy produces, but the path comes from the caller instead of the image
		/// folder search.
		/// </summary>
		public void AccodaBrandyToXML(string fileOu, string brandyPath)
		{
			if (fileOu == "") return;
			try
			{
				
				XmlDocument XMLDS = new XmlDocument();
				XMLDS.XmlResolver = null;
				XMLDS.Load(fileOu);
				XmlNodeList tables = XMLDS.GetElementsByTagName("Dataset");
				
				
				XmlNode TableName = XMLDS.CreateNode(XmlNodeType.Element, "Brandy", "");
				tables[0].InsertAfter(TableName, tables[0].ChildNodes[1]);

				XmlNode fieldNode = XMLDS.CreateNode(XmlNodeType.Element, "Logo", "");
				fieldNode.InnerText = brandyPath;
				TableName.AppendChild(fieldNode);
				XMLDS.Save(fileOu);
			}
			catch (Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return;
			}
		}
		/// <summary>
		/// Adds a Lingua element whose RTL child holds "RTL" or "", matching the table from
		/// AccodaInfoLinguaRTL. The flag comes from the argument, not from the isRTL property.
		/// </summary>
		public void AccodaInfoRTLToXML(string fileOu, bool isRTL)
		{
			if (fileOu == "") return;
			try
			{
				
				XmlDocument XMLDS = new XmlDocument();
				XMLDS.XmlResolver = null;
				XMLDS.Load(fileOu);
				XmlNodeList tables = XMLDS.GetElementsByTagName("Dataset");
				
				XmlNode TableName = XMLDS.CreateNode(XmlNodeType.Element, "Lingua", "");
				tables[0].InsertAfter(TableName, tables[0].ChildNodes[1]);

				XmlNode fieldNode = XMLDS.CreateNode(XmlNodeType.Element, "RTL", "");
				if (isRTL) fieldNode.InnerText = "RTL";
				else fieldNode.InnerText = "";
				TableName.AppendChild(fieldNode);
				XMLDS.Save(fileOu);
			}
			catch (Exception exc)
			{
				_Status = StatusClassIO.Error;
				DescErrore = exc.Message;
				WriteFileLogo();
				return;
			}
		}
	}
}
