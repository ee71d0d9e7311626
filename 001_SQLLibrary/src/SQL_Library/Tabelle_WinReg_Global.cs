/*
 * Creates, if missing, the SQLite table of registration entries, with an autoincrement key and
 * three columns for key, owner and organisation. It then optionally records version 1 through
 * Tabelle_Version.SetFirst. Errors come back as false rather than as exceptions.
 */
using System;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Globale Tabelle der Windows-Registrierung (<see cref="Typ.TabelleWinReg"/>: Key, Besitzer, Organisation), angelegt von HDGuard.
    /// </summary>
    public class Tabelle_WinReg_Global
    {
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // Placeholder {5} gives all three data columns the TEXT type. IF NOT EXISTS leaves
                // an existing table unchanged.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                            {1} INTEGER PRIMARY KEY AUTOINCREMENT,
                                            {2} {5},
                                            {3} {5},
                                            {4} {5}
                                       )",
                                                    RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_WINREG,
                                                    RESOURCE.Resource_FeldnameGlobal.WinReg00_IDX,
                                                    RESOURCE.Resource_FeldnameGlobal.WinReg01_Key,
                                                    RESOURCE.Resource_FeldnameGlobal.WinReg02_Besitzer,
                                                    RESOURCE.Resource_FeldnameGlobal.WinReg03_Organisation,
                                                    Const.Sql.DataType.TEXT);
                command.ExecuteNonQuery();

                if (!setFirst)
                    return true;

                // Runs only when setFirst is true. A failed SetFirst makes Create return false
                // even though the CREATE has already run.
                if (!Tabelle_Version.SetFirst(command, RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_WINREG, 1, "First"))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
