/*
 * Logging helpers for an EF Core ChangeTracker. Both public methods turn the pending changes into
 * text through GeefWijzigingen.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.SQLite.Extensions;

internal static class ChangeTrackerExtensions
{
    /// <summary>
    /// Logs the pending changes (entity, state, changed properties) at trace level.
    /// </summary>
    public static void LogTrace(this ChangeTracker changeTracker, ILogger logger)
    {
        // The level check matters because GeefWijzigingen walks every tracked entry, and it is
        // skipped when trace output would be discarded anyway.
        if (logger.IsEnabled(LogLevel.Trace))
        {
            logger.LogTrace("Pending changes:{changes}", GeefWijzigingen(changeTracker));
        }
    }

    /// <summary>
    /// Logs the exception together with the pending changes it occurred on.
    /// </summary>
    public static void LogError(this ChangeTracker changeTracker, ILogger logger, Exception exception)
    {
        // There is no level check here, so the change text is built on every call, even when
        // nothing is pending.
        logger.LogError(exception, "{message} Pending changes:{changes}", exception.Message, GeefWijzigingen(changeTracker));
    }

    private static string GeefWijzigingen(ChangeTracker changeTracker)
    {
        // Unchanged and Detached entries are skipped, and each remaining entry goes on its own new
        // line. A Modified entry lists only its changed properties plus its key, while Added and
        // Deleted entries list every property. With nothing pending, the result is an empty
        // string.
        return string.Concat(changeTracker.Entries()
            .Where(e => e.State != EntityState.Unchanged && e.State != EntityState.Detached)
            .Select(e => $"{Environment.NewLine}{e.Metadata.DisplayName()} {e.State}: "
                         + string.Join(", ", e.Properties
                             .Where(p => e.State != EntityState.Modified || p.IsModified || p.Metadata.IsPrimaryKey())
                             .Select(p => $"{p.Metadata.Name}={p.CurrentValue}"))));
    }
}
