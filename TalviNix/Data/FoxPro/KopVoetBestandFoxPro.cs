using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// De kop/voet-definities zoals de bestandsopslag ze kent: hun namen en of een naam al bestaat.
/// De lijst komt van de kop/voet-opslag van het standaard databasetype.
/// </summary>
public static class KopVoetBestandFoxPro
{
    public static IList<string> KopvoetNamen()
    {
        IDirectoryLijst lijst = IoC.Resolve<IKopVoetBestand>(ConfiguratieHelper.DefaultDatabaseType).MaakDirectoryLijst();
        var namen = new List<string>();
        for (int i = 0; i < lijst.Aantal(); i++)
        {
            namen.Add(lijst.Naam(i));
        }

        return namen;
    }

    /// <summary>Of er een kop/voet-definitie met deze naam is (hoofdletters tellen niet).</summary>
    public static bool KopvoetAanwezig(string kopVoetNaam)
    {
        return !string.IsNullOrEmpty(kopVoetNaam)
               && KopvoetNamen().Any(naam => string.Equals(naam.Trim(), kopVoetNaam.Trim(), StringComparison.OrdinalIgnoreCase));
    }
}
