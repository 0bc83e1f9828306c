/*
 * Factory for the SQL Server variant: only `CreateBrinkDatabase` is supported, and the other two
 * creation methods throw `NotSupportedException`.
 */
using System;
using TalviNix.Interfaces;
using TalviNix.Data.Interfaces;
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL
{
    public sealed class BrinkDatabaseFactoryMSSQLServer : IBrinkDatabaseFactory, IBrinkDatabaseFactoryMSSQLServer
    {
        #region Public Methods (3) 

        /// <summary>
        /// `location` and `zipFormat` are ignored; each call returns a new instance.
        /// </summary>
        public IBrinkDatabase CreateBrinkDatabase(string location, bool zipFormat)
        {
            return new BrinkDatabaseMSSQLServer();
        }

        public IList<IBrinkDatabase> CreateBrinkDatabases(string directory, string wildcard, string extensie, bool zipFormat)
        {
            throw new NotSupportedException();
        }

        public IBrinkDatabase CreateLocalDatabase(string location)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
