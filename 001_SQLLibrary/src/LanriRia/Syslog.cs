/*
 * Sends notice messages as UDP datagrams in the syslog "<priority>text" format to a host and port
 * fixed in the constructor.
 */
using System.Net.Sockets;
using System.Text;

namespace LanriRia
{
    public class Syslog
    {
        private const int Facility = 1;
        private const int FacilityFactor = 8;
        private const int Severity_Notice = 5;

        private readonly UdpClient udpClient;

        public Syslog(string hostname = "localhost", int port = 514)
        {
            // Passing host and port to the constructor sets the default remote endpoint, so
            // Send_Notice can send without naming a target.
            this.udpClient = new UdpClient(hostname, port);
        }

        public void Send_Notice(string message, string caller = null)
        {
            // Priorität = Facility * 8 + Severity (5 = Notice)
            int priority = Facility * FacilityFactor + Severity_Notice;
            // With facility 1 and severity 5 the priority is 13, so Send_Notice("started", "Svc")
            // sends "<13>Svc: started", and a null caller leaves out the prefix.
            string text = "<" + priority + ">" + (caller != null ? caller + ": " : "") + message;
            byte[] data = Encoding.UTF8.GetBytes(text);
            udpClient.Send(data, data.Length);
        }
    }


}
