/*
 * Detects whether code is running inside the WinForms designer and caches that answer for the
 * whole process.
 */
using System;
using System.Windows.Forms;

namespace TalviNix.UI.Extensions
{
    internal static class WinformsExtensions
    {
        /// <summary>
        /// Static, so it is shared by every control and computed once per process.
        /// </summary>
        private static bool? _isInDesignMode;

        internal static bool IsInDesignMode(this Control control)
        {
            if (!_isInDesignMode.HasValue)
            {
                // Running in the designer is detected when the executable path contains
                // "WINFORMSDESIGNER", compared without regard to case.
                _isInDesignMode = Application.ExecutablePath.Contains("WINFORMSDESIGNER", StringComparison.InvariantCultureIgnoreCase);
                return _isInDesignMode.GetValueOrDefault();
            }

            return _isInDesignMode.GetValueOrDefault();
        }
    }
}
