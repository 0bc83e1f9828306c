using System;

namespace TalviNix.Data.SQLite.Interfaces;

/// <summary>
/// Disposing releases the manager; locks from GetAccessLock are released separately by disposing
/// the returned object.
/// </summary>
public interface ILocalDatabaseLocationManager : IDisposable
{
    public string Location { get; set; }

    /// <summary>
    /// Retourneert het lokale pad naar het databasebestand.
    /// </summary>
    public string FilePath { get; }

    /// <summary>
    /// Retourneert de databasenaam zonder pad en extensie.
    /// </summary>
    public string DatabaseName { get; }

    /// <summary>
    /// Blokkeert de toegang naar de  database.
    /// </summary>
    /// <returns>Het een object waarmee de blokkade kan worden opgeheven. (IDispose.Dispose)</returns>
    public IDisposable GetAccessLock();

    /// <summary>
    /// Start het proces voor de update van de database op het netwerk. Uitvoeren bij het afsluiten
    /// van de applicatie en bij het terugkeren van het applicatiescherm naar de voorgrond.
    /// </summary>
    public void StartUpdateFile();
}
