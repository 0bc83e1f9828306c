/*
 * Opens a folder-selection dialog for a string configuration value and writes the chosen path back
 * when the user confirms. The value's name picks the folder context, and the current path is
 * turned into a folder id through the server map. The dialog opens on that id and is parented to
 * the form holding the owner control.
 */
using System.Windows.Forms;
using TalviNix.Business.Interfaces;
using LanraVan;
using LanraVan.Interfaces;
using LanraVan.UI.WinForms.Interfaces;
using static TalviNix.DependencyConfiguration.IoC;

namespace TalviNix.UI.Configuration;

public class SqlMapDialogProvider : IConfigurationDialogProvider
{
	/// <summary>
	/// Resolved from the container once, when the provider is created.
	/// </summary>
	private readonly Interfaces.IServerMap _serverMap = Resolve<Interfaces.IServerMap>();

	/// <summary>
	/// Key to find this provider
	/// </summary>
	public const string Key = "SqlMapProvider";

	/// <inheritdoc />
	public void StartDialog(IConfigurationValueBase configurationValue, ConfigurationAttribute attribute, object ownerControl)
	{
		var configControl = ownerControl as IConfigurationControl;
		var value = configurationValue as IConfigurationValueRef<string>;
		// The method does nothing unless the owner is an IConfigurationControl and the value holds
		// a string.
		if (configControl == null || value == null)
			return;
		EMapContext mapContext;
		switch (configurationValue.Name)
		{
			case nameof(IUserConfig.DbLocationBegrotingen):
				mapContext = EMapContext.Begroting;
				break;
			case nameof(IUserConfig.DbLocationBasisbegrotingen):
				mapContext = EMapContext.Basis;
				break;
			case nameof(IUserConfig.DbLocationReferentiebegrotingen):
				mapContext = EMapContext.Referentie;
				break;
			case nameof(IUserConfig.DbLocationProjecten):
				mapContext = EMapContext.Project;
				break;
			// Any other value name opens the dialog with the Onbekend context.
			default:
				mapContext = EMapContext.Onbekend;
				break;
		}
		var mapNummer = value.Value != null ? _serverMap.GeefMapId(value.Value) : 0;
		// A null value, or an id of 0 from GeefMapId, both open the dialog on folder 1.
		if (mapNummer == 0)
		{
			mapNummer = 1;
		}

		var mapDialog = new Brink.BServerMapDlgMetIcon(mapNummer, false, mapContext);
		mapDialog.ShowDialog((ownerControl as Control)?.FindForm());
		// Any result other than OK leaves the value unchanged.
		if (mapDialog.DialogResult == DialogResult.OK)
		{
			value.Value = mapDialog._ActiefMapPad;
		}
	}

	/// <summary>
	/// Returns Key, so the provider's name and its lookup key stay the same.
	/// </summary>
	public string Name => Key;
}
