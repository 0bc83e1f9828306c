/*
 * Opens the dialog for editing or adding a named connection string in the configuration screen.
 * Both paths resolve IConnectionStringDialog from IoC, show it over the form that holds the
 * configuration control, and on OK write through the editable values provider for the control's
 * selected scope, waiting on the async result. A false result shows an error with the entered name
 * and leaves the configuration unchanged.
 */
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using LanraVan;
using LanraVan.Interfaces;
using LanraVan.UI.WinForms.Interfaces;

using System.Linq;
using System.Windows.Forms;

namespace TalviNix.UI.ConfiguratieDialogen
{
    public class ConnectionStringDialogProvider : IEditableConfigurationValuesDialogProvider
    {
        public const string ProviderName = "ConnectionStringDialogProvider";

        public string Name => ProviderName;

        public void StartEditDialog(IConfigurationValueBase configurationValue, ConfigurationAttribute attribute, IEditableConfigurationValuesProvider editableConfigurationValuesProvider, IConfigurationControl configurationControl)
        {
            // First throws InvalidOperationException when no key matches the current value, and
            // the cast throws if a key is not a string.
            var connectionString = editableConfigurationValuesProvider.GetValues(scope: configurationControl.SelectedScope).First(item => item.Key != null && ((string)item.Key).Equals(configurationValue.Value));
            var naam = (string)(connectionString.Key) ?? string.Empty;

            IConnectionStringDialog dialog = IoC.Resolve<IConnectionStringDialog>();
            dialog.EditorAction = EditorAction.Wijzigen;
            dialog.VerbindingsNaam = naam;
            dialog.ConnectionString = connectionString.Value;
            // When the control is not a Control, or has no form, parentForm is null.
            Form parentForm = (configurationControl as Control)?.FindForm();
            if (!dialog.StartDialog(parentForm))
            {
                return;
            }

            // Result blocks the calling thread until the provider answers; the old name picks the
            // entry, which may be renamed to the dialog's name.
            if (!editableConfigurationValuesProvider.UpdateValueAsync(naam, dialog.VerbindingsNaam, dialog.ConnectionString, configurationControl.SelectedScope).Result)
            {
                MessageBox.Show(string.Format(ProjectResources.VerbindingsnaamBestaatAl, dialog.VerbindingsNaam), ProjectResources.Applicatiebeheer, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only after a successful update, so the setting follows a rename.
            configurationValue.Value = dialog.VerbindingsNaam;
        }

        public ConfigurationOptionValue StartNewDialog(IConfigurationValueBase configurationValue, ConfigurationAttribute attribute, IEditableConfigurationValuesProvider editableConfigurationValuesProvider, IConfigurationControl configurationControl)
        {
            IConnectionStringDialog dialog = IoC.Resolve<IConnectionStringDialog>();
            dialog.EditorAction = EditorAction.Nieuw;
            Form parentForm = (configurationControl as Control)?.FindForm();
            if (!dialog.StartDialog(parentForm))
            {
                return null;
            }

            // Same check as in edit: null is returned on cancel or when the provider refuses the
            // name.
            if (!editableConfigurationValuesProvider.AddValueAsync(dialog.VerbindingsNaam, dialog.ConnectionString, configurationControl.SelectedScope).Result)
            {
                MessageBox.Show(string.Format(ProjectResources.VerbindingsnaamBestaatAl, dialog.VerbindingsNaam), ProjectResources.Applicatiebeheer, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return new ConfigurationOptionValue(dialog.VerbindingsNaam, dialog.ConnectionString);
        }
    }
}
