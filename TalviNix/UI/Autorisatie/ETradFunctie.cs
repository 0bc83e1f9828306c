/*
 * Function codes whose numbers are set explicitly and are not contiguous.
 */
namespace TalviNix.UI.Autorisatie
{
    public enum ETradFunctie
    {
        BeeldModellenBegroting = 2371,
        BeeldModellenMeetstaat = 2372,
        ExtraActualiseren = 2610,
        ExtraSamenvoegen = 2611,
    }
}
