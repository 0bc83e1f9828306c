/*
 * Hosts one application configuration control, stored under the empty key and built from the
 * LanraVan configuration manager. Construction loads all group configurations and refreshes the
 * company and group configurations. It then clears their change flags, so only later edits count.
 * AfterControlsAdded sets up the scope combobox, starting on "Company". On closing, non-built-in
 * configurations whose scope is inactive are removed. If any remaining group or company
 * configuration changed, the user is warned that changes apply after a restart, and the settings
 * are saved centrally.
 */
using System.Linq;

using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using LanraVan.Interfaces;
using LanraVan.UI.WinForms.Controls;
using LanraVan.UI.WinForms.Interfaces;
using Ixtavo.Configuratiebeheer.Properties;

using Infragistics.Win.UltraWinTabControl;

namespace Ixtavo.Configuratiebeheer.UI.Modules;

internal class ApplicatieConfiguratieModule : ConfiguratieModuleBase
{
    private ILanraVanManager _lanraVanManager;

    /// <summary>
    /// Resolved on first use. The constructor's call to CreateApplicationConfigurationControl is
    /// normally what triggers it.
    /// </summary>
    private ILanraVanManager LanraVanManager => _lanraVanManager ??= IoC.Resolve<ILanraVanManager>();

    private readonly IScopeManager _scopeManager = IoC.Resolve<IScopeManager>();

    public ApplicatieConfiguratieModule()
    {
        Controls.Add(string.Empty, CreateApplicationConfigurationControl());
    }

    public override string Key => "productsettings";

    public override string Naam => Resources.ApplicatieConfiguratieModuleNaam;

    public override string Titel => Resources.ApplicatieConfiguratieModuleTitel;

    public override string Omschrijving => Resources.ApplicatieConfiguratieModuleOmschrijving;

    public override string ImageSmallResourceName => "Ixtavo.Configuratiebeheer.Resources.productsettings 16x16.png";

    public override string ImageLargeResourceName => "Ixtavo.Configuratiebeheer.Resources.productsettings 32x32.png";

    public override void AfterControlsAdded(bool disableNodeSelection = false)
    {
        // Returns quietly if the entry is missing or holds another control type.
        if (!Controls.ContainsKey(string.Empty) || Controls[string.Empty] is not ApplicationConfigurationControl ctrl)
        {
            return;
        }

        ctrl.DisableNodeSelection = disableNodeSelection;
        ctrl.InitializeScopeCombobox(_scopeManager);
        ctrl.SelectedScope = "Company";

        // The base passes over every control, docking it to fill and calling Initialize on those
        // that support it. The disableNodeSelection flag has already been applied to the control
        // directly.
        base.AfterControlsAdded(false);
    }

    public override void OnFormClosing(System.Windows.Forms.Form parent)
    {
        // Reads the field rather than the property, so closing never causes the manager to be
        // resolved.
        if (_lanraVanManager == null)
        {
            return;
        }

        // Keys other than empty, "User", "Global" and "Company" are scope configurations. The ones
        // whose scope is no longer active are dropped. ToList takes a snapshot first, so removing
        // entries does not disturb the enumeration.
        LanraVanManager.ConfigurationManager.Configurations.Where(c => c.Key != string.Empty && c.Key != "User" && c.Key != "Global" && c.Key != "Company")
            .Where(c => !_scopeManager.IsActive(c.Key))
            .ToList().ForEach(c => LanraVanManager.ConfigurationManager.Configurations.Remove(c));

        // Unlike the pruning step, "Company" counts here, so a change to the company configuration
        // alone also triggers the warning and the save.
        if (LanraVanManager.ConfigurationManager.Configurations.Any(c => c.Key != string.Empty && c.Key != "User" && c.Key != "Global" && c.Value.IsChanged))
        {
            Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(parent, Resources.ChangesAreUsedAfterRestart, Resources.Applicatie,
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

            foreach (var config in LanraVanManager.ConfigurationManager.Configurations
                .Where(c => c.Key != string.Empty && c.Key != "User" && c.Key != "Global").Select(kv => kv.Value).Cast<ILanraVan>().ToList())
            {
                if (config.DatabaseType.Value == BrinkDatabaseType.MicrosoftSqlServer && string.IsNullOrWhiteSpace(config.DatabaseVerbindingsnaam.Value))
                {
                    config.DatabaseType.Value = BrinkDatabaseType.MicrosoftSqlServer;
                }
            }

            // Group configurations are refreshed from the edits before the central settings are
            // saved.
            LanraVanManager.ConfigurationManager.UpdateGroupConfigurations();
            LanraVanManager.SlaCentraleInstellingenOp();
        }

        base.OnFormClosing(parent);
    }

    private ApplicationConfigurationControl CreateApplicationConfigurationControl()
    {
        var configurationManager = LanraVanManager.ConfigurationManager;

        // The order matters. Loading and refreshing may mark configurations as changed, so the
        // flags are reset last.
        configurationManager.AddAllGroupConfigurations();
        configurationManager.UpdateCompanyConfiguration();
        configurationManager.UpdateGroupConfigurations();
        ResetIsChangedForGroupsAndCompany(configurationManager);

        var brinkSwbBeheer = IoC.Resolve<IBrinkSwbBeheer>();

        return new ApplicationConfigurationControl(TalviNix.Configuratie.Properties.Resources.ResourceManager, IoC.ServiceProvider, configurationManager, true,
            string.Empty, brinkSwbBeheer.KlantNaam, 1);
    }

    /// <summary>
    /// Clears the change flag on every configuration except the empty, "User" and "Global" keys,
    /// which leaves only the group and company ones.
    /// </summary>
    private static void ResetIsChangedForGroupsAndCompany(IConfigurationManager configurationManager) =>
        configurationManager.Configurations.Where(c => c.Key != string.Empty && c.Key != "User" && c.Key != "Global")
        .ToList().ForEach(c => c.Value.IsChanged = false);
}
