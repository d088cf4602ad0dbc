/*
 * Stores and reads string values in an XML file at paths such as "/root/child/leaf", where each
 * segment names one nested element. It can also remove "key=" lines from INI-style text in the
 * same file. WriteXml streams the existing document into a ".tmp" file beside it, replacing or
 * inserting the value on the way, and then copies the temp file over the original. ReadIni streams
 * the document and returns the text of the first node at the path. Each public method opens the
 * file again from the constructor's path, so no reader or writer stays open between calls.
 */
namespace XmlSimple
{
   using System;
   using System.IO;
   using System.Xml;

   public class ReadWriteXml
   {
       /// <summary>
       /// Path of the file the public methods read and rewrite; the temp file name is this path
       /// with ".tmp" appended.
       /// </summary>
       private string fileName;

       public ReadWriteXml(string fileName1)
       {
            fileName = fileName1;
       }

       /// <summary>
       /// Returns the path up to, but not including, the iLevel-th slash found after position 0.
       /// For "/a/b/c" with iLevel 2 the searches find slashes at 2 and 4, giving "/a/b"; iLevel 0
       /// gives an empty string.
       /// </summary>
       private string FindSection(string section, int iLevel)
       {
            int loc = 0;
                    
            for(int ii=0; ii < iLevel; ii++)
            {
                loc = section.IndexOf("/", loc+1);
            }

            section = section.Substring(0, loc);
            return (section);
        }

        /// <summary>
        /// Index 0 is the empty string before the leading slash, so "/a/b" with level 1 returns
        /// "a".
        /// </summary>
        private string FindSmallSection(string section, int iLevel)
        {
            string[] splits = section.Split('/');

            return splits[iLevel];
        }

        /// <summary>
        /// Returns true when the value was stored, and false when the file could not be opened or
        /// the document's root is not the path's first element.
        /// </summary>
        public bool WriteXml(string section, string attribute, string val)
        {
            
            string rootElement="";
            bool bResult = false;

            string workIni = fileName;
            string tempIni;

            //Tempfile 
            tempIni = workIni + ".tmp";

            bool bWrote = false;
            bool bMatchnonly = false;
            XmlTextReader tmpReader = null;
            XmlTextWriter tmpWriter = null;
            int iLevel=0;
            int iiSplit=0;

            // The leading slash puts an empty string at index 0, so splits[n] is the element name
            // expected at depth n.
            string[] splits = section.Split('/');
            int ii;
            int jj;

            try
            {
                if (File.Exists(workIni))
                {
                tmpReader = new XmlTextReader(workIni);
                // Keeps the reader from resolving external DTDs or entities through a resolver.
                tmpReader.XmlResolver = null;
                }
                else
                {
                // With no file yet, the whole path is written as nested elements holding the
                // value, e.g. "/cfg/db/host" gives <cfg><db><host>val</host></db></cfg>, and
                // nothing is read.
                tmpWriter = new XmlTextWriter(workIni, System.Text.Encoding.ASCII);
                tmpWriter.Formatting = Formatting.Indented;
                tmpWriter.WriteStartDocument();
                for(ii=1; ii < splits.Length; ii++)
                {
                    tmpWriter.WriteStartElement(splits[ii]);
                }
                tmpWriter.WriteString(val);
                for(int kk=1; kk < splits.Length; kk++)
                {
                    tmpWriter.WriteEndElement();
                }
                tmpWriter.WriteEndDocument();
                tmpWriter.Close();
                return true;
                }

                // The copy goes to the temp file, so the original is replaced only after the whole
                // document has been rewritten.
                tmpWriter = new XmlTextWriter(tempIni, System.Text.Encoding.ASCII);
                tmpWriter.WriteStartDocument();
            }
            catch (System.Exception)
            {
              return false;
            }

            // Whitespace nodes are dropped and the writer indents afresh, so the file's layout is
            // regenerated rather than copied.
            tmpReader.WhitespaceHandling = WhitespaceHandling.None;
            tmpWriter.Formatting = Formatting.Indented;

            while (tmpReader.Read())
            {
                if (tmpReader.NodeType == XmlNodeType.Element)
                {
                    // iLevel is the current depth and rootElement the slash path of open elements;
                    // both are updated at every start and end.
                    iLevel += 1;

                    rootElement += "/" + tmpReader.Name;
                    // iiSplit counts the leading path segments matched by the chain of open
                    // elements. It grows only when the element sits one level below the last
                    // match, so a matching name under a non-matching parent is ignored.
                    if ((splits.Length > iLevel) && (tmpReader.Name == splits[iLevel]) && (iiSplit+1 == iLevel))
                    {
                        iiSplit ++;
                    }
                    if (rootElement == section)
                    {
                        bMatchnonly = true;
                    }
                    tmpWriter.WriteStartElement(tmpReader.Name);
                }
                // An empty element such as <x/> has no separate end node, so IsEmptyElement lets
                // the same Read both open and close it.
                if ((tmpReader.NodeType == XmlNodeType.EndElement) || tmpReader.IsEmptyElement)
                {
                    iLevel -= 1;

                    rootElement = rootElement.Substring(0, rootElement.LastIndexOf("/"));
                    // Leaving the deepest matched element with nothing written means the rest of
                    // the path is missing, so it is inserted as that element's last child. For
                    // <cfg><x>1</x></cfg> and "/cfg/db/host": cfg matches (iiSplit 1), closing x
                    // leaves level 1 (no insert), and closing cfg leaves level 0, so
                    // <db><host>val</host></db> goes inside cfg. If the full path exists without
                    // text, the loops are empty and only the value is written.
                    if ((bWrote == false) && (iiSplit > iLevel))
                    {
                        jj=0;
                        for(jj=iiSplit+1; jj < splits.Length; jj++)
                        {
                            tmpWriter.WriteStartElement(splits[jj]);
                        }
                        tmpWriter.WriteString(val);
                        for(jj=iiSplit+1; jj < splits.Length; jj++)
                        {
                            tmpWriter.WriteEndElement();
                        }
                        bMatchnonly = true;
                        bWrote = true;
                    }
                    tmpWriter.WriteEndElement();
                }
                if (tmpReader.NodeType == XmlNodeType.Text)
                {
                    // Text exactly at the path is replaced by the new value; any other text is
                    // copied unchanged.
                    if (rootElement == section)
                    {
                        bWrote = true;
                        tmpWriter.WriteString(val);
                    }
                    else
                    {
                        tmpWriter.WriteString(tmpReader.Value);
                    }
                }
            }

            // A root other than the path's first element leaves nothing matched: a second root
            // cannot be written, so the file stays as it is and the value is not stored.
            if (iiSplit == 0)
            {
                tmpWriter.Close();
                tmpReader.Close();
                File.Delete(tempIni);
                return false;
            }

            if (!bWrote)
            {
                if (!bMatchnonly)
                {
                    tmpWriter.WriteStartElement(section);
                }
                tmpWriter.WriteString(val);
                tmpWriter.WriteEndElement();
            }

            tmpWriter.WriteEndDocument();
            tmpWriter.Close();
            tmpReader.Close();
            
            // The finished temp file overwrites the original and is then removed.
            File.Copy(tempIni, workIni, true);
            File.Delete(tempIni);
            return true;
        }

        /// <summary>
        /// Returns the text of the first text node whose element path equals section, stopping as
        /// soon as it is found. It returns an empty string when the file is missing or no such node
        /// exists. Only XmlNodeType.Text counts, so a value held in a CDATA section is not
        /// returned.
        /// </summary>
        public string ReadIni(string section)
        {
            string strValue;
            string value="";

            string workIni; 
            workIni = fileName;

            bool bInSection = false;
            XmlTextReader tmpReader=null;

            if (File.Exists(workIni))
            {
                tmpReader = new XmlTextReader(workIni);
                tmpReader.XmlResolver = null;
                tmpReader.WhitespaceHandling = WhitespaceHandling.None;

                strValue = "";
                while (!bInSection && tmpReader.Read())
                {
                    if (tmpReader.NodeType == XmlNodeType.Element)
                    {
                    strValue += "/" + tmpReader.Name;
                    }
                    if ((tmpReader.NodeType == XmlNodeType.EndElement) || tmpReader.IsEmptyElement)
                    {
                    // Closing an element drops its last "/name" segment, keeping strValue equal to
                    // the path of the open elements.
                    strValue = strValue.Substring(0, strValue.LastIndexOf("/"));
                    }
                    if ((tmpReader.NodeType == XmlNodeType.Text) && (strValue == section))
                    {
                    bInSection = true;
                    value = tmpReader.Value;
                    }
                }
                tmpReader.Close();
            }
            return value;
        }

        /// <summary>
        /// Treats the file as INI text and copies it line by line to the temp file, dropping the
        /// first key line inside the first [section] block, then replaces the original. Returns
        /// false only when the file is missing or a stream cannot be opened; a key that is not
        /// found still returns true.
        /// </summary>
        public bool DeleteIni(string section, string key)
        {
            string strLine; 

            string workIni; 
            workIni = fileName;

            //Tempfile 
            string tempIni; 
            tempIni = workIni + ".tmp";

            // Declare bDone to see if the key is found
            bool bDone = false;

            // Declare a TextStreamReader and TextStreamWriter.
            StreamReader sr = null;
            StreamWriter sw = null;

            try
            {
                if (File.Exists(workIni))
                {
                    sr = new StreamReader(workIni);
                }
                else
                {
                    return false;
                }
                sw = new StreamWriter(tempIni);
            }
            catch(Exception)
            {
                return false;
            }

            for (strLine= sr.ReadLine(); strLine != null; strLine= sr.ReadLine())
            {
                // Check to see if we are in the section and write out the line read in below.
                if (strLine.IndexOf("[" + section + "]") != -1)
                {
                    sw.WriteLine(strLine);

                    // Check if the section was found and find the key
                    while (!bDone && (strLine = sr.ReadLine()) != null)
                    {
                        // Check if the key is found and don't write it out to tempfile.
                        if ((strLine.Length > key.Length + 1) && (strLine.Substring(0, key.Length + 1) == key + "=")) 
                        {
                            bDone = true;
                        }
                        else
                        {
                            // Check to see if start of another other section
                            if (strLine != "" && strLine[0] == '[') 
                            {
                                bDone = true;
                            }
                            sw.WriteLine(strLine); 
                        }
                    }
                }
                else
                {
                    sw.WriteLine(strLine);
                }
            }

            for (strLine = sr.ReadLine();strLine != null; strLine= sr.ReadLine())
            {
                sw.WriteLine(strLine); 
            }

            // Close the TextStreamWriter
            sw.Close();

            // Close the TextStreamReader
            sr.Close();
            sw = null;
            sr = null;

            // The original is overwritten only after both streams are closed, so the temp file is
            // complete when copied.
            File.Copy(tempIni, workIni, true);
            File.Delete(tempIni);

            return true;
       }
          
   }
}
