/*
 * Keeps one process-wide IServiceProvider in a static property that any code can read or replace.
 */
using System;

namespace TalviNix.DependencyConfiguration
{
    /// <summary>
    /// ServiceProvider is null until something assigns it, so readers must check for null.
    /// </summary>
    public sealed class ServiceProviderRegister
    {
        #region Properties

        /// <summary>
        /// Returns the ServiceProvider instance
        /// </summary>
        public static IServiceProvider? ServiceProvider { get; set; }
        #endregion Properties
    }
}
