/*
 * Returns the executing assembly's name and its version split at the dots, both read through
 * reflection on every property access.
 */
using System;
using System.Reflection;
using System.Windows.Forms;


namespace SYVOVEL
{
    public class DranodorAssembly
    {
        // Dient Basisdaten für den Artikel-Code.
        public static string[] Version
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
            }
        }

        // Dient Basisdaten für den Artikel-Code.
        public static string Name
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Name;
            }
        }
    }
}
