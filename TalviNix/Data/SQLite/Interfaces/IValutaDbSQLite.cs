namespace TalviNix.Data.SQLite.Interfaces;

using TalviNix.Interfaces;

/// <summary>
/// De valutatabel in de lokale (SQLite) database; één exemplaar, dat de valutafactory als
/// <see cref="IValutaDb"/> uitgeeft.
/// </summary>
public interface IValutaDbSQLite : IValutaDb
{
}
