/*
 * Covers the network, syslog, MSI and registry helpers of LanriRia. The MAC lookup reads its
 * neighbour table from the file named by ARP_TABLE, so the test writes a one-entry table and
 * clears the variable afterwards. The syslog test listens on a loopback UDP port chosen by the
 * system and compares the exact datagram text. The registry test creates a key under HKLM in the
 * view matching the machine architecture and removes its whole tree in finally.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using LanriRia;
using Microsoft.Win32;
using Xunit;

namespace Tests.LanriRia
{
    public class SystemTests : TempFolder
    {
        [Fact]
        public void IpAddress_OfLocalhost()
        {
            string ip = null;
            // localhost may resolve to IPv4 or IPv6, and IsLoopback accepts either.
            Assert.True(DRANODORNetzwerk.Get_IpAdresse("localhost", ref ip));
            Assert.True(IPAddress.IsLoopback(IPAddress.Parse(ip)));
        }

        [Fact]
        public void MacAddress_FromArpTable()
        {
            // the arp stand-in reads the neighbour table from ARP_TABLE (format of /proc/net/arp)
            System.IO.File.WriteAllText(File("arp"), "IP address       HW type     Flags       HW address            Mask     Device\n" +
                                                      "127.0.0.1        0x1         0x2         02:fc:00:0a:0b:05     *        lo\n");
            Environment.SetEnvironmentVariable("ARP_TABLE", File("arp"));
            try
            {
                string mac = null, keine = "unverändert";
                Assert.True(DRANODORNetzwerk.Get_MacAddress("127.0.0.1", ref mac));
                // The colon-separated address from the table comes back joined by hyphens, with
                // its lowercase letters kept.
                Assert.Equal("02-fc-00-0a-0b-05", mac);
                // An address missing from the table, and an input that is not an IP address, both
                // return false, and the ref argument keeps its old value.
                Assert.False(DRANODORNetzwerk.Get_MacAddress("127.0.0.9", ref keine));
                Assert.Equal("unverändert", keine);
                Assert.False(DRANODORNetzwerk.Get_MacAddress("kein-ip", ref keine));
            }
            finally { Environment.SetEnvironmentVariable("ARP_TABLE", null); }
        }

        [Fact]
        public void Syslog_NoticeArrivesAtListener()
        {
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                listener.Client.ReceiveTimeout = 5000;
                // Binding to port 0 let the system pick a free port, which is read back here so
                // the sender targets it.
                int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;

                new Syslog("127.0.0.1", port).Send_Notice("Paket geladen", "GUI_Login");

                IPEndPoint from = null;
                // <13> is the syslog priority of a notice (severity 5) in the user facility (1): 1
                // * 8 + 5 = 13. The tag and the message follow it.
                Assert.Equal("<13>GUI_Login: Paket geladen", Encoding.UTF8.GetString(listener.Receive(ref from)));
            }
        }

        [Fact]
        public void Msi_WithoutVersionMatchesNone()
        {
            // No MSI file exists at this path, so no version can be read and none of the listed
            // versions matches.
            Assert.False(DranodorMSI.Check_ProduktVersion(File("fehlt.msi"), new System.Collections.Generic.List<string> { "1.0.0" }));
        }

        [Fact]
        public void Registry_SetAndReadValue()
        {
            const string key = @"SOFTWARE\DRANODOR_Test";
            // A true result selects the 64-bit registry view, otherwise the 32-bit view is used.
            RegistryKey basis = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                DranodorComputer.Get_ComnputerArchitektur() ? RegistryView.Registry64 : RegistryView.Registry32);
            basis.CreateSubKey(key).Close();
            try
            {
                DranodorRegistry.SetValue_HKLM(key, "Pfad", "/opt/quaterex");
                Assert.Equal("/opt/quaterex", DranodorRegistry.GetValue_HKLM(key, "Pfad"));
                // A missing value and a missing subkey both read as an empty string, while writing
                // into a missing subkey throws.
                Assert.Equal("", DranodorRegistry.GetValue_HKLM(key, "fehlt"));
                Assert.Equal("", DranodorRegistry.GetValue_HKLM(key + @"\fehlt", "Pfad"));
                Assert.ThrowsAny<Exception>(() => DranodorRegistry.SetValue_HKLM(key + @"\fehlt", "Pfad", "x"));
            }
            finally { basis.DeleteSubKeyTree(key); }
        }
    }
}
