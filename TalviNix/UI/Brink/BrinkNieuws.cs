/*
 * Gathers package and host details into a ProductInfo that is sent with news requests. Each host
 * value comes from its own helper, so one failing lookup does not stop the others. Six of the
 * eight helpers catch any exception, log it and return a fallback, either an empty string or the
 * ProjectResources.BRB0382 text. The two 64-bit helpers are not wrapped in a try, and neither is
 * the product version read. The logger and application are resolved once for the type and shared
 * by all calls.
 */
using TalviNix.Business.Nieuws;
using Microsoft.Extensions.Logging;
using System.Net.NetworkInformation;
using System.Reflection;
using TalviNix.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.Brink
{
    public class BrinkNieuws
    {
        private static readonly ILogger<BrinkNieuws> _logger = IoC.ResolveLogger<BrinkNieuws>();
        private static readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();

        public static ProductInfo CreateProductInfo()
        {
            // Both nested objects are created first because the assignments below write into them.
            var productInfo = new ProductInfo
            {
                PakketInfo = new ProductInfo.PakketInformation(),
                HostInfo = new ProductInfo.HostInformation()
            };

            productInfo.PakketInfo.PakketNaam = GetExecutingAssemblyTitle();
            productInfo.PakketInfo.PakketVersie = Application.ProductVersion;

            productInfo.HostInfo.Id = GetMacAdress();
            productInfo.HostInfo.DomainName = GetUserDomainName();
            productInfo.HostInfo.OsPlatformIdentiefier = GetOsPlatformIdentifier();
            productInfo.HostInfo.OsVersion = GetOsVersion();
            productInfo.HostInfo.OsServicePack = GetOsServicePack();
            productInfo.HostInfo.Is64BitProcess = Get64BitProcess();
            productInfo.HostInfo.Is64BitOperatingSystem = Get64BitOperatingSystem();
            // Only the date part is kept, so the time is midnight of the current day.
            productInfo.HostInfo.HostInfoDate = DateTime.Now.Date;

            return productInfo;
        }

        private static string GetExecutingAssemblyTitle()
        {
            try
            {
                // Reads the first AssemblyTitleAttribute of the entry assembly. If that attribute
                // is missing, indexing the empty array throws, and the catch returns an empty
                // string instead of the resource text.
                return ((AssemblyTitleAttribute)(Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0])).Title;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{melding}", ex.Message);
                return string.Empty;
            }
        }


        private static string GetMacAdress()
        {
            var firstOperationalNetworkInterfaceId = string.Empty;

            try
            {
                // Takes interfaces in enumeration order and uses the first one that is Up. Its
                // address is turned into a hex string with no separators, and an interface without
                // a hardware address yields an empty string.
                var firstNetworkInterfaceId = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                    .Select(nic => nic.GetPhysicalAddress().ToString())
                    .FirstOrDefault();

                // FirstOrDefault gives null when no interface is Up, and the result then stays an
                // empty string.
                if (firstNetworkInterfaceId != null)
                    firstOperationalNetworkInterfaceId = firstNetworkInterfaceId;
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "{melding}", exception.Message);
                firstOperationalNetworkInterfaceId = ProjectResources.BRB0382;
            }

            return firstOperationalNetworkInterfaceId;
        }

        private static string GetOsVersion()
        {
            try
            {
                // Version.ToString joins its parts with dots, for example "10.0.19045.0".
                return Environment.OSVersion.Version.ToString();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{melding}", ex.Message);
                return ProjectResources.BRB0382;
            }
        }
        private static string GetOsPlatformIdentifier()
        {
            try
            {
                // This is the name of the PlatformID enum value, for example "Win32NT".
                return Environment.OSVersion.Platform.ToString();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{melding}", ex.Message);
                return ProjectResources.BRB0382;
            }
        }
        private static string GetOsServicePack()
        {
            try
            {
                return Environment.OSVersion.ServicePack;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{melding}", ex.Message);
                return ProjectResources.BRB0382;
            }
        }
        /// <summary>
        /// Plain Environment reads with no try and no fallback.
        /// </summary>
        private static bool Get64BitProcess()
        {
            return Environment.Is64BitProcess;
        }
        private static bool Get64BitOperatingSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }
        private static string GetUserDomainName()
        {
            try
            {
                // When running as SaaS, the literal "ibiscloud" replaces the machine's domain
                // name.
                return _applicatie.IsRunningAsSaas ? "ibiscloud" : Environment.UserDomainName;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{melding}", ex.Message);
                return ProjectResources.BRB0382;
            }
        }
    }
}
