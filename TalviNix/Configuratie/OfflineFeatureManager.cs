namespace TalviNix.Configuratie;

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.FeatureManagement;

/// <summary>
/// De feature flags zonder verbinding met de centrale configuratie: aan staan alleen de flags die
/// de instelling FeatureFlags van het programma noemt (gescheiden door komma's).
/// </summary>
public class OfflineFeatureManager : IFeatureManager
{
    private readonly HashSet<string> _aan;

    public OfflineFeatureManager()
        : this(ConfigurationManager.AppSettings["FeatureFlags"])
    {
    }

    public OfflineFeatureManager(string? flags)
    {
        _aan = new HashSet<string>(
            (flags ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim()),
            StringComparer.OrdinalIgnoreCase);
    }

    public async IAsyncEnumerable<string> GetFeatureNamesAsync()
    {
        foreach (var flag in _aan)
        {
            yield return flag;
        }

        await Task.CompletedTask;
    }

    public Task<bool> IsEnabledAsync(string feature) => Task.FromResult(_aan.Contains(feature));

    public Task<bool> IsEnabledAsync<TContext>(string feature, TContext context) => IsEnabledAsync(feature);
}
