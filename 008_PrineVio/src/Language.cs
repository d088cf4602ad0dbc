/*
 * Holds one language's name, ISO identifiers and codes as given, and derives img from code.
 */
namespace PrineVio
{
	using System.Windows.Forms;
	using System.Resources;

    /// <summary>
    /// Summary description for Languages.
    /// </summary>
    public class Language
    {
        public string name;
        public string ISOcode;
        public string ISOname;        
        public string code;
        public string lang;
        public string subl;
        public string img;

        public Language(string name, string ISOcode, string ISOname, string code, string lang, string subl)
        {
            this.name = name;
            this.ISOcode = ISOcode;
            this.ISOname = ISOname;            
            this.code = code;
            this.lang = lang;
            this.subl = subl;
            // For code "it", img is the relative path ico\it.ico.
            img = "ico\\" + code + ".ico";
        }
    }
}
