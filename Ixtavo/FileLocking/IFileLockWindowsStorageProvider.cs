using Ixtavo.FileLocking.Interfaces;

namespace Ixtavo.FileLocking;

/// <summary>
/// Locks files on a file system (local disk or network share) with a lock file beside each file.
/// </summary>
public interface IFileLockWindowsStorageProvider : IFileLockProvider
{
}
