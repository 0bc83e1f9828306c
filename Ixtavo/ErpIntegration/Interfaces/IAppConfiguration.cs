namespace Ixtavo.ErpIntegration.Interfaces;

/// <summary>
/// Supplied by the application: who it is and where the ERP data service is.
/// </summary>
public interface IAppConfiguration
{
    string AppName { get; }

    string DataServiceUrl { get; }
}
