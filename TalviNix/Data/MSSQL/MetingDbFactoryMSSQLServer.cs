/*
 * Builds a MetingMSSQLServer only from a BegrotingMSSQLServer store; any other store raises
 * InvalidOperationException, and the overload without a store always raises
 * OnjuisteDBOrganisatieException.
 */
using TalviNix.BL.Exceptions;
using TalviNix.Data.Interfaces;
using System;

namespace TalviNix.Data.MSSQL;

public class MetingDbFactoryMSSQLServer : IMetingDbFactory
{
    public IMetingDb MaakMetingDb(IBrinkDatabase database, IBegrotingDb begrotingDb)
    {
        if (begrotingDb is not BegrotingMSSQLServer begrotingMSSQLServer)
        {
            throw new InvalidOperationException();
        }

        return new MetingMSSQLServer(begrotingMSSQLServer);
    }

    public IMetingDb MaakMetingDb(IBrinkDatabase database)
    {
        throw new OnjuisteDBOrganisatieException();
    }
}
