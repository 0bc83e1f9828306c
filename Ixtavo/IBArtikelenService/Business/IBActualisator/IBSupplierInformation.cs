namespace Ixtavo.IBArtikelenService.Business.IBActualisator;

/// <summary>
/// A supplier of the budget's articles and the date of its oldest price.
/// </summary>
public sealed class IBSupplierInformation
{
    public IBSupplierInformation(string glnNumber, DateTime lastUpdated)
    {
        GLNNumber = glnNumber;
        LastUpdated = lastUpdated;
    }

    public string GLNNumber { get; }

    public DateTime LastUpdated { get; }
}
