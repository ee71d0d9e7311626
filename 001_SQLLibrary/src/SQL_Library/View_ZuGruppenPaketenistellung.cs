/*
 * Defines and reads a view that pairs group and computer indexes with the package and setting
 * indexes assigned to those computers. Create builds the view by joining two tables on the
 * computer index and records version 1, Drop removes it, and SelectAll loads it into a DataTable.
 * Create has no IF NOT EXISTS, so rebuilding the view needs Drop first.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    public class View_ZuGruppenPaketenistellung
    {
        private static String view = RESOURCE.Resource_Tabellen.View01_QUATEREX_ZUGRUPPE_PAKETEINSTELLUNG;


        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // The comma join with the WHERE condition works as an inner join. A computer
                // appears only if it has a group row and at least one package setting row.
                // DISTINCT removes repeated tuples, so the same group, computer, package and
                // setting listed twice gives one row.
                command.CommandText = string.Format(@"CREATE VIEW {0} AS  
                                        SELECT DISTINCT 
                                            {1}.{3}, 
                                            {1}.{4}, 
                                            {2}.{6},
                                            {2}.{7}
                                        FROM 
                                            {1}, {2}
                                        WHERE 
                                            {1}.{4} = {2}.{5}
                                        ORDER BY
                                            {1}.{3} 
                                        ",
                                        view,                                                   //0
                                        RESOURCE.Resource_Tabellen.Tabelle08_QUATEREX_ZUGRUPPE_COMPUTER,                  //1
                                        RESOURCE.Resource_Tabellen.Tabelle35_QUATEREX_COMPUTER_PAKETEINSTELLUNG,                  //2  
                                        RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe03_IDX_Gruppe,                   //3
                                        RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe04_IDX_Computer,                  //4
                                        RESOURCE.Resource_FeldnameQUATEREX.ComputerPaketEinstellung01_IDX_Computer,                  //5
                                        RESOURCE.Resource_FeldnameQUATEREX.ComputerPaketEinstellung02_IDX_Paket,                  //6
                                        RESOURCE.Resource_FeldnameQUATEREX.ComputerPaketEinstellung03_IDX_Einstellung                  //7
                                        );
                // If the view already exists, this throws and Create returns false.
                command.ExecuteNonQuery();

                if (!Tabelle_Version.SetFirst(command, view, 1, "First")) return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Works on the connection rather than a command. Fill opens a closed connection and closes
        /// it again afterwards. dt is replaced by a new table named after the view, so a table
        /// passed in by the caller is not filled.
        /// </summary>
        public static bool SelectAll(SQLiteConnection connection, ref DataTable dt)
        {
            try
            {
                SQLiteDataAdapter sa = new SQLiteDataAdapter(
                                                        "SELECT * FROM " + view + " ORDER BY " + RESOURCE.Resource_FeldnameQUATEREX.ZuGruppe03_IDX_Gruppe,
                                                        connection
                                                        );
                dt = new DataTable(view);
                sa.Fill(dt);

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
                // Uses the same resource name as the view field, so it drops what Create made.
                command.CommandText = string.Format("DROP VIEW IF EXISTS {0}", RESOURCE.Resource_Tabellen.View01_QUATEREX_ZUGRUPPE_PAKETEINSTELLUNG);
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
