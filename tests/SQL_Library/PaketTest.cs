/*
 * Tests the package table, the per-package settings table and the settings' item table, each on a
 * fresh TestDb. Paket builds a fully filled record, so an Insert and Select_Name round trip can
 * check strings, booleans, an unsigned return code and a date with seconds. The package tests also
 * cover updating and inserting from a DataRow returned by SelectAll. They check that a lookup that
 * fails leaves the passed record untouched. The settings tests cover ordering, moving the Standard
 * flag and lookups by several keys, and the item tests include a null value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SQL_Library;
using Xunit;

namespace Tests.SQL_Library
{
    /// <summary>Packages, their settings and the settings' items.</summary>
    public class PaketTest
    {
        /// <summary>
        /// Each text field is derived from name, so records stay distinct; for example "Tool_01"
        /// gives ID "ID_Tool_01" and file name "Tool_01.zip". The booleans mix true and false, so a
        /// value stored in the wrong column or state shows up on read-back.
        /// </summary>
        private static Typ.TabellePaket Paket(string name)
        {
            return new Typ.TabellePaket
            {
                Name = name, Beschreibung = "Beschreibung " + name, ID = "ID_" + name, Version = "1.0",
                DateiName = name + ".zip", Uninstall = true, Konfigurationspaket = false, NotShown = true,
                Creator = "Test", SetupOK = "0", Prioritaet = Const.PAKET_PRIORITAET_STANDARD, PaketIni = "[Paket]",
                Hiweis = "Hinweis", ReturCodeOK = 3010, Datum = new DateTime(2020, 5, 17, 13, 45, 10)
            };
        }

        [Fact]
        public void Paket_InsertSelectUpdateDelete()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Paket_QUATEREX.Create(db.Command));
                Assert.True(Tabelle_Paket_QUATEREX.Insert(db.Command, Paket("Tool_01")));
                Assert.True(Tabelle_Paket_QUATEREX.Insert(db.Command, Paket("Tool_02")));

                Typ.TabellePaket ds = new Typ.TabellePaket { Name = "Tool_01" };
                // Select_Name fills every field from the row whose name matches, including IDX,
                // which Delete uses later.
                Assert.True(Tabelle_Paket_QUATEREX.Select_Name(db.Command, ref ds));
                Assert.Equal("ID_Tool_01", ds.ID);
                Assert.True(ds.Uninstall);
                Assert.True(ds.NotShown);
                Assert.False(ds.Konfigurationspaket);
                Assert.Equal((uint)3010, ds.ReturCodeOK);
                // The date is compared to the second, so the stored value must keep its time part.
                Assert.Equal(new DateTime(2020, 5, 17, 13, 45, 10), ds.Datum);

                ds.Version = "2.0";
                ds.Konfigurationspaket = true;
                // Update writes the changed Version and Konfigurationspaket, and a fresh lookup by
                // name reads both back.
                Assert.True(Tabelle_Paket_QUATEREX.Update(db.Command, ds));
                Typ.TabellePaket again = new Typ.TabellePaket { Name = "Tool_01" };
                Assert.True(Tabelle_Paket_QUATEREX.Select_Name(db.Command, ref again));
                Assert.Equal("2.0", again.Version);
                Assert.True(again.Konfigurationspaket);

                List<Typ.TabellePaket> list = new List<Typ.TabellePaket>();
                Assert.True(Tabelle_Paket_QUATEREX.Select_All(db.Command, ref list));
                Assert.Equal(2, list.Count);

                Assert.True(Tabelle_Paket_QUATEREX.Delete(db.Command, ds.IDX));
                Typ.TabellePaket gone = new Typ.TabellePaket { Name = "Tool_01" };
                Assert.False(Tabelle_Paket_QUATEREX.Select_Name(db.Command, ref gone));
                // After the delete, Tool_01 is no longer found, and a raw count shows that only
                // Tool_02 is left.
                Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM " + Const.TabelleSql.QUATEREX_PAKET));
            }
        }

        [Fact]
        public void Paket_DataRowUpdate_FromSelectAll_IsReadBack()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Paket_QUATEREX.Create(db.Command));
                Assert.True(Tabelle_Paket_QUATEREX.Insert(db.Command, Paket("Tool_01")));
                DataTable dt = null;
                // SelectAll fills a DataTable named after the package table. Its columns use the
                // names in Const.paketFN, so a row can be edited and passed straight back.
                Assert.True(Tabelle_Paket_QUATEREX.SelectAll(db.Connection, ref dt));
                Assert.Equal(Const.TabelleSql.QUATEREX_PAKET, dt.TableName);
                DataRow row = dt.Rows[0];
                row[Const.paketFN.HINWEIS] = "neu";
                Assert.True(Tabelle_Paket_QUATEREX.Update(db.Command, row));
                // The edited row first updates its own record and is then inserted as a new one.
                // Both rows therefore end up with the new hint and the original Uninstall flag.
                Assert.True(Tabelle_Paket_QUATEREX.Insert(db.Command, row));

                List<Typ.TabellePaket> list = new List<Typ.TabellePaket>();
                Assert.True(Tabelle_Paket_QUATEREX.Select_All(db.Command, ref list));
                Assert.Equal(2, list.Count);
                Assert.All(list, p => Assert.Equal("neu", p.Hiweis));
                Assert.All(list, p => Assert.True(p.Uninstall));
            }
        }

        [Fact]
        public void Paket_SelectOfMissingName_ReturnsFalse_AndKeepsRecord()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Paket_QUATEREX.Create(db.Command));
                Typ.TabellePaket ds = Paket("Fehlt");
                ds.IDX = 77;
                // No row has this name, so Select_Name returns false and leaves IDX 77 and ID as
                // the caller set them.
                Assert.False(Tabelle_Paket_QUATEREX.Select_Name(db.Command, ref ds));
                Assert.Equal(77, ds.IDX);
                Assert.Equal("ID_Fehlt", ds.ID);
            }
        }

        [Fact]
        public void Einstellung_InsertSelectStandardUpdateDelete()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Create(db.Command));
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Insert(db.Command, new Typ.TabellePaketEinstellung { IDX_Paket = 5, Name = "B", Beschreibung = "b" }));
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Insert(db.Command, new Typ.TabellePaketEinstellung { IDX_Paket = 5, Name = "C", Standard = true }));
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Insert(db.Command, new Typ.TabellePaketEinstellung { IDX_Paket = 5, Name = "A" }));
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Insert(db.Command, new Typ.TabellePaketEinstellung { IDX_Paket = 6, Name = "A" }));

                List<Typ.TabellePaketEinstellung> list = new List<Typ.TabellePaketEinstellung>();
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Select_IdxPaket(db.Command, 5, ref list));
                // Package 5's settings come back with the Standard one (C) first, then A and B by
                // name. Package 6's setting A is excluded.
                Assert.Equal(new[] { "C", "A", "B" }, list.ConvertAll(e => e.Name).ToArray());

                // list[2] is B, and its IDX is used to read the full record, including
                // Beschreibung.
                Typ.TabellePaketEinstellung ds = new Typ.TabellePaketEinstellung { IDX = list[2].IDX };
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Select_Idx(db.Command, ref ds));
                Assert.Equal("b", ds.Beschreibung);

                ds = new Typ.TabellePaketEinstellung { IDX_Paket = 6, Name = "A" };
                // The lookup by package and name tells the two settings named A apart.
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Select_IdxPaketName(db.Command, ref ds));
                Assert.Equal(6, ds.IDX_Paket);

                // one default per package: all off, then one on
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Set_AllStandard(db.Command, 5, false));
                // After these two calls, B replaces C as package 5's only Standard setting, and
                // Select_IdxPaketStandard finds it.
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Set_Standard(db.Command, list[2].IDX, true));
                ds = new Typ.TabellePaketEinstellung { IDX_Paket = 5, Standard = true };
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Select_IdxPaketStandard(db.Command, ref ds));
                Assert.Equal("B", ds.Name);

                ds.Name = "B2";
                // Update renames the setting to B2 and keeps its IDX and Standard flag, as the
                // lookup by name shows.
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Update(db.Command, ds));
                Typ.TabellePaketEinstellung byName = new Typ.TabellePaketEinstellung { Name = "B2" };
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Select_Name(db.Command, ref byName));
                Assert.Equal(ds.IDX, byName.IDX);
                Assert.True(byName.Standard);

                // Delete_Idx removes only B2. Delete_IdxPaket then removes the rest of package 5,
                // and a fresh Select_IdxPaket finds nothing.
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Delete_Idx(db.Command, ds.IDX));
                Assert.False(Tabelle_Pakete_Einstellung_QUATEREX.Select_Name(db.Command, ref byName));
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Delete_IdxPaket(db.Command, 5));
                list.Clear();
                Assert.True(Tabelle_Pakete_Einstellung_QUATEREX.Select_IdxPaket(db.Command, 5, ref list));
                Assert.Empty(list);
            }
        }

        [Fact]
        public void EinstellungItems_InsertSelectUpdateDelete()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Create(db.Command));
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Insert(db.Command, new Typ.TabellePaketEinstellungItems { IDX_Einstellung = 1, Key = "Pfad", Value = "C:\\Tool" }));
                // The item with key Modus is stored with a null value.
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Insert(db.Command, new Typ.TabellePaketEinstellungItems { IDX_Einstellung = 1, Key = "Modus", Value = null }));
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Insert(db.Command, new Typ.TabellePaketEinstellungItems { IDX_Einstellung = 2, Key = "Pfad", Value = "D:\\" }));

                Typ.TabellePaketEinstellungItems ds = new Typ.TabellePaketEinstellungItems { IDX_Einstellung = 2, Key = "Pfad" };
                // Items are found by setting index and key, so Pfad under setting 2 is told apart
                // from Pfad under setting 1.
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Select_IdxEinstellungKey(db.Command, ref ds));
                Assert.Equal("D:\\", ds.Value);

                List<Typ.TabellePaketEinstellungItems> list = new List<Typ.TabellePaketEinstellungItems>();
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Select_IdxEinstellung(db.Command, 1, ref list));
                Assert.Equal(2, list.Count);
                list.Clear();
                // Passing null to Select_Value matches the one item whose value is null.
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Select_Value(db.Command, null, ref list));
                Assert.Equal("Modus", Assert.Single(list).Key);

                ds.Value = "E:\\";
                // ds holds the fields read by the lookup. After Update, a fresh lookup by setting
                // 2 and key Pfad reads back E:\.
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Update(db.Command, ds));
                Typ.TabellePaketEinstellungItems again = new Typ.TabellePaketEinstellungItems { IDX_Einstellung = 2, Key = "Pfad" };
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Select_IdxEinstellungKey(db.Command, ref again));
                Assert.Equal("E:\\", again.Value);

                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Delete_IdxEinstellung(db.Command, 1));
                list.Clear();
                // Deleting setting 1's items leaves only setting 2's row in the whole table.
                Assert.True(Tabelle_Pakete_EinstellungItems_QUATEREX.Select_ALL(db.Command, ref list));
                Assert.Equal(2, Assert.Single(list).IDX_Einstellung);

                Typ.TabellePaketEinstellungItems missing = new Typ.TabellePaketEinstellungItems { IDX_Einstellung = 1, Key = "Pfad", Value = "alt" };
                // Setting 1 no longer has this key, so the lookup returns false and keeps the
                // caller's Value.
                Assert.False(Tabelle_Pakete_EinstellungItems_QUATEREX.Select_IdxEinstellungKey(db.Command, ref missing));
                Assert.Equal("alt", missing.Value);
            }
        }
    }
}
