using Microsoft.Win32;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using TalviNix.Interfaces;

namespace TalviNix.UI.Licentie
{
    /// <summary>
    /// The hardware id of this computer for the licence activation: a hash of the machine's own
    /// identifier (Windows: MachineGuid of the cryptography key; elsewhere /etc/machine-id), so
    /// the same computer always gives the same id and no raw machine data leaves it.
    /// </summary>
    public class HardwareIdFactory : IHardwareIdFactory
    {
        private const string c_CryptographyKey = @"SOFTWARE\Microsoft\Cryptography";
        private const string c_MachineIdBestand = "/etc/machine-id";

        public static string GeefHardwareId()
        {
            string machineId = LeesMachineGuid() ?? LeesMachineIdBestand() ?? Environment.MachineName;

            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(machineId.Trim().ToLowerInvariant()));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }

        string IHardwareIdFactory.GeefHardwareId() => GeefHardwareId();

        private static string LeesMachineGuid()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return null;
            }

            using (RegistryKey sleutel = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(c_CryptographyKey))
            {
                return sleutel?.GetValue("MachineGuid") as string;
            }
        }

        private static string LeesMachineIdBestand()
        {
            return File.Exists(c_MachineIdBestand) ? File.ReadAllText(c_MachineIdBestand) : null;
        }
    }
}
