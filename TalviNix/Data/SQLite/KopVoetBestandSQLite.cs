/*
 * Manages named layouts that are stored as Opmaken rows with TabelSoort "kvb" in the local Brink
 * database rather than as files, which is why IsFileBased is false. The class lists the layout
 * names, deletes and renames layouts, and searches their EigenschappenXml for references to a
 * name. Data methods open the database when needed. Verwijderen also removes Afbeeldingen entries
 * that no layout refers to.
 */
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.Properties;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.Data.SQLite.Models;
using TalviNix.DependencyConfiguration;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace TalviNix.Data.SQLite;

/// <summary>
/// Verantwoordelijk voor algemene taken op stuctuur file
/// </summary>
public sealed class KopVoetBestandSQLite : IKopVoetBestand
{
    /// <summary>
    /// This TabelSoort value marks the Opmaken rows that belong to these layouts.
    /// </summary>
    private const string KopVoetTabelSoort = "kvb";
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private readonly IBrinkDatabaseFactoryProvider _brinkDatabaseFactoryProvider = IoC.Resolve<IBrinkDatabaseFactoryProvider>();
    private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();
    private readonly IBrinkDatabaseLocal _brinkDatabaseLocal = IoC.Resolve<IBrinkDatabaseLocal>();

    public const string c_Extensie = ".xtk";

    public bool IsFileBased => false;

    public string MaakBestandsNaam(string naam) => MaakBestand(_lanraVan.GetLocation(ApplicationLocation.Standaardbestanden) ?? string.Empty, naam);

    /// <summary>
    /// The returned location is built only from the "STD" argument and the default database type.
    /// </summary>
    public string MaakBestand(string directory, string naam) => _brinkDatabaseFactoryProvider.CreateLocation("STD", createEmpty: true, ConfiguratieHelper.DefaultDatabaseType);

    public IDirectoryLijst MaakDirectoryLijst()
    {
        if (_brinkDatabaseLocal == null)
        {
            // Without a resolved database, the result is an empty list.
            return new BestandenLijst(Array.Empty<string>());
        }

        try
        {
            if (!_brinkDatabaseLocal.IsOpen())
                _brinkDatabaseLocal.Openen();

            // The cast needs the resolved database to implement IBrinkDatabaseSQLite. Distinct
            // yields one name per layout even when it spans several rows.
            return new BestandenLijst(((IBrinkDatabaseSQLite)_brinkDatabaseLocal).Opmaken
                .Where(o => o.TabelSoort == KopVoetTabelSoort)
                .Select(o => o.TabelNaam ?? string.Empty)
                .Distinct());
        }
        finally
        {
            _brinkDatabaseLocal.Sluiten();
        }
    }

    /// <summary>
    /// Delegates to the parameterless overload, so every directory gives the same list.
    /// </summary>
    public IDirectoryLijst MaakDirectoryLijst(string directory) => MaakDirectoryLijst();

    public string MaakNieuwBestand(string directory)
    {
        var kopVoetBestand = _brinkDatabaseFactoryProvider.CreateLocation(c_Extensie, createEmpty: true, ConfiguratieHelper.DefaultDatabaseType);
        // A fresh ".xtk" location is created first, and the file utilities then derive a unique
        // new file in the directory from it.
        return _fileUtilities.MaakUniekNieuwBestand(directory, DataResources.kopvoet, kopVoetBestand);
    }

    public void Verwijderen(string bestand)
    {
        if (_brinkDatabaseLocal == null)
        {
            return;
        }

        try
        {
            if (!_brinkDatabaseLocal.IsOpen())
                _brinkDatabaseLocal.Openen();
            // ToList materializes the rows so RemoveRange gets a fixed set.
            var opmakenToRemove = ((IBrinkDatabaseSQLite)_brinkDatabaseLocal).Opmaken.Where(v => v.TabelSoort == KopVoetTabelSoort && v.TabelNaam == bestand).ToList();
            ((IBrinkDatabaseSQLite)_brinkDatabaseLocal).Opmaken.RemoveRange(opmakenToRemove);
            // Saving before the cleanup means the deleted layout no longer counts as a user of any
            // Afbeeldingen entry.
            _brinkDatabaseLocal.Opslaan(false);
            OverbodigeAfbeeldingenVerwijderen();
        }
        finally
        {
            _brinkDatabaseLocal.Sluiten();
        }
    }

    private void OverbodigeAfbeeldingenVerwijderen()
    {
        if (_brinkDatabaseLocal == null)
        {
            return;
        }

        // The names are copied into an array first, so removing entries in the loop does not
        // disturb the enumeration. Each IsBestandInGebruik call opens and closes the database
        // itself.
        var genoemdeAfbeeldingen = _brinkDatabaseLocal.Afbeeldingen.Select(afb => afb.Naam).ToArray();
        var onnodigeAfbeeldingen = genoemdeAfbeeldingen.Where(afbeelding => !IsBestandInGebruik(afbeelding));
        foreach (var afbeelding in onnodigeAfbeeldingen)
        {
            _brinkDatabaseLocal.BestandVerwijderen(afbeelding);
        }
    }

    public bool IsBestandInGebruik(string bestandsNaam)
    {
        if (_brinkDatabaseLocal == null)
        {
            return false;
        }

        try
        {
            if (!_brinkDatabaseLocal.IsOpen())
                _brinkDatabaseLocal.Openen();

            var format = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            // For "logo.png" this matches <GridEigenschap Id="BrinkKVBTekst" Kolom="3" Rij="1"
            // Waarde="[logo.png]" /> with this exact spacing. Regex.Escape makes the dot literal.
            var searchString = $"<GridEigenschap Id=\"BrinkKVBTekst\" Kolom=\"\\d+\" Rij=\"\\d+\" Waarde=\"\\[{Regex.Escape(bestandsNaam ?? string.Empty)}\\]\" />";
            var searceTekstExpression = new Regex(searchString, format);
            var eigenschappenXmlCollection = ((IBrinkDatabaseSQLite)_brinkDatabaseLocal).Opmaken.Where(opm => opm.TabelSoort == KopVoetTabelSoort).Select(opm => opm.EigenschappenXml);
            foreach (var eigenschappenXml in eigenschappenXmlCollection)
            {
                // The search stops at the first layout that references the name.
                if (searceTekstExpression.Match(eigenschappenXml).Success)
                {
                    return true;
                }
            }
            return false;
        }
        finally
        {
            _brinkDatabaseLocal.Sluiten();
        }
    }

    public void Hernoemen(string oudeNaam, string nieuweNaam)
    {
        if (_brinkDatabaseLocal == null)
        {
            return;
        }

        try
        {
            if (!_brinkDatabaseLocal.IsOpen())
                _brinkDatabaseLocal.Openen();

            ((IBrinkDatabaseSQLite)_brinkDatabaseLocal).Opmaken?.AsEnumerable().Where(v => v.TabelSoort == KopVoetTabelSoort && v.TabelNaam == oudeNaam).ToList().ForEach(v => v.TabelNaam = nieuweNaam);
        }
        finally
        {
            // Opslaan runs in finally, so the renamed rows are saved even when the query throws.
            _brinkDatabaseLocal.Opslaan(true);
        }
    }
}
