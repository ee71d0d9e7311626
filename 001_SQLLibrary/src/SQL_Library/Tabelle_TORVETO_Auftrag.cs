using System;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Aufträge des Produkts TORVETO; die Tabelle legt TORVETO an, hier werden nur die Aufträge eines Computers gelöscht.
    /// </summary>
    public class Tabelle_TORVETO_Auftrag
    {
        /// <summary>
        /// Löscht alle Aufträge des Computers mit dem Index idxComputer; keine Zeile gefunden gibt auch true.
        /// </summary>
        public static bool Delete_Idx(SQLiteCommand command, int idxComputer)
        {
            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idxComputer", idxComputer);
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}=@idxComputer",
                                                    Const.TabelleSql.QUATEREX_TORVETO_AUFTRAG,
                                                    Const.torvetoAuftagFN.IDX_COMPUTER);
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
