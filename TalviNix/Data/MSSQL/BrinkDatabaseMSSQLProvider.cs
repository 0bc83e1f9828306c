/*
 * Hands out one database object per name, resolving it from the service container on first request
 * and caching it for later requests.
 */
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL
{
    public class BrinkDatabaseMSSQLProvider : IBrinkDatabaseProvider
    {
        public const string DatabaseNaamStd = "STD";

        private readonly IDictionary<string, IBrinkDatabaseMSSQLServer> _instances;

        public BrinkDatabaseMSSQLProvider(IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
            _instances = new Dictionary<string, IBrinkDatabaseMSSQLServer>();
        }

        public IServiceProvider ServiceProvider { get; }

        public IBrinkDatabaseMSSQLServer GetInstance(string? name = null)
        {
            // A null or empty name maps to STD, so GetInstance() and GetInstance("") share the
            // cached default. Other names are matched with the dictionary's default case-sensitive
            // comparison, so "std" and "STD" are separate entries.
            if (string.IsNullOrEmpty(name))
            {
                name = DatabaseNaamStd;
            }
            if (_instances.TryGetValue(name, out var database))
            {
                return database;
            }
            else
            {
                // The resolved object is given its name before it is cached, so every later lookup
                // returns an already named instance.
                database = ServiceProvider.GetRequiredService<IBrinkDatabaseMSSQLServer>();
                database.SetNaam(name);
                _instances.Add(name, database);
                return database;
            }
        }
    }
}
