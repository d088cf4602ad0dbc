/*
 * Wraps the branding exports of brandyu.dll in managed methods that return strings, colours or an
 * image. Most wrappers pass a 2048-character StringBuilder with its capacity, treat a nonzero byte
 * result as success, and turn a zero result or an exception into a console message plus a
 * fallback: null, "", White or Black, depending on the method. The instance holds no state, so
 * every call goes straight to the native library. GetRegistryKey does not use the branding
 * library; it reads an INI value through kernel32.
 */
using System;
using System.Drawing;

namespace PrineVio
{
	public class BrandyMgr
	{
		//Brandizzazione del terminale
		[System.Runtime.InteropServices.DllImport("brandyu.dll",CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern byte GetID(ref byte id);
		[System.Runtime.InteropServices.DllImport("brandyu.dll",CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern byte GetDescription(System.Text.StringBuilder str,int len);
		[System.Runtime.InteropServices.DllImport("brandyu.dll",CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern byte GetLogo(System.Text.StringBuilder str,int len);
		[System.Runtime.InteropServices.DllImport("brandyu.dll",CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern byte GetLang(System.Text.StringBuilder str,int len);
		[System.Runtime.InteropServices.DllImport("brandyu.dll",CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern byte GetClockColor(ref uint clrText, ref uint clrBk);
		[System.Runtime.InteropServices.DllImport("brandyu.dll",CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern bool FreeResources();
		[System.Runtime.InteropServices.DllImport("brandyu.dll",CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern byte GetInstrumentLangName(string instrument, string lang, System.Text.StringBuilder destination,int lenDestination);
		[System.Runtime.InteropServices.DllImport("brandyu.dll",CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern byte SetPath(ref string Path );
		

		/// <summary>
		/// ANSI INI reader used only by GetRegistryKey. It writes at most size characters into
		/// retVal and falls back to def when the key is absent.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

		public BrandyMgr()
		{
		}

		/// <summary>
		/// Lingua registrata sulla chiave hardware (HASP). Questa build non ha il driver della chiave:
		/// nessuna chiave presente, quindi non risponde nulla (null) e il chiamante usa CommonConfig.xml.
		/// </summary>
		public string GetLangHasp()
		{
			return null;
		}

		/// <summary>
		/// Radice del registro della marca, come la calcola SetupLauncher: [Registry] Brand_new di
		/// Common/Misc/&lt;categoria&gt;/cd_cfg.ini sotto la cartella d'installazione (due livelli sopra il
		/// programma), categoria dal nome della cartella padre (car, bike, truck: vince l'ultima);
		/// valore vuoto o assente: "JalvefenIDC3".
		/// </summary>
		public string GetRegistryKey()
		{
			string value = "";
			try
			{
				// The trailing separator is trimmed so that Parent is the folder that holds the
				// program folder and not the program folder itself.
				System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar));
				string categoryName = dirInfo.Parent.Name.ToLower();
				string category = "";
				if(categoryName.IndexOf("car")>=0) category = "car";
				if(categoryName.IndexOf("bike")>=0) category = "bike";
				if(categoryName.IndexOf("truck")>=0) category = "truck";
				// With no category match the path becomes Common/Misc//cd_cfg.ini. The missing
				// file then yields the "" default and the fallback key below.
				string cd_cfg = dirInfo.Parent.Parent.FullName + "/Common/Misc/" + category + "/cd_cfg.ini";
				System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
				GetPrivateProfileString("Registry", "Brand_new", "", temp, temp.Capacity, cd_cfg);
				value = temp.ToString();
			}
			catch(Exception ex)
			{
				// A failure here, such as Parent being null near a drive root, leaves value at "",
				// so the fallback still applies.
				Console.WriteLine(ex.ToString());
			}
			if(value=="") value="JalvefenIDC3";
			return value;
		}
		public string GetDevLangName(string instrument, string lang)
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder(2*1024) ;
			// A zero result returns null. Otherwise the text is whatever the library wrote into
			// the 2048-character buffer.
			if(GetInstrumentLangName(instrument,lang,str,str.Capacity)==0)
				return null;
			else
				return str.ToString() ;
		}

		public bool freeResources()
		{
			return FreeResources();
		}
		public System.Drawing.Color GetBackColor()
		{
			uint bk = 0;
			uint clrText = 0;
			try
			{
				// One native call fills both colours. This method keeps only bk, and GetForeColor
				// repeats the call to keep clrText.
				if(GetClockColor(ref clrText,ref bk)!=0)
					return System.Drawing.ColorTranslator.FromWin32((int)bk) ;
				else
				{
					Console.WriteLine("GetClockColor(text,bk) return FALSE");
					return System.Drawing.Color.White;
				}

			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				return System.Drawing.Color.White;
			}
		}
		public System.Drawing.Color GetForeColor()
		{
			uint bk = 0;
			uint clrText = 0;
			try
			{
				if(GetClockColor(ref clrText,ref bk)!=0)
					return System.Drawing.ColorTranslator.FromWin32((int)clrText) ;
				else
				{
					Console.WriteLine("GetClockColor(text,bk) return FALSE");
					return System.Drawing.Color.Black;
				}

			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				return System.Drawing.Color.Black;
			}
		}

		public System.Drawing.Image GetLogo()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder(2*1024) ;
            try
			{
				// The image is loaded only when the reported path exists on disk. A missing file
				// gives null, the same as a native failure.
				if(GetLogo(str,str.Capacity)!=0)
					if(System.IO.File.Exists(str.ToString()))
						return Image.FromFile(str.ToString() );
					else
						return null;
				else
				{
					Console.WriteLine("GetLogo() return FALSE");
					return null;
				}

			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				return null;
			}
		}

		public string GetLogoPath()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder(2*1024) ;
			try
			{
				// Unlike GetLogo, this keeps the two failures apart: "" means the library returned
				// a path with no file behind it, while null means the call failed or threw.
				if(GetLogo(str,str.Capacity)!=0)
                    if(System.IO.File.Exists(str.ToString()))
						return str.ToString();
					else
						return "";
				else
				{
					Console.WriteLine("GetLogoPath() return FALSE");
					return null;
				}

			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				return null;
			}
		}

		public string GetLang()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder(2*1024) ;
			try
			{
				// Failure yields "" here, not null as in GetDescription and GetID, so callers test
				// for the empty string.
				if(GetLang(str,str.Capacity)!=0)
					return str.ToString() ;
				else
				{
					Console.WriteLine("GetLang() return FALSE");
					return "";
				}

			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				return "";
			}
		}
		
		public string GetID()
		{
			byte brandyID =0;
			try
			{
                if(GetID(ref brandyID)!=0)
					return brandyID.ToString("X");
				else
				{
					Console.WriteLine("GetID() return FALSE");
					return null;
				}

			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());

				return null;
			}
		}
		public void SetPathFile(string Path )
		{
			try
			{
					// The byte result is not checked. Only exceptions, such as the library failing
					// to load, are reported.
					SetPath(ref Path);
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}
		public string GetDescription()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder(2*1024) ;
			try
			{
				// Returns null on a zero result or an exception, so callers must check for null
				// before using the text.
				if(GetDescription(str,str.Capacity)!=0)
					return str.ToString() ;
				else
				{
					Console.WriteLine("GetDescription() return FALSE");
					return null;
				}

			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
				return null;
			}
		}
	
	}
}
