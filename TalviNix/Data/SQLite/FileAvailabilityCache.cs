/*
 * Caches the file-lock availability of the .xtb files in one directory at a time.
 * GetFileAvailability takes the directory of the requested path and rereads it synchronously when
 * the cache is stale or lacks the path. ReadLocation clears the dictionary and refills it from the
 * lock provider.
 */
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using Ixtavo.FileLocking;
using Ixtavo.FileLocking.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace TalviNix.Data.SQLite;

public class FileAvailabilityCache : IFileAvailabilityCache
{
    private const double CacheDurationInSeconds = 1;

    private readonly IFileLockProvider _fileLockProvider = IoC.Resolve<IDelegatingLockProvider>();
    private readonly IAsyncHelper _asyncHelper = IoC.Resolve<IAsyncHelper>();

    private readonly Dictionary<string, FileAvailability> FileAvailabilities = new Dictionary<string, FileAvailability>();
    private string CachedMap = string.Empty;
    private DateTime CacheTime = DateTime.MinValue;

    /// <summary>
    /// A refresh is needed when the directory differs, ignoring case, or more than one second has
    /// passed. Cached at 10:00:00.0, a call at 10:00:01.5 rereads.
    /// </summary>
    private bool ShouldRefresh(string map) => string.Compare(CachedMap, map, ignoreCase: true) != 0 || CacheTime.AddSeconds(CacheDurationInSeconds) < DateTime.Now;

    public FileAvailability? GetFileAvailability(string location)
    {
        var map = Path.GetDirectoryName(location);
        if (string.IsNullOrEmpty(map))
        {
            return null;
        }

        if (ShouldRefresh(map) || !FileAvailabilities.ContainsKey(location))
        {
            // RunSync blocks until the async directory scan has finished.
            _asyncHelper.RunSync(() => ReadLocation(map));
        }

        if (!FileAvailabilities.ContainsKey(location))
            return null;
        return FileAvailabilities[location];
    }

    public async Task ReadLocation(string map)
    {
        if (string.IsNullOrEmpty(map) || !Directory.Exists(map))
        {
            return;
        }

        FileAvailabilities.Clear();
        foreach (var location in Directory.GetFiles(map, "*.xtb"))
        {
            var availability = await _fileLockProvider.GetFileAvailabilityAsync(location, getMachineInfo: true);
            if (availability != null)
            {
                // Files with a null availability are left out, so lookups for them return null.
                FileAvailabilities.Add(location, availability);
            }
        }

        CacheTime = DateTime.Now;
        CachedMap = map;
    }
}
