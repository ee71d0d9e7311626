using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Hier werden die Globalen Daten für die QUATEREX_Gruppen gespeichert.!
    /// <para>Die Daten beinhalten Informationen zu</para>
    /// <para><see cref="Typ.TabelleGruppe"/></para>
    /// </summary>
    public class Tabelle_Gruppe_Global
    {
        /// <summary>
        /// Gibt eine DataTable mit allen Gruppen als Typ <see cref="Typ.TabelleGruppe"/> zurück!
        /// </summary>
        /// <param name="connection">SQLiteConnection<para><seealso cref="Typ.TabelleGruppe"/></para> </param>
        public static DataTable Get_DataTable(SQLiteConnection connection)
        {
            // Inner join of the global group table with the QUATEREX group table on the shared
            // index column, so only groups present in both tables are returned. Because both
            // tables are selected with *, the DataTable gets columns from both, and duplicated
            // column names come out under distinct names chosen by the adapter.
            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter($"SELECT * FROM {Const.TabelleSql.GLOBAL_GROUPS},{Const.TabelleSql.QUATEREX_GRUPPE} WHERE {Const.TabelleSql.GLOBAL_GROUPS}.{Const.gruppeFN.IDX}={Const.TabelleSql.QUATEREX_GRUPPE}.{Const.gruppeFN.IDX}  ORDER BY {Const.gruppeFN.NAME} ", connection);
            DataTable dataTable = new DataTable();
            // The adapter opens and closes the connection itself if it is not already open; an
            // error in the query is not caught here and reaches the caller.
            dataAdapter.Fill(dataTable);
            return dataTable;
        }


        /// <summary>
        /// Gibt true zurück, wenn die Tabelle CSharp global QUATEREX_Gruppe erfolgreich angelegt wurde, ansonsten wird false zurück gegeben!
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="setFirst">Wird hier nicht ausgewertet; der Versionseintrag wird immer gesetzt.</param>
        /// <returns></returns>
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // IF NOT EXISTS makes a repeated call harmless for the table itself, but the
                // version entry below is still written on every call.
                command.CommandText = $@"CREATE TABLE IF NOT EXISTS {Const.TabelleSql.GLOBAL_GROUPS} 
                                    (
                                        {Const.gruppeFN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
                                        {Const.gruppeFN.NAME} TEXT,
                                        {Const.gruppeFN.IDX_PARENTS} INTEGER
                                    )"; // INTEGER ixrora notwendig für 'AUTOINKREMNT', wenn INT genommen wird wird IDX bei Filter auf Null gesetzt
                command.ExecuteNonQuery();

                // Wird die Tabelle erstellt setzte Info QUATEREX_Gruppe_Info
                bool ok = Tabelle_Version.SetFirst(command, RESOURCE.Resource_Tabellen.Tabelle01_GLOBAL_GROUPS, Convert.ToInt32(RESOURCE.Resource_Tabelle_Version.Tabelle_GlobalGroup_Version), RESOURCE.Resource_Tabelle_Version.Tabelle_GlobalGroup_Info);
                if (!ok)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                // Every exception, including a failed version entry, is turned into false, so the
                // caller cannot tell a failed CREATE from a failed version write.
                return false;
            }
        }




        /// <summary>
        /// Hiermit wird ein Eintrag in die Tabelle GlobalGroup geschrieben!
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="dsGruppe">TabelleGruppe DataSätze für GlobalGruppen werde eingegeben</param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, Typ.TabelleGruppe dsGruppe)
        {
            try
            {
                // Name and parent index are bound as parameters; the index column is left out so
                // that AUTOINCREMENT assigns it.
                command.CommandText = $"INSERT INTO {Const.TabelleSql.GLOBAL_GROUPS} ({Const.gruppeFN.NAME},{Const.gruppeFN.IDX_PARENTS}) VALUES (@name, @idxParents)";
                command.Parameters.Clear();
                // A null name is stored as an empty string rather than as SQL NULL.
                command.Parameters.AddWithValue("@name", dsGruppe.Name ?? "");
                command.Parameters.AddWithValue("@idxParents", dsGruppe.IDX_Parents);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Mit dieser Funktion wird ein Eintrag in die Tabelle GlobalGroup geschrieben!
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="row">DataRow für GlobalGruppen werde eingegeben</param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, DataRow row)
        {
            try
            {
                // Name and parent index are written from the row; a row without a parent index
                // becomes a top-level group, as in HDGuard.Group_Insert.
                command.CommandText = "INSERT INTO " + Const.TabelleSql.GLOBAL_GROUPS + " ( " + Const.gruppeFN.NAME + "," + Const.gruppeFN.IDX_PARENTS + ") VALUES ( @name, @idxParents);";
                command.Parameters.Clear();
                // A DBNull cell turns into an empty string through ToString, and a missing name
                // column throws and makes the method return false.
                command.Parameters.AddWithValue("@name", (row[Const.gruppeFN.NAME])?.ToString());
                command.Parameters.AddWithValue("@idxParents", row.Table.Columns.Contains(Const.gruppeFN.IDX_PARENTS) && row[Const.gruppeFN.IDX_PARENTS] != DBNull.Value ? row[Const.gruppeFN.IDX_PARENTS] : Const.IDX_GROUP_NO_PARENTS);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// Mit dieser Funktion werden die Daten ausgelesen und in den Typ dafür reingeschrieben! Wenn die Daten nicht gefunden werden, dan wird der alte Eintrag nicht überschrieben und false zurückgegeben!
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="ds">GlobalGruppe</param>
        /// <returns></returns>
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabelleGruppe ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                // If several groups share the name, only the first row the reader returns is used.
                command.CommandText = $"SELECT * FROM {Const.TabelleSql.GLOBAL_GROUPS} WHERE {Const.gruppeFN.NAME} = @name";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? "");
                reader = command.ExecuteReader();
                // The result of Read is ignored: when no row matches, the indexer access below
                // throws, the catch returns false and ds keeps its earlier values.
                reader.Read();
                ds.IDX = Convert.ToInt32(reader[Const.gruppeFN.IDX]);
                ds.Name = Convert.ToString(reader[Const.gruppeFN.NAME]);
                // A NULL parent index makes Convert.ToInt32 fail on DBNull, so that group cannot
                // be read here and false is returned.
                ds.IDX_Parents = Convert.ToInt32(reader[Const.gruppeFN.IDX_PARENTS]);
                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                return false;
            }
        }


        /// <summary>
        /// Mit dieser Funktion werden die Daten ausgelesen und in den Typ dafür reingeschrieben. Dabei werden alle Gruppen wo nach dem IDX_Parents gefunden werden angezeigt.! Wenn die Daten nicht gefunden werden, dan wird der alte Eintrag nicht überschrieben und false zurückgegeben!
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="idxParents">Unter GlobalGruppe IDX</param>
        /// <param name="list">Liste wo alle gefunden GlobalGroup DS gespeichert werden.</param>
        /// <returns></returns>
        public static bool Select_idxParents(SQLiteCommand command, int idxParents, ref List<Typ.TabelleGruppe> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                // idxParents is an int, so putting it into the SQL text cannot inject anything;
                // SQLite compares the quoted text against the INTEGER column by type affinity. The
                // parameters are not cleared, so any left over from an earlier call remain on the
                // command unused.
                command.CommandText = $"SELECT * FROM {Const.TabelleSql.GLOBAL_GROUPS} WHERE {Const.gruppeFN.IDX_PARENTS} = '{idxParents}'";
                reader = command.ExecuteReader();
                // Results are appended to the caller's list without clearing it first; no match
                // leaves it unchanged and still returns true.
                while (reader.Read())
                {
                    Typ.TabelleGruppe ds = new Typ.TabelleGruppe();
                    ds.IDX = Convert.ToInt32(reader[Const.gruppeFN.IDX]);
                    ds.Name = Convert.ToString(reader[Const.gruppeFN.NAME]);
                    // A single row with a NULL parent index throws, and the rows already added
                    // stay in the list even though false is returned.
                    ds.IDX_Parents = Convert.ToInt32(reader[Const.gruppeFN.IDX_PARENTS]);
                    list.Add(ds);
                }
                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                return false;
            }
        }



        /// <summary>
        /// Daten aus der Dantenbank auslesen und dazu gehören dann:
        ///  <para>GlobalGroup  IDX</para> 
        ///  <para>GlobalGroup Name</para>
        /// </summary>
        /// <param name="command">SQLiteCommand<para> <seealso cref="Typ.TabelleGruppe"/> </para></param>
        /// <param name="ds">Typ.TabelleGruppe mit Daten aus der Datenbank überschreiben.</param>
        /// <returns>True or false</returns>
        public static bool Select_IDX(SQLiteCommand command, ref Typ.TabelleGruppe ds)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = "SELECT * FROM  " + Const.TabelleSql.GLOBAL_GROUPS + " WHERE " + Const.gruppeFN.IDX + "='" + ds.IDX.ToString() + "'";
                reader = command.ExecuteReader();
                // As in Select_Name, a missing row makes the field reads throw, so the method
                // returns false and ds stays unchanged.
                reader.Read();
                ds.IDX = Convert.ToInt32(reader[Const.gruppeFN.IDX]);
                ds.Name = Convert.ToString(reader[Const.gruppeFN.NAME]);
                ds.IDX_Parents = Convert.ToInt32(reader[Const.gruppeFN.IDX_PARENTS]);
                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                return false;
            }
        }

        /// <summary>
        /// Daten aus der Dantenbank auslesen und dazu gehören dann:
        ///  <para>GlobalGroup  IDX</para> 
        ///  <para>GlobalGroup Name</para>
        /// </summary>
        /// <param name="command">SQLiteCommand<para> <seealso cref="Typ.TabelleGruppe"/> </para></param>
        /// <param name="list">Liste mit Daten aus der Datenbank schreiben.</param>
        /// <returns>True or false</returns>
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabelleGruppe> list)
        {
            SQLiteDataReader reader = null;
            try
            {
                command.CommandText = "SELECT * FROM  " + Const.TabelleSql.GLOBAL_GROUPS;
                reader = command.ExecuteReader();
                // Rows are appended to the caller's list; repeated calls with the same list
                // duplicate the entries.
                while (reader.Read())
                {
                    Typ.TabelleGruppe ds = new Typ.TabelleGruppe();
                    ds.IDX = Convert.ToInt32(reader[Const.gruppeFN.IDX]);
                    ds.Name = Convert.ToString(reader[Const.gruppeFN.NAME]);
                    ds.IDX_Parents = Convert.ToInt32(reader[Const.gruppeFN.IDX_PARENTS]);
                    list.Add(ds);
                }
                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                return false;
            }
        }






        /// <summary>
        /// Überschreiben der Tabelle GlobalGruppe mit allen Parametern in der Tabell.
        ///  <para>GlobalGroup  IDX</para> 
        ///  <para>GlobalGroup Name</para>
        ///  <para>GlobalGroup IDX_parents</para>
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="ds">GlobalGruppe wird die gesamte Zeile in der Datenbank überschriebn die mit ds.IDX übereinstimmt.<para><seealso cref="Typ.TabelleGruppe"/></para></param>
        /// <returns></returns>
        public static bool Update(SQLiteCommand command, Typ.TabelleGruppe ds)
        {
            try
            {
                // The column names are written as single-quoted strings, which SQLite accepts as
                // identifiers in SET. ds.IDX is an int, so interpolating it into the WHERE clause
                // is limited to a number.
                command.CommandText = $"UPDATE {Const.TabelleSql.GLOBAL_GROUPS} SET '{Const.gruppeFN.NAME}'=@name, '{Const.gruppeFN.IDX_PARENTS}'=@idxParents WHERE {Const.gruppeFN.IDX}={ds.IDX}";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? "");
                command.Parameters.AddWithValue("@idxParents", ds.IDX_Parents);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Überschreiben der Tabelle GlobalGruppe mit allen Parametern in der Tabell.
        ///  <para>GlobalGroup  IDX</para> 
        ///  <para>GlobalGroup Name</para>
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="ds">GlobalGruppe überschreiben, mit allen Eintragen die übereinstimmen.<para><seealso cref="Typ.TabelleGruppe"/></para></param>
        /// <returns></returns>
        public static bool Update_Name(SQLiteCommand command, Typ.TabelleGruppe ds)
        {
            try
            {
                // The same statement as Update, so the parent index is overwritten as well, not
                // only the name.
                command.CommandText = $"UPDATE {Const.TabelleSql.GLOBAL_GROUPS} SET '{Const.gruppeFN.NAME}'=@name, '{Const.gruppeFN.IDX_PARENTS}'=@idxParents WHERE {Const.gruppeFN.IDX}={ds.IDX}";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", ds.Name ?? "");
                command.Parameters.AddWithValue("@idxParents", ds.IDX_Parents);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Mit der Funktion wird ein DataRow wego nach dem IDX gesucht, welcher mit dem aus dem DataRow.IDX übereinstimmt. In dieser Zeile wird dann der Name überschrieben!
        /// <para>GlobalGruppe IDX</para>
        /// <para>GlobalGruppe Name</para>
        /// </summary>
        /// <param name="command">SQLiteCommand.</param>
        /// <param name="row">Eine DataRow in diesem Schema, welcher überschrieben wird:04_GLOBAL_GROUPS</param>
        /// <returns></returns>
        public static bool Update(SQLiteCommand command, DataRow row)
        {
            try
            {
                // The IDX cell is interpolated as text; a DBNull or empty value makes the
                // statement invalid and the method returns false.
                command.CommandText = $"UPDATE {Const.TabelleSql.GLOBAL_GROUPS} SET " +
                            $"'{Const.gruppeFN.NAME}' = @name" +
                            $" WHERE {Const.gruppeFN.IDX} = {(row[Const.gruppeFN.IDX])}";
                command.Parameters.Clear();
                // Convert.ToString turns DBNull into an empty string, so the name becomes empty
                // instead of NULL.
                command.Parameters.AddWithValue("@name", Convert.ToString(row[Const.gruppeFN.NAME]));
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// Mit der Funktion wird ein DataRow wego nach dem IDX gesucht, welcher mit dem aus dem DataRow.IDX übereinstimmt. Wenn dieses der Fall ixrora, dann wird die Tabelle Zeile gelöscht!
        /// <para>GlobalGroup IDX = suchen und löschen.</para>
        /// </summary>
        /// <param name="command">SQLiteCommand.</param>
        /// <param name="row">Eine DataRow in diesem Schema, welcher überschrieben wird:04_GLOBAL_GROUPS</param>
        /// <returns></returns>
        public static bool Delete(SQLiteCommand command, DataRow row)
        {
            try
            {
                // The Original version of the row is read so this also works for rows already
                // marked Deleted in a DataTable, where the current version cannot be accessed. A
                // newly added row has no Original version and throws, which returns false.
                command.CommandText = $"DELETE FROM {Const.TabelleSql.GLOBAL_GROUPS} WHERE {Const.gruppeFN.IDX}={row[Const.gruppeFN.IDX, DataRowVersion.Original]}";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// Mit der Funktion wird nach dem Namen gesucht. Wenn dieser übereinstimmt, dann wird die Tabelle Zeile gelöscht!
        /// <para>GlobalGroup Name = suchen und löschen.</para>
        /// </summary>
        /// <param name="command">SQLiteCommand.</param>
        /// <param name="name">Name der GlobalGroup</param>
        /// <returns></returns>
        public static bool Delete(SQLiteCommand command, string name)
        {
            try
            {
                // Deletes every group with that name, not only the first one; a null name matches
                // only rows whose name is an empty string.
                command.CommandText = $"DELETE FROM {Const.TabelleSql.GLOBAL_GROUPS} WHERE {Const.gruppeFN.NAME}=@name";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", name ?? "");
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
