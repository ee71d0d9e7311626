/*
 * Tests role records, selection records keyed by IDX_ZuGruppe and IDX_RollePaket with a Soll flag,
 * and two role views, each on a fresh TestDb. A lookup that finds nothing must return false and
 * leave the passed record unchanged. The view tests check that Create fails on an existing view,
 * that Drop can be repeated and that Create works again after Drop.
 */
using System.Data;
using SQL_Library;
using Xunit;

namespace Tests.SQL_Library
{
    /// <summary>Roles, role selections and the two role views.</summary>
    public class RolleTest
    {
        [Fact]
        public void Rolle_InsertSelectUpdateDelete()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Rolle.Create(db.Command));
                Assert.True(Tabelle_Rolle.Insert(db.Command, new Typ.TabelleRolle { Name = "Verwaltung", Beschreibung = "alt" }));
                Assert.True(Tabelle_Rolle.Insert(db.Command, new Typ.TabelleRolle { Name = "Labor" }));
                Typ.TabelleRolle rolle = new Typ.TabelleRolle { Name = "Verwaltung" };
                // Select_Name fills IDX, which Update and the later delete by IDX rely on.
                Assert.True(Tabelle_Rolle.Select_Name(db.Command, ref rolle));
                rolle.Beschreibung = "neu";
                Assert.True(Tabelle_Rolle.Update(db.Command, rolle));

                DataTable dt = null;
                Assert.True(Tabelle_Rolle.SelectAll(db.Connection, ref dt));
                // Labor comes back first although it was inserted second, so SelectAll does not
                // return rows in insertion order.
                Assert.Equal("Labor", dt.Rows[0][Const.rolleFN.NAME]);
                Assert.Equal("neu", dt.Rows[1][Const.rolleFN.BESCHREIBUNG]);

                Assert.True(Tabelle_Rolle.Delete(db.Command, "Labor"));
                // A role can be deleted by name or by IDX, and after both calls the table is
                // empty.
                Assert.True(Tabelle_Rolle.Delete(db.Command, rolle.IDX));
                Assert.True(Tabelle_Rolle.SelectAll(db.Connection, ref dt));
                Assert.Equal(0, dt.Rows.Count);
            }
        }

        [Fact]
        public void Rolle_SelectOfMissingName_ReturnsFalse_AndKeepsRecord()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Rolle.Create(db.Command));
                Assert.True(Tabelle_Rolle_Auswahl.Create(db.Command));
                Typ.TabelleRolle rolle = new Typ.TabelleRolle { IDX = 4, Name = "Fehlt", Beschreibung = "bleibt" };
                Assert.False(Tabelle_Rolle.Select_Name(db.Command, ref rolle));
                Assert.Equal(4, rolle.IDX);
                Assert.Equal("bleibt", rolle.Beschreibung);

                Typ.TabelleRolleAuswahl auswahl = new Typ.TabelleRolleAuswahl { IDX = 6, IDX_ZuGruppe = 1, IDX_RollePaket = 2, Soll = true };
                // The missing role and the missing selection both return false and keep IDX,
                // Beschreibung and Soll as the caller set them.
                Assert.False(Tabelle_Rolle_Auswahl.Select_IdxZuGruppeRollePaket(db.Command, ref auswahl));
                Assert.Equal(6, auswahl.IDX);
                Assert.True(auswahl.Soll);
            }
        }

        [Fact]
        public void Auswahl_InsertSelectUpdateDelete()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Rolle_Auswahl.Create(db.Command));
                Assert.True(Tabelle_Rolle_Auswahl.Insert(db.Command, new Typ.TabelleRolleAuswahl { IDX_ZuGruppe = 1, IDX_RollePaket = 2, Soll = true }));
                Assert.True(Tabelle_Rolle_Auswahl.Insert(db.Command, new Typ.TabelleRolleAuswahl { IDX_ZuGruppe = 3, IDX_RollePaket = 2 }));
                Assert.True(Tabelle_Rolle_Auswahl.Insert(db.Command, new Typ.TabelleRolleAuswahl { IDX_ZuGruppe = 3, IDX_RollePaket = 4 }));

                Typ.TabelleRolleAuswahl ds = new Typ.TabelleRolleAuswahl { IDX_ZuGruppe = 1, IDX_RollePaket = 2 };
                Assert.True(Tabelle_Rolle_Auswahl.Select_IdxZuGruppeRollePaket(db.Command, ref ds));
                Assert.True(ds.Soll);
                ds.Soll = false;
                Assert.True(Tabelle_Rolle_Auswahl.Update(db.Command, ds));

                DataTable dt = null;
                // Passing 2 returns the rows whose IDX_RollePaket is 2, for groups 1 and 3. Soll
                // reads back as 0 for both, including the row just updated.
                Assert.True(Tabelle_Rolle_Auswahl.Select(db.Command, ref dt, 2));
                Assert.Equal(2, dt.Rows.Count);
                Assert.All(dt.Rows.Cast(), r => Assert.Equal(0, System.Convert.ToInt32(r[Const.rolleAuswahlFN.SOLL])));
                // Inserting a row taken from the table adds a copy as a new record. The final
                // check shows this copy is group 1's.
                Assert.True(Tabelle_Rolle_Auswahl.Insert(db.Command, dt.Rows[0]));

                Assert.True(Tabelle_Rolle_Auswahl.Delete_IdxRollePaket(db.Command, 4));
                Assert.True(Tabelle_Rolle_Auswahl.Delete_IdxZuGruppe(db.Command, 3));
                Assert.True(Tabelle_Rolle_Auswahl.Delete_Idx(db.Command, ds.IDX));
                Assert.True(Tabelle_Rolle_Auswahl.SelectAll(db.Connection, ref dt));
                // Deleting package 4, group 3 and the original selection leaves only the copy, for
                // group 1.
                Assert.Equal(1, System.Convert.ToInt32(Assert.Single(dt.Rows.Cast())[Const.rolleAuswahlFN.IDX_ZUGRUPPE]));
            }
        }

        [Fact]
        public void RolePackageInstallView_ListsPlannedMode2Jobs()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Auftrag.Create(db.Command));
                Assert.True(View_Rolle_Paket_Install.Create(db.Command));
                Assert.False(View_Rolle_Paket_Install.Create(db.Command));
                string t = Const.TabelleSql.QUATEREX_AUFTRAG;
                // Of the five orders, only rows with PLANUNG_SOLL 1 and MODE 2 count, and the two
                // identical Alpha rows collapse into one. The view therefore lists Alpha then
                // Zeta, sorted by package name.
                db.Exec($@"INSERT INTO {t} ({Const.auftragFN.IDX_PAKET},{Const.auftragFN.PAKETNAME},{Const.auftragFN.PLANUNG_SOLL},{Const.auftragFN.MODE})
                           VALUES (1,'Zeta',1,2),(2,'Alpha',1,2),(2,'Alpha',1,2),(3,'Ohne',0,2),(4,'Mode1',1,1)");
                DataTable dt = null;
                Assert.True(View_Rolle_Paket_Install.SelectAll(db.Connection, ref dt));
                Assert.Equal(2, dt.Rows.Count);
                Assert.Equal("Alpha", dt.Rows[0][Const.auftragFN.PAKETNAME]);
                Assert.Equal("Zeta", dt.Rows[1][Const.auftragFN.PAKETNAME]);
            }
        }

        [Fact]
        public void RoleComputerPackageView_DropAndCreateAgain()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(View_Rolle_Computer_Paket.Create(db.Command));
                Assert.False(View_Rolle_Computer_Paket.Create(db.Command));
                Assert.True(View_Rolle_Computer_Paket.Drop(db.Command));
                // Drop returns true even when the view is already gone, so Create can always
                // follow a Drop.
                Assert.True(View_Rolle_Computer_Paket.Drop(db.Command));
                Assert.True(View_Rolle_Computer_Paket.Create(db.Command));
            }
        }
    }
}
