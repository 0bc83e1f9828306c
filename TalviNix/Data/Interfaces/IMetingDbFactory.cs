/*
 * Declares building a measurement store for a database, with or without its estimate.
 */
namespace TalviNix.Data.Interfaces;

public interface IMetingDbFactory
{
    IMetingDb MaakMetingDb(IBrinkDatabase database, IBegrotingDb? begrotingDb);

    IMetingDb MaakMetingDb(IBrinkDatabase database);
}
