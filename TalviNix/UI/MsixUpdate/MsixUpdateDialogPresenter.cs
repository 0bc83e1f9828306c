/*
 * Shows the MSIX update dialogs modally, owned by the main client form. The install prompt can be
 * called from background threads and marshals itself onto the form's UI thread. It builds the
 * dialog from the configured application name, the database type and a release notes URI derived
 * from the version.
 */
using System;
using System.Windows.Forms;
using TalviNix.Configuratie.Extensions;
using TalviNix.Interfaces;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.MsixUpdate;

public class MsixUpdateDialogPresenter : IMsixUpdateDialogPresenter
{
	private TalviNix.Configuratie.Interfaces.ILanraVan lanraVan;
	private ITradClient tradClient;
	private IHelpProviderWrapper helpProviderWrapper;
	private ILogger<MsixUpdateDialogPresenter> logger;

	public MsixUpdateDialogPresenter(TalviNix.Configuratie.Interfaces.ILanraVan lanraVan, ITradClient tradClient, IHelpProviderWrapper helpProviderWrapper, ILogger<MsixUpdateDialogPresenter> logger)
	{
		this.lanraVan = lanraVan;
		this.tradClient = tradClient;
		this.helpProviderWrapper = helpProviderWrapper;
		this.logger = logger;
	}

	public bool ShowInstallUpdateDialog(string newVersion)
	{
		// Periodic checks run on the thread pool, so creating the form must be moved to the thread
		// that owns the main form.
		if (tradClient.Form.InvokeRequired)
		{
			return (bool)tradClient.Form.Invoke(new Func<bool>(() => ShowDialog(newVersion)));
		}
		return ShowDialog(newVersion);

		bool ShowDialog(string version)
		{
			// A missing configuration yields an empty application name rather than an exception.
			string applicationName = lanraVan.Configuration?.ApplicationName() ?? string.Empty;
			Uri releaseNotesUri = GetReleaseNotesUri(newVersion);
			// When no database type is set, the enum's default value is compared instead.
			bool isMsSql = lanraVan.DatabaseType.Value.GetValueOrDefault() == BrinkDatabaseType.MicrosoftSqlServer;
			using InstallUpdateDialog dialog = new InstallUpdateDialog(releaseNotesUri, applicationName, version, isMsSql);
			// Closing, cancelling or any result other than OK counts as "not now".
			return dialog.ShowDialog(tradClient.Form) == DialogResult.OK;
		}
	}

	private Uri GetReleaseNotesUri(string newVersion)
	{
		// For example, version "1.2.3" becomes "1_2_3", which gives HelpNamespace +
		// "?releasenotes-versie-1_2_3.html".
		string versionPart = newVersion.Replace('.', '_');
		// TryCreate fails when the combined string is not an absolute URI, for example when
		// HelpNamespace is empty or relative.
		if (Uri.TryCreate(helpProviderWrapper.HelpProvider.HelpNamespace + "?releasenotes-versie-" + versionPart + ".html", UriKind.Absolute, out Uri? releaseNotesUri))
		{
			return releaseNotesUri;
		}
		logger.LogWarning("Could not create release notes URI with base {Base} for version {NewVersion}, falling back to general release notes page.", helpProviderWrapper.HelpProvider.HelpNamespace, newVersion);
		return new Uri("https://docs.example/bouw/help/?releasenotes.html");
	}

	public void ShowNoUpdateAvailableDialog()
	{
		string applicationName = lanraVan.Configuration?.ApplicationName() ?? string.Empty;
		using NoUpdateDialog dialog = new NoUpdateDialog(applicationName);
		dialog.ShowDialog(tradClient.Form);
	}

	public void ShowUpdateErrorDialog()
	{
		using ErrorUpdateDialog dialog = new ErrorUpdateDialog();
		dialog.ShowDialog(tradClient.Form);
	}
}
