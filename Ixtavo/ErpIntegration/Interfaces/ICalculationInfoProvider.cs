namespace Ixtavo.ErpIntegration.Interfaces;

/// <summary>
/// Supplied by the application: the budget to send.
/// </summary>
public interface ICalculationInfoProvider
{
    Task<CalculationInfo> GetCalculationInfoAsync(CancellationToken cancellationToken = default);
}
