/*
 * Tests the global settings table and the logon, password and share tables, each on a fresh
 * TestDb. Each test writes records through the library's Insert, reads them back into new ref
 * structures and checks which fields survive the round trip. Select methods return false when no
 * row matches. The settings tests also show that options set from Const constants are read back as
 * their text, and that an unchanged select-then-update keeps stored fields.
 */
using SQL_Library;
using Xunit;

namespace Tests.SQL_Library
{
    /// <summary>Global settings and the credential tables.</summary>
    public class GlobalTest
    {
        [Fact]
        public void Global_InsertSelectUpdate()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Global_QUATEREX.Create(db.Command));
                // The global table check is expected to succeed right after Create.
                Assert.True(Tabelle_Version.Check_TabelleQuaterexGlobal(db.Command));
                Typ.TabelleGlobal ds = new Typ.TabelleGlobal { IDX = 1, TimeoutConnect = "30", BackupDirectory = "/tmp/backup", PasswordVisible = true };
                // QuaterexShare and Optionen are nested parts of the record and are set field by
                // field. MTsperren is left unset and reads back false.
                ds.QuaterexShare.IDX = 2;
                ds.Optionen.PCWeinschalten = true;
                ds.Optionen.InstallSofort = true;
                // The day and abort-time constants are read back as the texts Montag and 1h, as
                // the assertions below expect.
                ds.Optionen.InstallTag = Const.InstallTag.MO;
                ds.Optionen.AbbruchZeit = Const.OptionDefault.ABBRUCH_ZEIT;
                Assert.True(Tabelle_Global_QUATEREX.Insert(db.Command, ds));

                Typ.TabelleGlobal read = new Typ.TabelleGlobal { IDX = 1 };
                Assert.True(Tabelle_Global_QUATEREX.Select(db.Command, ref read));
                Assert.Equal(2, read.QuaterexShare.IDX);
                Assert.Equal("30", read.TimeoutConnect);
                Assert.True(read.Optionen.PCWeinschalten);
                Assert.False(read.Optionen.MTsperren);
                Assert.True(read.Optionen.InstallSofort);
                Assert.Equal("Montag", read.Optionen.InstallTag);
                Assert.Equal("1h", read.Optionen.AbbruchZeit);
                Assert.True(read.PasswordVisible);

                // Update rewrites the options. A fresh select shows the new day text and
                // InstallSofort false.
                read.Optionen.InstallTag = Const.InstallTag.WE;
                read.Optionen.InstallSofort = false;
                Assert.True(Tabelle_Global_QUATEREX.Update(db.Command, read));
                Typ.TabelleGlobal again = new Typ.TabelleGlobal { IDX = 1 };
                Assert.True(Tabelle_Global_QUATEREX.Select(db.Command, ref again));
                Assert.Equal("Wochenende", again.Optionen.InstallTag);
                Assert.False(again.Optionen.InstallSofort);

                Typ.TabelleGlobal missing = new Typ.TabelleGlobal { IDX = 2 };
                // No row has IDX 2, so Select returns false.
                Assert.False(Tabelle_Global_QUATEREX.Select(db.Command, ref missing));
            }
        }

        [Fact]
        public void Global_SelectThenUpdate_KeepsGuidAndInstallMin()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Global_QUATEREX.Create(db.Command));
                // Only Guid and InstallTime_Min are set. Selecting the record and updating it
                // unchanged must keep both values.
                Assert.True(Tabelle_Global_QUATEREX.Insert(db.Command, new Typ.TabelleGlobal { IDX = 1, Guid = 42, InstallTime_Min = "15" }));
                Typ.TabelleGlobal read = new Typ.TabelleGlobal { IDX = 1 };
                Assert.True(Tabelle_Global_QUATEREX.Select(db.Command, ref read));
                Assert.True(Tabelle_Global_QUATEREX.Update(db.Command, read));
                Typ.TabelleGlobal again = new Typ.TabelleGlobal { IDX = 1 };
                Assert.True(Tabelle_Global_QUATEREX.Select(db.Command, ref again));
                Assert.Equal(42, again.Guid);
                Assert.Equal("15", again.InstallTime_Min);
            }
        }

        [Fact]
        public void Logon_Row0_InsertAndSelect()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Logon_Global.Create(db.Command));
                // Create succeeds when called twice. Afterwards a row with IDX 0 and an empty User
                // already exists, found before any insert.
                Assert.True(Tabelle_Logon_Global.Create(db.Command));
                Typ.TabelleLogon leer = new Typ.TabelleLogon { IDX = 0 };
                Assert.True(Tabelle_Logon_Global.Select_Idx(db.Command, ref leer));
                Assert.Equal("", leer.User);

                // The first inserted logon gets IDX 1. Select_Name matches user, password and
                // domain together, so changing only the password finds nothing.
                Assert.True(Tabelle_Logon_Global.Insert(db.Command, new Typ.TabelleLogon { User = "admin", Password = "geheim", Domain = "SCHULE" }));
                Typ.TabelleLogon ds = new Typ.TabelleLogon { User = "admin", Password = "geheim", Domain = "SCHULE" };
                Assert.True(Tabelle_Logon_Global.Select_Name(db.Command, ref ds));
                Assert.Equal(1, ds.IDX);
                ds.Password = "falsch";
                Assert.False(Tabelle_Logon_Global.Select_Name(db.Command, ref ds));
            }
        }

        [Fact]
        public void PcwPw_PasswordsAreUnique()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_PcwPw_Global.Create(db.Command));
                // Passwords are unique: inserting the same text again fails, and so does a null
                // password.
                Assert.True(Tabelle_PcwPw_Global.Insert(db.Command, new Typ.TabelleKennwort { Password = "Wächter" }));
                Assert.False(Tabelle_PcwPw_Global.Insert(db.Command, new Typ.TabelleKennwort { Password = "Wächter" }));
                Assert.False(Tabelle_PcwPw_Global.Insert(db.Command, new Typ.TabelleKennwort { Password = null }));

                Typ.TabelleKennwort ds = new Typ.TabelleKennwort { Password = "Wächter" };
                Assert.True(Tabelle_PcwPw_Global.Select_Name(db.Command, ref ds));
                Typ.TabelleKennwort byIdx = new Typ.TabelleKennwort { IDX = ds.IDX };
                Assert.True(Tabelle_PcwPw_Global.Select_Idx(db.Command, ref byIdx));
                Assert.Equal("Wächter", byIdx.Password);
                // The password lookup is case-sensitive, so a variant differing only in case is
                // not found.
                ds = new Typ.TabelleKennwort { Password = "wächter" };
                Assert.False(Tabelle_PcwPw_Global.Select_Name(db.Command, ref ds));
            }
        }

        [Fact]
        public void Share_InsertSelectUpdateDelete()
        {
            using (TestDb db = new TestDb())
            {
                Assert.True(Tabelle_Share_Global.Create(db.Command));
                // The share name is a UNC path written with escaped backslashes.
                Typ.TabelleShare share = new Typ.TabelleShare { Name = "\\\\server\\pakete", Pakete = "Tools", User = "u", Password = "p" };
                Assert.True(Tabelle_Share_Global.Insert(db.Command, share));

                // The name lookup ignores case, so a different capitalisation of the path finds
                // the share.
                Typ.TabelleShare byName = new Typ.TabelleShare { Name = "\\\\SERVER\\Pakete" };
                Assert.True(Tabelle_Share_Global.Select_Name(db.Command, ref byName));
                Assert.Equal("Tools", byName.Pakete);

                // Select matches the whole record. Name and package text that differ only in case
                // still match, but a password differing only in case does not.
                Typ.TabelleShare same = new Typ.TabelleShare { Name = "\\\\Server\\PAKETE", Pakete = "tools", User = "u", Password = "p" };
                Assert.True(Tabelle_Share_Global.Select(db.Command, ref same));
                same.Password = "P";
                Assert.False(Tabelle_Share_Global.Select(db.Command, ref same));

                byName.User = "neu";
                Assert.True(Tabelle_Share_Global.Update(db.Command, byName));
                Typ.TabelleShare byIdx = new Typ.TabelleShare { IDX = byName.IDX };
                Assert.True(Tabelle_Share_Global.Select_Idx(db.Command, ref byIdx));
                Assert.Equal("neu", byIdx.User);

                // Insert_Idx keeps the given IDX, so reusing the existing index fails and IDX 10
                // succeeds. Deleting the first share then leaves only share 10.
                Assert.False(Tabelle_Share_Global.Insert_Idx(db.Command, byIdx));
                byIdx.IDX = 10;
                Assert.True(Tabelle_Share_Global.Insert_Idx(db.Command, byIdx));
                Assert.True(Tabelle_Share_Global.Delete(db.Command, byName.IDX));
                Assert.False(Tabelle_Share_Global.Select_Idx(db.Command, ref byName));
                byIdx = new Typ.TabelleShare { IDX = 10 };
                Assert.True(Tabelle_Share_Global.Select_Idx(db.Command, ref byIdx));
            }
        }
    }
}
