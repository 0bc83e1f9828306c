/*
 * Supplies the download component with target folders and service settings. DownloadDestinations
 * maps each kind of downloaded file to a folder from the application's location settings, and
 * DownloadsConfiguratie passes on the application name, version, service URL and access key.
 */
namespace TalviNix.UI.Startup;

using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.Interfaces;
using Ixtavo.DownloadDataFiles;

using IoC = DependencyConfiguration.IoC;

/// <summary>
/// Levert de directories waarin gedownloade bestanden worden geplaatst.
/// </summary>
internal class DownloadDestinations : IDownloadDestinations
{
    private readonly bool OpslagInSqlServer;
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

    public DownloadDestinations()
    {
        // Read once at construction, so a later change of the default database type does not
        // affect this instance.
        OpslagInSqlServer = ConfiguratieHelper.DefaultDatabaseType == BrinkDatabaseType.MicrosoftSqlServer;
    }

    /// <summary>
    /// With SQL Server storage the three budget locations are null, while the standard-file,
    /// toolbar, work-file and Word template locations are resolved in every case.
    /// </summary>
    public string? BasisbegrotingenLocation => OpslagInSqlServer ? null : _lanraVan.GetLocation(ApplicationLocation.Basisbegrotingen);

    public string? BegrotingenLocation => OpslagInSqlServer ? null : _lanraVan.GetLocation(ApplicationLocation.Begrotingen);

    public string? ReferentiebegrotingenLocation => OpslagInSqlServer ? null : _lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen);

    public string? StandardFilesLocation => _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden);

    public string? ToolbarFilesLocation => BToolbarManagerBeheer.GetToolbarsFilesLocation(false);

    public string? WerkbestandenLocation => _lanraVan.GetLocation(ApplicationLocation.Werkbestanden);

    public string? WordSjablonenLocation => _lanraVan.GetLocation(ApplicationLocation.WordSjablonen);
}

/// <inheritdoc />
[SuppressMessage("Performance", "CA1812: Internal class is never instantiated")]
internal class DownloadsConfiguratie : IDownloadDataFilesConfiguration
{
    private readonly IDownLoadServiceConfiguration _configuration = IoC.Resolve<IDownLoadServiceConfiguration>();
    private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();

    /// <summary>
    /// Name and version come from the application object and the URL and key from the download
    /// service configuration, all read anew on each access.
    /// </summary>
    public string AppName => _applicatie.ApplicatieNaamTechnisch;

    public string AppVersion => _applicatie.ProgrammaAssemblyVersie;

    public string FuncDownloadAtStartUpUrl => _configuration.Url.Value.ToString();

    /// <summary>
    /// A missing key is passed on as an empty string rather than null.
    /// </summary>
    public string FuncDownloadAtStartUpCode => _configuration.Key.Value ?? string.Empty;
}
