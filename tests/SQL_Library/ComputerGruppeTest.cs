/*
 * Tests the computer, assignment-group, group-link and global-group tables and the
 * computer-package view, each on a fresh TestDb. Records are written either as typed structures or
 * as DataRows from an adapter-filled DataTable. Results are checked by direct SQL through
 * db.Scalar or by the library's own select methods. Several tests rely on autoincrement indexes
 * starting at 1 on an empty table. They also rely on select methods filling the ref record only
 * when a row is found and returning false otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SQL_Library;
using Xunit;

namespace Tests.SQL_Library
{
    /// <summary>Computers, assignment groups, their computer links, global groups and the computer-package view.</summary>
    public class ComputerGruppeTest
    {
        [Fact]
        public void Computer_InsertUpdate_AndDataRowDelete()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Computer_QUATEREX.Create(db.Command));
                // IDX is set explicitly, because the later Update and the WHERE clauses below find
                // the row by it.
                Typ.TabelleComputer ds = new Typ.TabelleComputer
                {
                    IDX = 4, GUID_Last_Auftrag = "G1", INI_Datei = "pc4.ini", Trigger_Auftrag = "T",
                    MAC_Default = "00-11-22-33-44-55", IDX_LOGON_STANDARDBENUTZER = 2, Check = true
                };
                Assert.True(Tabelle_Computer_QUATEREX.Insert(db.Command, ds));
                // Update writes the changed INI file and Check. The assertion below expects Check
                // false to show up as 0 in the AUSWAHL column.
                ds.INI_Datei = "neu.ini";
                ds.Check = false;
                Assert.True(Tabelle_Computer_QUATEREX.Update(db.Command, ds));

                string t = Const.TabelleSql.QUATEREX_COMPUTER;
                Assert.Equal("neu.ini", db.Scalar($"SELECT {Const.QUATEREX_ComputerFN.INI_DATEI} FROM {t} WHERE {Const.QUATEREX_ComputerFN.IDX}=4"));
                // SQLite returns integers as long, hence 0L.
                Assert.Equal(0L, db.Scalar($"SELECT {Const.QUATEREX_ComputerFN.AUSWAHL} FROM {t} WHERE {Const.QUATEREX_ComputerFN.IDX}=4"));

                DataTable dt = new DataTable();
                new System.Data.SQLite.SQLiteDataAdapter("SELECT * FROM " + t, db.Connection).Fill(dt);
                // The row is marked Deleted before it is handed to Delete. The test expects the
                // library to remove the stored row from that row, leaving the table empty.
                dt.Rows[0].Delete();
                Assert.True(Tabelle_Computer_QUATEREX.Delete(db.Command, dt.Rows[0]));
                Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM " + t));
            }
        }

        [Fact]
        public void Computer_DataRowInsert_KeepsIdx()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Computer_QUATEREX.Create(db.Command));
                string t = Const.TabelleSql.QUATEREX_COMPUTER;
                DataTable dt = new DataTable();
                new System.Data.SQLite.SQLiteDataAdapter("SELECT * FROM " + t, db.Connection).Fill(dt);
                // NewRow gives a row with the table's columns that is not yet part of the table.
                // Only IDX is set, and the insert must store 7 as given rather than a generated
                // key.
                DataRow row = dt.NewRow();
                row[Const.QUATEREX_ComputerFN.IDX] = 7;
                Assert.True(Tabelle_Computer_QUATEREX.Insert(db.Command, row));
                Assert.Equal(7L, db.Scalar($"SELECT {Const.QUATEREX_ComputerFN.IDX} FROM {t}"));
            }
        }

        [Fact]
        public void Computer_ColumADD_AddsMissingColumnOnce()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Computer_QUATEREX.Create(db.Command));
                // Both calls with the same column name return true. COUNT over the column then
                // succeeds, so the column exists, and it returns 0 because COUNT skips the nulls
                // in the new column.
                Assert.True(Tabelle_Computer_QUATEREX.Colum_ADD(db.Command, "Neu_Spalte", "TEXT"));
                Assert.True(Tabelle_Computer_QUATEREX.Colum_ADD(db.Command, "Neu_Spalte", "TEXT"));
                Assert.Equal(0L, db.Scalar("SELECT COUNT(Neu_Spalte) FROM " + Const.TabelleSql.QUATEREX_COMPUTER));
            }
        }

        [Fact]
        public void ZuGruppe_AndComputerLinks()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_ZuGruppe_QUATEREX.Create(db.Command));
                Assert.True(Tabelle_ZuGruppeComputer_QUATEREX.Create(db.Command));
                // The group's IDX is not set here. Select_Name fills it from the stored row, and
                // the link inserts below use it.
                Assert.True(Tabelle_ZuGruppe_QUATEREX.Insert(db.Command, new Typ.TabelleZuGruppe { Name = "Schule", Beschreibung = "Raum 1" }));
                Typ.TabelleZuGruppe gruppe = new Typ.TabelleZuGruppe { Name = "Schule" };
                Assert.True(Tabelle_ZuGruppe_QUATEREX.Select_Name(db.Command, ref gruppe));
                Assert.Equal("Raum 1", gruppe.Beschreibung);

                gruppe.Beschreibung = "Raum 2";
                Assert.True(Tabelle_ZuGruppe_QUATEREX.Update(db.Command, gruppe));
                DataTable dt = null;
                Assert.True(Tabelle_ZuGruppe_QUATEREX.SelectAll(db.Connection, ref dt));
                Assert.Equal("Raum 2", dt.Rows[0][Const.ZuGruppeFN.BESCHREIBUNG]);

                // Three links are added: computers 7 and 8 for this group, and computer 7 for the
                // next group index, which has no group row. Link IDX 1 is the first insert,
                // computer 7.
                Assert.True(Tabelle_ZuGruppeComputer_QUATEREX.Insert(db.Command, new Typ.TabelleZuGruppeComputer { IDX_ZuGruppe = gruppe.IDX, IDX_Computer = 7 }));
                Assert.True(Tabelle_ZuGruppeComputer_QUATEREX.Insert(db.Command, new Typ.TabelleZuGruppeComputer { IDX_ZuGruppe = gruppe.IDX, IDX_Computer = 8 }));
                Assert.True(Tabelle_ZuGruppeComputer_QUATEREX.Insert(db.Command, new Typ.TabelleZuGruppeComputer { IDX_ZuGruppe = gruppe.IDX + 1, IDX_Computer = 7 }));
                string links = "SELECT COUNT(*) FROM " + Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER;
                Assert.Equal(3L, db.Scalar(links));
                Assert.Equal(7L, db.Scalar($"SELECT {Const.ZuGruppeFN.IDX_COMPUTER} FROM {Const.TabelleSql.QUATEREX_ZGRUPPE_COMPUTER} WHERE {Const.ZuGruppeFN.IDX}=1"));
                // Delete removes link 1 by its own index, and Delete_IdxZuGruppe removes this
                // group's remaining link. Of the three links only the other group's is left.
                Assert.True(Tabelle_ZuGruppeComputer_QUATEREX.Delete(db.Command, 1));
                Assert.True(Tabelle_ZuGruppeComputer_QUATEREX.Delete_IdxZuGruppe(db.Command, gruppe.IDX));
                Assert.Equal(1L, db.Scalar(links));

                // Once the group is deleted, looking up its name returns false.
                Assert.True(Tabelle_ZuGruppe_QUATEREX.Delete_Idx(db.Command, gruppe.IDX));
                Assert.False(Tabelle_ZuGruppe_QUATEREX.Select_Name(db.Command, ref gruppe));
            }
        }

        [Fact]
        public void GruppeGlobal_InsertSelectParentsUpdateDelete()
        {
            using (TestDb db = new TestDb())
            {
                // Creating the global group table also records a version entry under its name,
                // expected at version 1.
                Assert.True(Tabelle_Gruppe_Global.Create(db.Command));
                Typ.TabelleVersion version = new Typ.TabelleVersion { Name = Const.TabelleSql.GLOBAL_GROUPS };
                Assert.True(Tabelle_Version.Select_Name(db.Command, ref version));
                Assert.Equal(1, version.Version);

                // The top group has the no-parent marker. The children reference its IDX, which is
                // read back by name first.
                Assert.True(Tabelle_Gruppe_Global.Insert(db.Command, new Typ.TabelleGruppe { Name = "Oben", IDX_Parents = Const.IDX_GROUP_NO_PARENTS }));
                Typ.TabelleGruppe oben = new Typ.TabelleGruppe { Name = "Oben" };
                Assert.True(Tabelle_Gruppe_Global.Select_Name(db.Command, ref oben));
                Assert.True(Tabelle_Gruppe_Global.Insert(db.Command, new Typ.TabelleGruppe { Name = "Unten1", IDX_Parents = oben.IDX }));
                Assert.True(Tabelle_Gruppe_Global.Insert(db.Command, new Typ.TabelleGruppe { Name = "Unten2", IDX_Parents = oben.IDX }));

                List<Typ.TabelleGruppe> kinder = new List<Typ.TabelleGruppe>();
                Assert.True(Tabelle_Gruppe_Global.Select_idxParents(db.Command, oben.IDX, ref kinder));
                Assert.Equal(2, kinder.Count);

                // The first child is renamed and moved to top level. Reading it back by IDX shows
                // the name change and the no-parent marker as -1.
                Typ.TabelleGruppe unten = kinder[0];
                unten.Name = "Umbenannt";
                unten.IDX_Parents = Const.IDX_GROUP_NO_PARENTS;
                Assert.True(Tabelle_Gruppe_Global.Update(db.Command, unten));
                Typ.TabelleGruppe byIdx = new Typ.TabelleGruppe { IDX = unten.IDX };
                Assert.True(Tabelle_Gruppe_Global.Select_IDX(db.Command, ref byIdx));
                Assert.Equal("Umbenannt", byIdx.Name);
                Assert.Equal(-1, byIdx.IDX_Parents);

                // Delete works by name. Select_All then returns the two remaining groups in the
                // order Oben, Unten2.
                Assert.True(Tabelle_Gruppe_Global.Delete(db.Command, "Umbenannt"));
                List<Typ.TabelleGruppe> alle = new List<Typ.TabelleGruppe>();
                Assert.True(Tabelle_Gruppe_Global.Select_All(db.Command, ref alle));
                Assert.Equal(new[] { "Oben", "Unten2" }, alle.ConvertAll(g => g.Name).ToArray());
            }
        }

        [Fact]
        public void GruppeGlobal_DataRowInsert_WritesParentIndex()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Gruppe_Global.Create(db.Command));
                DataTable dt = new DataTable();
                new System.Data.SQLite.SQLiteDataAdapter("SELECT * FROM " + Const.TabelleSql.GLOBAL_GROUPS, db.Connection).Fill(dt);
                // The top row leaves IDX_PARENTS unset. The test expects the insert to store the
                // no-parent marker for it, and 1, the top row's index, for the child.
                DataRow oben = dt.NewRow();
                oben[Const.gruppeFN.NAME] = "Oben";
                Assert.True(Tabelle_Gruppe_Global.Insert(db.Command, oben));
                DataRow unten = dt.NewRow();
                unten[Const.gruppeFN.NAME] = "Unten";
                unten[Const.gruppeFN.IDX_PARENTS] = 1;
                Assert.True(Tabelle_Gruppe_Global.Insert(db.Command, unten));

                List<Typ.TabelleGruppe> alle = new List<Typ.TabelleGruppe>();
                Assert.True(Tabelle_Gruppe_Global.Select_All(db.Command, ref alle));
                Assert.Equal(new[] { Const.IDX_GROUP_NO_PARENTS, 1 }, alle.ConvertAll(g => g.IDX_Parents).ToArray());
            }
        }

        [Fact]
        public void GruppeGlobal_SelectOfMissingName_ReturnsFalse_AndKeepsRecord()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Gruppe_Global.Create(db.Command));
                // On a miss, Select_Name returns false and leaves every field of the ref record as
                // it was.
                Typ.TabelleGruppe ds = new Typ.TabelleGruppe { Name = "Fehlt", IDX = 9, IDX_Parents = 3 };
                Assert.False(Tabelle_Gruppe_Global.Select_Name(db.Command, ref ds));
                Assert.Equal(9, ds.IDX);
                Assert.Equal(3, ds.IDX_Parents);
            }
        }

        [Fact]
        public void ViewComputerPakete_CreatedOnce()
        {
            using (TestDb db = new TestDb())
            {
                // A second Create returns false, only one view of that name exists, and a version
                // entry is recorded under the view's name.
                Assert.True(View_ComputerPakete.Create(db.Command));
                Assert.False(View_ComputerPakete.Create(db.Command));
                Assert.Equal(1L, db.Scalar($"SELECT COUNT(*) FROM sqlite_master WHERE type='view' AND name='{Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET}'"));
                Typ.TabelleVersion version = new Typ.TabelleVersion { Name = Const.TabelleSql.QUATEREX_ROLLE_COMPUTER_PAKET };
                Assert.True(Tabelle_Version.Select_Name(db.Command, ref version));
            }
        }
    }
}
