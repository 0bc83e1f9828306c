/*
 * Declares two queries; GeefMiddelen yields BMiddel items, which can be passed straight to
 * GeefKostenpostenMetRijNummer.
 */
using System.Collections.Generic;

using TalviNix.BL;

namespace TalviNix.UI.IBActualisation
{
  public interface IActiefBegrotingMiddelen
  {
    IEnumerable<BMiddel> GeefMiddelen ();
    IEnumerable<KostenpostMetRijNummer> GeefKostenpostenMetRijNummer (IEnumerable<BMiddel> middelen);
  }
}
