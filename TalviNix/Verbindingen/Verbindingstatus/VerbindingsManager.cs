/*
 * Holds one status per configured connection, keyed by the URL's Key and starting as inactive;
 * each update replaces the immutable status object.
 */
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Verbindingen.Verbindingstatus;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace TalviNix.Verbindingen.Verbindingstatus;

public class VerbindingsManager : IVerbindingsManager
{
    private readonly ConcurrentDictionary<string, VerbindingStatus> m_Verbindingen;

    public VerbindingsManager(IUrlService urlService)
    {
        var dict = new ConcurrentDictionary<string, VerbindingStatus>();

        foreach (var uri in urlService.VerbindingUrls)
        {
            // If two URLs share a Key, TryAdd keeps the first and skips the later ones.
            dict.TryAdd(uri.Key, new VerbindingStatus(uri, false));
        }

        m_Verbindingen = dict;
    }

    public IEnumerable<VerbindingStatus> GeefVerbindingen()
    {
        return m_Verbindingen.Values;
    }

    public void UpdateStatus(string key, bool newStatus)
    {
        // Keys that were not present at construction are ignored without error.
        if(m_Verbindingen.TryGetValue(key, out var status))
        {
            // The update is skipped if another thread replaced this entry after it was read.
            m_Verbindingen.TryUpdate(key, new VerbindingStatus(status.Url, newStatus), status);
        }
    }
}
