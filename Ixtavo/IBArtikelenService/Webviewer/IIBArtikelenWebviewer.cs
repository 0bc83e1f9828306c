namespace Ixtavo.IBArtikelenService.Webviewer;

using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Interface voor Webviewer
/// </summary>
public interface IIBArtikelenWebviewer
{
    /// <summary>
    /// Sluit het wachtdialoog
    /// </summary>
    void CloseDialog();

    /// <summary>
    /// Navigeer naartoe
    /// </summary>
    /// <param name="url">De url</param>
    Task NavigateTo(string url);

    /// <summary>
    /// Zet het ingevoerde domein als default
    /// </summary>
    /// <param name="domain"></param>
    void SetDefaultDomain(string domain);

    /// <summary>
    /// Melding blokken als het artikel niet aan de voorgaarden voldoet
    /// </summary>
    void ShowValidationAlert(IEnumerable<string> errorCodes);

    /// <summary>
    /// Sla geimporteerde data op
    /// </summary>
    event System.EventHandler<SaveImportedDataEventArgs> SaveImportedData;
}
