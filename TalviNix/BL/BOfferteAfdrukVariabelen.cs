/*
 * Turns a header/footer variable of a quote print into the matching value of the project, or into
 * an empty string when there is no project, no name, or an unknown name.
 */
namespace TalviNix.BL;

/// <summary>The project values of the header/footer variables in the quote prints.</summary>
public static class BOfferteAfdrukVariabelen
{
    public static string Vertaal(BProject? project, string variabele)
    {
        if (project == null || string.IsNullOrEmpty(variabele)) return string.Empty;
        // Spaces and the marks <, >, [, ] and % are stripped from both ends and case is ignored,
        // so "<prjcde>" and "%PROJECTCODE%" both give _Code.
        return variabele.Trim().Trim('<', '>', '[', ']', '%').ToUpperInvariant() switch
        {
            "PROJECT" or "PROJECTCODE" or "PRJCDE" => project._Code,
            "PROJECTOMSCHRIJVING" or "PRJOMS" => project._Oms,
            "OFFERTEVERSIE" => project._OfferteVersie,
            "OFFERTEDATUM" => project._OfferteDatum,
            _ => string.Empty
        };
    }
}
