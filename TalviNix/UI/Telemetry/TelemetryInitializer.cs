/*
 * Stamps every telemetry item with device, version, application and user details. Items that carry
 * a property bag also get customer, user and install properties. For dependency calls, the
 * X-Azure-Ref response header is copied into the item's properties.
 */
namespace TalviNix.UI.Telemetry;

using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Interfaces;
using TalviNix.UI.Programma;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.Extensibility.Implementation;
using IoC = DependencyConfiguration.IoC;

/// <summary>
/// Voegt context toe aan alle Telemetry-documenten.
/// </summary>
public class TelemetryInitializer : ITelemetryInitializer
{
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private readonly IBrinkSwbBeheer _brinkSwbBeheer = IoC.Resolve<IBrinkSwbBeheer>();
    private readonly IBrinkSwbProvider _brinkSwbProvider = IoC.Resolve<IBrinkSwbProvider>();
    private readonly BApplicatieConfiguratie _applicatieConfiguratie = IoC.Resolve<BApplicatieConfiguratie>();
    private readonly IInstallMode _installInfo = IoC.Resolve<IInstallMode>();

    /// <inheritdoc />
    public void Initialize(ITelemetry telemetry)
    {
        telemetry.Context.Device.OperatingSystem = Environment.OSVersion.VersionString;

        // Mode
        telemetry.Context.Device.Model = _installInfo.Mode == Installation.AVD ? "Hosted" : "OnPremises";

        // DeviceType
        telemetry.Context.Device.Type = "PC (" + (Environment.Is64BitOperatingSystem ? "x64" : "x86") + ")";
        telemetry.Context.Component.Version = _applicatieConfiguratie.ProgrammaAssemblyVersie;
        telemetry.Context.Cloud.RoleName = _lanraVan.GeefApplicatieNaam();

        // Customer and licence
        telemetry.Context.User.AuthenticatedUserId = _brinkSwbProvider.UserId;

        // Items without a property bag still get the context fields set above, but none of these
        // properties.
        if (telemetry is ISupportProperties properties)
        {
            properties.Properties["CurrentCulture"] = Thread.CurrentThread.CurrentUICulture.Name;
            properties.Properties["CustomerId"] = _brinkSwbProvider.CompanyId;
            properties.Properties["CustomerName"] = _brinkSwbBeheer.KlantNaam;
            properties.Properties["UserId"] = _brinkSwbProvider.UserId;
            properties.Properties["Username"] = _brinkSwbProvider.Username;
            properties.Properties["Email"] = _brinkSwbProvider.Emailadres;
            // Stores the enum member name, for example "AVD".
            properties.Properties["InstallMode"] = GetInstallMode();
            properties.Properties["ModuleInfo"] = _brinkSwbBeheer.LeesModule();
        }

        LogAzureFrontDoorRequestId(telemetry);
    }

    private static void LogAzureFrontDoorRequestId(ITelemetry telemetry)
    {
        // Each guard returns quietly, so an item that is not a dependency, has no stored
        // HttpResponse detail, or lacks the header is left unchanged.
        if (telemetry is not DependencyTelemetry { } dependency)
        {
            return;
        }

        if (!dependency.TryGetOperationDetail("HttpResponse", out var detail))
        {
            return;
        }

        if (detail is not HttpResponseMessage { } response)
        {
            return;
        }

        if (!response.Headers.TryGetValues("X-Azure-Ref", out var values))
        {
            return;
        }

        // Only the first header value is kept, and an empty value list gives an empty string.
        dependency.Properties["X-Azure-Ref"] = values.FirstOrDefault() ?? string.Empty;
    }

    private string GetInstallMode()
    {
        return _installInfo.Mode.ToString();
    }
}
