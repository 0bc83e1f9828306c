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

    /// <summary>
    /// F4 copies the field and moves to the next one.
    /// </summary>
    IConfigurationValue<bool> FntKopieRubriekNext { get; }

    /// <summary>
    /// F7: a new line is added automatically.
    /// </summary>
    IConfigurationValue<bool> FntAutRegelAan { get; }

    /// <summary>
    /// F9 inserts the new line above the active one.
    /// </summary>
    IConfigurationValue<bool> FntRegelBijBoven { get; }

    /// <summary>
    /// F9 puts the cursor in the first column of the new line.
    /// </summary>
    IConfigurationValue<bool> FntRegelBijHome { get; }

    /// <summary>
    /// Editing a field starts with the cursor at its start.
    /// </summary>
    IConfigurationValue<bool> FntVeldEnterHome { get; }

    /// <summary>
    /// F11 deletes the selected lines.
    /// </summary>
    IConfigurationValue<bool> FntF11VerwijderdSelectie { get; }
}
