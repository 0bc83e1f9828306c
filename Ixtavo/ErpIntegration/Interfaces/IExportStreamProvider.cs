namespace Ixtavo.ErpIntegration.Interfaces;

/// <summary>
/// Supplied by the application: the budget in its export format.
/// </summary>
public interface IExportStreamProvider
{
    Stream CreateExportStream();
}
