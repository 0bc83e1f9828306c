namespace Ixtavo.IBArtikelenService.Business.Models;

/// <summary>
/// An article as a budget line: what the service and the article pages hand over.
/// </summary>
public sealed class Begrotingsregel
{
    public string IbCode { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public string EanCode { get; set; } = string.Empty;

    public string SupplierGLN { get; set; } = string.Empty;

    public string SupplierName { get; set; } = string.Empty;

    public string SupplierArticleCode { get; set; } = string.Empty;

    public string SupplierDiscountGroup { get; set; } = string.Empty;

    public string CalculationArticleCode { get; set; } = string.Empty;

    public DateTime SupplierArticleLastUpdate { get; set; }

    public string UnitName { get; set; } = string.Empty;

    public double Quantity { get; set; }

    public double GrossPrice { get; set; }

    public bool HasNetPrice { get; set; }

    public double DiscountPercentageFactor { get; set; }

    public double NetPrice { get; set; }

    /// <summary>
    /// 4: expired (vervallen), 5: only the status is known.
    /// </summary>
    public int AvailabilityStatus { get; set; }

    public string InformationUrl { get; set; } = string.Empty;
}
