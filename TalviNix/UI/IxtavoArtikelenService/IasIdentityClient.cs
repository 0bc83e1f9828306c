/*
 * Adapts the Ixtavo.Core identity client to the article-service IIdentityClient, passing token
 * requests straight through.
 */
using Core = Ixtavo.Core;
using Ixtavo.IBArtikelenService.Interfaces;

namespace TalviNix.UI.IxtavoArtikelenService;

internal class IasIdentityClient(Core.Interfaces.IIdentityClient identityClient) : IIdentityClient
{
    private readonly Core.Interfaces.IIdentityClient _identityClient = identityClient;
    
    public async Task<string> AcquireAccessTokenAsync() => await _identityClient.AcquireAccessTokenAsync();
}
