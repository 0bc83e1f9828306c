/*
 * Builds a TabelOpmaakMSSQLServer from the document id source and ignores the database argument.
 */
using TalviNix.Data.Interfaces;

namespace TalviNix.Data.MSSQL
{
	public class TabelOpmaakDbFactoryMSSQLServer : ITabelOpmaakDbFactory
	{
		public ITabelOpmaakDb MaakTabelOpmaakDb(IBrinkDatabase _, IDocIdBepaler docIdBepaler)
		{
			return new TabelOpmaakMSSQLServer(docIdBepaler);
		}
	}
}
