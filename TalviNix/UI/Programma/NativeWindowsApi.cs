using System;
using System.Runtime.InteropServices;

namespace TalviNix.UI.Programma
{
	/// <summary>
	/// Interface to low level native Windows API for processing DPI settings.
	/// </summary>
	internal static class NativeWindowsApi
	{
		/// <summary>
		/// Dpi_Awareness_Context
		/// </summary>
		internal enum DpiAwarenessContext
		{
			DpiAwarenessContextUnaware = 16,
			DpiAwarenessContextSystemAware = 17,
			DpiAwarenessContextPerMonitorAware = 18,
			DpiAwarenessContextPerMonitorAwareV2 = 34,
		}

		/// <summary>
		/// DPI Awareness status of a process (=application)
		/// </summary>
		internal enum ProcessDpiAwareness
		{
			ProcessDpiUnaware = 0,
			ProcessSystemDpiAware = 1,
			ProcessPerMonitorDpiAware = 2,
		}

		/// <summary>
		/// Return values are ignored. SetLastError allows Marshal.GetLastWin32Error to be read
		/// after a failed call.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		internal static extern bool SetProcessDpiAwarenessContext(int dpiFlag);

		/// <summary>
		/// SHCore.dll is only present from Windows 8.1, and this is only called in that branch.
		/// </summary>
		[DllImport("SHCore.dll", SetLastError = true)]
		internal static extern bool SetProcessDpiAwareness(ProcessDpiAwareness awareness);

		[DllImport("user32.dll")]
		internal static extern bool SetProcessDPIAware();

		/// <summary>
		/// Set DPI awareness setting to System Aware.
		/// </summary>
		/// <remarks>
		/// Default setting chosen here since this is default, nt specific setting dependent and can be changed via project settings as well.
		///   - Available for Windows 10 version 1703+
		///   - Windows 8.1 (does not support Per-Monitor DPI)
		///   - Windows Vista/Windows 7.
		/// </remarks>
		public static void SetDpiSettingsSystemAware()
		{
			// Determine OS version.
			Version osVersion = Environment.OSVersion.Version;

			// Build 15063 is Windows 10 version 1703. On .NET 6, Environment.OSVersion reports the
			// real OS version. Awareness can be set only once per process and must be set before
			// the first window is created; later calls fail.
			if (osVersion >= new Version(10, 0, 15063))
			{
				// Windows 10, version 1703: Supported.
				SetProcessDpiAwarenessContext((int)DpiAwarenessContext.DpiAwarenessContextSystemAware);
			}
			else if (osVersion >= new Version(6, 3, 0))
			{
				// Windows 8.1: Supported as well.
				SetProcessDpiAwareness(ProcessDpiAwareness.ProcessSystemDpiAware);
			}
			else
			{
				// Windows Vista/7/8.
				SetProcessDPIAware();
			}
		}
	}
}
