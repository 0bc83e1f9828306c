/*
 * Contract for the local SQLite database, set up by Init with a location only, which adds Codes,
 * Afbeeldingen and Valutas sets.
 */
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Models;
using Microsoft.EntityFrameworkCore;

namespace TalviNix.Data.SQLite.Interfaces;

public interface IBrinkDatabaseLocal : IBrinkDatabaseSQLite
{
    void Init(string location);

    DbSet<Codes> Codes { get; }

    DbSet<Afbeelding> Afbeeldingen { get; }

    DbSet<Valuta> Valutas { get; }
}
