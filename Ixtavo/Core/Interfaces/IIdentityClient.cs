namespace Ixtavo.Core.Interfaces;

/// <summary>
/// Signs the user in and hands out the tokens for the web services.
/// </summary>
public interface IIdentityClient
{
    Task<string> AcquireAccessTokenAsync();

    Task<string?> AcquireIdTokenAsync();
}
