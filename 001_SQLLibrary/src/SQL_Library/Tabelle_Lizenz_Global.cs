/*
 * Creates, if missing, the SQLite table of licences with an autoincrement key and a single name
 * column of the TEXT type. It then optionally records version 1 through Tabelle_Version.SetFirst.
 * Table and column names come from the resource classes.
 */
using System;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Globale Tabelle der Windows-Lizenzen (<see cref="Typ.TabelleLizenz"/>), angelegt von HDGuard.
    /// </summary>
    public class Tabelle_Lizenz_Global
    {
        /// <summary>
        /// Returns false on any exception, or when SetFirst fails after the table was created.
        /// </summary>
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                            {1} INTEGER PRIMARY KEY AUTOINCREMENT,
                                            {2} {3}
                                       )",
                                                    RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_LIZENZ,
                                                    RESOURCE.Resource_FeldnameGlobal.Lizenz00_IDX,
                                                    RESOURCE.Resource_FeldnameGlobal.Lizenz01_Name,
                                                    Const.Sql.DataType.TEXT);
                command.ExecuteNonQuery();

                if (!setFirst)
                    return true;

                // Only runs when setFirst is true.
                if (!Tabelle_Version.SetFirst(command, RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_LIZENZ, 1, "First"))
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
