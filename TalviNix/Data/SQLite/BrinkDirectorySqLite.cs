/*
 * Implements folder and document operations directly on the local file system. Folder create,
 * rename and delete catch a fixed set of I/O and argument exceptions, log them and return false,
 * while the document copy, move and rename methods let exceptions propagate. A rename within one
 * folder goes through a database object from the factory, so the database performs the rename
 * itself. A move across folders first moves the file with File.Move and then calls that rename.
 * Authorization always succeeds, and the root folder is always an empty string.
 */
namespace TalviNix.Data.SQLite;

using System;
using System.Collections.Generic;
using System.IO;
using TalviNix.Business.Interfaces;
using TalviNix.Interfaces;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;

internal class BrinkDirectorySqLite : IMap
{
    private readonly ILogger<BrinkDirectorySqLite> _logger = IoC.ResolveLogger<BrinkDirectorySqLite>();
    private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
    private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();

    #region Properties

    /// <inheritdoc />
    public string MapSeparation => "\\";

    #endregion

    #region Public Methods

    /// <inheritdoc />
    public bool Aanmaken(string pad, string naam)
    {
        // Only the listed I/O and argument exceptions become a false result; any other exception
        // propagates to the caller.
        try
        {
            Directory.CreateDirectory(Path.Combine(pad, naam));
            return true;
        }
        catch (Exception ex)
            when (ex is PathTooLongException
                      or DirectoryNotFoundException
                      or IOException
                      or UnauthorizedAccessException
                      or ArgumentNullException
                      or ArgumentException
                      or NotSupportedException)
        {
            _logger.LogExceptionWithMessage(ex);
        }

        return false;
    }

    /// <inheritdoc />
    public bool Aanmaken(string dir)
    {
        try
        {
            Directory.CreateDirectory(dir);
            return true;
        }
        catch (Exception ex)
            when (ex is PathTooLongException
                      or DirectoryNotFoundException
                      or IOException
                      or UnauthorizedAccessException
                      or ArgumentNullException
                      or ArgumentException
                      or NotSupportedException)
        {
            _logger.LogExceptionWithMessage(ex);
        }

        return false;
    }

    /// <inheritdoc />
    public int AantalDocumentenInMap(string mapNaam)
    {
        // Stays null when the folder does not exist, which the check below turns into a count of
        // 0.
        string[] bestanden = null;
        if (Directory.Exists(mapNaam))
        {
            bestanden = Directory.GetFiles(mapNaam);
        }

        if (bestanden == null)
        {
            return 0;
        }

        return bestanden.Length;
    }

    /// <inheritdoc />
    public int AantalDocumentenInMap(string mapNaam, int documentSoort)
    {
        // documentSoort is ignored, so every file in the folder is counted.
        return AantalDocumentenInMap(mapNaam);
    }

    /// <inheritdoc />
    public bool DocumentBestaat(string pad, out string gebruiker)
    {
        // gebruiker is always empty; only the file's existence is reported.
        gebruiker = string.Empty;
        return File.Exists(pad);
    }

    /// <inheritdoc />
    public void DocumentHernoem(string bronBestand, string doelBestand)
    {
        // With different folders the work goes to DocumentVerplaats, which moves the file and then
        // calls back here with both paths in one folder, so this branch is not taken a second
        // time. For example, C:\a\x.xtbf to C:\b\y.xtbf becomes a move to C:\b\x.xtbf, then a
        // database rename to "y".
        if (!Path.GetDirectoryName(bronBestand)!.Equals(Path.GetDirectoryName(doelBestand),
                StringComparison.InvariantCultureIgnoreCase))
        {
            // verplaats het document over de bestandsgrens naar de doellocatie.
            DocumentVerplaats(bronBestand, doelBestand);
            return;
        }

        var bronNaam = Path.GetFileName(bronBestand);
        var doelNaam = Path.GetFileName(doelBestand);
        // The comparison ignores case, so a rename that only changes case does nothing.
        if (bronNaam.Equals(doelNaam, StringComparison.InvariantCultureIgnoreCase))
        {
            return;
        }

        // Ofwel verander de documentnaam in de file of database
        var brinkDatabaseType =
            (Path.GetExtension(bronBestand).Equals(".xtbf",
                StringComparison.InvariantCultureIgnoreCase))
                ? BrinkDatabaseType.Xtbf
                : BrinkDatabaseType.FileBased;

        // Only the base name of the target is passed to Hernoemen; the target's folder and
        // extension are not passed on.
        var dbNaam = Path.GetFileNameWithoutExtension(doelBestand);
        IBrinkDatabaseFactory dbFactory = IoC.Resolve<IBrinkDatabaseFactory>(brinkDatabaseType);
        var db = dbFactory.CreateBrinkDatabase(bronBestand, true);
        db.Hernoemen(dbNaam, false);
    }

    /// <inheritdoc />
    public void DocumentKopieer(string bronBestand, string doelBestand, bool overschrijf)
    {
        // The source is first copied to a GUID-named file in the target folder, so an existing
        // target is only touched after the copy has succeeded.
        string? tempBackup = null;
        var tempBestand = Path.Combine(Path.GetDirectoryName(doelBestand)!,
            $"{Guid.NewGuid():N}{Path.GetExtension(bronBestand)}");
        File.Copy(bronBestand, tempBestand);
        try
        {
            if (overschrijf && File.Exists(doelBestand))
            {
                tempBackup = Path.Combine(Path.GetDirectoryName(doelBestand)!,
                    $"{Guid.NewGuid():N}{Path.GetExtension(doelBestand)}");
                // With overschrijf set, the existing target is moved aside to a second GUID-named
                // file so it can be restored if the move below fails.
                File.Move(doelBestand, tempBackup, true);
            }

            // The temp file is in the target's folder, so DocumentVerplaats goes straight to
            // DocumentHernoem, which renames it through the database object.
            DocumentVerplaats(tempBestand, doelBestand);
        }
        catch
        {
            if (!string.IsNullOrEmpty(tempBackup))
            {
                File.Move(tempBackup, doelBestand, true);
                // Cleared so the finally block does not try to delete the backup that has just
                // been moved back.
                tempBackup = null;
            }

            throw;
        }
        finally
        {
            // On success the backup of the old target is deleted.
            if (!string.IsNullOrEmpty(tempBackup))
            {
                File.Delete(tempBackup);
            }
        }
    }

    /// <inheritdoc />
    public void DocumentVerplaats(string bronBestand, string doelBestand)
    {
        if (!Path.GetDirectoryName(bronBestand)!.Equals(Path.GetDirectoryName(doelBestand),
                StringComparison.InvariantCultureIgnoreCase))
        {
            // The source name is kept in this step; the rename to the target name happens in
            // DocumentHernoem.
            File.Move(bronBestand, Path.Combine(Path.GetDirectoryName(doelBestand)!, Path.GetFileName(bronBestand)));
        }

        // For a same-folder call the first argument equals the source, so this is a plain rename.
        DocumentHernoem(Path.Combine(Path.GetDirectoryName(doelBestand)!, Path.GetFileName(bronBestand)), doelBestand);
    }

    /// <inheritdoc />
    public void DocumentVerwijder(string bronBestand)
    {
        File.Delete(bronBestand);
    }

    /// <inheritdoc />
    public bool DoelDocumentBestaat(bool naarFile, string doelbestand)
    {
        // True only when naarFile is set and the target carries the ReadOnly attribute.
        // File.GetAttributes throws when the target does not exist.
        var result = false;
        if (naarFile)
        {
            var attr = File.GetAttributes(doelbestand);
            if ((attr & FileAttributes.ReadOnly) != 0)
            {
                result = true;
            }
        }

        return result;
    }

    /// <inheritdoc />
    public string GeefEersteRootMap()
    {
        return string.Empty;
    }

    /// <inheritdoc />
    public bool IsGebruikerGeautoriseerdVoorMap(string mapNaam, EMapContext context)
    {
        return true;
    }

    /// <inheritdoc />
    public string MaakTijdelijkBestand(string basisNaam)
    {
        return _fileUtilities.MaakUniekBestand(_applicatie.TempLocation, basisNaam, false);
    }

    /// <inheritdoc />
    public string MaakUniekbestand(string directory, string naam)
    {
        return _fileUtilities.MaakUniekBestand(directory, naam, false);
    }

    /// <inheritdoc />
    public string MaakUniekNaam(string directory, string naam, string extensie)
    {
        return _fileUtilities.MaakUniekNaam(directory, naam, extensie);
    }

    /// <inheritdoc />
    public bool MapBestaat(string pad)
    {
        return Directory.Exists(pad);
    }

    /// <inheritdoc />
    public bool MapHernoemen(string parentMap, string oudeNaam, string nieuweNaam)
    {
        try
        {
            string oudPad = Path.Combine(parentMap, oudeNaam);
            string nieuwPad = Path.Combine(parentMap, nieuweNaam);
            Directory.Move(oudPad, nieuwPad);
            return true;
        }
        catch (Exception ex)
        when (ex is PathTooLongException
                  or DirectoryNotFoundException
                  or IOException
                  or UnauthorizedAccessException
                  or ArgumentNullException
                  or ArgumentException)
        {
            _logger.LogExceptionWithMessage(ex);
        }

        return false;
    }

    /// <inheritdoc />
    public void MapKopieer(string bronDir, string doelDir, string naamNieuweDir)
    {
        // A null name copies straight into doelDir rather than into a new subfolder.
        string nieuw = doelDir;
        if (naamNieuweDir != null)
        {
            nieuw = Path.Combine(doelDir, naamNieuweDir);
        }

        BrinkBlUtil.CopyDirectory(bronDir, nieuw);
    }

    /// <inheritdoc />
    public void MapVerplaats(string bronDir, string doelDir, ref string melding)
    {
        BrinkBlUtil.MoveDirectory(bronDir, doelDir, ref melding);
    }

    /// <inheritdoc />
    public bool MapVerwijderen(string pad, bool recursief)
    {
        try
        {
            Directory.Delete(pad, recursief);
            return true;
        }

        catch (Exception ex)
            when (ex is PathTooLongException
                      or DirectoryNotFoundException
                      or IOException
                      or UnauthorizedAccessException
                      or ArgumentNullException
                      or ArgumentException)
        {
            _logger.LogExceptionWithMessage(ex);
        }

        return false;
    }

    /// <inheritdoc />
    public List<string> Submappen(string parentMap, bool volledigPad)
    {
        // Any exception is logged and leaves the result as an empty list.
        var list = new List<string>();
        try
        {
            list = BrinkDirectory.GetSubFolders(parentMap, volledigPad);
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
        }

        return list;
    }

    /// <inheritdoc />
    public List<string> MapBestanden(string mapNaam)
    {
        // Returns full paths as given by Directory.GetFiles, or an empty list when the folder does
        // not exist.
        var namen = new List<string>();
        if (Directory.Exists(mapNaam))
        {
            var bestandNamen = Directory.GetFiles(mapNaam);
            namen.AddRange(bestandNamen);
        }

        return namen;
    }
    #endregion
}
