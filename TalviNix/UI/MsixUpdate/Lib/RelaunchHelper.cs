using System.Runtime.InteropServices;

namespace TalviNix.UI.MsixUpdate.Lib;

/// <summary>
/// Asks Windows to start the application again after it has been closed (for an update).
/// </summary>
internal static class RelaunchHelper
{
	/// <summary>When Windows does not restart the application.</summary>
	[System.Flags]
	public enum RestartFlags
	{
		NONE = 0,
		RESTART_NO_CRASH = 1,
		RESTART_NO_HANG = 2,
		RESTART_NO_PATCH = 4,
		RESTART_NO_REBOOT = 8
	}

	/// <summary>
	/// Registers the application for restart with the given command line (without the program
	/// name); gives the HRESULT, 0 when registered.
	/// </summary>
	[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
	public static extern int RegisterApplicationRestart(string pwzCommandline, RestartFlags dwFlags);
}
