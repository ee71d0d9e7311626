/*
 * Creates, if missing, the SQLite table of masters, with an autoincrement key and a name column
 * and a port column. It then optionally records version 1 for it through Tabelle_Version.SetFirst.
 * Any exception becomes a false return.
 */
using System;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Globale Tabelle der Master (<see cref="Typ.TabelleMaster"/>: Name und Port), angelegt von HDGuard.
    /// </summary>
    public class Tabelle_Master_Global
    {
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // Placeholder {4} gives both the name and the port column the TEXT type, so ports
                // are stored as text.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} (
                                            {1} INTEGER PRIMARY KEY AUTOINCREMENT,
                                            {2} {4},
                                            {3} {4}
                                       )",
                                                    RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_MASTER,
                                                    RESOURCE.Resource_FeldnameGlobal.Master00_IDX,
                                                    RESOURCE.Resource_FeldnameGlobal.Master01_Name,
                                                    RESOURCE.Resource_FeldnameGlobal.Master02_Port,
                                                    Const.Sql.DataType.TEXT);
                command.ExecuteNonQuery();

                if (!setFirst)
                    return true;

                // Runs only when setFirst is true. A failed SetFirst makes Create return false
                // although the table exists.
                if (!Tabelle_Version.SetFirst(command, RESOURCE.Resource_Tabellen.Tabelle05_GLOBAL_MASTER, 1, "First"))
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
