namespace TalviNix.BL.Brink;

/// <summary>
/// The program's version and command line, registered once at startup.
/// </summary>
public class BApplicatieConfiguratie
{
    public string Versie { get; init; } = string.Empty;

    public string ProgrammaAssemblyVersie { get; init; } = string.Empty;

    public string[] CommandLineArguments { get; init; } = Array.Empty<string>();
}
