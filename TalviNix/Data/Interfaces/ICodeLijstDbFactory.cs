/*
 * Declares a factory that builds code-list stores for one database type.
 */
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

public interface ICodeLijstDbFactory
{
    BrinkDatabaseType Type { get; }

    ICodeLijstDb CreateCodeLijstDb();
}
