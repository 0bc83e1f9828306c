/*
 * Holds package name and version plus host details (id, domain, OS platform, version and service
 * pack, 64-bit flags and a date). Both parts are created up front and the strings start empty, so
 * nothing on a new object is null.
 */
using System;

namespace TalviNix.Business.Nieuws;

/// <summary>What the news service is told about the installed product and the machine it runs on.</summary>
public class ProductInfo
{
    /// <summary>
    /// Created here, so callers can fill PakketInfo without creating it first.
    /// </summary>
    public PakketInformation PakketInfo { get; set; } = new();

    public HostInformation HostInfo { get; set; } = new();

    public class PakketInformation
    {
        public string PakketNaam { get; set; } = string.Empty;

        public string PakketVersie { get; set; } = string.Empty;
    }

    public class HostInformation
    {
        public string Id { get; set; } = string.Empty;

        public string DomainName { get; set; } = string.Empty;

        public string OsPlatformIdentiefier { get; set; } = string.Empty;

        public string OsVersion { get; set; } = string.Empty;

        public string OsServicePack { get; set; } = string.Empty;

        /// <summary>
        /// The process flag and the OS flag are separate values.
        /// </summary>
        public bool Is64BitProcess { get; set; }

        public bool Is64BitOperatingSystem { get; set; }

        /// <summary>
        /// Stays DateTime.MinValue until it is set.
        /// </summary>
        public DateTime HostInfoDate { get; set; }
    }
}
