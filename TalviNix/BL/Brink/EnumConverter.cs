namespace TalviNix.BL.Brink;

/// <summary>
/// Turns the flags callers have into the write mode of a measurement sheet model.
/// </summary>
public static class EnumConverter
{
    public static ESchrijfMeetstaatModelMode VanBooleans(this bool nieuw, bool nieuweNaam, bool import)
    {
        if (!nieuw)
        {
            return ESchrijfMeetstaatModelMode.NieuwOfBesteaande;
        }

        if (nieuweNaam)
        {
            return ESchrijfMeetstaatModelMode.NieuwMetNaam;
        }

        return import ? ESchrijfMeetstaatModelMode.NieuwImport : ESchrijfMeetstaatModelMode.Nieuw;
    }
}
