namespace Ixtavo.FileLocking.Interfaces;

/// <summary>
/// Locks files for editing, so that a second user or program opens them read-only.
/// </summary>
public interface IFileLockProvider
{
    /// <summary>
    /// Null when the file does not exist. With getMachineInfo the machine of the lock holder is
    /// filled in.
    /// </summary>
    Task<FileAvailability?> GetFileAvailabilityAsync(string path, bool getMachineInfo);

    /// <summary>
    /// Takes the lock; false when someone else holds it.
    /// </summary>
    Task<bool> TryAcquireLockAsync(string path);

    Task<bool> IsLockedByCurrentProcessAsync(string path);

    /// <summary>
    /// Removes the lock, whoever holds it; false when there was none.
    /// </summary>
    Task<bool> ReleaseLockAsync(string path);

    /// <summary>
    /// Marks a lock this process holds as still in use.
    /// </summary>
    Task RefreshLockAsync(string path);
}
