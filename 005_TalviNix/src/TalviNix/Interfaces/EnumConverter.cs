using TalviNix.Data.Interfaces;

namespace TalviNix.Interfaces;

/// <summary>
/// Zet vlaggen om naar de enumeraties van de opslag.
/// </summary>
public static class EnumConverter
{
    /// <summary>De schrijfwijze van een meetstaatmodel: nieuw, alleen met een nieuwe naam, geïmporteerd of bestaand.</summary>
    public static ESchrijfMeetstaatModelMode VanBooleans(bool nieuw, bool nieuweNaam, bool import)
    {
        if (nieuweNaam)
        {
            return ESchrijfMeetstaatModelMode.NieuwMetNaam;
        }

        if (!nieuw)
        {
            return ESchrijfMeetstaatModelMode.NieuwOfBesteaande;
        }

        return import ? ESchrijfMeetstaatModelMode.NieuwImport : ESchrijfMeetstaatModelMode.Nieuw;
    }
}
