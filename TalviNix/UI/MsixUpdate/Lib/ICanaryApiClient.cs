/*
 * Asynchronous canary queries; each takes the service base URI as a string, and one also takes a
 * company Guid.
 */
using System;
using System.Threading.Tasks;

namespace TalviNix.UI.MsixUpdate.Lib
{
  public interface ICanaryApiClient
  {
    Task<bool> IsCompanyIncludedInOngoingCanaryRelease (string baseUri, Guid companyId);
    Task<string> GetActiveCanaryReleaseName (string baseUri);
  }
}
