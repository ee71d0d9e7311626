/*
 * Drives the settings window against an INI written into the temp folder. The constructor writes
 * known FTP values and loads them with tools.inilesen. Each test edits the window's controls, puts
 * a key into ti.settings.key and calls the key handler. Enter must save every value so that a
 * fresh inilesen reads it back. Escape must hide the window and leave the INI file byte for byte
 * as before.
 */
using System.IO;
using System.Windows.Forms;
using FluentFTP;
using SYVOVEL;
using SYVOVEL.Hauptfenster.Subfenster;
using Xunit;

namespace Tests.SYVOVEL_Dialoge
{
    public class EinstellungenTest : DialogUmgebung
    {
        public EinstellungenTest()
        {
            // The password has no control in the window, so it can later show that saving keeps
            // keys the form does not edit.
            File.WriteAllText(Pfad("QUATEREX.ini"),
                "[FTP]\nDefault_User=kunde\nDefault_PW=geheim\nFTP_Server=127.0.0.1\nFTP_Port=21\n" +
                "FTP_DB_Filepath=Katalog/pakete.db\nTestPath1=test1.txt\nTestPath2=test2.txt\n" +
                "UseProxy=False\nlocal_dl=False\nauto_update=True\nFTP_CON_TYP=Passive\n");
            // inilesen returning true means the file was read; the window's starting values
            // checked at 188 and 189 match this content.
            Assert.True(tools.inilesen());
        }

        [Fact]
        public void Enter_SpeichertFensterwerte_DieInilesenZuruecklaedt()
        {
            using (var fenster = new GUI_EinstellungenFenster())
            {
                fenster.Show();
                Assert.Equal("127.0.0.1", fenster.textBox_Server.Text);
                Assert.Equal("Passive", fenster.comboBox_ConTyp.SelectedItem);
                fenster.textBox_Server.Text = "localhost";
                fenster.textBox_Port.Text = "2121";
                fenster.textBox_DB.Text = "Neu/katalog.db";
                fenster.textBox_Test1.Text = "neu1.txt";
                fenster.textBox_Test2.Text = "neu2.txt";
                fenster.checkBox_Proxy.Checked = true;
                fenster.comboBox_ConTyp.SelectedItem = "Extended-Passive";
                fenster.checkBox_LocalDL.Checked = true;
                fenster.checkBox_MultiDL.Checked = true;
                fenster.checkBox_AutoUpdate.Checked = false;
                fenster.comboBox_SortierWert.SelectedItem = "Hersteller";
                fenster.comboBox_SortierRichtung.SelectedItem = "absteigend";

                // The handler reads the key from the static ti.settings.key, not from an event
                // argument, so the key is set before the call.
                ti.settings.key = new KeyEventArgs(Keys.Enter);
                new GUI_EinstellungenFenster_Code().FensterEinstellungen_KeyDown(new ti.settings(), fenster);

                // The hidden window is how the test sees that Enter was handled.
                Assert.False(fenster.Visible);
            }
            // These fields are cleared before reloading, which proves the values come from the
            // file and not from memory the window left behind.
            ti.settings.FTP_Server = ti.settings.FTP_DB_Filepath = ti.settings.TestPath1 = null;
            Assert.True(tools.inilesen());

            Assert.Equal("localhost", ti.settings.FTP_Server);
            Assert.Equal("2121", ti.settings.FTP_Port);
            Assert.Equal("Neu/katalog.db", ti.settings.FTP_DB_Filepath);
            Assert.Equal("neu1.txt", ti.settings.TestPath1);
            Assert.Equal("neu2.txt", ti.settings.TestPath2);
            Assert.True(ti.settings.Proxy);
            // "Extended-Passive" chosen in the combo box is read back as FluentFTP's EPSV mode.
            Assert.Equal(FtpDataConnectionType.EPSV, ti.settings.FTP_CON_TYP);
            Assert.True(ti.settings.local_dl);
            Assert.False(ti.settings.auto_update);
            // MULTIDL and the two sort keys have no ti.settings field checked here, so they are
            // read straight from the file.
            Assert.Equal("True", ti.settings.INI.IniReadValue("FTP", "MULTIDL", ""));
            Assert.Equal("Hersteller", ti.settings.INI.IniReadValue("FTP", "SortierWert", ""));
            Assert.Equal("absteigend", ti.settings.INI.IniReadValue("FTP", "SortierRichtung", ""));
            // The password, which the window never shows, survives the save unchanged.
            Assert.Equal("geheim", ti.settings.Default_PW);
        }

        [Fact]
        public void Escape_SchliesstOhneZuSpeichern()
        {
            // The whole text is compared afterwards, so any write fails the test, even one of
            // unchanged values.
            string vorher = File.ReadAllText(Pfad("QUATEREX.ini"));
            using (var fenster = new GUI_EinstellungenFenster())
            {
                fenster.Show();
                fenster.textBox_Server.Text = "anders.example";
                fenster.checkBox_MultiDL.Checked = true;

                ti.settings.key = new KeyEventArgs(Keys.Escape);
                new GUI_EinstellungenFenster_Code().FensterEinstellungen_KeyDown(new ti.settings(), fenster);

                Assert.False(fenster.Visible);
            }
            // The loaded server value stays in ti.settings although the text box was changed.
            Assert.Equal("127.0.0.1", ti.settings.FTP_Server);
            Assert.Equal(vorher, File.ReadAllText(Pfad("QUATEREX.ini")));
        }
    }
}
