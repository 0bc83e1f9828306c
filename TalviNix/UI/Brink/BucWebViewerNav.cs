using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.Configuratie.Extensions;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;

namespace TalviNix.UI.Brink;

public class BucWebViewerNav : BucWebViewer
{
    /// <summary>
    /// Set by the download handler so that the SourceChanged caused by the blank page does not
    /// overwrite the combo box text; every SourceChanged clears it again.
    /// </summary>
    private bool _urlChangedAfterLoadFailed;
    private const int NavigatorBarHeight = 34;
    private bool _koppelenToelaten = true;
    private string _url = "";
    #region Controls

    private IContainer components;

    protected Button m_btReload;
    protected Button m_btNavVolgend;
    protected Button m_btNavVorig;
    protected ComboBox m_cbUrl;
    protected Button m_pbKoppel;
    protected Button m_pbBladeren;
    protected Button m_pbOpenBestand;

    #endregion Controls

    #region Constructors

    public BucWebViewerNav()
    {
        InitializeComponent();
        // The WebView moves below the bar and shrinks by the same amount, e.g. a control 400 high
        // gives a WebView 366 high starting at y 34.
        WebView.Location = new Point(0, NavigatorBarHeight);
        WebView.Height = Height - NavigatorBarHeight;

        WebView.SourceChanged += WebViewOnSourceChanged;
        WebView.NavigationCompleted += WebViewOnNavigationCompleted;
    }

    #endregion Constructors

    #region Overrides from BucWebViewer

    protected override void WebView2OnCoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
    {
        base.WebView2OnCoreWebView2InitializationCompleted(sender, e);
        // WebView.CoreWebView2 is only usable after a successful initialization, so the download
        // handler is attached only in that case.
        if (e.IsSuccess && e is { InitializationException: null })
        {
            WebView.CoreWebView2.DownloadStarting += CoreWebView2OnDownloadStarting;
        }
    }

    /// <summary>
    /// Geeft aan dat het koppelen toegestaan is. Indien <see langword="false" />
    /// zijn de bedieningselementen voor het kiezen van een url en voor het
    /// koppelen van de hyperlink uitgeschakeld.
    /// </summary>
    public bool KoppelenToelaten
    {
        get => _koppelenToelaten;
        // The chained assignment stores the value and enables or disables the combo box, browse
        // and link buttons together; the open-file button is not touched.
        set => m_cbUrl.Enabled = m_pbBladeren.Enabled = m_pbKoppel.Enabled = _koppelenToelaten = value;
    }

    /// <summary>
    /// Het adres, of het adres van het bestand, dat gekoppeld is aan de
    /// hyperlink. Een lege waarde of een waarde met alleen spaties wordt
    /// een lege string.
    /// </summary>
    public string Url
    {
        get => _url;
        set
        {
            // For example "  C:\a.txt " is stored as "C:\a.txt"; null or whitespace-only input is
            // stored as an empty string.
            _url = string.IsNullOrWhiteSpace(value)
                ? string.Empty
                : value.Trim();

            // There is no return here, so an empty value still reaches the comparison below.
            if (string.IsNullOrEmpty(_url))
            {
                m_cbUrl.Text = string.Empty;
                ZetKnoppenAanUit(false);
            }

            // Both addresses pass through GeefUriWithoutScheme before comparing, so setting the
            // address already shown does not navigate again; a new address also hides the
            // open-file button.
            if (GeefUriWithoutScheme(WebView.Source?.AbsoluteUri ?? string.Empty) != GeefUriWithoutScheme(_url))
            {
                m_cbUrl.Text = _url;
                Navigate(_url);
                ZetKnoppenAanUit(false);
            }
        }
    }

    #endregion Overrides from BucWebViewer

    #region Event Handlers

    private void WebViewOnNavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        if (e.IsSuccess)
        {
            return;
        }

        // On a failed navigation the typed address is dropped from the history, unless the error
        // is ConnectionAborted.
        if (e.WebErrorStatus != CoreWebView2WebErrorStatus.ConnectionAborted &&
            m_cbUrl.Items.Contains(m_cbUrl.Text))
        {
            m_cbUrl.Items.Remove(m_cbUrl.Text);
        }
    }

    private void PbKoppel_Click(object sender, EventArgs e)
    {
        NavigationEventArgs args3;
        // If the combo box still shows the current Url, that Url is reported; otherwise the typed
        // text is first applied through Url, which may navigate, and then reported.
        if (GeefUriWithoutScheme(Url) == GeefUriWithoutScheme(m_cbUrl.Text))
        {
            args3 = new NavigationEventArgs(Url, true);
        }
        else
        {
            args3 = new NavigationEventArgs(m_cbUrl.Text, true);
            Url = m_cbUrl.Text;
        }

        OnHyperlinkGewijzigd(args3);
    }

    private void PbBladeren_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new()
        {
            CheckFileExists = true,
            Filter = "Alle bestanden (*.*)|*.*",
            InitialDirectory = _lanraVan.GetLocation(Configuratie.Enums.ApplicationLocation.Symbolen) ?? string.Empty,
            Title = ProjectResources.BRB0367
        };
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            m_cbUrl.Text = dialog.FileName;
            Url = dialog.FileName;
        }
    }

    private void BtNavVorig_Click(object sender, EventArgs e)
    {
        GoBack();
    }

    private void BtNavVolgend_Click(object sender, EventArgs e)
    {
        GoForward();
    }

    private void BtReload_Click(object sender, EventArgs e)
    {
        try
        {
            WebView.Reload();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in Reloading the WebView2");
        }
    }

    private void PbOpenBestand_Click(object sender, EventArgs e)
    {
        try
        {
            // UseShellExecute lets Windows open the address or file with its associated
            // application; a failure is logged and shown to the user.
            Process process = new()
            {
                StartInfo = new ProcessStartInfo(_url)
                {
                    UseShellExecute = true
                }
            };
            process.Start();
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
            MessageBox.Show(this, ProjectResources.BRA01599114, _lanraVan.GeefApplicatieNaam());
        }
    }

    /// <summary>
    /// Geeft aan dat de gebruiker de invoer heeft bevestigd met de Return
    /// toets. In dat geval wordt geprobeerd het adres te openen in de
    /// WebBrowser.
    /// </summary>
    private void CbUrl_KeyUp(object sender, KeyEventArgs e)
    {
        // Only Enter with non-blank text counts; the text goes into the history before navigation
        // starts.
        if (e.KeyCode == Keys.Enter &&
            !string.IsNullOrWhiteSpace(m_cbUrl.Text))
        {
            VoegUrlToeAanGeschiedenis(m_cbUrl.Text);
            WijzigUrl(m_cbUrl.Text);
        }
    }

    private void CbUrl_SelectedIndexChanged(object sender, EventArgs e)
    {
        WijzigUrl(m_cbUrl.Text);
    }

    private void WebViewOnSourceChanged(object? sender, CoreWebView2SourceChangedEventArgs e)
    {
        if (!_urlChangedAfterLoadFailed)
        {
            // The address comes from the sending WebView2 control rather than from _url.
            var browserurl = (sender as Microsoft.Web.WebView2.WinForms.WebView2)?.Source.AbsoluteUri;
            if (!string.IsNullOrWhiteSpace(browserurl))
            {
                bool containsPlus = false;
                Uri uri = new(browserurl);
                if (uri.Scheme == Uri.UriSchemeFile && browserurl.IndexOf("+") > 0)
                {
                    containsPlus = true;
                    browserurl = browserurl.Replace("+", "_PP_LL_UU_SS_");
                }
                var url = System.Web.HttpUtility.UrlDecode(GeefUriWithoutScheme(browserurl));
                if (containsPlus)
                {
                    url = url.Replace("_PP_LL_UU_SS_", "+");
                }

                m_cbUrl.Text = url;
                VoegUrlToeAanGeschiedenis(m_cbUrl.Text);
            }
            else
            {
                // With no browser address, the stored _url is shown instead.
                m_cbUrl.Text = _url;
            }
        }

        // Reset on every call, so only one SourceChanged is skipped after a cancelled download.
        _urlChangedAfterLoadFailed = false;
    }

    #endregion Event Handlers

    #region Methods

    protected void WijzigUrl(string text)
    {
        Url = text;
    }

    /// <summary>
    /// Zorgt ervoor dat de knop openen zichtbaar wordt
    /// (kan verborgen zijn, omdat het niet nodig is wanneer het geen bestand is
    /// die geopend kan worden in de standaard applicatie van Windows).
    /// </summary>
    private void ZetKnoppenAanUit(bool openenTonen)
    {
        // Buttons are laid out from the right edge with 8 pixel gaps: link, then browse, then
        // open-file when shown. The combo box stretches to 8 pixels before the leftmost visible
        // button. Example: Width 600 and 30-pixel buttons put link at 562 and browse at 524; with
        // the combo box at Left 100 and the open button hidden, its width is 600-100-76-8 = 416,
        // ending at 516.
        int margeGrootte = 8;

        m_pbKoppel.Left = Width - m_pbKoppel.Width - margeGrootte;
        m_pbBladeren.Left = m_pbKoppel.Left - m_pbBladeren.Width - margeGrootte;

        // The open-file button is repositioned only when its visibility actually changes.
        if (m_pbOpenBestand.Visible != openenTonen)
        {
            m_pbOpenBestand.Visible = openenTonen;
            m_pbOpenBestand.Left = m_pbBladeren.Left - m_pbOpenBestand.Width - margeGrootte;
        }

        int width;
        if (openenTonen)
        {
            width = Width - m_cbUrl.Left - (Width - m_pbOpenBestand.Left) - margeGrootte;
        }
        else
        {
            width = Width - m_cbUrl.Left - (Width - m_pbBladeren.Left) - margeGrootte;
        }

        m_cbUrl.Size = new Size(width, m_cbUrl.Size.Height);
    }

    #endregion Methods

    #region Events

    /// <summary>
    /// Carries the reported address and whether it came from the link button; this class always
    /// passes true.
    /// </summary>
    public class NavigationEventArgs : EventArgs
    {
        /// <summary>
        /// Geeft aan dat de nieuwe waarde is aangevraagd met het koppelen
        /// van de url. Indien <see langword="false" /> gaat het om de waarde
        /// van de bekende Eigenschap.
        /// </summary>
        public bool KoppelingAanvraag { get; set; }

        /// <summary>
        /// De url die geactiveerd is.
        /// </summary>
        public string Url { get; set; }

        public NavigationEventArgs(string url, bool koppelingAanvraag)
        {
            Url = url;
            KoppelingAanvraag = koppelingAanvraag;
        }
    }

    /// <summary>
    /// Treedt op bij het koppelen van een hyperlink.
    /// </summary>
    public event EventHandler<NavigationEventArgs>? HyperlinkChanged;

    protected void OnHyperlinkGewijzigd(NavigationEventArgs e)
    {
        HyperlinkChanged?.Invoke(this, e);
    }

    #endregion Events

    #region Secondary Fuctions

    /// <summary>
    /// Als een bestand rechtstreeks (file://) geopend wordt in plaats van via
    /// HTML, start WebView2 een download. Die download wordt geannuleerd, er
    /// wordt een lege pagina getoond en de knop om het bestand te openen
    /// wordt zichtbaar gemaakt.
    /// </summary>
    private void CoreWebView2OnDownloadStarting(object? sender, CoreWebView2DownloadStartingEventArgs e)
    {
        if (e.DownloadOperation.Uri.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
        {
            WebView.NavigateToString("");
            _urlChangedAfterLoadFailed = true;
            e.Handled = true;
            e.Cancel = true;
            ZetKnoppenAanUit(true);
        }
    }

    #endregion Secondary Fuctions

    #region IDispose implementation

    /// <summary>
    /// Ruim de resources op die behoren bij dit UserControl.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Designer components are released only on an explicit Dispose, not from the finalizer
        // path.
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion IDispose implementation

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources =
            new(typeof(BucWebViewerNav));
        m_btReload = new Button();
        m_btNavVolgend = new Button();
        m_btNavVorig = new Button();
        m_cbUrl = new ComboBox();
        m_pbKoppel = new Button();
        m_pbBladeren = new Button();
        m_pbOpenBestand = new Button();
        SuspendLayout();
        // 
        // m_btReload
        // 
        resources.ApplyResources(m_btReload, "m_btReload");
        m_btReload.Name = "m_btReload";
        m_btReload.Click += BtReload_Click;
        // 
        // m_btNavVolgend
        // 
        resources.ApplyResources(m_btNavVolgend, "m_btNavVolgend");
        m_btNavVolgend.Name = "m_btNavVolgend";
        m_btNavVolgend.Click += BtNavVolgend_Click;
        // 
        // m_btNavVorig
        // 
        resources.ApplyResources(m_btNavVorig, "m_btNavVorig");
        m_btNavVorig.Name = "m_btNavVorig";
        m_btNavVorig.Click += BtNavVorig_Click;
        // 
        // m_cbUrl
        // 
        resources.ApplyResources(m_cbUrl, "m_cbUrl");
        m_cbUrl.Name = "m_cbUrl";
        m_cbUrl.SelectedIndexChanged += CbUrl_SelectedIndexChanged;
        m_cbUrl.KeyUp += CbUrl_KeyUp;
        // 
        // m_pbKoppel
        // 
        resources.ApplyResources(m_pbKoppel, "m_pbKoppel");
        m_pbKoppel.Name = "m_pbKoppel";
        m_pbKoppel.Click += PbKoppel_Click;
        // 
        // m_pbBladeren
        // 
        resources.ApplyResources(m_pbBladeren, "m_pbBladeren");
        m_pbBladeren.Name = "m_pbBladeren";
        m_pbBladeren.Click += PbBladeren_Click;
        // 
        // m_pbOpenBestand
        // 
        resources.ApplyResources(m_pbOpenBestand, "m_pbOpenBestand");
        m_pbOpenBestand.Name = "m_pbOpenBestand";
        m_pbOpenBestand.Click += PbOpenBestand_Click;
        // 
        // BucWebViewerNav
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(m_btReload);
        Controls.Add(m_btNavVolgend);
        Controls.Add(m_btNavVorig);
        Controls.Add(m_cbUrl);
        Controls.Add(m_pbKoppel);
        Controls.Add(m_pbBladeren);
        Controls.Add(m_pbOpenBestand);
        Name = "BucWebViewerNav";
        Controls.SetChildIndex(m_pbOpenBestand, 0);
        Controls.SetChildIndex(m_pbBladeren, 0);
        Controls.SetChildIndex(m_pbKoppel, 0);
        Controls.SetChildIndex(m_cbUrl, 0);
        Controls.SetChildIndex(m_btNavVorig, 0);
        Controls.SetChildIndex(m_btNavVolgend, 0);
        Controls.SetChildIndex(m_btReload, 0);
        ResumeLayout(false);
    }

    #endregion Component Designer generated code

    #region Established non-Trivial decissions made during editing

    private void VoegUrlToeAanGeschiedenis(string url)
    {
        if (!string.IsNullOrWhiteSpace(url))
        {
            // Checks and adds m_cbUrl.Text rather than the url parameter; both callers pass the
            // combo box text, so they match. Addresses already in the list are not added twice.
            if (!m_cbUrl.Items.Contains(m_cbUrl.Text))
            {
                // Onthoud de ingevoerde url.
                m_cbUrl.Items.Add(m_cbUrl.Text);
            }
        }
    }


    #endregion Established non-Trivial decissions made during editing
}
