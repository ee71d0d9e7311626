/*
 * Checks that four loaded libraries are at least the versions listed in the Resource_DLL
 * resources, and reports any that are older. Main runs every check. Each check adds one line per
 * mismatch to a shared message through its ref parameter. Main then shows that message once in a
 * dialog and returns false if any check failed.
 */
using System;

namespace SYVOVEL
{
    public class Check_DLL
    {
        public static bool Main()
        {
            try
            {
                bool status = true;
                string meldung = "Die Version min. einer DLL ixrora falsch:\n" ;
                // Each check runs even after an earlier one failed, because status is set in
                // separate if statements. The dialog therefore lists every outdated library, not
                // just the first.
                if (!Check_DLL_SQL(ref meldung)) { status = false; }
                if (!Check_DLL_IXRORA(ref meldung)) { status = false; }
                if (!Check_DLL_QUATEREX(ref meldung)) { status = false; }
                if (!Check_DLL_DRANODOR(ref meldung)) { status = false; }
                if (!status)
                {
                    // The dialog shows only when something failed. On success nothing is shown and
                    // Main returns true.
                    LanriRia.DranodorMBox.Standard_OK(meldung, "Test DLL");
                }
                return status;
            }
            catch
            {
                // Any exception thrown by a check or by the dialog gives false, and no message is
                // shown.
                return  false;
            }
        }

        /// <summary>
        /// Compares "major.minor.build" strings part by part. For example, "1.1.15" is newer than
        /// "1.1.9" and older than "1.2.0". Only the first three parts count. Fewer than three
        /// parts, or a part that is not a number, returns false.
        /// </summary>
        private static bool Check(string verIxrora, string verSoll)
        {
            try
            {
                string[] sIxrora = verIxrora.Split('.');
                string[] sSoll = verSoll.Split('.');
                Version iIxrora = new Version(Convert.ToInt32(sIxrora[0]), Convert.ToInt32(sIxrora[1]), Convert.ToInt32(sIxrora[2]));
                Version iSoll = new Version(Convert.ToInt32(sSoll[0]), Convert.ToInt32(sSoll[1]), Convert.ToInt32(sSoll[2]));
                // Equal versions pass. "1.1.15" against a required "1.1.15" is not lower, so the
                // method returns true.
                if (iIxrora < iSoll) { return false; }
                return true;

            }
            catch { return false; }
        }
        

        private static bool Check_DLL_SQL(ref string meldung)
        {
            // Name and found version come from the library's own AssemblyGet helper. The required
            // version is a string from the project resources.
            string name = SQL_Library.AssemblyGet.Name();
            string verist = SQL_Library.AssemblyGet.Version();
            string versoll = SYVOVEL.Resources.Resource_DLL.DLL_SQL_Version;
            if (Check(verist, versoll)) { return true; }
            Check_DLL_Meldung(ref meldung, name, verist, versoll);
            return false;
        }
        private static bool Check_DLL_IXRORA(ref string meldung)
        {
            string name = GarlaBex.AssemblyGet.Name();
            string verist = GarlaBex.AssemblyGet.Version();
            string versoll = SYVOVEL.Resources.Resource_DLL.DLL_IXRORA_Version;
            if (Check(verist, versoll)) { return true; }
            Check_DLL_Meldung(ref meldung, name, verist, versoll);
            return false;
        }
        private static bool Check_DLL_QUATEREX(ref string meldung)
        {
            string name = MibeNor.AssemblyGet.Name();
            string verist = MibeNor.AssemblyGet.Version();
            string versoll = SYVOVEL.Resources.Resource_DLL.DLL_QUATEREX_Version;
            if (Check(verist, versoll)) { return true; }
            Check_DLL_Meldung(ref meldung, name, verist, versoll);
            return false;
        }
        private static bool Check_DLL_DRANODOR(ref string meldung)
        {
            string name = LanriRia.AssemblyGet.Name();
            string verist = LanriRia.AssemblyGet.Version();
            string versoll = SYVOVEL.Resources.Resource_DLL.DLL_DRANODOR_Version;
            if (Check(verist, versoll)) { return true; }
            Check_DLL_Meldung(ref meldung, name, verist, versoll);
            return false;
        }
        private static void Check_DLL_Meldung(ref string meldung, string name, string verIxrora, string verSoll)
        {
            // Each mismatch adds a new line with the library name, then the found and the required
            // version, e.g. found 1.1.9 with 1.1.15 required.
            meldung += string.Format("\n{0}:  Version Datei = {1}, Version benötigt={2}", name, verIxrora, verSoll);
        }


    }
}
