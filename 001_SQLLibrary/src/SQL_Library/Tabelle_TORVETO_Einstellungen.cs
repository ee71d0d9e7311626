using System;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Einstellungen des Produkts TORVETO; die Tabelle legt TORVETO an, hier werden nur fehlende Spalten ergänzt (Update).
    /// </summary>
    public class Tabelle_TORVETO_Einstellungen
    {
        /// <summary>
        /// Fügt die Spalte nur an, wenn sie fehlt, wie Tabelle_Computer_QUATEREX.Colum_ADD.
        /// </summary>
        public static bool Colum_ADD(SQLiteCommand command, string colum, string dataTyp)
        {
            SQLiteDataReader f_reader = null;
            try
            {
                command.CommandText = String.Format("SELECT {1} FROM {0} limit 1", Const.TabelleSql.QUATEREX_TORVETO_EINSSTELLUNGEN, colum);
                f_reader = command.ExecuteReader();
                f_reader.Read();
                f_reader.Close();
                f_reader.Dispose();
                return true;
            }
            catch
            {
                try
                {
                    command.CommandText = String.Format("ALTER TABLE {0} ADD {1} {2}",
                            Const.TabelleSql.QUATEREX_TORVETO_EINSSTELLUNGEN,
                            colum,
                            dataTyp);
                    command.ExecuteNonQuery();
                    return true;
                }
                catch { return false; }
            }
        }
    }
}
