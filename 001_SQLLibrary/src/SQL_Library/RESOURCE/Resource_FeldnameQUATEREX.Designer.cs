namespace SQL_Library.RESOURCE {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ".ResX"-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource_FeldnameQUATEREX {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource_FeldnameQUATEREX() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SQL_Library.RESOURCE.Resource_FeldnameQUATEREX", typeof(Resource_FeldnameQUATEREX).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenlookups, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag00_IDX ähnelt.
        /// </summary>
        public static string Auftrag00_IDX {
            get {
                return ResourceManager.GetString("Auftrag00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag01_IDX_Computer ähnelt.
        /// </summary>
        public static string Auftrag01_IDX_Computer {
            get {
                return ResourceManager.GetString("Auftrag01_IDX_Computer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag02_IdxPaket ähnelt.
        /// </summary>
        public static string Auftrag02_IdxPaket {
            get {
                return ResourceManager.GetString("Auftrag02_IdxPaket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag03_PlanungSoll ähnelt.
        /// </summary>
        public static string Auftrag03_PlanungSoll {
            get {
                return ResourceManager.GetString("Auftrag03_PlanungSoll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag04_PlanungForce ähnelt.
        /// </summary>
        public static string Auftrag04_PlanungForce {
            get {
                return ResourceManager.GetString("Auftrag04_PlanungForce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag05_PlanungClrReg ähnelt.
        /// </summary>
        public static string Auftrag05_PlanungClrReg {
            get {
                return ResourceManager.GetString("Auftrag05_PlanungClrReg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag06_AuftragTmp ähnelt.
        /// </summary>
        public static string Auftrag06_AuftragTmp {
            get {
                return ResourceManager.GetString("Auftrag06_AuftragTmp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag07_AuftragSoll ähnelt.
        /// </summary>
        public static string Auftrag07_AuftragSoll {
            get {
                return ResourceManager.GetString("Auftrag07_AuftragSoll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag08_AuftragForce ähnelt.
        /// </summary>
        public static string Auftrag08_AuftragForce {
            get {
                return ResourceManager.GetString("Auftrag08_AuftragForce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag09_AuftragClrReg ähnelt.
        /// </summary>
        public static string Auftrag09_AuftragClrReg {
            get {
                return ResourceManager.GetString("Auftrag09_AuftragClrReg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag10_Last_Write_Time ähnelt.
        /// </summary>
        public static string Auftrag10_Last_Write_Time {
            get {
                return ResourceManager.GetString("Auftrag10_Last_Write_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag11_Guid_Auftrag ähnelt.
        /// </summary>
        public static string Auftrag11_Guid_Auftrag {
            get {
                return ResourceManager.GetString("Auftrag11_Guid_Auftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag12_Guid_Paket ähnelt.
        /// </summary>
        public static string Auftrag12_Guid_Paket {
            get {
                return ResourceManager.GetString("Auftrag12_Guid_Paket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag13_ID ähnelt.
        /// </summary>
        public static string Auftrag13_ID {
            get {
                return ResourceManager.GetString("Auftrag13_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag14_Version ähnelt.
        /// </summary>
        public static string Auftrag14_Version {
            get {
                return ResourceManager.GetString("Auftrag14_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag15_Datum ähnelt.
        /// </summary>
        public static string Auftrag15_Datum {
            get {
                return ResourceManager.GetString("Auftrag15_Datum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag16_Paket_Name ähnelt.
        /// </summary>
        public static string Auftrag16_Paket_Name {
            get {
                return ResourceManager.GetString("Auftrag16_Paket_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag17_Mode ähnelt.
        /// </summary>
        public static string Auftrag17_Mode {
            get {
                return ResourceManager.GetString("Auftrag17_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag18_Status ähnelt.
        /// </summary>
        public static string Auftrag18_Status {
            get {
                return ResourceManager.GetString("Auftrag18_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag19_Error ähnelt.
        /// </summary>
        public static string Auftrag19_Error {
            get {
                return ResourceManager.GetString("Auftrag19_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag20_Err_Text ähnelt.
        /// </summary>
        public static string Auftrag20_Err_Text {
            get {
                return ResourceManager.GetString("Auftrag20_Err_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag21_Ret_Code ähnelt.
        /// </summary>
        public static string Auftrag21_Ret_Code {
            get {
                return ResourceManager.GetString("Auftrag21_Ret_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag22_Err_Code ähnelt.
        /// </summary>
        public static string Auftrag22_Err_Code {
            get {
                return ResourceManager.GetString("Auftrag22_Err_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag23_Environments ähnelt.
        /// </summary>
        public static string Auftrag23_Environments {
            get {
                return ResourceManager.GetString("Auftrag23_Environments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag24_Error_Disable ähnelt.
        /// </summary>
        public static string Auftrag24_Error_Disable {
            get {
                return ResourceManager.GetString("Auftrag24_Error_Disable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag25_IDX_Image ähnelt.
        /// </summary>
        public static string Auftrag25_IDX_Image {
            get {
                return ResourceManager.GetString("Auftrag25_IDX_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag26_KEY_Image ähnelt.
        /// </summary>
        public static string Auftrag26_KEY_Image {
            get {
                return ResourceManager.GetString("Auftrag26_KEY_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl00_IDX ähnelt.
        /// </summary>
        public static string Auswahl00_IDX {
            get {
                return ResourceManager.GetString("Auswahl00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl01_Name ähnelt.
        /// </summary>
        public static string Auswahl01_Name {
            get {
                return ResourceManager.GetString("Auswahl01_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl02_Beschreibung ähnelt.
        /// </summary>
        public static string Auswahl02_Beschreibung {
            get {
                return ResourceManager.GetString("Auswahl02_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl03_IDX_Computer ähnelt.
        /// </summary>
        public static string Auswahl03_IDX_Computer {
            get {
                return ResourceManager.GetString("Auswahl03_IDX_Computer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer00_IDX ähnelt.
        /// </summary>
        public static string Computer00_IDX {
            get {
                return ResourceManager.GetString("Computer00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer01_Name ähnelt.
        /// </summary>
        public static string Computer01_Name {
            get {
                return ResourceManager.GetString("Computer01_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer02_Beschreibung ähnelt.
        /// </summary>
        public static string Computer02_Beschreibung {
            get {
                return ResourceManager.GetString("Computer02_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer03_MAC ähnelt.
        /// </summary>
        public static string Computer03_MAC {
            get {
                return ResourceManager.GetString("Computer03_MAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer04_IDX_GLOBAL_GROUPS ähnelt.
        /// </summary>
        public static string Computer04_IDX_GLOBAL_GROUPS {
            get {
                return ResourceManager.GetString("Computer04_IDX_GLOBAL_GROUPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer05_IDX_GLOBAL_PCW_PWD ähnelt.
        /// </summary>
        public static string Computer05_IDX_GLOBAL_PCW_PWD {
            get {
                return ResourceManager.GetString("Computer05_IDX_GLOBAL_PCW_PWD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer06_IDX_GLOBAL_LOGON_WIN ähnelt.
        /// </summary>
        public static string Computer06_IDX_GLOBAL_LOGON_WIN {
            get {
                return ResourceManager.GetString("Computer06_IDX_GLOBAL_LOGON_WIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer07_IDX_GLOBAL_LOGON_REMOTE ähnelt.
        /// </summary>
        public static string Computer07_IDX_GLOBAL_LOGON_REMOTE {
            get {
                return ResourceManager.GetString("Computer07_IDX_GLOBAL_LOGON_REMOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer08_IDX_GLOBAL_SHARE ähnelt.
        /// </summary>
        public static string Computer08_IDX_GLOBAL_SHARE {
            get {
                return ResourceManager.GetString("Computer08_IDX_GLOBAL_SHARE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer09_INI_Datei ähnelt.
        /// </summary>
        public static string Computer09_INI_Datei {
            get {
                return ResourceManager.GetString("Computer09_INI_Datei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer10_INI_Datei_lastChange ähnelt.
        /// </summary>
        public static string Computer10_INI_Datei_lastChange {
            get {
                return ResourceManager.GetString("Computer10_INI_Datei_lastChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer11_GUID_Last_Auftrag ähnelt.
        /// </summary>
        public static string Computer11_GUID_Last_Auftrag {
            get {
                return ResourceManager.GetString("Computer11_GUID_Last_Auftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer12_GUID2_Last_Auftrag ähnelt.
        /// </summary>
        public static string Computer12_GUID2_Last_Auftrag {
            get {
                return ResourceManager.GetString("Computer12_GUID2_Last_Auftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer13_Auswahl ähnelt.
        /// </summary>
        public static string Computer13_Auswahl {
            get {
                return ResourceManager.GetString("Computer13_Auswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer14_Trigger_Auftrag ähnelt.
        /// </summary>
        public static string Computer14_Trigger_Auftrag {
            get {
                return ResourceManager.GetString("Computer14_Trigger_Auftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer15_IDX_GLOBAL_GROUPS_TEST_CHANGE ähnelt.
        /// </summary>
        public static string Computer15_IDX_GLOBAL_GROUPS_TEST_CHANGE {
            get {
                return ResourceManager.GetString("Computer15_IDX_GLOBAL_GROUPS_TEST_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer16_WindowsReg_Key ähnelt.
        /// </summary>
        public static string Computer16_WindowsReg_Key {
            get {
                return ResourceManager.GetString("Computer16_WindowsReg_Key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer17_WindowsReg_Besitzer ähnelt.
        /// </summary>
        public static string Computer17_WindowsReg_Besitzer {
            get {
                return ResourceManager.GetString("Computer17_WindowsReg_Besitzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer18_WindowsReg_Organisation ähnelt.
        /// </summary>
        public static string Computer18_WindowsReg_Organisation {
            get {
                return ResourceManager.GetString("Computer18_WindowsReg_Organisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer19_MAC_Default ähnelt.
        /// </summary>
        public static string Computer19_MAC_Default {
            get {
                return ResourceManager.GetString("Computer19_MAC_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer20_IDX_LOGON_STANDARDBENUTZER ähnelt.
        /// </summary>
        public static string Computer20_IDX_LOGON_STANDARDBENUTZER {
            get {
                return ResourceManager.GetString("Computer20_IDX_LOGON_STANDARDBENUTZER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ComputerPaketEinstellung00_IDX ähnelt.
        /// </summary>
        public static string ComputerPaketEinstellung00_IDX {
            get {
                return ResourceManager.GetString("ComputerPaketEinstellung00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ComputerPaketEinstellung01_IDX_Computer ähnelt.
        /// </summary>
        public static string ComputerPaketEinstellung01_IDX_Computer {
            get {
                return ResourceManager.GetString("ComputerPaketEinstellung01_IDX_Computer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ComputerPaketEinstellung02_IDX_Paket ähnelt.
        /// </summary>
        public static string ComputerPaketEinstellung02_IDX_Paket {
            get {
                return ResourceManager.GetString("ComputerPaketEinstellung02_IDX_Paket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ComputerPaketEinstellung03_IDX_Einstellung ähnelt.
        /// </summary>
        public static string ComputerPaketEinstellung03_IDX_Einstellung {
            get {
                return ResourceManager.GetString("ComputerPaketEinstellung03_IDX_Einstellung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global00_IDX ähnelt.
        /// </summary>
        public static string Global00_IDX {
            get {
                return ResourceManager.GetString("Global00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global01_IDX_GLOBAL_SHARE ähnelt.
        /// </summary>
        public static string Global01_IDX_GLOBAL_SHARE {
            get {
                return ResourceManager.GetString("Global01_IDX_GLOBAL_SHARE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global02_Timeout_Connect ähnelt.
        /// </summary>
        public static string Global02_Timeout_Connect {
            get {
                return ResourceManager.GetString("Global02_Timeout_Connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global03_Wait_Reconnect ähnelt.
        /// </summary>
        public static string Global03_Wait_Reconnect {
            get {
                return ResourceManager.GetString("Global03_Wait_Reconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global04_Auto_Check ähnelt.
        /// </summary>
        public static string Global04_Auto_Check {
            get {
                return ResourceManager.GetString("Global04_Auto_Check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global05_Maus_und_Tastatur_sperren ähnelt.
        /// </summary>
        public static string Global05_Maus_und_Tastatur_sperren {
            get {
                return ResourceManager.GetString("Global05_Maus_und_Tastatur_sperren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global06_PC_Wächter_einschalten ähnelt.
        /// </summary>
        public static string Global06_PC_Wächter_einschalten {
            get {
                return ResourceManager.GetString("Global06_PC_Wächter_einschalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global07_PC_ausschalten ähnelt.
        /// </summary>
        public static string Global07_PC_ausschalten {
            get {
                return ResourceManager.GetString("Global07_PC_ausschalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global08_Maximale_Starts ähnelt.
        /// </summary>
        public static string Global08_Maximale_Starts {
            get {
                return ResourceManager.GetString("Global08_Maximale_Starts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global09_InstallTime_Max ähnelt.
        /// </summary>
        public static string Global09_InstallTime_Max {
            get {
                return ResourceManager.GetString("Global09_InstallTime_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global10_Install_Sofort ähnelt.
        /// </summary>
        public static string Global10_Install_Sofort {
            get {
                return ResourceManager.GetString("Global10_Install_Sofort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global11_Install_Tag ähnelt.
        /// </summary>
        public static string Global11_Install_Tag {
            get {
                return ResourceManager.GetString("Global11_Install_Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global12_Install_Von ähnelt.
        /// </summary>
        public static string Global12_Install_Von {
            get {
                return ResourceManager.GetString("Global12_Install_Von", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global13_Install_Bis ähnelt.
        /// </summary>
        public static string Global13_Install_Bis {
            get {
                return ResourceManager.GetString("Global13_Install_Bis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global14_InstallTime_Min ähnelt.
        /// </summary>
        public static string Global14_InstallTime_Min {
            get {
                return ResourceManager.GetString("Global14_InstallTime_Min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global15_INI_Guid ähnelt.
        /// </summary>
        public static string Global15_INI_Guid {
            get {
                return ResourceManager.GetString("Global15_INI_Guid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global16_BackupPath ähnelt.
        /// </summary>
        public static string Global16_BackupPath {
            get {
                return ResourceManager.GetString("Global16_BackupPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global17_BackupPeriode ähnelt.
        /// </summary>
        public static string Global17_BackupPeriode {
            get {
                return ResourceManager.GetString("Global17_BackupPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global18_BackupLastTime ähnelt.
        /// </summary>
        public static string Global18_BackupLastTime {
            get {
                return ResourceManager.GetString("Global18_BackupLastTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global19_PasswordVisible ähnelt.
        /// </summary>
        public static string Global19_PasswordVisible {
            get {
                return ResourceManager.GetString("Global19_PasswordVisible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe00_IDX ähnelt.
        /// </summary>
        public static string Gruppe00_IDX {
            get {
                return ResourceManager.GetString("Gruppe00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe01_Name ähnelt.
        /// </summary>
        public static string Gruppe01_Name {
            get {
                return ResourceManager.GetString("Gruppe01_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe02_NameTestChange ähnelt.
        /// </summary>
        public static string Gruppe02_NameTestChange {
            get {
                return ResourceManager.GetString("Gruppe02_NameTestChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe03_MT_Sperren ähnelt.
        /// </summary>
        public static string Gruppe03_MT_Sperren {
            get {
                return ResourceManager.GetString("Gruppe03_MT_Sperren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe04_PCW_On ähnelt.
        /// </summary>
        public static string Gruppe04_PCW_On {
            get {
                return ResourceManager.GetString("Gruppe04_PCW_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe05_PC_Off ähnelt.
        /// </summary>
        public static string Gruppe05_PC_Off {
            get {
                return ResourceManager.GetString("Gruppe05_PC_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe06_Abbruch_Start ähnelt.
        /// </summary>
        public static string Gruppe06_Abbruch_Start {
            get {
                return ResourceManager.GetString("Gruppe06_Abbruch_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe07_Abbruch_Zeit ähnelt.
        /// </summary>
        public static string Gruppe07_Abbruch_Zeit {
            get {
                return ResourceManager.GetString("Gruppe07_Abbruch_Zeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe08_Install_Sofort ähnelt.
        /// </summary>
        public static string Gruppe08_Install_Sofort {
            get {
                return ResourceManager.GetString("Gruppe08_Install_Sofort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe09_Install_Tag ähnelt.
        /// </summary>
        public static string Gruppe09_Install_Tag {
            get {
                return ResourceManager.GetString("Gruppe09_Install_Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe10_Install_Von ähnelt.
        /// </summary>
        public static string Gruppe10_Install_Von {
            get {
                return ResourceManager.GetString("Gruppe10_Install_Von", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe11_Install_Bis ähnelt.
        /// </summary>
        public static string Gruppe11_Install_Bis {
            get {
                return ResourceManager.GetString("Gruppe11_Install_Bis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe12_IDX_GLOBAL_SHARE ähnelt.
        /// </summary>
        public static string Gruppe12_IDX_GLOBAL_SHARE {
            get {
                return ResourceManager.GetString("Gruppe12_IDX_GLOBAL_SHARE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe13_IDX_Parents ähnelt.
        /// </summary>
        public static string Gruppe13_IDX_Parents {
            get {
                return ResourceManager.GetString("Gruppe13_IDX_Parents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logon00_IDX ähnelt.
        /// </summary>
        public static string Logon00_IDX {
            get {
                return ResourceManager.GetString("Logon00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logon01_User ähnelt.
        /// </summary>
        public static string Logon01_User {
            get {
                return ResourceManager.GetString("Logon01_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logon02_Password ähnelt.
        /// </summary>
        public static string Logon02_Password {
            get {
                return ResourceManager.GetString("Logon02_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logon03_Domain ähnelt.
        /// </summary>
        public static string Logon03_Domain {
            get {
                return ResourceManager.GetString("Logon03_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket00_IDX ähnelt.
        /// </summary>
        public static string Paket00_IDX {
            get {
                return ResourceManager.GetString("Paket00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket01_Beschreibung ähnelt.
        /// </summary>
        public static string Paket01_Beschreibung {
            get {
                return ResourceManager.GetString("Paket01_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket02_Name ähnelt.
        /// </summary>
        public static string Paket02_Name {
            get {
                return ResourceManager.GetString("Paket02_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket03_ID ähnelt.
        /// </summary>
        public static string Paket03_ID {
            get {
                return ResourceManager.GetString("Paket03_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket04_Paket_Version ähnelt.
        /// </summary>
        public static string Paket04_Paket_Version {
            get {
                return ResourceManager.GetString("Paket04_Paket_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket05_Dateiname ähnelt.
        /// </summary>
        public static string Paket05_Dateiname {
            get {
                return ResourceManager.GetString("Paket05_Dateiname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket06_Deinstallierbar ähnelt.
        /// </summary>
        public static string Paket06_Deinstallierbar {
            get {
                return ResourceManager.GetString("Paket06_Deinstallierbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket07_Konfigurationspaket ähnelt.
        /// </summary>
        public static string Paket07_Konfigurationspaket {
            get {
                return ResourceManager.GetString("Paket07_Konfigurationspaket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket08_NotShown ähnelt.
        /// </summary>
        public static string Paket08_NotShown {
            get {
                return ResourceManager.GetString("Paket08_NotShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket09_Creator ähnelt.
        /// </summary>
        public static string Paket09_Creator {
            get {
                return ResourceManager.GetString("Paket09_Creator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket10_SetupOK ähnelt.
        /// </summary>
        public static string Paket10_SetupOK {
            get {
                return ResourceManager.GetString("Paket10_SetupOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket11_Priorität ähnelt.
        /// </summary>
        public static string Paket11_Priorität {
            get {
                return ResourceManager.GetString("Paket11_Priorität", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket12_Paket_Ini ähnelt.
        /// </summary>
        public static string Paket12_Paket_Ini {
            get {
                return ResourceManager.GetString("Paket12_Paket_Ini", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket13_Hinweis ähnelt.
        /// </summary>
        public static string Paket13_Hinweis {
            get {
                return ResourceManager.GetString("Paket13_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket14_ReturnCodeOK ähnelt.
        /// </summary>
        public static string Paket14_ReturnCodeOK {
            get {
                return ResourceManager.GetString("Paket14_ReturnCodeOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket15_Datum ähnelt.
        /// </summary>
        public static string Paket15_Datum {
            get {
                return ResourceManager.GetString("Paket15_Datum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketEinstellung00_IDX ähnelt.
        /// </summary>
        public static string PaketEinstellung00_IDX {
            get {
                return ResourceManager.GetString("PaketEinstellung00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketEinstellung01_IDX_Paket ähnelt.
        /// </summary>
        public static string PaketEinstellung01_IDX_Paket {
            get {
                return ResourceManager.GetString("PaketEinstellung01_IDX_Paket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketEinstellung02_Name ähnelt.
        /// </summary>
        public static string PaketEinstellung02_Name {
            get {
                return ResourceManager.GetString("PaketEinstellung02_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketEinstellung03_Beschreibung ähnelt.
        /// </summary>
        public static string PaketEinstellung03_Beschreibung {
            get {
                return ResourceManager.GetString("PaketEinstellung03_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketEinstellung04_Standard ähnelt.
        /// </summary>
        public static string PaketEinstellung04_Standard {
            get {
                return ResourceManager.GetString("PaketEinstellung04_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketEinstellungItem00_IDX ähnelt.
        /// </summary>
        public static string PaketEinstellungItem00_IDX {
            get {
                return ResourceManager.GetString("PaketEinstellungItem00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketEinstellungItem01_IDX_Einstellung ähnelt.
        /// </summary>
        public static string PaketEinstellungItem01_IDX_Einstellung {
            get {
                return ResourceManager.GetString("PaketEinstellungItem01_IDX_Einstellung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketEinstellungItem02_Key ähnelt.
        /// </summary>
        public static string PaketEinstellungItem02_Key {
            get {
                return ResourceManager.GetString("PaketEinstellungItem02_Key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketEinstellungItem03_Value ähnelt.
        /// </summary>
        public static string PaketEinstellungItem03_Value {
            get {
                return ResourceManager.GetString("PaketEinstellungItem03_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketPlatzhalter00_IDX ähnelt.
        /// </summary>
        public static string PaketPlatzhalter00_IDX {
            get {
                return ResourceManager.GetString("PaketPlatzhalter00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketPlatzhalter01_ID ähnelt.
        /// </summary>
        public static string PaketPlatzhalter01_ID {
            get {
                return ResourceManager.GetString("PaketPlatzhalter01_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketPlatzhalter02_Name ähnelt.
        /// </summary>
        public static string PaketPlatzhalter02_Name {
            get {
                return ResourceManager.GetString("PaketPlatzhalter02_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PaketPlatzhalter03_Value ähnelt.
        /// </summary>
        public static string PaketPlatzhalter03_Value {
            get {
                return ResourceManager.GetString("PaketPlatzhalter03_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PcwPw00_IDX ähnelt.
        /// </summary>
        public static string PcwPw00_IDX {
            get {
                return ResourceManager.GetString("PcwPw00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PcwPW01_Password ähnelt.
        /// </summary>
        public static string PcwPW01_Password {
            get {
                return ResourceManager.GetString("PcwPW01_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rolle00_IDX ähnelt.
        /// </summary>
        public static string Rolle00_IDX {
            get {
                return ResourceManager.GetString("Rolle00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rolle01_Name ähnelt.
        /// </summary>
        public static string Rolle01_Name {
            get {
                return ResourceManager.GetString("Rolle01_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rolle02_Beschreibung ähnelt.
        /// </summary>
        public static string Rolle02_Beschreibung {
            get {
                return ResourceManager.GetString("Rolle02_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RolleAuswahl00_IDX ähnelt.
        /// </summary>
        public static string RolleAuswahl00_IDX {
            get {
                return ResourceManager.GetString("RolleAuswahl00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RolleAuswahl01_IDX_ZuGruppe ähnelt.
        /// </summary>
        public static string RolleAuswahl01_IDX_ZuGruppe {
            get {
                return ResourceManager.GetString("RolleAuswahl01_IDX_ZuGruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RolleAuswahl02_IDX_RollePaket ähnelt.
        /// </summary>
        public static string RolleAuswahl02_IDX_RollePaket {
            get {
                return ResourceManager.GetString("RolleAuswahl02_IDX_RollePaket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RolleAuswahl03_Soll ähnelt.
        /// </summary>
        public static string RolleAuswahl03_Soll {
            get {
                return ResourceManager.GetString("RolleAuswahl03_Soll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RolleComputer00_IDX ähnelt.
        /// </summary>
        public static string RolleComputer00_IDX {
            get {
                return ResourceManager.GetString("RolleComputer00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RolleComputer01_IDX_Rolle ähnelt.
        /// </summary>
        public static string RolleComputer01_IDX_Rolle {
            get {
                return ResourceManager.GetString("RolleComputer01_IDX_Rolle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RolleComputer02_IDX_ZuGruppe ähnelt.
        /// </summary>
        public static string RolleComputer02_IDX_ZuGruppe {
            get {
                return ResourceManager.GetString("RolleComputer02_IDX_ZuGruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RolleComputer03_IDX_Computer ähnelt.
        /// </summary>
        public static string RolleComputer03_IDX_Computer {
            get {
                return ResourceManager.GetString("RolleComputer03_IDX_Computer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RollePaket00_IDX ähnelt.
        /// </summary>
        public static string RollePaket00_IDX {
            get {
                return ResourceManager.GetString("RollePaket00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RollePaket01_IDX_Rolle ähnelt.
        /// </summary>
        public static string RollePaket01_IDX_Rolle {
            get {
                return ResourceManager.GetString("RollePaket01_IDX_Rolle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RollePaket02_IDX_Paket ähnelt.
        /// </summary>
        public static string RollePaket02_IDX_Paket {
            get {
                return ResourceManager.GetString("RollePaket02_IDX_Paket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Share00_IDX ähnelt.
        /// </summary>
        public static string Share00_IDX {
            get {
                return ResourceManager.GetString("Share00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Share01_Name ähnelt.
        /// </summary>
        public static string Share01_Name {
            get {
                return ResourceManager.GetString("Share01_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Share02_Pakete ähnelt.
        /// </summary>
        public static string Share02_Pakete {
            get {
                return ResourceManager.GetString("Share02_Pakete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Share03_User ähnelt.
        /// </summary>
        public static string Share03_User {
            get {
                return ResourceManager.GetString("Share03_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Share04_Password ähnelt.
        /// </summary>
        public static string Share04_Password {
            get {
                return ResourceManager.GetString("Share04_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version00_IDX ähnelt.
        /// </summary>
        public static string Version00_IDX {
            get {
                return ResourceManager.GetString("Version00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version01_Name ähnelt.
        /// </summary>
        public static string Version01_Name {
            get {
                return ResourceManager.GetString("Version01_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version02_Version ähnelt.
        /// </summary>
        public static string Version02_Version {
            get {
                return ResourceManager.GetString("Version02_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version03_LastChange ähnelt.
        /// </summary>
        public static string Version03_LastChange {
            get {
                return ResourceManager.GetString("Version03_LastChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version04_Info ähnelt.
        /// </summary>
        public static string Version04_Info {
            get {
                return ResourceManager.GetString("Version04_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZuGruppe00_IDX ähnelt.
        /// </summary>
        public static string ZuGruppe00_IDX {
            get {
                return ResourceManager.GetString("ZuGruppe00_IDX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZuGruppe01_Name ähnelt.
        /// </summary>
        public static string ZuGruppe01_Name {
            get {
                return ResourceManager.GetString("ZuGruppe01_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZuGruppe02_Beschreibung ähnelt.
        /// </summary>
        public static string ZuGruppe02_Beschreibung {
            get {
                return ResourceManager.GetString("ZuGruppe02_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZuGruppe03_IDX_Gruppe ähnelt.
        /// </summary>
        public static string ZuGruppe03_IDX_Gruppe {
            get {
                return ResourceManager.GetString("ZuGruppe03_IDX_Gruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZuGruppe04_IDX_Computer ähnelt.
        /// </summary>
        public static string ZuGruppe04_IDX_Computer {
            get {
                return ResourceManager.GetString("ZuGruppe04_IDX_Computer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZuGruppe05_IDX_Paket ähnelt.
        /// </summary>
        public static string ZuGruppe05_IDX_Paket {
            get {
                return ResourceManager.GetString("ZuGruppe05_IDX_Paket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZuGruppe06_Verarbeitung ähnelt.
        /// </summary>
        public static string ZuGruppe06_Verarbeitung {
            get {
                return ResourceManager.GetString("ZuGruppe06_Verarbeitung", resourceCulture);
            }
        }
    }
}
