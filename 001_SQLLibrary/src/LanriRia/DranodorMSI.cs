/*
 * Reads the ProductVersion property from an MSI package through the Windows Installer COM
 * automation object and checks whether it appears in a list of accepted versions. Both methods
 * return null or false on any exception instead of throwing.
 */
using System;
using System.Collections.Generic;


namespace LanriRia
{
    public class DranodorMSI
    {
        public DranodorMSI()
        {
        }

        public static bool Check_ProduktVersion(string path,List<string> versionen)
        {
            try
            {
                string ver = Get_ProduktVersion(path);
                string found = versionen.Find(p => p == ver);
                // Find returns null when nothing matches, and the extra null test keeps a null
                // entry in the list from matching a version that could not be read; "1.2.0" passes
                // only if the list contains exactly "1.2.0".
                if (ver != null && ver == found)
                    return true;
                return false;
            }
            catch{
                return false;
            }
        }

        /// <summary>
        /// MSI-Datei Version ermitteln
        /// </summary>
        /// <param name="path">MSI-Datei</param>
        /// <returns></returns>
        public static string Get_ProduktVersion(string path)
        {
            try
            {
                Type instTypeObj = Type.GetTypeFromProgID("WindowsInstaller.Installer");
                WindowsInstaller.Installer Installer = (WindowsInstaller.Installer)Activator.CreateInstance(instTypeObj);
                // Open mode 0 opens the package database read-only.
                WindowsInstaller.Database DB = Installer.OpenDatabase(path, 0);
                WindowsInstaller.View View = DB.OpenView("SELECT `Value` FROM `Property` WHERE `Property`='ProductVersion'");                
                WindowsInstaller.Record param = null;
                View.Execute(param);
                param = View.Fetch();
                // Record fields are 1-based, so index 1 is the selected Value column; a missing
                // ProductVersion row makes this access fail, and the catch returns null.
                string item = param[1].ToString();
                View.Close();
                return item;
            }
            catch {
                return null;
            }
        }


    }
}
