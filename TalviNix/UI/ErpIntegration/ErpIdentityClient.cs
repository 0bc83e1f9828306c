/*
 * Adapts the resolved IIdentityClient to the ERP integration's IErpIdentityClient by passing token
 * requests straight through.
 */
using TalviNix.DependencyConfiguration;
using Ixtavo.Core.Interfaces;
using Ixtavo.ErpIntegration.Interfaces;
using System.Threading.Tasks;

namespace TalviNix.UI.ErpIntegration;

public class ErpIdentityClient : IErpIdentityClient
{
    readonly IIdentityClient _identityClient = IoC.Resolve<IIdentityClient>();

    /// <summary>
    /// Returns whatever token string the underlying identity client produces.
    /// </summary>
    public async Task<string> AcquireAccessTokenAsync()
    {
        return await _identityClient.AcquireAccessTokenAsync();
    }
}
