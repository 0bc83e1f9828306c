namespace Ixtavo.IBArtikelenService.Interfaces;

/// <summary>
/// Supplied by the application: the access token for the calculation web API.
/// </summary>
public interface IIdentityClient
{
    Task<string> AcquireAccessTokenAsync();
}
