/*
 * Exposes customer fields as read-only strings and one asynchronous request that returns a bool.
 */
using System.Threading.Tasks;

namespace TalviNix.UI.Licentie
{
  public interface ICrmService
  {
    string KlantAdres { get; }
    string KlantCrownummer { get; }
    string KlantNaam { get; }
    string KlantPlaats { get; }
    string KlantPostcode { get; }
    Task<bool> CrmGegevensAanvragenAsync ();
  }
}
