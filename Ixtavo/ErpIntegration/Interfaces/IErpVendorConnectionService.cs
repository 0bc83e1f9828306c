namespace Ixtavo.ErpIntegration.Interfaces;

/// <summary>
/// De ERP-koppelingen van de klant waarnaar een begroting verzonden kan worden.
/// </summary>
public interface IErpVendorConnectionService
{
    Task<ErpVendorConnectionsResult> GetErpVendorsAsync(CancellationToken cancellationToken);
}
