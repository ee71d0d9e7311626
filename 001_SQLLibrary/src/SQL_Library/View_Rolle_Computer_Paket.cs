/*
 * Creates and drops a view listing, per computer, the role packages it reaches through the groups
 * it belongs to, each with a combined Soll flag. Create also records version 1 for the view in the
 * version table. CREATE VIEW has no IF NOT EXISTS, so Drop must run before Create when the view
 * already exists.
 */
using System.Data.SQLite;

namespace SQL_Library
{
    public class View_Rolle_Computer_Paket
    {
        //....................................................................
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Joins computers to group membership by computer key, membership to selections by
                // group, and selections to role packages by their key. Grouping by role, computer
                // and package gives one row per combination. MAX over Soll is 1 if any of the
                // computer's groups selects that role package with Soll 1; for example, two groups
                // with Soll 0 and 1 give 1. The computer's AUSWAHL column is not grouped, so
                // SQLite takes it from the row that supplied the maximum.
                command.CommandText = string.Format(@"CREATE VIEW {0} AS  
                                        SELECT DISTINCT 
                                            {14}.{15}, 
                                            {3}.{4}, 
                                            {2}.{5}, 
                                            {3}.{6}, 
                                            MAX({1}.{13}) AS {13}  
                                        FROM 
                                            {14}, {1}, {2}, {3} 
                                        WHERE 
                                            {14}.{16} = {2}.{17} AND 
                                            {1}.{7}   = {2}.{8} AND 
                                            {1}.{9}   = {3}.{10}
                                        GROUP BY
                                            {3}.{4}, 
                                            {2}.{5}, 
                                            {3}.{6}
                                        ",
                                            Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET,
                                            Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL,
                                            Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER,
                                            Const.TabelleSql.QUATEREX_ROLLE_PAKETE,
                                            Const.rollePaketeFN.IDX_ROLLE,
                                            Const.ZuGruppeFN.IDX_COMPUTER,
                                            Const.rollePaketeFN.IDX_PAKET,
                                            Const.rolleAuswahlFN.IDX_ZUGRUPPE,
                                            Const.ZuGruppeFN.IDX_ZUGRUPPE,
                                            Const.rolleAuswahlFN.IDX_ROLLE_PAKET,
                                            Const.rollePaketeFN.IDX,
                                            Const.rollePaketeFN.IDX_ROLLE,
                                            Const.rolleComputerFN.IDX_ROLLE,
                                            Const.rolleAuswahlFN.SOLL,
                                            Const.TabelleSql.QUATEREX_COMPUTER,
                                            Const.QUATEREX_ComputerFN.AUSWAHL,
                                            Const.QUATEREX_ComputerFN.IDX,
                                            Const.ZuGruppeFN.IDX_COMPUTER
                );
                command.ExecuteNonQuery();

                // Runs after the view exists. If this version write fails, false is returned but
                // the view is not removed here.
                if (!Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET, 1, "First"))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Drop(SQLiteCommand command)
        {
            try
            {
                // IF EXISTS makes dropping an absent view succeed. The view's record in the
                // version table is left in place.
                command.CommandText = string.Format(@"DROP VIEW IF EXISTS {0}", Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
