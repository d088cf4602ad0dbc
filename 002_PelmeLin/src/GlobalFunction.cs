/*
 * Provides general helpers for the application. They read customer details from an XML settings
 * file, split and pad strings, and scale or gray out images. They also rewrite text between
 * numbered comment markers in a StringBuilder, read text files, empty, copy and zip folders, run
 * OleDb queries, convert accented letters to and from HTML entities, and check image sizes. Most
 * methods stand alone: the marker methods share the private marker builders, GetDate pads through
 * DueCifre, and GetRicambista queries through FirstResult.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

using System.Data;
using System.Data.OleDb;
using System.Drawing;
using ICSharpCode.SharpZipLib.Zip;

namespace PelmeLin
{
	public class GlobalFunction
	{
		public GlobalFunction()
		{
			
		}
	}

	/// <summary>
	/// Classe Funzioni Applicazioen in generale
	/// </summary>
	public class DifferentFunctions
	{
        /// <summary>
        /// Main form passed to the constructor; it stays null when the parameterless constructor is
        /// used.
        /// </summary>
        protected frmMainSe _frmMainSe;

		#region Constructor e distruttore
		/// <summary>
		/// Costruttore Classe Funzioni Applicazioen in generale
		/// </summary>
		public DifferentFunctions()
		{
            _frmMainSe = null;
		}

        public DifferentFunctions(frmMainSe __frmMainSe)
        {
            _frmMainSe = __frmMainSe;
        }
		#endregion Constructor e distruttore
		#region Metodi Pubblici

        public bool ISPegaso()
        {
            Microsoft.Win32.RegistryKey Key;
            // The result is true only when this subkey of HKEY_LOCAL_MACHINE can be opened.
            Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\JalvefenIDC3\PegasoMobile");

            return (Key != null);
        }

        public Hashtable GetSettings()
        {
            const string _CntTAG_RagioneSociale = "ragioneSociale";
            const string _CntTAG_Indirizzo = "indirizzo";
            const string _CntTAG_Civico = "civico";
            const string _CntTAG_Cap = "cap";
            const string _CntTAG_Citta = "citta";
            const string _CntTAG_Provincia = "provincia";
            const string _CntTAG_Stato = "stato";
            const string _CntTAG_Email = "email";
            const string _CntTAG_Telefono = "telefono";

            Hashtable Settings = new Hashtable();

            // The settings file is found beside the running assembly, using the file name held in
            // the ConfigFile app setting.
            System.Uri UriPath = new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
            string Path_ = Path.GetDirectoryName(UriPath.LocalPath) + "/";
            string _pathConfigurazione = Path_ + ConfigurationSettings.AppSettings["ConfigFile"].ToString();

            XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(_pathConfigurazione);

            // The file must contain a root/customerInfo node; the loop reads only its direct
            // children.
            XmlNode XSettingsGenerali = doc.SelectSingleNode("root/customerInfo");
            // Tag names are matched case-sensitively, and unknown children are ignored. A tag that
            // appears twice makes Hashtable.Add throw ArgumentException, because the same key is
            // added again. The stato tag is stored under Nazione and cap under CAP.
            foreach (XmlNode XNodo in XSettingsGenerali.ChildNodes)
            {
                switch (XNodo.Name.ToString())
                {
                    case _CntTAG_RagioneSociale:
                        Settings.Add("RagioneSociale", XNodo.InnerText.ToString());
                        break;
                    case _CntTAG_Indirizzo:
                        Settings.Add("Indirizzo", XNodo.InnerText.ToString());
                        break;
                    case _CntTAG_Civico:
                        Settings.Add("Civico", XNodo.InnerText.ToString());
                        break;
                    case _CntTAG_Cap:
                        Settings.Add("CAP", XNodo.InnerText.ToString());
                        break;
                    case _CntTAG_Citta:
                        Settings.Add("Citta", XNodo.InnerText.ToString());
                        break;
                    case _CntTAG_Provincia:
                        Settings.Add("Provincia", XNodo.InnerText.ToString());
                        break;
                    case _CntTAG_Stato:
                        Settings.Add("Nazione", XNodo.InnerText.ToString());
                        break;
                    case _CntTAG_Email:
                        Settings.Add("EMail", XNodo.InnerText.ToString());
                        break;
                    case _CntTAG_Telefono:
                        Settings.Add("Telefono", XNodo.InnerText.ToString());
                        break;
                    default:
                        break;
                }
            }


            return Settings;
        }

		/// <summary>
		/// Ritorna una parte di una stringa, solo quella del campo indicato
		/// </summary>
		/// <param name="_InputString">Stringa di partenza</param>
		/// <param name="i">Inidce del campo da prendere</param>
		/// <param name="Div">Divisiore tra un campo e l'altro</param>
		/// <returns>Stringa contenente solo il campo richiesto</returns>
		public string Porzione(string _InputString, int i,char Div)
		{
			char[] Divisore={Div};
			string[] arrStr=_InputString.Split(Divisore); 
 
			// Fields are counted from zero: Porzione("a;b;c", 1, ';') returns "b". An index past
			// the last field throws IndexOutOfRangeException.
			return arrStr[i];
		}

		public string DueCifre(string input)
		{
			// Pads on the left with zeros up to two characters: "7" becomes "07", "" becomes "00",
			// and "123" is returned unchanged.
			while (input.Length < 2)
			{
				input = "0" + input;
			}
			return input;
		}

		public System.Drawing.Image ThumbNailImage(System.Drawing.Image _Image,int _Width,int _Height)
		{
			// The bitmap is stretched to exactly the given size, so the aspect ratio is not kept.
			return new Bitmap(_Image,_Width,_Height);
		}

		public System.Drawing.Image GrayScaleImage(System.Drawing.Image _Image,int _Height,int _Width)
		{
			// Works on a copy, so the image passed in is left unchanged.
			Bitmap bmindpi = new Bitmap(_Image);
	
			Color CInformazione;
			// x runs over _Width and y over _Height. Both must fit inside the bitmap, or GetPixel
			// throws ArgumentOutOfRangeException.
			for (int x = 0; x < _Width; x++)
			{
				for (int y = 0; y < _Height; y++)
				{
					CInformazione = bmindpi.GetPixel(x, y);
					// The gray level is the plain mean of the three channels, with integer
					// division: (200, 100, 30) gives 110. FromArgb with three values makes the
					// pixel fully opaque.
					int fGrayscale = (CInformazione.R + CInformazione.G + CInformazione.B) / 3; 
					bmindpi.SetPixel(x, y, Color.FromArgb(fGrayscale, fGrayscale, fGrayscale));
				}
			}

			return bmindpi;
		}


		private string GetNomeTAGOpen(int Tag)
		{
			// Tag 3 gives the opening marker <!--/V3-->, which is 10 characters long.
			return "<!--/V" + Tag.ToString() + "-->";
			
		}

		private string GetNomeTAGClose(int Tag)
		{
			// Tag 3 gives the closing marker <!--//V3-->, which is 11 characters long.
			return "<!--//V" + Tag.ToString() + "-->";
		}

		private string GetNomeTAGTraduzioneOpen(int Tag)
		{
			// Same form as the value markers, with T instead of V, so value tags and translation
			// tags with the same number never match each other.
			return "<!--/T" + Tag.ToString() + "-->";
			
		}

		private string GetNomeTAGTraduzioneClose(int Tag)
		{
			return "<!--//T" + Tag.ToString() + "-->";
		}

		public void ReplaceTag(ref StringBuilder sb, int Tag, string Valore)
		{
			string TAGOpen = GetNomeTAGOpen(Tag);
			string TAGClose = GetNomeTAGClose(Tag);
			int _PosIniTag=0,_PosFineTag=0;
			int StartIndex=0;
			// Replaces the text between every open/close pair and keeps both markers. For
			// "<!--/V3-->old<!--//V3-->" and Valore "new", the open marker is at 0 and the close
			// at 13. The 3 characters from 10 are removed, "new" is inserted, and the search
			// resumes at 13+11=24.
			while (sb.ToString().IndexOf(TAGOpen,StartIndex) >= 0)
			{
				_PosIniTag = sb.ToString().IndexOf(TAGOpen,StartIndex);
				// The close marker is searched from StartIndex, not from the open marker. If a
				// close comes before its open, nothing is replaced and the search moves past that
				// close.
				_PosFineTag = sb.ToString().IndexOf(TAGClose,StartIndex);
				// An open marker with no close after it stops the loop, leaving the rest of the
				// text untouched.
				if (_PosFineTag < 0)
				{
					break;
				}
				// ***** Ricerco il numero del Tagd ed il Campo 
				if ((_PosIniTag >= 0) && (_PosFineTag >= _PosIniTag + TAGOpen.Length))
				{
					sb.Remove(_PosIniTag + TAGOpen.Length, _PosFineTag - (_PosIniTag + TAGOpen.Length) );
					sb.Insert(_PosIniTag + TAGOpen.Length, Valore);
					_PosFineTag = _PosIniTag + TAGOpen.Length + Valore.Length;
				}
				// Resumes after the close marker, at its position in the updated text.
				StartIndex = _PosFineTag+TAGClose.Length;
			}
		}

		/// <summary>
		/// Same algorithm as ReplaceTag, applied to the T markers.
		/// </summary>
		public void ReplaceTagTraduzione(ref StringBuilder sb, int Tag, string Valore)
		{
			string TAGOpen = GetNomeTAGTraduzioneOpen(Tag);
			string TAGClose = GetNomeTAGTraduzioneClose(Tag);
			int _PosIniTag = 0, _PosFineTag = 0;
			int StartIndex = 0;
			while (sb.ToString().IndexOf(TAGOpen,StartIndex) >= 0)
			{
				_PosIniTag = sb.ToString().IndexOf(TAGOpen,StartIndex);
				_PosFineTag = sb.ToString().IndexOf(TAGClose,StartIndex);
				if (_PosFineTag < 0)
				{
					break;
				}
				// ***** Ricerco il numero del Tagd ed il Campo 
				if ((_PosIniTag >= 0) && (_PosFineTag >= _PosIniTag + TAGOpen.Length))
				{
					sb.Remove(_PosIniTag + TAGOpen.Length, _PosFineTag - (_PosIniTag + TAGOpen.Length) );
					sb.Insert(_PosIniTag + TAGOpen.Length, Valore);
					_PosFineTag = _PosIniTag + TAGOpen.Length + Valore.Length;
				}
				StartIndex = _PosFineTag+TAGClose.Length;
			}
		}

		/// <summary>
		/// Unlike the other two, this replaces the markers as well as their content. For
		/// "&lt;!--/T3--&gt;old&lt;!--//T3--&gt;" the removed length is 13-(0-11)=24, the whole
		/// span, so only Valore remains.
		/// </summary>
		public void ReplaceTagDefined(ref StringBuilder sb, int Tag, string Valore)
		{
			string TAGOpen = GetNomeTAGTraduzioneOpen(Tag);
			string TAGClose = GetNomeTAGTraduzioneClose(Tag);
			int _PosIniTag=0,_PosFineTag=0;
			int StartIndex=0;
			while (sb.ToString().IndexOf(TAGOpen,StartIndex) >= 0)
			{
				_PosIniTag = sb.ToString().IndexOf(TAGOpen,StartIndex);
				_PosFineTag = sb.ToString().IndexOf(TAGClose,StartIndex);
				if (_PosFineTag < 0)
				{
					break;
				}
				// ***** Ricerco il numero del Tagd ed il Campo 
				if ((_PosIniTag >= 0) && (_PosFineTag >= _PosIniTag + TAGOpen.Length))
				{
					sb.Remove(_PosIniTag, _PosFineTag - (_PosIniTag - TAGClose.Length) );
					sb.Insert(_PosIniTag, Valore);
					// The search resumes just after the inserted value, so a marker inside Valore
					// would be replaced too.
					StartIndex = _PosIniTag + Valore.Length;
				}
				else
				{
					// A close marker found before its open is skipped by moving past it.
					StartIndex = _PosFineTag + TAGClose.Length;
				}
			}
		}

		/// <summary>
		/// Returns the text between the first open and the first close marker of the value tag, or
		/// "" when either is missing or the close does not come after the open.
		/// </summary>
		public string GetContenutoTag(StringBuilder sb, int Tag)
		{
			string Ritorno = "";
			string TAGOpen = GetNomeTAGOpen(Tag);
			string TAGClose = GetNomeTAGClose(Tag);
			int _StartIndex = 0;

			// ***** Ricerco il numero del Tagd ed il Campo 
			if ((sb.ToString().IndexOf(TAGOpen,_StartIndex) >= 0) && (sb.ToString().IndexOf(TAGClose,_StartIndex) > sb.ToString().IndexOf(TAGOpen,_StartIndex)))
			{
				Ritorno = sb.ToString().Substring(sb.ToString().IndexOf(TAGOpen,_StartIndex) + TAGOpen.Length, sb.ToString().IndexOf(TAGClose,_StartIndex) - (sb.ToString().IndexOf(TAGOpen,_StartIndex) + TAGOpen.Length) );
			}
			return Ritorno;
		}

		/// <summary>
		/// Skips the first line and collects the following lines until one that trims to "---". The
		/// Lingua argument is not read.
		/// </summary>
		public string LeggiFileTemplate(string nomefile, string Lingua)
		{
			FileInfo file = new FileInfo(nomefile);
			StreamReader leggi = file.OpenText();
			string readline = "";
			string conttemp = "";
			bool leggere = true;
			bool exitWhile = false;

			leggi.ReadLine();
			while ((readline = leggi.ReadLine()) != null && !exitWhile)
			{
				if (leggere && readline.Trim().ToUpper() == "---")
				{
					leggere = false;
					exitWhile = true;
				}
				else if (leggere)
				{
					// Each line is ended with a carriage return only (character 13), not CR+LF.
					conttemp += readline + System.Convert.ToChar(13);
				}
			}
			leggi.Close();

			return conttemp;
		}

		public string LeggiFile(string nomefile)
		{
			// Reads the whole file. Each line ends with a lone carriage return, so a file with
			// lines "a" and "b" gives "a\rb\r".
			FileInfo file = new FileInfo(nomefile);
			StreamReader leggi = file.OpenText();

			string readline = "";
			string conttemp = "";

			while ((readline = leggi.ReadLine()) != null)
			{
				conttemp += readline + System.Convert.ToChar(13);
			}
			leggi.Close();

			return conttemp;
		}

        public string GetNumeroSerie()
        {
			// A missing app setting makes ToString throw NullReferenceException; the same holds
			// for IDCliente below.
			return ConfigurationSettings.AppSettings["NumeroSerie"].ToString();
        }

        public string GetIDCliente()
        {
			return ConfigurationSettings.AppSettings["IDCliente"].ToString();
        }

        public string GetDateNow()
        {
            return GetDate(DateTime.Now);
        }

        public string GetDate(DateTime DateTime1)
        {
            // Day/month/year with two-digit day and month through DueCifre: day 5 and month 3 give
            // "05/03/" followed by the year. Invariant culture keeps the digits ASCII.
            return this.DueCifre(DateTime1.Day.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "/" + this.DueCifre(DateTime1.Month.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "/" + DateTime1.Year.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public void SvuotaDirectory(string _Path)
        {
            // Deletes every file and subfolder below _Path, depth first, but keeps _Path itself.
            DirectoryInfo DI = new DirectoryInfo(_Path);
            string FileMask = "*.*";

            FileInfo[] MEF = DI.GetFiles(FileMask);
            for (int i = 0; i < MEF.Length; i++)
            {
                // Clearing the attributes lets read-only files be deleted.
                File.SetAttributes(MEF[i].FullName, FileAttributes.Normal);
                File.Delete(MEF[i].FullName);
            }

            DirectoryInfo[] MEFD = DI.GetDirectories();
            for (int i = 0; i < MEFD.Length; i++)
            {
                SvuotaDirectory(MEFD[i].FullName);
                // The subfolder is emptied by the recursive call first, because Directory.Delete
                // without recursion needs an empty folder.
                Directory.Delete(MEFD[i].FullName);
            }
        }

        public void CopiaDirectory(string _PathFrom, string _PathTo)
        {
            // The target is joined by plain concatenation, so _PathTo must end with a separator:
            // "C:\out" plus "a.txt" would give "C:\outa.txt".
            if (!Directory.Exists(_PathTo))
            {
                Directory.CreateDirectory(_PathTo);
            }

            DirectoryInfo DI = new DirectoryInfo(_PathFrom);
            string FileMask = "*.*";
            FileInfo[] MEF = DI.GetFiles(FileMask);
            for (int i = 0; i < MEF.Length; i++)
            {
                // The source file's attributes are set to Normal before it is copied, and an
                // existing target file is overwritten.
                File.SetAttributes(MEF[i].FullName, FileAttributes.Normal);
                File.Copy(MEF[i].FullName, _PathTo + MEF[i].Name, true);
            }

            DirectoryInfo[] MEFD = DI.GetDirectories();
            for (int i = 0; i < MEFD.Length; i++)
            {
                if (!Directory.Exists(_PathTo + MEFD[i].Name + "\\"))
                {
                    Directory.CreateDirectory(_PathTo + MEFD[i].Name + "\\");
                }
                // Subfolder targets are built with a trailing backslash, which keeps the
                // concatenation rule for the next level.
                CopiaDirectory(MEFD[i].FullName, _PathTo + MEFD[i].Name + "\\");
            }
        }

        /// <summary>
        /// Adds one entry named Percorso to an open zip stream, with the bytes of PercorsoCompleto.
        /// If that file does not exist, nothing is written and no error is raised.
        /// </summary>
        public void ZipFile(ref ZipOutputStream ZipStream, string Percorso, string PercorsoCompleto, int CompressionLevel, int BlockSize)
        {
            if (File.Exists(PercorsoCompleto))
            {
                FileStream objNewFile = new FileStream(PercorsoCompleto, FileMode.Open, FileAccess.Read);

                ZipEntry entry = new ZipEntry(Percorso);
                ZipStream.PutNextEntry(entry);
                // The compression level is set after the entry is opened, so it applies to this
                // entry.
                ZipStream.SetLevel(CompressionLevel);

                byte[] buffer = new byte[BlockSize];
                int size = objNewFile.Read(buffer, 0, buffer.Length);
                ZipStream.Write(buffer, 0, size);
                try
                {
                    // Reads in BlockSize chunks until the bytes read reach the file length: 10000
                    // bytes with blocks of 4096 are read as 4096, 4096 and 1808.
                    while (size < objNewFile.Length)
                    {
                        int sizeRead = objNewFile.Read(buffer, 0, buffer.Length);
                        ZipStream.Write(buffer, 0, sizeRead);
                        size += sizeRead;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objNewFile.Close();
                }
            }
        }

        public string GetRicambista(string __IDRicambista, OleDbConnection __myconn)
        {
            long _IDRicambista;
            // Only a whole number in invariant culture gets through; "12x" or an empty string
            // returns "" without querying.
            if (!long.TryParse(__IDRicambista, NumberStyles.Integer, CultureInfo.InvariantCulture, out _IDRicambista))
            {
                return "";
            }
            // The query text is built from the parsed number, so only its digits reach the SQL.
            string _SQL = "SELECT NomeSocieta FROM tblRicambisti WHERE IDRicambista=" + _IDRicambista.ToString(CultureInfo.InvariantCulture);
            string _Result = FirstResult(_SQL,__myconn);

            return _Result;
        }

        public DataSet DataSetResult(string __strSQL, OleDbConnection __myconn)
        {
            // Esegue una select e ne rende il DataSet risultato.
            // In caso di errore ritorna null.

            OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter(__strSQL, __myconn);
            // Any failure in Fill gives null rather than a partly filled set, so callers must
            // check for null.
            DataSet ds = new DataSet();

            try
            {
                MyDataAdapter.Fill(ds);
            }
            catch
            {
                ds = null;
            }
            finally
            {
                MyDataAdapter.Dispose();
            }

            return ds;
        }

        public string FirstResult(string __strSQL, OleDbConnection __myconn)
        {
            // Esegue una select e ne rende il primo campo della tabella risultato.
            // Il primo campo è determinato in tale modo:
            //		- i campi sono calcolati orizzontalmente;
            //		- due campi su linee diverse sono confrontati nel seguente ordine di precedenza:
            //			1° testata sql, 2° linea, 3° ordine di apparizione.
            // Se la query non dà risultati ritorna una stringa vuota ("").

            string Result = "";

            OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter(__strSQL, __myconn);
            DataSet MyDataSet = new DataSet();

            try
            {
                MyDataAdapter.Fill(MyDataSet);

                // Reads the first column of the first row of the first table. No rows and any
                // error both give "", so the two cases cannot be told apart.
                if (MyDataSet.Tables[0].Rows.Count > 0)
                {
                    Result = MyDataSet.Tables[0].Rows[0][0].ToString();
                }
            }
            catch
            {
                Result = "";
            }
            finally
            {
                MyDataAdapter.Dispose();
            }

            return Result;
        }
        
        public string FiltraToHTML(string __Input)
        {
            string _Result = __Input;

            // Lowercase grave and acute vowels become named HTML entities: "perché" becomes
            // "perch&eacute;".
            _Result = _Result.Replace("à", "&agrave;");
            _Result = _Result.Replace("è", "&egrave;");
            _Result = _Result.Replace("ì", "&igrave;");
            _Result = _Result.Replace("ò", "&ograve;");
            _Result = _Result.Replace("ù", "&ugrave;");
            _Result = _Result.Replace("á", "&aacute;");
            _Result = _Result.Replace("é", "&eacute;");
            _Result = _Result.Replace("í", "&iacute;");
            _Result = _Result.Replace("ó", "&oacute;");
            _Result = _Result.Replace("ú", "&uacute;");
            // Uppercase accented vowels become the plain letter followed by an apostrophe ("È"
            // becomes "E'"), so FiltraFromHTML cannot restore them.
            _Result = _Result.Replace("À", "A'");
            _Result = _Result.Replace("Á", "A'");
            _Result = _Result.Replace("È", "E'");
            _Result = _Result.Replace("É", "E'");
            _Result = _Result.Replace("Ì", "I'");
            _Result = _Result.Replace("Í", "I'");
            _Result = _Result.Replace("Ò", "O'");
            _Result = _Result.Replace("Ó", "O'");
            _Result = _Result.Replace("Ù", "U'");
            _Result = _Result.Replace("Ú", "U'");

            return _Result;
        }

        public string FiltraFromHTML(string __Input)
        {
            string _Result = __Input;

            // &nbsp; is removed rather than turned into a space, so words joined by it are run
            // together.
            _Result = _Result.Replace("&nbsp;", "");

            // Only the ten lowercase vowel entities are decoded. Any other entity is left as it
            // is.
            _Result = _Result.Replace("&agrave;", "à");
            _Result = _Result.Replace("&egrave;", "è");
            _Result = _Result.Replace("&igrave;", "ì");
            _Result = _Result.Replace("&ograve;", "ò");
            _Result = _Result.Replace("&ugrave;", "ù");
            _Result = _Result.Replace("&aacute;", "á");
            _Result = _Result.Replace("&eacute;", "é");
            _Result = _Result.Replace("&iacute;", "í");
            _Result = _Result.Replace("&oacute;", "ó");
            _Result = _Result.Replace("&uacute;", "ú");

            return _Result;
        }


        public bool ControllaImmagine(string _FileName)
        {
            // -1 turns off both size checks, so this only tests whether the file loads as an
            // image.
            return ControllaImmagine(_FileName , -1 , -1);
        }
        
        /// <summary>
        /// A non-positive limit skips that check. Any load failure counts as false. The loaded
        /// image is disposed once checked.
        /// </summary>
        public bool ControllaImmagine(string _FileName, int _Height, int _Weight)
        {
            // The third argument is compared with the image width. The result starts true, and any
            // limit that is exceeded sets it to false.
            bool Ritorno = true;
            try
            {
                System.Drawing.Image Immagine = System.Drawing.Image.FromFile(_FileName);
                if (_Height > 0)
                {
                    if (Immagine.Height > _Height)
                    {
                        Ritorno = false;
                    }
                }
                if (_Weight > 0)
                {
                    if (Immagine.Width > _Weight)
                    {
                        Ritorno = false;
                    }
                }
                Immagine.Dispose();
            }
            catch
            {
                Ritorno = false;
            }

            return Ritorno;
        }
		#endregion
	}
}
