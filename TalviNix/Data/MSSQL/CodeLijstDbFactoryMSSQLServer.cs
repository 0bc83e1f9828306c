/*
 * Builds the SQL Server code-list store by resolving ICodeLijstMSSQL from the service container. A
 * missing registration becomes a BrinkDbException naming the database type.
 */
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace TalviNix.Data.MSSQL
{
    internal class CodeLijstDbFactoryMSSQLServer : ICodeLijstDbFactory
    {
        readonly IServiceProvider ServiceProvider;

        public CodeLijstDbFactoryMSSQLServer(IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        public BrinkDatabaseType Type => BrinkDatabaseType.MicrosoftSqlServer;

        public ICodeLijstDb CreateCodeLijstDb()
        {
            // GetService returns null rather than throwing when nothing is registered, which is
            // why the null check follows.
            var instance = ServiceProvider.GetService<ICodeLijstMSSQL>();
            if (instance == null)
            {
                throw new BrinkDbException($"Unable to create codelijstdb for type {Type}");
            }
            return instance;
        }
    }
}
