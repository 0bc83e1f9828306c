using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Project;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Basis van het hoofdvenster: houdt de geopende MDI-vensters bij, toont meldingen en beheert de
    /// gegevens die de vensters van de client opvragen (startpaden, historie, digitizer).
    /// </summary>
    public class BClient : BForm, IMeldingVenster
    {
        #region Enums

        /// <summary>
        /// Wat er in het bestandenbeheer ververst moet worden.
        /// </summary>
        public enum EBeheerVerversen
        {
            /// <summary>Lijsten en mappenboom.</summary>
            Alles,
            /// <summary>De bestanden van een map.</summary>
            Bestand,
            /// <summary>De status (geopend, vergrendeld) van de bestanden van een map.</summary>
            Status,
            /// <summary>Een locatie en alles daaronder.</summary>
            Locatie,
            /// <summary>Het logboek.</summary>
            logboek,
        }

        /// <summary>
        /// De programmakleuren waarmee vensters hun soort tonen.
        /// </summary>
        public enum EProgKleur
        {
            Hoofd,
            Secundair,
            Anders1,
        }

        #endregion Enums

        #region Fields

        private const string c_SqlSleutelAchtervoegsel = "MSSQL";
        private const string c_HistorieKeyPrefix = "Item";

        /// <summary>
        /// De actieve vensters per soort; bij elke wisseling van het actieve MDI-venster gezet.
        /// </summary>
        protected BTradRefChild m_ActiefTradRefChild;
        protected BTradBegrChild m_ActiefTradBegrChild;
        protected BTradProjectChild m_ActiefTradProjectChild;
        protected BKopVoetChild m_ActiefKopVoetChild;
        protected BCodeBeheerChild m_ActiefCodelijstChild;

        protected BDigitizerForm m_DigitizerForm;
        protected BucStatusbar m_BucStatusBar;
        protected List<BStatusBarInfo> m_StatusBarInfo = new List<BStatusBarInfo>();
        protected List<BFunctieAutorisatie> m_FunctieVzl;

        private readonly IBucStatusbar _statusbar = IoC.Resolve<IBucStatusbar>();
        private readonly IApplicatie _clientApplicatie = IoC.Resolve<IApplicatie>();

        #endregion Fields

        #region Properties

        /// <summary>
        /// Het hoofdvenster van het programma: het venster zelf, niet de proxy van ITradClient.
        /// </summary>
        public static BClient _Instance { get; private set; }

        /// <summary>
        /// Staat het periodiek verversen van het bestandenbeheer aan; uit zolang een bestand
        /// opgeslagen, geopend of gekopieerd wordt.
        /// </summary>
        public static bool s_PeriodiekVerversen_IsAan { get; set; } = true;

        /// <summary>
        /// De werkbalken en het lint van het hoofdvenster.
        /// </summary>
        public virtual UltraToolbarsManager ToolbarsManager => null;

        /// <summary>
        /// De dockmanager van het hoofdvenster.
        /// </summary>
        public virtual UltraDockManager DockManager => null;

        public BTradRefChild _ActiefTradRefChild => m_ActiefTradRefChild;

        /// <summary>
        /// Het actieve venster met een grid (begroting, referentie, project, kopvoet, codelijst).
        /// </summary>
        public BGridChild ActiefGridChild => ActiveMdiChild as BGridChild;

        public BDigitizerForm _DigitizerForm => m_DigitizerForm;

        /// <summary>
        /// Het geopende projectvenster; een project wordt in één venster getoond.
        /// </summary>
        public BTradProjectChild ProjectVenster { get; set; }

        /// <summary>
        /// Gaat de focus na een keuze in een lintpaneel terug naar het lint.
        /// </summary>
        public bool FocusNaarRibbon { get; set; }

        /// <summary>
        /// Het venster dat meldingen van de bedrijfslaag toont.
        /// </summary>
        public IMeldingVenster MeldingenWrapper => this;

        public Form Form => this;

        /// <summary>
        /// De aanmelding van de gebruiker; alle exemplaren delen dezelfde tokens.
        /// </summary>
        public Identity.IdentityClient IdentityClient { get; } = new Identity.IdentityClient();

        #endregion Properties

        public BClient()
        {
            _Instance = this;
            m_FunctieVzl = new List<BFunctieAutorisatie>();
        }

        #region Meldingen

        public void ToonMelding(string melding)
        {
            ToonMelding(melding, EMessageBoxIcon.Information);
        }

        public void ToonMelding(string melding, EMessageBoxIcon icoon)
        {
            var messageBoxIcon = icoon switch
            {
                EMessageBoxIcon.Error => MessageBoxIcon.Error,
                EMessageBoxIcon.Warning => MessageBoxIcon.Warning,
                EMessageBoxIcon.Question => MessageBoxIcon.Question,
                EMessageBoxIcon.None => MessageBoxIcon.None,
                _ => MessageBoxIcon.Information,
            };
            MessageBox.Show(this, melding, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, messageBoxIcon);
        }

        /// <summary>
        /// Een melding met het niveau van een logregel: fouten als fout, waarschuwingen als
        /// waarschuwing, de rest als informatie.
        /// </summary>
        public void ToonMelding(string melding, TraceLevel niveau)
        {
            var icoon = niveau switch
            {
                TraceLevel.Error => EMessageBoxIcon.Error,
                TraceLevel.Warning => EMessageBoxIcon.Warning,
                _ => EMessageBoxIcon.Information,
            };
            ToonMelding(melding, icoon);
        }

        /// <summary>
        /// Toont de fout van een menukeuze; de afzender (een tool, een besturingselement of de naam
        /// van de actie) geeft de titel.
        /// </summary>
        public void ToonMenuExceptionMelding(object sender, Exception ex)
        {
            string actie = sender switch
            {
                ToolBase tool => tool.CaptionResolved,
                ToolStripItem item => item.Text,
                Control control => control.Text,
                string tekst => tekst,
                _ => string.Empty,
            };
            ToonExceptionMelding(string.IsNullOrEmpty(actie) ? ex.Message : actie.Replace("&", string.Empty), ex);
        }

        public virtual void ToonExceptionMelding(string melding, Exception ex)
        {
            MessageBox.Show(this, melding + Environment.NewLine + Environment.NewLine + ex.Message, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public virtual int ToonOptie(string titel, IList<string> opties)
        {
            return -1;
        }

        #endregion Meldingen

        #region Menu

        public virtual void SetMenuStatus(IList<string> items, bool status)
        {
        }

        public virtual void ZetAlleRibbonItemsAan()
        {
        }

        public virtual void ZetAlleRibbonItemsUit()
        {
        }

        public virtual void MaakStatusBar()
        {
        }

        public virtual void InitFunctieVzl()
        {
        }

        public virtual ListTool GeefMruLijst()
        {
            return null;
        }

        public virtual bool MaakHistorieToolItem(ListTool mruListTool, string volledigeNaam, int index)
        {
            return false;
        }

        /// <summary>
        /// De sleutel waaronder een plaats in de historielijst bewaard wordt: Item0, Item1, ...
        /// </summary>
        protected static string MaakHistorieKey(int index)
        {
            return c_HistorieKeyPrefix + index.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Een historie-item is een soortletter (B: begroting, anders referentie) gevolgd door een
        /// pad. Bestanden moeten nog bestaan; met SQL Server staat het pad op de server en wordt het
        /// niet op schijf gecontroleerd.
        /// </summary>
        protected static bool ValideHistorie(string histItem)
        {
            if (string.IsNullOrEmpty(histItem) || histItem.Length <= 2)
            {
                return false;
            }

            if (ConfiguratieHelper.IsSqlServerDatabase)
            {
                return true;
            }

            try
            {
                return File.Exists(histItem.Substring(1));
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        #endregion Menu

        #region MDI-vensters

        /// <summary>
        /// Zoekt het venster van een document en maakt het actief. Een venster dat het document
        /// kent, toont zelf de plaats uit de context.
        /// </summary>
        public virtual bool ZoekContext(BContext context)
        {
            foreach (var child in MdiChildren.OfType<BChild>())
            {
                if (child.ZoekContext(context))
                {
                    if (child.WindowState == FormWindowState.Minimized)
                    {
                        child.WindowState = FormWindowState.Normal;
                    }
                    child.Activate();
                    return true;
                }
            }

            return false;
        }

        private static bool IsZelfdeBegroting(BTradRefChild child, IBegrotingDb begrotingDb)
        {
            var childDb = child._BegrotingUi?._BegrotingDb;
            if (childDb == null || begrotingDb == null)
            {
                return false;
            }

            return ReferenceEquals(childDb, begrotingDb) || childDb.HeeftLocatie(begrotingDb.GeefLocatie());
        }

        /// <summary>
        /// Het venster waarin de begroting geopend is, of null.
        /// </summary>
        public BTradRefChild ZoekBegrChild(IBegrotingDb begrotingDb)
        {
            return MdiChildren.OfType<BTradRefChild>().FirstOrDefault(child => IsZelfdeBegroting(child, begrotingDb));
        }

        public bool HeeftBegrChild(IBegrotingDb begrotingDb)
        {
            return ZoekBegrChild(begrotingDb) != null;
        }

        /// <summary>
        /// Maakt het venster van een al geopende begroting actief; false als de begroting nog niet
        /// geopend is.
        /// </summary>
        public bool BringBegrToFront(IBegrotingDb begrotingDb)
        {
            var child = ZoekBegrChild(begrotingDb);
            if (child == null)
            {
                return false;
            }

            if (child.WindowState == FormWindowState.Minimized)
            {
                child.WindowState = FormWindowState.Normal;
            }
            child.Activate();
            return true;
        }

        /// <summary>
        /// Is de begroting op deze locatie geopend in een ander venster dan dat van de vrager?
        /// </summary>
        public bool IsReferentieGeopend(string locatie, Form caller = null)
        {
            return MdiChildren.OfType<BTradRefChild>()
                .Any(child => child != caller && child._BegrotingUi?._BegrotingDb != null && child._BegrotingUi._BegrotingDb.HeeftLocatie(locatie));
        }

        public bool HeeftProjChild(IProjectDb projectDb)
        {
            return MdiChildren.OfType<BTradProjectChild>().Any(child => child.HeeftProjectDb(projectDb));
        }

        /// <summary>
        /// Het venster van het document met deze identiteit (het volledige pad), actief gemaakt;
        /// null als het document niet geopend is.
        /// </summary>
        public BForm ZoekDocumentVenster(string pad)
        {
            var venster = MdiChildren.OfType<BForm>().FirstOrDefault(child => string.Equals(child._Ident, pad, StringComparison.OrdinalIgnoreCase));
            venster?.Activate();
            return venster;
        }

        /// <summary>
        /// De titel van een venster is veranderd: de titelbalk en de vensterlijst volgen.
        /// </summary>
        public virtual void ChildTitelGewijzigd()
        {
        }

        /// <summary>
        /// Ververst de logboeken van alle vensters.
        /// </summary>
        public void LogboekRefreshChildren(bool alles)
        {
            foreach (var child in MdiChildren.OfType<BTradRefChild>())
            {
                child.LogboekRefresh(alles);
            }

            foreach (var child in MdiChildren.OfType<BTradProjectChild>())
            {
                child.LogboekRefresh(alles);
            }
        }

        /// <summary>
        /// Sluit het programma zonder vragen, bijvoorbeeld als de licentie is verlopen.
        /// </summary>
        public void GeforceerdAfsluiten()
        {
            foreach (var child in MdiChildren.OfType<BTradRefChild>().ToList())
            {
                child.GeforceerdAfsluiten();
            }

            Close();
        }

        #endregion MDI-vensters

        #region Paden

        /// <summary>
        /// De map waarin een bestandsdialoog begint: de laatst gekozen map onder deze sleutel
        /// (met SQL Server een eigen sleutel), anders startmap.
        /// </summary>
        public string GeefStartPad(string dirkey, string startmap)
        {
            if (string.IsNullOrEmpty(dirkey))
            {
                return startmap;
            }

            var sleutel = ConfiguratieHelper.IsSqlServerDatabase ? dirkey + c_SqlSleutelAchtervoegsel : dirkey;
            var pad = _lanraVan.Paths.GetValue<string>(sleutel, null);
            if (string.IsNullOrEmpty(pad) || !Directory.Exists(pad))
            {
                return startmap;
            }

            return pad;
        }

        /// <summary>
        /// De map met werkbestanden.
        /// </summary>
        public string LeesWerkLocatie()
        {
            return _lanraVan.GetLocation(ApplicationLocation.Werkbestanden) ?? string.Empty;
        }

        /// <summary>
        /// De standaardwaarde van een mapinstelling zoals het programma die meelevert.
        /// </summary>
        public static string GeefLocalMachineKey(string naam)
        {
            return Standaardinstellingen.Lees().TryGetValue("Location." + naam, out var waarde) ? waarde.ToString() : string.Empty;
        }

        /// <summary>
        /// De standaardwaarde van een mapinstelling voor SQL Server.
        /// </summary>
        public static string GeefLocalMachineKeySql(string naam)
        {
            return Standaardinstellingen.Lees().TryGetValue("Sql.Location." + naam, out var waarde) ? waarde.ToString() : string.Empty;
        }

        #endregion Paden

        #region Demo

        /// <summary>
        /// In de demoversie is de functie niet beschikbaar: de gebruiker krijgt dat te zien en
        /// true komt terug.
        /// </summary>
        public bool IsHetEenDemoVersie(string functie)
        {
            if (!_clientApplicatie.Demo)
            {
                return false;
            }

            ToonMelding(functie + ": " + ProjectResources.TRDemoVersie, EMessageBoxIcon.Information);
            return true;
        }

        protected string GeefDemoVersieTekst()
        {
            return _clientApplicatie.Naam + " " + ProjectResources.TRDemoVersie;
        }

        #endregion Demo

        #region Digitizer

        public virtual void CmBldDigitizerClick(object sender)
        {
        }

        /// <summary>
        /// Wat de digitizer meldt: een meting (mode 1) gaat naar het actieve venster, een status
        /// (mode 2) naar de statusbalk.
        /// </summary>
        protected void DigitizerFunc(int mode, BGrafischObject sender, BDigiEventArgs arg, string status)
        {
            switch (mode)
            {
                case 1:
                    ActiefGridChild?.DigitVerwerkWaarde(sender, arg);
                    break;
                case 2:
                    _statusbar.StatusbarMsg(status);
                    break;
            }
        }

        /// <summary>
        /// Zet de focus op het andere scherm dan de digitizer: het hoofdvenster wordt actief en het
        /// raster van het actieve venster krijgt de focus, zodat de toetsen die de digitizer stuurt
        /// daar aankomen. Onwaar zonder venster met een raster.
        /// </summary>
        protected bool DigitizerFocus(object sender)
        {
            var grid = ActiefGridChild?._ActieveGrid;
            if (grid == null)
            {
                return false;
            }

            Activate();
            return grid.SelectNextControl(null, true, false, true, false);
        }

        protected void DigitizerForm_Closed(object sender, EventArgs e)
        {
            // Het tablet hoort bij het venster: de poort gaat dicht, bij het volgende venster weer open.
            BaseTerm._sSP?.Close();
            m_DigitizerForm = null;
        }

        #endregion Digitizer
    }
}
