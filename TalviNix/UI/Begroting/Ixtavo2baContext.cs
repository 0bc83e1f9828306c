namespace TalviNix.UI.Begroting;

/// <summary>
/// Waarmee de 2BA-browser een artikel zoekt: de tekst van de actieve cel van de begroting.
/// </summary>
public class Ixtavo2baContext
{
    public string Query { get; set; } = string.Empty;
}
