using System;
using System.IO;
using System.Text;
using System.Xml;



namespace ConvertToUTF8
{
	
	public class XmlConvertex
	{

		public XmlConvertex()
		{
		}

		public void ANSItoUTF8(string sourcefile)
		{
			string destfile = sourcefile + ".tmp";
			FileInfo fs = new FileInfo(sourcefile);
			if (fs.Exists) 
			{
				Console.WriteLine("ANSItoUTF8 Load: " + sourcefile);
				// The StreamReader falls back to Encoding.Default; a UTF-8 byte order mark is
				// detected on the first Peek, which updates CurrentEncoding.
				StreamReader sr = new StreamReader(sourcefile, Encoding.Default, true);
				sr.Peek();
				//vediamo se il decoder del file originale non è già un UTF-8
				if (sr.CurrentEncoding != Encoding.UTF8)
				{
					StreamWriter sw = null;
					try
					{
						sw = new StreamWriter(destfile, false, Encoding.UTF8);
						XmlDocument xmlDoc = new XmlDocument();
						// A null resolver stops Load from fetching external DTDs or entities.
						xmlDoc.XmlResolver = null;
						xmlDoc.Load(sourcefile);
						// The first node is taken as the XML declaration; its text, such as
						// version="1.0" encoding="ISO-8859-1", is replaced verbatim wherever it
						// occurs in the raw file.
						string oldline = xmlDoc.FirstChild.InnerText;
						string newline = "version=\"1.0\" encoding=\"UTF-8\"";
						// nel nuovo file cambiamo la prima linea con quella sopra in modo da farle diventare utf-8
						// poi copiamo tutto il resto
						string ss = sr.ReadToEnd().Replace(oldline,newline);
						sw.Write(ss);
						sw.Close();
						Console.WriteLine("ANSItoUTF8 eseguita correttamente sul file: " + destfile);
					}
					catch(Exception e)
					{
						Console.WriteLine("ANSItoUTF8 Fallita: " + e.ToString());
						if (sw != null)
						{
							sw.Close();
							File.Delete(destfile);
						}
					}
				}
				else
				{
					Console.WriteLine("ANSItoUTF8 non necessaria sul file: " + sourcefile);
				}
				sr.Close();		
			}
		}

		public void ReplaceFile(string source, string dest)
		{
			FileInfo fsSource = new FileInfo(source);
			FileInfo fsdest = new FileInfo(dest);

			if (fsSource.Exists) 
			{
				try
				{	
					// An existing destination is swapped for the source in one step, so it is not
					// lost when the swap fails; MoveTo only serves when there is no destination.
					if (fsdest.Exists) 
					{
						File.Replace(source, dest, null);
					}	
					else
					{
						fsSource.MoveTo(dest);
					}
					Console.WriteLine(dest + " conversione terminata con successo");
					Console.WriteLine("");
					System.Threading.Thread.Sleep(100);
				}
				catch (Exception ex)
				{
					Console.WriteLine("ReplaceFile Fallita: " + ex.ToString());
				}
			}
		}
	}
}
