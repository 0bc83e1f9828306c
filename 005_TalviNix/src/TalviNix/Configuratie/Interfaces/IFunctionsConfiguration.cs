using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// Settings of the budget functions.
/// </summary>
public interface IFunctionsConfiguration : IConfigurationBase
{
    IConfigurationValue<bool> AutoSyncFoldersOnChangingLine { get; }

    IConfigurationValue<bool> UMCBegrotingAskOnCopy { get; }

    IConfigurationValue<bool> KeepMiddelInUMCBegroting { get; }
}
