using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Business.Interfaces;
using TalviNix.Business.Licentie;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Beheer;
using TalviNix.UI.Begroting;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Brink;
using TalviNix.UI.Licentie;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Modulen.Meten;
using TalviNix.UI.Modulen.Project;
using TalviNix.UI.MsixUpdate;
using TalviNix.UI.Programma.Info;
using TalviNix.UI.Programma.Services;
using TalviNix.Verbindingen.Verbindingstatus;
using Ixtavo.ErpIntegration.Interfaces;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Programma
{
    public partial class TradClient
    {
        #region Services

        private readonly ILogger<TradClient> _logger = IoC.ResolveLogger<TradClient>();
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
        private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
        private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();
        private readonly IBStatics _statics = IoC.Resolve<IBStatics>();
        private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();
        private readonly IOpenBestandService _openBestandService = IoC.Resolve<IOpenBestandService>();
        private readonly IAchtermenuService _achtermenuService = IoC.Resolve<IAchtermenuService>();
        private readonly IWordIntegratieService _wordIntegratieService = IoC.Resolve<IWordIntegratieService>();
        private readonly IBToolbarManagerBeheer _toolbarManagerBeheer = IoC.Resolve<IBToolbarManagerBeheer>();
        private readonly ITradBasisDb _tradBasis = IoC.Resolve<ITradBasisDb>();
        private readonly ITradConfiguratie _tradConfiguratie = IoC.Resolve<ITradConfiguratie>();
        private readonly IBrinkSwbBeheer _brinkSwbBeheer = IoC.Resolve<IBrinkSwbBeheer>();
        private readonly IBrinkSwbProvider _brinkSwbProvider = IoC.Resolve<IBrinkSwbProvider>();
        private readonly ILicenseProvider _licenseProvider = IoC.Resolve<ILicenseProvider>();
        private readonly ILicentieActivatie _licentieActivatie = IoC.Resolve<ILicentieActivatie>();
        private readonly ICrmService _crmService = IoC.Resolve<ICrmService>();
        private readonly IFocusControle _focusControle = IoC.Resolve<IFocusControle>();
        private readonly IActieveBegrotingContext _actieveBegrotingContext = IoC.Resolve<IActieveBegrotingContext>();
        private readonly IOptieNiveauWisseling _optieNiveauWisseling = IoC.Resolve<IOptieNiveauWisseling>();
        private readonly IAsyncHelper _asyncHelper = IoC.Resolve<IAsyncHelper>();
        private readonly IFeatureFlagProvider _featureFlagProvider = IoC.Resolve<IFeatureFlagProvider>();
        private readonly IVerbindingsManager _verbindingsManager = IoC.Resolve<IVerbindingsManager>();
        private readonly IIxtavoScaling _scaling = IoC.Resolve<IIxtavoScaling>();
        private readonly IDigitInstellingen _digitInstellingen = IoC.Resolve<IDigitInstellingen>();
        private readonly IBTradBijzonderheden _bijzonderheden = IoC.Resolve<IBTradBijzonderheden>();
        private readonly IInfoPresenter _infoPresenter = IoC.Resolve<IInfoPresenter>();
        private readonly IMsixUpdateProcessController _msixUpdateProcessController = IoC.Resolve<IMsixUpdateProcessController>();
        private readonly IErpVendorConnectionService _erpVendorConnectionService = IoC.Resolve<IErpVendorConnectionService>();

        #endregion Services

        #region Fields

        /// <summary>
        /// Bij de start en na het aanpassen van het lint worden de historielijst en de panelen van
        /// het achtermenu (opnieuw) gevuld; dat gebeurt bij de eerstvolgende opening van het
        /// achtermenu of klik.
        /// </summary>
        private bool m_HerstelMruLijstEnContainerTools = true;

        /// <summary>
        /// Bezig met het openen van het importmenu, zodat het sluiten van het achtermenu dat niet
        /// nog eens doet.
        /// </summary>
        private bool m_Bezig;

        /// <summary>
        /// 1 zolang een regel automatisch toegevoegd wordt.
        /// </summary>
        private int _Status;

        private BucLogboek m_Logboek;
        private BucNieuws _bucNieuws;

        /// <summary>
        /// De panelen die het lint toont bij "Regel types" (per soort venster) en "Kies opmaak".
        /// </summary>
        private readonly BTucRegeltypes m_ucRegeltypes = new BTucRegeltypes(false);
        private readonly BTucStaartRegeltypes m_ucStaartRegeltypes = new BTucStaartRegeltypes(false);
        private readonly BTucMetenRegeltypes m_ucMetenRegeltypes = new BTucMetenRegeltypes(false);
        private readonly BucKiesOpmaak m_ucKiesOpmaak = new BucKiesOpmaak();
        private readonly Modulen.Offertespiegel.BTucSpiegelRegeltypes m_ucSpiegelRegeltypes = new Modulen.Offertespiegel.BTucSpiegelRegeltypes(false);

        /// <summary>
        /// Maakt de regels met de verbindingen in het account-menu.
        /// </summary>
        private readonly BVerbindingsUiToolManager m_VerbindingsUiToolManager = new BVerbindingsUiToolManager();

        /// <summary>
        /// De eigen waarden A tot en met E die de dialoog van het achtermenu wijzigt.
        /// </summary>
        private readonly BEigenWaarden _waarden = IoC.Resolve<BEigenWaarden>();

        private BUpdateBeschikbaarDlg m_MonitorUpdateNapBeschikbaar;
        private BKlantgegevensDlg m_FactuurEnKlantgegevens;
        private BOpbouwIdleTest m_OpbouwIdleTest;
        private BVerzamelWizardEenmalig m_VerzamelWizardEenmalig;

        /// <summary>
        /// De voortgangsbalk van het lint (toont het volgende geladen tabblad).
        /// </summary>
        private readonly BVoortgangbalk m_Voortgangbalk;

        /// <summary>
        /// Laat de geregistreerde begroting los als het laatste tabblad sluit.
        /// </summary>
        private readonly GridRegelOpbouwService _gridRegelOpbouwService;

        /// <summary>
        /// Het venster dat toont of er een nieuwe versie is; bij het eerste gebruik gemaakt.
        /// </summary>
        private BUpdateBeschikbaarDlg MonitorUpdateNapBeschikbaar => m_MonitorUpdateNapBeschikbaar ??= new BUpdateBeschikbaarDlg();

        /// <summary>
        /// Het venster met de factuur- en klantgegevens; na het sluiten wordt een nieuw gemaakt.
        /// </summary>
        private BKlantgegevensDlg FactuurEnKlantgegevens =>
            m_FactuurEnKlantgegevens is { IsDisposed: false } venster ? venster : m_FactuurEnKlantgegevens = new BKlantgegevensDlg();

        /// <summary>
        /// Het venster dat toont of de opbouw stil staat; na het sluiten wordt een nieuw gemaakt.
        /// </summary>
        private BOpbouwIdleTest OpbouwIdleTest =>
            m_OpbouwIdleTest is { IsDisposed: false } venster ? venster : m_OpbouwIdleTest = new BOpbouwIdleTest();

        /// <summary>
        /// Het venster met de taaktypes die de achtergrond plant; na het sluiten wordt een nieuw gemaakt.
        /// </summary>
        private BVerzamelWizardEenmalig VerzamelWizardEenmalig =>
            m_VerzamelWizardEenmalig is { IsDisposed: false } venster ? venster : m_VerzamelWizardEenmalig = new BVerzamelWizardEenmalig();

        /// <summary>
        /// Naam en versie van het programma zoals de versievensters ze tonen.
        /// </summary>
        private string DisplayVersion => _applicatie.Naam + " " + _applicatie.ProgrammaAssemblyVersie;

        #endregion Fields

        /// <summary>
        /// Het hoofdvenster: lint, achtermenu, MDI-tabbladen, dockpanelen en statusbalk. De
        /// werkbalken zelf worden bij het opstarten opgebouwd door de toolbarbeheerder.
        /// </summary>
        public TradClient()
        {
            InitializeComponent();
            m_Voortgangbalk = new BVoortgangbalk(this);
            _gridRegelOpbouwService = new GridRegelOpbouwService(this);
            Font = IxtavoDefaultFont;
            Icon = Icon.FromHandle(Properties.Resources.Calculeren_voor_Bouw_en_Installatie_64x64.GetHicon());

            MaakStatusbarAfbeeldingen();
            InitStatusBarInfo();
            MaakStatusBar();
            InitFunctieVzl();

            _lanraVan.ValueChanged += ConfigurationOnValueChanged;

            ToonApplicatieTitel(false);
        }

        #region Properties

        public override UltraToolbarsManager ToolbarsManager => TradToolBarsManager;

        public override UltraDockManager DockManager => ClientDockManager;

        public override string DockFileIdentifier => nameof(TradClient);

        public override string ToolbarsFileIdentifier => nameof(TradClient);

        /// <summary>
        /// De programmamodellen: de tabellen van het programma waarvan BAssembly een voorbeeldtabel
        /// maakt, onder hun tabelnaam of, zonder naam, hun soort.
        /// </summary>
        public IList<BModelInfo> ModellenLijst => m_ModellenLijst ??= new IROTabel[]
            {
                BBegrotingTabel.VoorbeeldTabel(), BMiddelen.VoorbeeldTabel(), BBgrBladTabel.VoorbeeldTabel(),
                Begroting.Dialogs.BUurlonenTabel.VoorbeeldTabel(), BProjectBegrotingTabel.VoorbeeldTabel(),
                BOfferteOverzichtTabel.VoorbeeldTabel(), BOfferteSpiegelTabel.VoorbeeldTabel(), BValutaTabel.VoorbeeldTabel(),
            }.Select(t => new BModelInfo(t.TabelNaam(), t.TabelSoort(), t.TabelNaam() is { Length: > 0 } naam ? naam : t.TabelSoort())).ToList();

        private IList<BModelInfo> m_ModellenLijst;

        #endregion Properties

        #region Statusbalk

        /// <summary>
        /// De afbeeldingen van de statusbalk, in de volgorde waarin de vensters ze aanzetten:
        /// gewijzigd, langtekst, hyperlink, meetstaat, factor, uurloon.
        /// </summary>
        private void MaakStatusbarAfbeeldingen()
        {
            foreach (var letter in new[] { "*", "L", "H", "M", "F", "U" })
            {
                var bitmap = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(bitmap))
                using (var font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
                {
                    g.Clear(Color.Transparent);
                    TextRenderer.DrawText(g, letter, font, new Rectangle(0, 0, 16, 16), Color.DarkBlue, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                il_StatusBar.Images.Add(bitmap);
            }
        }

        /// <summary>
        /// De panelen van de statusbalk, één per EStatusbarItem (0 tot en met 20): de afbeeldingen
        /// zijn vast, de tekstpanelen kan de gebruiker via het menu van de statusbalk aan- en
        /// uitzetten.
        /// </summary>
        private void InitStatusBarInfo()
        {
            m_StatusBarInfo.Clear();
            m_StatusBarInfo.Add(new TradStatusBarInfo(string.Empty, EStatusbarItem.ImgBewaren, true, ProjectResources.TRBestand_is_gewijzigd, 30, 0));
            m_StatusBarInfo.Add(new TradStatusBarInfo(string.Empty, EStatusbarItem.ImgLangtekst, true, ProjectResources.TRLangtekst_aanwezig, 30, 1));
            m_StatusBarInfo.Add(new TradStatusBarInfo(string.Empty, EStatusbarItem.ImgFactor, true, ProjectResources.TROpslag_aanwezig, 30, 4));
            m_StatusBarInfo.Add(new TradStatusBarInfo(string.Empty, EStatusbarItem.ImgUurloon, true, ProjectResources.TRNiet_standaard_uurloon_gebruikt, 30, 5));
            m_StatusBarInfo.Add(new TradStatusBarInfo(string.Empty, EStatusbarItem.ImgHyperlink, true, ProjectResources.TRKoppeling_aanwezig, 30, 2));
            m_StatusBarInfo.Add(new TradStatusBarInfo(string.Empty, EStatusbarItem.ImgMeetstaat, true, ProjectResources.TRMeetstaat_aanwezig, 30, 3));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Gebruikersnaam", EStatusbarItem.Gebruikersnaam, true, ProjectResources.TRGebruikersnaam, 80, 120, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Database", EStatusbarItem.Database, true, ProjectResources.TRDatabase_type, 80, 120, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Valuta", EStatusbarItem.Valuta, true, ProjectResources.TRValuta, 40, 60, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Uurloon", EStatusbarItem.UurloonBedrag, true, ProjectResources.TRStandaard_uurloon, 60, 90, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Totaal oud", EStatusbarItem.TotaalOud, true, ProjectResources.TRVorig_totaal, 90, 130, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Totaal actueel", EStatusbarItem.TotaalActueel, true, ProjectResources.TRActueel_totaal, 90, 130, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Subtotaal", EStatusbarItem.SubTotaal, true, ProjectResources.TRSubtotaal, 90, 130, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Uren", EStatusbarItem.Uren, true, ProjectResources.TRAantal_uren, 60, 90, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Middelenbestand", EStatusbarItem.Middelenbestand, true, ProjectResources.TRMiddelen, 80, 160, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Functietoetsen", EStatusbarItem.Functietoetsen, true, string.Empty, 80, 160, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Aantal regels", EStatusbarItem.RijInfo, true, ProjectResources.TRRegels_tellen, 60, 90, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Kolomnaam", EStatusbarItem.Veldnaam, true, ProjectResources.TRKolomnaam, 300, 300, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Positie", EStatusbarItem.Positie, true, ProjectResources.TRPositie_cursor_in_tekstveld, 60, 90, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Opmaaknaam", EStatusbarItem.OpmaakNaam, true, ProjectResources.TROpmaaknaam, 80, 160, true));
            m_StatusBarInfo.Add(new TradStatusBarInfo("Statusbalk Algemene meldingen", EStatusbarItem.AlgemeneMeldingen, true, ProjectResources.TRAlgemene_meldingen, 200, 400, false));
        }

        #endregion Statusbalk
    }
}
