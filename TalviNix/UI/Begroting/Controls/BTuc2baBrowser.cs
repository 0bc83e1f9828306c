/*
 * Hosts a WebView2 browser that shows the external article and time-standard pages, and turns what
 * those pages return into budget lines. ToonEersteScherm checks the login through
 * _ixtavo2BaAutorisatie, and either opens the link page or shows the article page. When a page
 * finishes loading, WebViewOnNavigationCompleted handles the login code or reads the JSON body of
 * the two interface paths. The result goes to VerwerkArtikelselectie or VerwerkTijdnormen, then to
 * a BackgroundWorker that builds lines in _ixtavoGegevensVerwerker. The completion handler writes
 * those lines and opens the next page. The option controls are loaded from the stored dialog
 * settings and written back whenever they change.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using TalviNix.BL;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using LanraVan;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using TalviNix.UI.ImportEnExport;
using TweeBA;
using Environment = System.Environment;

namespace TalviNix.UI.Begroting.Controls
{
    public partial class BTuc2baBrowser : BUserControl
    {
        #region Fields
        /// <summary>
        /// Every service below is resolved from the IoC container when the control is constructed,
        /// so the container must already be configured when this control is created.
        /// </summary>
        private readonly ITradeItem _tradeItem = DependencyConfiguration.IoC.Resolve<ITradeItem>();
        private readonly IIxtavo2baSelectionList _ixtavo2BaSelectionList = DependencyConfiguration.IoC.Resolve<IIxtavo2baSelectionList>();
        private readonly ICalculationTimeStandards _calculationTimeStandards = DependencyConfiguration.IoC.Resolve<ICalculationTimeStandards>();
        private readonly Configuratie.Interfaces.ILanraVan _lanraVan = DependencyConfiguration.IoC.Resolve<Configuratie.Interfaces.ILanraVan>();
        private readonly Interfaces.IApplicatie _applicatie = DependencyConfiguration.IoC.Resolve<Interfaces.IApplicatie>();
        private readonly ITradClient _client = DependencyConfiguration.IoC.Resolve<ITradClient>();
        private readonly ILogger<BTuc2baBrowser> _logger = DependencyConfiguration.IoC.ResolveLogger<BTuc2baBrowser>();
        private readonly I2BAAutorisatie _ixtavo2BaAutorisatie = DependencyConfiguration.IoC.Resolve<I2BAAutorisatie>();
        /// <summary>
        /// Manufacturer GLN and product code of the last article fetched in GeefArtikelgegevens;
        /// the parameterless ToonTijdnormen and the fallback branch of ToonArtikelen use them.
        /// </summary>
        private string m_ManufacturerGLN = string.Empty;
        private string m_ManufacturerTradeItemId = string.Empty;

        /// <summary>
        /// Product id of the last fetched article; when set, ToonArtikelen prefers it over the GLN
        /// and product code pair.
        /// </summary>
        private long? m_ProductId = null;
        /// <summary>
        /// Context set from outside through InstellenIxtavoContext; ToonArtikelen uses it once and
        /// then clears it.
        /// </summary>
        private Ixtavo2baContext _ixtavo2baContext;
        /// <summary>
        /// Tells the completion handler whether the processor should create a new line (true) or
        /// fill in the current one; set during DoWork.
        /// </summary>
        private bool m_NieuweRegel;
        /// <summary>
        /// Created on first use and reused for later runs.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker = null;

        /// <summary>
        /// Colours for the two page buttons; KleurButtons gives the active one the blue colour and
        /// white text, and the other one the colour captured at load.
        /// </summary>
        private Color m_ButtonBackgroundColor_Passief;
        private Color m_ButtonBackgroundColor_Actief;

        /// <summary>
        /// Collects the lines built on the worker thread until BackgroundWorker_RunWorkerCompleted
        /// writes them.
        /// </summary>
        private readonly IxtavoExterneGegevensVerwerker _ixtavoGegevensVerwerker = new IxtavoExterneGegevensVerwerker();
        #endregion

        #region Properties
        /// <summary>
        /// Reads the checkbox; used after a run to decide whether a single article moves straight
        /// on to the time standards.
        /// </summary>
        private bool AutomatischeTijdnormen
        {
            get
            {
                return m_uchkAutomatischeTijdnormen.Checked;
            }
        }

        /// <summary>
        /// When true, Background_Artikelen also stores the trade item id as CclCde.
        /// </summary>
        private bool CclCde
        {
            get
            {
                return m_uchkCclcde.Checked;
            }
        }

        /// <summary>
        /// Address of the current page in the web view; it is null before the first navigation,
        /// which ToonEersteScherm uses to tell that nothing has been loaded yet.
        /// </summary>
        private Uri NavigationUri
        {
            get
            {
                return WebViewer.WebView.Source;
            }
        }

        /// <summary>
        /// Base address that every relative path from _ixtavo2BaAutorisatie is appended to.
        /// </summary>
        private Uri UnifeedUrl
        {
            get => _lanraVan.Ixtavo2BA.UnifeedUrl.Value!;
        }
        #endregion

        #region Constructor
        public BTuc2baBrowser()
        {
            InitializeComponent();
        }
        #endregion

        #region Inherited: BUserControl
        private void BTuc2baBrowser_Load(object sender, EventArgs e)
        {
            // The navigation handlers are attached before the design-mode check, so they are
            // attached in the designer as well.
            WebViewer.WebView.NavigationStarting += WebView_NavigationStarting;
            WebViewer.WebView.NavigationCompleted += WebViewOnNavigationCompleted;

            // Captures the designed back colour of the time-standards button as the passive colour
            // before KleurButtons changes any appearance.
            m_ButtonBackgroundColor_Passief = m_ubtnTijdnormen.Appearance.BackColor;
            m_ButtonBackgroundColor_Actief = Color.FromArgb(0, 90, 178);

            if (this.IsInDesignMode())
            {
                return;
            }

            // Settings are only read at run time, because the stored dialog settings are not
            // available in the designer.
            LeesInstellingen();
            return;
        }

        private void LeesInstellingen()
        {
            //Uurnormtype
            EUurnrmtpe uurnormType = (EUurnrmtpe)_lanraVan.Dialog.Ixtavo2baDialog.UurnormType.Value.GetValueOrDefault((int)EUurnrmtpe.Uneto_NE);
            bool automatischeTijdnormen = _lanraVan.Dialog.Ixtavo2baDialog.AutomatischeTijdnormen.Value.GetValueOrDefault(true);
            bool artikelCodeToCalculatieCode = _lanraVan.Dialog.Ixtavo2baDialog.ArtikelCodeToCalculatieCode.Value.GetValueOrDefault(true);
            bool tijdnormBgrRegelAanvullen = _lanraVan.Dialog.Ixtavo2baDialog.TijdnormBgrRegelAanvullen.Value.GetValueOrDefault(true);

            // There is no default branch: a stored value such as Uneto_Vrij checks none of the
            // four buttons, and GeefGeselecteerdUurnormtype then falls back to Uneto_NE.
            switch (uurnormType)
            {
                case EUurnrmtpe.Uneto_BB:
                    m_rbBB.Checked = true;
                    break;

                case EUurnrmtpe.Uneto_BL:
                    m_rbBL.Checked = true;
                    break;

                case EUurnrmtpe.Uneto_NE:
                    m_rbNE.Checked = true;
                    break;

                case EUurnrmtpe.Uneto_NR:
                    m_rbNR.Checked = true;
                    break;
            }

            // Setting these controls raises their CheckedChanged handlers whenever the value
            // actually changes, and those handlers store the value again.
            m_uchkAutomatischeTijdnormen.Checked = automatischeTijdnormen;
            m_uchkCclcde.Checked = artikelCodeToCalculatieCode;
            if (tijdnormBgrRegelAanvullen)
            {
                m_rbBgrRegelAanvullen.Checked = true;
            }
            else
            {
                m_rbBgrRegelToevoegen.Checked = true;
            }
            return;
        }

        /// <summary>
        /// Stores the context for the next call to ToonArtikelen; ToonEersteScherm also shows the
        /// articles when a context is pending.
        /// </summary>
        internal void InstellenIxtavoContext(Ixtavo2baContext ixtavo2baContext)
        {
            _ixtavo2baContext = ixtavo2baContext;
        }

        /// <summary>
        /// Example: toonTijdnormen true makes the articles button passive (black on the captured
        /// colour) and the time-standards button active (white on blue); false does the reverse.
        /// </summary>
        private void KleurButtons(bool toonTijdnormen)
        {
            AppearanceBase aPassive = toonTijdnormen ? m_ubtnArtikelen.Appearance : m_ubtnTijdnormen.Appearance;
            aPassive.ForeColor = Color.Black;
            aPassive.BackColor = m_ButtonBackgroundColor_Passief;

            AppearanceBase aActive = !toonTijdnormen ? m_ubtnArtikelen.Appearance : m_ubtnTijdnormen.Appearance;
            aActive.ForeColor = Color.White;
            aActive.BackColor = m_ButtonBackgroundColor_Actief;
        }

        /// <summary>
        /// Null or empty addresses are ignored, so a failed URL lookup leaves the current page in
        /// place.
        /// </summary>
        private void Navigeer(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                WebViewer.Navigate(url);
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// If the user is not logged in and signing in again fails, this opens the link page and
        /// stops; the login then continues in WebViewOnNavigationCompleted once that page returns a
        /// code.
        /// </summary>
        internal async Task ToonEersteScherm()
        {
            //Controleer nu of we bij 2BA zijn ingelogd
            if (!_ixtavo2BaAutorisatie.IsIngelogd)
            {
                if (_ixtavo2BaAutorisatie.OpnieuwInloggen() == false)
                {
                    var koppelUrl = _ixtavo2BaAutorisatie.GeefKoppelUrl();

                    // The clear script only runs when no navigation is in progress; Navigating
                    // starts as true, so it is skipped before the first page has loaded.
                    if (Navigating == false)
                    {
                        await WebViewer.WebView.ExecuteScriptAsync("ClearAuthenticationCache");
                    }

                    Navigeer(koppelUrl);
                    return;
                }

            }
            // Shows the articles only when no page has been loaded yet or a context is pending, so
            // an already open page is otherwise left alone.
            if(
                this.NavigationUri == null
                || this._ixtavo2baContext != null)
            {
                ToonArtikelen();
            }
        }

        /// <summary>
        /// Does nothing when NietGevalideerd is true. The address is chosen in order: the pending
        /// context (used once), then m_ProductId, then the stored GLN and product code.
        /// </summary>
        internal void ToonArtikelen()
        {
            if(_ixtavo2BaAutorisatie.NietGevalideerd())
            {
                return;
            }
            string url;
            if (_ixtavo2baContext != null)
            {
                url = $"{UnifeedUrl}{_ixtavo2BaAutorisatie.GeefContextArtikelUrl(_ixtavo2baContext)}";
                // Cleared here so that later calls fall back to the last fetched article.
                _ixtavo2baContext = null;
            }
            else if (m_ProductId.HasValue)
            {
                url = $"{UnifeedUrl}{_ixtavo2BaAutorisatie.GeefArtikelUrl(m_ProductId.Value)}";
            }
            else
            {
                url = $"{UnifeedUrl}{_ixtavo2BaAutorisatie.GeefArtikelUrl(m_ManufacturerGLN, m_ManufacturerTradeItemId)}";
            }

            // The page is only opened, and the buttons only recoloured, while logged in.
            if (_ixtavo2BaAutorisatie.IsIngelogd && !string.IsNullOrEmpty(url))
            {
                Navigeer(url);

                KleurButtons(false);
            }

        }

        /// <summary>
        /// Uses the GLN and product code of the last article fetched by GeefArtikelgegevens; both
        /// are empty until an article selection has been processed.
        /// </summary>
        internal void ToonTijdnormen()
        {
            ToonTijdnormen(m_ManufacturerGLN, m_ManufacturerTradeItemId);
        }

        internal void ToonTijdnormen(string gln, string productCode)
        {
            if(_ixtavo2BaAutorisatie.NietGevalideerd())
            {
                return;
            }
            // Unlike ToonArtikelen, this path does not depend on the context or on m_ProductId.
            string url = $"{UnifeedUrl}{_ixtavo2BaAutorisatie.GeefTijdnormenUrl(gln, productCode)}";

            if (_ixtavo2BaAutorisatie.IsIngelogd && !string.IsNullOrEmpty(url))
            {
                Navigeer(url);

                KleurButtons(true);
            }
        }
        #endregion

        #region Navigate

        private void WebView_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // Together with the assignment in the completion handler, this lets ToonEersteScherm
            // tell whether a page is still loading.
            Navigating = true;
        }

        /// <summary>
        /// Starts as true, so it counts as navigating until the first page has loaded successfully.
        /// </summary>
        private bool Navigating = true;

        private async void WebViewOnNavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                // A failed load returns before Navigating is reset, so it stays true until a later
                // load succeeds.
                if (!e.IsSuccess)
                {
                    return;
                }

                Navigating = false;

                var navigationUri = NavigationUri;
                if (navigationUri == null)
                {
                    return;
                }

                // While not logged in, the only page that matters is the one whose address carries
                // "?code="; its code is passed to Inloggen.
                if (!_ixtavo2BaAutorisatie.IsIngelogd)
                {
                    //Inloggen
                    var uri = navigationUri.AbsoluteUri;
                    if (uri.Contains("?code="))
                    {
                        // The URL is kept escaped when the code is cut out.
                        // GetAutorisatieCodeFromUri URL-decodes the cut part once.
                        var uriNormalized = uri;

                        var code = GetAutorisatieCodeFromUri(uriNormalized, "?code=");
                        _ixtavo2BaAutorisatie.Inloggen(code);

                        // If the code did not give a session, ToonEersteScherm starts the login
                        // again, usually by reopening the link page.
                        if (!_ixtavo2BaAutorisatie.IsIngelogd)
                        {
                            await ToonEersteScherm();
                            return;
                        }
                        ToonArtikelen();
                    }
                }
                else
                {
                    // Once logged in, only the two interface paths, matched without regard to
                    // case, carry result data; every other page is ignored.
                    string localPath = navigationUri.LocalPath;

                    bool artikelenUrl = string.Compare(localPath, "/interface/JSON", StringComparison.OrdinalIgnoreCase) == 0;
                    bool tijdnormenUrl = string.Compare(localPath, "/interface/TijdnormenJSON", StringComparison.OrdinalIgnoreCase) == 0;

                    if (!artikelenUrl && !tijdnormenUrl)
                    {
                        return;
                    }

                    _logger.LogInformation("JSON Interface fired ({localPath})", localPath);

                    // ExecuteScriptAsync returns the body as a JSON string literal, so Unescape
                    // removes the escaping and the surrounding quotes before it is parsed as JSON.
                    string text = Unescape(await WebViewer.WebView.ExecuteScriptAsync("document.body.innerHTML"));
                    
                    if (string.IsNullOrEmpty(text))
                    {
                        return;
                    }

                    // If the data cannot be processed, the matching page is opened again so the
                    // user can retry; on success the worker's completion handler chooses the next
                    // page.
                    if (tijdnormenUrl)
                    {
                        if (!VerwerkTijdnormen(text))
                        {
                            ToonTijdnormen();
                        }
                        return;
                    }
                    else if (!VerwerkArtikelselectie(text))
                    {
                        ToonArtikelen();
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure in this async void handler is logged and shown here, because nothing
                // else would catch it.
                string message = ProjectResources.TRD19179718;
                _logger.LogError(ex, "{message}: {exception}", message, ex.Message);
                _client.ToonExceptionMelding(message, ex);
            }
        }

        /// <summary>
        /// Matches a double quote at the very start or at the very end of the text.
        /// </summary>
        private static Regex StartEndQuotesRegex() => new(@"^""|""$");

        /// <summary>
        /// Example: the script result "\"[{\\\"a\\\":1}]\"" becomes "[{"a":1}]" after
        /// Regex.Unescape and the removal of the outer quotes.
        /// </summary>
        internal static string Unescape(string text)
        {
            return StartEndQuotesRegex().Replace(Regex.Unescape(text), string.Empty);
        }

        /// <summary>
        /// Returns the text between the search condition and the next '&amp;' (or the end of the
        /// address), URL-decoded once; returns empty when the condition is missing. Example: an
        /// address ending in "?code=ab%2Fc&amp;state=x" gives "ab/c".
        /// </summary>
        private string GetAutorisatieCodeFromUri(string uri, string searchCondition)
        {
            int startIndex = uri.IndexOf(searchCondition, StringComparison.Ordinal);
            if (startIndex < 0)
            {
                return string.Empty;
            }

            startIndex += searchCondition.Length;
            // The search for '&' starts one character after the start of the code, so a code is at
            // least one character long.
            int endIndex = uri.IndexOf('&', startIndex + 1);

            if (endIndex < 0)
            {
                endIndex = uri.Length;
            }

            return System.Web.HttpUtility.UrlDecode(uri.Substring(startIndex, endIndex - startIndex));
        }
        #endregion

        #region Gebeurtenissen

        /// <summary>
        /// Only does something while logged in; after logging out, ToonEersteScherm sends the user
        /// back into the login flow. Failures are logged only, with no message to the user.
        /// </summary>
        private async void Uitloggen_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ixtavo2BaAutorisatie.IsIngelogd)
                {
                    _ixtavo2BaAutorisatie.Uitloggen();

                    await ToonEersteScherm();
                }
            }
            catch (Exception exp)
            {
                _logger.LogError(exp, "Uitloggen bij 2BA is mislukt");
            }
        }

        private void Tijdnormen_Click(object sender, EventArgs e)
        {
            ToonTijdnormen();
        }

        private void Artikelen_Click(object sender, EventArgs e)
        {
            ToonArtikelen();
        }
        #endregion

        #region Private methods

        /// <summary>
        ///     Wis gegevens van de selectielijst of leg het in alle gevallen wanneer het een aanvullingsregel is.
        /// </summary>
        private void LegeGegevensLijst()
        {
            _ixtavoGegevensVerwerker.WisRegels();
        }

        /// <summary>
        ///     Verwerk de tijdnormen.
        /// </summary>
        /// <param name="jsondata">Gegevens van 2BA.</param>
        /// <returns>De gegevens zijn verwerkt.</returns>
        private bool VerwerkTijdnormen(string jsondata)
        {
            // Marks this run as a time-standards run, which the completion handler uses to show
            // the time-standards page again afterwards.
            _ixtavoGegevensVerwerker.SchrijfTijdnormen = true;
            m_NieuweRegel = false;
            LegeGegevensLijst();

            // Exactly one result is needed; an empty list, several results or null JSON return
            // false, and the caller then reopens the time-standards page.
            var tijdnormenDetail = JsonConvert.DeserializeObject<List<TijdnormenResultInfo>>(jsondata);
            if (tijdnormenDetail == null || tijdnormenDetail.Count != 1)
            {
                return false;
            }
            TijdnormenResultInfo? tijdnorm = tijdnormenDetail[0];

            // The data goes to the worker; if the worker is still busy, BackgroundVerwerken drops
            // it and this method still returns true.
            this.BackgroundVerwerken(tijdnorm);
            return true;
        }

        /// <summary>
        ///     Achtergrondverwerking van de webdata.
        /// </summary>
        /// <param name="arg">De te verwerken webdata.</param>
        private void BackgroundVerwerken(object arg)
        {
            // The worker and its handlers are set up once, so each handler is attached only once.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = new BackgroundWorker();
                m_BackgroundWorker.DoWork += BackgroundWorker_DoWork;
                m_BackgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            }
            // A call made while a run is in progress is ignored rather than queued.
            if (m_BackgroundWorker.IsBusy == false)
            {
                m_BackgroundWorker.RunWorkerAsync(arg);
            }
        }

        /// <summary>
        ///     Afhandelen van de achtergrondverwerking van de webdata.
        /// </summary>
        /// <param name="sender">Het verwerkende control.</param>
        /// <param name="e">Argumenten.</param>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork; an exception thrown in DoWork arrives here as e.Error and is
            // shown to the user, and no lines are written.
            if (e.Error != null)
            {
                string message = ProjectResources.TRD19179718;
                _logger.LogError(e.Error, "{message}: {exception}", message, e.Error.Message);
                _client.ToonExceptionMelding(message, e.Error);
                return;
            }

            _ixtavoGegevensVerwerker.MaakNieuweRegel = m_NieuweRegel;
            // MaakNieuweRegel has to be set before SchrijfRegels, because it decides whether the
            // collected lines create new budget lines.
            _ixtavoGegevensVerwerker.SchrijfRegels();

            // The selection list is only cleared when more than one line was written and the
            // matching checkbox is checked.
            if(_ixtavoGegevensVerwerker.AantalRegels > 1 && this.m_uchkSelectielijstWissen.Checked)
            {
                _ixtavo2BaSelectionList.Clear();
            }

            // After a time-standards run the time-standards page is shown again. After an article
            // run it is shown only when AutomatischeTijdnormen is on and exactly one line was
            // written; otherwise the articles page is shown again.
            if (_ixtavoGegevensVerwerker.SchrijfTijdnormen || ((AutomatischeTijdnormen) && (_ixtavoGegevensVerwerker.AantalRegels == 1)))
            {
                //Toon tijdnormen
                ToonTijdnormen();
            }
            else
            {
                ToonArtikelen();
            }
        }

        /// <summary>
        ///     Verwerken van de webdata.
        /// </summary>
        /// <param name="sender">Het verwerkende control.</param>
        /// <param name="e">Argumenten.</param>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; the processor is emptied first so only this run's lines are
            // written later.
            LegeGegevensLijst();
            m_NieuweRegel = false;
            if (e.Argument == null)
            {
                return;
            }

            // Bepaal geargumenteerde objecttype
            var tijdnormen = e.Argument as TijdnormenResultInfo;
            // The type of the argument decides the mode: time standards may set m_NieuweRegel in
            // Background_Tijdnormen, while an article list always makes new lines.
            if (tijdnormen != null)
            {
                this.Background_Tijdnormen(tijdnormen);
            }
            else
            {
                m_NieuweRegel = true;
                var artikelgegevensLijst = e.Argument as IEnumerable<ArtikelGegevens>;
                if (artikelgegevensLijst != null)
                {
                    this.Background_Artikelen(artikelgegevensLijst);
                }
            }
        }

        /// <summary>
        ///     Verwerk de tijdnormen in de begroting.
        /// </summary>
        /// <param name="tijdnormen">De tijdnormen.</param>
        private void Background_Tijdnormen(TijdnormenResultInfo tijdnormen)
        {
            List<IxtavoExternGegeven> ixtavoExternGegevens = new List<IxtavoExternGegeven>();

            // Without an id, only the four time standards and the hour standard type are stored:
            // no external id, CclCde, matrix data or description.
            if (!string.IsNullOrEmpty(tijdnormen.Id))
            {
                ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.ExternId, tijdnormen.Id!));
            }

            ixtavoExternGegevens.Add(new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.TijdnormBB, (double)tijdnormen.Bb));
            ixtavoExternGegevens.Add(new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.TijdnormBL, (double)tijdnormen.Bl));
            ixtavoExternGegevens.Add(new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.TijdnormNE, (double)tijdnormen.Ne));
            ixtavoExternGegevens.Add(new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.TijdnormNR, (double)tijdnormen.Nr));

            // The currently selected radio button decides the hour standard type text that is
            // stored with the line.
            EUurnrmtpe uurnormtype = GeefGeselecteerdUurnormtype();
            ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Uurnormtype, BMiddel.GeefUurnormtypeTekst(uurnormtype)));

            if (!string.IsNullOrEmpty(tijdnormen.Id))
            {
                ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.CclCde, tijdnormen.Id!));

                // The detail is fetched only when there is an id; its MatrixYear is stored as
                // MatrixId.
                var tijdnormenDetail = _calculationTimeStandards.GetTimeStandardsDetail(tijdnormen.Id!);
                ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.MatrixId, tijdnormenDetail.MatrixYear));

                // Only in add-line mode are the title, explanation and unit stored, and a new line
                // requested; otherwise the current line is filled in.
                if (m_rbBgrRegelToevoegen.Checked)
                {
                    m_NieuweRegel = true;
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Omschrijving, tijdnormenDetail.MatrixTitle));
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Omschrijving, VerwijderHtml(tijdnormenDetail.Explanation)));
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Eenheid, tijdnormenDetail.Unit));
                }
            }

            // Every call adds exactly one line.
            _ixtavoGegevensVerwerker.RegelToevoegen(ixtavoExternGegevens);
        }

        /// <summary>
        ///     Verwerk de artikelen in de begrotingsregels.
        /// </summary>
        /// <param name="artikelgegevensLijst">De artikelgegevens.</param>
        private void Background_Artikelen(IEnumerable<ArtikelGegevens> artikelgegevensLijst)
        {
            // Each article becomes one line, in the order of the list.
            foreach (var artikelgegevens in artikelgegevensLijst)
            {
                TradeItemDetailsResultA artikelInformatie = artikelgegevens.TradeItemDetailsResultA;

                List<IxtavoExternGegeven> ixtavoExternGegevens = new List<IxtavoExternGegeven>();
                if (!string.IsNullOrEmpty(artikelInformatie.SupplierName))
                {
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Leverancier, artikelInformatie.SupplierName));
                }
                if (!string.IsNullOrEmpty(artikelInformatie.SupplierGLN))
                {
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.LeverancierGLN, artikelInformatie.SupplierGLN));
                }
                if (!string.IsNullOrEmpty(artikelInformatie.PriceUnitMeasureUnitCode))
                {
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Eenheid,
                                                                         BstImportInsbouEenheid.Converteren(artikelInformatie.UseUnitMeasureUnitCode)));
                }
                if (!string.IsNullOrEmpty(artikelInformatie.Description))
                {
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Omschrijving, artikelInformatie.Description));
                }
                if (!string.IsNullOrEmpty(artikelInformatie.GTIN))
                {
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.EanCde, artikelInformatie.GTIN));
                }
                if (!string.IsNullOrEmpty(artikelInformatie.TradeItemId))
                {
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.LeverancierCode, artikelInformatie.TradeItemId));
                    // The trade item id is also stored as CclCde only when the checkbox behind
                    // CclCde is checked.
                    if (CclCde)
                    {
                        ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.CclCde, artikelInformatie.TradeItemId));
                    }
                }

                // beschikbaarheidsStatus altijd opsturen om actief te herstellen bij een eventuele eerdere fout in de status
                if (artikelInformatie.StatusCode != string.Empty)
                {
                    //Mapping van status
                    var statusCode = Business.Models.AvailabilityStatusMapper2BA.MapCode(artikelInformatie.StatusCode);

                    // The status is mapped to the internal status value and stored as a number.
                    ixtavoExternGegevens.Add(new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.ProductStatus, (int)statusCode));
                }
                
                if (artikelInformatie.PriceChangeDate != null)
                {
                    ixtavoExternGegevens.Add(new IxtavoExternDatumGegeven(BBegrotingsRegel.EGegeven.PrijswijzigingsDatum,
                        artikelInformatie.PriceChangeDate.Value));
                }

                // Correctie voor het aantal eenheden in de verpakking
                double aantalEenheden = (double)artikelInformatie.QuantityOfUseUnits;
                // A zero (or near-zero) number of units in the package counts as 1, so the
                // division below never divides by zero.
                if (Math.Abs(aantalEenheden) < 0.001)
                {
                    aantalEenheden = 1;
                }

                // Example: a gross order price of 120 with 10 units gives a unit price of 12; a
                // PricePerOrderUnit of 90 gives a net unit price of 9.
                double correctedPrice = (double)artikelInformatie.GrossPriceInOrderUnit.Value / aantalEenheden;
                double correctedDiscountedPrice = artikelgegevens.PricePerOrderUnit / aantalEenheden;

                // The net price is only stored when it is not zero; a discount factor is added
                // only when it differs from a non-zero gross price.
                if (correctedDiscountedPrice != 0)
                {
                    ixtavoExternGegevens.Add(new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.NettoPrijs, correctedDiscountedPrice));

                    if (correctedDiscountedPrice != correctedPrice && correctedPrice != 0)
                    {
                        // Example: (12 - 9) / 12 = 0.25, stored as a fraction and not as a
                        // percentage.
                        double factor = (correctedPrice - correctedDiscountedPrice) / correctedPrice;
                        ixtavoExternGegevens.Add(new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.KabPct, factor));
                    }
                }

                // The gross price and quantity are always stored, even when they are zero.
                ixtavoExternGegevens.Add(new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.BrutoPrijs, correctedPrice));
                ixtavoExternGegevens.Add(new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.Hoeveelheid, artikelgegevens.Hvh));

                // The group "Geen" is skipped, whatever its case.
                if (!string.IsNullOrEmpty(artikelInformatie.AllowanceGroup) &&
                    string.Compare(artikelInformatie.AllowanceGroup, "Geen", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.KortingsGroep, artikelInformatie.AllowanceGroup));
                }

                if (!string.IsNullOrEmpty(artikelInformatie.Deeplink))
                {
                    ixtavoExternGegevens.Add(new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Url, artikelInformatie.Deeplink));
                }

                _ixtavoGegevensVerwerker.RegelToevoegen(ixtavoExternGegevens);
            }

        }

        /// <summary>
        /// Returns empty for null or blank text. Only "&lt;br/&gt;" is replaced, by a new line
        /// followed by a bullet; other markup is left as it is. Example: "a&lt;br/&gt;b" becomes
        /// "a", a new line, then "•b".
        /// </summary>
        private string VerwijderHtml(string explanation)
        {
            if (string.IsNullOrWhiteSpace(explanation))
            {
                return string.Empty;
            }

            return explanation.Replace("<br/>", Environment.NewLine + "•");
        }

        /// <summary>
        ///     Bepaal het uurnormtype.
        /// </summary>
        /// <returns>Het uurnormtype.</returns>
        private EUurnrmtpe GeefGeselecteerdUurnormtype()
        {
            // The buttons are checked in the order BB, BL, NR; when none of these is checked the
            // result is Uneto_NE.
            EUurnrmtpe uurnormtype;

            if (m_rbBB.Checked)
            {
                uurnormtype = EUurnrmtpe.Uneto_BB;
            }
            else if (m_rbBL.Checked)
            {
                uurnormtype = EUurnrmtpe.Uneto_BL;
            }
            else if (m_rbNR.Checked)
            {
                uurnormtype = EUurnrmtpe.Uneto_NR;
            }
            else
            {
                uurnormtype = EUurnrmtpe.Uneto_NE;
            }

            return uurnormtype;
        }

        /// <summary>
        ///     Verwerk de artikelselecties.
        /// </summary>
        /// <param name="jsondata">Gegevens van 2BA.</param>
        /// <returns>De gegevens zijn verwerkt.</returns>
        private bool VerwerkArtikelselectie(string jsondata)
        {
            // Marks this run as an article run, so the completion handler may show the articles
            // page afterwards.
            _ixtavoGegevensVerwerker.SchrijfTijdnormen = false;

            var resultaten = JsonConvert.DeserializeObject<List<ResultInfo>>(jsondata);
            if (resultaten == null)
            {
                return false;
            }

            // Null JSON, an empty list or a failed lookup returns false, and the caller then
            // reopens the articles page.
            var artikelgegevens = this.GeefArtikelgegevens(resultaten);
            if (artikelgegevens == null || !artikelgegevens.Any())
            {
                return false;
            }

            this.BackgroundVerwerken(artikelgegevens);
            return true;
        }

        /// <summary>
        ///     Haal de product informatie op bij Alsania.
        /// </summary>
        /// <param name="unifeeddata">De resultaten van de webbrowser.</param>
        /// <returns>De product informatie van Alsania</returns>
        private List<ArtikelGegevens> GeefArtikelgegevens(IEnumerable<ResultInfo> unifeeddata)
        {
            // Returns an empty list without any lookups when NietGevalideerd is true.
            if(_ixtavo2BaAutorisatie.NietGevalideerd())
            {
                return [];
            }
            try
            {
                List<ArtikelGegevens> artikelgegevens = new List<ArtikelGegevens>();

                foreach (var element in unifeeddata)
                {
                    // One detail lookup per selected element; an exception in any lookup drops the
                    // whole selection.
                    TradeItemDetailsResultA tradeItemDetails = _tradeItem.DetailsByGLNAndTradeItemIdA(element.SupplierGLN, element.SuppliersTradeItemId, false);

                    //Het aantal moet wel overgenomen worden
                    ArtikelGegevens artikelGegeven = new ()
                    {
                        Hvh = (double)element.Quantity,
                        PricePerOrderUnit = (double)(element.PricePerOrderUnit ?? 0),
                        TradeItemDetailsResultA = tradeItemDetails,
                    };

                    artikelgegevens.Add(artikelGegeven);
                    // These fields are overwritten for each element, so after the loop they
                    // describe the last article in the list.
                    m_ManufacturerGLN = tradeItemDetails.ManufacturerGLN;
                    m_ManufacturerTradeItemId = tradeItemDetails.Productcode;
                    m_ProductId = tradeItemDetails.ProductID;
                }

                return artikelgegevens;
            }
            catch(Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);

                // Every failure is logged, but only an HTTP protocol error shows a warning to the
                // user.
                if (ex is System.Net.WebException webException
                    && webException.Status == System.Net.WebExceptionStatus.ProtocolError)
                {
                    MessageBox.Show(ProjectResources.TRGeen2baDataOntvangen, _applicatie.Naam + " <=> 2BA",
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return [];
        }
  

        private void m_uchkAutomatischeTijdnormen_CheckedChanged(object sender, EventArgs e)
        {
            // Each change of the checkbox is stored at once as a user setting.
            _lanraVan.Dialog.Ixtavo2baDialog.AutomatischeTijdnormen.SetValue(m_uchkAutomatischeTijdnormen.Checked, "User");
        }

        private void Cclcde_CheckedChanged(object sender, EventArgs e)
        {
            _lanraVan.Dialog.Ixtavo2baDialog.ArtikelCodeToCalculatieCode.SetValue(m_uchkCclcde.Checked, "User");
        }

        private void rbUurnormType_CheckedChanged(object sender, EventArgs e)
        {
            // Each button change raises this for the button that lost its check and for the one
            // that got it; if none is checked at that moment, Uneto_Vrij is stored.
            EUurnrmtpe uurnormType = m_rbBB.Checked ? EUurnrmtpe.Uneto_BB :
                                        m_rbBL.Checked ? EUurnrmtpe.Uneto_BL :
                                        m_rbNE.Checked ? EUurnrmtpe.Uneto_NE :
                                        m_rbNR.Checked ? EUurnrmtpe.Uneto_NR : EUurnrmtpe.Uneto_Vrij;

            _lanraVan.Dialog.Ixtavo2baDialog.UurnormType.SetValue((int)uurnormType, "User");
        }
        /// <summary>
        /// Both line-mode buttons share this handler; it always stores whether the fill-in button
        /// is checked.
        /// </summary>
        private void BgrRegelAanvullen_CheckedChanged(object sender, EventArgs e)
        {
            _lanraVan.Dialog.Ixtavo2baDialog.TijdnormBgrRegelAanvullen.SetValue(m_rbBgrRegelAanvullen.Checked, "User");

        }
        #endregion
    }
}
