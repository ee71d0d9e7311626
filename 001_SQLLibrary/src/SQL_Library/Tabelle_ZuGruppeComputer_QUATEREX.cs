using System;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Hier werden die Daten für die Zuordungsgruppen für die QUATEREX_Pakete gespeichert.
    /// <para>Die Daten beinhalten Informationen zu</para>
    /// <para><see cref="Typ.TabelleZuGruppeComputer"/></para>
    /// </summary>
    public class Tabelle_ZuGruppeComputer_QUATEREX
    {
        /// <summary>
        /// Gibt true zurück, wenn die Tabelle CSharp QUATEREX_Gruppe_Pakete erfolgreich angelegt wurde, ansonsten wird false zurück gegeben!
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <returns></returns>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Both index columns get their type from Const.Sql.DataType.ZAHL. There is no unique
                // constraint, so the same computer can be assigned to the same group more than
                // once.
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER} 
                                    (
                                        {Const.ZuGruppeFN.IDX} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {Const.ZuGruppeFN.IDX_ZUGRUPPE} {Const.Sql.DataType.ZAHL},
                                        {Const.ZuGruppeFN.IDX_COMPUTER} {Const.Sql.DataType.ZAHL}
                                    )";
                command.ExecuteNonQuery();
                // The version entry is written on every call, even when the table already existed.
                bool ok = Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER, 1, "First");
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



        /// <summary>
        /// MIt der Funktion wird ein Datensatz geschrieben werden.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="row">Zeile von Pakete Gruppe was für ein Computer eingegeben werden.</param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, DataRow row)
        {
            try
            {
                command.CommandText = $"INSERT INTO {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER} ({Const.ZuGruppeFN.IDX_ZUGRUPPE}, {Const.ZuGruppeFN.IDX_COMPUTER}) VALUES (@idxZuGruppe, @idxComputer)";
                command.Parameters.Clear();
                // Both indexes are bound as strings; SQLite's INTEGER affinity turns numeric text
                // back into integers, while DBNull becomes an empty string, which stays stored as
                // text.
                command.Parameters.AddWithValue("@idxZuGruppe", Convert.ToString(row[Const.ZuGruppeFN.IDX_ZUGRUPPE]));
                command.Parameters.AddWithValue("@idxComputer", Convert.ToString(row[Const.ZuGruppeFN.IDX_COMPUTER]));
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Mit der Funktion wird ein Datensatz geschrieben werden.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="ds">Pakete Gruppe was für ein Computer eingegeben werden.</param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, Typ.TabelleZuGruppeComputer ds)
        {
            try
            {
                // The two index values are put into the SQL text as quoted literals; this is
                // limited to the formatted values of the type's fields, and type affinity stores
                // numeric text as integers.
                command.CommandText = $"INSERT INTO {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER} ({Const.ZuGruppeFN.IDX_ZUGRUPPE}, {Const.ZuGruppeFN.IDX_COMPUTER}) VALUES ('{ds.IDX_ZuGruppe}', '{ds.IDX_Computer}')";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }





        /// <summary>
        /// Löschen eines Computersets für die Zuordnungsgruppe über die Computer ID.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="idx">idx in der Zuordnungsgruppe für den Com</param>
        /// <returns></returns>
        public static bool Delete(SQLiteCommand command, int idx)
        {
            try
            {
                command.CommandText = $"DELETE FROM {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER} WHERE {Const.ZuGruppeFN.IDX}={idx}";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Löschen eines Computersets für die Zuordnungsgruppe über die Computer ID.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="row">Datenrow mit den Infos für QUATEREX_Gruppe_Computer</param>
        /// <returns></returns>
        public static bool Delete(SQLiteCommand command, DataRow row)
        {
            try
            {
                // The Original version is read so rows already marked Deleted in a DataTable can
                // still give their index; added rows have no Original version and throw.
                command.CommandText = $"DELETE FROM {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER} WHERE {Const.ZuGruppeFN.IDX}={row[Const.ZuGruppeFN.IDX, DataRowVersion.Original]}";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Löschen der Einträge wo die IDXZuGruppe übereinstimmen, welches mit dem IDX von QUATEREX_Gruppe IDX übereinstimmt.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="idxZuGruppe">IDX von QUATEREX_Gruppe.idx</param>
        /// <returns></returns>
        public static bool Delete_IdxZuGruppe(SQLiteCommand command, int idxZuGruppe)
        {
            try
            {
                // Removes all computer assignments of one group at once; no match deletes nothing
                // and still returns true.
                command.CommandText = $"DELETE FROM {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER} WHERE {Const.ZuGruppeFN.IDX_ZUGRUPPE}={idxZuGruppe}";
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
