// Stand-in for the maker's helper library (Tools): dialog kinds and an exception written to a file.
using System;
using System.IO;

namespace Tools
{
    public enum DialogType { Error, Success, Warning }

    public static class Extensions
    {
        public static void Log(this Exception ex, FileInfo file)
        {
            File.AppendAllText(file.FullName, DateTime.Now + Environment.NewLine + ex + Environment.NewLine);
        }
    }
}
