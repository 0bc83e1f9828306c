/*
 * Contract for a Begroting database on SQLite: Init with a location and name, renaming, an
 * availability check that outputs gebruiker, release, and an async file-lock refresh.
 */
using System.Threading.Tasks;
using TalviNix.Data.Interfaces;

namespace TalviNix.Data.SQLite.Interfaces;

public interface IBrinkDatabaseBegroting : IBrinkDatabaseSQLite
{
    void Init(string location, string name);

    void HernoemBegroting(string newName);

    bool IsBeschikbaar(out string gebruiker);

    BegrotingDbContext Context { get; set; }

    string DatabaseName { get; set; }

    Task<bool> Vrijgeven();

    Task FileLockVerversenAsync();
}
