using static SQL_Library.Typ;

namespace SYVOVEL
{
    /// <summary>
    /// Ein Paket der QUATEREX-Console-Datenbank in der Paketliste von DB_QUATEREX.
    /// Eine Struktur: List.Find liefert ohne Treffer den Standardwert mit leerem Namen (null).
    /// </summary>
    public struct SYVOVEL_Paket
    {
        public TabellePaket TypSQLPaket;
        // Paket in der Konsolen-Datenbank eingetragen
        public bool DCDB;
        // Paket heruntergeladen
        public bool DL;
    }
}
