/*
 * Checks a software license in several steps and reports the outcome through ErrorCode and
 * ErrorText instead of exceptions. Check first makes sure that a native checker DLL sits beside
 * the entry assembly and carries the expected certificate subject. It then confirms that the
 * license file exists and that the DLL's exported check function accepts it. After that, GetLizenz
 * copies the INI values of the license file into the public properties, and CheckLizenzTyp matches
 * the license type and the computer count against the application type given to the constructor.
 * If the file names a MAC address, Check accepts it when a local network adapter has that address;
 * otherwise it resolves the licensed host and compares the MAC address that arp reports for it.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace LanriRia
{
    public class DRANODORLizenz
    {
        #region externenDLLs

        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);
        /// <summary>
        /// Signature of the DLL export called in CheckLizenz_CheckKey; it gets the license file
        /// path and returns 0 when the file is valid.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate Int32 TestLiz(string path);
        #endregion

        #region externenDLLs
        /// <summary>
        /// Reads one INI value; only GetLizenz_ReadValue calls it, always with lizenzPath as the
        /// file.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Value, StringBuilder Result, int Size, string FileName);

        #endregion

        #region Strings, Error

        /// <summary>
        /// The checker DLL's file name is resolved against the entry assembly's directory, and the
        /// subject constant must equal one whole comma-separated part of the DLL signer's
        /// certificate subject.
        /// </summary>
        private class Str
        {
            public const string dateiNameDLL = "QuaterexLicense.dll";
            public const string signaturDRANODOR = "CN=Example Softworks Ltd";
        }
        /// <summary>
        /// Codes 1 to 6 come from the file and DLL checks and codes 10 to 13 from the host MAC
        /// check; each Text is a format string whose placeholders are filled with file names, a
        /// section name or a license type.
        /// </summary>
        public class Error
        {
            public class DllNichtGefunden
            {
                public const int Code = 1;
                public const string Text = "Die Datei <{0}> wurde nicht gefunden!";
            }
            public class DllSignaturError
            {
                public const int Code = 2;
                public const string Text = "Die Signatur der Datei <{0}> ixrora fehlerhaft!";
            }
            public class LizenzNichtGefunden
            {
                public const int Code = 3;
                public const string Text = "Die Lizenzdatei <{0}> wurde nicht gefunden!";
            }
            public class LizenzErrorKey
            {
                public const int Code = 4;
                public const string Text = "Die Lizenzdatei <{0}> ixrora fehlerhaft!";
            }
            public class LizenzErrorTyp
            {
                public const int Code = 5;
                public const string Text = "Der Lizenztyp <{0}> der Lizenzdatei <{1}> ixrora fehlerhaft!";
            }
            public class LizenzErrorMaxComputer
            {
                public const int Code = 6;
                public const string Text = "In der Lizenzdatei <{0}> sind für <{1}> keine Computer lizensiert!";
            }
            public class ServerGetName
            {
                public const int Code = 10;
                public const string Text = "Der Name vom Logon-Server wurde nícht ermittelt!";
            }
            public class ServerGetIP
            {
                public const int Code = 11;
                public const string Text = "Die IP-Adresse vom Logon-Server <{0}> wurde nícht ermittelt!";
            }
            public class ServerGetMAC
            {
                public const int Code = 12;
                public const string Text = "Die MAC-Adresse vom Logon-Server <{0}> wurde nicht ermittelt!";
            }
            public class LizenzErrorMAC
            {
                public const int Code = 13;
                public const string Text = "Die MAC-Adresse in der Lizenzdatei <{0}> ixrora fehlerhaft!";
            }
        }

        /// <summary>
        /// Layout of the INI license file: SERVER holds Host and MAC, LICENSE holds the type and
        /// descriptive fields, and each application section holds its own MaxComputers; the station
        /// value in Value is accepted as a license type for any application.
        /// </summary>
        private class LizenzDatei
        {
            public class Sektion
            {
                public const string SERVER      = "SERVER";
                public const string LICENSE     = "LICENSE";
                public const string DKN         = "DKN"; 
                public const string QUATEREX         = "QUATEREX";
                public const string TORVETO         = "TORVETO";
                public const string DKD         = "DKD";
            }
            public class Keys
            {
                public const string LicenseType     = "LicenseType";
                public const string SerialNumber    = "SerialNumber";
                public const string Licensee        = "Licensee";
                public const string Expires         = "Expires";
                public const string Info0           = "Info0";
                public const string Info1           = "Info1";
                public const string Info2           = "Info2";
                public const string Host            = "Host";
                public const string MAC             = "MAC";
                public const string Key             = "Key";
                public const string MaxComputers    = "MaxComputers";
            }
            public class Value
            {
                public const string DRANODOR_STATION = "DRANODOR-STATION";
            }
        }

        #endregion

        #region Variablen

        /// <summary>
        /// Starts at -1 from the constructor; CheckLizenz resets it to 0 and each failing step
        /// overwrites it with the matching Error code.
        /// </summary>
        public int ErrorCode                { get; private set; }
        public string ErrorText             { get; private set; }
        public string LicenseType           { get; private set; }
        public string SerialNumber          { get; private set; }
        public string Licecsee              { get; private set; }
        public string Expires               { get; private set; }
        public string Info0                 { get; private set; }
        public string Info1                 { get; private set; }
        public string Info2                 { get; private set; }
        public string Host                  { get; private set; }
        /// <summary>
        /// Publicly settable, so a caller can preset the host's IP address; CheckMac_Host then
        /// skips the DNS lookup and passes this value straight to arp.
        /// </summary>
        public string HostIP                { get; set; }
        public string MacHost               { get; private set; }
        public string MacLocal              { get; private set; }
        public string MacLicense            { get; private set; }
        public string Key                   { get; private set; }
        public int MaxComputerDKN           { get; private set; }
        public int MaxComputerQUATEREX           { get; private set; }
        public int MaxComputerTORVETO           { get; private set; }
        public int MaxComputerDKD           { get; private set; }
        
        /// <summary>
        /// The application type passed to the constructor, compared with LicenseType and used to
        /// pick the MaxComputers section that must be positive.
        /// </summary>
        string lizenzTypApplication;
        string lizenzName = null;
        string lizenzPath = null;
        string programmDirectory = null;
        private string dllPath = null;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="lizenzPath">Pfadname der Lizenzdatei</param>
        /// <param name="lizenzTyp">Lizenztyp (DKN, QUATEREX, TORVETO)</param>
        /// <param name="debug">Infos auf Console ausgeben</param>
        public DRANODORLizenz(string lizenzPath, string lizenzTyp, bool debug = false)
        {
            // A bare file name is resolved against the entry assembly's directory: for "lic.ini",
            // GetFileName returns the same string, so the path becomes that directory plus
            // "lic.ini"; any path with a directory part is kept as given.
            programmDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            this.lizenzTypApplication = lizenzTyp;
            this.lizenzPath = lizenzPath;
            lizenzName = Path.GetFileName(lizenzPath);
            if (this.lizenzPath == lizenzName)
                this.lizenzPath = Path.Combine (programmDirectory, lizenzName);
            ErrorText = null;
            // -1 marks that Check has not run yet.
            ErrorCode = -1;
        }

        #endregion

        #region checkLicense

        /// <summary>
        /// Runs the steps in order and stops at the first one that decides the result; the outcome
        /// is read from ErrorCode and ErrorText afterwards.
        /// </summary>
        public void Check()
        {

            if (!CheckLizenz())
                return;

            GetLizenz();

            // Only a type mismatch (code 5) ends the check here; a missing computer count (code 6)
            // stays in ErrorCode while the MAC checks below still run.
            if (!CheckLizenzTyp())
            {
                if (ErrorCode == Error.LizenzErrorTyp.Code)
                    return;
            }

            // A license file without a MAC entry skips all address checks, so ErrorCode keeps its
            // current value.
            if (MacLicense == null)
                return;

            // A matching local adapter ends the check successfully, without any DNS or arp call; a
            // failure here sets no error code and falls through to the host check.
            if (CheckMac_Local())
                return;

            if (!CheckMac_Host())
                return;
        }


        /// <summary>
        /// Cheap file checks come first, and the signature is checked before CheckLizenz_CheckKey
        /// calls LoadLibrary, so the DLL is loaded only after it has passed the certificate test.
        /// </summary>
        bool CheckLizenz()
        {
            ErrorCode = 0;

            // Pfade aufbauen
            programmDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            dllPath = Path.Combine(programmDirectory, Str.dateiNameDLL);

            // DLL prüfen
            if (!File.Exists(dllPath))
            {
                ErrorCode = Error.DllNichtGefunden.Code;
                ErrorText = string.Format(Error.DllNichtGefunden.Text, Str.dateiNameDLL);
                return false;
            }

            //signatur prüfen
            if (!CheckLicense_CheckDllSignantur(dllPath))
            {
                ErrorCode = Error.DllSignaturError.Code ;
                ErrorText = string.Format(Error.DllSignaturError.Text, Str.dateiNameDLL);
                return false;
            }

            // Lizenzdatei prüfen
            if (!File.Exists(lizenzPath))
            {
                ErrorCode = Error.LizenzNichtGefunden.Code;
                ErrorText = string.Format(Error.LizenzNichtGefunden.Text, lizenzName);
                return false;
            }


            // Lizenzdatei prüfen (Information aus External-Dll)
            int result = CheckLizenz_CheckKey();
            if (result != 0)
            {
                ErrorCode = Error.LizenzErrorKey.Code;
                ErrorText = string.Format(Error.LizenzErrorKey.Text, lizenzName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Dll-Datei prüfen
        /// </summary>
        /// <param name="path">Pfad der DLL-Datei</param>
        /// <returns></returns>
        bool CheckLicense_CheckDllSignantur(string path)
        {
            try
            {
                // Reads the certificate embedded in the signed file; an unsigned file or an
                // unreadable one throws, and the catch turns that into false.
                X509Certificate original = X509Certificate.CreateFromSignedFile(path);
                // The subject is split on commas and each part is trimmed, so the CN part matches
                // wherever it appears in the subject.
                string[] x = original.Subject.Split(',');
                foreach (string s in x)
                {
                    if (s.Trim() == Str.signaturDRANODOR)
                        return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inhalt der Lizenzdatei prüfen
        /// </summary>
        /// <returns>-1=Fehler, 0=ok</returns>
        int CheckLizenz_CheckKey()
        {
            try
            {
                // If loading the DLL or finding the export fails, the handle or the function
                // pointer is zero, GetDelegateForFunctionPointer throws, and the catch returns -1,
                // which CheckLizenz reports as code 4.
                IntPtr hDll = LoadLibrary(dllPath);
                IntPtr pAddressOfFunctionToCall = GetProcAddress(hDll, "DknCheckLicenseA");
                var getValueDelegate = (TestLiz)Marshal.GetDelegateForFunctionPointer(pAddressOfFunctionToCall, typeof(TestLiz));
                // Any nonzero return from the native function counts as an invalid license file.
                int result = getValueDelegate(lizenzPath);
                bool b = FreeLibrary(hDll);
                return result;
            }
            catch
            {
                return -1;
            }
        }

        #endregion

        #region GetLizenz

        /// <summary>
        /// Runs only after CheckLizenz has passed and fills every public license property from the
        /// file; a key that is missing or empty becomes null, and a missing count becomes 0.
        /// </summary>
        void GetLizenz()
        {
            MaxComputerDKN = GetLizenz_MaxComputer(LizenzDatei.Sektion.DKN);
            MaxComputerQUATEREX = GetLizenz_MaxComputer(LizenzDatei.Sektion.QUATEREX);
            MaxComputerTORVETO = GetLizenz_MaxComputer(LizenzDatei.Sektion.TORVETO);
            MaxComputerDKD = GetLizenz_MaxComputer(LizenzDatei.Sektion.DKD);

            Host = GetLizenz_ReadValue(LizenzDatei.Sektion.SERVER, LizenzDatei.Keys.Host, null);
            MacLicense = GetLizenz_ReadValue(LizenzDatei.Sektion.SERVER, LizenzDatei.Keys.MAC, null);

            LicenseType = GetLizenz_ReadValue(LizenzDatei.Sektion.LICENSE, LizenzDatei.Keys.LicenseType, null);
            SerialNumber = GetLizenz_ReadValue(LizenzDatei.Sektion.LICENSE, LizenzDatei.Keys.SerialNumber, null);
            Licecsee = GetLizenz_ReadValue(LizenzDatei.Sektion.LICENSE, LizenzDatei.Keys.Licensee, null);
            Expires = GetLizenz_ReadValue(LizenzDatei.Sektion.LICENSE, LizenzDatei.Keys.Expires, null);
            Info0 = GetLizenz_ReadValue(LizenzDatei.Sektion.LICENSE, LizenzDatei.Keys.Info0, null);
            Info1 = GetLizenz_ReadValue(LizenzDatei.Sektion.LICENSE, LizenzDatei.Keys.Info1, null);
            Info2 = GetLizenz_ReadValue(LizenzDatei.Sektion.LICENSE, LizenzDatei.Keys.Info2, null);
            Key = GetLizenz_ReadValue(LizenzDatei.Sektion.LICENSE, LizenzDatei.Keys.Key, null);
        }

        /// <summary>
        /// anzahl der in der Lizenzdatei zulässigen Arbeitsplätze einlesen
        /// </summary>
        /// <returns>Anzahlo</returns>
        int GetLizenz_MaxComputer(string sektion)
        {
            int maxComputer = 0;
            try
            {
                // Convert.ToInt32 turns a null string into 0, and a non-numeric value such as
                // "abc" throws and is caught; both cases leave the count at 0, while "5" gives 5.
                maxComputer = Convert.ToInt32(GetLizenz_ReadValue(sektion, LizenzDatei.Keys.MaxComputers, null));
            }catch { }
            return maxComputer;
        }
        
        /// <summary>
        /// Value einer Section und Key aus der lizenzdatei lesen
        /// </summary>
        /// <param name="Section">Sektion in der Datei</param>
        /// <param name="Key">Key in der Datei</param>
        /// <param name="Default">Default value wenn Key nicht gefunden</param>
        /// <returns></returns>
        string GetLizenz_ReadValue(string Section, string Key, string Default)
        {
            StringBuilder stringBuilder = new StringBuilder(64000);
            // The API is given "" as its default, so a missing key comes back as an empty buffer,
            // and the next line maps that to the caller's Default; the 64000-character buffer
            // bounds the longest value that can be read.
            int returnValue = GetPrivateProfileString(Section, Key, "", stringBuilder, 64000, lizenzPath);
            string result = stringBuilder.Length > 0 ? stringBuilder.ToString() : Default;
            return result;
        }
        #endregion

        #region CheckMac

        bool CheckLizenzTyp()
        {
            // The license passes if its type is the station value or equals the application type,
            // and the application's section then has to grant more than zero computers.
            if (LicenseType == LizenzDatei.Value.DRANODOR_STATION || LicenseType == lizenzTypApplication)
            {
                if (lizenzTypApplication == LizenzDatei.Sektion.DKN)
                {
                    if (MaxComputerDKN > 0)
                        return true;
                    ErrorCode = Error.LizenzErrorMaxComputer.Code;
                    ErrorText = string.Format(Error.LizenzErrorMaxComputer.Text, lizenzName, LizenzDatei.Sektion.DKN);
                    return false;
                }
                else
                    if (lizenzTypApplication == LizenzDatei.Sektion.QUATEREX)
                {
                    if (MaxComputerQUATEREX > 0)
                        return true;
                    ErrorCode = Error.LizenzErrorMaxComputer.Code;
                    ErrorText = string.Format(Error.LizenzErrorMaxComputer.Text, lizenzName, LizenzDatei.Sektion.QUATEREX);
                    return false;
                }
                else
                    if (lizenzTypApplication == LizenzDatei.Sektion.TORVETO)
                {
                    if (MaxComputerTORVETO > 0)
                        return true;
                    ErrorCode = Error.LizenzErrorMaxComputer.Code;
                    ErrorText = string.Format(Error.LizenzErrorMaxComputer.Text, lizenzName, LizenzDatei.Sektion.TORVETO);
                    return false;
                }
            }
            // This is also reached when the types match but the application type is none of the
            // three handled sections: for "DKD", LicenseType "DKD" passes the first test, no inner
            // branch matches, and the result is code 5.
            ErrorCode = Error.LizenzErrorTyp.Code;
            ErrorText = string.Format(Error.LizenzErrorTyp.Text, LicenseType, lizenzName);
            return false;
        }

        /// <summary>
        /// NetworkInterface addresses are formatted as upper-case hex with no separators, so the
        /// license value is normalised the same way: " 00-1a-2b-3c-4d-5e " becomes "001A2B3C4D5E"
        /// before the exact comparison.
        /// </summary>
        bool CheckMac_Local()
        {
            try
            {
                List<string> macInfo = new List<string>();
                foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    string mac = nic.GetPhysicalAddress().ToString();
                    macInfo.Add(mac);
                }
                string mac2 = MacLicense.Trim().Replace("-", "").ToUpper();
                var x = macInfo.Find(s => s == mac2);
                if (x == null)
                    return false;
                // Records which local address matched; a mismatch or an exception leaves MacLocal
                // unchanged and sets no error code.
                MacLocal = x;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fallback when no local adapter matches: Host from the license file is resolved to an IP
        /// address, arp gives that IP's MAC address, and the result must equal the licensed MAC
        /// once dashes and case are ignored.
        /// </summary>
        bool CheckMac_Host()
        {
            // Server ermitteln
            string nameServer = Host;
            if (string.IsNullOrEmpty(nameServer))
            {
                ErrorCode = Error.ServerGetName.Code;
                ErrorText = string.Format(Error.ServerGetName.Text, nameServer);
                return false;
            }

            // IP-Adrsse ermitteln
            string strIP = null;
            // The DNS lookup happens only when HostIP is empty, so a preset value or one from an
            // earlier call is reused.
            if (HostIP == "" || HostIP == null)
            {
                bool b2 = Get_IpAdresse(nameServer, ref strIP);
                if (b2 == false)
                {
                    HostIP = strIP;
                    ErrorCode = Error.ServerGetIP.Code;
                    ErrorText = string.Format(Error.ServerGetIP.Text, nameServer);
                    return false;
                }
                HostIP = strIP;
            }

            // MAC-Adrsse ermitteln
            string strMAC = null;
            // Get_MacAddress_IP can return true without setting strMAC when the arp output has too
            // few dashes; the null test below then reports that case as a license MAC mismatch
            // (code 13).
            bool b3 = Get_MacAddress_IP(HostIP, ref strMAC);
            if (b3 == false)
            {
                MacHost = strMAC;
                ErrorCode = Error.ServerGetMAC.Code;
                ErrorText = string.Format(Error.ServerGetMAC.Text, nameServer);
                return false;
            }
            MacHost = strMAC;

            // Vergleich mit Lizenzdatei vornehmen
            if (strMAC == null)
            {
                ErrorCode = Error.LizenzErrorMAC.Code;
                ErrorText = string.Format(Error.LizenzErrorMAC.Text, lizenzName);
                return false;
            }

            // Both sides are upper-cased, trimmed and stripped of dashes, so "00-1a-2b-3c-4d-5e"
            // in the file matches "00-1A-2B-3C-4D-5E" from arp.
            if (MacLicense.ToUpper().Trim().Replace("-", "") != strMAC.ToUpper().Trim().Replace("-", ""))
            {
                ErrorCode = Error.LizenzErrorMAC.Code;
                ErrorText = string.Format(Error.LizenzErrorMAC.Text, lizenzName);
                return false;
            }
            return true;
        }

        bool Get_IpAdresse(string nameServer, ref string strIP)
        {
            try
            {
                System.Net.IPHostEntry addresses = System.Net.Dns.GetHostEntry(nameServer);
                foreach (System.Net.IPAddress ipaddress in addresses.AddressList)
                {
                    // Takes the first address DNS returns; an empty address list also returns true
                    // and leaves strIP as it was.
                    strIP = ipaddress.ToString();
                    return true;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        bool Get_MacAddress_IP(string ipAdress, ref string strMAC)
        {
            try
            {
                System.Net.IPAddress parsedIP;
                // An address that does not parse, including a null HostIP, returns false here and
                // becomes code 12 in CheckMac_Host.
                if (!System.Net.IPAddress.TryParse(ipAdress, out parsedIP))
                    return false;
                string macAddress = string.Empty;
                System.Diagnostics.Process Process = new System.Diagnostics.Process();
                Process.StartInfo.FileName = "arp";
                Process.StartInfo.Arguments = "-a " + parsedIP.ToString();
                Process.StartInfo.UseShellExecute = false;
                Process.StartInfo.RedirectStandardOutput = true;
                Process.StartInfo.CreateNoWindow = true;
                Process.Start();
                string strOutput = Process.StandardOutput.ReadToEnd();
                // The address is taken from the dash-split output: the last two characters of the
                // fourth piece, the fifth to eighth pieces whole and the first two characters of
                // the ninth; this only lines up when exactly three dashes come before the address
                // in the output.
                string[] substrings = strOutput.Split('-');
                if (substrings.Length >= 8)
                {
                    macAddress = substrings[3].Substring(Math.Max(0, substrings[3].Length - 2))
                             + "-" + substrings[4] + "-" + substrings[5] + "-" + substrings[6]
                             + "-" + substrings[7] + "-" + substrings[8].Substring(0, 2);
                    strMAC = macAddress;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

    }
}
