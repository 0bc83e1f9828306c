/*
 * Callback type that receives a vendor Guid and returns nothing.
 */
using System;

namespace TalviNix.UI.ErpIntegration
{
  public delegate void VendorSelectedDelegate (Guid vendorId);
}
