using System;
using System.Xml;
using System.IO;
using System.Text;


namespace ConvertToUTF8
{
	/// <summary>
	/// Convert from ANSI to UTF-8
	/// </summary>
	public class XmlConvertex
	{
		public XmlConvertex()
		{
		}

		public void ANSItoUTF8 (string sourcefile)
		{
			// Output goes to sourcefile + ".tmp". The source itself is left unchanged.
			string destfile = sourcefile + ".tmp";
			FileInfo fi = new FileInfo(sourcefile);
			if (fi.Exists)
			{
				//In VS controllo il file
				Console.WriteLine("ANSItoUTF8 Load: " + sourcefile);
				StreamReader sr = new StreamReader(sourcefile, Encoding.Default);
				sr.Peek();
				
				//Converto il file se non è già UTF
				if (sr.CurrentEncoding != Encoding.UTF8)
				{
					StreamWriter sw = new StreamWriter(destfile, false, Encoding.UTF8); //true to append data to the file; false to overwrite the file
						
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(sourcefile);
					// Assumes the file opens with an XML declaration, whose InnerText is its
					// attribute text. Every occurrence of that text in the raw file is replaced.
					string orgstr = doc.FirstChild.InnerText;
					string str = "version=\"1.0\" encoding=\"UTF-8\"";
						
					string contents = sr.ReadToEnd().Replace(orgstr, str);
					sw.Write(contents);
					sw.Close();

					Console.WriteLine("ANSItoUTF8 eseguita correttamente sul file: "+ destfile);
				}
				else
				{
					Console.WriteLine("ANSItoUTF8 non necessaria sul file: "+ sourcefile);
				}
				sr.Close();  
			}
		}

		public void ReplaceFile (string source, string dest)
		{
			FileInfo fiSource =  new FileInfo(source);
			FileInfo fiDest=new FileInfo(dest);

			if (fiSource.Exists)
			{
				if (fiDest.Exists)
				{
					// An existing dest is swapped for source in one step, so it is not lost when
					// the swap fails; FileInfo.MoveTo fails if dest exists.
					File.Replace(source, dest, null);
				}
				else
				{
					fiSource.MoveTo(dest);
				}
				Console.WriteLine(dest + " conversione terminata con successo");
				Console.WriteLine("");
			}
															
		}

	}

}
