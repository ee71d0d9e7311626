/*
 * Static network helpers that resolve a host name to its first IP address through DNS and read
 * that IP's MAC address from the output of "arp -a". Test chains the two lookups, and the results
 * are returned through ref strings.
 */
using System;
using System.Diagnostics;
using System.Net;


namespace LanriRia
{
    public class DRANODORNetzwerk
    {
        #region Test

        public static void Test(string dnsName)
        {
            // IP-Adrsse ermitteln
            string strIP = "";
            Get_IpAdresse(dnsName, ref strIP);

            // MAC-Adrsse ermitteln
            string strMAC = "";
            Get_MacAddress(strIP, ref strMAC);
        }

        #endregion

        public DRANODORNetzwerk()
        {
        }

        /// <summary>
        /// Returns the first address DNS lists; an empty list still returns true and leaves strIP
        /// unchanged, and any lookup exception returns false.
        /// </summary>
        public static bool Get_IpAdresse(string hostname, ref string strIP)
        {
            try
            {
                IPHostEntry addresses = Dns.GetHostEntry(hostname);
                foreach (IPAddress ipaddress in addresses.AddressList)
                {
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

        public static bool Get_MacAddress(string ipAddress, ref string strMAC)
        {
            try
            {
                IPAddress parsedIP;
                if (!IPAddress.TryParse(ipAddress, out parsedIP))
                    return false;
                string macAddress = string.Empty;
                Process Process = new Process();
                Process.StartInfo.FileName = "arp";
                Process.StartInfo.Arguments = "-a " + parsedIP.ToString();
                Process.StartInfo.UseShellExecute = false;
                Process.StartInfo.RedirectStandardOutput = true;
                Process.StartInfo.CreateNoWindow = true;
                Process.Start();
                string strOutput = Process.StandardOutput.ReadToEnd();
                string[] substrings = strOutput.Split('-');
                // Nine pieces are needed because index 8 is read; the first MAC octet is the last
                // two characters of piece 3, so exactly three dashes must come before the address.
                if (substrings.Length >= 9)
                {
                    macAddress = substrings[3].Substring(Math.Max(0, substrings[3].Length - 2))
                             + "-" + substrings[4] + "-" + substrings[5] + "-" + substrings[6]
                             + "-" + substrings[7] + "-" + substrings[8].Substring(0, 2);
                    strMAC = macAddress;
                }
                // True only when an address was assembled, so output with too few dashes gives
                // false even though arp ran.
                return macAddress != string.Empty;
            }
            catch
            {
                return false;
            }
        }
    }
}
