/*
 * Tests HDGuard on the TestDb file. Each test opens the database by path, creates the global
 * tables and drives groups and computers through name-based calls. Failures surface as SqlExcetion
 * with an ErrorCode, which Throws checks, and the guard also keeps that code. Deleting a computer
 * also removes its jobs from the TORVETO job table. Tests that delete a computer must therefore
 * create that table first, or the delete throws AUFTRAG_DELETE.
 */
using System.Collections.Generic;
using SQL_Library;
using Xunit;

namespace Tests.SQL_Library
{
    /// <summary>HDGuard: the global database, its groups and computers, and the coded errors.</summary>
    public class HDGuardTest
    {
        private static HDGuard Create(TestDb db)
        {
            HDGuard guard = new HDGuard();
            // The guard opens the same file the TestDb uses, with an empty string as second
            // argument, and then must create its global tables there.
            guard.Open(db.Path, "");
            Assert.True(guard.DatabaseTORVETO_Create());
            return guard;
        }

        /// <summary>The TORVETO job table, as TORVETO makes it, with one job of computer idxComputer.</summary>
        private static void TorvetoAuftrag(TestDb db, int idxComputer)
        {
            // Only the index and computer columns are created. One job belongs to the given
            // computer and one to the next index, so deleting that computer leaves exactly one
            // job.
            db.Exec($"CREATE TABLE {Const.TabelleSql.QUATEREX_TORVETO_AUFTRAG} ({Const.torvetoAuftagFN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT, {Const.torvetoAuftagFN.IDX_COMPUTER} INTEGER)");
            db.Exec($"INSERT INTO {Const.TabelleSql.QUATEREX_TORVETO_AUFTRAG} ({Const.torvetoAuftagFN.IDX_COMPUTER}) VALUES ({idxComputer}),({idxComputer + 1})");
        }

        private static SqlExcetion Throws(System.Func<bool> job, int code)
        {
            // Fails the test unless the call throws, and checks the thrown code. The exception is
            // returned so callers can inspect its message.
            SqlExcetion e = Assert.Throws<SqlExcetion>(() => job());
            Assert.Equal(code, e.ErrorCode);
            return e;
        }

        [Fact]
        public void DatabaseCreate_GroupsAndComputers()
        {
            using (TestDb db = new TestDb())
            {
                HDGuard guard = Create(db);
                // Each listed table must exist exactly once after DatabaseTORVETO_Create.
                foreach (string tabelle in new[] { Const.TabelleSql.GLOBAL_GROUPS, Const.TabelleSql.GLOBAL_COMPUTER, Const.TabelleSql.GLOBAL_PCW_PWD,
                                                   Const.TabelleSql.GLOBAL_LOGON, "Tabelle05_GLOBAL_LIZENZ", "Tabelle05_GLOBAL_MASTER", "Tabelle05_GLOBAL_WINREG" })
                    Assert.Equal(1L, db.Scalar($"SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name='{tabelle}'"));

                // A null parent name makes a top-level group.
                Assert.True(guard.Group_Insert("Schule", null, 0));
                Assert.True(guard.Group_Insert("Raum1", "Schule", 0));
                Assert.True(guard.Group_Insert("Raum2", null, 0));
                // Group_Update moves Raum2 under Schule. The list then shows the first group with
                // parent -1 and the third pointing at the first group's IDX.
                Assert.True(guard.Group_Update("Raum2", "Schule"));
                List<Typ.TabelleGruppe> gruppen = guard.Group_GetList_ALL();
                Assert.Equal(3, gruppen.Count);
                Assert.Equal(-1, gruppen[0].IDX_Parents);
                Assert.Equal(gruppen[0].IDX, gruppen[2].IDX_Parents);

                Assert.True(guard.Computer_Insert("PC1", "Raum1", "00-11-22-33-44-55"));
                // Updating with unchanged values still returns true. The second update moves PC1
                // to Raum2 and changes its MAC: MAC_Adresse shows the new one, while MAC_Default
                // keeps the one from the insert.
                Assert.True(guard.Computer_Update("PC1", "Raum1", "00-11-22-33-44-55"));
                Assert.True(guard.Computer_Update("PC1", "Raum2", "66-77-88-99-AA-BB"));
                Typ.TabelleComputer pc = Assert.Single(guard.Computer_GetList_ALL());
                Assert.Equal(gruppen[2].IDX, pc.IDX_GLOBAL_GROUPS);
                Assert.Equal("66-77-88-99-AA-BB", pc.MAC_Adresse);
                Assert.Equal("00-11-22-33-44-55", pc.MAC_Default);

                TorvetoAuftrag(db, pc.IDX);
                // Deleting PC1 removes the computer and only its own job, so the other computer's
                // job remains.
                Assert.True(guard.Computer_Delete("PC1"));
                Assert.Empty(guard.Computer_GetList_ALL());
                Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM " + Const.TabelleSql.QUATEREX_TORVETO_AUFTRAG));

                // Deleting Raum1 leaves two groups.
                Assert.True(guard.Group_Delete("Raum1"));
                Assert.Equal(2, guard.Group_GetList_ALL().Count);
                Assert.True(guard.Close());
            }
        }

        [Fact]
        public void NamesTwiceOrMissing_ThrowWithCodeAndName()
        {
            using (TestDb db = new TestDb())
            {
                HDGuard guard = Create(db);
                Assert.True(guard.Group_Insert("Schule", null, 0));
                // A duplicate name throws GROUP_EXISTS with the name in the message, and the guard
                // keeps the same code in ErrorCode.
                SqlExcetion e = Throws(() => guard.Group_Insert("Schule", null, 0), SqlExcetion.SQL_Errors.Code.GROUP_EXISTS);
                Assert.Contains("Schule", e.Message);
                Assert.Equal(SqlExcetion.SQL_Errors.Code.GROUP_EXISTS, guard.ErrorCode);
                // A missing parent, a missing group to update and a missing group to delete each
                // throw GROUP_EXISTS_NOT.
                Throws(() => guard.Group_Insert("Raum", "Fehlt", 0), SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT);
                Throws(() => guard.Group_Update("Fehlt", null), SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT);
                Throws(() => guard.Group_Delete("Fehlt"), SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT);

                Assert.True(guard.Computer_Insert("PC1", "Schule", "00-11-22-33-44-55"));
                e = Throws(() => guard.Computer_Insert("PC1", "Schule", "00-11-22-33-44-56"), SqlExcetion.SQL_Errors.Code.COMPUTER_EXISTS);
                Assert.Contains("PC1", e.Message);
                // A missing group fails both the computer insert and the update, and deleting the
                // unknown PC2 throws COMPUTER_EXISTS_NOT. None of the failed calls adds a
                // computer.
                Throws(() => guard.Computer_Insert("PC2", "Fehlt", ""), SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT);
                Throws(() => guard.Computer_Update("PC1", "Fehlt", ""), SqlExcetion.SQL_Errors.Code.GROUP_EXISTS_NOT);
                Throws(() => guard.Computer_Delete("PC2"), SqlExcetion.SQL_Errors.Code.COMPUTER_EXISTS_NOT);
                Assert.Single(guard.Computer_GetList_ALL());
                guard.Close();
            }
        }

        [Fact]
        public void ComputerDelete_WithoutTorvetoJobTable_ThrowsJobDeleteError()
        {
            using (TestDb db = new TestDb())
            {
                HDGuard guard = Create(db);
                Assert.True(guard.Group_Insert("Schule", null, 0));
                Assert.True(guard.Computer_Insert("PC1", "Schule", ""));
                // No TORVETO job table exists here, so removing the computer's jobs fails and
                // Computer_Delete throws AUFTRAG_DELETE.
                Throws(() => guard.Computer_Delete("PC1"), SqlExcetion.SQL_Errors.Code.AUFTRAG_DELETE);
                guard.Close();
            }
        }
    }
}
