using System;
using Microsoft.Win32;
using System.Runtime.CompilerServices;


namespace LanriRia
{
    public class DranodorRegistry
    {
        public DranodorRegistry()
        {
        }

        /// <summary>
        /// Uses the process's own registry view. Returns null if the key does not exist.
        /// </summary>
        public static RegistryKey HKLM_GetKey(string registryKey)
        {
            return Registry.LocalMachine.OpenSubKey(registryKey);
        }

        /// <summary>
        /// 3264Bit Betriebssystem Berücksichtigen
        /// </summary>
        /// <param name="registryKey"></param>
        /// <returns></returns>
        public static RegistryKey HKLM_GetKey_3264(string registryKey)
        {
            // Starts with the 32-bit view and switches to the 64-bit view when
            // Get_ComnputerArchitektur returns true, so a 32-bit process can still read the 64-bit
            // keys.
            RegistryKey k = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            bool is64Bit = DranodorComputer.Get_ComnputerArchitektur();
            if (is64Bit)
                k = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

            k = k.OpenSubKey(registryKey);
            return k;
        }

        public static string[] GetSubKeys(string keyName)
        {
            RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            bool is64Bit = DranodorComputer.Get_ComnputerArchitektur();
            if (is64Bit)
                key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

            key = key.OpenSubKey(keyName);
            // OpenSubKey returns null for a missing key, so this line throws in that case.
            return key.GetSubKeyNames();
        }

        /// <summary>
        /// Wert aus eine Registry-Key holen, immer als String zurückgeben
        /// </summary>
        /// <param name="key">Registry-Key</param>
        /// <param name="valueName">Wert aus dem Key holen</param>
        /// <returns>Wert als String</returns>
        public static string GetValue (RegistryKey key, string valueName)
        {
            // A missing value returns "", so callers cannot tell it apart from an empty value.
            object o = key.GetValue(valueName);
            if (o == null)
                return "";
            else
                return o.ToString();
        }

        /// <summary>
        /// liest einen Wert aus einem Registry-Key (Steht in HKLM\Software)
        /// </summary>
        /// <param name="keyName">der zu lesende Node</param>
        /// <param name="valueName">der Wert aum Node</param>
        /// <returns>Wert als String</returns>
        public static string GetValue_HKLM(string keyName, string valueName)
        {
            // Any error, including a missing key, returns "".
            try
            {
                RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                bool is64Bit = DranodorComputer.Get_ComnputerArchitektur();
                if (is64Bit)
                    key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

                key = key.OpenSubKey(keyName);
                object o = key.GetValue(valueName);
                if (o == null)
                    return "";
                return o.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Speichert einen Wert aus einem Registry-Key (Steht in HKLM\Software)
        /// </summary>
        /// <param name="keyName">der zu lesende Node</param>
        /// <param name="valueName">der Wert aum Node</param>
        public static void SetValue_HKLM(string keyName, string valueName, object value)
        {
            try
            {
                RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                bool is64Bit = DranodorComputer.Get_ComnputerArchitektur();
                if (is64Bit)
                    key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

                // Opened writable, which needs write access to HKLM. A missing key is not created
                // and fails on SetValue. Exceptions are rethrown to the caller.
                key = key.OpenSubKey(keyName, true);
                key.SetValue(valueName, value);
            }
            catch(Exception ex) { 
                string s = ex.Message; 
                throw;
            }
        }
    }
}
