using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Beheer;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Project;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Programma
{
    public partial class TradClient
    {
        #region Openen

        /// <summary>
        /// Opent de begrotingen die op de opdrachtregel meegegeven zijn; true als er een geopend is.
        /// </summary>
        private bool VerwerkCommandLineArgs(string[] args)
        {
            bool geopend = false;
            if (args == null)
            {
                return false;
            }

            // A switch ("/x") is no existing file; an absolute path here starts with "/" too.
            foreach (var arg in args.Where(a => !string.IsNullOrWhiteSpace(a) && !a.StartsWith("-")))
            {
                if (!File.Exists(arg))
                {
                    continue;
                }

                // A name relative to the folder the program was started in ("Nieuw1.xtb") is made
                // whole: the file lock cache looks up files by their folder only.
                var (succes, isGeopend) = _openBestandService.OpenTradBegroting(Path.GetFullPath(arg), false);
                geopend |= succes && isGeopend;
            }

            return geopend;
        }

        /// <summary>
        /// Na het openen vanuit het bestandenbeheer: is er in de lijst gezocht, dan wordt de
        /// zoekterm in de geopende begroting opgezocht.
        /// </summary>
        public void HandleOpenenEventArgs(IBegrotingDb begrotingDb, OpenenEventArgs e)
        {
            if (begrotingDb == null || string.IsNullOrEmpty(e?.Zoekterm))
            {
                return;
            }

            ZoekBegrChild(begrotingDb)?.ZoekElementOmschrijving(e.Zoekterm);
        }

        /// <summary>
        /// Een nieuwe begroting op basis van de standaardbasisbegroting (of de gegeven basis), die
        /// als nieuw bestand geopend wordt.
        /// </summary>
        private void MaakNieuweBegroting(IBegroting basisBgr)
        {
            IBegrotingDb bgrNieuw = _tradBasis.MaakNieuweBegroting(basisBgr, true);
            if (bgrNieuw == null)
            {
                return;
            }

            if (bgrNieuw._Verouderd)
            {
                ToonMelding(ProjectResources.TRVerouderdeBasisBgr, EMessageBoxIcon.Warning);
                return;
            }

            bgrNieuw.Inlezen(false);
            bgrNieuw.Sluiten();
            BGridChild.EBestandMode openMode = BGridChild.EBestandMode.Normaal | BGridChild.EBestandMode.Nieuw;
            _openBestandService.OpenTradBegroting(ref bgrNieuw, openMode, laatZien: true);
        }

        /// <summary>
        /// Toont een begroting die in het geheugen gemaakt is (kopie, selectie, middelen) als
        /// nieuwe, nog niet opgeslagen begroting.
        /// </summary>
        public void MaakNieuweBegrotingOpBasisVan(IBegroting begroting)
        {
            if (begroting == null)
            {
                return;
            }

            _openBestandService.OpenAlsNieuweTradBegroting(begroting);
        }

        /// <summary>
        /// De dialoog van de mappen op de server, geopend op de laatst gebruikte begrotingenmap.
        /// </summary>
        public BServerMapBgrDlgMetIcon GeefServerMapDlg(string inpnaam)
        {
            var startmap = GeefStartPad("BgrPad", _lanraVan.GetLocation(ApplicationLocation.Begrotingen) ?? string.Empty);
            var iconen = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            iconen.Images.Add(Properties.Resources.Map_terugzetten_16x16);
            iconen.Images.Add(Properties.Resources.Map_dicht_16x16);
            iconen.Images.Add(Properties.Resources.Nieuw_bestand_16x16);
            iconen.Images.Add(Properties.Resources.Map_dicht_16x16);
            iconen.Images.Add(Properties.Resources.Nieuw_bestand_16x16);
            var serverMap = IoC.Resolve<IServerMap>();
            return new BServerMapBgrDlgMetIcon(startmap, true, serverMap.GeefBegrotingen, inpnaam, iconen, EMapContext.Begroting);
        }

        #endregion Openen

        #region Projecten

        /// <summary>
        /// Toont een project in zijn venster; een project dat al open is wordt actief gemaakt.
        /// </summary>
        public void ToonProject(IProjectDb projectDb)
        {
            var geopend = MdiChildren.OfType<BTradProjectChild>().FirstOrDefault(child => child.HeeftProjectDb(projectDb));
            if (geopend != null)
            {
                geopend.Activate();
                return;
            }

            var child = new BTradProjectChild(projectDb, m_WeergaveBestanden?._BucProjecten, ControleerProjectCode)
            {
                MdiParent = this,
            };
            ProjectVenster = child;
            child.Show();
        }

        /// <summary>
        /// Een nieuw project in de map: de gebruiker geeft code en omschrijving.
        /// </summary>
        public void MaakNieuwProject(string map, bool toonVenster)
        {
            using var dlg = new BTucBeheerProjecten.BHernoemCodeOmschrijvingDlg(0, string.Empty, string.Empty, ProjectResources.TRProject, ControleerProjectCode);
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            var serverMap = IoC.Resolve<IServerMap>();
            var project = new BProject(0, dlg._Code, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), string.Empty)
            {
                _Oms = dlg._Oms,
                _MapId = serverMap.GeefMapId(map),
            };
            var projectDb = IoC.Resolve<IProjectFactory>().MaakProject(project);
            VerversBeheer(EBeheerVerversen.Bestand, map);
            if (toonVenster && projectDb != null)
            {
                ToonProject(projectDb);
            }
        }

        /// <summary>
        /// Opent een project uit het projectenbeheer.
        /// </summary>
        private void OpenProject()
        {
            ToonBackStageView(EBackStageTab.Beheer, false);
            var projecten = TradToolBarsManager.Tools["Beheer Projecten"] as PopupControlContainerTool;
            if (projecten != null && projecten.SharedProps.Visible)
            {
                TradToolBarsManager.Ribbon.ApplicationMenu2010.DropDown(projecten);
            }
        }

        /// <summary>
        /// Is de projectcode al in gebruik door een ander project?
        /// </summary>
        public bool ControleerProjectCode(string code, int id)
        {
            var map = _lanraVan.GetLocation(ApplicationLocation.Projecten);
            var bestaand = IoC.Resolve<IProjectFactory>().LeesProject(map, code);
            return bestaand != null && bestaand._Project._Id != id;
        }

        #endregion Projecten

        #region Beheer

        /// <summary>
        /// Ververst het bestandenbeheer (en bij het logboek het logboek) na een wijziging van
        /// bestanden op een locatie.
        /// </summary>
        public void VerversBeheer(EBeheerVerversen teVerversen, string arg)
        {
            if (teVerversen == EBeheerVerversen.logboek)
            {
                m_Logboek?.Verversen(teVerversen);
                return;
            }

            m_WeergaveBestanden?.Verversen(teVerversen, arg);
        }

        /// <summary>
        /// Een locatie-instelling is gewijzigd: de lijst toont voortaan de nieuwe map.
        /// </summary>
        private static void ControleerDirectory(BucBeheerBestanden lijst, string directory)
        {
            if (lijst == null || string.IsNullOrEmpty(directory)
                || string.Equals(lijst._Directory, directory, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            lijst._Directory = directory;
            lijst.Verversen(true, true);
        }

        /// <summary>
        /// Geeft de bestandsvergrendelingen van alle geopende begrotingen vrij.
        /// </summary>
        private void FileLocksVrijgeven()
        {
            foreach (var child in MdiChildren.OfType<BTradRefChild>())
            {
                var begrotingDb = child._BegrotingUi?._BegrotingDb;
                if (begrotingDb == null)
                {
                    continue;
                }

                try
                {
                    _asyncHelper.RunSync(begrotingDb.Vrijgeven);
                }
                catch (IOException ex)
                {
                    _logger.LogExceptionWithMessage(ex);
                }
            }
        }

        #endregion Beheer

        #region Lint

        /// <summary>
        /// Een tabblad dat de gebruiker zelf aan het lint toevoegde; de tabbladen van het programma
        /// hebben een sleutel die met RibbonTab begint.
        /// </summary>
        private static bool IsGebruikerRibbonTab(string key)
        {
            return !key.StartsWith("RibbonTab", StringComparison.OrdinalIgnoreCase);
        }

        private void ToonBackStageView(EBackStageTab index)
        {
            ToonBackStageView(index, false);
        }

        public override void ChildTitelGewijzigd()
        {
            ToonApplicatieTitel(false);
        }

        #endregion Lint

        #region Help en pagina

        private void CmBstPaginainstellingClick(object sender)
        {
            try
            {
                BChild.DoePaginaInstelling(this);
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(sender, exc);
            }
        }

        private void CmHlpHelpClick(object sender)
        {
            try
            {
                var helpProvider = IoC.Resolve<IHelpProviderWrapper>().HelpProvider;
                Help.ShowHelp(this, helpProvider.HelpNamespace);
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(sender, exc);
            }
        }

        private void CmHlpEmailonsClick()
        {
            try
            {
                new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = "mailto:helpdesk@vendor.example?subject=" + Uri.EscapeDataString(_applicatie.Naam + " " + _applicatie.ProgrammaAssemblyVersie),
                        UseShellExecute = true,
                    },
                }.Start();
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMenuExceptionMelding(this, exc);
            }
        }

        /// <summary>
        /// Het onderwerp in het helpbestand bij een venster of besturingselement: het trefwoord
        /// "id" gevolgd door de sleutel; zonder helpbestand is er geen onderwerp.
        /// </summary>
        public string HelpGeefKey(string key)
        {
            var helpProvider = IoC.Resolve<IHelpProviderWrapper>().HelpProvider;
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(helpProvider.HelpNamespace) || !File.Exists(helpProvider.HelpNamespace))
            {
                return null;
            }

            return "id" + key;
        }

        #endregion Help en pagina
    }
}
