namespace Ixtavo.ErpIntegration.Interfaces;

/// <summary>
/// Supplied by the application: the access token for the ERP data service.
/// </summary>
public interface IErpIdentityClient
{
    Task<string> AcquireAccessTokenAsync();
}
