/*
 * Holds one shared relative path that reaches two folders up into a database folder.
 */
using System;

namespace ReadReports
{
	/// <summary>
	/// This class contain all path. It is un static class
	/// </summary>
    static class Path
    {
        public static readonly String DirectoryBase = "\\..\\..\\database";
    }
}
