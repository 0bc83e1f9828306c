using TalviNix.BL;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.Properties;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Beheer;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace TalviNix.Data.MSSQL;

/// <summary>
/// Verzorgt de toegang tot de projecten op de server, d.w.z. mappen, meetstaten en begrotingen
/// </summary>
public class MapServer : IMapMSSQL
{
  /// <summary>
  /// Bit flags for the documentSoorten argument of AantalDocumentenInMap; 3 counts both estimates
  /// and projects.
  /// </summary>
  private const int c_DocumentSoortBegroting = 1;
  private const int c_DocumentSoortProject = 2;

  private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
  private readonly IServerMap _serverMap = IoC.Resolve<IServerMap>();

  private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
  private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();

  private readonly ILogger<MapServer> _logger = IoC.ResolveLogger<MapServer>();

  private readonly IAutorisatieClient _autorisatieClient = IoC.Resolve<IAutorisatieClient>();
  private readonly IBTradBasis _tradBasis = IoC.Resolve<IBTradBasis>();

  #region constructor

  /// <summary>
  /// Constructor
  /// </summary>
  public MapServer()
  {
  }

  #endregion

  #region IMap Members

  /// <summary>
  /// Gets the map separatie
  /// </summary>
  /// <value></value>
  internal static string sMapSeparation => "\\";

  /// <summary>
  /// Gets the map separation character
  /// </summary>
  /// <value></value>
  public string MapSeparation => sMapSeparation;

  /// <summary>
  /// Gets the document names
  /// </summary>
  /// <value></value>
  public static List<string> _sDocumentNamen => s_DocumentNamen;

  /// <summary>
  /// Controleert of de gebruiker geautoriseerd is voor de map.
  /// </summary>
  /// <param name="mapId"></param>
  /// <param name="context"></param>
  /// <returns></returns>
  public bool ControleerAuthorisatie(int mapId, EMapContext context)
  {
    // Without object authorisation every folder is allowed.
    bool authorisatie = true;

    if (_applicatie.ObjectAutorisatieInGebruik)
    {
      authorisatie =
        _autorisatieClient.IsGebruikerGeautoriseerdVoorObject(mapId, context);
    }

    return authorisatie;
  }

  /// <summary>
  /// Verwijder de map en alle onderliggende mappen en begrotingen
  /// </summary>
  /// <param name="mapId"></param>
  /// <returns>true if verwijderd otherwise false</returns>
  private bool VerwijderMap(int mapId)
  {
    // A folder with documents still in use is left untouched and reported as not removed, so the
    // caller can stop the whole removal.
    if (_serverMap.DocumentenInGebruik(mapId) > 0)
      return false;

    // Authorisation roles for the folder are cleared before its documents and the folder itself
    // go.
    _serverMap.VerwijderMapInGebruikBijAutObjRol(mapId);

    var documenten = _serverMap.GeefDocumentGegevens(mapId);
    var locatie = _serverMap.GeefLocatie(mapId);

    // Each estimate is removed by its full path, built from the folder location and the document
    // name.
    foreach (var (naam, _) in documenten)
    {
      var path = Path.Combine(locatie, naam);
      _tradBasis.VerwijderBegroting(path);
    }

    return _serverMap.VerwijderSubmap(mapId, true);
  }
  /// <summary>
  /// Maakt submap.
  /// </summary>
  /// <param name="pad">Map omhulsel.</param>
  /// <param name="naam">Naam van map.</param>
  /// <returns>True als map gemaakt.</returns>
  public bool Aanmaken(string pad, string naam)
  {
    // A parent id of 0 means the parent path was not found; no subfolder is made then.
    var parentMapId = _serverMap.GeefMapId(pad);
    if (parentMapId != 0)
    {
      _serverMap.MaakSubmap(naam, parentMapId);
      return true;
    }

    return false;
  }

  /// <summary>
  /// Maakt de opgegeven map en eventuele tussenliggende.
  /// </summary>
  /// <param name="dir">De map.</param>
  /// <returns>True als de map compleet bestaat.</returns>
  public bool Aanmaken(string dir)
  {
    // Success is judged by looking the folder up again, not by the result of the create call.
    _serverMap.MaakOntbrekendeMap(dir);
    return MapBestaat(dir);
  }

  public int AantalDocumentenInMap(string mapNaam)
  {
    var aantal = 0;

    var mapId = _serverMap.GeefMapId(mapNaam);
    if (mapId > 0)
    {
      var lijst = _serverMap.GeefBegrotingen(mapId);
      aantal = (lijst != null ? lijst.Count : 0);
    }

    return aantal;
  }

  public int AantalDocumentenInMap(string mapNaam, int documentSoorten)
  {
    var aantal = 0;

    // Estimates and projects are counted separately and added, so 3 gives estimates plus projects.
    if ((documentSoorten & c_DocumentSoortBegroting) != 0)
    {
      aantal = AantalDocumentenInMap(mapNaam);
    }

    if ((documentSoorten & c_DocumentSoortProject) != 0)
    {
      var mapId = _serverMap.GeefMapId(mapNaam);

      // Unlike the estimate count, this is not guarded by mapId > 0; the project list is read for
      // whatever id the lookup returns.
      var lijst = _serverMap.LeesProjectenIds(mapId);
      if (lijst != null)
      {
        aantal += lijst.Count;
      }
    }

    return aantal;
  }

  /// <summary>
  /// Geeft aan of een begroting op de server aanwezig is.
  /// </summary>
  /// <param name="pad"></param>
  /// <param name="gebruiker"></param>
  /// <returns></returns>
  public bool DocumentBestaat(string pad, out string? gebruiker)
  {
    // A name also counts as taken when a project with that name is linked to the folder, even
    // without an estimate.
    var bestaat = _tradBasis.BestaatBegroting(pad, out gebruiker);
    if (!bestaat)
    {
      var begrotingNaam = Path.GetFileName(pad);
      // PROJECT is aan project gekoppeld?
      var mapNaam = _fileUtilities.GeefMapNaam(pad, ConfiguratieHelper.IsSqlServerDatabase);
      var mapId = _serverMap.GeefMapId(mapNaam);
      // A project id of 0 means no project with this name exists in the folder.
      var projectId = _serverMap.LeesProjectId(mapId, begrotingNaam);
      if (projectId != 0)
      {
        bestaat = true;
      }
    }

    return bestaat;
  }

  /// <summary>
  /// Hernoemt een begroting op de server.
  /// </summary>
  /// <param name="bronBestand"></param>
  /// <param name="doelBestand"></param>
  public void DocumentHernoem(string? bronBestand, string doelBestand)
  {
    _tradBasis.HernoemBegroting(bronBestand, doelBestand);
  }

  /// <summary>
  /// Kopieert een begroting op de server.
  /// </summary>
  /// <param name="bronBestand"></param>
  /// <param name="doelBestand"></param>
  /// <param name="overschrijf">overschrijf een bestaande begroting bij doelbestand</param>
  public void DocumentKopieer(string? bronBestand, string doelBestand, bool overschrijf)
  {
    _tradBasis.KopieerBegroting(bronBestand, doelBestand, overschrijf);
  }

  /// <summary>
  /// Verplaatst een begroting op de server.
  /// </summary>
  /// <param name="bronBestand"></param>
  /// <param name="doelBestand"></param>
  public void DocumentVerplaats(string? bronBestand, string doelBestand)
  {
    var bronmap = _fileUtilities.GeefMapNaam(bronBestand, ConfiguratieHelper.IsSqlServerDatabase);
    var doelmap = _fileUtilities.GeefMapNaam(doelBestand, ConfiguratieHelper.IsSqlServerDatabase);

    var naam = Path.GetFileName(bronBestand);

    var mapIdBron = _serverMap.GeefMapId(bronmap);
    var mapIdDoel = _serverMap.GeefMapId(doelmap);
    // A project linked under this name is moved as a project; otherwise the estimate itself is
    // moved.
    var projectId = _serverMap.LeesProjectId(mapIdBron, naam);

    if (projectId != 0)
    {
      _serverMap.VerplaatsProject(mapIdDoel, projectId);
    }
    else
    {
      _serverMap.VerplaatsBegroting(mapIdBron, mapIdDoel, bronBestand);
    }
  }

  /// <summary>
  /// Verwijdert een begroting op de server.
  /// </summary>
  /// <param name="bronBestand"></param>
  public void DocumentVerwijder(string bronBestand)
  {
    _tradBasis.VerwijderBegroting(bronBestand);
  }

  /// <summary>
  /// naarFile is not used; the check always goes to the server.
  /// </summary>
  public bool DoelDocumentBestaat(bool naarFile, string? doelbestand)
  {
    return DocumentBestaat(doelbestand, out _);
  }

  public string? GeefEersteRootMap()
  {
    return _serverMap.GeefEersteRootMap();
  }

  /// <summary>
  /// Controleert of de gebruiker geautoriseerd is voor de map. 
  /// Als de gebruiker niet geautoriseerd is, worden de bovenliggende mappen gecontroleerd.
  /// </summary>
  public bool IsGebruikerGeautoriseerdVoorMap(string mapNaam, Business.Interfaces.EMapContext context)
  {
    // Starts at the folder and walks up through parents until one grants access; ids of 1 or lower
    // stop the walk, so the root itself is never checked.
    bool autorisatie = false;

    if (_applicatie.ObjectAutorisatieInGebruik)
    {
      int mapId = _serverMap.GeefMapId(mapNaam);
      while (mapId > 1)
      {
        autorisatie = ControleerAuthorisatie(mapId, context);
        if (autorisatie)
          break;

        mapId = _serverMap.GeefParentMap(mapId);
      }
    }
    else // Geen objectautorisatie in gebruik
    {
      autorisatie = true;
    }

    return autorisatie;
  }

  /// <summary>
  /// Maak een tijdelijk bestand aan voor de server
  /// </summary>
  /// <param name="basisNaam">De basis naam van het bestand</param>
  /// <returns>Het bestand</returns>
  public string MaakTijdelijkBestand(string basisNaam)
  {
    // A missing temporary location gives an empty folder, so the result starts with the separator.
    var tijdelijkeMap = _lanraVan.GetLocation(ApplicationLocation.Werkbestanden) ?? string.Empty;
    return
      tijdelijkeMap + MapSeparation +
      MaakUniekNaam(tijdelijkeMap, basisNaam, string.Empty);
  }

  /// <summary>
  /// Maakt het bestand zodanig uniek dat een eventueel bestaand bestand in de database niet overschreven wordt.
  /// </summary>
  /// <param name="directory">De directory waarin het bestand moet komen</param>
  /// <param name="naam">De naam van het bestand</param>
  /// <returns>De naam van het bestand</returns>
  public string MaakUniekbestand(string directory, string naam)
  {
    string bestandNaam = Path.Combine(directory, naam);
    int index = 1;
    string extensie;
    // Tries names until one is free: the first retry uses format B0054, later ones B0055 with the
    // counter 2, 3 and so on.
    while (DocumentBestaat(bestandNaam, out _))
    {
      var mapnaam = naam;
      extensie = string.Empty;

      // PGS-17407 Document met punt krijgt bij dubbele bestandsnaam geen 01 toegevoegd.
      // Normaal met punt >> Bestandsnaam.ProjectUwvNr.Bgt werkt prima.
      // Uitzonderlijk Bestandsnaam.ProjectUwvNr is onterecht als old extensie herkend.
      if (!ConfiguratieHelper.IsSqlServerDatabase)
      {
        mapnaam = Path.GetFileNameWithoutExtension(naam);
        extensie = Path.GetExtension(naam);
      }

      string bestand = index == 1
          ? string.Format(DataResources.B0054, mapnaam, extensie)
          : string.Format(DataResources.B0055, naam, index.ToString(CultureInfo.CurrentCulture), extensie);
      bestandNaam = Path.Combine(directory, bestand);
      index++;
    }

    return bestandNaam;
  }

  /// <summary>
  /// Maakt bij de opgegeven naam een naam die uniek is op deze plek.
  /// </summary>
  /// <param name="directory"></param>
  /// <param name="naam"></param>
  /// <param name="extensie"></param>
  /// <returns>De naam zonder mappad</returns>
  public string MaakUniekNaam(string directory, string naam, string extensie)
  {
    string bestandNaam = Path.Combine(directory, naam);
    int index = 0;
    
    // First retry is "tmp" + name, then "tmp(1)" + name, "tmp(2)" + name, and so on.
    while (DocumentBestaat(bestandNaam, out _))
    {
      bestandNaam = index == 0
          ? Path.Combine(directory, "tmp" + naam)
          : Path.Combine(directory, "tmp(" + index.ToString(CultureInfo.CurrentCulture) + ")" + naam);
      index++;
    }

    return Path.GetFileName(bestandNaam);
  }

  /// <summary>
  /// Geeft aan of een map op de server aanwezig is
  /// </summary>
  /// <param name="pad"></param>
  /// <returns></returns>
  public bool MapBestaat(string pad)
  {
    bool bestaat = true;

    int mapId = _serverMap.GeefMapId(pad);
    // Map id 0 means the path does not exist.
    if (mapId == 0)
    {
      bestaat = false;
    }

    return bestaat;
  }

  /// <summary>
  /// Hernoemt een map op de server.
  /// </summary>
  /// <param name="parentMap"></param>
  /// <param name="oudeNaam"></param>
  /// <param name="nieuweNaam"></param>
  /// <returns></returns>
  public bool MapHernoemen(string parentMap, string oudeNaam, string nieuweNaam)
  {
    var hernoemd = false;

    int parentMapId = _serverMap.GeefMapId(parentMap);
    if (parentMapId != 0)
    {
      // The old name is looked up only among the direct subfolders of the parent.
      var mapId = _serverMap.ZoekSubmap(oudeNaam, parentMapId);
      if (mapId != 0)
      {
        _serverMap.HernoemSubmap(mapId, nieuweNaam);
        hernoemd = true;
      }
    }

    return hernoemd;
  }

  /// <summary>
  /// Kopieert een map met submappen en begrotingen op de server
  /// </summary>
  /// <param name="bronDir"></param>
  /// <param name="doelDir"></param>
  /// <param name="naamNieuweDir"></param>
  public void MapKopieer(string bronDir, string doelDir, string naamNieuweDir)
  {
    string bronDirOrigineel = bronDir;

    // Nested subfolders are fetched before the copy is made, so folders created by this copy are
    // never part of the list.
    int mapId = _serverMap.GeefMapId(bronDir);
    var lijst = _serverMap.GeefSubmappenenIdsGenest(mapId);

    // Maak de nieuwe map aan
    string eindNaam = naamNieuweDir ?? Path.GetFileName(bronDir);
    // The new folder takes naamNieuweDir, or the source folder's own name when that is null.
    _serverMap.MaakSubmap(eindNaam, doelDir);

    // Bestanden worden in de hoofdmap gekopieerd
    var bestandslijst = _serverMap.GeefBegrotingen(mapId);
    foreach (var bestand in bestandslijst)
    {
      var sourcePath = Path.Combine(bronDir, bestand);
      var destPath = Path.Combine(Path.Combine(doelDir, eindNaam), bestand);
      _tradBasis.KopieerBegroting(sourcePath, destPath, false);
    }

    // From here doelDir is the new top folder, so nested paths are rebuilt under it.
    doelDir = Path.Combine(doelDir, eindNaam);

    foreach (var map in lijst)
    {
      string pad;

      string parentLokatie = _serverMap.GeefLocatie(map.mapIdChild);

      // The source prefix is cut off the subfolder location and the rest is appended to the new
      // top folder, e.g. source A\B with location A\B\C under target D\B gives D\B\C.
      var substring = parentLokatie.Substring(bronDirOrigineel.Length, parentLokatie.Length - bronDirOrigineel.Length);
      var str = doelDir + substring;

      pad = str;
      
      pad = _fileUtilities.GeefMapNaam(pad, ConfiguratieHelper.IsSqlServerDatabase);
      _serverMap.MaakSubmap(map.mapNaam, pad);

      bestandslijst = _serverMap.GeefBegrotingen(map.mapIdChild);
      foreach (var bestand in bestandslijst)
      {
        // A failing estimate copy in a subfolder is logged and skipped so the rest still gets
        // copied; failures in the top folder are not caught.
        try
        {
          var sourcePath = Path.Combine(parentLokatie, bestand);
          var destPath = Path.Combine(str, bestand);
          _tradBasis.KopieerBegroting(sourcePath, destPath, false);
        }
        catch (Exception ex)
        {
          _logger.LogExceptionWithMessage(ex);
        }
      }
    }
  }

  /// <summary>
  /// Verplaatst een map op de server
  /// </summary>
  /// <param name="bronDir"></param>
  /// <param name="doelDir"></param>
  /// <param name="melding"></param>
  public void MapVerplaats(string bronDir, string doelDir, ref string melding)
  {
    int mapIdDoel = _serverMap.GeefMapId(doelDir);
    int mapIdBron = _serverMap.GeefMapId(bronDir);

    // The melding argument is never filled.
    _serverMap.VerplaatsMap(mapIdBron, mapIdDoel);
  }

  /// <summary>
  /// Verwijdert een map
  /// </summary>
  /// <param name="pad"></param>
  /// <param name="recursief"></param>
  /// <returns></returns>
  public bool MapVerwijderen(string pad, bool recursief)
  {
    int mapId = _serverMap.GeefMapId(pad);
    IList<SMapNaamId> lijst = _serverMap.GeefSubmappenenIdsGenest(mapId);

    // De rootmap mag niet verwijderd worden
    if (mapId <= 1)
      return false;

    // The nested list is walked from the end so deeper folders go before their parents; the first
    // folder that cannot be removed stops the rest.
    for (int i = lijst.Count() - 1; i >= 0; i--)
    {
      SMapNaamId submap = lijst[i];
      if (!VerwijderMap(submap.mapIdChild))
        return false;
    }

    if (!VerwijderMap(mapId))
      return false;

    return true;
  }

  /// <summary>
  /// Geef de submappen
  /// </summary>
  /// <param name="parentMap">De naam van de map</param>
  /// <param name="volledigPad">false, geef alleen naam; true, geef volledig pad</param>
  /// <returns>De submappen</returns>
  public List<string> Submappen(string parentMap, bool volledigPad)
  {
    int parentId = _serverMap.GeefMapId(parentMap);
    // An unknown folder gives an empty list rather than an error.
    if (parentId <= 0)
      return new List<string>();

    return _serverMap.GeefSubmappen(parentId, volledigPad);
  }
  /// <summary>
  /// Geef alle bestanden in de opgegeven directory
  /// </summary>
  /// <param name="mapNaam">De directory</param>
  /// <returns></returns>
  public List<string> MapBestanden(string mapNaam)
  {
    int mapId = _serverMap.GeefMapId(mapNaam);
    if (mapId <= 0)
      return new List<string>();

    // Each returned name is prefixed with the folder path and separator.
    string mapSep = "" + MapSeparation;
    string mapPath = mapNaam + mapSep;
    List<string> overzicht = new List<string>();

    IList<string> bestanden = _serverMap.GeefBegrotingen(mapId);
    foreach (string bestand in bestanden)
    {
      overzicht.Add(mapPath + bestand);
    }

    return overzicht;
  }

  private static readonly List<string> s_DocumentNamen = new() { "begroting", "project" };

  #endregion
}
