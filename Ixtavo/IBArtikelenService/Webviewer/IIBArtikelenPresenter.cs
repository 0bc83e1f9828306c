namespace Ixtavo.IBArtikelenService.Webviewer;

using System.Windows.Forms;

/// <summary>
/// Presenteer IBArtikelen in de webviewer, verzorgt ondermeer MVP-begeleiding, waarbij ook
/// de Webview-interactie bij de presenter wordt neergelegd.
/// </summary>
public interface IIBArtikelenPresenter : IDisposable
{
    /// <summary>
    /// De webviewer
    /// </summary>
    Control WebViewer { get; }

    /// <summary>
    /// Navigeer naar het gegeven domein
    /// </summary>
    /// <param name="url">De url</param>
    void NavigateTo(string url);

    /// <summary>
    /// Zet het standaard domein naar het gekozen enpoint. Url be-valideerd als endpoint.
    /// </summary>
    /// <param name="domain">Het te gebruiken domein</param>
    void SetDefaultDomain(string domain);

    /// <summary>
    /// Toon het wachtdialoogvenster
    /// </summary>
    void ShowDialog();

    /// <summary>
    /// Sluit de applicatie af
    /// </summary>
    void Shutdown();
}
