/*
 * Bundles an IBegrotingsRegel with its StructuurIndex, MetingId and Hoeveelheid as unchecked
 * settable properties.
 */
using TalviNix.BL;

namespace TalviNix.UI.Begroting;

class IxtavoMetenBegrotingsregel
{
    internal int StructuurIndex { get; set; }
    internal IBegrotingsRegel BegrotingsRegel { get; set; }
    internal Guid MetingId { get; set; }
    internal double Hoeveelheid { get; set; }
}
