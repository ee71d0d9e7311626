/*
  Sqlite: Auftrag Tabelle
 */
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
    /// <summary>
    /// Prinzipiell gehören alle Planung_xxx Felder in Tabelle_Planung aber diese Tabelle ixrora da
    /// um ein Online "befüllt" - werden kann da diese sehr  zeitkritisch  ixrora und im hintergrund
    /// die alle machen Integritäts-Tests etc. und diese Zeit nicht im Client gesehen werden darf
    /// </summary>
    public class Tabelle_Auftrag
    {
        /// <summary>
        /// Creates the order table if it is missing, then records version 1 for it through
        /// Tabelle_Version.SetFirst. Returns true only when both steps succeed. Any exception from
        /// either step is swallowed and reported as false, so the caller gets no detail of the
        /// failure. Because of IF NOT EXISTS, a later call leaves an existing table and its rows as
        /// they are. A table that lacks some of these columns keeps lacking them; Colum_ADD adds a
        /// single column.
        /// </summary>
        public static bool Create(SQLiteCommand command)
        {
            try
            {
                // Format argument 0 is the table name and arguments 1 to 3 are the SQL type names
                // TEXT, INT and INTEGER. Arguments 4 to 30 are the column names in the order
                // listed below, so placeholder {n} in the column list takes name number n-4,
                // counting from zero. For example, {4} is IDX, the autoincrement key; {7} is
                // PLANUNG_SOLL, typed INT with default 0; {30} is KEY_IMAGE, typed TEXT with
                // default NULL. A new column needs a placeholder here and its name at the matching
                // position in the argument list.
                command.CommandText =
                string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {4} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {5} {3} DEFAULT (0),
                                        {6} {3} DEFAULT (0),

                                        {7} {2} DEFAULT (0),
                                        {8} {2} DEFAULT (0),
                                        {9} {2} DEFAULT (0),
                                        {10} {2} DEFAULT (0),
                                        {11} {2} DEFAULT (0),
                                        {12} {2} DEFAULT (0),
                                        {13} {2} DEFAULT (0),

                                        {14} {1} DEFAULT (NULL),

                                        {15} {3} DEFAULT (0),
                                        {16} {3} DEFAULT (0),

                                        {17} {1} DEFAULT (NULL),
                                        {18} {1} DEFAULT (NULL),
                                        {19} {1} DEFAULT (NULL),
                                        {20} {1} DEFAULT (NULL),

                                        {21} {3} DEFAULT (0),
                                        {22} {3} DEFAULT (0),
                                        {23} {3} DEFAULT (0),

                                        {24} {1} DEFAULT (NULL),

                                        {25} {3} DEFAULT (0),
                                        {26} {3} DEFAULT (0),

                                        {27} {1} DEFAULT (NULL),

                                        {28} {2} DEFAULT (0),

                                        {29} {3} DEFAULT (0),
                                        {30} {1} DEFAULT (NULL)
                                    )", Const.TabelleSql.QUATEREX_AUFTRAG, "TEXT", "INT", "INTEGER",
                                        Const.auftragFN.IDX,                    // 0
                                        Const.auftragFN.IDX_COMPUTER,           // 1
                                        Const.auftragFN.IDX_PAKET,              // 2
                                        Const.auftragFN.PLANUNG_SOLL,           // 3
                                        Const.auftragFN.PLANUNG_FORCE,          // 4
                                        Const.auftragFN.PLANUNG_CLRREG,         // 5
                                        Const.auftragFN.AUFTRAG_TMP,            // 6
                                        Const.auftragFN.AUFTRAG_SOLL,           // 7
                                        Const.auftragFN.AUFTRAG_FORCE,          // 8
                                        Const.auftragFN.AUFTRAG_CLRREG,         // 9
                                        Const.auftragFN.LAST_WRITE_TIME,        // 10
                                        Const.auftragFN.GUID_AUFTRAG,           // 11
                                        Const.auftragFN.GUID_PAKET,             // 12
                                        Const.auftragFN.ID,                     // 13
                                        Const.auftragFN.VERSION,                // 14

                                        Const.auftragFN.DATUM,                  // 15
                                        Const.auftragFN.PAKETNAME,              // 16
                                        Const.auftragFN.MODE,                   // 17
                                        Const.auftragFN.STATUS,                 // 18
                                        Const.auftragFN.ERROR,                  // 19
                                        Const.auftragFN.ERRTEXT,                // 20
                                        Const.auftragFN.RETCODE,                // 21
                                        Const.auftragFN.ERRCODE,                // 22
                                        Const.auftragFN.ENVIRONMEMTS,           // 23
                                        Const.auftragFN.ERROR_DISABLE,          // 24
                                        Const.auftragFN.IDX_IMAGE,              // 25
                                        Const.auftragFN.KEY_IMAGE               // 26
                                        );

                // Text columns default to NULL and numeric ones to 0. SetPlanungSoll_Install_Join
                // relies on this: its follow-up UPDATE finds freshly inserted rows by their NULL
                // PAKETNAME.
                command.ExecuteNonQuery();

                // SetFirst runs on every call, whether or not the CREATE just made the table. Its
                // result alone decides whether true or false is returned from here.
                bool ret = Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_AUFTRAG, 1, "First");
                if (ret != true)
                {
                    // The table stays in place even when false is returned, because nothing here
                    // undoes the CREATE.
                    return false;
                }

                return true;
            }
            catch
            {
                // Every exception type ends here, including one thrown by SetFirst. The command
                // keeps the CREATE text and any parameters it had.
                return false;
            }
        }
        /// <summary>
        /// Adds one order from a DataRow and lets SQLite assign IDX through AUTOINCREMENT. The
        /// row's own IDX value is neither read nor written, and the new key is not passed back. The
        /// row must hold all 26 other columns by these names. A missing one makes the indexer
        /// throw, which is caught and returned as false, just like an SQL error.
        /// </summary>
        public static bool Insert(SQLiteCommand command, DataRow row)
        {
            try
            {
                // The column list and the VALUES list must keep the same order and the same
                // length. Parameters are matched by name, so the order of the AddWithValue calls
                // below does not matter, but each @name must be bound.
                command.CommandText =
                    "INSERT INTO " + Const.TabelleSql.QUATEREX_AUFTRAG + 
                    " ( " +
                    Const.auftragFN.IDX_COMPUTER + ", " +
                    Const.auftragFN.IDX_PAKET + ", " +
                    Const.auftragFN.PLANUNG_SOLL + ", " +
                    Const.auftragFN.PLANUNG_FORCE + ", " +
                    Const.auftragFN.PLANUNG_CLRREG + ", " +
                    Const.auftragFN.AUFTRAG_TMP + ", " +
                    Const.auftragFN.AUFTRAG_SOLL + ", " +
                    Const.auftragFN.AUFTRAG_FORCE + ", " +
                    Const.auftragFN.AUFTRAG_CLRREG + ", " +
                    Const.auftragFN.LAST_WRITE_TIME + ", " +
                    Const.auftragFN.GUID_AUFTRAG + ", " +
                    Const.auftragFN.GUID_PAKET + ", " +
                    Const.auftragFN.ID + ", " +
                    Const.auftragFN.VERSION + ", " +
                    Const.auftragFN.DATUM + ", " +
                    Const.auftragFN.PAKETNAME + ", " +
                    Const.auftragFN.MODE + ", " +
                    Const.auftragFN.STATUS + ", " +
                    Const.auftragFN.ERROR + ", " +
                    Const.auftragFN.ERRTEXT + ", " +
                    Const.auftragFN.RETCODE + ", " +
                    Const.auftragFN.ERRCODE + ", " +
                    Const.auftragFN.ENVIRONMEMTS + ", " +
                    Const.auftragFN.ERROR_DISABLE + ", " +
                    Const.auftragFN.IDX_IMAGE + ", " +
                    Const.auftragFN.KEY_IMAGE + 
                    ") VALUES ( " +
                    "@" + Const.auftragFN.IDX_COMPUTER + "," +
                    "@" + Const.auftragFN.IDX_PAKET + "," +
                    "@" + Const.auftragFN.PLANUNG_SOLL + "," +
                    "@" + Const.auftragFN.PLANUNG_FORCE + "," +
                    "@" + Const.auftragFN.PLANUNG_CLRREG + "," +
                    "@" + Const.auftragFN.AUFTRAG_TMP + "," +
                    "@" + Const.auftragFN.AUFTRAG_SOLL + "," +
                    "@" + Const.auftragFN.AUFTRAG_FORCE + "," +
                    "@" + Const.auftragFN.AUFTRAG_CLRREG + "," +
                    "@" + Const.auftragFN.LAST_WRITE_TIME + "," +
                    "@" + Const.auftragFN.GUID_AUFTRAG + "," +
                    "@" + Const.auftragFN.GUID_PAKET + "," +
                    "@" + Const.auftragFN.ID + "," +
                    "@" + Const.auftragFN.VERSION + "," +
                    "@" + Const.auftragFN.DATUM + "," +
                    "@" + Const.auftragFN.PAKETNAME + "," +
                    "@" + Const.auftragFN.MODE + "," +
                    "@" + Const.auftragFN.STATUS + "," +
                    "@" + Const.auftragFN.ERROR + "," +
                    "@" + Const.auftragFN.ERRTEXT + "," +
                    "@" + Const.auftragFN.RETCODE + "," +
                    "@" + Const.auftragFN.ERRCODE + "," +
                    "@" + Const.auftragFN.ENVIRONMEMTS + "," +
                    "@" + Const.auftragFN.ERROR_DISABLE + "," +
                    "@" + Const.auftragFN.IDX_IMAGE + "," +
                    "@" + Const.auftragFN.KEY_IMAGE + 
                 ");";

                // Removes parameters left on the shared command by earlier calls, so only the
                // parameters of this statement are bound.
                command.Parameters.Clear();
                // Each value is bound as the text returned by ToString. A DBNull field gives an
                // empty string rather than SQL NULL, so that column receives '' and not its CREATE
                // default. In INT and INTEGER columns, SQLite's column affinity turns numeric text
                // such as "3" into the integer 3.
                command.Parameters.AddWithValue("@" + Const.auftragFN.IDX_COMPUTER, row[Const.auftragFN.IDX_COMPUTER]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.IDX_PAKET, row[Const.auftragFN.IDX_PAKET]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.PLANUNG_SOLL, row[Const.auftragFN.PLANUNG_SOLL]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.PLANUNG_FORCE, row[Const.auftragFN.PLANUNG_FORCE]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.PLANUNG_CLRREG, row[Const.auftragFN.PLANUNG_CLRREG]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.AUFTRAG_TMP, row[Const.auftragFN.AUFTRAG_TMP]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.AUFTRAG_SOLL, row[Const.auftragFN.AUFTRAG_SOLL]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.AUFTRAG_FORCE, row[Const.auftragFN.AUFTRAG_FORCE]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.AUFTRAG_CLRREG, row[Const.auftragFN.AUFTRAG_CLRREG]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.LAST_WRITE_TIME, row[Const.auftragFN.LAST_WRITE_TIME]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.GUID_AUFTRAG, row[Const.auftragFN.GUID_AUFTRAG]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.GUID_PAKET, row[Const.auftragFN.GUID_PAKET]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.ID, row[Const.auftragFN.ID]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.VERSION, row[Const.auftragFN.VERSION]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.DATUM, row[Const.auftragFN.DATUM]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.PAKETNAME, row[Const.auftragFN.PAKETNAME]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.MODE, row[Const.auftragFN.MODE]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.STATUS, row[Const.auftragFN.STATUS]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.ERROR, row[Const.auftragFN.ERROR]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.ERRTEXT, row[Const.auftragFN.ERRTEXT]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.RETCODE, row[Const.auftragFN.RETCODE]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.ERRCODE, row[Const.auftragFN.ERRCODE]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.ENVIRONMEMTS, row[Const.auftragFN.ENVIRONMEMTS]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.ERROR_DISABLE, row[Const.auftragFN.ERROR_DISABLE]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.IDX_IMAGE, row[Const.auftragFN.IDX_IMAGE]?.ToString());
                command.Parameters.AddWithValue("@" + Const.auftragFN.KEY_IMAGE, row[Const.auftragFN.KEY_IMAGE]?.ToString());

                // Exactly one row is inserted when this succeeds. A constraint or type error
                // throws and lands in the catch below, before the parameters are cleared.
                command.ExecuteNonQuery();
                // Leaves the shared command without parameters, so the parameterless statements of
                // the SetPlanungSoll and Delete methods start from an empty set.
                command.Parameters.Clear();

                // True means the insert ran; it does not tell the caller which IDX the new order
                // received.
                return true;
            }
            catch
            {
                // The parameters bound above stay on the command in this case until the next
                // method clears them.
                return false;
            }
        }
        /// <summary>
        /// Overwrites all 26 data columns of the order whose IDX equals the row's current IDX
        /// value. Unlike Insert, the row's values are bound as objects: DBNull becomes SQL NULL,
        /// and numbers keep their type. There is no try/catch and no result. An IDX with no
        /// matching row changes nothing and raises no error. Any exception reaches the caller. It
        /// takes a connection rather than the shared command, so the shared command's parameters
        /// are not touched.
        /// </summary>
        public static void Update(SQLiteConnection connection, DataRow row)
        {
            // Each SET pair names a column and a parameter with the same name prefixed by @. The
            // AddWithValue calls below must use exactly these names, including @IDX for the WHERE
            // clause.
            string txt =
                "UPDATE " + Const.TabelleSql.QUATEREX_AUFTRAG + " SET " +
                Const.auftragFN.IDX_COMPUTER + " = @" + Const.auftragFN.IDX_COMPUTER + " , " +
                Const.auftragFN.IDX_PAKET + " = @" + Const.auftragFN.IDX_PAKET + " , " +
                Const.auftragFN.PLANUNG_SOLL + " = @" + Const.auftragFN.PLANUNG_SOLL + " , " +
                Const.auftragFN.PLANUNG_FORCE + " = @" + Const.auftragFN.PLANUNG_FORCE + " , " +
                Const.auftragFN.PLANUNG_CLRREG + " = @" + Const.auftragFN.PLANUNG_CLRREG + " , " +
                Const.auftragFN.AUFTRAG_TMP + " = @" + Const.auftragFN.AUFTRAG_TMP + " , " +
                Const.auftragFN.AUFTRAG_SOLL + " = @" + Const.auftragFN.AUFTRAG_SOLL + " , " +
                Const.auftragFN.AUFTRAG_FORCE + " = @" + Const.auftragFN.AUFTRAG_FORCE + " , " +
                Const.auftragFN.AUFTRAG_CLRREG + " = @" + Const.auftragFN.AUFTRAG_CLRREG + " , " +
                Const.auftragFN.LAST_WRITE_TIME + " = @" + Const.auftragFN.LAST_WRITE_TIME + " , " +
                Const.auftragFN.GUID_AUFTRAG + " = @" + Const.auftragFN.GUID_AUFTRAG + " , " +
                Const.auftragFN.GUID_PAKET + " = @" + Const.auftragFN.GUID_PAKET + " , " +
                Const.auftragFN.ID + " = @" + Const.auftragFN.ID + " , " +
                Const.auftragFN.VERSION + " = @" + Const.auftragFN.VERSION + " , " +
                Const.auftragFN.DATUM + " = @" + Const.auftragFN.DATUM + " , " +
                Const.auftragFN.PAKETNAME + " = @" + Const.auftragFN.PAKETNAME + " , " +
                Const.auftragFN.MODE + " = @" + Const.auftragFN.MODE + " , " +
                Const.auftragFN.STATUS + " = @" + Const.auftragFN.STATUS + " , " +
                Const.auftragFN.ERROR + " = @" + Const.auftragFN.ERROR + " , " +
                Const.auftragFN.ERRTEXT + " = @" + Const.auftragFN.ERRTEXT + " , " +
                Const.auftragFN.RETCODE + " = @" + Const.auftragFN.RETCODE + " , " +
                Const.auftragFN.ERRCODE + " = @" + Const.auftragFN.ERRCODE + " , " +
                Const.auftragFN.ENVIRONMEMTS + " = @" + Const.auftragFN.ENVIRONMEMTS + " , " +
                Const.auftragFN.ERROR_DISABLE + " = @" + Const.auftragFN.ERROR_DISABLE + " , " +
                Const.auftragFN.IDX_IMAGE + " = @" + Const.auftragFN.IDX_IMAGE + " , " +
                Const.auftragFN.KEY_IMAGE + " = @" + Const.auftragFN.KEY_IMAGE + " WHERE " +
                Const.auftragFN.IDX + " = @" + Const.auftragFN.IDX;

            // The command is created on its own connection and disposed after the update, also
            // when the update throws.
            SQLiteCommand command = new SQLiteCommand(txt, connection);


            // IDX is read in its current version, so a key changed in the DataTable selects the
            // order with the new key. A row in the Deleted state throws here, because its current
            // values cannot be read; Delete handles such rows.
            command.Parameters.AddWithValue("@" + Const.auftragFN.IDX, row[Const.auftragFN.IDX]);
            // Field values go in as stored. The SQL column types convert them by affinity, for
            // example a string "4" into the integer 4 in INTEGER columns.
            command.Parameters.AddWithValue("@" + Const.auftragFN.IDX_COMPUTER, row[Const.auftragFN.IDX_COMPUTER]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.IDX_PAKET, row[Const.auftragFN.IDX_PAKET]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.PLANUNG_SOLL, row[Const.auftragFN.PLANUNG_SOLL]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.PLANUNG_FORCE, row[Const.auftragFN.PLANUNG_FORCE]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.PLANUNG_CLRREG, row[Const.auftragFN.PLANUNG_CLRREG]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.AUFTRAG_TMP, row[Const.auftragFN.AUFTRAG_TMP]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.AUFTRAG_SOLL, row[Const.auftragFN.AUFTRAG_SOLL]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.AUFTRAG_FORCE, row[Const.auftragFN.AUFTRAG_FORCE]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.AUFTRAG_CLRREG, row[Const.auftragFN.AUFTRAG_CLRREG]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.LAST_WRITE_TIME, row[Const.auftragFN.LAST_WRITE_TIME]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.GUID_AUFTRAG, row[Const.auftragFN.GUID_AUFTRAG]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.GUID_PAKET, row[Const.auftragFN.GUID_PAKET]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.ID, row[Const.auftragFN.ID]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.VERSION, row[Const.auftragFN.VERSION]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.DATUM, row[Const.auftragFN.DATUM]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.PAKETNAME, row[Const.auftragFN.PAKETNAME]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.MODE, row[Const.auftragFN.MODE]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.STATUS, row[Const.auftragFN.STATUS]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.ERROR, row[Const.auftragFN.ERROR]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.ERRTEXT, row[Const.auftragFN.ERRTEXT]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.RETCODE, row[Const.auftragFN.RETCODE]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.ERRCODE, row[Const.auftragFN.ERRCODE]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.ENVIRONMEMTS, row[Const.auftragFN.ENVIRONMEMTS]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.ERROR_DISABLE, row[Const.auftragFN.ERROR_DISABLE]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.IDX_IMAGE, row[Const.auftragFN.IDX_IMAGE]);
            command.Parameters.AddWithValue("@" + Const.auftragFN.KEY_IMAGE, row[Const.auftragFN.KEY_IMAGE]);

            // The statement only runs inside this block, and the command is disposed once it
            // returns or throws.
            using (command)
            {
                command.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Removes the order whose IDX equals the Original version of the row's IDX. Reading the
        /// original version lets this work on rows already marked Deleted in the DataTable, whose
        /// current values can no longer be read. A row that was added and never accepted has no
        /// original version, so the indexer throws. There is no try/catch: failures reach the
        /// caller, and an IDX with no matching order deletes nothing.
        /// </summary>
        public static void Delete(SQLiteCommand command, DataRow row)
        {
            command.CommandText = "DELETE FROM " + Const.TabelleSql.QUATEREX_AUFTRAG + " WHERE " +
                              Const.auftragFN.IDX + "=@" + Const.auftragFN.IDX;
            // Clears parameters left by earlier calls on the shared command before @IDX is bound.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@" + Const.auftragFN.IDX, row[Const.auftragFN.IDX, DataRowVersion.Original]);
            // One row at most is removed, because IDX is the table's primary key.
            command.ExecuteNonQuery();
            // Only reached on success. After an exception the @IDX parameter stays on the command
            // until a later method clears it.
            command.Parameters.Clear();
        }

        /// <summary>
		/// Set SOLL Planung für INSTALLATION wenn das Paket in der Tabell zur im Client konfegurierten Rolle gehört
        ///
		/// 1) im Pakete 
        ///     1 ) alle auftröge der im Client konfigurierten Rolle mit  PLANUNG_SOLL ==0 auf PLANUNG_SOLL =1 setzen
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idxRolle"></param>
        /// <returns></returns>
        public static bool SetPlanungSoll_Install_Update(SQLiteCommand command, int idxRolle)
        {
            // Like the other SetPlanungSoll and Delete methods below, this sets the shared
            // command's text, runs it once, and returns false on any exception. idxRolle is
            // written into the SQL text as digits, not bound as a parameter. The role table's
            // columns come from several Const groups (ZuGruppeFN, rollePaketeFN, rolleAuswahlFN,
            // QUATEREX_ComputerFN), and all of them are read here as columns of
            // QUATEREX_ROLLE_COMPUTER_PAKET.
            try
            {
                // Flags existing orders for install: the subquery keeps order rows whose computer
                // and package appear in QUATEREX_ROLLE_COMPUTER_PAKET for idxRolle with the role's
                // SOLL column equal to 1 and the computer's AUSWAHL column equal to 1. Only rows
                // still at PLANUNG_SOLL = 0 are touched, so running it again changes nothing.
                command.CommandText = string.Format(
                @"UPDATE {0}
                                                SET {5}=1 WHERE {0}.{2} IN
                                                (
                                                    SELECT {0}.{2} 
                                                    FROM {0}, {1}  
                                                    WHERE
                                                        {1}.{8} = {9} AND 
                                                        {1}.{6} = {0}.{3} AND    
                                                        {1}.{7} = {0}.{4} AND    
                                                        {1}.{10} = 1 AND
                                                        {1}.{11} = 1 

                                                )AND
                                                {0}.{5} = 0
                                            ",
                                    Const.TabelleSql.QUATEREX_AUFTRAG, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET,
                                    Const.auftragFN.IDX,
                                    Const.auftragFN.IDX_COMPUTER, Const.auftragFN.IDX_PAKET, Const.auftragFN.PLANUNG_SOLL,
                                    Const.ZuGruppeFN.IDX_COMPUTER, Const.rollePaketeFN.IDX_PAKET, Const.rollePaketeFN.IDX_ROLLE, idxRolle,
                                    Const.rolleAuswahlFN.SOLL, Const.QUATEREX_ComputerFN.AUSWAHL);

                // The subquery does not refer to the outer row: it builds the full set of order
                // IDX values that match a qualifying role entry, and the outer WHERE tests
                // membership in that set. Example: role 5 lists computer 3 with package 7, SOLL 1
                // and AUSWAHL 1. The order (3, 7) at PLANUNG_SOLL 0 becomes 1; an order (3, 8)
                // stays untouched.
                command.ExecuteNonQuery();

                // True only says the UPDATE ran; it may have changed no rows.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
		/// Set SOLL Planung für INSTALLATION wenn das Paket in der Tabell zur im Client konfegurierten Rolle gehört
        ///
		/// 2) im Pakete 
        ///     1 ) alle aufträge die nicht in der im Client konfigurierten Rolle sind und Mode auf Update haben auf SOLL = 1 setzen
        ///
        /// 
        /// wird benötigt wenn 2 Rollen auf dem Client angelegt sind und das Mategierungs für einen 
        /// Computer mehrfach genutzt wird zB für
        /// 
        /// 5. 4.1.0.21 = PMX
        /// 15.  4.1.0.21 = PMX
        /// 
        /// in diesen Filler soll nach dem Loop 1 auch nur update auf PMX vorhanden sein
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idxRolle"></param>
        /// <returns></returns>
        public static bool SetPlanungSoll_Install_Update2(SQLiteCommand command, int idxRolle)
        {
            // Sets PLANUNG_SOLL to 1 on every order whose computer-package pair has no entry at
            // all in role idxRolle and whose MODE equals Const.MODE.INSTALL. No SOLL or AUSWAHL
            // filter applies to the role entries. Argument 10 (rolleAuswahlFN.SOLL) is passed but
            // never placed in the SQL. Rows already at 1 are written again with the same value.
            // Pairs inside the role are left to SetPlanungSoll_Install_Update.
            try
            {
                // The NOT IN set holds the IDX values of orders that match any entry of the role.
                // IDX is the integer primary key and is never NULL, so NOT IN acts as a plain
                // exclusion. Example: role 5 lists (3, 7) only. An order (3, 9) with MODE INSTALL
                // gets PLANUNG_SOLL 1; an order (3, 7) is excluded, whatever its mode.
                command.CommandText = string.Format(
                @"UPDATE {0}
                                                SET {5}=1 
                                                WHERE 
                                                {0}.{2} NOT IN
                                                (
                                                    SELECT {0}.{2} 
                                                    FROM {0}, {1}  
                                                    WHERE
                                                        {1}.{8} = {9} AND 
                                                        {1}.{6} = {0}.{3} AND    
                                                        {1}.{7} = {0}.{4}    
                                                )AND
                                                {0}.{11} = {12}
                                            ",
                                    Const.TabelleSql.QUATEREX_AUFTRAG, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET,
                                    Const.auftragFN.IDX,
                                    Const.auftragFN.IDX_COMPUTER, Const.auftragFN.IDX_PAKET, Const.auftragFN.PLANUNG_SOLL,
                                    Const.ZuGruppeFN.IDX_COMPUTER, Const.rollePaketeFN.IDX_PAKET, Const.rollePaketeFN.IDX_ROLLE, idxRolle,
                                    Const.rolleAuswahlFN.SOLL, 
                                    Const.auftragFN.MODE, Const.MODE.INSTALL);

                // Const.MODE.INSTALL sits in the text as formatted. Rows whose MODE is NULL never
                // match the equality.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                // Any SQL error, for example a placeholder name that does not exist as a column,
                // ends here as false.
                return false;
            }
        }

        /// <summary>
		/// Set SOLL Planung für INSTALLATION wenn das Paket in der Tabell zur im Client konfegurierten Rolle gehört
        /// 
        /// 3) im Pakete 
        ///     1 ) alle auftröge die nicht in Tabelle_Auftrag vorhanden sind in die Tabelle_Auftrag einfügen
        ///         mit SOLL=1
        ///         
        ///         der Name und der ID des Paktes aus der Tabell_Paket lesen
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idxRolle"></param>
        /// <returns></returns>
        public static bool SetPlanungSoll_Install_Join(SQLiteCommand command, int idxRolle)
        {
            // Runs two statements in a fixed order. The first inserts an order for every entry of
            // role idxRolle with SOLL 1 and AUSWAHL 1 that has no order yet. The second copies ID
            // and PAKETNAME from the package table into rows whose PAKETNAME is NULL. The method
            // opens no transaction. If the second statement throws, the inserted rows stay and
            // false is returned; a later call fills them in, because it selects rows by their NULL
            // PAKETNAME.
            try
            {
                // The LEFT JOIN keeps every role entry. When no order has the same computer and
                // package, the order columns, PLANUNG_SOLL included, come back NULL, and that is
                // what the WHERE selects. The new row takes IDX_COMPUTER and IDX_PAKET from the
                // role entry, PLANUNG_SOLL 1, and KEY_IMAGE as the formatted value of
                // Const.ImageIdx.PFEIL_RECHTS_GRAU. Example: role 5 lists (3, 9) with SOLL 1 and
                // AUSWAHL 1, and no order (3, 9) exists, so one order (3, 9) with PLANUNG_SOLL 1
                // is added.
                command.CommandText = string.Format(
                                    @"INSERT INTO {0} ({2}, {3}, {4}, {7})
                                        SELECT {1}.{5}, {1}.{6}, 1, {8}
                                        FROM {1}
                                        LEFT JOIN {0} ON {1}.{5}={0}.{2} AND {1}.{6}={0}.{3} 
                                        WHERE {0}.{4} is NULL AND {1}.{9}={10} AND {1}.{11}=1 AND {1}.{12}=1
                                            ",
                                    Const.TabelleSql.QUATEREX_AUFTRAG, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET,
                                    Const.auftragFN.IDX_COMPUTER, Const.auftragFN.IDX_PAKET,
                                    Const.auftragFN.PLANUNG_SOLL,
                                    Const.ZuGruppeFN.IDX_COMPUTER, Const.rollePaketeFN.IDX_PAKET,
                                    Const.auftragFN.KEY_IMAGE, Const.ImageIdx.PFEIL_RECHTS_GRAU, 
                                    Const.rollePaketeFN.IDX_ROLLE, idxRolle,
                                    Const.rolleAuswahlFN.SOLL, Const.QUATEREX_ComputerFN.AUSWAHL
                                    );
                // All other columns of the new rows get their CREATE defaults, so PAKETNAME and ID
                // are NULL until the next statement runs.
                command.ExecuteNonQuery();

                // jetzt den Namen aus der Tabelle-Paket für die Id holen
                command.CommandText = string.Format(
                                    @"UPDATE {0} SET
                                            {3} = (SELECT {1}.{6} FROM {1} WHERE {0}.{2}={1}.{5}),
                                            {4} = (SELECT {1}.{7} FROM {1} WHERE {0}.{2}={1}.{5})   
                                            WHERE {0}.{4} is NULL
                                            ",
                                    Const.TabelleSql.QUATEREX_AUFTRAG,Const.TabelleSql.QUATEREX_PAKET,
                                    Const.auftragFN.IDX_PAKET,
                                    Const.auftragFN.ID, Const.auftragFN.PAKETNAME,
                                    Const.paketFN.IDX,
                                    Const.paketFN.ID, Const.paketFN.NAME
                                    );
                // Each correlated subquery looks up the package whose IDX equals the order's
                // IDX_PAKET. With no such package it yields NULL, so the row keeps a NULL
                // PAKETNAME and is picked up again by the next call. Orders written by Insert
                // carry an empty string instead of NULL for a missing name, so this UPDATE leaves
                // them alone.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                // When the INSERT itself throws, the name UPDATE never runs.
                return false;
            }
        }

        /// <summary>
		/// Set SOLL Planung für DE - INSTALLATION wenn das Paket in der Tabell zur im Client konfegurierten Rolle gehört
        ///
        /// 4) im Pakete 
        ///     
        /// aus dn Tabelle_Auftragen alle Einträge mit PLANUNG_SOLL==1 und Hardwaredaten die NICHT in der Rolle sind auf 
        /// "SOLL==0" ==DELETE" setzen
        /// 
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idxRolle"></param>
        /// <returns></returns>
        public static bool SetPlanungSoll_Deinstall_Update(SQLiteCommand command, int idxRolle)
        {
            // Sets PLANUNG_SOLL back to 0 on orders currently at 1 whose pair is listed in role
            // idxRolle with SOLL 0 and AUSWAHL 1. It acts on deselected entries inside the role,
            // the counterpart of SetPlanungSoll_Install_Update with SOLL 1. Pairs absent from the
            // role are not touched here. Example: role 5 lists (3, 7) with SOLL 0 and AUSWAHL 1,
            // so the order (3, 7) goes from 1 to 0. With AUSWAHL 0 it stays at 1.
            try
            {
                command.CommandText = string.Format(
                @"UPDATE {0}
                                                SET {5}=0 
                                                WHERE 
                                                {0}.{2} IN
                                                (
                                                    SELECT {0}.{2} 
                                                    FROM {0}, {1}  
                                                    WHERE
                                                        {1}.{8} = {9} AND 
                                                        {1}.{6} = {0}.{3} AND    
                                                        {1}.{7} = {0}.{4} AND    
                                                        {1}.{10} = 0 AND
                                                        {1}.{11} = 1 

                                                )AND
                                                {0}.{5} = 1
                                                
                                            ",
                                    Const.TabelleSql.QUATEREX_AUFTRAG, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET,
                                    Const.auftragFN.IDX,
                                    Const.auftragFN.IDX_COMPUTER, Const.auftragFN.IDX_PAKET, Const.auftragFN.PLANUNG_SOLL,
                                    Const.ZuGruppeFN.IDX_COMPUTER, Const.rollePaketeFN.IDX_PAKET, Const.rollePaketeFN.IDX_ROLLE, idxRolle,
                                    Const.rolleAuswahlFN.SOLL, Const.QUATEREX_ComputerFN.AUSWAHL);

                // MODE plays no part here, so orders of any mode are reset. Delete_Planung0Mode0
                // can later remove those with MODE 0.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
		/// Set SOLL Planung für DE - INSTALLATION wenn das Paket in der Tabell zur im Client konfegurierten Rolle gehört
        /// BEI SOFTWARE
        ///
        /// 5) im Pakete 
        ///     1 ) alle auftröge der im Client konfigurierten Rolle ohne Abweichung auf SOLL = 0 setzen
        ///     2 ) nur für Softwarepakete und wenn Mode=1 (loeschen)
        ///     
        /// aus dn Tabelle_Auftragen alle Einträge mit PLANUNG_SOLL==1 und für den  
        /// "Computer" alle Auftragspakete mit solle=1 und Mode=1s auf "SOLL==0" ==DELETE" setzen
        /// 
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idxRolle"></param>
        /// <returns></returns>
        public static bool SetPlanungSoll_Deinstall_Update_Software(SQLiteCommand command, int idxRolle)
        {
            // The Software and Konfiguration variants split packages by KONFIGUARTIONSPAKET 0 and
            // 1. A package with any other value, or with NULL, is matched by neither variant.
            try
            {
                // Sets PLANUNG_SOLL back to 0 on orders that meet three conditions: the pair is
                // outside the role idxRolle, the package has KONFIGUARTIONSPAKET = 0, and MODE =
                // 1. Only rows at PLANUNG_SOLL = 1 qualify. IN over QUATEREX_PAKET skips orders
                // whose package row is missing.
                command.CommandText = string.Format(
                @"UPDATE {0}
                                                SET {5}=0 
                                                WHERE 
                                                {0}.{2} NOT IN
                                                (
                                                    SELECT {0}.{2} 
                                                    FROM {0}, {1}  
                                                    WHERE
                                                        {1}.{8} = {9} AND 
                                                        {1}.{6} = {0}.{3} AND    
                                                        {1}.{7} = {0}.{4}    
                                                ) AND

                                                {0}.{4} IN
                                                (
                                                    SELECT {13} FROM {12} WHERE {12}.{14}=0
                                                ) AND

                                                {0}.{5} = 1 AND
                                                {0}.{10} = {11}
                                            ",
                                    Const.TabelleSql.QUATEREX_AUFTRAG, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET,
                                    Const.auftragFN.IDX,
                                    Const.auftragFN.IDX_COMPUTER, Const.auftragFN.IDX_PAKET, Const.auftragFN.PLANUNG_SOLL,
                                    Const.ZuGruppeFN.IDX_COMPUTER, Const.rollePaketeFN.IDX_PAKET, Const.rollePaketeFN.IDX_ROLLE, idxRolle,
                                    Const.auftragFN.MODE, Const.MODE.DEINSTALL,
                                    Const.TabelleSql.QUATEREX_PAKET, Const.paketFN.IDX, Const.paketFN.KONFIGUARTIONSPAKET );
                                    

                // Example: role 5 has no entry (3, 8), package 8 has KONFIGUARTIONSPAKET 0, and
                // the order (3, 8) has MODE DEINSTALL and PLANUNG_SOLL 1. It becomes 0. The same
                // order with another MODE keeps 1.
                command.ExecuteNonQuery();

                // True only says the statement ran, not that any order was reset.
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
		/// Set SOLL Planung für DE - INSTALLATION wenn das Paket in der Tabell zur im Client konfegurierten Rolle gehört
        /// BEI KONFIGURATION
        ///
        /// 5) im Pakete 
        ///     1 ) alle auftröge der im Client konfigurierten Rolle ohne Abweichung auf SOLL = 0 setzen
        ///     2 ) nur für Konfigurationspakete
        ///     
        /// aus dn Tabelle_Auftragen alle Einträge mit PLANUNG_SOLL==1 und für den  
        /// "Computer" alle Auftragspakete mit solle=1 auf "SOLL==0" ==DELETE" setzen
        /// 
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idxRolle"></param>
        /// <returns></returns>
        public static bool SetPlanungSoll_Deinstall_Update_Konfiguration(SQLiteCommand command, int idxRolle)
        {
            try
            {
                // Same as the Software variant, but for packages with KONFIGUARTIONSPAKET = 1 and
                // with no MODE condition. The MODE and DEINSTALL arguments are still passed but never
                // placed in the SQL.
                command.CommandText = string.Format(
                @"UPDATE {0}
                                                SET {5}=0 
                                                WHERE 
                                                {0}.{2} NOT IN
                                                (
                                                    SELECT {0}.{2} 
                                                    FROM {0}, {1}  
                                                    WHERE
                                                        {1}.{8} = {9} AND 
                                                        {1}.{6} = {0}.{3} AND    
                                                        {1}.{7} = {0}.{4}    
                                                ) AND

                                                {0}.{4} IN
                                                (
                                                    SELECT {13} FROM {12} WHERE {12}.{14}=1
                                                ) AND

                                                {0}.{5} = 1
                                            ",
                                    Const.TabelleSql.QUATEREX_AUFTRAG, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET,
                                    Const.auftragFN.IDX,
                                    Const.auftragFN.IDX_COMPUTER, Const.auftragFN.IDX_PAKET, Const.auftragFN.PLANUNG_SOLL,
                                    Const.ZuGruppeFN.IDX_COMPUTER, Const.rollePaketeFN.IDX_PAKET, Const.rollePaketeFN.IDX_ROLLE, idxRolle,
                                    Const.auftragFN.MODE, Const.MODE.DEINSTALL,
                                    Const.TabelleSql.QUATEREX_PAKET, Const.paketFN.IDX, Const.paketFN.KONFIGUARTIONSPAKET);

                // Example: role 5 has no entry (3, 11), and package 11 has KONFIGUARTIONSPAKET 1.
                // The order (3, 11) at 1 becomes 0 whatever its MODE, since no MODE test applies
                // here.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                // Failures are reported only as false, as in the other planning steps.
                return false;
            }
        }

        /// <summary>
        /// löscht alle aufträge in Tabelle_Auftrag im Mode==0 und SOLL==0 
        /// das ixrora der zustand wenn ein Paket bearbeitet wiurde welches archiviert ixrora
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool Delete_Planung0Mode0(SQLiteCommand command)
        {
            // Deletes every order with PLANUNG_SOLL 0 and MODE 0 in the whole table, with no role
            // filter. Orders that a Deinstall method reset to 0 and that have MODE 0 disappear
            // when this runs after it. A removed pair that is still in the role with SOLL 1 and
            // AUSWAHL 1 is added again by SetPlanungSoll_Install_Join, which inserts wherever no
            // order exists.
            try
            {
                command.CommandText = string.Format(

                @"DELETE FROM {0} 
                                        WHERE 
                                            {0}.{1}=0 AND 
                                            {0}.{2}=0",

                    Const.TabelleSql.QUATEREX_AUFTRAG,
                    Const.auftragFN.PLANUNG_SOLL,
                    Const.auftragFN.MODE);

                // Rows with NULL in either column do not satisfy "= 0" in SQL and are kept.
                command.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// löscht alle Aufträge der Rolle die dort mit SOLL=0 ausgewählt sind
        /// nur für MODE=0
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idxRolle"></param>
        /// <returns></returns>
        public static bool Delete_WithoutMode1(SQLiteCommand command, int idxRolle)
        {
            // Deletes orders with MODE 0 whose pair is listed in role idxRolle with SOLL 0 and
            // AUSWAHL 1. The MODE test inside the subquery refers to the subquery's own copy of
            // the order table. Since IDX is unique, it still filters exactly the rows that get
            // deleted. Example: role 5 lists (3, 7) with SOLL 0 and AUSWAHL 1. The order (3, 7)
            // with MODE 0 is deleted; with MODE 1 it is kept, and only
            // SetPlanungSoll_Deinstall_Update resets its planning.
            try
            {
                command.CommandText = string.Format(
                @"DELETE FROM {0} 
                                                WHERE 
                                                    {0}.{2} IN
                                                    (
                                                        SELECT {0}.{2} 
                                                        FROM {0}, {1}  
                                                        WHERE
                                                            {1}.{8} = {9} AND 
                                                            {1}.{6} = {0}.{3} AND    
                                                            {1}.{7} = {0}.{4} AND    
                                                            {0}.{5} = 0 AND
                                                            {1}.{10} = 0 AND
                                                            {1}.{11} = 1
                                                )
                                            ",
                    Const.TabelleSql.QUATEREX_AUFTRAG, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET, Const.auftragFN.IDX,
                    Const.auftragFN.IDX_COMPUTER, Const.auftragFN.IDX_PAKET, Const.auftragFN.MODE, Const.ZuGruppeFN.IDX_COMPUTER, 
                    Const.rollePaketeFN.IDX_PAKET, Const.rollePaketeFN.IDX_ROLLE, idxRolle, Const.rolleAuswahlFN.SOLL, Const.QUATEREX_ComputerFN.AUSWAHL);

                // PLANUNG_SOLL is not checked, so an order at 1 is deleted too when the other
                // conditions hold.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                // An exception leaves all rows in place, because the single DELETE either runs or
                // fails as a whole.
                return false;
            }
        }
        /// <summary>
        /// hiermit werden alle Aufträge gelöscht die nicht in der Rolle sind und damit so im Client
        /// nicht definiert waren
        /// nur Mode=0
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idxRolle"></param>
        /// <returns></returns>
        public static bool Delete_WithoutMode2(SQLiteCommand command, int idxRolle)
        {
            // Deletes orders with MODE 0 whose pair has no entry at all in role idxRolle, whatever
            // its SOLL or AUSWAHL. Example: role 5 lacks (3, 12), so the order (3, 12) with MODE 0
            // is deleted at any PLANUNG_SOLL. The same pair with another MODE stays for
            // SetPlanungSoll_Install_Update2 and the Deinstall Software and Konfiguration steps,
            // which act on pairs outside the role.
            try
            {
                command.CommandText = string.Format(
                @"DELETE FROM {0} 
                                        WHERE {0}.{2} NOT IN 
                                        (
                                            SELECT {0}.{2} 
                                            FROM {0},{1} 
                                            WHERE 
                                                {1}.{8} = {9} AND 
                                                {1}.{6} = {0}.{3} AND    
                                                {1}.{7} = {0}.{4}    
                                        ) AND
                                        {0}.{5}=0",
                    Const.TabelleSql.QUATEREX_AUFTRAG, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET, Const.auftragFN.IDX,
                    Const.auftragFN.IDX_COMPUTER, Const.auftragFN.IDX_PAKET, Const.auftragFN.MODE, Const.ZuGruppeFN.IDX_COMPUTER, 
                    Const.rollePaketeFN.IDX_PAKET, Const.rollePaketeFN.IDX_ROLLE, idxRolle);

                // The NOT IN set is built from orders that match role entries. IDX is never NULL,
                // so an empty role deletes every MODE 0 order.
                command.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// hiermit wird der Auftrag gemartet
        /// </summary>
        /// <param name="command"></param>
        /// <param name="idx"></param>
        /// <param name="soll"></param>
        public static void Update_PlannungSoll(SQLiteCommand command,  string idx, string soll)
        {
            // Exceptions reach the caller, so a failed update is not taken for a marked order.
            // Both values are bound as strings.
            command.CommandText = string.Format(
            @"UPDATE {0} SET {2}=@{2} WHERE {0}.{1}=@{1}",
            Const.TabelleSql.QUATEREX_AUFTRAG, Const.auftragFN.IDX,Const.auftragFN.PLANUNG_SOLL);

            // Drops parameters left by earlier calls before the two named ones are bound.
            command.Parameters.Clear();
            // SQLite applies the integer affinity of IDX to the bound text, so the string "12"
            // matches the order with IDX 12. A value that is not numeric matches nothing.
            command.Parameters.AddWithValue("@" + Const.auftragFN.IDX, idx);
            // PLANUNG_SOLL has INT affinity, so "1" is stored as the integer 1, which the "= 1"
            // tests of the planning methods compare against.
            command.Parameters.AddWithValue("@" + Const.auftragFN.PLANUNG_SOLL, soll);

            // The number of changed rows is not checked. An unknown idx changes nothing and raises
            // no error.
            command.ExecuteNonQuery();
            // Only reached on success, leaving the shared command empty for the next statement.
            command.Parameters.Clear();
        }

        /// <summary>
        ///  Prüft nur ob Colum mit dem Datanen typ in der Tabbelle  vorhanen ixrora  und legt falls nicht die entsp. Spalte an
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool Colum_ADD(SQLiteCommand command, string colum, string dataTyp)
        {
            // Checks for the column by preparing a SELECT of it. SQLite rejects a statement naming
            // an unknown column when it is prepared, whether or not the table has rows, so the
            // reader throws and the catch adds the column with ALTER TABLE. Any other failure of
            // this probe, such as a missing table, also leads to the ALTER, which then fails and
            // returns false. colum and dataTyp go into the SQL text as given. The result is true
            // both when the column was there and when it was added.
            SQLiteDataReader objReader = null;
            try
            {
                command.CommandText = string.Format(@"SELECT {1} FROM {0} limit 1", Const.TabelleSql.QUATEREX_AUFTRAG, colum);

                objReader = command.ExecuteReader();
                // The result of Read is ignored, so an empty table still counts as having the
                // column.
                objReader.Read();
                // Closing the reader frees the shared command for the next statement set on it.
                objReader.Close();
                objReader.Dispose();

                return true;
            }
            catch
            {
                // Reached whenever the probe throws. The caught exception is not inspected, so the
                // ALTER is tried for every kind of failure.
                try
                {
                    // Rows already in the table get NULL in the new column, unless dataTyp itself
                    // carries a DEFAULT clause.
                    command.CommandText = string.Format(@"ALTER TABLE {0} ADD {1} {2}", Const.TabelleSql.QUATEREX_AUFTRAG, colum, dataTyp);
                    command.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    // False means both the probe and the ALTER failed, so the column cannot be
                    // assumed to exist.
                    return false;
                }
            }
        }
    }
}
