namespace READWRITEINI
{
   using System;
   using System.IO;
   using XmlSimple;

   /// <summary>
   /// Lettura e scrittura di chiavi in un file INI di testo ([sezione], chiave=valore).
   /// La cancellazione e' quella di ReadWriteXml.DeleteIni, che lavora gia' sul testo INI.
   /// </summary>
   public class ReadWriteIni
   {
       private string fileName;

       public ReadWriteIni(string fileName1)
       {
            fileName = fileName1;
       }

       /// <summary>
       /// Il valore della chiave nella sezione, "" se il file, la sezione o la chiave mancano.
       /// </summary>
       public string ReadIni(string section, string key)
       {
            if (!File.Exists(fileName))
                return "";

            bool bInSection = false;
            foreach (string strLine in File.ReadAllLines(fileName))
            {
                string sTrim = strLine.Trim();
                if (sTrim.StartsWith("["))
                    bInSection = (sTrim == "[" + section + "]");
                else if (bInSection && sTrim.StartsWith(key + "="))
                    return sTrim.Substring(key.Length + 1);
            }
            return "";
       }

       /// <summary>
       /// Scrive chiave=valore nella sezione: sostituisce la chiave se c'e', altrimenti la aggiunge in
       /// fondo alla sezione; una sezione che manca va in fondo al file, che viene creato se manca.
       /// </summary>
       public bool WriteIni(string section, string key, string val)
       {
            string[] lines = File.Exists(fileName) ? File.ReadAllLines(fileName) : new string[0];
            System.Collections.Generic.List<string> output = new System.Collections.Generic.List<string>();
            bool bInSection = false;
            bool bWrote = false;

            foreach (string strLine in lines)
            {
                string sTrim = strLine.Trim();
                if (sTrim.StartsWith("["))
                {
                    // Chiusura della sezione senza la chiave: la si aggiunge qui.
                    if (bInSection && !bWrote)
                    {
                        output.Add(key + "=" + val);
                        bWrote = true;
                    }
                    bInSection = (sTrim == "[" + section + "]");
                }
                else if (bInSection && !bWrote && sTrim.StartsWith(key + "="))
                {
                    output.Add(key + "=" + val);
                    bWrote = true;
                    continue;
                }
                output.Add(strLine);
            }
            if (!bWrote)
            {
                if (!bInSection)
                    output.Add("[" + section + "]");
                output.Add(key + "=" + val);
            }

            try
            {
                string tempIni = fileName + ".tmp";
                File.WriteAllLines(tempIni, output.ToArray());
                File.Copy(tempIni, fileName, true);
                File.Delete(tempIni);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
       }

       public bool DeleteIni(string section, string key)
       {
            return new ReadWriteXml(fileName).DeleteIni(section, key);
       }
   }
}
