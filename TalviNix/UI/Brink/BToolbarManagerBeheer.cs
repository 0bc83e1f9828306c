using System;
using System.IO;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink;

/// <summary>
/// Bouwt de werkbalken, het lint en de menu's van een venster op en bewaart de indeling die de
/// gebruiker ervan maakt, in bestanden Toolbars_&lt;identifier&gt;_v&lt;versie&gt;.bin, zoals
/// DockManagerBeheer dat voor de dockpanelen doet.
/// </summary>
public abstract class BToolbarManagerBeheer : IBToolbarManagerBeheer
{
    /// <summary>
    /// Waar de werkbalken vandaan komen: alleen uit de code, of uit de code met de indeling uit het
    /// bestand van de gebruiker.
    /// </summary>
    public enum EGenerateFrom
    {
        Code,
        Bestand,
    }

    private const string TOOLBARS_FILE_PREFIX = "Toolbars";
    private const string TOOLBARS_FILE_VERSIONPREFIX = "_v";
    private const string TOOLBARS_MAP = "Toolbars";

    /// <summary>
    /// Verhogen na een wijziging van de opbouw: een bewaarde indeling van een andere versie wordt
    /// dan niet meer ingelezen.
    /// </summary>
    protected int m_ToolbarsFileVersion = 1;

    private readonly ILogger<BToolbarManagerBeheer> _logger = IoC.ResolveLogger<BToolbarManagerBeheer>();

    /// <summary>
    /// De manager waarin de werkbalken gebouwd worden.
    /// </summary>
    protected abstract UltraToolbarsManager ToolbarsManager { get; }

    /// <summary>
    /// De naam van het venster in de bestandsnaam van de indeling.
    /// </summary>
    protected abstract string ToolbarsFileIdentifier { get; }

    /// <summary>
    /// Maakt alle tools, tabbladen, groepen en menu's.
    /// </summary>
    protected abstract void MaakToolbars();

    /// <summary>
    /// Bouwt de werkbalken op en legt daarna de bewaarde indeling van de gebruiker eroverheen.
    /// </summary>
    public virtual EGenerateFrom LoadToolbars()
    {
        var manager = ToolbarsManager;
        manager.BeginInit();
        try
        {
            MaakToolbars();
        }
        finally
        {
            manager.EndInit();
        }

        var bestand = GetToolbarsFileName();
        if (!File.Exists(bestand))
        {
            return EGenerateFrom.Code;
        }

        try
        {
            manager.LoadFromBinary(bestand);
            return EGenerateFrom.Bestand;
        }
        catch (Exception ex) when (ex is IOException or InvalidDataException or FormatException or ArgumentException)
        {
            _logger.LogExceptionWithMessage(ex);
            return EGenerateFrom.Code;
        }
    }

    /// <summary>
    /// Bewaart de indeling van de werkbalken en het lint voor de volgende start.
    /// </summary>
    public virtual void SaveToolbars()
    {
        try
        {
            ToolbarsManager.SaveAsBinary(GetToolbarsFileName());
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            _logger.LogExceptionWithMessage(ex);
        }
    }

    private string GetToolbarsFileName()
    {
        return Path.Combine(GetToolbarsFilesLocation(true),
            $"{TOOLBARS_FILE_PREFIX}_{ToolbarsFileIdentifier}{TOOLBARS_FILE_VERSIONPREFIX}{m_ToolbarsFileVersion}.bin");
    }

    /// <summary>
    /// De map met de indelingen van de werkbalken, in de gebruikersmap van deze versie; ook de map
    /// waarin gedownloade indelingen komen.
    /// </summary>
    public static string GetToolbarsFilesLocation(bool createIfNotExists)
    {
        var applicatie = IoC.Resolve<IApplicatie>();
        var path = Path.Combine(applicatie.UserFolderVersie, TOOLBARS_MAP);
        if (createIfNotExists && !Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        return path;
    }
}
