namespace Ixtavo.ErpIntegration;

/// <summary>
/// The budget an export is about: the vendor connection it goes to, its id there and its name.
/// </summary>
public sealed class CalculationInfo
{
    private CalculationInfo(Guid vendorConnectionId, Guid externalId, string name)
    {
        VendorConnectionId = vendorConnectionId;
        ExternalId = externalId;
        Name = name;
    }

    public Guid VendorConnectionId { get; }

    public Guid ExternalId { get; }

    public string Name { get; }

    public static CalculationInfo Create(Guid vendorConnectionId, Guid externalId, string name) =>
        new(vendorConnectionId, externalId, name);
}
