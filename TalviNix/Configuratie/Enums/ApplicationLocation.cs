namespace TalviNix.Configuratie.Enums;

/// <summary>
/// The folders (or, with SQL Server, the server folders) the program keeps its files in; each has a
/// setting in the Location section.
/// </summary>
public enum ApplicationLocation
{
    Begrotingen,
    Referentiebegrotingen,
    Basisbegrotingen,
    Projecten,
    Reservekopieen,
    Standaardbestanden,
    Werkbestanden,
    WordSjablonen,
    Export,
    StandaardTekstbestanden,
    Opdrachtgever,
    Symbolen,
    IxtavoGereedschap,
    AdviesContext,
}
