using System;

namespace LanriRia
{
    public class DranodorComputer
    {
        /// <summary>
        /// Architektur des Betriebssystems
        /// </summary>
        /// <returns>true bei einem 64-Bit Betriebssystem</returns>
        public static bool Get_ComnputerArchitektur()
        {
            return Environment.Is64BitOperatingSystem;
        }
    }
}
