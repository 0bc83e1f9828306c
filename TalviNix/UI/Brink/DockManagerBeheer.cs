using TalviNix.Configuratie.Interfaces;
using TalviNix.UI.Extensions;
using Infragistics.Win.UltraWinDock;
using Microsoft.Extensions.Logging;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using System;
using System.IO;
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

/// <summary>
/// Loads and saves a form's docking layout in files named
/// Dock_&lt;identifier&gt;[_&lt;language&gt;]_v&lt;version&gt;.bin, one per language and layout
/// version.
/// </summary>
public class DockManagerBeheer
{
    private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
    private readonly ILogger<DockManagerBeheer> _logger = IoC.ResolveLogger<DockManagerBeheer>();
    private const string DOCK_FILE_PREFIX = "Dock";
    private const string DOCK_FILE_VERSIONPREFIX = "_v";
    /// <summary>
    /// Raising this makes older files load through ConvertDockManager, while saves go to the new
    /// version's name.
    /// </summary>
    private const int DOCK_FILE_VERSION = 4;

    protected int m_DockFileVersion = DOCK_FILE_VERSION;
    protected UltraDockManager? m_DockManager;
    protected IDockableForm? m_Form;

    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private string DockFileIdentifier => m_Form!.DockFileIdentifier;

    public DockManagerBeheer(IDockableForm form)
    {
        m_Form = form;
        m_DockManager = form.DockManager;

        // Saving hooks into form closing, so the layout is saved on every close, including a
        // cancelled one.
        form.FormClosing += OnFormClosing;
    }

    /// <summary>
    ///     Inlezen of opgeslagen docking informatie.
    /// </summary>
    public void LoadDocking()
    {
        if (m_DockManager == null)
        {
            return;
        }

        try
        {
            string dockFile = "";
            string maskerNoVer = System.IO.Path.GetFileNameWithoutExtension(GetDockingFilePartWithoutVersion()) + DOCK_FILE_VERSIONPREFIX;
            string masker = maskerNoVer + "*.bin";
            string[] dockFiles = Directory.GetFiles(GetDockFilesLocation(true),
                masker, SearchOption.TopDirectoryOnly);
            // Indien er niet gezocht moet worden in de map van de versie (totaal team), dan nog in de afwijkende versiemap kijken
            if (dockFiles.Length == 0)
            {
                dockFiles = Directory.GetFiles(_applicatie.UserFolder,
                masker, SearchOption.AllDirectories);
            }
            int dockFileVersion = 0;
            foreach (string fileName in dockFiles)
            {
                int curVersion = GetDockingFileVersion(maskerNoVer, fileName);
                // Picks the highest version not newer than the current one; files from a newer
                // layout version are skipped.
                if (curVersion > dockFileVersion && curVersion <= m_DockFileVersion)
                {
                    dockFile = fileName;
                    dockFileVersion = curVersion;
                }
            }
            if (!string.IsNullOrEmpty(dockFile))
            {
                m_DockManager!.TryMergeDocking(dockFile);
            }
            // Conversie dockmanager indien oudere versies ingelezen worden
            if (dockFileVersion < m_DockFileVersion)
            {
                ConvertDockManager(dockFileVersion);
            }
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
        }

    }

    /// <summary>
    /// Vraagt het versienummer die gebruikt is voor het opslaan van het dockingbestand.
    /// </summary>
    /// <param name="fileNameMask">De neutrale naam van het dockingbestand exclusief versienummer</param>
    /// <param name="fileName">De volledige naam van het dockingbestand inclusief versienummer</param>
    /// <returns>Versie van het dockingbestand. Is -1 bij gefaalde bepaling.</returns>
    private static int GetDockingFileVersion(string fileNameMask, string fileName)
    {
        string fname = System.IO.Path.GetFileNameWithoutExtension(fileName);
        if (!string.IsNullOrEmpty(fname)
            && fname.StartsWith(fileNameMask, StringComparison.OrdinalIgnoreCase))
        {
            // The text after "_v" must be a positive integer; anything else gives -1 and is never
            // chosen.
            if (int.TryParse(fname.Substring(fileNameMask.Length), out int version)
                && version > 0)
            {
                return version;
            }
        }
        return -1;
    }

    /// <summary>
    /// Converteert de inlees dockManager naar de toegepaste versie
    /// </summary>
    /// <param name="version">Breron versie van inlees docking</param>
    protected virtual void ConvertDockManager(int version)
    {
        if (version < 4)
        {
            ConvertDockingManagerToVersion4();
        }
    }

    /// <summary>
    /// Converteert de oude docking bestanden naar versie 4.
    ///  </summary>
    private void ConvertDockingManagerToVersion4()
    {
        if (m_DockManager == null)
        {
            return;
        }
        //in versie 4 van het docking bestand is het team gedefinieerde uiterlijk verdwenen. Ixtavo doet nu zelf het opbouwen van zijn eigen skin.
        m_DockManager.DefaultPaneSettings.CanDisplayAsMdiChild = Infragistics.Win.DefaultableBoolean.False;

    }

    #region private functions

    /// <summary>
    ///     Evenement voor het opslaan van een eventuele wijziging aan de layout.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        SaveDocking();
    }

    /// <summary>
    ///     Opslaan docking informatie.
    /// </summary>
    private void SaveDocking()
    {
        if (m_DockManager == null)
        {
            return;
        }

        try
        {
            string fileName = GetDockingFileName();
            if (!string.IsNullOrEmpty(fileName))
            {
                // Always written under the current version, so a converted older layout is stored
                // as the new version.
                m_DockManager.SaveAsBinary(fileName);
            }
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
        }

    }

    private string GetDockingFilePartWithoutVersion()
    {
        string dockFile = DOCK_FILE_PREFIX + "_" + DockFileIdentifier;

        // add the language id.
        string id = GetLanguage();

        // Without a language setting the language part is left out of the name, separate from
        // per-language files.
        if (!string.IsNullOrEmpty(id))
        {
            dockFile += "_" + id;
        }

        return System.IO.Path.Combine(GetDockFilesLocation(true), dockFile);
    }

    /// <summary>
    ///     Ophalen taal.
    /// </summary>
    /// <returns></returns>
    protected virtual string GetLanguage()
    {
        return _lanraVan.Language.Value ?? string.Empty;
    }

    private string GetDockingFileName()
    {
        return $"{GetDockingFilePartWithoutVersion()}{DOCK_FILE_VERSIONPREFIX}{m_DockFileVersion}.bin";
    }
    private string GetDockFilesLocation(bool createIfNotExists = true)
    {
        var path = System.IO.Path.Combine(_applicatie.UserFolderVersie, "Docking");
        if (createIfNotExists && !Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        return path;
    }
    #endregion
}
