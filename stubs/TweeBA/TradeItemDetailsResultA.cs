// Stand-in for the client of the 2BA article services (outside code no registry serves here).
namespace TweeBA;

/// <summary>The details of a supplier article as the 2BA article data service gives them.</summary>
public class TradeItemDetailsResultA
{
    public string SupplierName { get; set; } = string.Empty;

    public string SupplierGLN { get; set; } = string.Empty;

    public string ManufacturerGLN { get; set; } = string.Empty;

    /// <summary>The manufacturer's article code.</summary>
    public string Productcode { get; set; } = string.Empty;

    public long? ProductID { get; set; }

    public string TradeItemId { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public string GTIN { get; set; } = string.Empty;

    public string PriceUnitMeasureUnitCode { get; set; } = string.Empty;

    public string UseUnitMeasureUnitCode { get; set; } = string.Empty;

    public decimal QuantityOfUseUnits { get; set; }

    public decimal? GrossPriceInOrderUnit { get; set; }

    public DateTime? PriceChangeDate { get; set; }

    public string StatusCode { get; set; } = string.Empty;

    public string AllowanceGroup { get; set; } = string.Empty;

    public string Deeplink { get; set; } = string.Empty;
}
