using System.Net.Sockets;

namespace LanriRia
{
    public class Syslog
    {
        private const int Facility = 1;
        private const int FacilityFactor = 8;

        private readonly UdpClient udpClient;

        public Syslog(string hostname = "localhost", int port = 514)
        {
            this.udpClient = new UdpClient(hostname, port);
        }

        public void Send_Notice(string message, string caller = null)
        {
        }
    }


}
