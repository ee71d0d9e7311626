/*
 * Stores selections that link a group index to a role-package index, together with a Soll flag
 * kept as 0 or 1. Create builds the table, and Insert and Update write rows from a typed record or
 * a DataRow. The Select methods read one row by its group and role-package pair or fill a
 * DataTable, and the three Delete methods remove rows by their own key, by group or by
 * role-package. Numbers are formatted into the SQL text rather than bound, and failures come back
 * as false.
 */
using System;
using System.Data.SQLite;
using System.Data;

namespace SQL_Library
{
    public class Tabelle_Rolle_Auswahl
    {
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            try
            {
                // Both index columns are INTEGER and the Soll column is INT, which also gives
                // integer affinity. Quoted numbers such as '5' written by the Insert methods are
                // therefore stored as the integer 5.
                command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {4} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {5} {1},
                                        {6} {1},
                                        {7} {3}
                                    )",
                                                    Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL,
                                                    "INTEGER",
                                                    "TEXT",
                                                    "INT",
                                                    Const.rolleAuswahlFN.IDX,
                                                    Const.rolleAuswahlFN.IDX_ZUGRUPPE,
                                                    Const.rolleAuswahlFN.IDX_ROLLE_PAKET,
                                                    Const.rolleAuswahlFN.SOLL
                                                    );
                command.ExecuteNonQuery();

                if (!setFirst)
                    return true;

                if (!Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL, 1, "First"))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
       
        /// <summary>
        /// The adapter runs the caller's command, so the query uses whatever connection and
        /// transaction that command carries. dt is replaced by a new table holding every selection
        /// for this role-package.
        /// </summary>
        public static bool Select(SQLiteCommand command, ref DataTable dt, int idxRollePaket)
        {
            try
            {
                string sqlCmd = string.Format(@"SELECT * FROM {0} WHERE {1}={2}",
                                                Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL,
                                                Const.rolleAuswahlFN.IDX_ROLLE_PAKET,
                                                idxRollePaket);

                command.CommandText = sqlCmd;
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                dt = new DataTable(Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL);
                adapter.Fill(dt);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Select_IdxZuGruppeRollePaket(SQLiteCommand command, ref Typ.TabelleRolleAuswahl ds)
        {

            SQLiteDataReader reader = null;

            try
            {
                // The pair is compared as quoted text, and the columns' integer affinity converts
                // '3' to 3 before comparing. For example, IDX_ZuGruppe 3 with IDX_RollePaket 7
                // finds the row stored with 3 and 7.
                command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}='{3}' AND {2}='{4}'",
                                                    Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL,
                                                    Const.rolleAuswahlFN.IDX_ZUGRUPPE,
                                                    Const.rolleAuswahlFN.IDX_ROLLE_PAKET,
                                                    ds.IDX_ZuGruppe,
                                                    ds.IDX_RollePaket);
                reader = command.ExecuteReader();
                reader.Read();

                // ds is replaced only after the first column has been read, so with no match the
                // caller keeps its object and gets false. Soll becomes true for any nonzero stored
                // value: 1 gives true and 0 gives false.
                ds = new Typ.TabelleRolleAuswahl { IDX = Convert.ToInt32(reader[Const.rolleAuswahlFN.IDX]) };
                ds.IDX_ZuGruppe     = Convert.ToInt32(reader[Const.rolleAuswahlFN.IDX_ZUGRUPPE]);
                ds.IDX_RollePaket   = Convert.ToInt32(reader[Const.rolleAuswahlFN.IDX_ROLLE_PAKET]);
                ds.Soll   = Convert.ToBoolean(reader[Const.rolleAuswahlFN.SOLL]);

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
        public static bool SelectAll(SQLiteConnection connection, ref DataTable dt)
        {
            try
            {
                // There is no ORDER BY, so rows arrive in whatever order SQLite returns them.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(string.Format("SELECT * FROM {0}", Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL), connection);
                dt = new DataTable(Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL);
                adapter.Fill(dt);
                return true;

            }
            catch
            {
                return false;
            }
        }
        //..................................................................
        public static bool Insert(SQLiteCommand command, DataRow row)
        {
            try
            {
                // Each value is taken from the row by the column names in Const.rolleAuswahlFN and
                // written in its string form, in quotes. A row missing one of these columns makes
                // the indexer throw and the method return false. The row's own key is not written,
                // so AUTOINCREMENT assigns a new one.
                command.CommandText = string.Format(@"INSERT INTO {0} ({1},{2},{3}) VALUES ('{4}','{5}','{6}')",
                        Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL,
                        Const.rolleAuswahlFN.IDX_ZUGRUPPE,
                        Const.rolleAuswahlFN.IDX_ROLLE_PAKET,
                        Const.rolleAuswahlFN.SOLL,
                        row[Const.rolleAuswahlFN.IDX_ZUGRUPPE],
                        row[Const.rolleAuswahlFN.IDX_ROLLE_PAKET],
                        row[Const.rolleAuswahlFN.SOLL]
                        );
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Insert(SQLiteCommand command, Typ.TabelleRolleAuswahl ds)
        {
            try
            {
                // Soll is written as 0 or 1 through Convert.ToInt32, which matches how
                // Select_IdxZuGruppeRollePaket reads it back.
                command.CommandText = string.Format(@"INSERT INTO {0} ({1},{2},{3}) VALUES ('{4}','{5}','{6}')",
                        Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL,
                        Const.rolleAuswahlFN.IDX_ZUGRUPPE,
                        Const.rolleAuswahlFN.IDX_ROLLE_PAKET,
                        Const.rolleAuswahlFN.SOLL,
                        ds.IDX_ZuGruppe,
                        ds.IDX_RollePaket,
                        Convert.ToInt32( ds.Soll )
                        );
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
        //.................................................
 
 
        public static bool Update(SQLiteCommand command, Typ.TabelleRolleAuswahl ds)
        {
            // Converting a bool to 0 or 1 cannot throw, so this can sit outside the try.
            int intSoll = Convert.ToInt32(ds.Soll);

            try
            {
                // Overwrites the group, role-package and flag of the row whose key is ds.IDX. A
                // missing key changes nothing and still returns true.
                command.CommandText = string.Format(@"UPDATE {0} SET '{2}'='{6}', '{3}'='{7}' , '{4}'='{8}' WHERE {1}={5}",
                        Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL,
                        Const.rolleAuswahlFN.IDX,
                        Const.rolleAuswahlFN.IDX_ZUGRUPPE,
                        Const.rolleAuswahlFN.IDX_ROLLE_PAKET,
                        Const.rolleAuswahlFN.SOLL,
                        ds.IDX, 
                        ds.IDX_ZuGruppe,
                        ds.IDX_RollePaket, 
                        intSoll);
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
        //......................................................................
        public static bool Delete_Idx(SQLiteCommand command, int idx)
        {
            try
            {
                command.CommandText = string.Format(@"DELETE FROM {0} WHERE {1}={2}", Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL, Const.rolleAuswahlFN.IDX, idx);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Delete_IdxZuGruppe(SQLiteCommand command, int idxZugruppe)
        {
            try
            {
                // Removes every selection of this group, not a single row.
                command.CommandText = string.Format(@"DELETE FROM {0} WHERE {1}={2}", Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL, Const.rolleAuswahlFN.IDX_ZUGRUPPE, idxZugruppe);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool Delete_IdxRollePaket(SQLiteCommand command, int idxRollePaket)
        {
            try
            {
                // Removes every selection that points at this role-package.
                command.CommandText = string.Format(@"DELETE FROM {0} WHERE {1}={2}", Const.TabelleSql.QUATEREX_ROLLE_AUSWAHL, Const.rolleAuswahlFN.IDX_ROLLE_PAKET, idxRollePaket);
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        //........................................
        

    }
}
