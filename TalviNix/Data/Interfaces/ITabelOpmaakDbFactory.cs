/*
 * Declares building a layout store for a database, with an optional document-id source.
 */
namespace TalviNix.Data.Interfaces;

public interface ITabelOpmaakDbFactory
{
    ITabelOpmaakDb MaakTabelOpmaakDb(IBrinkDatabase database, IDocIdBepaler? docIdBepaler);
}
