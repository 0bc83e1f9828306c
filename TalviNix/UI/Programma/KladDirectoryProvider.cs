/*
 * Creates uniquely named scratch directories under the application's temp location and records
 * each one in a list. AllesVrijgeven later deletes exactly those directories, including their
 * contents. Both methods use the list under a lock, so they can be called from different threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// De kladmappen staan in de map voor tijdelijke bestanden van het programma, elk met een eigen
    /// naam; alleen de mappen die hier uitgegeven zijn worden opgeruimd.
    /// </summary>
    public sealed class KladDirectoryProvider : IKladDirectoryProvider
    {
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
        private readonly ILogger<KladDirectoryProvider> _logger = IoC.ResolveLogger<KladDirectoryProvider>();
        private readonly List<string> m_Mappen = new List<string>();

        public string MaakKladDirectory()
        {
            // The GUID in "N" format is 32 hex digits without hyphens, which makes a clash with an
            // existing directory practically impossible.
            var map = Path.Combine(_applicatie.TempLocation, "Klad_" + Guid.NewGuid().ToString("N"));
            // CreateDirectory also creates missing parent directories, and it does nothing if the
            // directory already exists.
            Directory.CreateDirectory(map);
            lock (m_Mappen)
            {
                m_Mappen.Add(map);
            }

            return map;
        }

        public void AllesVrijgeven()
        {
            lock (m_Mappen)
            {
                foreach (var map in m_Mappen)
                {
                    try
                    {
                        if (Directory.Exists(map))
                        {
                            // The recursive flag removes files and subdirectories as well. A
                            // directory that is already gone is skipped without error.
                            Directory.Delete(map, true);
                        }
                    }
                    catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
                    {
                        // A directory that cannot be removed is logged and skipped, so the rest
                        // are still deleted. It is still dropped from the list below and is never
                        // retried.
                        _logger.LogExceptionWithMessage(ex);
                    }
                }

                m_Mappen.Clear();
            }
        }
    }
}
