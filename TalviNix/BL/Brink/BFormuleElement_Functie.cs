namespace TalviNix.BL.Brink;

/// <summary>
/// The functions a measurement sheet formula can use (see <see cref="BMeetstaatFormule"/>).
/// </summary>
public static class BFormuleElement_Functie
{
    /// <summary>
    /// The standard names of the functions as a formula stores them.
    /// </summary>
    private static readonly string[] s_Functies =
    {
        "MAX", "MIN", "PI", "E", "WORTEL", "COS", "SIN", "TAN", "ABS", "INT", "LOG", "LN", "ALS",
        "AFRONDEN", "OMHOOG", "OMLAAG", "NIETNUL"
    };

    /// <summary>
    /// A new list of every function with its standard and local name. The formulas are written in
    /// Dutch and the program holds no other names, so the local name is the standard name.
    /// </summary>
    public static List<BBrinkFormule.BFunctienaamVertaling> GeefFunctienamenlijst() =>
        s_Functies.Select(naam => new BBrinkFormule.BFunctienaamVertaling(naam, naam)).ToList();
}
