/*
 * Routes every file-lock operation to a lock provider chosen per path. Each public method forwards
 * the same path to the provider that ProviderVoor returns.
 */
using Ixtavo.FileLocking.Interfaces;

namespace Ixtavo.FileLocking;

/// <summary>
/// Files are kept on file systems only, so every file goes to the file system provider.
/// </summary>
public class DelegatingLockProvider : IDelegatingLockProvider
{
    private readonly IFileLockWindowsStorageProvider _windowsStorageProvider;

    public DelegatingLockProvider(IFileLockWindowsStorageProvider windowsStorageProvider)
    {
        _windowsStorageProvider = windowsStorageProvider;
    }

    public Task<FileAvailability?> GetFileAvailabilityAsync(string path, bool getMachineInfo) =>
        ProviderVoor(path).GetFileAvailabilityAsync(path, getMachineInfo);

    public Task<bool> TryAcquireLockAsync(string path) => ProviderVoor(path).TryAcquireLockAsync(path);

    public Task<bool> IsLockedByCurrentProcessAsync(string path) => ProviderVoor(path).IsLockedByCurrentProcessAsync(path);

    public Task<bool> ReleaseLockAsync(string path) => ProviderVoor(path).ReleaseLockAsync(path);

    public Task RefreshLockAsync(string path) => ProviderVoor(path).RefreshLockAsync(path);

    /// <summary>
    /// Ignores the path and always returns the Windows storage provider, so changing how paths are
    /// routed only means changing this method.
    /// </summary>
    private IFileLockProvider ProviderVoor(string path) => _windowsStorageProvider;
}
