namespace TalviNix.Data.Interfaces;

/// <summary>
/// De kop van een databasebestand.
/// </summary>
public interface IDatabaseHeader
{
}
