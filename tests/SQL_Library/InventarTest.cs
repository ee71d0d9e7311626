/*
 * Runs the inventory tables and views against a TestDb, and each test starts from Setup, which
 * adds one global computer for the views to join against. The computer-inventory test inserts,
 * looks up, updates, lists and deletes rows keyed by a computer index. The software test fills
 * products, installations and system updates. It checks that repeated inserts leave one row and
 * that the view follows deletions. The hardware test links devices, property values and numbered
 * per-computer rows, then reads them back through the hardware view by several keys.
 */
using System.Collections.Generic;
using SQL_Library;
using Xunit;

namespace Tests.SQL_Library
{
    /// <summary>Inventory tables and their two views, joined to the global computers.</summary>
    public class InventarTest
    {
        /// <summary>Global computer "PC1" (index 1) in group 3.</summary>
        private static TestDb Setup()
        {
            // The caller owns the returned TestDb and disposes it in its using block. If an
            // assertion fails here, the test stops before any inventory table is created.
            TestDb db = new TestDb();
            Assert.True(Tabelle_Computer_Global_HDG.Create(db.Command));
            Assert.True(Tabelle_Computer_Global_HDG.Insert(db.Command, new Typ.TabelleComputer { Name = "PC1", IDX_GLOBAL_GROUPS = 3 }));
            return db;
        }

        [Fact]
        public void InvComputer_InsertSelectUpdateDelete()
        {
            using (TestDb db = Setup())
            {
                Assert.True(Tabelle_INV_Computer.Create(db.Command));
                // Guid 4000000000 is above int.MaxValue (2147483647). Reading it back as
                // 4000000000u checks that the column keeps the full unsigned 32-bit value without
                // wrapping.
                Assert.True(Tabelle_INV_Computer.Insert(db.Command, new Tabelle_INV_Computer.TypDS { IDX_Computer = 5, Guid = 4000000000, Datum = "2021-01-02", Version = "1" }));
                // This second record leaves Datum and Version unset. It gives Select__All a second
                // row and lets delete by IDX be tested apart from delete by computer index.
                Assert.True(Tabelle_INV_Computer.Insert(db.Command, new Tabelle_INV_Computer.TypDS { IDX_Computer = 9, Guid = 1 }));
                // The stored IDX values are 1 and 2, so the true result for 5 shows that Check_Idx
                // matches on IDX_Computer. No row has computer 6, so that check returns false.
                Assert.True(Tabelle_INV_Computer.Check_Idx(db.Command, 5));
                Assert.False(Tabelle_INV_Computer.Check_Idx(db.Command, 6));

                Tabelle_INV_Computer.TypDS ds = new Tabelle_INV_Computer.TypDS { IDX_Computer = 5 };
                // Only IDX_Computer is set before the lookup. The call fills the remaining fields,
                // including IDX, through the ref parameter.
                Assert.True(Tabelle_INV_Computer.Select_IdxComputer(db.Command, ref ds));
                Assert.Equal(4000000000u, ds.Guid);
                ds.Version = "2";
                Assert.True(Tabelle_INV_Computer.Update(db.Command, ds));

                List<Tabelle_INV_Computer.TypDS> list = new List<Tabelle_INV_Computer.TypDS>();
                Assert.True(Tabelle_INV_Computer.Select__All(db.Connection, ref list));
                // Computer 5 got IDX 1 and computer 9 got IDX 2. So list[0] is the record whose
                // Version was just changed to "2", and list[1] is the second record.
                Assert.Equal(new[] { 1, 2 }, list.ConvertAll(e => e.IDX).ToArray());
                Assert.Equal("2", list[0].Version);

                // Deleting by IDX removes computer 9's row, and deleting by computer index removes
                // computer 5's row. After both calls, neither Check_Idx finds anything.
                Assert.True(Tabelle_INV_Computer.Delete(db.Command, list[1].IDX));
                Assert.True(Tabelle_INV_Computer.Delete_IdxComputer(db.Command, 5));
                Assert.False(Tabelle_INV_Computer.Check_Idx(db.Command, 5));
                Assert.False(Tabelle_INV_Computer.Check_Idx(db.Command, 9));
            }
        }

        [Fact]
        public void Software_InsertedOnce_AndListedInView()
        {
            using (TestDb db = Setup())
            {
                Assert.True(Tabelle_INV_SW_Produkte.Create(db.Command));
                Assert.True(Tabelle_INV_SW_Computer.Create(db.Command));
                Assert.True(Tabelle_INV_SW_SystemUpdates.Create(db.Command));
                // The three tables are created before the view.
                Assert.True(View_INV_SW.Create(db.Command));
                // A second Create of the same view is expected to return false.
                Assert.False(View_INV_SW.Create(db.Command));

                Tabelle_INV_SW_Produkte.TypDS produkt = new Tabelle_INV_SW_Produkte.TypDS { Name = "7-Zip", Version = "19.00" };
                Assert.True(Tabelle_INV_SW_Produkte.Insert(db.Command, produkt));
                // Inserting the same name and version again still returns true, but Select_All
                // finds only two products. That count is the one stored row for this pair plus the
                // 22.01 row.
                Assert.True(Tabelle_INV_SW_Produkte.Insert(db.Command, produkt));
                Assert.True(Tabelle_INV_SW_Produkte.Insert(db.Command, new Tabelle_INV_SW_Produkte.TypDS { Name = "7-Zip", Version = "22.01" }));
                List<Tabelle_INV_SW_Produkte.TypDS> produkte = new List<Tabelle_INV_SW_Produkte.TypDS>();
                Assert.True(Tabelle_INV_SW_Produkte.Select_All(db.Connection, ref produkte));
                Assert.Equal(2, produkte.Count);
                // Select_NameVersion fills produkt.IDX from the stored row, and the installation
                // record below references that IDX.
                Assert.True(Tabelle_INV_SW_Produkte.Select_NameVersion(db.Command, ref produkt));

                Tabelle_INV_SW_Computer.TypDS sw = new Tabelle_INV_SW_Computer.TypDS { IDX_Computer = 1, IDX_Software = produkt.IDX, InstallData = "2021-03-04" };
                Assert.True(Tabelle_INV_SW_Computer.Insert(db.Command, sw));
                // The duplicate installation insert also returns true, yet Select_IdxSoftware
                // finds a single row.
                Assert.True(Tabelle_INV_SW_Computer.Insert(db.Command, sw));
                List<Tabelle_INV_SW_Computer.TypDS> swList = new List<Tabelle_INV_SW_Computer.TypDS>();
                Assert.True(Tabelle_INV_SW_Computer.Select_IdxSoftware(db.Connection, produkt.IDX, ref swList));
                Assert.Single(swList);

                List<View_INV_SW.TypDS> view = new List<View_INV_SW.TypDS>();
                Assert.True(View_INV_SW.Select__All(db.Connection, ref view));
                // The view returns one row, for the single installation. The 22.01 product has no
                // installation and is absent.
                View_INV_SW.TypDS row = Assert.Single(view);
                // Group 3 comes from the global computer added in Setup.
                Assert.Equal(3, row.IDX_Gruppe);
                Assert.Equal("7-Zip", row.Name);
                Assert.Equal("19.00", row.Version);
                Assert.Equal("2021-03-04", row.InstalDate);

                Tabelle_INV_SW_SystemUpdates.TypDS kb = new Tabelle_INV_SW_SystemUpdates.TypDS { IDX_Computer = 1, Update = "KB123" };
                Assert.True(Tabelle_INV_SW_SystemUpdates.Insert(db.Command, kb));
                // System updates follow the same rule: a repeated insert returns true and leaves
                // one row for computer 1.
                Assert.True(Tabelle_INV_SW_SystemUpdates.Insert(db.Command, kb));
                List<Tabelle_INV_SW_SystemUpdates.TypDS> updates = new List<Tabelle_INV_SW_SystemUpdates.TypDS>();
                Assert.True(Tabelle_INV_SW_SystemUpdates.Select_IdxComputer(db.Connection, 1, ref updates));
                Assert.Equal("KB123", Assert.Single(updates).Update);

                // After computer 1's installations and updates are removed, the view is empty.
                // Select_Update for the same record then returns false.
                Assert.True(Tabelle_INV_SW_Computer.Delete_IdxComputer(db.Command, 1));
                Assert.True(Tabelle_INV_SW_SystemUpdates.Delete_Computer(db.Command, 1));
                view.Clear();
                Assert.True(View_INV_SW.Select__All(db.Connection, ref view));
                Assert.Empty(view);
                Assert.False(Tabelle_INV_SW_SystemUpdates.Select_Update(db.Command, ref kb));
            }
        }

        [Fact]
        public void Hardware_PropertiesOfDevices_InView()
        {
            using (TestDb db = Setup())
            {
                Assert.True(Tabelle_INV_HW_Geräte.Create(db.Command));
                Assert.True(Tabelle_INV_HW_Eigenschaften.Create(db.Command));
                Assert.True(Tabelle_INV_HW_Computer.Create(db.Command));
                // The device and property tables are created before the view that reads them
                // together.
                Assert.True(View_INV_HW_Computer_Eigenschaften.Create(db.Command));

                Tabelle_INV_HW_Geräte.TypDS gerät = new Tabelle_INV_HW_Geräte.TypDS { Gerät = "Festplatte" };
                Assert.True(Tabelle_INV_HW_Geräte.Insert(db.Command, gerät));
                // The repeated device insert leaves one row, which gets IDX 1.
                Assert.True(Tabelle_INV_HW_Geräte.Insert(db.Command, gerät));
                Assert.True(Tabelle_INV_HW_Geräte.Select_Name(db.Command, ref gerät));
                Assert.Equal(1, gerät.IDX);

                Tabelle_INV_HW_Eigenschaften.TypDS groesse = new Tabelle_INV_HW_Eigenschaften.TypDS { Key = "Size", Anzeige = "Größe", Value = "500 GB" };
                Assert.True(Tabelle_INV_HW_Eigenschaften.Insert(db.Command, groesse));
                Assert.True(Tabelle_INV_HW_Eigenschaften.Insert(db.Command, groesse));
                // The two identical 500 GB inserts keep one row. The 1 TB value becomes a second
                // row, and the second hardware record refers to it directly as index 2.
                Assert.True(Tabelle_INV_HW_Eigenschaften.Insert(db.Command, new Tabelle_INV_HW_Eigenschaften.TypDS { Key = "Size", Anzeige = "Größe", Value = "1 TB" }));
                // Select_Value finds the 500 GB row by key, label and value and fills groesse.IDX.
                Assert.True(Tabelle_INV_HW_Eigenschaften.Select_Value(db.Command, ref groesse));

                Assert.True(Tabelle_INV_HW_Computer.Insert(db.Command, new Tabelle_INV_HW_Computer.TypDS { IDX_Computer = 1, IDX_Produkt = gerät.IDX, Nummer = 0, IDX_Eigenschaft = groesse.IDX }));
                // Both rows belong to computer 1 and the same device. They differ only in Nummer
                // (0 and 1) and in the property they point to.
                Assert.True(Tabelle_INV_HW_Computer.Insert(db.Command, new Tabelle_INV_HW_Computer.TypDS { IDX_Computer = 1, IDX_Produkt = gerät.IDX, Nummer = 1, IDX_Eigenschaft = 2 }));
                List<Tabelle_INV_HW_Computer.TypDS> hw = new List<Tabelle_INV_HW_Computer.TypDS>();
                // Selecting computer 1, the device and Nummer 1 returns only the second row, whose
                // property index is 2.
                Assert.True(Tabelle_INV_HW_Computer.Select(db.Connection, 1, gerät.IDX, 1, ref hw));
                Assert.Equal(2, Assert.Single(hw).IDX_Eigenschaft);

                List<View_INV_HW_Computer_Eigenschaften.TypDS> view = new List<View_INV_HW_Computer_Eigenschaften.TypDS>();
                // Filtering by device name and property key returns both numbered rows, and each
                // carries group 3 from the global computer.
                Assert.True(View_INV_HW_Computer_Eigenschaften.Select(db.Connection, 1, "Festplatte", "Size", ref view));
                Assert.Equal(2, view.Count);
                Assert.All(view, v => Assert.Equal(3, v.IDX_Gruppe));
                view.Clear();
                // This overload filters by Nummer instead of key. Nummer 1 maps to the 1 TB value.
                Assert.True(View_INV_HW_Computer_Eigenschaften.Select(db.Connection, 1, "Festplatte", 1, ref view));
                Assert.Equal("1 TB", Assert.Single(view).Value);

                int max = -1;
                // Select_MaxNummer returns the highest Nummer for computer 1 and the given device
                // name, which is 1 here.
                Assert.True(View_INV_HW_Computer_Eigenschaften.Select_MaxNummer(db.Command, 1, "Festplatte", ref max));
                Assert.Equal(1, max);
                max = -1;
                // No rows exist for this device name, so the call returns false and leaves max at
                // -1. Callers must check the return value before using max.
                Assert.False(View_INV_HW_Computer_Eigenschaften.Select_MaxNummer(db.Command, 1, "Grafik", ref max));
                Assert.Equal(-1, max);

                View_INV_HW_Computer_Eigenschaften.TypDS ds = new View_INV_HW_Computer_Eigenschaften.TypDS();
                // The single-record overload matches computer, device name, Nummer 0 and key. It
                // returns the label and value of the first row.
                Assert.True(View_INV_HW_Computer_Eigenschaften.Select(db.Command, 1, "Festplatte", 0, "Size", ref ds));
                Assert.Equal("Größe", ds.Anzeige);
                Assert.Equal("500 GB", ds.Value);

                List<int> computer = new List<int>();
                // Computer 1 has two rows in the view but is listed once.
                Assert.True(View_INV_HW_Computer_Eigenschaften.Select_IdxComputer(db.Connection, ref computer));
                Assert.Equal(1, Assert.Single(computer));
                // Removing computer 1's hardware rows leaves the unfiltered view empty.
                Assert.True(Tabelle_INV_HW_Computer.Delete_IdxComputer(db.Command, 1));
                view.Clear();
                Assert.True(View_INV_HW_Computer_Eigenschaften.Select(db.Connection, ref view));
                Assert.Empty(view);
            }
        }
    }
}
