namespace TalviNix.BL.Brink;

/// <summary>
/// De versies en opdrachtregel waarmee het programma gestart is, eenmaal bij het opstarten
/// vastgelegd.
/// </summary>
public class BApplicatieConfiguratie
{
    /// <summary>De productversie van het programma.</summary>
    public string Versie { get; set; } = string.Empty;

    /// <summary>De versie van de programma-assembly.</summary>
    public string ProgrammaAssemblyVersie { get; set; } = string.Empty;

    /// <summary>De argumenten van de opdrachtregel.</summary>
    public string[] CommandLineArguments { get; set; } = [];
}
