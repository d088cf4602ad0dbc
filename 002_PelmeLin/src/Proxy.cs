/*
 * Loads proxy settings from the main form's myHT table and applies them to two SOAP service
 * clients, then wraps the authentication and data calls made through those clients. DataLayer logs
 * in by getting a ticket and user details, and keeps the ticket in a field. When a data call
 * returns null or false, it asks for a new ticket once with the stored credentials and repeats the
 * call. Exceptions are written to the Windows event log by LogError and turned into
 * DataLayerResult codes. FileHandler reads, filters and appends lines of a profile file, passing
 * each line through DataProtection.
 */
using System;
using System.Data;
using System.Net;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Net.Sockets;
using PelmeLin.AuthWS;
using PelmeLin.DataWS;

namespace PelmeLin
{
	/// <summary>
	/// Holds proxy settings copied from myHT. The fields keep their defaults (inactive, port -1)
	/// until CaricaProxy finds ProxyActive set to true.
	/// </summary>
	public class clsProxyManagement
	{
		private frmMainSe _frmMainSe;


		private bool m_bActiveProxy=false;
		private string m_sAddress="";
		private int m_iPort=-1;
		private string m_sUserName="";
		private string m_sPassword="";
		private string m_sDomain="";
		
		public clsProxyManagement(frmMainSe __frmMainSe)
		{
			_frmMainSe = __frmMainSe;
		}

		public void SalvaProxy()
		{
			byte[] iPassword;

			iPassword = new byte[m_sPassword.Length];
			for (int iTmp = 0; iTmp < m_sPassword.Length; iTmp++)
			{
				// The cast keeps only the low 8 bits of each UTF-16 char: 'é' (0xE9) stays 0xE9,
				// but 'Ł' (0x141) becomes 0x41.
				iPassword[iTmp] = (byte)m_sPassword[iTmp];
			}

		}

		/// <summary>
		/// Copies values only when ProxyActive converts to true; a missing key converts from null
		/// to false. Otherwise every field keeps its earlier value.
		/// </summary>
		public void CaricaProxy()
		{
			if(Convert.ToBoolean(_frmMainSe.myHT["ProxyActive"]))
			{
				m_bActiveProxy = Convert.ToBoolean(_frmMainSe.myHT["ProxyActive"]);
				m_sAddress = Convert.ToString(_frmMainSe.myHT["ProxyAddress"]);
				m_iPort = Convert.ToInt32(_frmMainSe.myHT["ProxyPort"]);
				m_sUserName = Convert.ToString(_frmMainSe.myHT["ProxyUserName"]);
				m_sPassword = Convert.ToString(_frmMainSe.myHT["ProxyPassword"]);
				m_sDomain = Convert.ToString(_frmMainSe.myHT["ProxyDomain"]);
				
			}
		}

		/// <summary>
		/// Each call builds a new WebProxy and a new NetworkCredential, so two calls give two
		/// separate instances. Returns null while the proxy is inactive.
		/// </summary>
		public WebProxy PersonalCredential()
		{
			if(m_bActiveProxy)
			{
				NetworkCredential Credentials = new System.Net.NetworkCredential(m_sUserName,m_sPassword,m_sDomain);	
				WebProxy iProxy = new System.Net.WebProxy(m_sAddress,m_iPort);
				iProxy.Credentials = Credentials;
				return iProxy;
			}
			return null;
			
		}

		public bool ActiveProxy
		{
			get{return m_bActiveProxy;}
			set{m_bActiveProxy = value;}
		}
		public string Address
		{
			get{return m_sAddress;}
			set{m_sAddress = value;}
		}
		public int Port
		{
			get{return m_iPort;}
			set{m_iPort = value;}
		}
		public string UserName
		{
			get{return m_sUserName;}
			set{m_sUserName = value;}
		}
		public string Password
		{
			get{return m_sPassword;}
			set{m_sPassword = value;}
		}
		public string Domain
		{
			get{return m_sDomain;}
			set{m_sDomain = value;}
		}

	}

	
	public class DataLayer
	{
		private const int c_wsTimeout = 30000;
		private clsProxyManagement pm;
		private frmMainSe _frmMainSe;

		/// <summary>
		/// The constructor sets both IDs to -1 and the company name to empty. These stay in place
		/// until Login copies in the service's values.
		/// </summary>
		public AuthWS.UserInformation CurrentUserInformation = new AuthWS.UserInformation();

		/// <summary>
		/// Stays null until GetAuthorizationTicket succeeds, and is set back to null when that call
		/// throws.
		/// </summary>
		private string m_Ticket = null;
		private AuthService m_WsAuth = new AuthService();
		private DataService m_WsDatas = new DataService();
		
		public DataSet _dataSetRicambisti = new DataSet();
		public DataSet _dataSetRisposte = new DataSet();

		public DataLayer(frmMainSe __frmMainSe)
		{
			_frmMainSe =__frmMainSe;
			CurrentUserInformation.IDAutenticazione = -1;
			CurrentUserInformation.IDCliente = -1;
			CurrentUserInformation.NomeSocieta = string.Empty;
			// The proxy settings must be loaded before they are read below; otherwise
			// PersonalCredential sees the inactive defaults and returns null.
			pm = new clsProxyManagement(_frmMainSe) ;
			pm.CaricaProxy();

			// Timeout is in milliseconds, so 30000 means 30 seconds per call.
			m_WsAuth.Timeout = c_wsTimeout;
			m_WsDatas.Timeout = c_wsTimeout;
			
			// With no active proxy, the clients' Proxy property is left as the generated clients
			// set it.
			if(pm.PersonalCredential()!=null)
			{
				m_WsAuth.Proxy = pm.PersonalCredential();
				m_WsDatas.Proxy = pm.PersonalCredential();
			}
		}

		public void SettaProxy() 
		{
			// Re-reads myHT into a new settings object, so proxy changes made after construction
			// reach both clients.
			pm = new clsProxyManagement(_frmMainSe) ;
			pm.CaricaProxy();
			if(pm.PersonalCredential()!=null)
			{
				m_WsAuth.Proxy = pm.PersonalCredential();
				m_WsDatas.Proxy = pm.PersonalCredential();
			}
		}

		public bool ISConnesso()
		{
			// Always returns true, so the ConnectionFailure return at the end of Login is not
			// reached through this check.
			bool bResunt=true;
			return bResunt;
		}

		/// <summary>
		/// Stores the caller's credentials, gets a ticket, then fetches the user details with that
		/// ticket. A failed ticket result is passed back unchanged.
		/// </summary>
		public DataLayerResult Login(string _UserName, string _Password, int _IDCliente)
		{
			if(ISConnesso())
			{
				/* Save UserInformation */
				this.CurrentUserInformation.UserName = _UserName;
				this.CurrentUserInformation.Password = _Password;
				this.CurrentUserInformation.IDCliente = _IDCliente;
				
				/* GetAuthorizationTicket */
				DataLayerResult dataLayerResult = this.GetAuthorizationTicket();
				
				if(dataLayerResult == DataLayerResult.Success)
				{
					AuthWS.UserInformation userInfo;
					try
					{
						userInfo = this.m_WsAuth.GetUserInfo( this.m_Ticket );
					}
					catch (Exception ex) 
					{ 
						return this.HandleException(ex);
					}

					// A null reply with a valid ticket is counted as an authentication failure,
					// not a service fault.
					if ( userInfo == null )
					{
						return DataLayerResult.AuthenticationFailure;
					}

					// Replaces the caller's values, password included, with the ones the service
					// returns, so later ticket renewals use the service's copy.
					this.CurrentUserInformation.IDAutenticazione= userInfo.IDAutenticazione;
					this.CurrentUserInformation.NomeSocieta = userInfo.NomeSocieta;
					this.CurrentUserInformation.IDCliente = userInfo.IDCliente;
					this.CurrentUserInformation.UserName = userInfo.UserName;
					this.CurrentUserInformation.Password = userInfo.Password;

					return DataLayerResult.Success;
				}
				else
				{
					return dataLayerResult;
				}
			}

			return DataLayerResult.ConnectionFailure;
		}
		
		/// <summary>
		/// Asks the service whether the current ticket is still valid. If not, it renews the ticket
		/// and asks again. Any exception, including one from the renewal, gives false.
		/// </summary>
		public bool ISLogin()
		{
			bool bResult = false;
			try
			{
				bResult = m_WsAuth.ISLogin(m_Ticket);
				if(!bResult)
				{
					DataLayerResult ris = GetAuthorizationTicket();
					if(ris != DataLayerResult.Success)
					{
						bResult = false;
					}
					bResult = m_WsAuth.ISLogin(m_Ticket);
				}

			}
			catch(Exception ex)
			{
				string _err = ex.Message;
				bResult = false;
			}
			return bResult;

		}

		public int GetIDCliente()
		{
			return this.CurrentUserInformation.IDCliente;
		}

		public string GetNomeSocieta()
		{
			return this.CurrentUserInformation.NomeSocieta;
		}

		/// <summary>
		/// Uses the credentials stored by Login, so every data method can call it again to renew an
		/// expired ticket. Both a thrown exception and a null ticket give a non-Success result.
		/// </summary>
		private DataLayerResult GetAuthorizationTicket()
		{
			try
			{
				this.m_Ticket = this.m_WsAuth.GetAuthorizationTicket( this.CurrentUserInformation.UserName, this.CurrentUserInformation.Password, this.CurrentUserInformation.IDCliente); 
			}
			catch (Exception ex) 
			{ 
				this.m_Ticket = null;

				return this.HandleException(ex);
			}
			
			if ( this.m_Ticket == null )
			{
				return DataLayerResult.AuthenticationFailure;
			}
			
			return DataLayerResult.Success;
		}

		/// <summary>
		/// Logs the message and stack trace first. It then maps WebException to ConnectionFailure,
		/// SoapException to ServiceFailure and anything else to UnknownFailure.
		/// </summary>
		private DataLayerResult HandleException(System.Exception ex)
		{
			LogError.Write( ex.Message + Environment.NewLine + ex.StackTrace );
        
			if (ex is System.Net.WebException)
			{
				return DataLayerResult.ConnectionFailure;
			}
			else if (ex is System.Web.Services.Protocols.SoapException)
			{
				return DataLayerResult.ServiceFailure;
			}
			else
			{
				return DataLayerResult.UnknownFailure;
			}
		}

		/// <summary>
		/// A null DataSet is treated as a rejected ticket: the method renews the ticket once and
		/// retries. If the second reply is also null, it returns AuthenticationFailure.
		/// </summary>
		public DataLayerResult GetRicambisti()
		{
			DataSet iDataSet;

			try
			{
				iDataSet = m_WsDatas.GetRicambisti( m_Ticket,  this.CurrentUserInformation.IDCliente.ToString());
				if ( iDataSet == null )
				{
					DataLayerResult ris = GetAuthorizationTicket();
					
					if(ris != DataLayerResult.Success)
					{
							return ris;
					}
					else
					{
						iDataSet = m_WsDatas.GetRicambisti( m_Ticket, this.CurrentUserInformation.IDCliente.ToString());
					}
					
	                if ( iDataSet == null )
					{
							return DataLayerResult.AuthenticationFailure;
					}
				}
			}
			catch(Exception ex) 
			{ 
				return HandleException(ex);
			}

			// Clear and Merge refill the same DataSet instance, so code holding a reference to
			// _dataSetRicambisti sees the new rows.
			_dataSetRicambisti.Clear();
			_dataSetRicambisti.Merge(iDataSet);
			
			return DataLayerResult.Success;
		}
		/// <summary>
		/// Same renew-and-retry pattern as GetRicambisti, filling _dataSetRisposte.
		/// </summary>
		public DataLayerResult GetRisposte()
		{
			DataSet iDataSet;

			try
			{
				iDataSet = m_WsDatas.GetRisposte( m_Ticket, this.CurrentUserInformation.IDCliente.ToString());
				if ( iDataSet == null )
				{
					DataLayerResult ris = GetAuthorizationTicket();
					
					
					if(ris != DataLayerResult.Success)
					{
						return ris;
					}
					else
					{
						iDataSet = m_WsDatas.GetRisposte( m_Ticket, this.CurrentUserInformation.IDCliente.ToString());
					}
					
					if ( iDataSet == null )
					{
						return DataLayerResult.AuthenticationFailure;
					}
					
				}
			}
			catch(Exception ex) 
			{ 
				return HandleException(ex);
			}

			_dataSetRisposte.Clear();
			_dataSetRisposte.Merge(iDataSet);
			
			return DataLayerResult.Success;
		}
		
		/// <summary>
		/// Reads the whole file into memory once, so a retry after renewing the ticket sends the
		/// same bytes. A false reply from SendMessage is treated as a rejected ticket.
		/// </summary>
		public DataLayerResult InviaMessaggio(string _NomeFileMessaggio)
		{
			bool bRes=true;
			try
			{
				FileStream fsMessaggioBinario = new FileStream(_NomeFileMessaggio, FileMode.Open, FileAccess.Read);
				byte[] MessaggioBinario = new byte[fsMessaggioBinario.Length];
				// The (int) cast means the file length must fit in an int.
				fsMessaggioBinario.Read(MessaggioBinario, 0, (int)fsMessaggioBinario.Length);
				fsMessaggioBinario.Close();
                bRes = m_WsDatas.SendMessage(m_Ticket, MessaggioBinario);
				if(!bRes)
				{
					DataLayerResult ris = GetAuthorizationTicket();
					if(ris != DataLayerResult.Success)
					{
							return ris;
					}
					bRes = m_WsDatas.SendMessage(m_Ticket, MessaggioBinario);
					
					if (!bRes )
					{
						return DataLayerResult.AuthenticationFailure;
						
					}
				}
			}
			catch(Exception ex) 
			{ 
				return HandleException(ex);
			}
			return DataLayerResult.Success;
		}
	}
	
	public sealed class FileHandler
	{
		internal const string CryptKey="CRYPT_KEY_PLACEHOLDER"; 
		
		/// <summary>
		/// Returns the first decoded line that starts with HeadString. Returns "" when the file is
		/// missing or no line matches.
		/// </summary>
		public static string GetLineFileStartWithCrypted(string NomeFile, string HeadString)
		{
			string Ris = "";
			if(File.Exists(NomeFile))
			{
                FileInfo LogFile = new FileInfo(NomeFile);
				StreamReader LogText = LogFile.OpenText();
				string Row="";
				string RowCrypted ="";
				while((Row = LogText.ReadLine())!=null)
				{
					RowCrypted = DataProtection.UnprotectData(Row);
					if(RowCrypted.StartsWith(HeadString))
					{
						Ris = RowCrypted;
						break;
					}
				}
				LogText.Close();
			}
			return Ris;
		}

		/// <summary>
		/// Copies each line whose decoded text does not start with HeadString, still in its
		/// protected form, into a side file. It then swaps that file in for the original. Both
		/// streams are closed before Delete and Move because the files are still open until then.
		/// </summary>
		public static void RemoveLineFileStartWithCrypted(string HeadString)
		{
			const string NomeFile = "log\\ProfileSaved.ep";
			const string NomeFileSupp = "log\\ProfileSavedSupp.ep";
			StreamWriter LogTextSupp = new StreamWriter(NomeFileSupp,false);

			FileInfo LogFile = new FileInfo(NomeFile);
			StreamReader LogText = LogFile.OpenText();
			string Row="";
			string RowCrypted ="";
			while((Row = LogText.ReadLine())!=null)
			{
				RowCrypted = DataProtection.UnprotectData(Row);
				if(!RowCrypted.StartsWith(HeadString))
				{
					LogTextSupp.WriteLine(Row);
				}
			}
			LogText.Close();
			LogTextSupp.Close();
			File.Delete(NomeFile);
			File.Move(NomeFileSupp,NomeFile);
			
		}
		/// <summary>
		/// Collects the first field of each decoded line. For example, with ';', the lines "anna;x"
		/// and "bob;y" give "anna;bob", which splits into ["anna","bob"]. If the file is missing or
		/// no line has a first field, the result is [""].
		/// </summary>
		public static string[] GetHeadLineFileCrypted(string NomeFile, char Divide)
		{
			string Ris = "";
			int NumProf =0;
			if(File.Exists(NomeFile))
			{
				FileInfo LogFile = new FileInfo(NomeFile);
				StreamReader LogText = LogFile.OpenText();
				string Row="";
				NumProf =0;
				while((Row = LogText.ReadLine())!=null)
				{
					string RowCrypted = DataProtection.UnprotectData(Row);
					string[] strArrSplit = RowCrypted.Split(Divide);
					if(strArrSplit.Length >0 && strArrSplit[0].Length >0 )
					{
						// Adds the separator only before the second and later names, so "anna"
						// gets no leading ';'.
						Ris= Ris+(NumProf>0?Divide.ToString():"")+strArrSplit[0];
						NumProf++;
					}
				}
				LogText.Close();
			}
			return Ris.Split(Divide);
		}
		
		/// <summary>
		/// Joins the six values with ';', protects the result with CryptKey, and appends it as one
		/// line under the log directory, creating that directory if needed. A value that contains
		/// ';' will add an extra field when the line is split later.
		/// </summary>
		public static void AggiungiUtenteFileCrypted(string NomeFile, string Login,string PWD,string Nominativo,string IDFormatore,string IDCDF,string Sex)
		{
			const string DirLog="log"; 
			string RowCrypted = DataProtection.ProtectData(Login+";"+PWD+";"+Nominativo+";"+IDFormatore+";"+IDCDF+";"+Sex,CryptKey); 

			if (!Directory.Exists(DirLog))
			{
				Directory.CreateDirectory(DirLog);
			}
			StreamWriter LogText = new StreamWriter(DirLog+"\\"+NomeFile,true); 
			LogText.WriteLine(RowCrypted);
			LogText.Close();
			
		}
	}

	public sealed class LogError
	{
		private const string c_EventSource = "EDUPASS";
		private const string c_LogName = "Application";

		/// <summary>
		/// If the source is not registered yet, the call registers it and drops this message; later
		/// calls write entries. Every failure is swallowed, so HandleException never gets an
		/// exception from logging.
		/// </summary>
		public static void Write( string errorMessage)
		{
			try
			{
				if ( EventLog.SourceExists( c_EventSource ))
				{
					EventLog log = new EventLog( c_LogName );
					log.Source = c_EventSource;
					log.WriteEntry( errorMessage, EventLogEntryType.Error );
				}
				else
				{
					EventLog.CreateEventSource( c_EventSource, c_LogName );
				}
			}
			catch { }
		}
	}

}
