/*
 * Internal contract that reports asynchronously, as a bool, whether a given Feature is accessible.
 */
using System.Threading.Tasks;

using TalviNix.UI.LicenseModule.Features;

namespace TalviNix.UI.LicenseModule
{
  internal interface IFeatureAccessChecker
  {
    Task<bool> HasAccessAsync (Feature feature);
  }
}
