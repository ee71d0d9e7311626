/*******************************************************************************************************************************************
/* FTP.cs - SYVOVEL 
/* Steuerungsdatei für das FTP-Modul gehört in den Lösungsordner 
/* Erstellt am 03.12.2021
/*
/* am 07.01.2022 nach DranoDor_Types geändert
/* am 03.08.22 readme in HTML
/*******************************************************************************************************************************************
/*** Release Changes ***
/*** Date ***|******** Tasks (Kurzform) ***
v1.4.19.0 | 16-08-2023 | IMP211951 DBMigration installiert irgendwie nicht
v1.4.18.0 | 07-08-2023 | eigene Anzeige in QUATEREX-FTP entfernt und DRANODOR-Splash benutzt 
v1.4.17.0 | 05-07-2023 | dlPath erlauben ohne "\" am Ende
v1.4.16.0 | 30-05-2023 | Messagebox entfernt bei Launch des Programms. Splashscreen beim Loading. Installer an DRANODOR-Update-Tool angepasst.
v1.4.15.0 | 30-05-2023 | Update Tool wird nicht richtig aktualisiert und installiert. Muss per Hand gemacht werden. Gehört die Prüfung zu einem Bestimmten Verzeichnis oder wann Installiert die Anwendung
v1.4.12.0 | 23-09-2022 | shortened the Codelength of FTP_DOWN_QUEUE_open_Arbeitsliste
v1.4.11.0 | 21-09-2022 | Ausgabe für TimeRemaining wegen Codingbenutzerfreundlichkeit einschränken
v1.4.9.4.4 | 20-09-2022 | Etwas Sicherheit hergestellt, dass das Programm nicht ohne Parameteratzung laufen und dann die Download-Tabelle löschen kann
v1.4.9.4.3 | 20-09-2022 | FEHLER StringExtensions existierte nicht, da ixrora outdated Version obsolte codezeile entfern
v1.4.9.4.2 | 20-09-2022 | fehlende Datei bei einigen Releases
v1.4.9.4.1 | 20-09-2022 | Buildblock Fixed!!
v1.4.9.4 | 20-09-2022 | Nachricht: Ein neues Versionsupdate ixrora verfügbar!
v1.4.9.3 | 19-09-2022 | Entfererung des Startfenster GUI2_Haupt.cs
v1.4.9.2 | 09-09-2022 | The domain/login combination that you entered did not work.
v1.4.9.1 | 15-09-2022 | FTP Einstellungen konnten nicht gespeichert werden durch eine fehlende DLL
v1.4.9.0 | 15-09-2022 | Church Classes nicht Gelöscht ---> eigene Backup Klasse
v1.4.8.0 | 24-08-2022 | Abbruch/Reaktivierung/Restart individueller Downloads
v1.4.7.0 | 29-08-2022 | program ixrora gecrashed nach kurzzeitgem Internetausfall ELV-Integration
v1.4.6.0 | 02.08.2022 | program ixrora gecrashed nach kurzzeitgem Internetausfall
v1.4.5.0 | 27.07.2022 | Ixrora-Zeiten
v1.4.4.0 | 26.07.2022 | DRANODOR_ADD_ERROR_Message hat ein Rechtschreibfehler, der System crash herbeiführen kann
v1.4.3.0 | 26.07.2022 | AutoUpdate Config file nicht konfigurierbar // AUTOUPDATE CODE SEITENEFFEKTE ENTFERNT //prevent Source not found Event ID 3
v1.4.2.0 | 30.06.2022 | Ini-Einstellungen vom Explorer
v1.4.1.5 | 30.06.2022 | Fehler in Installation
v1.4.1.4 | 21.06.2022 | Connectionit Code überarbeitet
v1.4.1.3 | 21.06.2022 | Connection Pool und Reconnection Design
v1.4.1.2 | 20.06.2022 | Verschiedenes "NullReferenceException" behoben
v1.4.1.1 | 17.06.2022 | Installer überarbeitet
v1.4.1.0 | 15.06.2022 | Automatisches Update
v1.4.0.1 | 15.06.2022 | Dateiname verbessert bei Connectionit ?
v1.4.0.0 | 15.06.2022 | Resiliency Problem bei der Verbindung. Kunden Adressen ändern Challange bei Kunde
v1.3.5.9 | 14.05.2022 | Fehler beim Update durch neue LIBS DRANODOR-Splash ixrora noch nicht gesetzt
v1.3.5.8 | 13.05.2022 | Bugs FTP Cancel resetted den Download Vorgang
v1.3.5.7 | 13.05.2022 | Version die Reconnection versucht wenn FTP app nicht mehr auf den FTPServer zugreifen kann
v1.3.5.6 | 09.05.2022 | v1.3.5.5 + Downgrade .NET FXW 4.6.1 -> 4.5
v1.3.5.5 | 27.04.2022 | Datenbank zu Release 14 (v1.72) updaten nach Absprache mit Kunden (v1.7.2 QUATEREX-Update + v1.3.1 QUATEREX-Plugin + QUATEREX-ConversionUtility + QUATEREX-Konfiguration)
v1.3.5.4 | 22.04.2022 | Header GUI Design fix
v1.3.5.3 | 21.04.2022 | Reparatur der Documentationlinks
v1.3.5.2 | 21.04.2022 | Versionsanzeige (MAJOR, MINOR, BREAK) im Lösungsordner v1.3.5.0 aus Kostengründen nicht mehr supportet wegen config file fehler!!! v1.3.5.2 fix das Problem
v1.3.5.1 | 21.04.2022 | Fehler in Main-Funktion
v1.3.5.0 | 20.04.2022 |Dark-Theme für QUATEREX-FTP. + Loading Symbol (nachdreschen) + neue .NET-Version 4.6.1
v1.3.4.0 | 08.04.2022 | + Backup 3.1 habe den Bug gefunden!!! Force-Clean-Installation 31.01.2022
v1.3.3.0 | 08.04.2022 | Backup 3.3 --- 9.2.1 Laden der Version auf dem FTP 1.0.0.8 < 9.2.1 // Search-Deep Ineffizienz
v1.3.2.0 | 08.04.2022 | Backup 3.2 --- 10.1 Installer-Fehler nach Update (Fehlende Datei DRANODOR.Library.dll)
v1.3.1.0 | 08.04.2022 | Backup 3.1 --- 11.1 Application-Log Anzeige fehlt orientieren am QUATEREX-Client.
v1.3.0.0 | 08.04.2022 | Backup 3.0 --- 8.2 "Update" in Anwendung Entfernen + Datenbankpack Ore Beta Version + Neue Klassen
v1.2.3.0 | 07.04.2022 | Rollback: Probleme, das FTP zum ersten Mal nicht funktionierte?
v1.2.2.0 | 07.04.2022 | Fehler in der Fortschrittsanzeige (Console und i) testet [---] E-Mail 05.04.22 13:12
v1.2.1.0 | 06.04.2022 | Update-Einstellungen fixen.
v1.2.0.0 | 05.04.2022 | Klassischer Error in der Console (prüfen) 05.04.22 13:10
v1.1.0.0 | 05.04.2022 | Update Mechanismus strukturieren
v1.0.0.24 | 05.04.2022 | Update der Update Datei mit der neuen Notationvorgehensweise
v1.0.0.23 | 05.04.2022 | Wo wird eine FTP DB herangezogen?
v1.0.0.22 | 04.04.2022 | Enummerable weitestgehend verwenden
v1.0.0.21 | 04.04.2022 | Implementierung Update anschmecken
v1.0.0.20 | 30.03.2022 | Entfernen der Referenzen DRANODOR_Definitions und DRANODOR_Defaults
v1.0.0.19 | 29.03.2022 | Fenstergröße und Position speichern, wenn Programm geschlossen wird.
v1.0.0.18 | 25.03.2022 | Kollegen Code Probleme. (Command Line Parameter Auswertung)
v1.0.0.17 | 25.03.2022 | Amend: Setup.exe + FTP.exe > Doppelklickberechttigung entfernen
v1.0.0.16 | 22.02.2022 | Command-Line Argumente herausnehmen. Form_Splash Entfernen, Maximize und Minimize des Programms gehen nicht!
v1.0.0.15 | 21.02.2022 | Configfile bekommt die Parameter nicht geschrieben und die Paketinfos stehen nicht in den Pakettabelle
v1.0.0.14 | 18.02.2022 | Parameter im Setup können nicht genutzt werden (weil Filepfade zum FTP falsch geschrieben > \(package),(Build-Nummer) < FIXED)
v1.0.0.13 | 16.02.2022 | Splash-Screen implementiert + Buildinstallation Problem
v1.0.0.12 | 16.02.2022 | + Buildblock > 1x in Filter öffnen + 2x Filter schließen
v1.0.0.11 | 10.02.2022 | Lösung modifiziert Detecten (Closed)
*******************************************************************************************************************************************/

using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using FluentFTP;
using LanriRia;
using SQL_Library;
using SYVOVEL.Hauptfenster.Subfenster;
using System.Security.Cryptography;
using SYVOVEL.Resources;

namespace SYVOVEL
{
    /// <summary>
    /// String helpers used elsewhere in the program; only Left is defined here.
    /// </summary>
    public static class StringExtensions
    {
        // liefert die ersten maxLength Zeichen des Strings
        public static string Left(this string value, int maxLength)
        {
            // Null and empty are handed back unchanged, so a null input never throws here.
            if (string.IsNullOrEmpty(value))
                return value;

            // A negative length is treated as its absolute value, so Left(-3) behaves like Left(3)
            // instead of throwing in Substring.
            maxLength = Math.Abs(maxLength);
            // Shorter strings come back whole. For example, "FTP-Server".Left(3) gives "FTP" and
            // "FT".Left(3) gives "FT".
            if (value.Length > maxLength)
                return value.Substring(0, maxLength);

            return value;
        }
    }

    public class FTP
    {
        // Erstellt am 03.12.2021

        public FTP()
        {
        }

        /// <summary>
        /// A single static instance shared by the whole program, created when the FTP type is first
        /// touched.
        /// </summary>
        public static Code_FTP2 Code = new Code_FTP2(); // KlassenCode-Instanz erstellt

    }


    /// <summary>
    /// The startup sequence in order: splash, title, log files, INI settings, server address check,
    /// optional self-update, command-line parameters, then the login and main window loop.
    /// </summary>
    static class Code_Program
    {
        // Erstellt am 03.12.2021

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>

        [STAThread]
        static void Main()
        {
            try
            {
                // These two calls have to come before any form is created, the splash included, or
                // they have no effect on it.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                IXRORA_msgbox msgx = new IXRORA_msgbox();
                _02GUI.Sub.GUI_Splash Splashscreen = new _02GUI.Sub.GUI_Splash();
                Splashscreen.Show();
                // The splash only gets a chance to paint once before the long startup steps,
                // because no message loop runs yet.
                Application.DoEvents();

                // FTP Version
                string subversion = DranodorAssembly.Version[2];
                // The third version part is zero-padded to two digits, so version 1.4.7 appears in
                // the title as "1.4.07".
                if (subversion.Length < 2)
                    subversion = "0" + subversion;
                ti.Const.title = DranodorAssembly.Name + " " + DranodorAssembly.Version[0] + "." + DranodorAssembly.Version[1]
                            + "." + subversion;

                // Logdatei Standort
                string assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                // CodeBase is a URI, and GetDirectoryName turns it into "file:\..."; cutting the
                // first six characters removes that prefix.
                assemblyLocation = assemblyLocation.Substring(6);
                string LocalPath = Path.GetTempPath();
                // If what remains is not an existing local folder, it is treated as a UNC share
                // path and the leading "\\" is restored.
                if (!Directory.Exists(assemblyLocation))
                    assemblyLocation = "\\\\" + assemblyLocation;


                /* FTP Ini-file-path */
                ti.Const.log = ti.settings.INI.IniReadValue("FTP", "log", Path.Combine(LocalPath, "QUATEREX-FTP.log"));
                // A configured log path whose folder does not exist falls back to the temp folder,
                // so logging never points into nowhere.
                if (!Directory.Exists(Path.GetDirectoryName(ti.Const.log)))
                    ti.Const.log = Path.Combine(LocalPath, "QUATEREX-FTP.log");
                ti.Const.con_log = ti.settings.INI.IniReadValue("FTP", "log2", Path.Combine(LocalPath, "QUATEREX-FTP_connection.log"));
                // The connection log stays open in append mode for the whole run and feeds
                // FluentFTP's trace output. Its folder falls back like the main log's folder.
                if (!Directory.Exists(Path.GetDirectoryName(ti.Const.con_log)))
                    ti.Const.con_log = Path.Combine(LocalPath, "QUATEREX-FTP_connection.log");
                ti.settings.logstream = new FileStream(ti.Const.con_log, FileMode.Append);
                FtpTrace.AddListener(new TextWriterTraceListener(ti.settings.logstream));
                string title = ti.Const.title;

                Log.schreibe_Logdatei("############################", null);
                Log.schreibe_Logdatei("Starte " + title, null);

                /* QUATEREX-FTP Ini Einstellungen einlesen + Paket Dokumente  */
                Log.schreibe_Logdatei("Einstellungen einlesen...", null);
                Splashscreen.set_splash_text("Einstellungen einlesen...");
                // If the main INI is incomplete, an older separate FTP.ini is migrated: it is
                // read, its values are written into QUATEREX.ini, and then it is deleted. The
                // order matters, because the INI path must be switched back before inischreiben
                // runs, or the values are written into the file that is about to be deleted.
                if (!tools.inilesen())
                {
                    if (File.Exists(Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), "FTP.ini")))
                    {
                        Log.schreibe_Logdatei("FTP.ini einlesen", null);
                        ti.settings.INI.path = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), "FTP.ini");
                        tools.inilesen();
                        ti.settings.INI.path = Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), "QUATEREX.ini");
                        tools.inischreiben();
                        File.Delete(Path.Combine(DRANODOR_File.application_getVerzeichnisQUATEREX(), "FTP.ini"));
                    }
                }

                /* Prüfung ob FTP auf seine alten Adressen zeigt */
                Log.schreibe_Logdatei("Prüfe FTP_Server einstellung", null);
                // Outdated server addresses are replaced without asking, and the new value is
                // saved at once.
                // A missing entry (null) is left to the check of the configuration parameters below.
                if (ti.settings.FTP_Server != null && (ti.settings.FTP_Server.Contains("203.0.113.90") || ti.settings.FTP_Server.Contains("ftp.legacy.example")))
                {
                    Log.schreibe_Logdatei("FTP_Server hat eine Alte Adresse -> Zu packages.example ändern", null);
                    ti.settings.FTP_Server = "packages.example";
                    ti.settings.INI.IniWriteValue("FTP", "FTP_Server", ti.settings.FTP_Server);
                }
                else if (ti.settings.FTP_Server != null && ti.settings.FTP_Server != "packages.example" && !ti.settings.FTP_Unknown_Server_Info_Accepted)
                {
                    Log.schreibe_Logdatei("FTP_Server hat eine unbekannte Adresse -> Kunde wird informiert", null);
                    DialogResult result = msgx.Show("Der in der Konfiguration eingetragene Server \"" + ti.settings.FTP_Server +
                   "\" ixrora unbekannt. " + Environment.NewLine +
                   Environment.NewLine +
                   "Möchten Sie \"packages.example\" als Standardserver hinterlegen?", "Unbekannter FTP Server!",
                   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        Log.schreibe_Logdatei("FTP_Server zu packages.example ändern (dialog = Ja)", null);
                        ti.settings.FTP_Server = "packages.example";
                        ti.settings.INI.IniWriteValue("FTP", "FTP_Server", ti.settings.FTP_Server);
                    }
                    else if (result == DialogResult.No)
                    {
                        Log.schreibe_Logdatei("FTP_Server unbekannt nicht mehr fragen (dialog = Nein)", null);
                        ti.settings.FTP_Unknown_Server_Info_Accepted = true;
                        ti.settings.INI.IniWriteValue("FTP", "FTP_Unknown_Server_Info_Accepted", ti.settings.FTP_Unknown_Server_Info_Accepted.ToString());
                    }
                }

                if (ti.settings.auto_update == true)
                {
                    Splashscreen.set_splash_text("Prüfe auf Update...");
                    Log.schreibe_Logdatei("Checking for Updates....", null);
                    Splashscreen.Update();
                    // The current database name, password and package folder are handed to the
                    // update as one space-separated string. They still hold the INI values here,
                    // because the command line is only read further down.
                    _03Zusatzklassen.DRANODOR_Update.update("dkf", ti.settings.dbQUATEREX + " " + ti.settings.dbQUATEREX_Kennwort + " " + ti.settings.dlPath, null, true);
                    Splashscreen.set_splash_text("");
                    Splashscreen.Update();
                }

                Log.schreibe_Logdatei("Prüfe Konfigurations Parameter...", null);
                Splashscreen.set_splash_text("Prüfe Konfigurations Parameter...");
                // Only the settings checked here are required to start.
                if (ti.settings.FTP_DB_Filepath != null && ti.settings.FTP_Server != null && ti.settings.TestPath1 != null && ti.settings.Default_User != null && ti.settings.Default_PW != null && ti.settings.TestPath2 != null)
                {
                    /* Lokaler Speicherort */
                    ti.settings.FTPDBLocalFilePath = Path.Combine(new string[] { Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DRANODOR", "QUATEREX-CONSOLE", "FTP", Path.GetFileName(ti.settings.FTP_DB_Filepath) });


                    /* QUATEREX-FTP Commandline Parameter Auswertung */
                    if (Environment.GetCommandLineArgs().GetUpperBound(0) >= 3)
                    {
                        ti.settings.dbQUATEREX = Environment.GetCommandLineArgs()[1];
                        ti.settings.dbQUATEREX_Kennwort = Environment.GetCommandLineArgs()[2];

                        ti.settings.dlPath = Environment.GetCommandLineArgs()[3];
                        // A folder that cannot be created is only logged here; the
                        // Directory.Exists check below decides whether the program goes on.
                        try
                        {
                            if (!Directory.Exists(ti.settings.dlPath))
                                Directory.CreateDirectory(ti.settings.dlPath);
                        }
                        catch (Exception e)
                        {
                            _03Zusatzklassen.ExceptionHandler.Error_Handler(e, "");
                            Log.schreibe_Logdatei("Fehler beim erstellen des Pakete-Verzeichnisses: " + e.Message, null);
                        }

                        /* Loop for Update install 2 */
                        bool loop = true;

                        bool ErrorOnLoading = false;

                        if (Directory.Exists(ti.settings.dlPath))
                        {
                            loop = true;
                            // Login and main window are shown again as long as the main window
                            // asks for a new login. Closing the login without a valid database
                            // ends the loop.
                            while (loop == true)
                            {
                                loop = false;
                                // After the main window reports a loading error, the next pass
                                // first offers to send both log files to support by mail.
                                if (ErrorOnLoading) // nach Fehler beim Programmstart Report senden.
                                    if (msgx.Show("Fehler beim Laden des Programms! Möchten Sie einen Fehlerbericht senden?", "Fehler beim Laden", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                    {
                                        MAPI mx = new MAPI();
                                        mx.AddAttachment(ti.Const.con_log);
                                        mx.AddAttachment(ti.Const.log);
                                        mx.AddRecipientTo("support@vendor.example");
                                        mx.SendMailPopup("QUATEREX-FTP Fehlerbericht", "Guten Tag Support-Team," + Environment.NewLine + Environment.NewLine +
                                                         "beim Laden des QUATEREX-FTP Programms ixrora ein Fehler aufgetreten." + Environment.NewLine +
                                                        "Exceptions:" + Environment.NewLine + ti.data.exception_collector);
                                    }


                                _02GUI.Sub.GUI_Login loginFenster = new _02GUI.Sub.GUI_Login(ti.Const.title);
                                loginFenster.StartPosition = FormStartPosition.CenterScreen;


                                /* Sicherstellen, dass Temp-Ordner besteht !! essentiell */
                                if (!Directory.Exists(DRANODOR_File.userTmp_getVerzeichnis("QUATEREX")))
                                    Directory.CreateDirectory(DRANODOR_File.userTmp_getVerzeichnis("QUATEREX"));

                                // Closing the splash before Application.Run keeps it from staying
                                // on screen behind the login window.
                                Splashscreen.Close();

                                Application.Run(loginFenster); // GUI_Login


                                if (loginFenster.DBokay)
                                {
                                    string input_user = " [FTP Nutzer: " + ti.settings.INI.IniReadValue("FTP", "USER", ti.settings.Default_User) + ", ";
                                    // hier eine Verbindung zur QUATEREX ixrora aufgebaut.
                                    var GUI_Haupt = new GUI_Haupt(ti.Const.title + input_user + "Datenbank: " + ti.settings.dbQUATEREX + "]", loginFenster.freiePakete);

                                    Application.Run(GUI_Haupt);
                                    // The window position is saved after the main window's message
                                    // loop has ended, so the form must still be readable at that
                                    // point.
                                    GUI_Haupt.neueFensterPositionSpeichern();
                                    loop = GUI_Haupt.Relog; // Neuanmeldung aus dem Hauptfenster angefordert
                                    ErrorOnLoading = GUI_Haupt.ErrorOnLoading; // Fehler beim Laden im Hauptfenster
                                }

                            }
                        }
                        else
                            msgx.Show("Fehler beim starten der Anwendung. \r\nPaket-Verzeichnis: [ " + ti.settings.dlPath + " ] existiert nicht und konnte nicht angelegt werden bitte Einstellungen in der QUATEREX-Console kontrollieren!",
                                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                        msgx.Show("Fehler beim starten der Anwendung keine Konfigurationsparameter übergeben!",
                                "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                else
                {
                    /* Fehlermeldung anzeigen für FTP-Ini-Datei... */
                    String Fehlermeldung = "Fehlende Einträge in der Ini-Datei (" + ti.settings.INI.path + "):" + Environment.NewLine;

                    if (ti.settings.FTP_DB_Filepath == null)
                        Fehlermeldung += " - Pfad zur FTP Datenbank-Datei (FTP_DB_Filepath)" + Environment.NewLine;

                    if (ti.settings.FTP_Server == null)
                        Fehlermeldung += " - FTP-Server Addresse (FTP_Server)" + Environment.NewLine;

                    if (ti.settings.TestPath1 == null)
                        Fehlermeldung += " - Zugangstest-Datei (TestPath1)" + Environment.NewLine;

                    if (ti.settings.TestPath2 == null)
                        Fehlermeldung += " - Zugangstest-Datei (TestPath2)" + Environment.NewLine;

                    if (ti.settings.Default_User == null)
                        Fehlermeldung += " - Standard-Nutzer (default-user)" + Environment.NewLine;

                    // A missing (null) or empty password is listed.
                    if (string.IsNullOrEmpty(ti.settings.Default_PW))
                        Fehlermeldung += " - Standard-Passwort (default-pw)" + Environment.NewLine;

                    msgx.Show(Fehlermeldung, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The settings are written back on every way out of the try block, including after
                // start errors.
                tools.inischreiben();
                Log.schreibe_Logdatei("Beende " + title, null);
                Log.schreibe_Logdatei("############################", null);
                Log.schreibe_Logdatei("                            ", null);
            }
            catch (Exception ex)
            {
                _03Zusatzklassen.ExceptionHandler.Error_Handler(ex, "");
            }
        }

        /// <summary>
        /// Turns an FTP return code 0–9 into a text for the console. Code 9 and codes outside this
        /// range print an empty message.
        /// </summary>
        static void FTPevent(int returncode, SQL_Library.Typ.TabelleFtpPakete Paket)
        {
            string message = "";
            switch (returncode)
            {
                case 0:
                    message = "Download ohne Fehler abgeschlossen";
                    break;
                case 1:
                    message = "DownloadBeginn ";
                    break;
                case 2:
                    message = "runterladene Bytes:" + Paket.GroesseZip.ToString();
                    break;
                case 3:
                    message = "Download mit Fehlern abgeschlosseb";
                    break;
                case 4:
                    message = "Keine Aktiven Downloads";
                    break;
                case 5:
                    message = "Download Vorgang für Paket abgebrochen";
                    break;
                case 6:
                    message = "Anmelde Daten nicht gesetzt";
                    break;
                case 7:
                    message = "Datei hochgeladen";
                    break;
                case 8:
                    message = "Ziel-Pfad existtiert nicht";
                    break;
                case 9:
                    message = "";
                    break;
            }
            Console.WriteLine("Returncode: " + returncode.ToString() + " Paket: " + Paket.PfadFTP + " Nachricht:" + message);

        }


    }

    /// <summary>
    /// Reads and writes the [FTP] section of the current INI file. The two methods must stay in
    /// step key by key.
    /// </summary>
    class tools
    {
        // Erstellt am 03.12.2021

        public static bool inilesen()
        {
            // im Hilfe-Modus wird im Titel nur die Hauptversion angezeigt
            if (ti.settings.INI.IniReadValue("FTP", "help", "false") == "true") ti.Const.title = DranodorAssembly.Name + " " + DranodorAssembly.Version[0] + ".xx ( Buildnummer )";

            /* FTP Entities */
            ti.settings.Default_User = ti.settings.INI.IniReadValue("FTP", "Default_User", null);
            // Default_PW is stored encrypted in the INI and decrypted on reading; inischreiben
            // encrypts it again before saving.
            ti.settings.Default_PW = DRANODORCrypt.Decrypt(ti.settings.INI.IniReadValue("FTP", "Default_PW", null));
            ti.settings.FTP_Server = ti.settings.INI.IniReadValue("FTP", "FTP_Server", null);
            ti.settings.FTP_Port = ti.settings.INI.IniReadValue("FTP", "FTP_Port", null);
            // A missing or unreadable flag leaves TryParse with false. For auto_update that also
            // gives false, even though its default text is "true".
            bool.TryParse(ti.settings.INI.IniReadValue("FTP", "FTP_Unknown_Server_Info_Accepted", "false"), out ti.settings.FTP_Unknown_Server_Info_Accepted);

            ti.settings.FTP_DB_Filepath = ti.settings.INI.IniReadValue("FTP", "FTP_DB_Filepath", null);
            bool.TryParse(ti.settings.INI.IniReadValue("FTP", "FTP_DB_DL_Always", "false"), out ti.settings.FTP_DB_DL_Always);
            // When FTP_DB_DL_PW is missing, the already decrypted Default_PW is taken as it is.
            ti.settings.FTP_DB_DL_PW = DRANODORCrypt.Decrypt(ti.settings.INI.IniReadValue("FTP", "FTP_DB_DL_PW", null)) ?? ti.settings.Default_PW;
            ti.settings.FTP_DB_DL_User = ti.settings.INI.IniReadValue("FTP", "FTP_DB_DL_User", ti.settings.Default_User);

            ti.settings.TestPath1 = ti.settings.INI.IniReadValue("FTP", "TestPath1", null);
            ti.settings.TestPath2 = ti.settings.INI.IniReadValue("FTP", "TestPath2", null);

            bool.TryParse(ti.settings.INI.IniReadValue("FTP", "UseProxy", "false"), out ti.settings.Proxy);

            bool.TryParse(ti.settings.INI.IniReadValue("FTP", "local_dl", "false"), out ti.settings.local_dl);
            int.TryParse(ti.settings.INI.IniReadValue("FTP", "debug", "0"), out ti.Const.debug);

            bool.TryParse(ti.settings.INI.IniReadValue("FTP", "auto_update", "true"), out ti.settings.auto_update);

            ti.settings.FTP_CON_TYP = _02GUI.Sub.GUI_Login_Code.get_FTP_DataConnectionType(ti.settings.INI.IniReadValue("FTP", "FTP_CON_TYP", null));

            /* prüfen ob alle benötigten Einträge in der FTP.ini gesetzt sind ... */
            if (ti.settings.FTP_DB_Filepath == null || ti.settings.FTP_Server == null || ti.settings.TestPath1 == null || ti.settings.Default_User == null || ti.settings.Default_PW == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Saves every setting back to the INI, encrypting the two passwords.
        /// </summary>
        public static void inischreiben()
        {
            ti.settings.INI.IniWriteValue("FTP", "Default_User", ti.settings.Default_User);
            ti.settings.INI.IniWriteValue("FTP", "Default_PW", DRANODORCrypt.Crypt(ti.settings.Default_PW));
            ti.settings.INI.IniWriteValue("FTP", "FTP_Server", ti.settings.FTP_Server);
            ti.settings.INI.IniWriteValue("FTP", "FTP_Port", ti.settings.FTP_Port);
            ti.settings.INI.IniWriteValue("FTP", "FTP_Unknown_Server_Info_Accepted", ti.settings.FTP_Unknown_Server_Info_Accepted.ToString());

            ti.settings.INI.IniWriteValue("FTP", "FTP_DB_Filepath", ti.settings.FTP_DB_Filepath);
            ti.settings.INI.IniWriteValue("FTP", "FTP_DB_DL_PW", DRANODORCrypt.Crypt(ti.settings.FTP_DB_DL_PW));
            ti.settings.INI.IniWriteValue("FTP", "FTP_DB_DL_User", ti.settings.FTP_DB_DL_User);
            ti.settings.INI.IniWriteValue("FTP", "FTP_DB_DL_Always", ti.settings.FTP_DB_DL_Always.ToString());

            ti.settings.INI.IniWriteValue("FTP", "TestPath1", ti.settings.TestPath1);
            ti.settings.INI.IniWriteValue("FTP", "TestPath2", ti.settings.TestPath2);
            ti.settings.INI.IniWriteValue("FTP", "UseProxy", ti.settings.Proxy.ToString());

            ti.settings.INI.IniWriteValue("FTP", "local_dl", ti.settings.local_dl.ToString());

            ti.settings.INI.IniWriteValue("FTP", "auto_update", ti.settings.auto_update.ToString());

            ti.settings.INI.IniWriteValue("FTP", "FTP_CON_TYP", _02GUI.Sub.GUI_Login_Code.get_FTP_DataConnectionTypeString(ti.settings.FTP_CON_TYP));
        }

    }

}


namespace SYVOVEL.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource_DLL
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource_DLL()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The ResourceManager is created lazily on first access and then reused.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SYVOVEL.Resources.Resource_DLL", typeof(Resource_DLL).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string DLL_QUATEREX_Version
        {
            get { return ResourceManager.GetString("DLL_QUATEREX_Version", resourceCulture); }
        }

        internal static string DLL_DRANODOR_Version
        {
            get { return ResourceManager.GetString("DLL_DRANODOR_Version", resourceCulture); }
        }

        internal static string DLL_IXRORA_Version
        {
            get { return ResourceManager.GetString("DLL_IXRORA_Version", resourceCulture); }
        }

        internal static string DLL_SQL_Version
        {
            get { return ResourceManager.GetString("DLL_SQL_Version", resourceCulture); }
        }
    }
}
