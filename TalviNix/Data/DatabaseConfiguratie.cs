namespace TalviNix.Data;

/// <summary>
/// De basis van de instellingen van een opslag.
/// </summary>
public abstract class DatabaseConfiguratie
{
}
