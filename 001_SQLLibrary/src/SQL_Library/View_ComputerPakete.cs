using System.Data.SQLite;

namespace SQL_Library
{
    /// <remarks>
    /// Dieser Ansicht erstellt die Sicht für die Liste der Pakete die in die Script oder Exe Datei abgearbeitet werden sollen.
    /// </remarks>
    public class View_ComputerPakete
    {
        /// <summary>
        /// Gibt true zurück, wenn die VIEW CSharp  QUATEREX_Rolle_Paket_Computer erfolgreich angelegt wurde, ansonsten wird false zurück gegeben!
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <returns></returns>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // There is no IF NOT EXISTS, so a second call fails because the view already
                // exists, and false is returned before a version entry is written. DISTINCT drops
                // duplicate computer/package/processing combinations that come from a computer
                // sitting in several groups with the same package.
                command.CommandText = $@"CREATE VIEW {Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET} AS  
                                        SELECT DISTINCT {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER}.{Const.ZuGruppeFN.IDX_COMPUTER}, {Const.TabelleSql.QUATEREX_ZGRUPPE_PAKET}.{Const.ZuGruppeFN.IDX_PAKETE}, {Const.TabelleSql.QUATEREX_ZGRUPPE_PAKET_VERARBEITUNG}.{Const.ZuGruppeFN.VERARBEITUNG} 
                                        FROM {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER}, {Const.TabelleSql.QUATEREX_ZGRUPPE_PAKET}, {Const.TabelleSql.QUATEREX_ZGRUPPE_PAKET_VERARBEITUNG} 
                                        WHERE {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER}.{Const.ZuGruppeFN.IDX_ZUGRUPPE} = {Const.TabelleSql.QUATEREX_ZGRUPPE_PAKET}.{Const.ZuGruppeFN.IDX_ZUGRUPPE} AND {Const.TabelleSql.QUATEREX_ZGRUPPE_PAKET}.{Const.ZuGruppeFN.IDX_PAKETE} = {Const.TabelleSql.QUATEREX_ZGRUPPE_PAKET_VERARBEITUNG}.{Const.ZuGruppeFN.IDX_PAKETE}";
                command.ExecuteNonQuery();
                // The version entry is written only after the view was created successfully.
                bool ok = Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET, 1, "First");
                if (!ok)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
