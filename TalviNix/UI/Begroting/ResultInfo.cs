namespace TalviNix.UI.Begroting;

/// <summary>An article of the selection the 2BA portal page returns (JSON).</summary>
public class ResultInfo
{
    public string SupplierGLN { get; set; } = string.Empty;

    public string SuppliersTradeItemId { get; set; } = string.Empty;

    public decimal Quantity { get; set; }

    public decimal? PricePerOrderUnit { get; set; }
}
