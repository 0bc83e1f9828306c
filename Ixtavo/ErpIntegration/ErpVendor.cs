namespace Ixtavo.ErpIntegration;

/// <summary>
/// The ERP systems a budget can be sent to.
/// </summary>
public enum ErpVendor
{
    Div,
    FourPS,
    TwelveBuild,
}
