/*
 * Converts the XML file named by the first argument to UTF-8 through a .tmp copy, then moves that
 * copy over the original.
 */
using System;

namespace ConvertToUTF8
{
	class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			XmlConvertex convertex = new XmlConvertex();
			string sourcefile = args[0];
			// Must match the name ANSItoUTF8 writes, or ReplaceFile finds no source and does
			// nothing.
			string destfile = sourcefile + ".tmp";
			convertex.ANSItoUTF8(sourcefile);
			convertex.ReplaceFile(destfile, sourcefile);
		}
	}
}
