/*
 * Tracks budget databases registered for the open project; when a registered one is saved, the
 * project window is refreshed, or, if no window exists, every registration is dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Modulen.Project
{
    internal class ProjectUpToDate : IProjectUpToDate
    {
        private readonly List<IBegrotingDb> _begrotingDbs = new List<IBegrotingDb>();

        public void BegrotingIsOpgeslagen(IBegrotingDb begrotingDb)
        {
            // Saves of databases that were never registered are ignored.
            if (!_begrotingDbs.Contains(begrotingDb))
            {
                return;
            }

            var projectChild = IoC.Resolve<ITradClient>().ProjectVenster;
            // A missing project window is treated as a closed project.
            if (projectChild is null)
            {
                ProjectIsGesloten();
            }
            else
            {
                projectChild.Verversen();
            }
        }

        private void ProjectIsGesloten()
        {
            _begrotingDbs.Clear();
        }

        public void RegistreerProjectBegroting(IBegrotingDb begrotingDb)
        {
            // Duplicates are allowed; only membership matters to the Contains check.
            _begrotingDbs.Add(begrotingDb);
        }
    }
}
