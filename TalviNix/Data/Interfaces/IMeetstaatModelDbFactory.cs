/*
 * Declares building a measurement-model store for a database, a document-id source and a database
 * type.
 */
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

public interface IMeetstaatModelDbFactory
{
    IMeetstaatModelDb MaakMeetstaatModelDb(IBrinkDatabase database, IDocIdBepaler docIdBepaler, BrinkDatabaseType databaseType);
}
