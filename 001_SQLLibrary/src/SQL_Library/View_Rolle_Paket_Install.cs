/*
 * Creates a view over the job table listing the distinct packages planned for installation, and
 * reads it back sorted by package name. Create records version 1 for the view and returns false if
 * the view already exists.
 */
using System;
using System.Data.SQLite;
using System.Data;

namespace SQL_Library
{
    public class View_Rolle_Paket_Install
    {
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Keeps job rows whose planned flag equals 1, which is Convert.ToInt32(true), and
                // whose mode equals Const.MODE.INSTALL as formatted into the text. Both filtered
                // columns are constant in the result, so DISTINCT collapses jobs that share a
                // package key and name: three jobs for one package give one row.
                command.CommandText = string.Format(@"CREATE VIEW {0} AS  
                                        SELECT DISTINCT {1}.{2}, {1}.{3}, {1}.{4} , {1}.{5} 
                                        FROM {1}
                                        WHERE {1}.{4} = {6} AND {1}.{5} = {7}",
                                                                                Const.TabelleSql.QUATEREX_ROLLE_PAKET_INSTALL,
                                                                                Const.TabelleSql.QUATEREX_AUFTRAG,
                                                                                Const.auftragFN.IDX_PAKET, 
                                                                                Const.auftragFN.PAKETNAME,
                                                                                Const.auftragFN.PLANUNG_SOLL,
                                                                                Const.auftragFN.MODE,
                                                                                Convert.ToInt32(true),
                                                                                Const.MODE.INSTALL);
                command.ExecuteNonQuery();

                if (!Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_ROLLE_PAKET_INSTALL, 1, "First"))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool SelectAll(SQLiteConnection connection, ref DataTable dt)
        {
            try
            {
                // Uses a command built from the connection. dt is replaced by a new table named
                // after the view.
                SQLiteDataAdapter adapter = new   SQLiteDataAdapter("SELECT * FROM " 
                                                                            + Const.TabelleSql.QUATEREX_ROLLE_PAKET_INSTALL 
                                                                            + " ORDER BY " 
                                                                            + Const.auftragFN.PAKETNAME, 
                                                                            connection);
                dt = new DataTable(Const.TabelleSql.QUATEREX_ROLLE_PAKET_INSTALL);
                adapter.Fill(dt);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
