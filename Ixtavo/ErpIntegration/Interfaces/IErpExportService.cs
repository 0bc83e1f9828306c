namespace Ixtavo.ErpIntegration.Interfaces;

/// <summary>
/// Sends the budget to the ERP system of its vendor connection.
/// </summary>
public interface IErpExportService
{
    Task<ErpExportResult> ExportToErpAsync(CancellationToken cancellationToken = default);
}
