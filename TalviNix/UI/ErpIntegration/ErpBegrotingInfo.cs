/*
 * Supplies the ERP integration with the identity of the budget currently held by the resolved
 * IBegrotingHelper: its vendor connection id, external id and name, wrapped in a CalculationInfo.
 */
using TalviNix.BL;
using TalviNix.DependencyConfiguration;
using Ixtavo.ErpIntegration;
using Ixtavo.ErpIntegration.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TalviNix.UI.ErpIntegration
{
    internal sealed class ErpBegrotingInfo : ICalculationInfoProvider
    {
        private readonly IBegrotingHelper _begrotingHelper = IoC.Resolve<IBegrotingHelper>();

        public Task<CalculationInfo> GetCalculationInfoAsync(CancellationToken cancellationToken = default)
        {
            // With no budget loaded, each value falls back to Guid.Empty or an empty string, so
            // CalculationInfo.Create never receives null. The result is produced synchronously and
            // returned as an already completed task.
            var vendorId = _begrotingHelper.Begroting?._VendorConnectionId ?? Guid.Empty;
            var guid = _begrotingHelper.Begroting?._ExternalId ?? Guid.Empty;
            var naam = _begrotingHelper.Begroting?._Naam ?? string.Empty;

            return Task.FromResult(CalculationInfo.Create(vendorId, guid, naam));
        }
    }
}
