using TalviNix.BL;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Opent begrotingen bij hun locatie, met de factory van het ingestelde databasetype.
/// </summary>
public interface IBegrotingFactory
{
    /// <summary>
    /// Opent de begroting op de locatie; geeft null met een melding als dat niet lukt.
    /// Alleen-lezen geopende begrotingen (referenties, prijzenboeken) worden gedeeld.
    /// </summary>
    IBegrotingDb? GeefBegrotingNoException(string locatie, bool alleenLezen, out string? melding);

    IList<IBegrotingDb> GeefBegrotingen(string directory, string wildcard);

    IList<IBegrotingDb> GeefProjectBegrotingen(string directory);

    bool ProjectBegrotingenMetLegeElementCodes(int prjId, BBegrotingsRegel.EGegeven codeKolom);

    int ZoekBegroting(int mapId, string bgrNaam);
}
