using Ixtavo.IBArtikelenService.Business.IBActualisator;

namespace Ixtavo.IBArtikelenService.Interfaces;

/// <summary>
/// Supplied by the application: the articles and suppliers of the open budget.
/// </summary>
public interface IIBBegrotingManager
{
    IEnumerable<IBArticleInformation> GetIBArticlesInformation();

    IEnumerable<IBSupplierInformation> GetIBSuppliersInformation();
}
