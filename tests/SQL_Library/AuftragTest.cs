/*
 * Tests the job table. Each test starts from a fresh TestDb, and Setup builds the job, package,
 * computer, group-link and role-selection tables, the role-package table and the role view over
 * them, then seeds three packages, one selected computer in group 1 and role 1's two selections.
 * Jobs are written by raw SQL through Auftrag and read back per computer and package through Soll,
 * so the assertions check PLANUNG_SOLL after each library call. In the planning test the call
 * order matters: each install or deinstall step sees the targets left by the steps before it. The
 * last test shows the planning calls return false when the role view is absent.
 */
using System;
using System.Data;
using System.Data.SQLite;
using SQL_Library;
using Xunit;

namespace Tests.SQL_Library
{
    /// <summary>Jobs (Tabelle_Auftrag) and their planning against the role view.</summary>
    public class AuftragTest
    {
        /// <summary>
        /// Role index passed to the role-based planning and delete calls. It matches the IDX_ROLLE
        /// written into the role-package rows, so those rows are the ones the role view joins.
        /// </summary>
        private const int ROLLE = 1;

        /// <summary>
        /// Computer 1 (selected) sits in assignment group 1. Role 1 holds package 1 (wanted, SOLL 1) and
        /// package 2 (not wanted, SOLL 0); package 3 is a configuration package outside the role.
        /// The role-package table comes from the console, so it is made here by SQL.
        /// </summary>
        private static TestDb Setup()
        {
            TestDb db = new TestDb();
            Assert.True(Tabelle_Auftrag.Create(db.Command));
            Assert.True(Tabelle_Paket_QUATEREX.Create(db.Command));
            Assert.True(Tabelle_Computer_QUATEREX.Create(db.Command));
            Assert.True(Tabelle_ZuGruppeComputer_QUATEREX.Create(db.Command));
            Assert.True(Tabelle_Rolle_Auswahl.Create(db.Command));
            // The role-package table gets only the columns used here: an autoincrement key, the
            // role index and the package index.
            db.Exec($"CREATE TABLE {Const.TabelleSql.QUATEREX_ROLLE_PAKETE} ({Const.rollePaketeFN.IDX} INTEGER PRIMARY KEY AUTOINCREMENT, {Const.rollePaketeFN.IDX_ROLLE} INTEGER, {Const.rollePaketeFN.IDX_PAKET} INTEGER)");
            Assert.True(View_Rolle_Computer_Paket.Create(db.Command));

            // The tests assume these rows get package indexes 1, 2 and 3 in this order. Only
            // Konfig_03 is flagged as a configuration package, because only its name starts with
            // Konfig.
            foreach (string name in new[] { "Tool_01", "Tool_02", "Konfig_03" })
                Assert.True(Tabelle_Paket_QUATEREX.Insert(db.Command, new Typ.TabellePaket { Name = name, ID = "ID_" + name, Konfigurationspaket = name.StartsWith("Konfig") }));
            // Computer 1 with Check set is the selected computer. Computer 2, which some jobs use,
            // is never added to any table, so its jobs fall outside the role.
            Assert.True(Tabelle_Computer_QUATEREX.Insert(db.Command, new Typ.TabelleComputer { IDX = 1, Check = true }));
            Assert.True(Tabelle_ZuGruppeComputer_QUATEREX.Insert(db.Command, new Typ.TabelleZuGruppeComputer { IDX_ZuGruppe = 1, IDX_Computer = 1 }));
            // On an empty AUTOINCREMENT table these rows get IDX 1 and 2, which the selection rows
            // below reference through IDX_RollePaket.
            db.Exec($"INSERT INTO {Const.TabelleSql.QUATEREX_ROLLE_PAKETE} ({Const.rollePaketeFN.IDX_ROLLE},{Const.rollePaketeFN.IDX_PAKET}) VALUES ({ROLLE},1),({ROLLE},2)");
            // Group 1 wants role-package 1 (package 1), and the next row records that it does not
            // want role-package 2 (package 2).
            Assert.True(Tabelle_Rolle_Auswahl.Insert(db.Command, new Typ.TabelleRolleAuswahl { IDX_ZuGruppe = 1, IDX_RollePaket = 1, Soll = true }));
            Assert.True(Tabelle_Rolle_Auswahl.Insert(db.Command, new Typ.TabelleRolleAuswahl { IDX_ZuGruppe = 1, IDX_RollePaket = 2, Soll = false }));
            return db;
        }

        /// <summary>
        /// Writes a job with only computer, package, target and mode set, so every planning call
        /// starts from a known target and mode.
        /// </summary>
        private static void Auftrag(TestDb db, int computer, int paket, int soll, int mode)
        {
            db.Exec($"INSERT INTO {Const.TabelleSql.QUATEREX_AUFTRAG} ({Const.auftragFN.IDX_COMPUTER},{Const.auftragFN.IDX_PAKET},{Const.auftragFN.PLANUNG_SOLL},{Const.auftragFN.MODE}) VALUES ({computer},{paket},{soll},{mode})");
        }

        /// <summary>
        /// Returns null when no job matches the computer and package, which the delete test uses to
        /// prove a row is gone. Otherwise it converts the SQLite integer to long so it compares
        /// with 1L and 0L.
        /// </summary>
        private static long? Soll(TestDb db, int computer, int paket)
        {
            object soll = db.Scalar($"SELECT {Const.auftragFN.PLANUNG_SOLL} FROM {Const.TabelleSql.QUATEREX_AUFTRAG} WHERE {Const.auftragFN.IDX_COMPUTER}={computer} AND {Const.auftragFN.IDX_PAKET}={paket}");
            return soll == null ? (long?)null : Convert.ToInt64(soll);
        }

        /// <summary>
        /// Loads every job row through an adapter on the shared connection. Fill leaves the rows
        /// Unchanged, ready for the row-based Update, Insert and Delete calls.
        /// </summary>
        private static DataTable Alle(TestDb db)
        {
            DataTable dt = new DataTable();
            new SQLiteDataAdapter("SELECT * FROM " + Const.TabelleSql.QUATEREX_AUFTRAG, db.Connection).Fill(dt);
            return dt;
        }

        [Fact]
        public void InstallJoin_AddsWantedRolePackages_ThenRowsUpdateAndDelete()
        {
            using (TestDb db = Setup())
            {
                // Join is called twice to prove it adds no duplicate. Only package 1 is both in
                // role 1 and wanted by group 1, so exactly one job for computer 1 and package 1
                // exists.
                Assert.True(Tabelle_Auftrag.SetPlanungSoll_Install_Join(db.Command, ROLLE));
                Assert.True(Tabelle_Auftrag.SetPlanungSoll_Install_Join(db.Command, ROLLE));
                DataTable dt = Alle(db);
                DataRow row = Assert.Single(dt.Rows.Cast());
                Assert.Equal(1L, row[Const.auftragFN.IDX_COMPUTER]);
                Assert.Equal(1L, row[Const.auftragFN.IDX_PAKET]);
                Assert.Equal(1, Convert.ToInt32(row[Const.auftragFN.PLANUNG_SOLL]));
                // Besides the keys and target, the join copies the package's ID and name into the
                // job row.
                Assert.Equal("ID_Tool_01", row[Const.auftragFN.ID]);
                Assert.Equal("Tool_01", row[Const.auftragFN.PAKETNAME]);
                Assert.Equal("34", Convert.ToString(row[Const.auftragFN.KEY_IMAGE]));

                // The row is changed in memory and written back with Update, then inserted again
                // as a second job. Both stored rows carry the error text.
                row[Const.auftragFN.STATUS] = 5;
                row[Const.auftragFN.ERRTEXT] = "Fehler";
                Tabelle_Auftrag.Update(db.Connection, row);
                Assert.True(Tabelle_Auftrag.Insert(db.Command, row));
                dt = Alle(db);
                Assert.Equal(2, dt.Rows.Count);
                Assert.All(dt.Rows.Cast(), r => Assert.Equal("Fehler", r[Const.auftragFN.ERRTEXT]));

                dt.AcceptChanges();
                // After Delete the row is only marked Deleted and stays in the DataTable, so
                // Rows[1] below still addresses the second job.
                dt.Rows[0].Delete();
                Tabelle_Auftrag.Delete(db.Command, dt.Rows[0]);
                Assert.Single(Alle(db).Rows.Cast());

                // Update_PlannungSoll takes the job index and the new target as strings. Setting
                // "0" on the remaining job reads back as 0 for computer 1 and package 1.
                Tabelle_Auftrag.Update_PlannungSoll(db.Command, Convert.ToString(dt.Rows[1][Const.auftragFN.IDX]), "0");
                Assert.Equal(0L, Soll(db, 1, 1));
            }
        }

        [Fact]
        public void Planning_SetsAndClearsSollByRoleSelectionModeAndPackageKind()
        {
            using (TestDb db = Setup())
            {
                Auftrag(db, 1, 1, 0, 0);   // in role, wanted
                Auftrag(db, 1, 2, 1, 0);   // in role, not wanted
                Auftrag(db, 1, 3, 0, 2);   // outside role, configuration, mode 2
                Auftrag(db, 2, 1, 1, 1);   // outside role, software, mode 1
                Auftrag(db, 2, 2, 1, 2);   // outside role, software, mode 2

                // Install_Update sets package 1 to 1, because group 1 wants it for the selected
                // computer.
                Assert.True(Tabelle_Auftrag.SetPlanungSoll_Install_Update(db.Command, ROLLE));
                Assert.Equal(1L, Soll(db, 1, 1));
                // Deinstall_Update clears package 2, which the role selection does not want, and
                // leaves package 1 at 1.
                Assert.True(Tabelle_Auftrag.SetPlanungSoll_Deinstall_Update(db.Command, ROLLE));
                Assert.Equal(0L, Soll(db, 1, 2));
                Assert.Equal(1L, Soll(db, 1, 1));

                // Install_Update2 sets the mode 2 configuration job outside the role to 1. Package
                // 2 keeps the 0 from the previous step.
                Assert.True(Tabelle_Auftrag.SetPlanungSoll_Install_Update2(db.Command, ROLLE));
                Assert.Equal(1L, Soll(db, 1, 3));
                Assert.Equal(0L, Soll(db, 1, 2));

                // The software deinstall clears computer 2's mode 1 software job. It leaves that
                // computer's mode 2 job, the configuration job and the wanted role job at 1.
                Assert.True(Tabelle_Auftrag.SetPlanungSoll_Deinstall_Update_Software(db.Command, ROLLE));
                Assert.Equal(0L, Soll(db, 2, 1));
                Assert.Equal(1L, Soll(db, 2, 2));
                Assert.Equal(1L, Soll(db, 1, 3));
                Assert.Equal(1L, Soll(db, 1, 1));

                // The configuration deinstall clears the configuration job that Install_Update2
                // set, while computer 2's mode 2 software job stays at 1.
                Assert.True(Tabelle_Auftrag.SetPlanungSoll_Deinstall_Update_Konfiguration(db.Command, ROLLE));
                Assert.Equal(0L, Soll(db, 1, 3));
                Assert.Equal(1L, Soll(db, 2, 2));
            }
        }

        [Fact]
        public void Deletes_RemoveOnlyMode0JobsOfTheirKind()
        {
            using (TestDb db = Setup())
            {
                Auftrag(db, 1, 1, 1, 0);   // in role, wanted: stays
                Auftrag(db, 1, 2, 1, 0);   // in role, not wanted: Delete_WithoutMode1
                Auftrag(db, 2, 1, 1, 0);   // outside role: Delete_WithoutMode2
                Auftrag(db, 2, 2, 1, 1);   // outside role, mode 1: stays
                Auftrag(db, 2, 3, 0, 0);   // Delete_Planung0Mode0

                // The order matters. Job (2,3) is also a mode 0 job outside the role, so running
                // Delete_Planung0Mode0 before Delete_WithoutMode2 shows that this call alone
                // removes the job whose target is 0.
                Assert.True(Tabelle_Auftrag.Delete_WithoutMode1(db.Command, ROLLE));
                Assert.Null(Soll(db, 1, 2));
                Assert.True(Tabelle_Auftrag.Delete_Planung0Mode0(db.Command));
                Assert.Null(Soll(db, 2, 3));
                Assert.True(Tabelle_Auftrag.Delete_WithoutMode2(db.Command, ROLLE));
                Assert.Null(Soll(db, 2, 1));
                // The wanted role job and the mode 1 job outside the role survive all three
                // deletes.
                Assert.Equal(1L, Soll(db, 1, 1));
                Assert.Equal(1L, Soll(db, 2, 2));
            }
        }

        [Fact]
        public void Planning_WithoutRoleView_ReturnsFalse()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Auftrag.Create(db.Command));
                // Only the job table exists, so the role view the planning statements read is
                // missing, and both calls report false rather than throwing.
                Assert.False(Tabelle_Auftrag.SetPlanungSoll_Install_Join(db.Command, ROLLE));
                Assert.False(Tabelle_Auftrag.SetPlanungSoll_Install_Update(db.Command, ROLLE));
            }
        }
    }
}
