/*
 * Maps an ERP vendor connection to the supplier display name used in the UI.
 */
using Ixtavo.ErpIntegration;

namespace TalviNix.UI.ErpIntegration
{
    internal static class ErpVendorConnectionExtensions
    {
        internal static string OphalenErpLeverancierNaam(this ErpVendorConnection vendorConnection)
        {
            // Only the three known vendor ids get a name. Any other ErpId yields an empty string
            // instead of an exception.
            return vendorConnection.ErpId switch
            {
                ErpVendor.Div => "Bouw7",
                ErpVendor.FourPS => "4PS",
                ErpVendor.TwelveBuild => "12Build",
                _ => string.Empty
            };
        }
    }
}
