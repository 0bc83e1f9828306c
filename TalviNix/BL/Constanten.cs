namespace TalviNix.BL;

/// <summary>
/// Vaste namen die het hoofdvenster en de bedrijfslaag delen.
/// </summary>
public static class Constanten
{
    /// <summary>
    /// Het tabblad van het lint met het gereedschap voor de begrotingsposten en modules.
    /// </summary>
    public const string RibbontabGereedschap = "RibbonTabGereedschap";

    /// <summary>
    /// De knop van de voortgangsbalk die het volgende geladen tabblad toont.
    /// </summary>
    public const string VoortgangBalkKeyName = "VoortgangBalk";
}
