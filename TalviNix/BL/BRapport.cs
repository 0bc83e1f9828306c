namespace TalviNix.BL;

/// <summary>
/// A report definition as the report service writes it (name, description, folder, hidden).
/// </summary>
public class BRapport
{
}
