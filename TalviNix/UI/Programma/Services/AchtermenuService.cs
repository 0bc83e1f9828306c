/*
 * Sets which entries of the ribbon's application menu are visible and enabled. It decides this
 * from the active child windows, the database type, the install mode and the licensed modules.
 * ZetAchtermenuAanUit is the entry point: it first switches whole menu groups through
 * SetAchterMenuStatus, which gates enabling with HeeftModule's license check. It then runs the
 * per-section refresh methods, which set individual tools by key. Because those refreshes run
 * after the group pass, their settings are what remain for the tools they touch. Several sections
 * also get a newly created BucAchterMenuPanel as their hosted control on each refresh.
 */
using System.Windows.Forms;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.Begroting;
using TalviNix.UI.ErpIntegration;
using TalviNix.UI.Extensions;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Modulen.Project;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Programma.Services;

public class AchtermenuService : IAchtermenuService
{
	public bool AchterMenuActie { get; set; }

	/// <summary>
	/// These are resolved from the container when the service is constructed, so their
	/// registrations must exist before the first instance is created.
	/// </summary>
	private readonly IBrinkSwbBeheer _brinkSwbBeheer = IoC.Resolve<IBrinkSwbBeheer>();
	private readonly ILicenseProvider _licenseProvider = IoC.Resolve<ILicenseProvider>();
	private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
	private readonly IInstallMode _installInfo = IoC.Resolve<IInstallMode>();

	/// <summary>
	/// Recomputes the whole menu state from the current windows. projectOpen follows any MDI child
	/// and bestandOpen only a reference child. bazis is the inverse of IsPricingModule, so the
	/// opening and settings groups show only when IsPricingModule is true.
	/// </summary>
	public void ZetAchtermenuAanUit(Form? activeMdiChild, BTradRefChild? actiefTradRefChild, BTradProjectChild? actiefTradProjectChild,
		BTradBegrChild? actiefTradBegrChild, UltraToolbarsManager? toolbarsManager)
	{
		var projectOpen = activeMdiChild is not null;
		var bestandOpen = actiefTradRefChild is not null;
		var bazis = !_brinkSwbBeheer.IsPricingModule();

		SetAchterMenuStatus("ApplicationMenuEigenschappen", bestandOpen, toolbarsManager);
		SetAchterMenuStatus("ApplicationMenuOpenen", !bazis, toolbarsManager);
		SetAchterMenuStatus("ApplicationMenuSluiten", projectOpen, toolbarsManager);
		SetAchterMenuStatus("ApplicationMenuOpslaan", projectOpen, toolbarsManager);
		SetAchterMenuStatus("ApplicationMenuOpslaanAls", bestandOpen, toolbarsManager);
		SetAchterMenuStatus("ApplicationMenuExporteren", bestandOpen, toolbarsManager);
		// Printing is available for a reference child or a project child; which reports appear is
		// decided later in AchtermenuAfdrukkenVerversen.
		SetAchterMenuStatus("ApplicationMenuAfdrukken", bestandOpen || actiefTradProjectChild is not null, toolbarsManager);
		SetAchterMenuStatus("ApplicationMenuInstellingen", !bazis, toolbarsManager);
		// Update checking is shown only for an MSIX installation.
		SetAchterMenuStatus("HelpCheckUpdates", _installInfo.Mode == Installation.MSIX, toolbarsManager);

		AchtermenuEigenschappenVerversen(actiefTradRefChild, toolbarsManager);
		AchtermenuNieuwVerversen(toolbarsManager);
		AchtermenuOpenenVerversen(toolbarsManager);
		AchtermenuBeheerVerversen(toolbarsManager);
		AchterMenuInstellingenVerversen(toolbarsManager);
		AchtermenuLogboekVerversen(toolbarsManager);
		AchtermenuImporterenVerversen(bazis, toolbarsManager);
		AchtermenuExporterenVerversen(actiefTradBegrChild, toolbarsManager);
		AchtermenuImporterenVerversen(actiefTradProjectChild != null, toolbarsManager);
		AchtermenuAfdrukkenVerversen(actiefTradProjectChild != null, toolbarsManager);
	}

	/// <summary>
	/// Looks the key up in the global tool collection: a popup gets the flag on itself and on two
	/// levels of children, and a button on itself only. Any other tool type is left untouched.
	/// Visibility follows mode alone, while enabling also needs HeeftModule, so an unlicensed entry
	/// stays visible but greyed. For example, mode true for "Cuf Xml" without the CUF module gives
	/// Visible true and Enabled false.
	/// </summary>
	public void SetAchterMenuStatus(string key, bool mode, UltraToolbarsManager? toolbarsManager)
	{
		if (toolbarsManager.Tools[key] is PopupMenuTool popup)
		{
			popup.SharedProps.Enabled = popup.SharedProps.Visible = mode;

			foreach (var item in popup.Tools)
			{
				// Labels keep their state, but only at this first level; grandchildren are set
				// whatever their type.
				if (item is LabelTool)
				{
					continue;
				}

				item.SharedProps.Visible = mode;
				item.SharedProps.Enabled = mode && HeeftModule(item);

				if (item is PopupMenuTool subPop)
				{
					foreach (var subItem in subPop.Tools)
					{
						subItem.SharedProps.Visible = mode;
						subItem.SharedProps.Enabled = mode && HeeftModule(subItem);
					}
				}
			}
		}
		else if (toolbarsManager.Tools[key] is ButtonTool ot)
		{
			ot.SharedProps.Visible = mode;
			ot.SharedProps.Enabled = mode && HeeftModule(ot);
		}
	}

	/// <summary>
	/// Maps specific tool keys to a license check. A null tool, a null key or any other key returns
	/// true, so menu entries are enabled by default unless their key is listed here.
	/// </summary>
	private bool HeeftModule(ToolBase? tool)
	{
		if (tool?.Key is not null)
		{
			switch (tool.Key)
			{
				case "Opslaan als CUFXML":
				case "Cuf Xml":
					return _licenseProvider.HeeftModuleCuf();
				case "Eigenschappen Meetstaten":
				case "Eigenschappen Meetstaatmodellen":
				case "Meetstaatmodellen":
				case "AfdrukkenMstAfdrukken":
				case "Meetstaten afdrukvoorbeeld":
					return _licenseProvider.HeeftModuleMeten();
				case "AfdrukkenMjobAfdrukken":
				case "Begroting afdrukvoorbeeld MJOB":
					return _licenseProvider.HeeftModuleOnderhoud();
				case "Project":
				case "Als Project":
				case "Beheer Projecten":
					return _licenseProvider.HeeftModuleProject();
			}
		}

		return true;
	}

	private static void AchtermenuEigenschappenVerversen(BTradRefChild? actiefTradRefChild, UltraToolbarsManager toolbarsManager)
	{
		// The hard cast requires this navigation entry to be a PopupMenuTool and throws otherwise.
		// Each container tool gets a new panel with its resolved caption while a reference child
		// is active, and loses its control when none is.
		foreach (var toolSub in ((PopupMenuTool)toolbarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuEigenschappen"]).Tools)
		{
			if (toolSub is PopupControlContainerTool)
			{
				if (actiefTradRefChild is not null)
				{
					toolSub.Control = new BucAchterMenuPanel(toolSub.CaptionResolved);
				}
				else
				{
					toolSub.Control = null;
				}
			}
		}
	}

	private void AchterMenuInstellingenVerversen(UltraToolbarsManager toolbarsManager)
	{
		var isSql = ConfiguratieHelper.IsSqlServerDatabase;
		var resultaat = _applicatie.AutoriseerFunctie(1000);

		// Authorization and backup exclude each other: the first is shown only on SQL Server, the
		// second only otherwise.
		toolbarsManager.Tools["CmAutorisatie"].SharedProps.Visible = isSql;
		// Authorization is enabled only when the function's result is anything other than
		// Onbeperkt.
		toolbarsManager.Tools["CmAutorisatie"].SharedProps.Enabled = isSql && resultaat != EFunctieAutorisatie.Onbeperkt;
		toolbarsManager.Tools["CmReservekopie"].SharedProps.Visible = !isSql;
		toolbarsManager.Tools["CmReservekopie"].SharedProps.Enabled = !isSql;

		foreach (var item in ((PopupMenuTool)toolbarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuInstellingen"]).Tools)
		{
			// Every container item except these three keys receives a new panel on each refresh;
			// the excluded ones keep whatever control they already have.
			if (item.Key != "CmKopteksEnVoettekst" && item.Key != "CmCodelijstBestanden" && item.Key != "CmReservekopie"
			    && item is PopupControlContainerTool)
			{
				item.Control = new BucAchterMenuPanel(item.CaptionResolved);
			}
		}
	}

	private static void AchtermenuLogboekVerversen(UltraToolbarsManager toolbarsManager)
	{
		// A missing or non-popup log entry is skipped without error.
		if (toolbarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuLogboek"] is not PopupMenuTool logboek)
		{
			return;
		}

		logboek.Control = new BucAchterMenuPanel(logboek.CaptionResolved);
	}

	/// <summary>
	/// XTB import is shown on SQL Server but enabled only when isDemo is false; the time-norms
	/// entry uses IsInstallatieVersie for both flags.
	/// </summary>
	public void AchtermenuImporterenVerversen(bool isDemo, UltraToolbarsManager toolbarsManager)
	{
		var isSql = ConfiguratieHelper.IsSqlServerDatabase;
		var isInstallatieVersie = _applicatie.IsInstallatieVersie;

		toolbarsManager.Tools["Import XTB-bestand"].SharedProps.Visible = isSql;
		toolbarsManager.Tools["Import XTB-bestand"].SharedProps.Enabled = isSql && !isDemo;

		toolbarsManager.Tools["Uneto-VNI Calculatietijdnormen"].SharedProps.Visible = isInstallatieVersie;
		toolbarsManager.Tools["Uneto-VNI Calculatietijdnormen"].SharedProps.Enabled = isInstallatieVersie;
	}

	/// <summary>
	/// Budget-side reports show only without a project child, and project-side reports only with
	/// one; the maintenance and project reports also need their license to be enabled. For example,
	/// project true without the project module shows both project reports greyed and hides the
	/// other five.
	/// </summary>
	private void AchtermenuAfdrukkenVerversen(bool project, UltraToolbarsManager toolbarsManager)
	{
		toolbarsManager.Tools["AfdrukkenBgrAfdrukken"].SharedProps.Visible = !project;
		toolbarsManager.Tools["AfdrukkenBgrAfdrukken"].SharedProps.Enabled = !project;

		toolbarsManager.Tools["AfdrukkenMidAfdrukken"].SharedProps.Visible = !project;
		toolbarsManager.Tools["AfdrukkenMidAfdrukken"].SharedProps.Enabled = !project;

		toolbarsManager.Tools["AfdrukkenMstAfdrukken"].SharedProps.Visible = !project;
		toolbarsManager.Tools["AfdrukkenMstAfdrukken"].SharedProps.Enabled = !project;

		toolbarsManager.Tools["AfdrukkenMjobAfdrukken"].SharedProps.Visible = !project;
		toolbarsManager.Tools["AfdrukkenMjobAfdrukken"].SharedProps.Enabled = !project && _licenseProvider.HeeftModuleOnderhoud();

		toolbarsManager.Tools["Begroting afdrukvoorbeeld MJOB"].SharedProps.Visible = !project;
		toolbarsManager.Tools["Begroting afdrukvoorbeeld MJOB"].SharedProps.Enabled = !project && _licenseProvider.HeeftModuleOnderhoud();

		toolbarsManager.Tools["AfdrukkenRawAfdrukken"].SharedProps.Visible = project;
		toolbarsManager.Tools["AfdrukkenRawAfdrukken"].SharedProps.Enabled = project && _licenseProvider.HeeftModuleProject();

		toolbarsManager.Tools["AfdrukkenOffertespiegelAfdrukken"].SharedProps.Visible = project;
		toolbarsManager.Tools["AfdrukkenOffertespiegelAfdrukken"].SharedProps.Enabled = project && _licenseProvider.HeeftModuleProject();
	}

	private void AchtermenuExporterenVerversen(BTradBegrChild? actiefTradBegrChild, UltraToolbarsManager toolbarsManager)
	{
		var isSql = ConfiguratieHelper.IsSqlServerDatabase;

		toolbarsManager.Tools["Opslaan als TRAD-XTB"].SharedProps.Visible = isSql;
		toolbarsManager.Tools["Opslaan als TRAD-XTB"].SharedProps.Enabled = isSql;

		// The ERP entry is requested only when a budget child is active.
		var berekening = actiefTradBegrChild is null;
		ShowERPMenuItem("NaarErpContainer", !berekening, toolbarsManager);
	}

	/// <summary>
	/// The Nieuw, Openen and Beheer refreshes each gate one project entry the same way: it is
	/// visible on SQL Server and enabled only when the project module is also licensed.
	/// </summary>
	private void AchtermenuNieuwVerversen(UltraToolbarsManager toolbarsManager)
	{
		var isSql = ConfiguratieHelper.IsSqlServerDatabase;

		toolbarsManager.Tools["Project"].SharedProps.Visible = isSql;
		toolbarsManager.Tools["Project"].SharedProps.Enabled = isSql && _licenseProvider.HeeftModuleProject();
	}

	private void AchtermenuBeheerVerversen(UltraToolbarsManager toolbarsManager)
	{
		var isSql = ConfiguratieHelper.IsSqlServerDatabase;

		toolbarsManager.Tools["Beheer Projecten"].SharedProps.Visible = isSql;
		toolbarsManager.Tools["Beheer Projecten"].SharedProps.Enabled = isSql && _licenseProvider.HeeftModuleProject();
	}

	private void AchtermenuOpenenVerversen(UltraToolbarsManager toolbarsManager)
	{
		var isSql = ConfiguratieHelper.IsSqlServerDatabase;

		toolbarsManager.Tools["Als Project"].SharedProps.Visible = isSql;
		toolbarsManager.Tools["Als Project"].SharedProps.Enabled = isSql && _licenseProvider.HeeftModuleProject();
	}

	public void ShowERPMenuItem(string key, bool show, UltraToolbarsManager toolbarsManager)
	{
		// An unknown key returns quietly, so the indexer below is only reached for registered
		// tools.
		if (!toolbarsManager.Tools.Exists(key))
		{
			return;
		}

		var cont = toolbarsManager.Tools[key];
		var showContainer = show;
		// With show true, the container is still hidden when its control reports no vendors; both
		// flags go to ZetMenuoptieAanUit, so the entry and its container can differ.
		if (show && cont is PopupControlContainerTool { Control: NaarErpVerzendenControl { AnyVendors: false } })
		{
			showContainer = false;
		}

		cont.ZetMenuoptieAanUit(show, showContainer);
	}
}
