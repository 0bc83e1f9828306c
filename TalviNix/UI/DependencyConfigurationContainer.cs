/*
 * Registers the UI's services in a Microsoft.Extensions.DependencyInjection collection before a
 * provider is built. Singletons such as the license, session, connection and URL services share
 * one instance per provider. Presenters, views, dialogs and progress bars are transient, so each
 * resolve yields a new object. Registration is grouped into helper methods, followed by the ERP
 * and downloads registrations. When a service type is registered more than once, single-instance
 * resolution uses the last registration, so the order of these calls decides which implementation
 * wins.
 */
using TalviNix.Configuratie;
using TalviNix.Configuratie.Downloads;
using TalviNix.Interfaces;
using TalviNix.UI.Asynchroon;
using TalviNix.UI.ErpIntegration;
using TalviNix.UI.FileLocking;
using TalviNix.UI.IBActualisation;
using TalviNix.UI.IxtavoArtikelenService;
using TalviNix.UI.PelmeTec;
using TalviNix.UI.Identity;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.LogbookHelper;
using TalviNix.UI.ProgressBar;
using TalviNix.UI.Programma.Info;
using TalviNix.UI.Startup;
using TalviNix.Verbindingen.Verbindingstatus;
using Ixtavo.DownloadDataFiles;
using Ixtavo.FileLocking;
using Ixtavo.IBArtikelenService;
using Ixtavo.IBArtikelenService.Interfaces;
using Ixtavo.IBArtikelenService.UI.WinForms;
using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.UI
{
	public static class DependencyConfigurationContainer
	{
		public static void Register(ServiceCollection services)
		{
			services.AddSingleton<IBrinkSwBeheerWrapper, BrinkSwBeheerWrapper>();
			services.AddSingleton<ILicenseProvider, LicenseProvider>();
			services.AddSingleton<ISessionContext, SessionContext>();
			services.AddSingleton<Configuratie.Interfaces.IUrlService, UrlService>();
			services.AddSingleton<IVerbindingsManager, VerbindingsManager>();
			services.AddSingleton<ILogbookHelper, LogbookHelper.LogbookHelper>();
			// This IIdentityClient belongs to a different namespace than the one mapped to
			// IasIdentityClient in RegisterIBArtikelenServices, so both registrations coexist.
			services.AddSingleton<Ixtavo.Core.Interfaces.IIdentityClient, IdentityClient>();
			services.AddSingleton<IFeatureAccessChecker, FeatureAccessChecker>();
			services.AddSingleton<IDownloadDataFilesConfiguration, DownloadsConfiguratie>();
			services.AddSingleton<IDownloadDestinations, DownloadDestinations>();
			services.AddSingleton<IHiddenFormSynchronizerAccess, HiddenFormSynchronizerWrapper>();
			services.AddSingleton<IFileLockWindowsStorageProvider, WindowsStorageProvider>();

			RegisterIBArtikelenServices(services);
			RegisterBegrotingHelperServices(services);
			RegisterProgressBarServices(services);
			RegisterFormsServiceServices(services);
			RegisterProgramInfoServices(services);

			// The ERP and downloads registrations come last, so any overlap they have with earlier
			// lines takes precedence.
			services.RegisterErpDependencies();
			DownloadsConfiguration.Register(services);
		}

		private static void RegisterFormsServiceServices(ServiceCollection services)
		{
			// Presenter and view are transient, so each resolve builds a new pair.
			services.AddTransient<IPelmeTecPresenter, PelmeTecPresenter>();
			services.AddTransient<IPelmeTecView, PelmeTecView>();
		}

		private static void RegisterBegrotingHelperServices(ServiceCollection services)
		{
			services.AddSingleton<IBegrotingHelper, BegrotingHelper>();
			services.AddSingleton<IActiefBegrotingMiddelen, ActiefBegrotingMiddelen>();

			services.AddSingleton<Begroting.ISamenvoegen, Begroting.Samenvoegen>();
		}

		private static void RegisterProgressBarServices(ServiceCollection services)
		{
			services.AddTransient<IProgressBarDialog, ProgressBarDialog>();
			services.AddTransient<IProgressBarDialogSucceeded, ProgressBarDialogSucceeded>();

			services.AddTransient<IProgressSuccededPresenter, ProgressSuccededPresenter>();
		}

		private static void RegisterIBArtikelenServices(ServiceCollection services)
		{
			// The library's own registrations run first, so the application-specific mappings
			// below take precedence for any service type they share.
			Ixtavo.IBArtikelenService.UI.WinForms.IasDependenciesConfiguration.Register(services);

			services.AddSingleton<IConfigurationValues, IasConfigurationValues>();
			services.AddSingleton<IIBArtikelWriter, IasArticleWriter>();
			services.AddSingleton<Ixtavo.IBArtikelenService.Interfaces.IIdentityClient, IasIdentityClient>();
			services.AddSingleton<ITelemetryClientFunctions, IasTelemetryClientFunctions>();
			services.AddSingleton<IIBBegrotingManager, IasBegrotingManager>();
			// Unlike the other article-service mappings, the progress bar presenter is transient,
			// so every resolve gets a new instance.
			services.AddTransient<IProgressBarPresenter, IasProgressBarPresenter>();
		}

		private static void RegisterProgramInfoServices(ServiceCollection services)
		{
			services.AddTransient<IInfoDialog, InfoDialog>();
			services.AddTransient<IInfoPresenter, InfoPresenter>();
		}
	}
}
