/*
 * Reads and writes package records in the QUATEREX_PAKET table, whose columns come from
 * Const.paketFN. Create builds the table and can register it with Tabelle_Version.SetFirst.
 * SelectAll fills a DataTable through an adapter, while Select_Name and Select_All read rows
 * column by column into Typ.TabellePaket. Insert and Update take either a typed record or a
 * DataRow and write through named parameters, and Delete removes a row by index. Each method
 * reuses the caller's command by overwriting its text, catches every exception and reports it only
 * as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Hier werden die Daten  für die QUATEREX_Tools gespeichert!
    /// <para>Die Daten beinhalten Informationen zu</para>
    /// <para><see cref="Typ.TabellePaket"/></para>
    /// </summary>
    public class Tabelle_Paket_QUATEREX
    {
        /// <summary>
        /// Gibt true zurück, wenn die Tabelle CSharp QUATEREX_Paket erfolgreich angelegt wurde, ansonsten wird false zurück gegeben!
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="setFirst">Wenn der Wert auf true gesetzt wird, dann wird ein Noteintrag in Version gespeichent, wenn Tabelle angelegt wurde.</param>
        /// <returns></returns>
        public static bool Create(SQLiteCommand command, bool setFirst = true)
        {
            // Any failure, whether in SQL or in the version entry, ends up in the catch below and
            // is reported only as false.
            try
            {
                // IF NOT EXISTS leaves an existing table and its columns untouched, so a column
                // added here never reaches an older database. The three flag columns hold 0 or 1
                // as written by the typed Insert and Update, and DATUM holds the text of
                // DateTime.ToString.
                command.CommandText = "CREATE TABLE IF NOT EXISTS " + Const.TabelleSql.QUATEREX_PAKET + "( " +
                                      Const.paketFN.IDX + " INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, " +
                                      Const.paketFN.NAME + " TEXT, " +
                                      Const.paketFN.BESCHREIBUNG + " TEXT, " +
                                      Const.paketFN.ID + " TEXT, " +
                                      Const.paketFN.VERSION + " TEXT, " +
                                      Const.paketFN.DATEI_NAME + " TEXT, " +
                                      Const.paketFN.UNINSTALL + " INT, " +
                                      Const.paketFN.KONFIGUARTIONSPAKET + " INT, " +
                                      Const.paketFN.NOT_SHOWN + " INT, " +
                                      Const.paketFN.CREATOR + " TEXT, " +
                                      Const.paketFN.SETUP_OK + " TEXT, " +
                                      Const.paketFN.PRIORITAET + " INTEGER, " +
                                      Const.paketFN.PAKET_INI + " TEXT, " +
                                      Const.paketFN.HINWEIS + " TEXT, " +
                                      Const.paketFN.RETURN_CODE_OK + " INTEGER," + // Achtung Const.paketFN.RETURN_CODE_OK = UInt32
                                      Const.paketFN.DATUM + " TEXT);";
                command.ExecuteNonQuery();
                // With setFirst false, only the table is created and no version row is written.
                if (!setFirst)
                {
                    return true;
                }
                // Runs on every call with setFirst true, whether the table was just created or
                // already existed. It records version 1 with the info text "First".
                bool ok = Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_PAKET, 1, "First");
                if (!ok)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                // If CREATE itself throws, the version entry is never attempted.
                return false;
            }
        }
        /// <summary>
        /// Alle Daten aus der Tabell in eine DataTable Schreiben.
        /// </summary>
        /// <param name="connection">SQLiteConnection</param>
        /// <param name="dt">DataTable</param>
        /// <returns></returns>
        public static bool SelectAll(SQLiteConnection connection, ref DataTable dt)
        {
            try
            {
                // The rows come sorted by name, so two packages with the same name appear next to
                // each other.
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter("SELECT * FROM " + Const.TabelleSql.QUATEREX_PAKET + " ORDER BY " + Const.paketFN.NAME, connection);
                // The ref parameter is replaced rather than filled, so a DataTable the caller
                // passed in is dropped. If Fill throws, dt may already point to this new, empty or
                // partly filled table.
                dt = new DataTable(Const.TabelleSql.QUATEREX_PAKET); // wichtig der Name Paket wird verwendet
                dataAdapter.Fill(dt);
                dataAdapter.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Mit der Funktion kann ein DataSatz von der QUATEREX_Paket Tabelle ausgeleesen werden.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="ds">DatenSatz QUATEREX_Paket</param>
        public static bool Select_Name(SQLiteCommand command, ref Typ.TabellePaket ds)
        {
            // Starts as null so the catch can tell whether ExecuteReader was reached and whether
            // there is a reader to close.
            SQLiteDataReader reader = null;
            try
            {
                // The name is passed as a parameter, so it is matched exactly as given. If several
                // rows share the name, only the first row returned is read.
                command.CommandText = $"SELECT * FROM  {Const.TabelleSql.QUATEREX_PAKET} WHERE {Const.paketFN.NAME}=@name";
                command.Parameters.Clear();
                // A null name is searched as an empty string, which matches only rows stored with
                // an empty name.
                command.Parameters.AddWithValue("@name", ds.Name ?? "");
                reader = command.ExecuteReader();
                // Read is not checked; with no matching name the field access throws and false is
                // returned. Since ds is only replaced after the first field is read, the caller's
                // record keeps its old values in that case.
                reader.Read();
                // ds is replaced by a new object here, so fields not read back below are reset to
                // their defaults.
                // Übertrage ID in den DS
                ds = new Typ.TabellePaket { IDX = Convert.ToInt32(reader[Const.paketFN.IDX]) };
                ds.Beschreibung = Convert.ToString(reader[Const.paketFN.BESCHREIBUNG]);
                ds.Name = Convert.ToString(reader[Const.paketFN.NAME]);
                ds.ID = Convert.ToString(reader[Const.paketFN.ID]);
                ds.Version = Convert.ToString(reader[Const.paketFN.VERSION]);
                ds.DateiName = Convert.ToString(reader[Const.paketFN.DATEI_NAME]);
                // Convert.ToBoolean maps a stored 0 to false and any other number to true. A NULL
                // cell throws, so the whole read returns false.
                ds.Uninstall = Convert.ToBoolean(reader[Const.paketFN.UNINSTALL]);
                ds.Konfigurationspaket = Convert.ToBoolean(reader[Const.paketFN.KONFIGUARTIONSPAKET]);
                ds.NotShown = Convert.ToBoolean(reader[Const.paketFN.NOT_SHOWN]);
                ds.Creator = Convert.ToString(reader[Const.paketFN.CREATOR]);
                ds.SetupOK = Convert.ToString(reader[Const.paketFN.SETUP_OK]);
                // Prioritaet must hold a number. A NULL value throws here and fails the read.
                ds.Prioritaet = Convert.ToInt32(reader[Const.paketFN.PRIORITAET]);
                ds.PaketIni = Convert.ToString(reader[Const.paketFN.PAKET_INI]);
                ds.Hiweis = Convert.ToString(reader[Const.paketFN.HINWEIS]);
                // Convert.ToString turns both NULL and empty text into "", and both become 0. For
                // example, stored text "3" gives 3, while a row written by Insert(DataRow) with an
                // empty cell gives 0. Negative numbers make Convert.ToUInt32 throw.
                if (Convert.ToString(reader[Const.paketFN.RETURN_CODE_OK]) != "")
                {
                    ds.ReturCodeOK = Convert.ToUInt32(reader[Const.paketFN.RETURN_CODE_OK]);
                }
                else
                {
                    ds.ReturCodeOK = 0;
                }
                // The value was written by DateTime.ToString, so it parses back only under a
                // culture that reads that format. Empty or NULL values throw and make the method
                // return false.
                ds.Datum = Convert.ToDateTime(reader[Const.paketFN.DATUM]);
                // The reader is closed on both the success and failure paths, so the caller can
                // reuse the same command afterwards.
                reader.Close();
                reader.Dispose();
                return true;
            }
            catch
            {
                // A null reader means ExecuteReader itself failed, so there is nothing to close.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                return false;
            }
        }
        /// <summary>
        /// Mit der Funktion kann ein DataSatz von der QUATEREX_Paket Tabelle ausgeleesen werden.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="list">Liste mit  DatenSätze <para><see cref="Typ.TabellePaket"/></para> </param>
        /// <returns></returns>
        public static bool Select_All(SQLiteCommand command, ref List<Typ.TabellePaket> list)
        {
            // Same null convention as in Select_Name, used by the catch to decide whether to close
            // the reader.
            SQLiteDataReader reader = null;
            try
            {
                // The table name comes from the static resource field tabelle, not from
                // Const.TabelleSql.QUATEREX_PAKET like the other methods, so both must name the
                // same table.
                command.CommandText = $"SELECT * FROM {tabelle}";
                reader = command.ExecuteReader();
                // Rows are appended to the caller's list, which is never cleared. On an exception,
                // rows read so far stay in the list even though false is returned.
                while (reader.Read())
                {
                    // A new record per row, so later rows cannot overwrite the values of entries
                    // already added.
                    Typ.TabellePaket ds = new Typ.TabellePaket();
                    ds = new Typ.TabellePaket();
                    // Übertrage ID in den DS
                    ds.IDX = Convert.ToInt32(reader[Const.paketFN.IDX]);
                    ds.Beschreibung = Convert.ToString(reader[Const.paketFN.BESCHREIBUNG]);
                    ds.Name = Convert.ToString(reader[Const.paketFN.NAME]);
                    ds.ID = Convert.ToString(reader[Const.paketFN.ID]);
                    ds.Version = Convert.ToString(reader[Const.paketFN.VERSION]);
                    ds.DateiName = Convert.ToString(reader[Const.paketFN.DATEI_NAME]);
                    ds.Uninstall = Convert.ToBoolean(reader[Const.paketFN.UNINSTALL]);
                    ds.Konfigurationspaket = Convert.ToBoolean(reader[Const.paketFN.KONFIGUARTIONSPAKET]);
                    ds.NotShown = Convert.ToBoolean(reader[Const.paketFN.NOT_SHOWN]);
                    ds.Creator = Convert.ToString(reader[Const.paketFN.CREATOR]);
                    ds.SetupOK = Convert.ToString(reader[Const.paketFN.SETUP_OK]);
                    ds.Prioritaet = Convert.ToInt32(reader[Const.paketFN.PRIORITAET]);
                    ds.PaketIni = Convert.ToString(reader[Const.paketFN.PAKET_INI]);
                    ds.Hiweis = Convert.ToString(reader[Const.paketFN.HINWEIS]);
                    // Same rule as in Select_Name: NULL or empty text becomes 0, anything else
                    // must parse as an unsigned 32-bit number.
                    if (Convert.ToString(reader[Const.paketFN.RETURN_CODE_OK]) != "")
                    {
                        ds.ReturCodeOK = Convert.ToUInt32(reader[Const.paketFN.RETURN_CODE_OK]);
                    }
                    else
                    {
                        ds.ReturCodeOK = 0;
                    }
                    // Datum must parse under the current culture; otherwise the loop stops and
                    // false is returned.
                    ds.Datum = Convert.ToDateTime(reader[Const.paketFN.DATUM]);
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
        /// Mit der Funktion kann ich noch einmal ein Paket als Typsicher angegeben, welches ich dann in die Tabelle QUATEREX_Paket schreibe.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="dsPaket">DatenSätze von QUATEREX_Paket</param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, Typ.TabellePaket dsPaket)
        {
            // Any exception, such as a locked database or a missing table, becomes false, and
            // nothing is inserted.
            try
            {
                // IDX is left out so SQLite assigns it through AUTOINCREMENT. The new index is not
                // returned, so a caller needing it must read the row back, for example with
                // Select_Name.
                command.CommandText = $@"INSERT INTO {Const.TabelleSql.QUATEREX_PAKET} ( 
                                    {Const.paketFN.NAME}, 
                                    {Const.paketFN.BESCHREIBUNG}, 
                                    {Const.paketFN.ID},
                                    {Const.paketFN.VERSION}, 
                                    {Const.paketFN.DATEI_NAME},
                                    {Const.paketFN.UNINSTALL}, 
                                    {Const.paketFN.KONFIGUARTIONSPAKET}, 
                                    {Const.paketFN.NOT_SHOWN},
                                    {Const.paketFN.CREATOR}, 
                                    {Const.paketFN.SETUP_OK},
                                    {Const.paketFN.PRIORITAET}, 
                                    {Const.paketFN.PAKET_INI},
                                    {Const.paketFN.HINWEIS}, 
                                    {Const.paketFN.RETURN_CODE_OK},  
                                    {Const.paketFN.DATUM}) VALUES ( 
                                    @name,
                                    @beschreibung,
                                    @id,
                                    @version,
                                    @dateiName,
                                    @uninstall,
                                    @konfigurationspaket,
                                    @notShown,
                                    @creator,
                                    @setupOk,
                                    @prioritaet,
                                    @paketIni,
                                    @hinweis,
                                    @returnCodeOk,
                                    @datum);";
                // Parameters from an earlier call on the same command are cleared first, so none
                // leak into this statement.
                command.Parameters.Clear();
                // Null strings are stored as empty text, not NULL, so the select methods read them
                // back as "".
                command.Parameters.AddWithValue("@name", dsPaket.Name ?? "");
                command.Parameters.AddWithValue("@beschreibung", dsPaket.Beschreibung ?? "");
                command.Parameters.AddWithValue("@id", dsPaket.ID ?? "");
                command.Parameters.AddWithValue("@version", dsPaket.Version ?? "");
                command.Parameters.AddWithValue("@dateiName", dsPaket.DateiName ?? "");
                // Booleans become 0 or 1 to match the INT columns, and Convert.ToBoolean in the
                // select methods turns them back.
                command.Parameters.AddWithValue("@uninstall", Convert.ToInt32(dsPaket.Uninstall));
                command.Parameters.AddWithValue("@konfigurationspaket", Convert.ToInt32(dsPaket.Konfigurationspaket));
                command.Parameters.AddWithValue("@notShown", Convert.ToInt32(dsPaket.NotShown));
                command.Parameters.AddWithValue("@creator", dsPaket.Creator ?? "");
                command.Parameters.AddWithValue("@setupOk", dsPaket.SetupOK ?? "");
                command.Parameters.AddWithValue("@prioritaet", dsPaket.Prioritaet);
                command.Parameters.AddWithValue("@paketIni", dsPaket.PaketIni ?? "");
                command.Parameters.AddWithValue("@hinweis", dsPaket.Hiweis ?? "");
                // A uint parameter keeps values above Int32.MaxValue intact, because SQLite
                // integers are 64-bit.
                command.Parameters.AddWithValue("@returnCodeOk", dsPaket.ReturCodeOK);
                // Stored as culture-formatted text. The select methods parse it back with
                // Convert.ToDateTime.
                command.Parameters.AddWithValue("@datum", dsPaket.Datum.ToString());
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Mit der Funktion kann ich noch einmal ein Paket als Datarow angegeben, welches ich dann in die Tabelle QUATEREX_Paket schreibe.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="row">DataRow von QUATEREX_Paket</param>
        /// <returns></returns>
        public static bool Insert(SQLiteCommand command, DataRow row)
        {
            // A row lacking any of the named columns throws and makes the method return false.
            try
            {
                // The column list matches the typed Insert and likewise leaves IDX to
                // AUTOINCREMENT.
                command.CommandText = "INSERT INTO " + Const.TabelleSql.QUATEREX_PAKET + " ( " +
                 Const.paketFN.NAME + ", " +
                 Const.paketFN.BESCHREIBUNG + ", " +
                 Const.paketFN.ID + ", " +
                 Const.paketFN.VERSION + ", " +
                 Const.paketFN.DATEI_NAME + ", " +
                 Const.paketFN.UNINSTALL + ", " +
                 Const.paketFN.KONFIGUARTIONSPAKET + ", " +
                 Const.paketFN.NOT_SHOWN + ", " +
                 Const.paketFN.CREATOR + ", " +
                 Const.paketFN.SETUP_OK + ", " +
                 Const.paketFN.PRIORITAET + ", " +
                 Const.paketFN.PAKET_INI + ", " +
                 Const.paketFN.HINWEIS + ", " +
                 Const.paketFN.RETURN_CODE_OK + ", " +
                 Const.paketFN.DATUM + ") VALUES ( " +
                 "@name,@beschreibung,@id,@version,@dateiName,@uninstall,@konfigurationspaket,@notShown," +
                 "@creator,@setupOk,@prioritaet,@paketIni,@hinweis,@returnCodeOk,@datum);";
                // Every value below is passed as text. SQLite's column affinity stores
                // numeric-looking text in the INT and INTEGER columns as a number, for example "5"
                // for PRIORITAET becomes 5.
                command.Parameters.Clear();
                // A DBNull cell becomes an empty string through ToString, so NULL is never written
                // through this overload.
                command.Parameters.AddWithValue("@name", (row[Const.paketFN.NAME])?.ToString());
                command.Parameters.AddWithValue("@beschreibung", (row[Const.paketFN.BESCHREIBUNG])?.ToString());
                command.Parameters.AddWithValue("@id", (row[Const.paketFN.ID])?.ToString());
                command.Parameters.AddWithValue("@version", (row[Const.paketFN.VERSION])?.ToString());
                command.Parameters.AddWithValue("@dateiName", (row[Const.paketFN.DATEI_NAME])?.ToString());
                command.Parameters.AddWithValue("@uninstall", (row[Const.paketFN.UNINSTALL])?.ToString());
                command.Parameters.AddWithValue("@konfigurationspaket", (row[Const.paketFN.KONFIGUARTIONSPAKET])?.ToString());
                command.Parameters.AddWithValue("@notShown", (row[Const.paketFN.NOT_SHOWN])?.ToString());
                command.Parameters.AddWithValue("@creator", (row[Const.paketFN.CREATOR])?.ToString());
                command.Parameters.AddWithValue("@setupOk", (row[Const.paketFN.SETUP_OK])?.ToString());
                command.Parameters.AddWithValue("@prioritaet", (row[Const.paketFN.PRIORITAET])?.ToString());
                command.Parameters.AddWithValue("@paketIni", (row[Const.paketFN.PAKET_INI])?.ToString());
                command.Parameters.AddWithValue("@hinweis", (row[Const.paketFN.HINWEIS])?.ToString());
                // An empty cell is stored as empty text, which the select methods read back as
                // return code 0.
                command.Parameters.AddWithValue("@returnCodeOk", (row[Const.paketFN.RETURN_CODE_OK])?.ToString());
                // The cell's own ToString decides the stored date text, so it must be readable by
                // Convert.ToDateTime.
                command.Parameters.AddWithValue("@datum", (row[Const.paketFN.DATUM])?.ToString());
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Mit der Funktion kann ich noch einmal ein Paket als Datarow angegeben, welches ich dann in die Tabelle QUATEREX_Paket schreibe.
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="row">DataRow von QUATEREX_Paket</param>
        /// <returns></returns>
        public static bool Update(SQLiteCommand command, DataRow row)
        {
            // Nothing checks how many rows changed, so a row index with no match still returns
            // true.
            try
            {
                // The WHERE clause takes the row's current IDX value as text. A DBNull index
                // leaves the condition empty, the statement fails, and false is returned.
                command.CommandText = "UPDATE " + Const.TabelleSql.QUATEREX_PAKET + " SET '" +
                 Const.paketFN.NAME + "' = @name,'" +
                 Const.paketFN.BESCHREIBUNG + "' = @beschreibung,'" +
                 Const.paketFN.ID + "' = @id,'" +
                 Const.paketFN.VERSION + "' = @version,'" +
                 Const.paketFN.DATEI_NAME + "' = @dateiName,'" +
                 Const.paketFN.UNINSTALL + "' = @uninstall,'" +
                 Const.paketFN.KONFIGUARTIONSPAKET + "' = @konfigurationspaket,'" +
                 Const.paketFN.NOT_SHOWN + "' = @notShown,'" +
                 Const.paketFN.CREATOR + "' = @creator, '" +
                 Const.paketFN.SETUP_OK + "' = @setupOk,'" +
                 Const.paketFN.PRIORITAET + "' = @prioritaet,'" +
                 Const.paketFN.PAKET_INI + "' = @paketIni,'" +
                 Const.paketFN.HINWEIS + "' = @hinweis,'" +
                 Const.paketFN.RETURN_CODE_OK + "' = @returnCodeOk,'" +
                 Const.paketFN.DATUM + "' = @datum" +
                 " WHERE " + Const.paketFN.IDX + " = " + (row[Const.paketFN.IDX])?.ToString();
                // Cleared so that parameters from an earlier statement on the same command are not
                // carried over.
                command.Parameters.Clear();
                // As in Insert(DataRow), each cell is sent as text, and DBNull cells become empty
                // strings.
                command.Parameters.AddWithValue("@name", (row[Const.paketFN.NAME])?.ToString());
                command.Parameters.AddWithValue("@beschreibung", (row[Const.paketFN.BESCHREIBUNG])?.ToString());
                command.Parameters.AddWithValue("@id", (row[Const.paketFN.ID])?.ToString());
                command.Parameters.AddWithValue("@version", (row[Const.paketFN.VERSION])?.ToString());
                command.Parameters.AddWithValue("@dateiName", (row[Const.paketFN.DATEI_NAME])?.ToString());
                command.Parameters.AddWithValue("@uninstall", (row[Const.paketFN.UNINSTALL])?.ToString());
                command.Parameters.AddWithValue("@konfigurationspaket", (row[Const.paketFN.KONFIGUARTIONSPAKET])?.ToString());
                command.Parameters.AddWithValue("@notShown", (row[Const.paketFN.NOT_SHOWN])?.ToString());
                command.Parameters.AddWithValue("@creator", (row[Const.paketFN.CREATOR])?.ToString());
                command.Parameters.AddWithValue("@setupOk", (row[Const.paketFN.SETUP_OK])?.ToString());
                command.Parameters.AddWithValue("@prioritaet", (row[Const.paketFN.PRIORITAET])?.ToString());
                command.Parameters.AddWithValue("@paketIni", (row[Const.paketFN.PAKET_INI])?.ToString());
                command.Parameters.AddWithValue("@hinweis", (row[Const.paketFN.HINWEIS])?.ToString());
                command.Parameters.AddWithValue("@returnCodeOk", (row[Const.paketFN.RETURN_CODE_OK])?.ToString());
                command.Parameters.AddWithValue("@datum", (row[Const.paketFN.DATUM])?.ToString());
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Mit der Funktion kann ich noch einmal ein Paket als Typsicher angegeben, welches ich dann in die Tabelle QUATEREX_Paket schreibe.
        /// </summary>
        /// <param name="command">SQLiteCommand.</param>
        /// <param name="dsPaket">Typ.TabellePaket</param>
        /// <returns></returns>
        public static bool Update(SQLiteCommand command, Typ.TabellePaket dsPaket)
        {
            // Every column is overwritten with the values in dsPaket, including defaults. A record
            // to change should first be filled completely, for example with Select_Name.
            try
            {
                // The row is chosen by dsPaket.IDX alone. An index with no matching row changes
                // nothing and still returns true.
                command.CommandText = $@"UPDATE {Const.TabelleSql.QUATEREX_PAKET} SET 
                                    '{Const.paketFN.NAME}'=@name, 
                                    '{Const.paketFN.BESCHREIBUNG}'=@beschreibung, 
                                    '{Const.paketFN.ID}'=@id, 
                                    '{Const.paketFN.VERSION}'=@version, 
                                    '{Const.paketFN.DATEI_NAME}'=@dateiName, 
                                    '{Const.paketFN.UNINSTALL}'=@uninstall, 
                                    '{Const.paketFN.KONFIGUARTIONSPAKET}'=@konfigurationspaket, 
                                    '{Const.paketFN.NOT_SHOWN}'=@notShown, 
                                    '{Const.paketFN.CREATOR}'=@creator, 
                                    '{Const.paketFN.SETUP_OK}'=@setupOk, 
                                    '{Const.paketFN.PRIORITAET}'=@prioritaet, 
                                    '{Const.paketFN.PAKET_INI}'=@paketIni, 
                                    '{Const.paketFN.HINWEIS}'=@hinweis, 
                                    '{Const.paketFN.RETURN_CODE_OK}'=@returnCodeOk, 
                                    '{Const.paketFN.DATUM}'=@datum 
                                WHERE {Const.paketFN.IDX}={dsPaket.IDX}";
                // Parameters from earlier calls on the reused command are removed first.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", dsPaket.Name ?? "");
                command.Parameters.AddWithValue("@beschreibung", dsPaket.Beschreibung ?? "");
                command.Parameters.AddWithValue("@id", dsPaket.ID ?? "");
                command.Parameters.AddWithValue("@version", dsPaket.Version ?? "");
                command.Parameters.AddWithValue("@dateiName", dsPaket.DateiName ?? "");
                // Booleans are written as 0 or 1, the same form the typed Insert uses.
                command.Parameters.AddWithValue("@uninstall", Convert.ToInt32(dsPaket.Uninstall));
                command.Parameters.AddWithValue("@konfigurationspaket", Convert.ToInt32(dsPaket.Konfigurationspaket));
                command.Parameters.AddWithValue("@notShown", Convert.ToInt32(dsPaket.NotShown));
                command.Parameters.AddWithValue("@creator", dsPaket.Creator ?? "");
                command.Parameters.AddWithValue("@setupOk", dsPaket.SetupOK ?? "");
                command.Parameters.AddWithValue("@prioritaet", dsPaket.Prioritaet);
                command.Parameters.AddWithValue("@paketIni", dsPaket.PaketIni ?? "");
                command.Parameters.AddWithValue("@hinweis", dsPaket.Hiweis ?? "");
                command.Parameters.AddWithValue("@returnCodeOk", dsPaket.ReturCodeOK);
                // Same text form as the typed Insert, so Select_Name and Select_All can parse it
                // back.
                command.Parameters.AddWithValue("@datum", dsPaket.Datum.ToString());
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Löschen der Zeile in der Tabelle
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="idx">IDX von Tabelle QUATEREX_PAKET</param>
        /// <returns></returns>
        public static bool Delete(SQLiteCommand command, int idx)
        {
            // Deleting an index that does not exist runs without error and still returns true.
            try
            {
                // The table name comes from the field tabelle, as in Select_All, rather than from
                // Const.TabelleSql.QUATEREX_PAKET.
                command.CommandText = $"DELETE FROM {tabelle} WHERE {Const.paketFN.IDX}={idx}";
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Read once from the resource class when the type is initialised, and used only by
        /// Select_All and Delete.
        /// </summary>
        static readonly string tabelle = RESOURCE.Resource_Tabellen.Tabelle19_QUATEREX_PAKET;
    }
}
