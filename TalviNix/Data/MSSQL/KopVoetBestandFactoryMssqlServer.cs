/*
 * Hands out KopVoetBestandMSSQL objects for the SQL Server database type: each call first checks
 * that a database and a database factory both resolve from the given service provider, and throws
 * BrinkDbException if either does not.
 */
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace TalviNix.Data.MSSQL
{
    public class KopVoetBestandFactoryMssqlServer : IKopVoetBestandFactory
    {
        public BrinkDatabaseType Type => BrinkDatabaseType.MicrosoftSqlServer;

        public IKopVoetBestand GeefInstance(IServiceProvider serviceProvider)
        {
            // Returns a new KopVoetBestandMSSQL on each call, built from a freshly resolved
            // transient database.
            var database = serviceProvider.GetService<IBrinkDatabaseMSSQLServer>();
            var factory = serviceProvider.GetService<IBrinkDatabaseFactoryMSSQLServer>();
            // GetService returns null for an unregistered service, so the throw happens before any
            // object is created.
            if (database == null || factory == null)
            {
                throw new BrinkDbException($"Unable to create kopvoetdb for type {Type}");
            }
            return new KopVoetBestandMSSQL();
        }
    }
}
