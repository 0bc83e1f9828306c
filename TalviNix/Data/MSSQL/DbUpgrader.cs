/*
 * Brings the database schema up to date by applying any pending Entity Framework Core migrations
 * through a context built from the given connection string.
 */
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace TalviNix.Data.MSSQL
{
    class DbUpgrader : IDbUpgader
    {
        private const int MaximumTimeout = 1000;
        public void Update(string connectionString)
        {
            using (var ctx = new TalviNixContext(connectionString))
            {
                // The timeout is in seconds and applies to the migration commands that follow.
                ctx.Database.SetCommandTimeout(MaximumTimeout);
                var pendingMigrations = ctx.Database.GetPendingMigrations();
                if (pendingMigrations.Any())
                {
                    ctx.Database.Migrate();
                }
            }
        }
    }
}
