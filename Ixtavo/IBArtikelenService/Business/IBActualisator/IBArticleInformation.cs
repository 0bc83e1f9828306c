namespace Ixtavo.IBArtikelenService.Business.IBActualisator;

/// <summary>
/// An article of the budget: its IB code, supplier, the date of its price and the IB domain it
/// comes from.
/// </summary>
public sealed class IBArticleInformation
{
    public IBArticleInformation(string ibCode, string supplierGln, DateTime lastUpdated, string domain)
    {
        IBCode = ibCode;
        SupplierGln = supplierGln;
        LastUpdated = lastUpdated;
        Domain = domain;
    }

    public string IBCode { get; }

    public string SupplierGln { get; }

    public DateTime LastUpdated { get; }

    public string Domain { get; }
}
