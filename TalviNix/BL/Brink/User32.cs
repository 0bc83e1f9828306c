using System.Media;
using System.Runtime.InteropServices;

namespace TalviNix.BL.Brink;

/// <summary>
/// Calls into user32 that the windows use.
/// </summary>
public static class User32
{
    [DllImport("user32.dll", EntryPoint = "MessageBeep")]
    private static extern bool MessageBeep(uint uType);

    /// <summary>
    /// Plays the system sound of the message type (0x10 error, 0x20 question, 0x30 warning, 0x40
    /// information, 0 or 1 default); gives 1 when it sounded. Where user32 is absent (Mono on
    /// Linux) the default system sound is played.
    /// </summary>
    public static uint BInteropMessageBeep(int uType)
    {
        try
        {
            return MessageBeep(unchecked((uint)uType)) ? 1u : 0u;
        }
        catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException)
        {
            SystemSounds.Beep.Play();
            return 1u;
        }
    }
}
