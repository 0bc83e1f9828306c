/*
 * Collects the names of the .xse files found in the working files folder. The folder comes from
 * the Werkbestanden application location, or the temporary path when that is empty. Verversen
 * rebuilds _Lijst from that folder, and the constructor calls it once.
 */
using System;
using System.Collections.Generic;
using TalviNix.Data.Interfaces;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Configuratie.Enums;
using Microsoft.Extensions.Logging;
using TalviNix.Configuratie.Extensions;
using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Brink
{
	public class BSelectieBestanden
    {
        public const string c_Extensie = ".xse";
        public const string c_Versie = "1.00";

        private readonly ILanraVan _lanraVan = DependencyConfiguration.IoC.Resolve<ILanraVan>();
        private readonly ILogger<BSelectieBestanden> _logger = DependencyConfiguration.IoC.ResolveLogger<BSelectieBestanden>();

        private string m_Pad;
		private IList<string> m_Lijst;

		public IList<string> _Lijst { get { return m_Lijst; } }
		public static string _Geen { get { return ProjectResources.BRB0123; } }

        public BSelectieBestanden()
        {
            m_Pad = _lanraVan.GetLocation(ApplicationLocation.Werkbestanden) ?? string.Empty;

            if (string.IsNullOrEmpty(m_Pad))
            {
                // Fallback path als WerkmapSchermuitvoer leeg is
                m_Pad = DependencyConfiguration.IoC.Resolve<IFileUtilities>().TempPath;
            }

            Verversen();
        }

        public void Verversen()
        {
            try
            {                
                // If the folder is missing, the configured location is read again; if it is still
                // missing the method returns and _Lijst keeps its previous value, which is null if
                // no listing has succeeded yet.
                if (!System.IO.Directory.Exists(m_Pad))
                {
                    m_Pad = _lanraVan.GetLocation(ApplicationLocation.Werkbestanden);
                    if (string.IsNullOrEmpty(m_Pad))
                    {
                        m_Pad = string.Empty;
                    }
                }

                if (!System.IO.Directory.Exists(m_Pad))
                {
                    return;
                }

                var diWrk = new System.IO.DirectoryInfo(m_Pad);

                _logger.LogTrace("[m_Pad]=[{pad}], [Zoekpad diWrk.FullName]=[{diWrk}], [Zoekpad diWrk.Exists]=[{exists}]",
                    m_Pad, diWrk.FullName, diWrk.Exists);
                
                // Each refresh replaces the old list with a new one holding file names without
                // their folder.
                m_Lijst = new List<string>();
                foreach (System.IO.FileInfo fiWrk in diWrk.GetFiles("*" + c_Extensie))
                {
                    m_Lijst.Add(fiWrk.Name);
                    _logger.LogTrace("[Toevoegen aan lijst]=[{name}]", fiWrk.Name);
                }
            }
            catch (Exception e)
            {
                // Errors are only logged; a failure while reading files can leave the new list
                // partly filled.
                _logger.LogExceptionWithMessage(e);
            }
        }
    }
}
