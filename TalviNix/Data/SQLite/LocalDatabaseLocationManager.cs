using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace TalviNix.Data.SQLite;

/// <summary>
/// Provides local cache of LocalDatabaseLocation and monitors the file to keep the local cache
/// up to date at all times.
/// </summary>
public sealed class LocalDatabaseLocationManager : ILocalDatabaseLocationManager, IDisposable
{
    private const string ConstDatabaseName = "TalviNix.db";

    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private readonly IApplicatie _application = IoC.Resolve<IApplicatie>();
    private readonly ILogger<LocalDatabaseLocationManager> _logger = IoC.ResolveLogger<LocalDatabaseLocationManager>();

    private string? _location;

    public string Location
    {
        // Read once from configuration and kept; setting it later does not clear a file path
        // already worked out.
        get => _location ??= _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden);
        set => _location = value;
    }

    private string? _filePath;
    private string _configurationLocation = string.Empty;
    public string FilePath => _filePath ??= GetFilePath();

    public string DatabaseName => ConstDatabaseName;

    private string? _tempFileLocation;
    /// <summary>
    /// Local working copy under the application's temp folder, with the same name as the network
    /// database.
    /// </summary>
    private string TempFileLocation => _tempFileLocation ??= Path.Combine(_application.TempLocation, ConstDatabaseName);

    /// <summary>
    /// Static, so readers and copy jobs of all instances share one count and one lock.
    /// </summary>
    private static long _concurrentAccessCount = 0L;
    private static SemaphoreSlim _exclusiveFileLock = new SemaphoreSlim(1, 1);

    private bool? _isNetworkLocation;
    /// <summary>
    /// Is <see cref="Location"/> on a network drive
    /// </summary>
    private bool IsNetworkLocation => _isNetworkLocation ??= IsOnNetworkLocation(Location);

    /// <summary>
    /// Acquire access to the database file. Local db file is kept up to date when accessing the databse file.
    /// </summary>
    /// <returns>A disposable usabel in a using block</returns>
    public IDisposable GetAccessLock() => new AccessLock();

    public void StartUpdateFile()
    {
        if (!IsNetworkLocation)
        {
            return;
        }

        // Fire and forget; failures only show up in the log after the retries.
        _ = Task.Run(() => UpdateNetworkFile(retryCount: 10));
    }

    /// <remarks>
    /// New data is or wil be added to this file from a temporary local file.
    /// </remarks>
    private void UpdateNetworkFile(int retryCount)
    {
        // Access to _isWaitingToCopyOrIsCopyingToNetworkFile must be threadsafe.
        // Executed in a separate thread, after delay

        bool lockGotten = false;
        // Waits three seconds before copying, so several saves close together lead to one copy.
        var actionTime = DateTime.Now.AddSeconds(3);
        IOException? failure = null;
        // Only one upload waits or runs at a time; a call while one is pending is dropped, and the
        // pending one copies the latest file.
        if (1L == Interlocked.Exchange(ref _isWaitingToCopyOrIsCopyingToNetworkFile, 1L))
            return;

        try
        {
            while (DateTime.Now <= actionTime)
                Thread.Sleep(100);

            // The watcher is switched off so our own upload does not trigger a download of the
            // same file.
            _fileSystemWatcher!.EnableRaisingEvents = false;
            lockGotten = GetExclusiveLock(TimeSpan.FromSeconds(10));
            if (!lockGotten)
                throw new IOException("Timeout waiting for exclusive access to the database file");

            // Copies to the network path set by GetFilePath, so FilePath must have been read
            // before any upload.
            File.Copy(TempFileLocation, _configurationLocation, overwrite: true);
        }
        catch (IOException exception)
        {
            failure = exception;
        }
        finally
        {
            // On failure the flag stays set until the retry runs or the retries are used up.
            if (failure == null)
                Interlocked.Exchange(ref _isWaitingToCopyOrIsCopyingToNetworkFile, 0L);
            _fileSystemWatcher!.EnableRaisingEvents = true;
            if (lockGotten)
                _exclusiveFileLock.Release();
        }

        if (failure != null)
            RetryUpdateNetworkFile(retryCount, failure);
    }

    private void RetryUpdateNetworkFile(int retryCount, IOException ex)
    {
        if (retryCount <= 0)
        {
            _logger.LogError(ex, "Failed to copy local {TempLocation} to file {ConfigurationLocation}", TempFileLocation, _configurationLocation);
            Interlocked.Exchange(ref _isWaitingToCopyOrIsCopyingToNetworkFile, 0L);
            return;
        }

        // The wait grows with each attempt: 1 second after the first failure, 10 seconds before
        // the last retry.
        Thread.Sleep(TimeSpan.FromSeconds(11 - retryCount));
        _ = Task.Run(() =>
        {
            Interlocked.Exchange(ref _isWaitingToCopyOrIsCopyingToNetworkFile, 0L);
            UpdateNetworkFile(retryCount - 1);
        });
    }

    private string GetFilePath()
    {
        _logger.LogTrace($"Getting the file path of the {ConstDatabaseName}");

        // Also sets the network path used by the copy jobs; this runs only once because FilePath
        // is cached.
        _configurationLocation = Path.Combine(Location ?? string.Empty, ConstDatabaseName);
        if (!IsNetworkLocation)
        {
            _logger.LogTrace($"The file path for {ConstDatabaseName} is a local file");
            return _configurationLocation;
        }

        // When no network file exists yet the application works on a local copy that may not exist
        // either.
        if (File.Exists(_configurationLocation))
        {
            File.Copy(_configurationLocation, TempFileLocation, overwrite: true);
            _logger.LogTrace("The file path for {ConfigurationLocation} is copied to a local file {TempLocation}", _configurationLocation, TempFileLocation);
        }

        // The watcher is created only for network locations, so uploads and Dispose depend on this
        // having run.
        _fileSystemWatcher = new FileSystemWatcher(Location ?? string.Empty, ConstDatabaseName);
        _fileSystemWatcher.Changed += FileSystemWatcherFileUpdated;
        _fileSystemWatcher.Created += FileSystemWatcherFileUpdated;
        _fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
        _fileSystemWatcher.EnableRaisingEvents = true;

        // On a network drive callers always work on the local copy; changes reach the network
        // through StartUpdateFile.
        return TempFileLocation;
    }

    private void FileSystemWatcherFileUpdated(object sender, FileSystemEventArgs e)
    {
        _ = Task.Run(() => UpdateLocalFile(retryCount: 10));
    }

    /// <param name="retryCount">Number of retries.</param>
    /// <remarks>
    /// Calculations may be based on the data in this local file cache.
    /// This local file cache can be accessed by multiple users and even 
    /// applications.
    /// </remarks>
    private void UpdateLocalFile(int retryCount)
    {
        // Access to _isWaitingToCopyOrIsCopyingFromNetworkFile must be threadsafe.
        // Executed in a separate thread, after delay

        bool lockGotten = false;

        // A change seen while a download is pending is dropped; the pending one copies the newest
        // file.
        if (1L == Interlocked.Exchange(ref _isWaitingToCopyOrIsCopyingFromNetworkFile, 1L))
            return;

        // The delay grows per retry: 2 seconds on the first attempt, 12 seconds once no retries
        // are left.
        DateTime waitUntil = DateTime.Now.AddSeconds(12 - retryCount);

        try
        {
            lockGotten = GetExclusiveLock(TimeSpan.FromSeconds(10));
            if (!lockGotten)
                return;

            _logger.LogTrace("The file path for {ConfigurationLocation} is changed", _configurationLocation);

            while (DateTime.Now < waitUntil)
                Thread.Sleep(100);

            // If the network file was deleted the local copy is kept as it is.
            if (!File.Exists(_configurationLocation))
                return;

            File.Copy(_configurationLocation, TempFileLocation, overwrite: true);
            _logger.LogTrace("The file path for {ConfigurationLocation} is copied to a local file {TempLocation}", _configurationLocation, TempFileLocation);
        }
        catch (IOException exception)
        {
            RetryFileCopy(retryCount, exception);
        }
        finally
        {
            if (lockGotten)
                _exclusiveFileLock.Release();
            Interlocked.Exchange(ref _isWaitingToCopyOrIsCopyingFromNetworkFile, 0L);
        }
    }

    private void RetryFileCopy(int retryCount, IOException ex)
    {
        if (retryCount <= 0)
        {
            _logger.LogError(ex, "Failed to copy {ConfigurationLocation} to local file {TempLocation}", _configurationLocation, TempFileLocation);
            return;
        }

        Interlocked.Exchange(ref _isWaitingToCopyOrIsCopyingFromNetworkFile, 0L);
        Thread.Sleep(TimeSpan.FromSeconds(1));
        _ = Task.Run(() => UpdateLocalFile(retryCount - 1));
    }

    private long _isWaitingToCopyOrIsCopyingToNetworkFile = 0L;
    private long _isWaitingToCopyOrIsCopyingFromNetworkFile = 0L;

    private bool GetExclusiveLock(TimeSpan timeSpan)
    {
        // get the lock blocking new access
        var timeout = DateTime.Now.Add(timeSpan);
        if (!_exclusiveFileLock.Wait(timeSpan))
            return false;
        // wait untill all access locks are disposed
        while (Interlocked.Read(ref _concurrentAccessCount) > 0L)
        {
            Thread.Sleep(100);
            if (DateTime.Now >= timeout)
            {
                _logger.LogWarning("Timeout waiting for all access locks to be disposed");
                // time out
                _exclusiveFileLock.Release();
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Marks a reader of the database file; a copy job only starts when the count is zero.
    /// </summary>
    private sealed class AccessLock : IDisposable
    {
        private readonly ILogger _logger = IoC.ResolveLogger<AccessLock>();

        internal AccessLock()
        {
            // concurrent access blocking this object handles all synchronization
            // and guarantees no 2 access clients can be inside this block at same time
            try
            {
                // be sure no copy to is executing
                _exclusiveFileLock.Wait();
                Interlocked.Increment(ref _concurrentAccessCount);
            }
            finally
            {
                _exclusiveFileLock.Release();
                _logger.LogTrace("Access lock acquired. Current count: {Count}", _concurrentAccessCount);
            }
        }

        public void Dispose()
        {
            // file sync block object takes care of syncronization  between multiple dispose instances
            Interlocked.Decrement(ref _concurrentAccessCount);
            _logger.LogTrace("Access lock released. Current count: {Count}", _concurrentAccessCount);
        }
    }

    private static bool IsOnNetworkLocation(string location)
    {
        if (string.IsNullOrEmpty(location))
        {
            return false;
        }

        // UNC Path
        if (location.StartsWith(@"\\"))
        {
            return true;
        }

        // match file locations against mapped network drives.
        foreach (var driveInfo in DriveInfo.GetDrives())
        {
            if (!driveInfo.IsReady)
                continue;
            if (driveInfo.DriveType != DriveType.Network)
                continue;
            // Compared case-sensitively against the drive root, such as "Z:\".
            if (location.StartsWith(driveInfo.Name))
                return true;
        }

        return false;
    }

    private FileSystemWatcher? _fileSystemWatcher;

    public void Dispose()
    {
        // Only network locations have a watcher.
        if (_fileSystemWatcher == null)
        {
            return;
        }

        _fileSystemWatcher.EnableRaisingEvents = false;
        _fileSystemWatcher.Changed -= FileSystemWatcherFileUpdated;
        _fileSystemWatcher.Created -= FileSystemWatcherFileUpdated;
        _fileSystemWatcher.Dispose();
    }
}
