using System.Diagnostics;
using Ixtavo.FileLocking;
using Newtonsoft.Json;

namespace TalviNix.UI.FileLocking;

/// <summary>
/// Locks a file with a lock file beside it ("name.ext.lock") that names the user, machine and
/// process holding it. The holder refreshes it while the file is open (hourly); a lock not
/// refreshed for two hours is left behind by a program that stopped and no longer counts.
/// </summary>
public class WindowsStorageProvider : IFileLockWindowsStorageProvider
{
    private static readonly TimeSpan s_VerlopenNa = TimeSpan.FromHours(2);

    public Task<FileAvailability?> GetFileAvailabilityAsync(string path, bool getMachineInfo)
    {
        if (!File.Exists(path))
        {
            return Task.FromResult<FileAvailability?>(null);
        }

        var slot = LeesSlot(path);
        var availability = slot == null
            ? new FileAvailability(FileAvailability.Status.AvailabilityDeterminedByFileSystemAttributes, string.Empty, string.Empty)
            : new FileAvailability(FileAvailability.Status.AvailabilityDeterminedByOpenStatus, slot.UserName, getMachineInfo ? slot.MachineName : string.Empty);
        return Task.FromResult<FileAvailability?>(availability);
    }

    public Task<bool> TryAcquireLockAsync(string path)
    {
        var slot = LeesSlot(path);
        if (slot != null && !slot.IsVanDitProces())
        {
            return Task.FromResult(false);
        }

        try
        {
            // A new lock file is created exclusively, so of two programs opening at once only one
            // gets it; a lock file of this process or an expired one is overwritten.
            SchrijfSlot(path, slot == null ? FileMode.CreateNew : FileMode.Create);
        }
        catch (IOException) when (File.Exists(SlotBestand(path)))
        {
            return Task.FromResult(false);
        }

        return Task.FromResult(true);
    }

    public Task<bool> IsLockedByCurrentProcessAsync(string path) =>
        Task.FromResult(LeesSlot(path)?.IsVanDitProces() == true);

    public Task<bool> ReleaseLockAsync(string path)
    {
        var slotBestand = SlotBestand(path);
        if (!File.Exists(slotBestand))
        {
            return Task.FromResult(false);
        }

        File.Delete(slotBestand);
        return Task.FromResult(true);
    }

    public Task RefreshLockAsync(string path)
    {
        if (LeesSlot(path)?.IsVanDitProces() == true)
        {
            SchrijfSlot(path, FileMode.Create);
        }

        return Task.CompletedTask;
    }

    private static string SlotBestand(string path) => path + ".lock";

    /// <summary>
    /// The lock on path, or null when there is none or it expired.
    /// </summary>
    private static Slot? LeesSlot(string path)
    {
        var slotBestand = SlotBestand(path);
        if (!File.Exists(slotBestand))
        {
            return null;
        }

        Slot? slot;
        try
        {
            slot = JsonConvert.DeserializeObject<Slot>(File.ReadAllText(slotBestand));
        }
        catch (JsonException)
        {
            // A lock file being written by its holder right now still means the file is held.
            slot = new Slot { Ververst = File.GetLastWriteTime(slotBestand) };
        }

        return slot == null || slot.Ververst + s_VerlopenNa < DateTime.Now ? null : slot;
    }

    private static void SchrijfSlot(string path, FileMode mode)
    {
        var slot = new Slot
        {
            UserName = Environment.UserName,
            MachineName = Environment.MachineName,
            ProcessId = Process.GetCurrentProcess().Id,
            Ververst = DateTime.Now,
        };
        using var stream = new FileStream(SlotBestand(path), mode, FileAccess.Write, FileShare.None);
        using var writer = new StreamWriter(stream);
        writer.Write(JsonConvert.SerializeObject(slot));
    }

    private class Slot
    {
        public string UserName { get; set; } = string.Empty;

        public string MachineName { get; set; } = string.Empty;

        public int ProcessId { get; set; }

        public DateTime Ververst { get; set; }

        public bool IsVanDitProces() =>
            MachineName == Environment.MachineName && ProcessId == Process.GetCurrentProcess().Id;
    }
}
