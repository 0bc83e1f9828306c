namespace Ixtavo.ErpIntegration;

/// <summary>
/// A connection of the customer to an ERP system.
/// </summary>
public sealed class ErpVendorConnection
{
    public Guid Id { get; set; }

    public ErpVendor ErpId { get; set; }

    public string Name { get; set; } = string.Empty;
}
