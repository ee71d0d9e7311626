using SQL_Library;
using Xunit;

namespace Tests.SQL_Library
{
    /// <summary>Table versions and the schema update Update.Main.</summary>
    public class VersionUpdateTest
    {
        /// <summary>
        /// Reads the stored version for a table name; the assert turns a missing entry into a test
        /// failure instead of a default value.
        /// </summary>
        private static int Version(TestDb db, string name)
        {
            Typ.TabelleVersion v = new Typ.TabelleVersion { Name = name };
            Assert.True(Tabelle_Version.Select_Name(db.Command, ref v));
            return v.Version;
        }

        [Fact]
        public void Version_SetFirstReplaces_UpdateAndTyp()
        {
            using (TestDb db = new TestDb())
            {
                // Right after TestDb setup the version table already holds its own entry at
                // version 2, and no TYP entry exists, for which Check_Typ gives -1.
                Assert.Equal(2, Version(db, Const.TabelleSql.GLOBAL_VERSION));
                Assert.Equal(-1, Tabelle_Version.Check_Typ(db.Command));
                Assert.True(Tabelle_Version.SetFirst(db.Command, Const.Tabelle_Version.TYP.Name, Const.Tabelle_Version.TYP.EXPORT_ROLLE.Version, Const.Tabelle_Version.TYP.EXPORT_ROLLE.Info));
                // A second SetFirst for the same name replaces the first. Check_Typ then reports
                // the second version, and the row count stays at 2: the table's own entry plus
                // TYP.
                Assert.True(Tabelle_Version.SetFirst(db.Command, Const.Tabelle_Version.TYP.Name, Const.Tabelle_Version.TYP.QUATEREX.Version, Const.Tabelle_Version.TYP.QUATEREX.Info));
                Assert.Equal(Const.Tabelle_Version.TYP.QUATEREX.Version, Tabelle_Version.Check_Typ(db.Command));
                Assert.Equal(2L, db.Scalar("SELECT COUNT(*) FROM " + Const.TabelleSql.GLOBAL_VERSION));

                Assert.True(Tabelle_Version.Update(db.Command, new Typ.TabelleVersion { Name = Const.Tabelle_Version.TYP.Name, Version = 3, Info = "Export Vorlage" }));
                Typ.TabelleVersion v = new Typ.TabelleVersion { Name = Const.Tabelle_Version.TYP.Name };
                Assert.True(Tabelle_Version.Select_Name(db.Command, ref v));
                Assert.Equal(3, v.Version);
                Assert.Equal("Export Vorlage", v.Info);
                // LastChange is text with a four-digit year, then date and time, where the time
                // parts are also separated by hyphens.
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d-\d\d-\d\d$", v.LastChange);

                // The TYP entry alone is not enough for Check_TabelleQuaterexGlobal to return
                // true.
                Assert.False(Tabelle_Version.Check_TabelleQuaterexGlobal(db.Command));
            }
        }

        /// <summary>
        /// Tables at their first version, as an old console left them; the TORVETO settings table
        /// is made as TORVETO makes it.
        /// </summary>
        private static void OldTables(TestDb db, bool withTorveto)
        {
            // Without this table, the later update has nothing to add columns to while its version
            // entry still says 1; the failure test builds the tables this way.
            if (withTorveto)
                db.Exec($"CREATE TABLE {Const.TabelleSql.QUATEREX_TORVETO_EINSSTELLUNGEN} ({Const.torvetoEinstellungFN.IDX} INTEGER PRIMARY KEY, {Const.torvetoEinstellungFN.NAME} TEXT)");
            Assert.True(Tabelle_Version.SetFirst(db.Command, Const.TabelleSql.QUATEREX_TORVETO_EINSSTELLUNGEN, 1));
            db.Exec($"CREATE TABLE {Const.TabelleSql.QUATEREX_COMPUTER} ({Const.QUATEREX_ComputerFN.IDX} INTEGER, {Const.QUATEREX_ComputerFN.INI_DATEI} TEXT)");
            Assert.True(Tabelle_Version.SetFirst(db.Command, Const.TabelleSql.QUATEREX_COMPUTER, 1));
            db.Exec($"CREATE TABLE {Const.TabelleSql.QUATEREX_AUFTRAG} ({Const.auftragFN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT, {Const.auftragFN.IDX_COMPUTER} INTEGER)");
            Assert.True(Tabelle_Version.SetFirst(db.Command, Const.TabelleSql.QUATEREX_AUFTRAG, 1));
            // The view's own version entry is checked after the update, along with the three
            // tables.
            Assert.True(View_Rolle_Computer_Paket.Create(db.Command));
        }

        private static bool HasColumn(TestDb db, string table, string column)
        {
            // COUNT(*) comes back as a long, so the comparison is with 1L. Table and column names
            // are pasted into the SQL text and must not contain single quotes.
            return db.Scalar($"SELECT COUNT(*) FROM pragma_table_info('{table}') WHERE name='{column}'").Equals(1L);
        }

        [Fact]
        public void UpdateMain_BringsVersion1TablesToCurrent()
        {
            using (TestDb db = new TestDb())
            {
                OldTables(db, true);
                // Update.Main opens the file by path on its own connection while db keeps its
                // connection open.
                Assert.True(Update.Main(db.Path, ""));

                Assert.True(HasColumn(db, Const.TabelleSql.QUATEREX_TORVETO_EINSSTELLUNGEN, Const.torvetoEinstellungFN.IDX_BENUTZER_STANDARD));
                Assert.True(HasColumn(db, Const.TabelleSql.QUATEREX_TORVETO_EINSSTELLUNGEN, Const.torvetoEinstellungFN.IDX_MASTER));
                Assert.True(HasColumn(db, Const.TabelleSql.QUATEREX_COMPUTER, Const.QUATEREX_ComputerFN.MAC_DEFAULT));
                Assert.True(HasColumn(db, Const.TabelleSql.QUATEREX_COMPUTER, Const.QUATEREX_ComputerFN.AUSWAHL));
                Assert.True(HasColumn(db, Const.TabelleSql.QUATEREX_AUFTRAG, Const.auftragFN.KEY_IMAGE));
                Assert.Equal(Const.Tabelle_Version.TORVETO_EINSTELLUNGEN.AKTUELL.Version, Version(db, Const.TabelleSql.QUATEREX_TORVETO_EINSSTELLUNGEN));
                Assert.Equal(Const.Tabelle_Version.QUATEREX_COMPUTER.AKTUELL.Version, Version(db, Const.TabelleSql.QUATEREX_COMPUTER));
                Assert.Equal(Const.Tabelle_Version.QUATEREX_AUFTRAG.AKTUELL.Version, Version(db, Const.TabelleSql.QUATEREX_AUFTRAG));
                Assert.Equal(Const.Tabelle_Version.QUATEREX_ROLLE_COMPUTER_PAKET.AKTUELL.Version, Version(db, Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET));

                // a second run finds everything current
                Assert.True(Update.Main(db.Path, ""));
            }
        }

        [Fact]
        public void UpdateMain_FailedColumnAdd_StopsAndKeepsVersions()
        {
            using (TestDb db = new TestDb())
            {
                OldTables(db, false);
                // The asserts after the false result show that both versions stay at 1 and the
                // computer table gains no column. So the failed step on the missing settings table
                // leaves the following steps unapplied.
                Assert.False(Update.Main(db.Path, ""));
                Assert.Equal(1, Version(db, Const.TabelleSql.QUATEREX_TORVETO_EINSSTELLUNGEN));
                Assert.Equal(1, Version(db, Const.TabelleSql.QUATEREX_COMPUTER));
                Assert.False(HasColumn(db, Const.TabelleSql.QUATEREX_COMPUTER, Const.QUATEREX_ComputerFN.MAC_DEFAULT));
            }
        }
    }
}
