namespace Ixtavo.FileLocking.Interfaces;

/// <summary>
/// The lock provider the program uses: it hands each file to the provider of the storage the file
/// is on.
/// </summary>
public interface IDelegatingLockProvider : IFileLockProvider
{
}
