namespace Ixtavo.FileLocking;

/// <summary>
/// Whether a file can be opened for editing, and who holds it.
/// </summary>
public class FileAvailability
{
    public enum Status
    {
        /// <summary>
        /// Nobody holds the file; its file system attributes (read-only, access) decide.
        /// </summary>
        AvailabilityDeterminedByFileSystemAttributes,

        /// <summary>
        /// Others have it open for reading only; it can be opened for editing.
        /// </summary>
        AvailableOpenedForRead,

        /// <summary>
        /// It is open for editing (UserName on MachineName holds the lock); it can be opened
        /// read-only, or released.
        /// </summary>
        AvailabilityDeterminedByOpenStatus,

        /// <summary>
        /// It is open in a way that allows reading only.
        /// </summary>
        NotAvailableOpenedForRead,
    }

    public FileAvailability(Status lockStatus, string userName, string machineName)
    {
        LockStatus = lockStatus;
        UserName = userName;
        MachineName = machineName;
    }

    public Status LockStatus { get; }

    public string UserName { get; }

    public string MachineName { get; }
}
