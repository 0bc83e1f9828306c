/*
 * Hosts one project in a dockable child window that switches between views of the same BProject:
 * general project data, the grid of project estimates, the quotes overview with its optional
 * comparison ("spiegel") grid, and a logbook pane. The constructor stores the project and its
 * database object. MaakUcRechts then builds the child controls, and OnLoad restores the last saved
 * view through the cm_* wrappers, which log telemetry and call Cm* handlers that catch and report
 * exceptions. Shared state is the current view in m_Onderwerp, the cached estimate list
 * m_BegrotingDbLijst (which Verversen clears so it is reread), and ribbon tools that are enabled,
 * checked or hidden as the view changes. It also merges and actualises estimates, prints quote
 * data, and exchanges quote data as XML.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Beheer;
using TalviNix.UI.Begroting;
using TalviNix.UI.Bewerkingen;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Modulen.Offertespiegel;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using LanraVan;

using FarPoint.Win.Spread.CellType;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TalviNix.Interfaces;
using Infragistics.Win;
using Microsoft.Extensions.Logging;
using TalviNix.UI.Autorisatie;
using System.Text;
using System.Xml.Schema;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.Exceptions;
using System.IO;

namespace TalviNix.UI.Modulen.Project
{
	public partial class BTradProjectChild : BGridChild, IDockableForm
	{
		#region Public Const

		/// <summary>
		/// Ribbon tool keys for the project tab. ToolClickProject switches on these exact strings,
		/// and the code also looks up tools in the toolbars manager by them, so they must equal the
		/// tools' Key values.
		/// </summary>
		public const string MNU_PROJECT_BEGROTINGEN = "Project Begrotingen";
		public const string MNU_PROJECT_OFFERTES = "Project Offertes";
		public const string MNU_PROJECT_INSTELLINGEN = "Project Instellingen";
		public const string MNU_PROJECT_OFFERTESPIEGEL = "Project Offertespiegel";
		public const string MNU_PROJECT_SORTEREN = "Project Sorteren";
		public const string MNU_PROJECT_SAMENVOEGEN = "Project Samenvoegen";
		public const string MNU_PROJECT_ACTUALISEREN = "Project Actualiseren";
		public const string MNU_PROJECT_BEGROTING_OPENEN = "Project Begroting openen";
		public const string MNU_PROJECT_INLEZENOFFERTEXML = "Offerte-XML";
		public const string MNU_PROJECT_OPSLAANOFFERTEXML = "Opslaan als Offerte-XML";

		/// <summary>
		/// Keys of tools on the comparison ribbon tab, handled by ToolClickOffertespiegel; most of
		/// them forward to the comparison grid inside m_UcOfferte.
		/// </summary>
		public const string MNU_OFFERTESPIEGEL_VOORKEUR = "Offertespiegel Offerte voorkeur";
		public const string MNU_OFFERTESPIEGEL_TOEVOEGEN = "Offertespiegel Offerte toevoegen";
		public const string MNU_OFFERTESPIEGEL_VERWIJDEREN = "Offertespiegel Offerte verwijderen";
		public const string MNU_OFFERTESPIEGEL_OPSTELLERNAAM = "Offertespiegel Opstellernaam";
		public const string MNU_OFFERTESPIEGEL_EIGENSCHAPPEN = "Offertespiegel eigenschappen";
		public const string MNU_OFFERTESPIEGEL_KOPIEREN_BEGR = "Offertespiegel Selectie kopieren voor begroting";
		public const string MNU_OFFERTESPIEGEL_TERUGSCHRIJVEN_BEGR = "Offertespiegel Terugschrijven naar begroting";
		public const string MNU_OFFERTESPIEGEL_SLUITEN = "Offertespiegel sluiten";
		public const string MNU_OFFERTESPIEGEL_PRIJS_INCL = "Offertespiegel Prijs inclusief";

		public const string MNU_OFFERTESPIEGEL_ZELF_INGEVOERD = "Offertespiegel Zelf ingevoerd";
		public const string MNU_OFFERTESPIEGEL_REGEL_NIET_AFDRUKKEN = "Offertespiegel Regel niet afdrukken";
		public const string MNU_OFFERTESPIEGEL_HVH_NIET_AFDRUKKEN = "Offertespiegel Hoeveelheid niet afdrukken";
		public const string MNU_OFFERTESPIEGEL_PRIJS_NIET_AFDRUKKEN = "Offertespiegel Prijs niet afdrukken";
		/// <summary>
		/// Private keys for three heading buttons; each makes ToolClickOffertespiegel pass a
		/// different one-character control code to the comparison grid.
		/// </summary>
		private const string MNU_OFFERTESPIEGEL_KOP1 = "ButtonKop1";
		private const string MNU_OFFERTESPIEGEL_KOP2 = "ButtonKop2";
		private const string MNU_OFFERTESPIEGEL_KOP3 = "ButtonKop3";

		/// <summary>
		/// Group keys inside the ribbon tab "RibbonTabProject". ZetRibbonTabGroupsAanUit shows the
		/// first group only in the estimates view and the other two only outside it.
		/// </summary>
		private const string RGROUP_BEGROTINGEN = "RibbonGroupBegrotingen";
		private const string RGROUP_ONDERDELEN = "RibbonGroupOnderdelen";
		private const string RGROUP_OFFERTEXML = "RibbonGroupOfferteXml";

		/// <summary>
		/// Context menu key that OnLoad binds to the comparison grid.
		/// </summary>
		public const string CMNU_POPUPMENU_OFFERTESPIEGEL = "Offertespiegel Popup Menu";
		public const string CMNU_REGELKENMERK_OFFERTESPIEGEL = "Offertespiegel Regelkenmerk";

		/// <summary>
		/// Key of the dock pane that holds the logbook. InitializeComponent assigns it to the pane,
		/// and ZetPaneAanUit, ZetPaneTitel, CmLogboek and the pane-deactivate handler look the pane
		/// up by it.
		/// </summary>
		internal const string PANE_LOGBOEK = "ProjectLogboek";
		#endregion

		#region Private Const
		/// <summary>
		/// Separator placed between an estimate name and the message text in logbook entries.
		/// </summary>
		private const string c_DpSpatie = ": ";
		#endregion

		#region Inner Types
		/// <summary>
		/// The numeric value of the current view is saved in OnClosed and read back as
		/// ProjectStartWeergave in OnLoad, where 1, 2 and 3 select Algemeen, Begrotingen and
		/// Offertes. The member order therefore has to stay as it is for saved settings to keep
		/// their meaning.
		/// </summary>
		private enum EWeergave { Onbekend, Algemeen, Begrotingen, Offertes, Logboek };
		#endregion

		#region Private Fields
		/// <summary>
		/// Services resolved from the IoC container when the instance is created. _offerteOverzicht
		/// holds the quotes overview: it is written to and read from XML, marked unchanged after
		/// saving, and its change state is checked on closing.
		/// </summary>
		private readonly ILicenseProvider _licenseProvider = IoC.Resolve<ILicenseProvider>();
		private readonly IOfferteOverzicht _offerteOverzicht = IoC.Resolve<IOfferteOverzicht>();
		private readonly IOfferteVergelijkDbMSSQLServer _offerteVergelijkDbMSSQLServer = IoC.Resolve<IOfferteVergelijkDbMSSQLServer>();
		private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
		private readonly IOpenBestandService _openBestandService = IoC.Resolve<IOpenBestandService>();

		/// <summary>
		/// The project being edited, taken from m_ProjectDb in the constructor; both fields are
		/// readonly, so they stay bound to this window for its whole lifetime.
		/// </summary>
		private readonly BProject m_Project;
		private readonly IProjectDb m_ProjectDb;
		/// <summary>
		/// Remembers, per dock pane key, whether the pane was pinned and whether it is active, so
		/// that a pane shown again gets its earlier pin state back.
		/// </summary>
		private readonly BPaneLijst m_PaneLijst = new BPaneLijst();
		/// <summary>
		/// Optional callback that returns true when a project code is already in use for another
		/// id; ControleerProjectCode treats a null callback as "no conflict".
		/// </summary>
		private readonly BTucBeheerProjecten.BControleerCodeDlgte m_ControleerCodeDlgte;
		/// <summary>
		/// Cached database objects for the project's estimates. LeesProjectBegrotingen fills it
		/// only while it is null, and Verversen() sets it back to null so the next full refresh
		/// rereads the list from the project's estimate path.
		/// </summary>
		private IList<IBegrotingDb> m_BegrotingDbLijst;
		/// <summary>
		/// Current view. WisselWeergave updates it, and BewaarCel, the clipboard handlers and
		/// OnClosed act on it.
		/// </summary>
		private EWeergave m_Onderwerp;
		private BTabelOpmaakUi m_OpmaakUi;
		/// <summary>
		/// Set by the view commands before the ribbon groups are updated: true for the estimates
		/// view, false for the quotes view.
		/// </summary>
		private bool m_BegrotingenVisible;
		/// <summary>
		/// True while the comparison grid is shown. It only changes when the quote control accepts
		/// the toggle in CmBldOfferteSpiegelClick.
		/// </summary>
		private bool m_OffertespiegelVisible;
		private bool m_LogboekVisible;
		private TucProjectGrid m_UcGrid;
		private BucProjectInfo m_UcInfo;
		private TucOfferte m_UcOfferte;
		private ImageList il_Beeld;
		private IContainer components;
		private UltraDockManager TradProjectDockManager;
		private AutoHideControl _BGridChildAutoHideControl;
		private UnpinnedTabArea _BGridChildUnpinnedTabAreaBottom;
		private UnpinnedTabArea _BGridChildUnpinnedTabAreaTop;
		private UnpinnedTabArea _BGridChildUnpinnedTabAreaRight;
		private UnpinnedTabArea _BGridChildUnpinnedTabAreaLeft;
		private BucLogboek Logboek;
		private WindowDockingArea windowDockingArea1;
		private DockableWindow dockableWindow1;
		#endregion
		#region Static Constructor

		/// <summary>
		/// Fills the static list of menu functions that SetMenuFuncties(bool) sets to the opposite
		/// of its mode after all project tools have been enabled.
		/// </summary>
		static BTradProjectChild()
		{
			GridNegeerMenuFuncties = new List<string>
			{
				"Nieuwe regel speciaal",
			};
		}

		/// <summary>
		/// With error set to true, any call to this constructor in code fails to compile; only the
		/// form designer can use it.
		/// </summary>
		[Obsolete("Is niet Obsolete: Constructor toegevoegd om de designer te laden, mag niet gebruikt worden voor andere redenen", true)]
		protected BTradProjectChild()
		{
		}

		/// <summary>
		/// InitializeComponent must run first so the designer controls exist. m_Project must be set
		/// before ToonTitel reads its code, description and path. The two ribbon tools are fetched
		/// from the shared toolbars manager by key.
		/// </summary>
		public BTradProjectChild(IProjectDb projectDb, BTucBeheerProjecten verwTucBeheerProjecten, BTucBeheerProjecten.BControleerCodeDlgte Dlgte)
			: base()
		{
			InitializeComponent();

			m_ControleerCodeDlgte = Dlgte;
			m_ProjectDb = projectDb;
			m_Project = m_ProjectDb._Project;
			m_cbOpmaken = InfragisticsExtensions.GeefTool<PopupControlContainerTool>(_client.ToolbarsManager, "Kies opmaak");
			cm_InsOpmaak = InfragisticsExtensions.GeefTool<ButtonTool>(_client.ToolbarsManager, "Opmaak wijzigen");
			// For the project view no menu group changes, but because enterControl is true, the
			// unlicensed quote tools are still switched off.
			SetMenuFuncties(EViewKey.Project, true);
			m_Onderwerp = EWeergave.Algemeen;
			ToonTitel();
		}

		#endregion

		#region Static Public Properties

		public static List<string> GridNegeerMenuFuncties { get; }

		#endregion

		#region Internal Properties

		internal BProject _Project
		{
			get { return m_Project; }
		}
		#endregion

		#region Public Properties
		public bool _OffertespiegelVisible
		{
			get { return m_OffertespiegelVisible; }
		}

		[Browsable(false)]
		public bool _LogboekVisible
		{
			get { return m_LogboekVisible; }
			set { m_LogboekVisible = value; }
		}

		public override string DockFileIdentifier
		{
			get
			{
				return "Project";
			}
		}

		public UltraDockManager DockManager
		{
			get
			{
				return TradProjectDockManager;
			}
		}

		/// <summary>
		/// Explicit interface event that forwards to the form's own FormClosing event, so handlers
		/// attached through IDockableForm run when this window closes.
		/// </summary>
		event FormClosingEventHandler IDockableForm.FormClosing
		{
			add { base.FormClosing += value; }
			remove { base.FormClosing -= value; }
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Builds all child views in a fixed order. The info control comes first and becomes
		/// _UcRechts. The grid comes next and reads the estimate list. The quote control and the
		/// logbook follow. Then the main menu is initialised and the project view is marked active.
		/// </summary>
		public override void MaakUcRechts(bool btitel)
		{
			MaakBucInfo();
			MaakBucGrid();
			MaakBucOfferte();
			MaakBucLogboek();
			InitialiseerHoofdMenu(false);
			_UcInChild.SetActiefUc(EViewKey.Project);
		}

		private void MaakBucInfo()
		{
			m_UcInfo = new BucProjectInfo(this, m_Project);
			_UcRechts = m_UcInfo;
			m_UcInfo._ShowTitel = true;
			m_UcInfo._Titel = ProjectResources.TRB00121; // Algemene projectgegevens
			Toevoegen(m_UcInfo, EViewKey.Project);
		}

		private void MaakBucGrid()
		{
			// Reads only the list of estimates, with no estimate contents, and sets
			// m_Project._ProjectBegrotingTabel, which the grid below binds to.
			LeesProjectBegrotingen(EBgrInlezen.AlleenTotaalBgr);

			m_OpmaakUi = new BTabelOpmaakUi();
			string tabelSoort = m_Project._ProjectBegrotingTabel.TabelSoort();
			// A layout name the user saved (OnClosing stores it) takes precedence over the table's
			// own kind; when the option is null, the table kind is used.
			tabelSoort = _lanraVan.Option.ProjectBegrotingOpmaakNaam.Value ?? tabelSoort;
			BTabelOpmaak opmaak = m_OpmaakUi.Inlezen(m_Project._ProjectBegrotingTabel, tabelSoort, false);

			m_UcGrid = new TucProjectGrid(this, m_Project._ProjectBegrotingTabel, opmaak, false);
			m_UcGrid.InitGrid();
			m_UcGrid.Dock = DockStyle.Fill;
			m_UcGrid.Size = new Size(200, 100);
			m_UcGrid.Name = "ProjectBegrotingGrid";
			m_UcGrid.TekenenMaakOpmaak();
			m_UcGrid.Dock = DockStyle.Fill;

			// The grid is wrapped in a titled container that starts hidden. The container is
			// registered for the ProjectBegrotingen view and moved to the front of the child
			// order, and then the grid itself is registered with its layout and container.
			var titel = new BucTitel();
			titel.Controls.Add(m_UcGrid);
			titel.Visible = false;
			titel.Dock = DockStyle.Fill;
			titel._ShowTitel = true;
			titel._Titel = ProjectResources.TRB001211; //Projectbegrotingen
			Toevoegen(titel, EViewKey.ProjectBegrotingen);
			Controls.SetChildIndex(titel, 0);
			Toevoegen(m_UcGrid, m_OpmaakUi, titel, EViewKey.ProjectBegrotingen);
			// The grid can request a refresh; that clears the estimate cache and redraws all views
			// through Verversen().
			m_UcGrid._VerversenDlgte += Verversen;
		}

		private void MaakBucLogboek()
		{
			var ucLogboek = new BucLogboek(this);
			ucLogboek._ShowTitel = true;
			ucLogboek._Titel = ProjectResources.TRLogboek1;// Projectlogboek
			Toevoegen(ucLogboek, EViewKey.ProjectLogboek);
			Controls.SetChildIndex(ucLogboek, 0);
		}

		/// <summary>
		/// The quote control is created hidden and is not registered with Toevoegen here. A
		/// double-click in its overview grid opens the comparison through
		/// ToonOffertespiegelNaDubbelKlik.
		/// </summary>
		private void MaakBucOfferte()
		{
			m_UcOfferte = new TucOfferte(this);
			m_UcOfferte._ShowTitel = true;
			m_UcOfferte._Titel = ProjectResources.TRB001212; // Offertespiegel
			m_UcOfferte.Dock = DockStyle.Fill;
			m_UcOfferte.Visible = false;
			m_UcOfferte._UcOverzichtGrid.ToonOffertespiegel = new ToonOffertespiegelDlgte(ToonOffertespiegelNaDubbelKlik);
		}

		/// <summary>
		/// Prints or previews the quotes overview. It collects the print data for the project,
		/// preselects the overview grid's current layout name when there is one, and offers the
		/// layout templates and header/footer files. Printing happens only when the dialog returns
		/// OK; the print table is built after the dialog, and the print options are stored after
		/// printing.
		/// </summary>
		private void AfdrukkenOfferteOverzicht(BPrintDoc.AfdrukType afdrukType)
		{
			if (m_UcOfferte != null)
			{
				BChild.MaakPrinterStatics();
				var overzichtAfdrukgegevens = new BOfferteOverzichtAfdrukgegevens(m_Project);
				if ((m_UcOfferte._UcOverzichtGrid != null) && (m_UcOfferte._UcOverzichtGrid._Opmaak != null))
				{
					overzichtAfdrukgegevens.HuidigeOpmaakNaam(m_UcOfferte._UcOverzichtGrid._Opmaak._Naam);
				}
				IROTabel tabel = overzichtAfdrukgegevens._OverzichtTabel;
				var uiTabelOpmaak = new BTabelOpmaakUi();
				overzichtAfdrukgegevens._OpmaakSjablonen = uiTabelOpmaak.GeefTabelOpmaken(tabel.TabelSoort(), tabel.TabelNaam());
				var kopVoetbestand = IoC.Resolve<IKopVoetBestand>(ConfiguratieHelper.DefaultDatabaseType);
				overzichtAfdrukgegevens._Kopvoetbestanden = kopVoetbestand.MaakDirectoryLijst();

				var dlg = new BPrintOfferteOverzichtDlg(overzichtAfdrukgegevens, afdrukType);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					overzichtAfdrukgegevens.MaakPrintTabel();
					var doc = new BPrintOfferteOverzicht(overzichtAfdrukgegevens, this);
					BstAfdrukken(afdrukType, doc, false);
					doc.BewaarPrintOpties();
				}
			}
		}

		/// <summary>
		/// Same flow for the comparison. When the comparison grid is hidden, all parts are printed
		/// (_AlleOnderdelen). Without a comparison table a message is shown and no dialog appears.
		/// </summary>
		private void AfdrukkenOfferteSpiegel(BPrintDoc.AfdrukType afdrukType)
		{
			if (m_UcOfferte != null)
			{
				BChild.MaakPrinterStatics();
				var spiegelAfdrukgegevens = new BOfferteSpiegelAfdrukgegevens(m_Project);
				if (m_UcOfferte._UcSpiegelGrid != null)
				{
					if (m_UcOfferte._UcSpiegelGrid._Opmaak != null)
					{
						spiegelAfdrukgegevens.HuidigeOpmaakNaam(m_UcOfferte._UcSpiegelGrid._Opmaak._Naam);
					}
					spiegelAfdrukgegevens._AlleOnderdelen = !m_UcOfferte._UcSpiegelGrid.Visible;
				}
				BOfferteSpiegelTabel tabel = spiegelAfdrukgegevens._OfferteSpiegelTabel;
				if (spiegelAfdrukgegevens._OfferteSpiegelTabel != null)
				{
					var uiTabelOpmaak = new BTabelOpmaakUi();
					spiegelAfdrukgegevens._OpmaakSjablonen = uiTabelOpmaak.GeefTabelOpmaken(tabel.TabelSoort(), tabel.TabelNaam());
					var kopVoetbestand = IoC.Resolve<IKopVoetBestand>(ConfiguratieHelper.DefaultDatabaseType);
					spiegelAfdrukgegevens._Kopvoetbestanden = kopVoetbestand.MaakDirectoryLijst();

					// -1 means no active part; GeefActiefOnderdeel fills the index by ref. In that
					// case the dialog's current-part label stays empty; otherwise it is the part
					// code, a space and the description.
					int onderdeelindex = -1;
					BOnderdeel onderdeel = m_UcOfferte._UcOverzichtGrid.GeefActiefOnderdeel(ref onderdeelindex);

					var dlg1 = new BPrintOfferteSpiegelDlg(spiegelAfdrukgegevens, afdrukType)
					{
						_HuidigOnderdeel = (onderdeelindex != -1) ? onderdeel._Code + " " + onderdeel._Omschrijving : string.Empty
					};

					if (dlg1.ShowDialog() == DialogResult.OK)
					{
						var doc = new BPrintOfferteSpiegel(spiegelAfdrukgegevens, this);
						BstAfdrukken(afdrukType, doc, false);
						doc.BewaarPrintOpties();
					}
				}
				else
				{
					ToonMeldingStr(ProjectResources.TRPrintGeenOffertes); // Er zijn geen offertes waaruit afgedrukt kan worden!
				}
			}
		}

		/// <summary>
		/// Handles the two quote document types itself. It names the print job after the project
		/// code and hands the document the shared dialog and PrintDocument. It attaches the
		/// document's BeginPrint and PrintPage handlers only around the base print call and
		/// detaches them afterwards, so a later print job does not run them too. The overview gets
		/// the currency sign, and the comparison gets the project's currency value as it is. Any
		/// other document type is not printed by this override.
		/// </summary>
		protected override void DoeBstAfdrukken(BPrintDoc.AfdrukType afdrukType, BPrintDoc printDoc, bool bepaalcontext)
		{
			switch (printDoc)
			{
				case BPrintOfferteOverzicht printOverzicht:
					_PrintDocument.DocumentName = m_Project._Code;
					printOverzicht._PrintDialog = _PrintDialog;
					printOverzicht._PrintDocument = _PrintDocument;
					printOverzicht._ValutaTeken = GeefProjectValutaTeken();
					var printOverzichtBijBeginPrint = new System.Drawing.Printing.PrintEventHandler(printOverzicht.BijBeginPrint);
					var printOverzichtBijPrintPage = new System.Drawing.Printing.PrintPageEventHandler(printOverzicht.BijPrintPage);
					_PrintDocument.BeginPrint += printOverzichtBijBeginPrint;
					_PrintDocument.PrintPage += printOverzichtBijPrintPage;
					base.DoeBstAfdrukken(afdrukType, printOverzicht, false);
					_PrintDocument.BeginPrint -= printOverzichtBijBeginPrint;
					_PrintDocument.PrintPage -= printOverzichtBijPrintPage;
					printOverzicht.Opruimen();
					break;
				case BPrintOfferteSpiegel printSpiegel:
					_PrintDocument.DocumentName = m_Project._Code;
					printSpiegel._PrintDialog = _PrintDialog;
					printSpiegel._PrintDocument = _PrintDocument;
					printSpiegel._ValutaTeken = m_Project._Vlt;
					var printSpiegelBijBeginPrint = new System.Drawing.Printing.PrintEventHandler(printSpiegel.BijBeginPrint);
					var printSpiegelBijPrintPage = new System.Drawing.Printing.PrintPageEventHandler(printSpiegel.BijPrintPage);
					_PrintDocument.BeginPrint += printSpiegelBijBeginPrint;
					_PrintDocument.PrintPage += printSpiegelBijPrintPage;
					base.DoeBstAfdrukken(afdrukType, printSpiegel, false);
					_PrintDocument.BeginPrint -= printSpiegelBijBeginPrint;
					_PrintDocument.PrintPage -= printSpiegelBijPrintPage;
					printSpiegel.Opruimen();
					break;
			}
		}

		/// <summary>
		/// Looks up the project's currency; an unknown currency gives an empty sign.
		/// </summary>
		private string GeefProjectValutaTeken()
		{
			BValutaDeco valutaDeco = BValuta.GeefValuta(m_Project._Vlt, false);
			return valutaDeco?._Teken ?? string.Empty;
		}

		/// <summary>
		/// Returns true to keep the window open. The non-short-circuit | makes sure IsGewijzigd is
		/// called on all four objects. Yes saves only after both the project code and the part
		/// codes pass their checks; if either fails, closing is cancelled. No marks the project and
		/// the estimate table unchanged. Cancel keeps the window open.
		/// </summary>
		protected override bool AfsluitenForm()
		{
			bool retVal = false;
			var pbgrTbl = m_UcGrid._Tabel as BProjectBegrotingTabel;
			var offTabel = m_UcOfferte._UcOverzichtGrid._Tabel as BOfferteOverzichtTabel;
			if (m_Project.IsGewijzigd() | pbgrTbl.IsGewijzigd() | offTabel.IsGewijzigd() | _offerteOverzicht.IsGewijzigd())
			{
				var caption = ProjectResources.TRA015112; // Wijziging in project "%s" vastleggen?
				var msg = ProjectResources.TRD12195;
				var resultaat = MessageBox.Show(this, msg, caption,
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				switch (resultaat)
				{
					case System.Windows.Forms.DialogResult.Yes:
						if (!ControleerProjectCode(m_UcInfo._Code, m_Project._Id))
						{
							return true;
						}

						if (!m_UcOfferte.ControleerOnderdeelCode())
						{
							return true;
						}

						Opslaan();
						((IBewaarItem)_offerteOverzicht).ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
						break;
					case System.Windows.Forms.DialogResult.No:
						m_Project.ZetOngewijzigd();
						pbgrTbl.ZetOngewijzigd();
						break;
					case System.Windows.Forms.DialogResult.Cancel:
						retVal = true;
						break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Commits the cell being edited in the current view. In the estimates view (and any other
		/// view besides general and quotes), the estimate grid is committed only when it has focus;
		/// otherwise the info control is forced to save.
		/// </summary>
		public override void BewaarCel()
		{
			switch (m_Onderwerp)
			{
				case EWeergave.Algemeen:
					m_UcInfo.ForceerBewaren();
					break;
				case EWeergave.Offertes:
					m_UcOfferte.ForceerBewaren();
					break;
				default:
					if (!m_UcGrid.GridHeeftFocus())
					{
						m_UcInfo.ForceerBewaren();
						break;
					}
					m_UcGrid.BewaarCel();
					break;
			}
		}

		/// <summary>
		/// A code is valid when it is not empty and the optional callback does not report it as
		/// taken for this id. An empty code shows a message; a taken code returns false without
		/// showing anything here.
		/// </summary>
		private bool ControleerProjectCode(string code, int id)
		{
			bool validCode = true;
			if (string.IsNullOrEmpty(code))
			{
				ToonMeldingStr(ProjectResources.TRA0001);
				validCode = false;
			}
			else if ((m_ControleerCodeDlgte != null) && (m_ControleerCodeDlgte(code, id)))
			{
				validCode = false;
			}

			return validCode;
		}

		/// <summary>
		/// Returns the first cached entry whose estimate equals the given one with ==, or null. It
		/// needs m_BegrotingDbLijst to be loaded; the loop cannot run on a null list.
		/// </summary>
		private IBegrotingDb GeefBegrotingDb(BBegroting begroting)
		{
			IBegrotingDb begrdb = null;
			foreach (IBegrotingDb dbElem in m_BegrotingDbLijst)
			{
				if (dbElem._Begroting == begroting)
				{
					begrdb = dbElem;
					break;
				}
			}

			return begrdb;
		}

		/// <summary>
		/// With an active grid, the view is read-only when the grid's table is not an IFCTabel or
		/// when the table reports itself read-only. Without an active grid the result stays false.
		/// </summary>
		protected override bool IsAlleenLezen()
		{
			bool allAlleenLezen = false;
			if (_ActieveGrid != null)
			{
				var table = _ActieveGrid._Tabel as IFCTabel;
				allAlleenLezen = table == null || table.AlleenLezen();
			}
			else
			{
				m_Project._ProjectBegrotingTabel.AlleenLezen();
			}
			return allAlleenLezen;
		}

		/// <summary>
		/// On focus entry all ribbon items are switched on first; then the quote tools are switched
		/// off again if the quote module is not licensed. This order is what makes the license
		/// restriction stick.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			_client.ZetAlleRibbonItemsAan();
			ModulesUitMenu();
		}

		/// <summary>
		/// Runs only when the cache is empty. It loads the database objects for the project's
		/// estimate path and gives the entry whose document id equals the project's total estimate
		/// id a total indication of 1. It then builds a new estimate table from every entry that
		/// has an estimate. With AlleBgr, entries marked for insertion or as total are also read in
		/// full, and the total flag is set again after reading.
		/// </summary>
		private void LeesProjectBegrotingen(EBgrInlezen BgrLezen)
		{
			if ((m_BegrotingDbLijst == null))
			{
				m_BegrotingDbLijst = _begrotingFactory.GeefProjectBegrotingen(m_Project._BgrPad);
				var bgrs = new List<IBegroting>();
				var i = 0;
				var istotaal = false;
				foreach (IBegrotingDb begdb in m_BegrotingDbLijst)
				{
					// Each entry is cast to the SQL Server implementation to reach _DocId; the
					// counter i moves in step with the foreach, so it addresses the same element.
					var begDbServer = (BegrotingMSSQLServer)m_BegrotingDbLijst[i++];
					if (begDbServer._Begroting != null)
					{
						if (m_Project._TotaalBegrotingId == begDbServer._DocId)
						{
							begDbServer._Begroting._TotaalIndicatie = 1;
							istotaal = true;
						}
						else
						{
							istotaal = false;
						}

						bgrs.Add(begDbServer._Begroting);
						if (BgrLezen == EBgrInlezen.AlleBgr && begdb._Begroting != null)
						{
							if ((begdb._Begroting._InvoegIndicatie == 1) || (begdb._Begroting._TotaalIndicatie == 1))
							{
								begdb.Inlezen(true);
								if (istotaal)
								{
									begdb._Begroting._TotaalIndicatie = 1;
								}
							}
						}
					}
				}
				// The new table resolves estimate locations through this window's
				// ProjectBegrotingLocatieDlgte, which searches the cache filled above.
				var dlgteBgrLoc = new ProjectBegrotingLocatieDlgte(ProjectBegrotingLocatieDlgte);
				var begrtbl = new BProjectBegrotingTabel(bgrs, dlgteBgrLoc);
				m_Project._ProjectBegrotingTabel = begrtbl;
			}
		}

		private void MenuItemLoggen(string naam)
		{
			// Sends a telemetry event named after this class plus the given menu item name.
			_telemetryClient.TrackMenuItem("BTradProjectChild." + naam);
		}

		protected override void Opslaan()
		{
			ProjectOpslaan();
		}

		/// <summary>
		/// Saves in a fixed order: commit the edit, refuse when a stored project (id &gt; 0) no
		/// longer exists, refuse on an invalid code, copy the info control values into the project,
		/// stamp the quote date, and store the project. The change flags are cleared only when
		/// storing succeeds. Once the checks have passed, the quote control is saved and all views
		/// are refreshed even if storing returned 0.
		/// </summary>
		public bool ProjectOpslaan()
		{
			BewaarCel();
			if ((m_Project._Id > 0) && (ProjectDb.GeefProject(m_Project._Id) == null))
			{
				string msg = String.Format(ProjectResources.TRP0005, // Het project "%s1" bestaat niet meer!
					m_Project._Code + BStatics.c_Spatie + m_Project._Oms);
				ToonMeldingStr(msg);
				return false;
			}

			if (!ControleerProjectCode(m_UcInfo._Code, m_Project._Id))
				return false;

			m_UcInfo.Opslaan();

			// Stored as text in the sortable "yyyy-MM-dd HH:mm:ss" form, with a 24-hour clock;
			// WijzigDatum below uses the same form.
			m_Project._OfferteDatum = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			m_UcInfo.ToonOfferteInfo();

			// A positive result from Opslaan means the project was stored. Only then is the
			// project id copied to the overview, the overview marked original, and the project and
			// estimate table marked unchanged.
			if (m_ProjectDb.Opslaan(m_Project, true, true) > 0)
			{
				_offerteOverzicht._PrjId = m_Project._Id;
				((IBewaarItem)_offerteOverzicht).ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
				m_Project.WijzigDatum(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				m_Project.ZetOngewijzigd();
				(m_UcGrid._Tabel as BProjectBegrotingTabel)?.ZetOngewijzigd();
				ToonTitel();
			}

			m_UcOfferte.Opslaan();
			Verversen();
			return true;
		}

		/// <summary>
		/// Returns the storage location of the estimate, or an empty string when it is not in the
		/// cache. With relatief, the project path is cut off by its length: the path read at load
		/// time if set, otherwise the configured path. For example, a 10-character path and a
		/// 15-character location leave the last 5 characters.
		/// </summary>
		private string ProjectBegrotingLocatieDlgte(BBegroting begroting, bool relatief)
		{
			var locatie = string.Empty;
			IBegrotingDb begrdb = GeefBegrotingDb(begroting);
			if (begrdb != null)
			{
				locatie = begrdb.GeefLocatie();
				if (relatief)
				{
					string begrPad = (m_Project._BgrPadIngelezen == null) ? m_Project._BgrPad : m_Project._BgrPadIngelezen;
					locatie = locatie.Remove(0, begrPad.Length);
				}
			}
			return locatie;
		}

		/// <summary>
		/// Rereads the estimates and rebinds the grid only when the cache was cleared; it always
		/// redraws.
		/// </summary>
		private void ToonProjectBegrotingen()
		{
			if (m_BegrotingDbLijst == null)
			{
				LeesProjectBegrotingen(EBgrInlezen.AlleenTotaalBgr);
				m_UcGrid._Tabel = m_Project._ProjectBegrotingTabel;
			}

			m_UcGrid.Tekenen();
		}

		/// <summary>
		/// Puts the total estimate's total in status bar field 10 and the sum of the project
		/// estimates in field 11. The currency symbol comes from the project currency and falls
		/// back to the euro sign when the currency is unknown.
		/// </summary>
		private void ToonProjectTotalen()
		{
			var nFormatInfo = _applicatie.NumberFormatInfo;

			double totaalBgrTotaal = m_Project.GeefTotaalBegrotingTotaal();
			double projectBgrTotaal = m_Project.GeefProjectBegrotingenTotaal();
			var voutValuta = BValuta.GeefValuta(m_Project._Vlt, false);
			nFormatInfo.CurrencySymbol = voutValuta?._Teken ?? "€";

			_bucStatusbar.StatusbarMsg(_statics.Dbl2BedragStr(totaalBgrTotaal, nFormatInfo), 10);
			_bucStatusbar.StatusbarMsg(_statics.Dbl2BedragStr(projectBgrTotaal, nFormatInfo), 11);
		}

		/// <summary>
		/// Caption with the project code, the description and the estimate path; it is rebuilt
		/// after each successful save.
		/// </summary>
		private void ToonTitel()
		{
			Text = $"{ProjectResources.TRProject}: {m_Project._Code} - ({m_Project._Oms}) - {ProjectResources.TRA015113}: {m_Project._BgrPad}"; // Locatie:
		}

		/// <summary>
		/// A full refresh redraws the info, the estimates and the totals before the base refresh
		/// runs; other refresh levels go only to the base.
		/// </summary>
		public override void Verversen(ETeVerversen teVerversen)
		{
			if ((teVerversen == ETeVerversen.Alles))
			{
				m_UcInfo.ToonProjectInfo();
				ToonProjectBegrotingen();
				ToonProjectTotalen();
			}

			base.Verversen(teVerversen);
		}

		/// <summary>
		/// Drops the estimate cache so that the full refresh below reloads the list; the overview
		/// rows are redrawn before that.
		/// </summary>
		internal void Verversen()
		{
			m_BegrotingDbLijst = null;
			m_UcOfferte._UcOverzichtGrid?.TekenRijen();
			Verversen(ETeVerversen.Alles);
		}

		private void VulProgressBar(int percentage)
		{
			_bucStatusbar.UpdateValue(percentage);
		}

		/// <summary>
		/// Only the comparison view has menu items whose checked state follows the current row, so
		/// only that view is refreshed here.
		/// </summary>
		internal void ZetKenmerkenAanUit()
		{
			EViewKey view = _ActieveSleutel;

			switch (view)
			{
				case EViewKey.Offerte2:
					m_UcOfferte._UcSpiegelGrid.ZetMenuitemsAanUitChecked();
					break;
			}
		}

		/// <summary>
		/// Lets a caller test whether this window is bound to the given project database object;
		/// interface references are compared by reference.
		/// </summary>
		internal bool HeeftProjectDb(IProjectDb projectDb)
		{
			return m_ProjectDb == projectDb;
		}

		/// <summary>
		/// Adding a row is handled only in the two quote views. When the quote control returns
		/// true, the comparison is shown; otherwise the base adds the row. In other views the
		/// command only commits the current cell.
		/// </summary>
		internal override void BwrRegelToevoegen(bool ervoor)
		{
			BewaarCel();
			EViewKey key = _ActieveSleutel;

			switch (key)
			{
				case EViewKey.Offerte:
				case EViewKey.Offerte2:
					if (m_UcOfferte.BwrRegelToevoegen(ervoor, m_OffertespiegelVisible))
						cm_BldOfferteSpiegelClick(true);
					else
						base.BwrRegelToevoegen(ervoor);
					break;
			}

		}

		/// <summary>
		/// General and estimate views use the base copy. The comparison view copies (or cuts) its
		/// rows itself. The quotes overview and the logbook do nothing.
		/// </summary>
		protected override void SlcKopierenNaarClipboard(bool verwijderen)
		{
			switch (m_Onderwerp)
			{
				case EWeergave.Algemeen:
				case EWeergave.Begrotingen:
					base.SlcKopierenNaarClipboard(verwijderen);
					break;
				case EWeergave.Offertes:
					EViewKey key = _ActieveSleutel;

					switch (key)
					{
						case EViewKey.Offerte2:
							m_UcOfferte._UcSpiegelGrid.KopieerRijenNaarClipboard(verwijderen);
							break;
					}
					break;
				case EWeergave.Logboek:
					break;
			}
		}

		/// <summary>
		/// Applies menu state for a view being entered (enterControl true) or restores it for a
		/// view being left (false). The estimates view refills the layout combo in both cases. The
		/// Offerte view also passes !enterControl for estimate merge and actualise. License
		/// restrictions are reapplied only on entry.
		/// </summary>
		private void SetMenuFuncties(EViewKey projectControl, bool enterControl)
		{
			switch (projectControl)
			{
				case EViewKey.ProjectBegrotingen:
					VulOpmakenCombo(enterControl, m_OpmaakUi);
					break;
				case EViewKey.Offerte2:
					ZetBewerkMenu(enterControl, projectControl);
					break;
				case EViewKey.Offerte:
					ZetBewerkMenu(enterControl, projectControl);
					_client.SetMenuStatus("Begroting samenvoegen", !enterControl);
					_client.SetMenuStatus("Begroting actualiseren", !enterControl);
					break;
				case EViewKey.Project:
					break;

			}
			if (enterControl)
			{
				ModulesUitMenu();
			}
		}

		/// <summary>
		/// Disables the four quote-related tools when the quote module is not licensed.
		/// </summary>
		private void ModulesUitMenu()
		{
			if (!_licenseProvider.HeeftModuleOfferte())
			{
				ModulesUitMenu(MNU_PROJECT_OFFERTES);
				ModulesUitMenu(MNU_PROJECT_OFFERTESPIEGEL);
				ModulesUitMenu(MNU_PROJECT_INLEZENOFFERTEXML);
				ModulesUitMenu(MNU_PROJECT_OPSLAANOFFERTEXML);
			}
		}

		/// <summary>
		/// Returns quietly when the toolbars manager or its tools collection is missing, or when
		/// the lookup for the key gives null.
		/// </summary>
		private void ModulesUitMenu(string key)
		{
			if ((_client.ToolbarsManager == null) || (_client.ToolbarsManager.Tools == null))
				return;

			ToolBase menuitem = _client.ToolbarsManager.Tools[key];
			if (menuitem == null)
				return;
			menuitem.SharedProps.Enabled = false;
		}

		/// <summary>
		/// Chooses which menu groups change with each view; Project and ProjectLogboek use the same
		/// set.
		/// </summary>
		public void ZetBewerkMenu(bool enterControl, EViewKey offerteControl)
		{
			switch (offerteControl)
			{
				case (EViewKey.Project):
				case (EViewKey.ProjectLogboek):
					ZetMenuGroep(EMenuGroep.UndoRedo, enterControl);
					ZetMenuGroep(EMenuGroep.Selectie, enterControl);
					ZetMenuGroep(EMenuGroep.Kolom, enterControl);
					ZetMenuGroep(EMenuGroep.Regel, enterControl);
					ZetMenuGroep(EMenuGroep.Veld, enterControl);
					ZetMenuGroep(EMenuGroep.Overigen, enterControl);
					break;
				case (EViewKey.ProjectBegrotingen):
					ZetMenuGroep(EMenuGroep.UndoRedo, enterControl);
					ZetMenuGroep(EMenuGroep.SelectieMuteren, enterControl);
					ZetMenuGroep(EMenuGroep.Kolom, enterControl);
					ZetMenuGroep(EMenuGroep.RegelExtra, enterControl);
					ZetMenuGroep(EMenuGroep.RegelMuteren, enterControl);
					ZetMenuGroep(EMenuGroep.Veld, enterControl);
					ZetMenuGroep(EMenuGroep.Overigen, enterControl);
					break;
				case (EViewKey.Offerte):
					ZetMenuGroep(EMenuGroep.RegelExtra, enterControl);
					ZetMenuGroep(EMenuGroep.UndoRedo, enterControl);
					ZetMenuGroep(EMenuGroep.Selectie, enterControl);
					ZetMenuGroep(EMenuGroep.Kolom, enterControl);
					ZetMenuGroep(EMenuGroep.Veld, enterControl);
					ZetMenuGroep(EMenuGroep.Overigen, enterControl);
					ZetMenuGroep(EMenuGroep.RegelMuteren, enterControl);
					break;
				case (EViewKey.Offerte2):
					ZetMenuGroep(EMenuGroep.UndoRedo, enterControl);
					ZetMenuGroep(EMenuGroep.Kolom, enterControl);
					ZetMenuGroep(EMenuGroep.Veld, enterControl);
					ZetMenuGroep(EMenuGroep.RegelMuteren, enterControl);
					ZetMenuGroep(EMenuGroep.Overigen, enterControl);
					break;
			}
		}

		/// <summary>
		/// Most items get !enterControl, while the three row groups pass enterControl for "Regel
		/// kopiëren" and "Veld kopiëren". Because Veld passes the opposite value for "Veld
		/// kopiëren", the group called last in ZetBewerkMenu decides that item: Veld for Project
		/// and ProjectBegrotingen, RegelMuteren for both quote views.
		/// </summary>
		private void ZetMenuGroep(EMenuGroep menuGroep, bool enterControl)
		{
			switch (menuGroep)
			{
				case EMenuGroep.Selectie:
					_client.SetMenuStatus("Alles selecteren", !enterControl);
					_client.SetMenuStatus("Selectie kopiëren", !enterControl);
					_client.SetMenuStatus("Selectie wizard", !enterControl);
					_client.SetMenuStatus("Selectie knippen", !enterControl);
					_client.SetMenuStatus("Selectie plakken", !enterControl);
					break;
				case EMenuGroep.SelectieMuteren:
					_client.SetMenuStatus("Selectie knippen", !enterControl);
					_client.SetMenuStatus("Selectie plakken", !enterControl);
					break;
				case EMenuGroep.UndoRedo:
					_client.SetMenuStatus("Ongedaanmaken", !enterControl);
					_client.SetMenuStatus("Ongedaanmaken lijst", !enterControl);
					_client.SetMenuStatus("Opnieuw uitvoeren", !enterControl);
					_client.SetMenuStatus("Opnieuwuitvoeren lijst", !enterControl);
					break;
				case EMenuGroep.Kolom:
					_client.SetMenuStatus("Vervangen", !enterControl);
					_client.SetMenuStatus("Kolom kopiëren", !enterControl);
					_client.SetMenuStatus("Kolom uitlijnen", !enterControl);
					_client.SetMenuStatus("Kolom initialiseren", !enterControl);
					_client.SetMenuStatus("Kolom formule", !enterControl);
					_client.SetMenuStatus("Kolom vast", !enterControl);
					break;
				case EMenuGroep.Regel:
					_client.SetMenuStatus("Regel automatisch toevoegen", !enterControl);
					_client.SetMenuStatus("Regel kopiëren", enterControl);
					_client.SetMenuStatus("Veld kopiëren", enterControl);
					break;
				case EMenuGroep.RegelExtra:
					_client.SetMenuStatus("Regel automatisch toevoegen", !enterControl);
					_client.SetMenuStatus("Regel kopiëren", enterControl);
					_client.SetMenuStatus("Veld kopiëren", enterControl);
					break;
				case EMenuGroep.RegelMuteren:
					_client.SetMenuStatus("Regel automatisch toevoegen", !enterControl);
					_client.SetMenuStatus("Regel kopiëren", enterControl);
					_client.SetMenuStatus("Veld kopiëren", enterControl);
					break;
				case EMenuGroep.Veld:
					_client.SetMenuStatus("Veld hoofdletters", !enterControl);
					_client.SetMenuStatus("Veld kleine letters", !enterControl);
					_client.SetMenuStatus("Veld kopiëren", !enterControl);
					break;
				case EMenuGroep.Overigen:
					_client.SetMenuStatus("Werkbalk zoek", !enterControl);
					_client.SetMenuStatus("Formulecalculator", !enterControl);
					break;
			}
		}

		/// <summary>
		/// The switch runs in this order: commit the edit, undo the menu state of the old view,
		/// record the new view, show its grid, then apply the menu state of the new view. Entering
		/// the quotes view while the comparison key is still active hides the comparison grid.
		/// </summary>
		private void WisselWeergave(EWeergave onderwerp)
		{
			BewaarCel();
			SetMenuFuncties(GeefProjectControl(m_Onderwerp), false);
			m_Onderwerp = onderwerp;
			EViewKey projectControl = GeefProjectControl(m_Onderwerp);
			WisselGrid(projectControl);
			switch (m_Onderwerp)
			{
				case EWeergave.Begrotingen:
					break;
				case EWeergave.Offertes:
					if (GeefProjectControl(m_Onderwerp) == EViewKey.Offerte2)
						m_UcOfferte.ToggleSpiegelGrid(false);
					break;
				case EWeergave.Logboek:

					break;
			}
			SetMenuFuncties(projectControl, true);
		}

		/// <summary>
		/// Quotes map to Offerte unless the comparison key is currently active, so the same view
		/// value can stand for either grid. Any value without a case gives Geen.
		/// </summary>
		private EViewKey GeefProjectControl(EWeergave weergave)
		{
			EViewKey bgrControl = EViewKey.Geen;
			switch (weergave)
			{
				case EWeergave.Algemeen:
					bgrControl = EViewKey.Project;
					break;
				case EWeergave.Begrotingen:
					bgrControl = EViewKey.ProjectBegrotingen;
					break;
				case EWeergave.Offertes:
					bgrControl = EViewKey.Offerte;
					if (_ActieveSleutel == EViewKey.Offerte2)
						bgrControl = EViewKey.Offerte2;
					break;
				case EWeergave.Logboek:
					bgrControl = EViewKey.ProjectLogboek;
					break;
			}

			return bgrControl;
		}

		internal void ToonOffertespiegelNaDubbelKlik()
		{
			cm_BldOfferteSpiegelClick(true);
		}

        /// <summary>
        /// Expects "RibbonTabProject" and its three groups to exist. The estimates group and the
        /// other two groups are always set to opposite visibility.
        /// </summary>
        private void ZetRibbonTabGroupsAanUit()
        {
			_client.ToolbarsManager.Ribbon.Tabs["RibbonTabProject"].Groups[RGROUP_BEGROTINGEN].Visible = m_BegrotingenVisible;
			_client.ToolbarsManager.Ribbon.Tabs["RibbonTabProject"].Groups[RGROUP_ONDERDELEN].Visible = !m_BegrotingenVisible;
			_client.ToolbarsManager.Ribbon.Tabs["RibbonTabProject"].Groups[RGROUP_OFFERTEXML].Visible = !m_BegrotingenVisible;
		}

        #endregion

        #region Overridable methods

        /// <summary>
        /// Cut in the comparison view copies its rows with removal; the quotes overview does
        /// nothing; the other views use the base.
        /// </summary>
        public override void CmBwrSlcKnippenClick(object sender)
        {
            switch (m_Onderwerp)
            {
                case EWeergave.Algemeen:
                case EWeergave.Begrotingen:
                case EWeergave.Logboek:
                    base.CmBwrSlcKnippenClick(sender);
                    break;
                case EWeergave.Offertes:
                    EViewKey key = _ActieveSleutel;
                    switch (key)
                    {
                        case EViewKey.Offerte2:
                            m_UcOfferte._UcSpiegelGrid.KopieerRijenNaarClipboard(true);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// In the comparison view, a cell in edit mode takes the paste through the base; otherwise
        /// whole rows are pasted from the clipboard.
        /// </summary>
        public override void CmBwrSlcPlakkenClick(object sender)
        {
            switch (m_Onderwerp)
            {
                case EWeergave.Algemeen:
                case EWeergave.Begrotingen:
                case EWeergave.Logboek:
                    base.CmBwrSlcPlakkenClick(sender);
                    break;
                case EWeergave.Offertes:
                    EViewKey key = _ActieveSleutel;
                    switch (key)
                    {
                        case EViewKey.Offerte2:
                            if (m_UcOfferte._UcSpiegelGrid.BGetEditMode())
                                base.CmBwrSlcPlakkenClick(sender);
                            else
                                m_UcOfferte._UcSpiegelGrid.SlcKopierenVanClipboard();
                            break;
                    }
                    break;
            }
        }

        #endregion

        #region Commandoos

        #region Commandoos Project wissel weergave 

        /// <summary>
        /// Any failure in the view switch is logged and reported for the menu item, so it does not
        /// escape the ribbon event.
        /// </summary>
        private void CmWisselWeergave(object sender, EWeergave weergave)
        {
            try
            {
                WisselWeergave(weergave);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }
        #endregion

        #region Commandoos Project offerte spiegel
        /// <summary>
        /// The visible flag and the ribbon tabs change only when the quote control accepts the
        /// toggle; the current cell is committed first.
        /// </summary>
        private void CmBldOfferteSpiegelClick(bool aan)
        {
            try
            {
                BewaarCel();
                if (m_UcOfferte.ToggleSpiegelGrid(aan))
                {
                    m_OffertespiegelVisible = aan;
                    ZetMenuOffertespiegelAanUit(aan);
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        /// <summary>
        /// Exactly one of the comparison and project tabs is visible, and the visible one is also
        /// selected.
        /// </summary>
        private void ZetMenuOffertespiegelAanUit(bool aan)
        {
            _client.ToolbarsManager.Ribbon.Tabs["RibbonTabOffertespiegel"].Visible = aan;
            _client.ToolbarsManager.Ribbon.Tabs["RibbonTabProject"].Visible = !aan;
            if (aan)
            {
                _client.ToolbarsManager.Ribbon.SelectedTab = _client.ToolbarsManager.Ribbon.Tabs["RibbonTabOffertespiegel"];
            }
            else
            {
                _client.ToolbarsManager.Ribbon.SelectedTab = _client.ToolbarsManager.Ribbon.Tabs["RibbonTabProject"];
            }
        }

        /// <summary>
        /// Print wrappers: these two send output to the printer and the Vb variants below to the
        /// preview; each one logs and reports its own exceptions.
        /// </summary>
        private void CmBstAfdOfferteOverzichtClick(object sender)
        {
            try
            {
                AfdrukkenOfferteOverzicht(BPrintDoc.AfdrukType.Printer);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        private void CmBstAfdOfferteSpiegelClick(object sender)
        {
            try
            {
                AfdrukkenOfferteSpiegel(BPrintDoc.AfdrukType.Printer);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Writes the quotes overview to an XML file chosen by the user. The project description
        /// plus ".xml" is suggested as the file name in the projects location, or with no initial
        /// folder when that location is unknown. An existing file at the chosen path is deleted
        /// before writing.
        /// </summary>
        private void CmBstOpslaanVbOfferteOverzichtXmlClick(object sender)
        {
            try
            {
                Opslaan();  // omdat het xml bestand niet goed wordt gelezen als je hier eerst opent en dan afsluit zonder te slaan waarna file gesloten wordt.
                string begrDir = _lanraVan.GetLocation(ApplicationLocation.Projecten) ?? string.Empty;
                string bestand = m_Project._Oms + ".xml";

                var dialog = new SaveFileDialog();
                dialog.Title = ProjectResources.TRA0094;
                dialog.InitialDirectory = begrDir;
                dialog.FileName = bestand;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(dialog.FileName))
                    {
                        File.Delete(dialog.FileName);
                    }
                    begrDir = dialog.FileName;
                    // Writes indented XML in the Windows-1252 code page; the using block closes
                    // the writer even when SchrijfXML throws.
                    using (var xmlt = new XmlTextWriter(begrDir, Encoding.GetEncoding(1252)))
                    {
                        xmlt.Formatting = Formatting.Indented;
                        _offerteOverzicht.SchrijfXML(m_Project._Code, m_Project._Vlt, xmlt);
                        xmlt.Flush();
                        xmlt.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Reads a quote XML into the overview. If saving the project fails or is refused, the
        /// method stops before any file dialog appears. The file must validate against Offerte.xsd
        /// or, failing that, Offerte2.xsd in the Schemas\Offerte folder next to the executable. It
        /// is then checked against the project's currency and code, confirmed with the user when a
        /// message comes back, and read.
        /// </summary>
        private void CmBstInlezenVbOfferteOverzichtXmlClick(object sender)
        {
            try
            {
                // Altijd opslaan omdat anders bezige offerte opgeslagen is, en niet
                // de nieuwe; bij het afsluiten vraagt hij weer om opslaan
                if (!ProjectOpslaan())
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
                return;
            }

            try
            {
                bool succesVol = false;
                using (new BZandloper())
                {
                    var bestandsnaam = string.Empty;
                    var dlg = new OfferteXmlInlezenDlg();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        bestandsnaam = dlg._Bestand;
                        bool offerteToevoegen = dlg._OfferteToevoegen;
                        // The dialog is disposed as soon as the file name and the add-or-replace
                        // choice have been taken from it.
                        dlg.Dispose();
                        if (!string.IsNullOrEmpty(bestandsnaam))
                        {
                            // valideer XML
                            var schemaDir = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), @"Schemas\Offerte");
                            var xsdPath = Path.Combine(schemaDir, "Offerte.xsd");
                            var validatieBestand = new BValideerXmlBestand();
                            validatieBestand.Valideer(bestandsnaam, xsdPath);
                            if (!validatieBestand.IsValid)
                            {
                                //probeer het met schema 2
                                xsdPath = Path.Combine(schemaDir, "Offerte2.xsd");
                                validatieBestand.Valideer(bestandsnaam, xsdPath);
                                if (!validatieBestand.IsValid)
                                {
                                    MessageBox.Show(ProjectResources.TRD161919);
                                    return;
                                }
                            }

                            using (var xmlr = new XmlTextReader(bestandsnaam))
                            {
                                xmlr.WhitespaceHandling = WhitespaceHandling.None;
                                // A null XmlResolver stops the reader from resolving external
                                // references while the file is read.
                                xmlr.XmlResolver = null;

                                _offerteVergelijkDbMSSQLServer.LeesOfferteOverzicht();

                                string bevestigingsmelding = null;
                                // When Valideer fails, a warning is shown and nothing is read. A
                                // non-null confirmation message means the data is read only after
                                // the user presses OK; with no message it is read at once.
                                // offerteToevoegen decides whether the file adds to or replaces
                                // existing quotes.
                                if (BOfferteOverzicht.Valideer(xmlr, out bevestigingsmelding, m_Project._Vlt, m_Project._Code))
                                {
                                    if (bevestigingsmelding != null)
                                    {
                                        DialogResult bericht = MessageBox.Show(bevestigingsmelding,
                                            ProjectResources.TRD1619199, // Valutavraag
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Information);
                                        if (bericht == DialogResult.OK)
                                        {
                                            succesVol = _offerteOverzicht.LeesXML(xmlr, m_Project._Id, m_Project._Oms, offerteToevoegen);
                                        }
                                    }
                                    else
                                    {
                                        succesVol = _offerteOverzicht.LeesXML(xmlr, m_Project._Id, m_Project._Oms, offerteToevoegen);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(ProjectResources.TRD1619197, ProjectResources.TRD1619198, MessageBoxButtons.OK, MessageBoxIcon.Warning); // Projectnaam incorrect!, Offerte inlezen afgebroken
                                }

                                // The overview store is written and reread whether or not the XML
                                // was read, and the project is saved afterwards.
                                _offerteVergelijkDbMSSQLServer.SchrijfOfferteOverzicht();
                                _offerteVergelijkDbMSSQLServer.LeesOfferteOverzicht();

                                xmlr.Close();
                                Opslaan();
                            }
                        }
                    }
                }
                // The success message appears only when LeesXML returned true; a cancelled dialog,
                // a failed validation or a refused currency question leave it false.
                if (succesVol)
                {
                    MessageBox.Show(ProjectResources.TRD16191910, ProjectResources.TRD16191911, MessageBoxButtons.OK, MessageBoxIcon.Warning); // De Onderdelen van deze offerte zijn gereset, nieuwe offerte is ingelezen.
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(ProjectResources.TRD16191912, ex); // Inlezen offerterapportering mislukt.
            }
        }

        private void CmBstAfdVbOfferteOverzichtClick(object sender)
        {
            try
            {
                AfdrukkenOfferteOverzicht(BPrintDoc.AfdrukType.Voorbeeld);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        private void CmBstAfdVbOfferteSpiegelClick(object sender)
        {
            try
            {
                AfdrukkenOfferteSpiegel(BPrintDoc.AfdrukType.Voorbeeld);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }
        #endregion

        #region Commandoos Projectextra opmaken eigenschappen / sorteren/ samenvoegen / actualiseren
        /// <summary>
        /// Merges all insertion estimates into the single total estimate. Phase one checks every
        /// estimate and logs problems; any new log entry, or no total estimate, aborts the merge
        /// and closes the estimates that have no user set. Phase two asks for settings and merges
        /// each insertion estimate into the total, using its frequency. It then optionally sorts,
        /// recalculates and saves the total.
        /// </summary>
        private void CmExtSamenvoegenClick(object sender)
        {
            //  verdere verdeling tijdens controle
            int aWijzigKpl = BMeetstaat.WijzigKopieerKoppelingExtern(-1);
            IBegroting totaalBgr = null;
            BegrotingDb totaalBgrDb = null;

            try
            {
                Opslaan();

                LeesProjectBegrotingen(EBgrInlezen.AlleenTotaalBgr);

                // ======= Opbouw samengevoegde begroting =======
                int aantalTotaalBegrotingen = 0;
                IBegroting begr = null;
                IBegroting totBgr = null;

                // Log count before the checks; any entry added after this point counts as a failed
                // check.
                int aLogAantal = _logboek.Aantal;
                _bucStatusbar.StatusbarMsg(ProjectResources.TRD16112); // Controle van begrotingen...

                // Loop over alle begrotingen van dit project
                foreach (BegrotingMSSQLServer begdbs in m_BegrotingDbLijst.Cast<BegrotingMSSQLServer>())
                {
                    totBgr = begdbs._Begroting;

                    string begrTypeTekst = BBegroting.GeefTypeAlsLeesbareTekst(totBgr._Tpe);

                    //Controle van de invoeg begrotingen
                    if (1 == totBgr._InvoegIndicatie)
                    {
                        // niet de begrotingen die al ingedeeld waren op de eerste begroting...
                        // For: Meerdere begrotingen in gebruik
                        Samenvoegen_ControleInvoegbegroting(totBgr, begdbs, begrTypeTekst);
                    }
                    // The two tests are independent, so an estimate flagged both for insertion and
                    // as total goes through both checks.
                    if (1 == totBgr._TotaalIndicatie)
                    {
                        // For: Meerdere begrotingen in gebruik
                        Samenvoegen_ControleTotaalbegroting(ref aantalTotaalBegrotingen, ref totaalBgr, ref totaalBgrDb, totBgr, begdbs, begrTypeTekst);
                    }
                }
                if (aantalTotaalBegrotingen == 0)
                {
                    _logboek.Toevoegen(m_Project._Code, ProjectResources.TRE971); // Geen begroting aangewezen als 'Totaal'.
                }
                // More than one total estimate adds a log entry, which raises the log count and
                // therefore also aborts below.
                if (1 < aantalTotaalBegrotingen)
                {
                    _logboek.Toevoegen(m_Project._Code, ProjectResources.TRE972); // Meer dan één begroting aangewezen als 'Totaal'.
                }
                if ((_logboek.Aantal > aLogAantal) || (aantalTotaalBegrotingen == 0))
                {
                    MessageBox.Show(ProjectResources.TRE973, ProjectResources.TRE974, MessageBoxButtons.OK, MessageBoxIcon.Warning); // 3 Fouten, 4 Samenvoegen begrotingen afgebroken
                    // Only estimates with no user set are closed; those that show a user are left
                    // as they are.
                    foreach (var begrdb in m_BegrotingDbLijst)
                    {
                        if (string.IsNullOrEmpty(begrdb._Begroting._Gebruiker))
                        {
                            if (begrdb._Begroting._TotaalIndicatie == 1)
                            {
                                begrdb.Sluiten();
                            }
                            if (begrdb._Begroting._InvoegIndicatie == 1)
                            {
                                begrdb.Sluiten();
                            }
                        }
                    }
                    Verversen();
                    return;
                }
                // ======= Samenvoegen begroting =======

                LeesProjectBegrotingen(EBgrInlezen.AlleBgr);

                // The dialog settings are read before the dialog is shown. The first element of
                // aGegevens is overwritten for each merged estimate with that estimate's
                // frequency.
                var bgrdatastore = new BBegrotingUi(totaalBgrDb);
                var dlgInst = new TradBegrSamenvoegenDlg(bgrdatastore, true);
                int aSorteerKolom = -1;
                var aCodeOut = string.Empty;
                var aGeleegdeCode = string.Empty;
                decimal[] aGegevens = dlgInst.GeefDlgInstellingen();
                if (dlgInst.ShowDialog() == DialogResult.OK)
                {
                    // Stops with a message when any project estimate has empty element codes for
                    // the chosen sort column.
                    if (_begrotingFactory.ProjectBegrotingenMetLegeElementCodes(m_Project._Id, (BBegrotingsRegel.EGegeven)dlgInst.SorteerKolom))
                    {
                        ToonMeldingStr(ProjectResources.TRA0058 + Environment.NewLine + ProjectResources.TRA0040);
                        Verversen();
                        return;
                    }
                    // The logbook is cleared here, so the count compared at the end covers only
                    // problems found during the merge itself.
                    _logboek.Leegmaken();

                    BMeetstaat.EKopieerKoppeling aKopie = BMeetstaat.EKopieerKoppeling.Null;
                    if (dlgInst._MeetstatenKopieren)
                    {
                        aKopie = BMeetstaat.EKopieerKoppeling.MeetstaatKopieeren;//Meetstaten worden gekopiëerd
                    }

                    // Measurement sheets are copied along only when the dialog asked for it;
                    // otherwise the copy-link mode is Null.
                    BMeetstaat.WijzigKopieerKoppelingExtern((int)aKopie);

                    // Command registration on the total is paused during the merge and resumed
                    // before recalculating, when the table supports it.
                    var hog = bgrdatastore as IHeeftOpdrachtVzl;
                    hog?.RegistreerOpdrachten(false);
                    var tradbwerk = new BTradBewerk(totaalBgr);

                    int idx = 1;
                    aLogAantal = _logboek.Aantal;

                    foreach (IBegrotingDb begDb in m_BegrotingDbLijst)
                    {
                        if ((begDb != totaalBgrDb) && (begDb._Begroting._InvoegIndicatie > 0))
                        {
                            // Progress is the position within the whole list by integer division;
                            // for example, entry 3 of 8 gives 300 / 8 = 37 percent.
                            VulProgressBar((int)((idx * 100) / m_BegrotingDbLijst.Count));
                            idx++;
                            begDb.Inlezen();
                            begr = begDb._Begroting;

                            // Each estimate is checked for consistency right after being read,
                            // before it is merged.
                            BTradRefChild.ControleerBgrConsistentie(new BegrotingConsistentieControle(begr, begDb.GeefLocatie(), true));

                            // Only estimates without the total flag are merged; each processed
                            // entry is closed afterwards, whether or not it was merged.
                            if (begr._TotaalIndicatie == 0)
                            {
                                if (begr._Frequentie > 0 && begr._InvoegIndicatie == 0)
                                {
                                    _logboek.Toevoegen(m_Project._Code, begr._Naam + c_DpSpatie + ProjectResources.TRD1619110); // is niet opgenomen in deze begroting omdat frequentie gelijk is aan nul
                                }
                                if (begr._InvoegIndicatie > 0)
                                {
                                    // de echte begrotingen...
                                    // For: Meerdere begrotingen in gebruik (maak tijdens testen eventueel reset af en toe)
                                    aGegevens[0] = begr._Frequentie;
                                    _bucStatusbar.StatusbarMsg(ProjectResources.TRD1619111 + BStatics.c_Spatie + begr._Naam);
                                    tradbwerk.Samenvoegen(aGegevens, begr, dlgInst.SorteerKolom, out aSorteerKolom, out aCodeOut,
                                        out aGeleegdeCode, dlgInst.Comprimeren, true);
                                }
                            }
                            begDb.Sluiten();
                        }
                    }
                    _bucStatusbar.StatusbarMsg(ProjectResources.TRD1619112); //Tussenresultaten vastleggen...
                    if (dlgInst.Sorteren)
                    {
                        var sorteervolgorde = new[] { true, false, true, false, true, false, true, true };
                        var selectie = new BSelectie(0, totaalBgrDb._Begroting._Stu._Aantal);
                        tradbwerk.Sorteren(selectie, bgrdatastore, sorteervolgorde,
                            "*****************************", dlgInst.SorteerKolom);
                    }

                    hog?.RegistreerOpdrachten(true);

                    // The total is recalculated in full before its rounded amount in words is
                    // shown in status field 10 and the estimate is saved.
                    totaalBgrDb._Begroting.Rekenen(ERekendiepte.Alles);
                    string s = totaalBgrDb._Begroting._BgrBto.GeefAfgerondeBedragInLetters(2, totaalBgrDb._Begroting.BegrotingsValuta);
                    _bucStatusbar.StatusbarMsg(s, 10);
                    _bucStatusbar.StatusbarMsg(ProjectResources.TRD1619113); //Bezig met opslaan...
                    totaalBgrDb.Opslaan(true);

                    _bucStatusbar.UpdateValue(100);
                    Verversen();
                    _bucStatusbar.UpdateValue(0);

                    // New log entries during the merge lead to a warning, shown after the total
                    // has already been saved.
                    if (_logboek.Aantal > aLogAantal)
                    {
                        MessageBox.Show(ProjectResources.TRE976, ProjectResources.TRE977, MessageBoxButtons.OK, MessageBoxIcon.Warning); // 5 De samengevoegde begroting voldoet niet aan de eisen en kan niet worden gebruikt., 6 Meestaten en/of offertes ongewijzigd gelaten
                    }
                }
                //alle begrotingen sluiten
                foreach (IBegrotingDb begdb in m_BegrotingDbLijst)
                {
                    if (1 == begdb._Begroting._TotaalIndicatie)
                    {
                        begdb.Sluiten();
                    }
                    if (1 == begdb._Begroting._InvoegIndicatie)
                    {
                        begdb.Sluiten();
                    }
                }
                _bucStatusbar.StatusbarMsg(ProjectResources.TRD1619114); //Vernieuwen van het scherm
                Verversen();
            }
            catch (Exception ex)
            {
                // Whatever the exception type, its message is shown with error level to the user.
                _logger.LogExceptionWithMessage(ex);
                if (ex is RecordlockBijSchrijvenNaarSqlServerException)
                {
                    ((IClient)_client).ToonMelding(ex.Message, TraceLevel.Error);
                }
                else if (ex is TimeoutVerlopenBijSchrijvenNaarSqlServerException)
                {
                    ((IClient)_client).ToonMelding(ex.Message, TraceLevel.Error);
                }
                else if (ex is GetalTeGrootException)
                {
                    ((IClient)_client).ToonMelding(ex.Message, TraceLevel.Error);
                }
                else
                {
                    ((IClient)_client).ToonMelding(ex.Message, TraceLevel.Error);
                }
            }
            finally
            {
                // Puts back the copy-link mode returned by the call with -1 at the start, so the
                // mode is restored however the merge ends.
                BMeetstaat.WijzigKopieerKoppelingExtern(aWijzigKpl);
                VulProgressBar(0);
                _bucStatusbar.StatusbarMsg(string.Empty);
            }
        }

        /// <summary>
        /// Checks a total estimate. If a user is set, it is logged and not counted, so it cannot
        /// become the total. Otherwise it is read and handed back as the total through the ref
        /// parameters. It is then checked for a non-empty database, currency, type and two
        /// settings, closed, and counted. A later total overwrites an earlier one, and the caller
        /// then rejects the count above one.
        /// </summary>
        private void Samenvoegen_ControleTotaalbegroting(ref int aantalTotaalBegrotingen, ref IBegroting totaalBgrBl,
            ref BegrotingDb totaalBgrDb, IBegroting bgr, BegrotingMSSQLServer begrotingDb, string bgrTpe)
        {
            if (!string.IsNullOrEmpty(bgr._Gebruiker))
            {
                _logboek.Toevoegen(m_Project._Code, bgr._Naam + c_DpSpatie + ProjectResources.TRE910 + BStatics.c_Spatie + bgr._Gebruiker);
                return;
            }
            if (!begrotingDb.IsLeeg())
            {
                _logboek.Toevoegen(m_Project._Code, bgr._Naam + c_DpSpatie + ProjectResources.TRE99); // is niet aangemaakt met Bouwbegroting
            }
            begrotingDb.Inlezen();
            totaalBgrDb = begrotingDb;
            totaalBgrBl = begrotingDb._Begroting;
            if (m_Project._Vlt != ((BValutaDeco)totaalBgrBl._BasisValuta)._Aanduiding)
            {
                _logboek.Toevoegen(m_Project._Code, bgr._Naam + c_DpSpatie + ProjectResources.TRE98 + BStatics.c_Spatie + bgrTpe);
            }
            if (totaalBgrBl._Tpe != EBgrTpe.Traditioneel && totaalBgrBl._Tpe != EBgrTpe.Element)
            {
                _logboek.Toevoegen(m_Project._Code, ProjectResources.TRP0004);
            }
            if (totaalBgrBl._Umc)
            {
                _logboek.Toevoegen(m_Project._Code, ProjectResources.TRP0006);
            }
            if (totaalBgrBl._Bbd_BgrPostToepassen)
            {
                _logboek.Toevoegen(m_Project._Code, ProjectResources.TRP0007);
            }
            begrotingDb.Sluiten();
            aantalTotaalBegrotingen++;
        }

        /// <summary>
        /// Checks an insertion estimate from its header data without reading it. Each problem adds
        /// a log entry, and the caller aborts the merge when any entry was added; this includes a
        /// frequency of 0.
        /// </summary>
        private void Samenvoegen_ControleInvoegbegroting(IBegroting bgr, BegrotingMSSQLServer begrotingDb, string bgrTpe)
        {
            if (bgr._Frequentie == 0)
            {
                _logboek.Toevoegen(m_Project._Code, bgr._Naam + c_DpSpatie + ProjectResources.TRFrequentie + " = 0"); // waarschuwing
            }
            if (bgr._Tpe != EBgrTpe.Traditioneel && EBgrTpe.Raw != bgr._Tpe && EBgrTpe.Element != bgr._Tpe)
            {
                _logboek.Toevoegen(m_Project._Code, ProjectResources.TRP0003);
            }
            if (!string.IsNullOrEmpty(bgr._Gebruiker))
            {
                _logboek.Toevoegen(m_Project._Code, bgr._Naam + c_DpSpatie + ProjectResources.TRE910 + BStatics.c_Spatie + bgr._Gebruiker);
            }
            if (begrotingDb.IsLeeg() && bgr._TotaalIndicatie == 0)
            {
                _logboek.Toevoegen(m_Project._Code, bgr._Naam + c_DpSpatie + ProjectResources.TRE911);
            }
            if (m_Project._Vlt != ((BValutaDeco)bgr._BasisValuta)._Aanduiding)
            {
                _logboek.Toevoegen(m_Project._Code, bgr._Naam + c_DpSpatie + ProjectResources.TRE912 + BStatics.c_Spatie + bgrTpe);
            }
            if (begrotingDb.AantalExtraGebruikteValutas() > 0)
            {
                _logboek.Toevoegen(m_Project._Code, bgr._Naam + c_DpSpatie + ProjectResources.TRA0035);
            }
        }

        /// <summary>
        /// Actualises the estimates flagged for actualisation against a reference estimate. The
        /// first pass logs estimates that are not open for all users or that use another or extra
        /// currencies; it also logs when no estimate is flagged. Any log entry aborts, closing the
        /// estimates that are not in use. Each flagged estimate is then read and actualised with
        /// the settings from one dialog.
        /// </summary>
        private void CmExtActualiserenClick(object sender)
		{
			TradBegrActualiseerDlg dlgInst = null;
			try
			{
				Opslaan();

				// ======= Controle actualiseren van begrotingen =======
				int aLogAantal = _logboek.Aantal;
				var begrPaden = new List<string>();
				var actBgrs = new List<BegrotingDb>();
				foreach (BegrotingMSSQLServer begrotingDb in m_BegrotingDbLijst.Cast<BegrotingMSSQLServer>())
				{
					IBegroting begrotingBl = begrotingDb._Begroting;
					if (begrotingBl._ActualisatieIndicatie == 1)
					{
						var locatie = string.Empty;
						// Locations of estimates in use are remembered so that the abort path
						// leaves them open.
						if (BucBeheerWeergave.GeefBegrotingOpenStatus(begrotingDb, false, out locatie) != BegrotingDb.EOpenBegrotingStatus.OpenVoorAlleGebruikers)
						{
							_logboek.Toevoegen(m_Project._Code, begrotingBl._Naam + c_DpSpatie + ProjectResources.TRE910 + BStatics.c_Spatie + locatie); //In gebruik bij 
							begrPaden.Add(begrotingDb.GeefLocatie());
						}

						string begrTypeTekst = BBegroting.GeefTypeAlsLeesbareTekst(begrotingBl._Tpe);
						if (m_Project._Vlt != ((BValutaDeco)begrotingBl._BasisValuta)._Aanduiding)
						{
							_logboek.Toevoegen(m_Project._Code, begrotingBl._Naam + c_DpSpatie + ProjectResources.TRE98 + BStatics.c_Spatie + begrTypeTekst);
						}
						if (begrotingDb.AantalExtraGebruikteValutas() > 0)
						{
							_logboek.Toevoegen(m_Project._Code, begrotingBl._Naam + c_DpSpatie + ProjectResources.TRA0035);
						}
						// Alle te actualiseren begrotingen verzamelen
						actBgrs.Add(begrotingDb);
					}
				}
				if (actBgrs.Count < 1)
				{
					_logboek.Toevoegen(m_Project._Code, ProjectResources.TRE913); // Geen activiteitenbegroting of index aangeduid voor Actualisatie
				}
				if (_logboek.Aantal > aLogAantal)
				{
					MessageBox.Show(ProjectResources.TRE973, ProjectResources.TRE9710, MessageBoxButtons.OK, MessageBoxIcon.Warning); // 3 Fouten, 10 Actualiseren begrotingen afgebroken
					actBgrs.Clear();
					foreach (IBegrotingDb begdb in m_BegrotingDbLijst)
					{
						if (!begrPaden.Contains(begdb.GeefLocatie()))
						{
							begdb.Sluiten();
						}
					}
					Verversen();
					return;
				}
				// ======= Bewerken begrotingen, alle doorlopen =======
				bool eersteKeer = true;
				foreach (BegrotingDb begrotingDb in actBgrs)
				{
					begrotingDb.Inlezen(true);

					IFCTabel begrotingTbl = new BBegrotingUi(begrotingDb);

					// The dialog is shown only for the first estimate, and its settings apply to
					// all the others. Cancelling saves that estimate and stops.
					if (eersteKeer)
					{
						dlgInst = new TradBegrActualiseerDlg(begrotingTbl, m_BegrotingDbLijst);
						eersteKeer = false;
						if (dlgInst.ShowDialog() != DialogResult.OK)
						{
							begrotingDb.Opslaan(true);
							Verversen();
							return;
						}
						begrotingDb.Opslaan(true);

						// A reference estimate with extra currencies stops the run after the first
						// estimate has been saved.
						if (((BegrotingMSSQLServer)dlgInst.ReferentieBegroting).AantalExtraGebruikteValutas() > 0)
						{
							string s = dlgInst.ReferentieBegroting._Begroting._Naam + c_DpSpatie + ProjectResources.TRA0035;
							_logboek.Toevoegen(m_Project._Code, s);
							ToonMeldingStr(s + "\r\n" + ProjectResources.TRA0044);
							return;
						}
					}

					BZandloper zandloper = new BZandloper();
					using (zandloper)
					{
						bool[] aGegevens = dlgInst.GeefDlgInstellingen();

						var aCbActKolIndx = dlgInst.ActualiseerKolomIndexes;
						var aCbVergKolIndx = dlgInst.VergelijkingsKolomIndexes;
						var aMasker = dlgInst.Masker;
						var aSorteerKolom = dlgInst.SorteerKolom;

						IBegroting referentieBegrBl = dlgInst.ReferentieBegroting._Begroting;
						var selectie = new BSelectie(0, begrotingDb._Begroting._Stu._Aantal);
						var tradbwerk = new BTradBewerk(begrotingDb._Begroting);
						var hog = begrotingTbl as IHeeftOpdrachtVzl;
						hog?.RegistreerOpdrachten(false);
						// A non-null result means the estimate changed; only then are commands
						// registered and the estimate saved. The logbook line takes the singular
						// or plural wording from the number of changed values.
						if (tradbwerk.Actualiseren(selectie, aGegevens, aCbActKolIndx, aCbVergKolIndx, aMasker,
							referentieBegrBl, aSorteerKolom, true) != null)
						{
							begrotingDb._Begroting.RegistreerOpdrachten(true);
							begrotingDb.Opslaan(true);
						}
						hog?.RegistreerOpdrachten(true);
						string enkelOfMeerdere = _statics.EnkelvoudMeervoud(tradbwerk.AantalGewijzigdeGegevens, ProjectResources.TRE9711, ProjectResources.TRE9712, ProjectResources.TRE9713);
						string s1 = String.Format(ProjectResources.TRE9714, enkelOfMeerdere, begrotingDb._Begroting._Naam);
						_logboek.Toevoegen(m_Project._Code, s1);
					}
				}
				Verversen();
			}
			catch (Exception ex)
			{
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(sender, ex);
			}
			finally
			{
				// The dialog is created only on the first pass, so it may be null here; it is
				// disposed whichever path ended the method.
				dlgInst?.Dispose();
			}
		}

		/// <summary>
		/// Opens the estimate of the active row of the project grid in its own window.
		/// </summary>
		internal void CmBgrOpenenClick()
		{
			try
			{
				MenuItemLoggen(nameof(CmBgrOpenenClick));
				BewaarCel();
				var begrTbl = m_UcGrid._Tabel as BProjectBegrotingTabel;
				// A missing table, no estimate at the active row, or no cache entry simply does
				// nothing.
				BBegroting bgr = begrTbl?.GeefBegroting(m_UcGrid.BGetActiveRowIndex());
				IBegrotingDb begrdb = bgr == null ? null : GeefBegrotingDb(bgr);
				if (begrdb != null)
				{
					_openBestandService.OpenTradBegroting(ref begrdb, EBestandMode.Normaal, true);
				}
			}
			catch (Exception ex)
			{
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(this, ex);
			}
		}

		private void CmExtSorterenClick(object sender)
		{
			try
			{
				m_UcOfferte.OnderdelenSorteren();
			}
			catch (Exception ex)
			{
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(sender, ex);
			}
		}
		#endregion

		#region Commandoos Logboek Open

		/// <summary>
		/// Shows or hides the logbook pane and records the state; the clear-logbook menu option is
		/// switched on in both cases.
		/// </summary>
		internal void CmLogboek(bool aan)
		{
			try
			{
				ZetPaneAanUit(PANE_LOGBOEK, aan);
				m_LogboekVisible = aan;
				_client.ToolbarsManager.ZetMenuoptieAanUit("Logboek leegmaken", true, true);
				if (aan)
				{
					Logboek.Show();
				}
			}
			catch (Exception ex)
			{
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(this, ex);
			}
		}

		internal void CmLogboekLeegmakenClick(object sender)
		{
			Logboek.Leegmaken();
		}

		/// <summary>
		/// When called from another thread, the call is repeated on the logbook control's thread
		/// through a blocking Invoke.
		/// </summary>
		internal void LogboekRefresh(bool totalrefresh)
		{
			if (Logboek.InvokeRequired)
			{
				Logboek.Invoke(new Action(() => { LogboekRefresh(totalrefresh); }));
				return;
			}
			Logboek.ToonLogboek(totalrefresh);
		}
		#endregion
		#endregion

		#region Event handlers
		#region Event Project menuitems
		/// <summary>
		/// Handler for the project ribbon tab. The three view buttons behave as one choice:
		/// checking one unchecks the other two and switches the view, while unchecking the pressed
		/// one checks it again, so one button always stays pressed.
		/// </summary>
		public void ToolClickProject(object sender, ToolClickEventArgs e)
		{
			try
			{
				// gekoppelde commandobutton
				if (e.Tool.Key != null)
				{
					switch (e.Tool.Key)
					{
						case MNU_PROJECT_BEGROTINGEN:
							if (((StateButtonTool)e.Tool).Checked)
							{
								((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_OFFERTES]).InitializeChecked(false);
								((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_INSTELLINGEN]).InitializeChecked(false);
								cm_ProjectBegrotingenClick();
							}
							else
							{
								((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_BEGROTINGEN]).InitializeChecked(true);
							}
							break;
						case MNU_PROJECT_OFFERTES:
							if (((StateButtonTool)e.Tool).Checked)
							{
								((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_BEGROTINGEN]).InitializeChecked(false);
								((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_INSTELLINGEN]).InitializeChecked(false);
								cm_BldOfferteOverzichtClick();
							}
							else
							{
								((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_OFFERTES]).InitializeChecked(true);
							}
							break;
						case MNU_PROJECT_INSTELLINGEN:
							if (((StateButtonTool)e.Tool).Checked)
							{
								((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_BEGROTINGEN]).InitializeChecked(false);
								((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_OFFERTES]).InitializeChecked(false);
								cm_ProjectInfoClick();
							}
							else
							{
								((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_INSTELLINGEN]).InitializeChecked(true);
							}
							break;
						case MNU_PROJECT_OFFERTESPIEGEL:
							cm_BldOfferteSpiegelClick(true);
							break;
						case MNU_PROJECT_SORTEREN:
							cm_ExtSorterenClick();
							break;
						case MNU_PROJECT_SAMENVOEGEN:
							cm_ExtSamenvoegenClick();
							break;
						case MNU_PROJECT_ACTUALISEREN:
							cm_ExtActualiserenClick();
							break;
						case MNU_PROJECT_BEGROTING_OPENEN:
							CmBgrOpenenClick();
							break;
						case MNU_PROJECT_INLEZENOFFERTEXML:
							cm_BstXMLNaarOfferteClick();
							break;
						case MNU_PROJECT_OPSLAANOFFERTEXML:
							cm_BstOfferteNaarXMLClick();
							break;
						case "Selectie knippen":
							CmBwrSlcKnippenClick(sender);
							break;
						case "Selectie kopiëren":
							CmBwrSlcKopierenClick(sender);
							break;
						case "Selectie plakken":
							CmBwrSlcPlakkenClick(sender);
							break;
						case "AfdrukkenOfferteoverzichtAfdrukken":
							cm_BstAfdOfferteOverzichtClick(sender);
							break;
						case "Offerteoverzicht afdrukvoorbeeld":
							cm_BstAfdVbOfferteOverzichtClick(sender);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(sender, ex);
			}
		}
		#endregion

		#region Event Offertespiegel menuitems

		/// <summary>
		/// Handler for the comparison ribbon tab. Most keys forward to the comparison grid, and the
		/// formatting keys pass a one-character control code to ZetStuurcode, a different one for
		/// each key.
		/// </summary>
		public void ToolClickOffertespiegel(object sender, ToolClickEventArgs e)
		{
			try
			{
				// gekoppelde commandobutton
				if (e.Tool.Key != null)
				{
					switch (e.Tool.Key)
					{
						case MNU_OFFERTESPIEGEL_VOORKEUR:
							m_UcOfferte._UcSpiegelGrid.cm_OfferteIsLaagsteClick();
							break;
						case MNU_OFFERTESPIEGEL_TOEVOEGEN:
							m_UcOfferte._UcSpiegelGrid.cm_OfferteToevoegenClick();
							break;
						case MNU_OFFERTESPIEGEL_VERWIJDEREN:
							m_UcOfferte._UcSpiegelGrid.cm_OfferteVervaltClick();
							break;
						case MNU_OFFERTESPIEGEL_OPSTELLERNAAM:
							m_UcOfferte._UcSpiegelGrid.cm_OpstellerNaamClick();
							break;
						case MNU_OFFERTESPIEGEL_EIGENSCHAPPEN:
							m_UcOfferte._UcSpiegelGrid.cm_OfferteEigenschappenClick();
							break;
						case MNU_OFFERTESPIEGEL_KOPIEREN_BEGR:
							m_UcOfferte._UcSpiegelGrid.cm_SelctieKopierenClick();
							break;
						case MNU_OFFERTESPIEGEL_TERUGSCHRIJVEN_BEGR:
							m_UcOfferte._UcSpiegelGrid.cm_SelectieTerugNaarBegrotingClick();
							break;
						case MNU_OFFERTESPIEGEL_PRIJS_INCL:
							m_UcOfferte._UcSpiegelGrid.cm_PrijsInclusiefClick();
							break;
						case MNU_OFFERTESPIEGEL_ZELF_INGEVOERD:
							m_UcOfferte._UcSpiegelGrid.cm_ZelfIngevoerdClick();
							break;
						case MNU_OFFERTESPIEGEL_REGEL_NIET_AFDRUKKEN:
							m_UcOfferte._UcSpiegelGrid.ZetStuurcode("-");
							break;
						case MNU_OFFERTESPIEGEL_HVH_NIET_AFDRUKKEN:
							m_UcOfferte._UcSpiegelGrid.ZetStuurcode(".");
							break;
						case MNU_OFFERTESPIEGEL_PRIJS_NIET_AFDRUKKEN:
							m_UcOfferte._UcSpiegelGrid.ZetStuurcode(",");
							break;
						case MNU_OFFERTESPIEGEL_SLUITEN:
							cmSluitenSpiegelClick();
							break;
						case MNU_OFFERTESPIEGEL_KOP1:
							m_UcOfferte._UcSpiegelGrid.ZetStuurcode("*");
							break;
						case MNU_OFFERTESPIEGEL_KOP2:
							m_UcOfferte._UcSpiegelGrid.ZetStuurcode("#");
							break;
						case MNU_OFFERTESPIEGEL_KOP3:
							m_UcOfferte._UcSpiegelGrid.ZetStuurcode("+");
							break;
						// The normal and comment keys pass the shared space and double-quote
						// constants as their control codes.
						case "Offertespiegel Normaal":
							m_UcOfferte._UcSpiegelGrid.ZetStuurcode(BStatics.c_Spatie);
							break;
						case "Commentaar":
							m_UcOfferte._UcSpiegelGrid.ZetStuurcode(BStatics.c_DQuote);
							break;
						case "Selectie knippen":
							CmBwrSlcKnippenClick(sender);
							break;
						case "Selectie kopiëren":
							CmBwrSlcKopierenClick(sender);
							break;
						case "Selectie plakken":
							CmBwrSlcPlakkenClick(sender);
							break;
						case "Nieuwe regel eronder":
							CmBwrRglNieuweronderClick(sender);
							break;
						case "Nieuwe regel erboven":
							CmBwrRglNieuwervoorClick(sender);
							break;
						case "Regel verwijderen":
							CmBwrRglVerwijderClick(sender);
							break;
						case "AfdrukkenOffertespiegelAfdrukken":
							cm_BstAfdOfferteSpiegelClick(sender);
							break;
						case "Offertespiegel afdrukvoorbeeld":
							cm_BstAfdVbOfferteSpiegelClick(sender);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(sender, ex);
			}
		}

		/// <summary>
		/// The comparison is hidden only when the quote control agrees to close it.
		/// </summary>
		private void cmSluitenSpiegelClick()
		{
			if (m_UcOfferte.cm_SluitenClick())
			{
				cm_BldOfferteSpiegelClick(false);
			}
		}
		#endregion

		#region Implementatie menuitems
		/// <summary>
		/// Enables every tool of the project ribbon tab, then sets the grid-excluded functions to
		/// !mode, reapplies the license restrictions and finally the authorisation. Because the
		/// restrictions come last, they override the blanket enable.
		/// </summary>
		public void SetMenuFuncties(bool mode)
		{
			foreach (RibbonGroup group in _client.ToolbarsManager.Ribbon.Tabs["RibbonTabProject"].Groups)
			{
				foreach (ToolBase tool in group.Tools)
				{
					tool.ZetMenuoptieAanUit(true, true);
				}
			}
			_client.ToolbarsManager.ZetMenuoptiesAanUit(GridNegeerMenuFuncties, !mode, !mode);
			ModulesUitMenu();

			Authoriseer();
		}

		#region Project wissel weergave
		/// <summary>
		/// Sets the estimates flag to false so the ribbon shows the parts and XML groups once the
		/// quotes view is in place.
		/// </summary>
		private void cm_BldOfferteOverzichtClick()
		{
			m_BegrotingenVisible = false;
			MenuItemLoggen("cm_BldOfferteOverzicht_Click");
			CmWisselWeergave(this, EWeergave.Offertes);
			ZetRibbonTabGroupsAanUit();
		}
		#endregion
		#region Project offerte spiegel
		private void cm_BldOfferteSpiegelClick(bool aan)
		{
			MenuItemLoggen("cm_BldOfferteSpiegel_Click");
			CmBldOfferteSpiegelClick(aan);
		}

		private void cm_BstAfdOfferteOverzichtClick(object sender)
		{
			MenuItemLoggen(nameof(cm_BstAfdOfferteOverzichtClick));
			CmBstAfdOfferteOverzichtClick(sender);
		}

		private void cm_BstAfdOfferteSpiegelClick(object sender)
		{
			MenuItemLoggen(nameof(cm_BstAfdOfferteSpiegelClick));
			CmBstAfdOfferteSpiegelClick(sender);
		}

		private void cm_BstAfdVbOfferteOverzichtClick(object sender)
		{
			MenuItemLoggen(nameof(cm_BstAfdVbOfferteOverzichtClick));
			CmBstAfdVbOfferteOverzichtClick(sender);
		}

		private void cm_BstAfdVbOfferteSpiegelClick(object sender)
		{
			MenuItemLoggen(nameof(cm_BstAfdVbOfferteSpiegelClick));
			CmBstAfdVbOfferteSpiegelClick(sender);
		}
		#endregion
		#region Algemene projectgegevens
		/// <summary>
		/// The general view does not touch the ribbon groups, so they keep the state of the
		/// previous view.
		/// </summary>
		private void cm_ProjectInfoClick()
		{
			MenuItemLoggen("cm_ProjectInfo_Click");
			CmWisselWeergave( this, EWeergave.Algemeen);
		}
		#endregion
		#region Projectbegrotingen
		private void cm_ProjectBegrotingenClick()
		{
			m_BegrotingenVisible = true;
			ZetRibbonTabGroupsAanUit();
			MenuItemLoggen("cm_ProjectBegrotingen_Click");
			CmWisselWeergave( this, EWeergave.Begrotingen);
		}
		#endregion
		#region Menu Project Samenvoegen
		private void cm_ExtSamenvoegenClick()
		{
			MenuItemLoggen("cm_ExtSamenvoegen_Click");
			CmExtSamenvoegenClick(this);
		}
		#endregion
		#region Menu Project Actualiseren
		private void cm_ExtActualiserenClick()
		{
			MenuItemLoggen("cm_ExtActualiseren_Click");
			CmExtActualiserenClick(this);
		}
		#endregion
		#region Menu Project Sorteren
		private void cm_ExtSorterenClick()
		{
			MenuItemLoggen("cm_ExtSorteren_Click");
			CmExtSorterenClick(this);
		}
		#endregion
		#region Menu Project offerte XML maken
		private void cm_BstOfferteNaarXMLClick()
		{
			MenuItemLoggen("cm_BstOfferteNaarXML_Click");
			CmBstOpslaanVbOfferteOverzichtXmlClick(this);
		}
		#endregion
		#region Menu Project XML lezen
		private void cm_BstXMLNaarOfferteClick()
		{
			MenuItemLoggen("cm_BstXMLNaarOfferte_Click");
			CmBstInlezenVbOfferteOverzichtXmlClick(this);
		}
		#endregion

		#endregion
		#endregion

		#region Docking related methods

		private void ZetPaneAanUit(string key, bool aan)
		{
			ZetPaneAanUit(key, aan, true);
		}

		/// <summary>
		/// An empty or unknown key is ignored. When showing, a new key is stored with the pane's
		/// current pin state, while a known key is marked active and uses its stored pin state; a
		/// closed pane is shown, unpinned if it was not pinned, and given its title. When hiding,
		/// the current pin state is stored before the pane closes.
		/// </summary>
		private void ZetPaneAanUit(string key, bool aan, bool verwijderPaneUitLijst)
		{
			if (string.IsNullOrEmpty(key) || TradProjectDockManager.ControlPanes.IndexOf(key) < 0)
			{
				return;
			}
			var dockablePane = TradProjectDockManager.ControlPanes[key];
			if (dockablePane == null)
			{
				return;
			}

			if (aan)
			{
				bool pinned = dockablePane.Pinned;

				if (!m_PaneLijst.HeeftKey(key))
				{
					m_PaneLijst.Toevoegen(key, dockablePane.Pinned);
				}
				else
				{
					m_PaneLijst.WijzigActive(key, true);
					pinned = m_PaneLijst.HeeftPinnen(key);
				}

				if (dockablePane.Closed)
				{
					dockablePane.Show();
					if (!pinned)
					{
						dockablePane.Unpin();
					}
					ZetPaneTitel(key);
				}
			}
			else
			{
				m_PaneLijst.WijzigPinned(key, dockablePane.Pinned);
				if (!dockablePane.Closed)
				{
					dockablePane.Close();
				}
			}
		}

		/// <summary>
		/// Only the logbook pane has a title to set.
		/// </summary>
		private void ZetPaneTitel(string key)
		{
			if (key == PANE_LOGBOEK)
			{
				ZetPaneTitel(key, ProjectResources.TRLOGBOEK); // Logboek
			}
		}

		private void ZetPaneTitel(string key, string titel)
		{
			if (titel != null)
			{
				if (!string.IsNullOrEmpty(key) && TradProjectDockManager.ControlPanes.IndexOf(key) >= 0)
				{
					var dockablePane = TradProjectDockManager.ControlPanes[key];
					if (dockablePane != null)
					{
						dockablePane.Text = titel;
					}
				}
			}
		}

		/// <summary>
		/// On deactivation, floating panes recorded in the list are closed. On activation, only
		/// those still marked active are shown again, so panes the user closed (marked inactive in
		/// the pane-deactivate handler) stay closed.
		/// </summary>
		private void ZetFloatingPanesAanUit(bool aan)
		{
			foreach (DockableControlPane dockablePane in TradProjectDockManager.ControlPanes)
			{
				if (dockablePane.DockAreaPane.DockedState == DockedState.Floating && m_PaneLijst != null && m_PaneLijst.HeeftKey(dockablePane.Key))
				{
					if (aan)
					{
						if (m_PaneLijst.IsActive(dockablePane.Key))
						{
							ZetPaneAanUit(dockablePane.Key, aan, false);
						}
					}
					else
					{
						ZetPaneAanUit(dockablePane.Key, aan, false);
					}
				}
			}
		}

		#endregion

		#region Overrides - Event handlers

		/// <summary>
		/// Skips runtime setup in the designer. It binds the comparison context menu, refreshes,
		/// titles and hides the logbook, and clears the three view buttons before opening a view. A
		/// project with id -1 always opens the general view; otherwise ProjectStartWeergave picks 1
		/// for general, 2 for estimates, 3 for quotes, and any other value for estimates.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (this.IsInDesignMode())
				return;

			_client.ToolbarsManager.SetContextMenuUltra(m_UcOfferte._UcSpiegelGrid, CMNU_POPUPMENU_OFFERTESPIEGEL);
			Verversen();
			if (TradProjectDockManager.ControlPanes.IndexOf(PANE_LOGBOEK) >= 0)
			{
				TradProjectDockManager.ControlPanes[PANE_LOGBOEK].Text = ProjectResources.TRLOGBOEK; // Logboek
			}
			ZetPaneAanUit(PANE_LOGBOEK, false);

			((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_BEGROTINGEN]).InitializeChecked(false);
			((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_OFFERTES]).InitializeChecked(false);
			((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_INSTELLINGEN]).InitializeChecked(false);

			if (m_ProjectDb._Project._Id != -1)
			{
				switch (_lanraVan.Option.ProjectStartWeergave.Value)
				{
					case 1:
						((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_INSTELLINGEN]).Checked = true;
						cm_ProjectInfoClick();
						break;
					case 2:
						((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_BEGROTINGEN]).Checked = true;
						cm_ProjectBegrotingenClick();
						break;
					case 3:
						((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_OFFERTES]).Checked = true;
						cm_BldOfferteOverzichtClick();
						break;
					default:
						((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_BEGROTINGEN]).Checked = true;
						cm_ProjectBegrotingenClick();
						break;
				}
			}
			else
			{
				((StateButtonTool)_client.ToolbarsManager.Tools[MNU_PROJECT_INSTELLINGEN]).Checked = true;
				cm_ProjectInfoClick();
			}
		}

		/// <summary>
		/// Commits pending info edits, stores the estimate grid's layout name as the user's default
		/// for the next window, and closes the quote control before the base closing logic runs.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (m_UcInfo != null)
			{
				m_UcInfo.ForceerBewaren();
			}

			_lanraVan.Option.ProjectBegrotingOpmaakNaam.SetValue(m_UcGrid._Opmaak._Naam, "User");
			m_UcOfferte.Sluiten();
			base.OnClosing(e);
		}

		/// <summary>
		/// The logbook view is not stored as the start view; OnLoad would treat its value 4 like
		/// the default, the estimates view.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (m_Onderwerp != EWeergave.Logboek)
			{
				_lanraVan.Option.ProjectStartWeergave.SetValue((int)m_Onderwerp, "User");
			}

			// Clears the client's reference to this project window.
			_client.ProjectVenster = null;
			base.OnClosed(e);
		}

		/// <summary>
		/// On activation, menus are re-enabled, floating panes are restored, and layout
		/// authorisation is reset with no view key.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			SetMenuFuncties(true);
			ZetFloatingPanesAanUit(true);
			_client.ZetOpmaakAutorisatie(EViewKey.Geen, true);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			ZetFloatingPanesAanUit(false);
		}

		/// <summary>
		/// When a pane has been closed, it is recorded as inactive and the logbook button is
		/// unchecked to match.
		/// </summary>
		private void TradProjectDockManager_PaneDeactivate(object sender, ControlPaneEventArgs e)
		{
			if (e.Pane.Closed)
			{
				ZetPaneAanUit(e.Pane.Key, false);
				m_PaneLijst.WijzigActive(e.Pane.Key, false);

				StateButtonTool wButtonNaam = null;
				if (e.Pane.Key == PANE_LOGBOEK)
				{
					wButtonNaam = (StateButtonTool)_client.ToolbarsManager.Tools["Logboek"];
				}

				if (wButtonNaam != null)
				{
					wButtonNaam.Checked = false;
				}
			}
		}

		#endregion

		/// <summary>
		/// The two functions whose authorisation this window checks; Authoriseer walks this list by
		/// index.
		/// </summary>
		public override void InitFunctieVzl()
		{
			m_FunctieVzl = new List<BFunctieAutorisatie>
			{
				new BFunctieAutorisatie(EBrinkFunctie.BGD_BeheerDatabasesExtraActualiseren),
				new BFunctieAutorisatie(EBrinkFunctie.BGD_BeheerDatabasesExtraSamenvoegen),
			};
		}

		/// <summary>
		/// Only the Verbergen result is handled here: for the two functions, the matching ribbon
		/// tool gets the authorisation status, and all other results keep what the base set. It
		/// always returns true.
		/// </summary>
		public override bool Authoriseer()
		{
			base.Authoriseer();
		
			for (int i = 0; i < _FunctieVzl.Count; i++)
			{
				BFunctieAutorisatie functieAutorisatie = AuthoriseerFunctie(i);
				
				if (functieAutorisatie._Autorisatie == EFunctieAutorisatie.Verbergen)
				{
					switch ((ETradFunctie)functieAutorisatie._FunctieId)
					{
						case ETradFunctie.ExtraActualiseren:
							ToolBase item = _client.ToolbarsManager.GeefTool<ToolBase>(MNU_PROJECT_ACTUALISEREN);
							if (item != null)
							{
								ZetAutorisatieStatus(item, functieAutorisatie);
							}
							break;
						case ETradFunctie.ExtraSamenvoegen:
							item = _client.ToolbarsManager.GeefTool<ToolBase>(MNU_PROJECT_SAMENVOEGEN);
							if (item != null)
							{
								ZetAutorisatieStatus(item, functieAutorisatie);
							}
							break;

					}
				}
			}
			return true;
		}

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the logbook sits in a dockable pane at the bottom with the key
		/// PANE_LOGBOEK, the unpinned tab areas surround the window, and the dock manager's
		/// PaneDeactivate event is wired to its handler.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new ComponentResourceManager(typeof(BTradProjectChild));
			var dockAreaPane1 = new DockAreaPane(DockedLocation.DockedBottom, new Guid("f905f6b3-782a-4e5e-ac5f-7867bba41504"));
			var dockableControlPane1 = new DockableControlPane(new Guid("c388f286-2d7b-443f-93bd-13254107c17e"), new Guid("00000000-0000-0000-0000-000000000000"), -1, new Guid("f905f6b3-782a-4e5e-ac5f-7867bba41504"), -1);
			Logboek = new BucLogboek();
			il_Beeld = new ImageList(components);
			TradProjectDockManager = new UltraDockManager(components);
			_BGridChildUnpinnedTabAreaLeft = new UnpinnedTabArea();
			_BGridChildUnpinnedTabAreaRight = new UnpinnedTabArea();
			_BGridChildUnpinnedTabAreaTop = new UnpinnedTabArea();
			_BGridChildUnpinnedTabAreaBottom = new UnpinnedTabArea();
			_BGridChildAutoHideControl = new AutoHideControl();
			windowDockingArea1 = new WindowDockingArea();
			dockableWindow1 = new DockableWindow();
			((ISupportInitialize)TradProjectDockManager).BeginInit();
			windowDockingArea1.SuspendLayout();
			dockableWindow1.SuspendLayout();
			SuspendLayout();
			// 
			// m_ImageList16x16
			// 
			m_ImageList16x16.ImageStream = (ImageListStreamer)resources.GetObject("m_ImageList16x16.ImageStream");
			m_ImageList16x16.Images.SetKeyName(0, "GroupBarItemIconProjecten3232.png");
			m_ImageList16x16.Images.SetKeyName(1, "Algemene gegevens.png");
			m_ImageList16x16.Images.SetKeyName(2, "Begrotingen.png");
			m_ImageList16x16.Images.SetKeyName(3, "BeeldOfferte.png");
			m_ImageList16x16.Images.SetKeyName(4, "Logboek.png");
			m_ImageList16x16.Images.SetKeyName(5, "BstOpnBegroting.png");
			m_ImageList16x16.Images.SetKeyName(6, "Calculeren voor Bouw en Installatie 16x16.png");
			// 
			// m_ImageList32x32
			// 
			m_ImageList32x32.ImageStream = (ImageListStreamer)resources.GetObject("m_ImageList32x32.ImageStream");
			m_ImageList32x32.Images.SetKeyName(0, "GroupBarItemIconProjecten3232.png");
			m_ImageList32x32.Images.SetKeyName(1, "Algemene gegevens.png");
			m_ImageList32x32.Images.SetKeyName(2, "Begrotingen.png");
			m_ImageList32x32.Images.SetKeyName(3, "BeeldOfferte.png");
			m_ImageList32x32.Images.SetKeyName(4, "Logboek.png");
			m_ImageList32x32.Images.SetKeyName(5, "BstOpnBegroting.png");
			m_ImageList32x32.Images.SetKeyName(6, "Calculeren voor Bouw en Installatie 32x32.png");
			// 
			// Logboek
			// 
			Logboek._DockTitel = DockStyle.None;
			Logboek._DragOwner = false;
			Logboek._Label = null;
			Logboek._ShowTitel = false;
			Logboek._Titel = "Onderwerp";
			Logboek._ToonProductNaam = false;
			Logboek.AllowDrop = true;
			Logboek.Font = new Font("Microsoft Sans Serif", 8.25F);
			Logboek.Location = new Point(0, 18);
			Logboek.Margin = new Padding(4, 3, 4, 3);
			Logboek.Name = "bucLogboek";
			Logboek.Size = new Size(818, 77);
			Logboek.TabIndex = 5;
			Logboek.Visible = false;
			// 
			// il_Beeld
			// 
			il_Beeld.ColorDepth = ColorDepth.Depth8Bit;
			il_Beeld.ImageStream = (ImageListStreamer)resources.GetObject("il_Beeld.ImageStream");
			il_Beeld.TransparentColor = Color.Transparent;
			il_Beeld.Images.SetKeyName(0, "Algemene gegevens.png");
			il_Beeld.Images.SetKeyName(1, "Begrotingen.png");
			il_Beeld.Images.SetKeyName(2, "BeeldOfferte.png");
			il_Beeld.Images.SetKeyName(3, "Logboek.png");
			il_Beeld.Images.SetKeyName(4, "Spiegel.png");
			// 
			// TradProjectDockManager
			// 
			TradProjectDockManager.AnimationSpeed = AnimationSpeed.StandardSpeedPlus5;
			TradProjectDockManager.AutoHideDelay = 100;
			TradProjectDockManager.CompressUnpinnedTabs = false;
			dockAreaPane1.ChildPaneStyle = ChildPaneStyle.HorizontalSplit;
			dockableControlPane1.Control = Logboek;
			dockableControlPane1.Key = PANE_LOGBOEK;
			dockableControlPane1.OriginalControlBounds = new Rectangle(0, 18, 957, 278);
			dockableControlPane1.Size = new Size(100, 100);
			dockableControlPane1.Text = "bucLogboek";
			dockAreaPane1.Panes.AddRange(new DockablePaneBase[] { dockableControlPane1 });
			dockAreaPane1.Size = new Size(818, 95);
			TradProjectDockManager.DockAreas.AddRange(new DockAreaPane[] { dockAreaPane1 });
			TradProjectDockManager.DragWindowStyle = DragWindowStyle.LayeredWindowWithIndicators;
			TradProjectDockManager.HostControl = this;
			TradProjectDockManager.TextRenderingMode = TextRenderingMode.GDI;
			TradProjectDockManager.PaneDeactivate += new ControlPaneEventHandler(TradProjectDockManager_PaneDeactivate);
			// 
			// _BGridChildUnpinnedTabAreaLeft
			// 
			_BGridChildUnpinnedTabAreaLeft.Dock = DockStyle.Left;
			_BGridChildUnpinnedTabAreaLeft.Font = new Font("Microsoft Sans Serif", 8.25F);
			_BGridChildUnpinnedTabAreaLeft.Location = new Point(0, 0);
			_BGridChildUnpinnedTabAreaLeft.Margin = new Padding(4, 3, 4, 3);
			_BGridChildUnpinnedTabAreaLeft.Name = "_BGridChildUnpinnedTabAreaLeft";
			_BGridChildUnpinnedTabAreaLeft.Owner = TradProjectDockManager;
			_BGridChildUnpinnedTabAreaLeft.RightToLeft = RightToLeft.No;
			_BGridChildUnpinnedTabAreaLeft.Size = new Size(0, 495);
			_BGridChildUnpinnedTabAreaLeft.TabIndex = 0;
			// 
			// _BGridChildUnpinnedTabAreaRight
			// 
			_BGridChildUnpinnedTabAreaRight.Dock = DockStyle.Right;
			_BGridChildUnpinnedTabAreaRight.Font = new Font("Microsoft Sans Serif", 8.25F);
			_BGridChildUnpinnedTabAreaRight.Location = new Point(818, 0);
			_BGridChildUnpinnedTabAreaRight.Margin = new Padding(4, 3, 4, 3);
			_BGridChildUnpinnedTabAreaRight.Name = "_BGridChildUnpinnedTabAreaRight";
			_BGridChildUnpinnedTabAreaRight.Owner = TradProjectDockManager;
			_BGridChildUnpinnedTabAreaRight.RightToLeft = RightToLeft.No;
			_BGridChildUnpinnedTabAreaRight.Size = new Size(0, 495);
			_BGridChildUnpinnedTabAreaRight.TabIndex = 1;
			// 
			// _BGridChildUnpinnedTabAreaTop
			// 
			_BGridChildUnpinnedTabAreaTop.Dock = DockStyle.Top;
			_BGridChildUnpinnedTabAreaTop.Font = new Font("Microsoft Sans Serif", 8.25F);
			_BGridChildUnpinnedTabAreaTop.Location = new Point(0, 0);
			_BGridChildUnpinnedTabAreaTop.Margin = new Padding(4, 3, 4, 3);
			_BGridChildUnpinnedTabAreaTop.Name = "_BGridChildUnpinnedTabAreaTop";
			_BGridChildUnpinnedTabAreaTop.Owner = TradProjectDockManager;
			_BGridChildUnpinnedTabAreaTop.RightToLeft = RightToLeft.No;
			_BGridChildUnpinnedTabAreaTop.Size = new Size(818, 0);
			_BGridChildUnpinnedTabAreaTop.TabIndex = 2;
			// 
			// _BGridChildUnpinnedTabAreaBottom
			// 
			_BGridChildUnpinnedTabAreaBottom.Dock = DockStyle.Bottom;
			_BGridChildUnpinnedTabAreaBottom.Font = new Font("Microsoft Sans Serif", 8.25F);
			_BGridChildUnpinnedTabAreaBottom.Location = new Point(0, 495);
			_BGridChildUnpinnedTabAreaBottom.Margin = new Padding(4, 3, 4, 3);
			_BGridChildUnpinnedTabAreaBottom.Name = "_BGridChildUnpinnedTabAreaBottom";
			_BGridChildUnpinnedTabAreaBottom.Owner = TradProjectDockManager;
			_BGridChildUnpinnedTabAreaBottom.RightToLeft = RightToLeft.No;
			_BGridChildUnpinnedTabAreaBottom.Size = new Size(818, 0);
			_BGridChildUnpinnedTabAreaBottom.TabIndex = 3;
			// 
			// _BGridChildAutoHideControl
			// 
			_BGridChildAutoHideControl.Font = new Font("Microsoft Sans Serif", 8.25F);
			_BGridChildAutoHideControl.Location = new Point(0, 0);
			_BGridChildAutoHideControl.Margin = new Padding(4, 3, 4, 3);
			_BGridChildAutoHideControl.Name = "_BGridChildAutoHideControl";
			_BGridChildAutoHideControl.Owner = TradProjectDockManager;
			_BGridChildAutoHideControl.RightToLeft = RightToLeft.No;
			_BGridChildAutoHideControl.Size = new Size(0, 0);
			_BGridChildAutoHideControl.TabIndex = 4;
			// 
			// windowDockingArea1
			// 
			windowDockingArea1.Controls.Add(dockableWindow1);
			windowDockingArea1.Dock = DockStyle.Bottom;
			windowDockingArea1.Font = new Font("Microsoft Sans Serif", 8.25F);
			windowDockingArea1.Location = new Point(0, 395);
			windowDockingArea1.Name = "windowDockingArea1";
			windowDockingArea1.Owner = TradProjectDockManager;
			windowDockingArea1.Size = new Size(818, 100);
			windowDockingArea1.TabIndex = 6;
			// 
			// dockableWindow1
			// 
			dockableWindow1.Controls.Add(Logboek);
			dockableWindow1.Location = new Point(0, 5);
			dockableWindow1.Name = "dockableWindow1";
			dockableWindow1.Owner = TradProjectDockManager;
			dockableWindow1.Size = new Size(818, 95);
			dockableWindow1.TabIndex = 7;
			// 
			// BTradProjectChild
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			ClientSize = new Size(818, 495);
			Controls.Add(_BGridChildAutoHideControl);
			Controls.Add(windowDockingArea1);
			Controls.Add(_BGridChildUnpinnedTabAreaBottom);
			Controls.Add(_BGridChildUnpinnedTabAreaTop);
			Controls.Add(_BGridChildUnpinnedTabAreaRight);
			Controls.Add(_BGridChildUnpinnedTabAreaLeft);
			Name = "BTradProjectChild";
			((ISupportInitialize)TradProjectDockManager).EndInit();
			windowDockingArea1.ResumeLayout(false);
			dockableWindow1.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		#region Inner types
		/// <summary>
		/// Menu groups that ZetBewerkMenu combines per view and ZetMenuGroep turns into individual
		/// menu items.
		/// </summary>
		private enum EMenuGroep { Selectie, SelectieMuteren, UndoRedo, Kolom, Regel, RegelMuteren, RegelExtra, Veld, Overigen };

		/// <summary>
		/// Grid of project estimates. Table columns 12, 16 and 13 get checkbox cells and column 11
		/// a whole-number cell. A click on a column-13 checkbox makes that estimate the project's
		/// total or clears it. A double-click on table column 0 or 1 opens the estimate when the
		/// mouse button is released.
		/// </summary>
		public class TucProjectGrid : BucGrid
		{
			private readonly BTradProjectChild m_ProjectChild;

			/// <summary>
			/// A double-click on table column 0 or 1 only records the grid column here; the
			/// following mouse-up uses it and opens the estimate.
			/// </summary>
			private bool m_Dubbelklik;
			private int m_DubbelKlikIndex = -1;

			#region Constructors

			public TucProjectGrid(BTradProjectChild projectChild, IROTabel tabel, BTabelOpmaak opmaak, bool tekenen)
				: base(tabel, opmaak, tekenen)
			{
				m_ProjectChild = projectChild;
				// A cell-type callback that is already set is kept; this grid's own callback is
				// used only when none is set.
				if (_GeefSpeciaalCelTypeDlgte == null)
				{
					_GeefSpeciaalCelTypeDlgte = GeefSpeciaalCelType;
				}
				_BButtonClickedDlgte += OnButtonClicked;
				BInstallButtonClickedEvent();
			}

			#endregion

			#region Implementation of BucGrid

			protected ICellType GeefSpeciaalCelType(BOpmaakKolom ok)
			{
				ICellType celtype = null;
				switch (ok._TabelKolomNr)
				{
					case 12:
						// Prijs inclusief 
						celtype = GeefCheckBoxCellType(null, false);
						break;
					case 16:
						// Offerte Vervallen
						celtype = GeefCheckBoxCellType(null, false);
						break;
					case 13:
						// Totaal Bouw
						celtype = GeefCheckBoxCellType(null, false);
						break;
				}

				return celtype;
			}

			/// <summary>
			/// Returns true when it has set the cell type for the column, and false to leave the
			/// column to the default handling.
			/// </summary>
			protected bool MaakSpeciaalCelType(BucGrid grid, BOpmaakKolom ok, int kIndex, int rIndex)
			{
				bool retVal = false;
				switch (ok._TabelKolomNr)
				{
					case 12:
						// Prijs inclusief 
						grid.MaakCheckBoxCellType(kIndex, null, false);
						retVal = true;
						break;
					case 16:
						// Offerte vervallen 
						grid.MaakCheckBoxCellType(kIndex, null, false);
						retVal = true;
						break;
					case 13:
						// Totaal bouw
						grid.MaakCheckBoxCellType(kIndex, null, false);
						retVal = true;
						break;
					case 11:
						// Optieteller
						BSetCellTypeE(kIndex, -1, ECellType.Number, true);
						BSetDecimals(kIndex, -1, 0);
						retVal = true;
						break;
				}
				return retVal;
			}

			/// <summary>
			/// callback for buttons in grid
			/// </summary>
			/// <param name="kolom"></param>
			/// <param name="rij"></param>
			/// <returns>true when handled</returns>
			private bool OnButtonClicked(int kolom, int rij)
			{
				try
				{
					BOpmaakKolom bopm = _Opmaak.GeefKolom(kolom);
					if (bopm != null)
					{
						// Toggles the total. If this estimate is not the current total it becomes
						// the total, otherwise the total id is cleared, so at most one estimate is
						// the total. For example, with total id 7, clicking the row whose document
						// id is 7 clears it. The project is then marked changed.
						if (bopm._TabelKolomNr == 13)
						{
							var begrTbl = _Tabel as BProjectBegrotingTabel;
							if (begrTbl != null)
							{
								BBegroting bgr = begrTbl.GeefBegroting(rij);
								IBegrotingDb begrdb = m_ProjectChild.GeefBegrotingDb(bgr);
								var begrDbs = begrdb as BegrotingMSSQLServer;
								bool ind = (m_ProjectChild._Project._TotaalBegrotingId != begrDbs._DocId);
								TotaalBegrotingGewijzigd(begrdb, ind);
								m_ProjectChild._Project.Wijziging();
							}
						}
						// Commits the cell and redraws only this row, switching the active-row
						// colour off and on around the redraw.
						_WijzigingInCel = true;
						BewaarCel(true);
						ToonAktieveRijKleur(-1);
						TekenRijen(false, rij, rij);
						ToonAktieveRijKleur(rij);
					}
				}
				catch (Exception e)
				{
					_logger.LogExceptionWithMessage(e);
					((IClient)_client).ToonMelding(ProjectResources.TRA015114); // Het aanpassen van het totaalbouw kent is mislukt. 
				}
				// The click is always reported as handled, also after an error was shown.
				return true;
			}

			/// <summary>
			/// begroting als totaal aan of uitzetten
			/// </summary>
			/// <param name="begrotingDb"></param>
			/// <param name="activeren"></param>
			private void TotaalBegrotingGewijzigd(IBegrotingDb begrotingDb, bool activeren)
			{
				BegrotingMSSQLServer bsql = begrotingDb as BegrotingMSSQLServer;
				if (activeren)
				{
					m_ProjectChild._Project._TotaalBegrotingId = bsql._DocId;
				}
				else
				{
					m_ProjectChild._Project._TotaalBegrotingId = null;
				}
			}

			protected override void OnLeave(EventArgs e)
			{
				BewaarCel();
				base.OnLeave(e);
			}

			public override void DoBGrid_MouseUp(object sender, MouseButtons button, int shift, int x, int y)
			{
				try
				{
					// A recorded double-click on table column 0 or 1 is reset and opens the
					// estimate instead of the normal mouse-up handling.
					var oldDubbelKlikIndex = m_DubbelKlikIndex;
					if (m_DubbelKlikIndex >= 0)
					{
						BOpmaakKolom bopm = _Opmaak.GeefKolom(oldDubbelKlikIndex);
						if (m_Dubbelklik && (bopm._TabelKolomNr == 0 || bopm._TabelKolomNr == 1))
						{
							m_Dubbelklik = false;
							m_DubbelKlikIndex = -1;
							m_ProjectChild.CmBgrOpenenClick();
						}
					}
					else
					{
						if (BGetLock(oldDubbelKlikIndex, -1))
						{
							return;
						}
						base.DoBGrid_MouseUp(sender, button, shift, x, y);
					}
				}
				catch (Exception ex)
				{
					_logger.LogExceptionWithMessage(ex);
				}
			}

			public override bool DoBGrid_DblClick(object sender, int kIndex, int rIndex)
			{
				// A negative column or row, or a read-only table, goes straight to the base, and
				// the double-click counts as handled.
				if (kIndex < 0 || rIndex < 0 || (_Tabel is IFCTabel && ((IFCTabel)_Tabel).AlleenLezen()))
				{
					base.DoBGrid_DblClick(sender, kIndex, rIndex);
					return true;
				}
				BOpmaakKolom bopm = _Opmaak.GeefKolom(kIndex);
				if (bopm._TabelKolomNr == 0 || bopm._TabelKolomNr == 1)
				{
					m_Dubbelklik = true;
					m_DubbelKlikIndex = kIndex;
				}
				// A locked column swallows the double-click after it has been recorded.
				if (BGetLock(kIndex, -1))
				{
					return true;
				}
				return base.DoBGrid_DblClick(sender, kIndex, rIndex);

			}
			#endregion
		}
		#endregion

		/// <summary>
		/// Callback type the overview grid uses to ask this window to show the comparison.
		/// </summary>
		internal delegate void ToonOffertespiegelDlgte();
	}
}
