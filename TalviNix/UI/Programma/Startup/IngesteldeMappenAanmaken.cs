using System;
using System.IO;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.Programma.Startup;

/// <summary>
/// Maakt de mappen die in de instellingen staan (begrotingen, referenties, basisbegrotingen,
/// standaardbestanden, reservekopieën, werkbestanden, ...) als ze nog niet bestaan, zodat het
/// programma op een nieuwe computer zijn bestanden kwijt kan. Met SQL Server staan de begrotingen
/// in mappen op de server en worden alleen de mappen op schijf gemaakt.
/// </summary>
internal sealed class IngesteldeMappenAanmaken : IStartupEventHandler
{
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

    public string Message => ProjectResources.MappenAanmaken;

    public int Order => (int)StartupEventOrderEnum.IngesteldeMappenAanmaken;

    public bool RelatesToConfiguration => true;

    public string FailReason { get; private set; } = string.Empty;

    public StartupEventResult RunStep()
    {
        foreach (ApplicationLocation locatie in Enum.GetValues(typeof(ApplicationLocation)))
        {
            if (ConfiguratieHelper.IsSqlServerDatabase && IsServerMap(locatie))
            {
                continue;
            }

            var map = _lanraVan.GetLocation(locatie);
            if (string.IsNullOrEmpty(map) || Directory.Exists(map))
            {
                continue;
            }

            try
            {
                Directory.CreateDirectory(map);
            }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException or NotSupportedException)
            {
                FailReason = map + ": " + ex.Message;
                return StartupEventResult.Failure(this);
            }
        }

        return StartupEventResult.Succes(this);
    }

    /// <summary>
    /// De locaties die met SQL Server een map op de server zijn.
    /// </summary>
    private static bool IsServerMap(ApplicationLocation locatie) =>
        locatie is ApplicationLocation.Begrotingen or ApplicationLocation.Referentiebegrotingen
            or ApplicationLocation.Basisbegrotingen or ApplicationLocation.Projecten;
}
