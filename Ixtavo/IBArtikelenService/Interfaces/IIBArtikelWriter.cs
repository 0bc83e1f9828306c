using Ixtavo.IBArtikelenService.Business;
using Ixtavo.IBArtikelenService.Business.IBActualisator;
using Ixtavo.IBArtikelenService.Business.Models;

namespace Ixtavo.IBArtikelenService.Interfaces;

/// <summary>
/// Supplied by the application: writes articles into the open budget.
/// </summary>
public interface IIBArtikelWriter
{
    /// <summary>
    /// Fires for every line written while updating.
    /// </summary>
    event EventHandler<IBPerformStepEventArgs>? StepProgressBar;

    /// <summary>
    /// Updates the budget's lines with the current article data; failedArticles are the articles
    /// that could not be fetched.
    /// </summary>
    IBActualisatorResponse UpdateIBArticles(IEnumerable<Begrotingsregel> begrotingsregels, IEnumerable<IBResponse<IBData>> failedArticles);

    /// <summary>
    /// Adds the article as a new line; false when it could not be written.
    /// </summary>
    bool AddIBArticle(Begrotingsregel data);
}
