#!/usr/bin/python3
"""Stand-in for the vendor's package FTP server (QUATEREX-FTP logs on to it on port 21).

Makes the sample tree and serves it with Debian's pyftpdlib, one user and password:
  - the package catalogue: an SQLite file, table Pakete with the columns DB_FTP and QUATEREX_DGV read,
  - the two access-test files (TestPath1, TestPath2 of QUATEREX.ini),
  - packages named like Tool_01.zip carrying DranodorPacket.ini and .txt (one catalogue entry has no file),
  - customer packages under home/ (and home/PaketAnfragen/ for package requests),
  - QUATEREX-PAKETE (lizenzpflichtige Software)/Vereinbarung.pdf.
It holds no glb_input32.ini: that is the vendor's licence data, so the licence logon stays refused.

usage: server.py ROOT [--host 127.0.0.1] [--port 21] [--user kunde] [--password quaterex]
"""
import argparse, io, os, shutil, sqlite3, zipfile

FREI = "QUATEREX-PAKETE (kostenfrei für DRIVE und PCW)"
LIZENZ = "QUATEREX-PAKETE (lizenzpflichtige Software)"
KATALOG = FREI + "/Pakete Daten/QUATEREX_Export.dkidb"

# IDX, Softwarename, Softwareversion, Version, Kategorie, Lizenztyp, Zipdatei, ID, Hersteller,
# Unterkategorie, FreiePakete, Ordner (None: Datei fehlt auf dem Server), Beschreibung, Hinweise
PAKETE = [
    (1, "7-Zip", "19.00", "1.0", "Softwarepaket", "Kostenlos", "7-Zip_01.zip", "QX-0001", "Igor Pavlov", "Packprogramm", 1, FREI, "Packprogramm für Zip und 7z", ""),
    (2, "Notepad++", "8.5.4", "1.2", "Softwarepaket", "Kostenlos", "Notepad_02.zip", "QX-0002", "Don Ho", "Editor", 1, FREI, "Texteditor", "Neustart nicht nötig"),
    (3, "Firefox ESR", "115.2", "2.1", "Softwarepaket", "Kostenlos", "Firefox_ESR_03.zip", "QX-0003", "Mozilla", "Browser", 1, FREI, "Webbrowser mit Langzeitunterstützung", ""),
    (4, "Virenscanner Signaturen", "2023.08", "1.0", "Sigupdate", "Kostenlos", "Signaturen_01.zip", "QX-0004", "QUATEREX", "Sicherheit", 1, FREI, "Tägliche Signaturen", ""),
    (5, "Druckereinstellungen", "1.0", "1.0", "Konfigurationspaket", "Kostenlos", "Drucker_Konfig_01.zip", "QX-0005", "QUATEREX", "Drucker", 0, FREI, "Standarddrucker setzen", "Nur mit Zugang"),
    (6, "Office Pro", "2021", "3.0", "Softwarepaket", "Kostenpflichtig", "Office_Pro_01.zip", "QX-0006", "Softhaus", "Büro", 0, LIZENZ, "Büropaket", "Lizenz erforderlich"),
    (7, "CAD Viewer", "3.2", "1.1", "Softwarepaket", "Kostenpflichtig", "CAD_Viewer_02.zip", "QX-0007", "Zeichenwerk", "Grafik", 0, LIZENZ, "Betrachter für CAD-Dateien", ""),
    (8, "PDF Reader", "2023.003", "1.0", "Softwarepaket", "Kostenlos", "PDF_Reader_01.zip", "QX-0008", "Adobe", "Dokumente", 1, None, "PDF-Betrachter", "Datei fehlt auf dem Server"),
    (9, "Java Runtime", "8u381", "4.0", "Softwarepaket", "Kostenlos", "Java_Runtime_04.zip", "QX-0009", "Oracle", "Laufzeit", 1, FREI, "Java-Laufzeitumgebung", ""),
    (10, "Windows-Update Einstellungen", "1.0", "2.0", "Konfigurationspaket", "Kostenlos", "WinUpdate_Konfig_02.zip", "QX-0010", "QUATEREX", "System", 1, FREI, "Update-Zeiten festlegen", ""),
]
KUNDENPAKETE = [("Kunde_Setup_01.zip", "KD-0001"), ("Kunde_Konfig_02.zip", "KD-0002")]

PDF = (b"%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj\n"
       b"3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n")


def paket_zip(name, paket_id, version, typ, hinweis):
    puffer = io.BytesIO()
    with zipfile.ZipFile(puffer, "w", zipfile.ZIP_STORED) as z:
        z.writestr("DranodorPacket.ini", "[PACKET]\r\nName=%s\r\nID=%s\r\nVersion=%s\r\nInstall=setup.cmd\r\n"
                   "UninstallCmd=uninstall.cmd\r\nCreator=QUATEREX\r\nTyp=%s\r\n[RETURN_CODE]\r\nOK=0\r\n"
                   % (name, paket_id, version, typ))
        z.writestr("DranodorPacket.txt", hinweis + "\r\n")
        z.writestr("setup.cmd", "@echo %s\r\n" % name)
        # Nutzlast, damit der Fortschritt des Downloads sichtbar wird
        z.writestr("daten.bin", os.urandom(256 * 1024))
    return puffer.getvalue()


def make_tree(root):
    if os.path.isdir(root):
        shutil.rmtree(root)
    for ordner in (FREI + "/Pakete Daten", FREI + "/Pakete", LIZENZ, "home/PaketAnfragen"):
        os.makedirs(os.path.join(root, ordner))
    for test in (FREI, LIZENZ):
        with open(os.path.join(root, test, "Zugangstest.txt"), "w") as f:
            f.write("Zugangstest\n")
    with open(os.path.join(root, LIZENZ, "Vereinbarung.pdf"), "wb") as f:
        f.write(PDF)

    db = sqlite3.connect(os.path.join(root, KATALOG))
    db.execute("CREATE TABLE Pakete (IDX INTEGER PRIMARY KEY, Softwarename TEXT, Softwareversion TEXT, Version TEXT, "
               "Kategorie TEXT, Lizenztyp TEXT, Zipdatei TEXT, ID TEXT, Aktivität TEXT, Hersteller TEXT, "
               "Unterkategorie TEXT, Win10_32Bit TEXT, Win10_64Bit TEXT, Win7_32Bit TEXT, Win7_64Bit TEXT, "
               "Win8_32Bit TEXT, Win8_64Bit TEXT, WinXP TEXT, FreiePakete BOOLEAN, PfadFTP TEXT, GroesseZip INTEGER, "
               "PfadIcon TEXT, Beschreibung TEXT, Hinweise TEXT)")
    for (idx, name, swver, ver, kat, lizenz, zipname, pid, herst, ukat, frei, ordner, beschr, hinw) in PAKETE:
        daten = paket_zip(name, pid, ver, "Wartung" if kat == "Konfigurationspaket" else "Software", hinw)
        pfad = (ordner or FREI) + ("/Pakete/" if ordner == FREI or ordner is None else "/") + zipname
        if ordner is not None:
            with open(os.path.join(root, pfad), "wb") as f:
                f.write(daten)
        db.execute("INSERT INTO Pakete VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                   (idx, name, swver, ver, kat, lizenz, zipname, pid, "aktiv", herst, ukat,
                    "ja", "ja", "ja", "ja", "nein", "nein", "nein", frei, pfad, len(daten), "", beschr, hinw))
    db.commit()
    db.close()

    for zipname, pid in KUNDENPAKETE:
        with open(os.path.join(root, "home", zipname), "wb") as f:
            f.write(paket_zip(zipname[:-7], pid, "1.0", "Software", "Kundenpaket"))
    with open(os.path.join(root, "home", "liesmich.txt"), "w") as f:
        f.write("Kein Paket\n")


def main():
    a = argparse.ArgumentParser()
    a.add_argument("root")
    a.add_argument("--host", default="127.0.0.1")
    a.add_argument("--port", type=int, default=21)
    a.add_argument("--user", default="kunde")
    a.add_argument("--password", default="quaterex")
    args = a.parse_args()
    make_tree(args.root)

    from pyftpdlib.authorizers import DummyAuthorizer
    from pyftpdlib.handlers import FTPHandler, ThrottledDTPHandler
    from pyftpdlib.servers import FTPServer
    authorizer = DummyAuthorizer()
    authorizer.add_user(args.user, args.password, args.root, perm="elradfmwMT")
    handler = FTPHandler
    handler.authorizer = authorizer
    handler.banner = "QUATEREX FTP stand-in"
    # Downloads gedrosselt (pyftpdlib sendet je 2 s zwei Limits am Stück): ein Paket braucht etwa 4 s, der
    # Fortschritt bleibt sichtbar und ein Abbruch greift, bevor alles gesendet ist
    handler.dtp_handler = ThrottledDTPHandler
    handler.dtp_handler.write_limit = 48 * 1024
    FTPServer((args.host, args.port), handler).serve_forever()


if __name__ == "__main__":
    main()
