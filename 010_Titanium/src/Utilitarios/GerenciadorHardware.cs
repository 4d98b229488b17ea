/*
 * Reads machine details from Windows: one record per disk drive from the WMI Win32_DiskDrive
 * class, the hardware addresses of the network interfaces as dash-separated text, and a short
 * value picked from the size of the whole virtual desktop. The three static methods share no state
 * and may be called in any order. Each one queries the system afresh on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Titanium.Utilitarios
{
    public static class GerenciadorHardware 
    {
        public class HardDisk
        {
            public string Model { get; set; }

            public string InterfaceType { get; set; }

            public string Caption { get; set; }

            public string SerialNo { get; set; }
        }

        public static List<HardDisk> HardDiskInfo()
        {
            //hard drive info
            ManagementObjectSearcher hardDiskSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
            List<HardDisk> x1 = new List<HardDisk>();
            // Each drive instance becomes one entry, in the order WMI enumerates them, so an empty
            // list means no drive was reported.
            foreach (ManagementObject wmi_HD in hardDiskSearcher.Get())
            {
                HardDisk hardDisk = new HardDisk();
                hardDisk.Model = wmi_HD["Model"].ToString();
                hardDisk.InterfaceType = wmi_HD["InterfaceType"].ToString();
                hardDisk.Caption = wmi_HD["Caption"].ToString();
                hardDisk.SerialNo = wmi_HD.GetPropertyValue("SerialNumber").ToString();
                x1.Add(hardDisk);
            }

            return x1;
        }

        public static List<string> MacAddressInfo()
        {
            //mac address
            List<string> x2 = new List<string>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                // PhysicalAddress renders as hex with no separators. Interfaces without an address
                // give an empty string and are skipped below.
                string mac = nic.GetPhysicalAddress().ToString().ToUpper();
                if (!string.IsNullOrEmpty(mac) && mac != "00000000000000E0")
                    x2.Add(Regex.Replace(mac, "(.{2})(.{2})(.{2})(.{2})(.{2})(.{2})", "$1-$2-$3-$4-$5-$6"));
            }

            return x2;
        }

        public static short ResolucaoTela()
        {
            short heightAltura = 20;
            short heightAltura3 = 0;

            // Dicionário de resoluções e valores correspondentes
            var resolutions = new Dictionary<string, short>
            {
                { "800x600", 21 },
                { "1024x768", 19 },
                { "1280x720", 13 },
                { "1280x768", 13 },
                { "1280x1024", 22 },      // 1.25:1
                { "1360x768", 13 },
                { "1366x768", 13 },
                { "1400x1050", 22 },      // 4:3
                { "1440x900", 16 },       // 16:10
                { "1600x900", 14 },       // 16:9 (HD+)
                { "1920x1080", 14 },      // 16:9 (Full HD)
                { "2560x1080", 27 },
                { "2944x1080", 15 },
                { "3286x1080", 16 },
                { "3708x960", 17 },
                { "3840x1080", 15 },      // 32:9 (Super UltraWide)
                { "4929x1152", 14 }
            };

            // VirtualScreen spans all monitors. Two side-by-side 1920x1080 screens therefore give
            // "3840x1080" and the preset 15, not the single-screen 14.
            string resolucaoFormatada = System.Windows.Forms.SystemInformation.VirtualScreen.Width.ToString() + "x" + System.Windows.Forms.SystemInformation.VirtualScreen.Height.ToString();
            // Buscar resolução no dicionário
            var heightPreset = resolutions.FirstOrDefault(p => p.Key == resolucaoFormatada);
            // FirstOrDefault yields a pair with a null Key when nothing matches, so an unlisted
            // size such as "2560x1440" falls back to 20.
            heightAltura = heightPreset.Key != null ? heightPreset.Value : (short)20;
            heightAltura3 = heightAltura;

            return heightAltura3;
        }

    }
}
