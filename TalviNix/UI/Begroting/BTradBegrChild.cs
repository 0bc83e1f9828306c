/*
 * Drives the document window for a traditional budget: it wires ribbon tools and the tree control
 * to the budget, forwards row toggles to the active view, and saves window state into the budget.
 * The public constructor adopts the budget's command history, and the undo and redo methods work
 * through it. Undo and redo then refresh the affected view, open the matching ribbon page and move
 * focus back to the recorded context. Services come from the IoC container as field initializers,
 * so they are available before any constructor body runs.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Kostenbestand;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Beheer;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Begroting.Middelen;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Licentie;
using TalviNix.UI.Modulen.Onderhoud;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting
{
	public partial class BTradBegrChild : BTradRefChild, IReserveKopie
	{
#pragma warning disable CS0618, CS1591, CA1052, CA1054

		private int m_ToestandLRK;

		/// <summary>
		/// Looked up by caption from the client's toolbar manager in the public constructor; the
		/// designer constructor sets them to null.
		/// </summary>
		private readonly StateButtonTool _cmBgrToturenwijzigbaar;
		private readonly ToolBase _cmExtElement2Traditioneel;
		private readonly ToolBase _cmExtTraditioneel2Element;

		private System.ComponentModel.IContainer components;
		private ImageList il_BgrClcGrdPopupMenu;

		private readonly IOptieNiveauWisseling _optieNiveauWisseling =
			DependencyConfiguration.IoC.Resolve<IOptieNiveauWisseling>();

		private readonly ICheckOnderhoudsModulesDK _checkOnderhoudsModules =
			DependencyConfiguration.IoC.Resolve<ICheckOnderhoudsModulesDK>();

		private readonly IStructuurStatusFout _structuurStatusFout =
			DependencyConfiguration.IoC.Resolve<IStructuurStatusFout>();

		private readonly ICrmService _crmService = DependencyConfiguration.IoC.Resolve<ICrmService>();
		private readonly ISamenvoegen _samenvoegen = DependencyConfiguration.IoC.Resolve<ISamenvoegen>();
		private readonly IKostenModel _kostenModel = DependencyConfiguration.IoC.Resolve<IKostenModel>();
		private readonly IBBegrotingFactory _bBegrotingFactory = DependencyConfiguration.IoC.Resolve<IBBegrotingFactory>();
		private readonly I2BAAutorisatie _ixtavo2BaAutorisatie = DependencyConfiguration.IoC.Resolve<I2BAAutorisatie>();
		private readonly ILogger<BTradBegrChild> _logger = DependencyConfiguration.IoC.ResolveLogger<BTradBegrChild>();
		private readonly IClipboardManager _clipboardManager = DependencyConfiguration.IoC.Resolve<IClipboardManager>();

		private const string c_UurloonZZ = "ZZ";

		private int m_LeeftijdLRK = -1;
		private readonly BRefMiddelen m_RefMiddelen;
		private EPostActie m_PostActie;
		private readonly bool[] m_KolomWijzigbaar = new bool[90];


		#region Windows Form-designerondersteuning

		/// <summary>
		/// The true argument makes any compiled call to this constructor an error, so only the
		/// designer can create the form through it.
		/// </summary>
		[Obsolete(
				"Is niet Obsolete: Constructor toegevoegd om de designer te laden, mag niet gebruikt worden voor andere redenen",
				true)]
		protected BTradBegrChild()
		{
			InitializeComponent();
			m_RefMiddelen = null;

			_cmBgrToturenwijzigbaar = null;
			_cmExtElement2Traditioneel = null;
			_cmExtTraditioneel2Element = null;
		}
#pragma warning restore CS0618, CS1591, CA1052, CA1054

		/// <summary>
		/// Base construction runs first, then the designer components; only after that are the
		/// budget, its command history and the ribbon tools attached.
		/// </summary>
		public BTradBegrChild(BBegrotingUi begrotingUi, BGridChild.EBestandMode bestandmode)
				: base(begrotingUi, bestandmode)
		{
			// Dit aanroep is vereist door de Windows Form Designer.
			InitializeComponent();

			AllowDrop = true;

			var begroting = GeefBegroting();
			begroting.GeefNieuwId();
			// Takes the budget's command history as this window's own, so the undo and redo
			// methods below work on the budget's list.
			_OpdrachtVzl = begroting._OpdrachtVzl;

			m_RefMiddelen = new BRefMiddelen(begrotingUi, this);

			// Lookup is by caption text, so these strings must match the tool captions in the
			// client's toolbars.
			_cmBgrToturenwijzigbaar =
					BForm._client.ToolbarsManager.GeefTool<StateButtonTool>("Kolom uren wijzigbaar");
			_cmExtElement2Traditioneel =
					BForm._client.ToolbarsManager.GeefTool<ToolBase>("Element naar traditioneel");
			_cmExtTraditioneel2Element =
					BForm._client.ToolbarsManager.GeefTool<ToolBase>("Traditioneel naar element");
		}

		#endregion

		#region Publieke en/of overschreven procedures en functies

		/// <summary>
		/// The hourglass stays up while the base builds the right-hand control. An editable budget
		/// gets drag scrolling, label-edit handling and this window registered as its calculated
		/// handler and user interface. A read-only budget instead has new, delete, remove, rename
		/// and paste disabled in the tree menu.
		/// </summary>
		protected override void MaakBucBegroting()
		{
			using (new BZandloper())
			{
				base.MaakBucBegroting();

				if (_UcRechts is BTucBegroting ucrechts)
				{
					if (!m_BegrotingUi._AlleenLezen)
					{
						ucrechts._UcTree.DragScroll = true;
						ucrechts._UcTree.TreeView.AfterLabelEdit += TreeView_AfterLabelEdit;
						var trnBgr = m_BegrotingUi._Begroting;
						trnBgr.BegrotingBerekendHandler = this;
						trnBgr.UserInterface(this);
					}
					else
					{
						ucrechts._UcTree.BgrClcTvwNieuw.SharedProps.Enabled = false;
						ucrechts._UcTree.BgrClcTvwVerwijder.SharedProps.Enabled = false;
						ucrechts._UcTree.BgrClcTvwTussenuit.SharedProps.Enabled = false;
						ucrechts._UcTree.BgrClcTvwHernoem.SharedProps.Enabled = false;
						ucrechts._UcTree.BgrClcTvwPlakken.SharedProps.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// The classic grid and the measurement views always insert as authorised, whatever the
		/// caller passed. The base insert is wrapped in a command group that is opened first and
		/// closed in finally with the view key and a resource caption, so the group is closed even
		/// when the insert throws.
		/// </summary>
		public override int BestandInvoegen(string bronBestand, IFCTabel doelTabel, int rIndex, BTabelOpmaak doelOpmaak,
				bool geautoriseerd)
		{
			var viewKey = _ActieveSleutel;
			switch (viewKey)
			{
				case EViewKey.KlassiekGrid:
				case EViewKey.Meetstaat:
					geautoriseerd = true;
					break;
			}

			var begroting = m_BegrotingUi._Begroting;
			int retval = 0;

			try
			{
				begroting.GroepeerOpdrachten();

				retval = base.BestandInvoegen(bronBestand, doelTabel, rIndex, doelOpmaak, geautoriseerd);
			}
			finally
			{
				begroting.GroepeerOpdrachten(viewKey, ProjectResources.TRA015049);
			}

			return retval;
		}

		/// <summary>
		/// Nothing is saved for an unknown view. In the classic view with a non-budget grid active,
		/// the navigator grid is used instead.
		/// </summary>
		protected override void BewaarVensterStatus()
		{
			if (m_Onderwerp == EWeergave.Onbekend)
			{
				return;
			}

			var actieveGrid = _ActieveGrid;
			if (_ActieveGrid is not BTucBegrotingGrid && m_Onderwerp == EWeergave.Klassiek)
			{
				actieveGrid = _UcBegroting._NavgrnGrid;
			}

			if (actieveGrid == null)
			{
				return;
			}

			var regel = actieveGrid.BGetActiveRowIndex();
			var kolom = actieveGrid.BGetActiveColumnIndex();
			string waarde;
			// Non-classic views store only "row,column", for example "12,3".
			if (m_Onderwerp != EWeergave.Klassiek)
			{
				waarde = regel + "," + kolom;
			}
			else
			{
				var ucrechts = _UcRechts as BTucBegroting;
				// In the classic view nothing is saved while the filter grid is shown.
				if (_UcBegroting.IsFilterView() && _UcBegroting._FilterGrid.Visible)
				{
					return;
				}

				var treeview = ucrechts._UcTree;
				var stuindex = GeefBegrotingTabel().StuIndex(regel);
				var zichbaar = treeview.Visible;
				var dock = (int)treeview.Dock;
				// The tree's size is its height when docked top or bottom, and its width
				// otherwise.
				var grootte = treeview.Dock == DockStyle.Bottom || treeview.Dock == DockStyle.Top
						? treeview.Height
						: treeview.Width;
				var toolbartype = !treeview.Controls.Contains(treeview.TreeView);
				var weergave = EWeergave.Klassiek;
				// Eight fields: row, column, dock as a number, visibility, size, structure index
				// of the row, whether the tree view sits outside the tree control, and the view
				// name. Row 12, column 3, visible tree docked left (3) at width 250, structure
				// index 7 and the tree view inside the control give
				// "12,3,3,True,250,7,False,Klassiek".
				waarde = regel + "," + kolom
						+ "," + dock + ","
						+ zichbaar + ","
						+ grootte + ","
						+ stuindex + "," + toolbartype
						+ "," + weergave;
				_UcBegroting.BewaarVensterStatus();
			}

			var sleutel = "_VENSTERSTATUS";
			var trnBgr = GeefBegroting();
			// Stored as a text data item under a fixed key.
			var gb = trnBgr._Bgv.MaakBegrotingsGegeven(sleutel, EGgvTpe.Tekst, "Status begrotingsvenster");

			// The budget is marked changed without an undo command only when the text differs, so
			// an unchanged layout leaves the budget unmodified.
			if (gb._Wde != waarde)
			{
				gb._Wde = waarde;
				trnBgr.GewijzigdGeenOpdracht();
			}
		}


		/// <summary>
		/// Returns false when there is no budget. In mode it is false for every view except the
		/// classic grid, and it is false without the maintenance module licence. Otherwise it is
		/// true only when the maintenance cost file id is set and is not Guid.Empty.
		/// </summary>
		internal bool GeefMjobEnabled(EViewKey gridtype, bool mode)
		{
			var begroting = GeefBegroting();
			var Mjob = false;
			if (begroting != null)
			{
				if (mode && gridtype != EViewKey.KlassiekGrid)
				{
					Mjob = false;
				}
				else if (!_licenseProvider.HeeftModuleOnderhoud())
				{
					Mjob = false;
				}
				else
				{
					Mjob = begroting._BrinkKostenbestandEigenschappenOnderhoud._KostenbestandId != null &&
									begroting._BrinkKostenbestandEigenschappenOnderhoud._KostenbestandId != Guid.Empty;
				}
			}

			return Mjob;
		}

		/// <summary>
		/// Returns null for a new file, a missing UI or database, or a blank location. On a non-SQL
		/// Server database with testdefext set, the location must also pass TestDefExt with the
		/// default history extension. The result is "B" plus the location: "Proj1" gives "BProj1".
		/// </summary>
		protected override string GeefVolledigeHistNaam(bool testdefext)
		{
			string bestandsNaam = null;
			if ((m_BestandMode & BGridChild.EBestandMode.Nieuw) != BGridChild.EBestandMode.Nieuw
					&& m_BegrotingUi != null
					&& m_BegrotingUi._BegrotingDb != null)
			{
				var locatie = m_BegrotingUi._BegrotingDb.GeefLocatie();
				if (!String.IsNullOrWhiteSpace(locatie))
				{
					var bind = true;
					if (!ConfiguratieHelper.IsSqlServerDatabase & testdefext)
					{
						bind = BChild.TestDefExt(locatie, _applicatie.HistorieStandaardExtensie);
					}

					if (bind)
					{
						bestandsNaam = "B" + locatie;
					}
				}
			}

			return bestandsNaam;
		}

		/// <summary>
		/// Reports the menu item to telemetry as "BTradBegrChild.&lt;naam&gt;".
		/// </summary>
		private void MenuItemLoggen(string naam)
		{
			_telemetryClient.TrackMenuItem($"{nameof(BTradBegrChild)}.{naam}");
		}

		/// <summary>
		/// Passing the concrete type lets the menu activation apply the rules for this kind of
		/// child window.
		/// </summary>
		public override void SetMenuFuncties(EViewKey gridtype, bool mode)
		{
			_activeerMenukeuzes.ZetMenuKeuzes(gridtype, mode, GetType());
		}

		protected override void ZetContextMenufuncties(EWeergave onderwerp, bool aan, bool forceren = false)
		{
			base.ZetContextMenufuncties(onderwerp, aan, forceren);
			ZetBgrToturenwijzigbaar(_ActieveGrid, false);
		}

		/// <summary>
		/// Rij is actief/niet activeren
		/// </summary>
		internal void ZetKenmerkenAanUit()
		{
			// The classic grid sets its items from the navigator grid's active row. The budget
			// sheet and the measurement views get true when the budget is editable. Other views
			// are left unchanged.
			switch (_ActieveSleutel)
			{
				case EViewKey.KlassiekGrid:
					(_UcBegroting._NavgrnGrid as BTucBegrotingGrid).ZetMenuItemsAanUit(_UcBegroting._NavgrnGrid
							.BGetActiveRowIndex());
					break;
				case EViewKey.Begrotingblad:
					_UcBegrotingBlad.ZetKenmerkItemsAanUitChecked(!IsAlleenLezen());
					break;
				case EViewKey.Meetstaat:
				case EViewKey.Meetstaat_vo:
					_UcMeetstaat.ZetKenmerkItemsAanUitChecked(!IsAlleenLezen());
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// Exactly one conversion tool is enabled for a traditional or an element budget, and both
		/// are disabled for any other type. The window title is then refreshed, in this window and
		/// in the client.
		/// </summary>
		public override void BegrotingstypeGewijzigd()
		{
			var begroting = m_BegrotingUi._Begroting;
			_cmExtTraditioneel2Element.SharedProps.Enabled = begroting._Tpe == EBgrTpe.Traditioneel;
			_cmExtElement2Traditioneel.SharedProps.Enabled = begroting._Tpe == EBgrTpe.Element;
			ToonTitel();
			BForm._client.ChildTitelGewijzigd();
		}

		/// <summary>
		/// Only column index 18 counts as the hourly wage amount column.
		/// </summary>
		protected override bool IsUurloonBedragKolom(int col)
		{
			return col == 18;
		}


		/// <summary>
		/// The new layout name is stored in the budget field for the active view. Only the classic
		/// grid and the budget sheet also set a change flag, while the measurement views hand the
		/// switch to their own control.
		/// </summary>
		protected override void OpmaakWissel()
		{
			var opmaak = _ActieveOpmaak._Naam;
			switch (_ActieveSleutel)
			{
				case EViewKey.KlassiekGrid:
					GeefBegroting()._OpmBgr = opmaak;
					m_BgrGewijzigd |= EWijzigStatus.Begroting;
					break;
				case EViewKey.Begrotingblad:
					GeefBegroting()._OpmBbd = opmaak;
					m_BgrGewijzigd |= EWijzigStatus.Begrotingblad;
					break;
				case EViewKey.Mutatieoverzicht:
					GeefBegroting()._OpmMid = opmaak;
					break;
				case EViewKey.Mutaties:
					GeefBegroting()._OpmMgb = opmaak;
					break;
				case EViewKey.Samenvatting:
					GeefBegroting()._OpmUurl = opmaak;
					break;
				case EViewKey.Meetstaat:
				case EViewKey.Meetstaat_vo:
					((BucBegrMeetstaat)_ActieveUserControl).OpmaakWissel();
					break;
				default:
					break;
			}

			// An enabled, checked hours-editable toggle is cleared and the grid's function
			// indicator redrawn, so a new layout never starts with hours editable.
			if (_cmBgrToturenwijzigbaar.EnabledResolved && _cmBgrToturenwijzigbaar.Checked)
			{
				_cmBgrToturenwijzigbaar.Checked = false;
				_ActieveGrid.VerversFunctieIndicatie();
			}
		}

		/// <summary>
		/// Opmaak van de rijken wijzigen
		/// </summary>
		public void VerversRijkop()
		{
			var ucLinks = (BTucBegroting)_UcRechts;
			BucGrid gridView = ucLinks._UcGrid;

			// 49075
			bool teTekenenKleur = false;
			// Both styles are updated in every case, and the row header colours are repainted only
			// when at least one of them changed.
			if (gridView.WijzigStyle(EgsID._IsActief, "NietActief", BTucBegroting._sNietActiefKleur))
			{
				teTekenenKleur = true;
			}

			if (gridView.WijzigStyle(EgsID._IsActief, "NietAfdrukken", BTucBegroting._sNietAfdrukkenKleur))
			{
				teTekenenKleur = true;
			}

			if (teTekenenKleur)
			{
				ucLinks.TekenRijKopKleuren(gridView);
			}
		}


		/// <summary>
		/// Acts only on a text change in a control code column whose extra letter is 'm', and only
		/// when a measurement grid is active. On undo the old and new text are swapped, so
		/// tekstNieuw is the text being restored. The row kind comes from that text, a '\0' kind
		/// becomes a space, and the row format is applied again.
		/// </summary>
		private void MeetstaatStuurkodeContextUitvoeren(BOpdracht zoekOpdracht, bool undo)
		{
			if (zoekOpdracht is not BMeetstaatOpdracht_WijzigTekst opdracht)
			{
				return;
			}

			if (opdracht._Context._ExtraLetter != 'm'
					|| !opdracht._StuurcodeKolom)
			{
				return;
			}

			var regelnr = opdracht._Context._RegelNummer;
			BucBegrMeetstaatGrid grid = _ActieveGrid as BucBegrMeetstaatGrid;
			if (grid != null)
			{
				var tekstOud = undo ? opdracht._TekstNieuw : opdracht._TekstOud;
				var tekstNieuw = undo ? opdracht._TekstOud : opdracht._TekstNieuw;
				if (tekstNieuw != tekstOud)
				{
					var rijsoort = BMeetstaat.RijSoort(tekstNieuw);
					if (rijsoort == '\0')
					{
						rijsoort = ' ';
					}

					grid.IntrekkenOpmaakRij(regelnr, rijsoort);
				}
			}
		}


		public void OmzettenRijsoort(EOnderbouwing nieuwtype)
		{
			using (new BZandloper())
			{
				BucGrid grid = _ActieveGrid;
				int actieveRij = grid.BGetActiveRowIndex();
				int sel1 = grid.BGetSelectionCount();
				bool gewijzigd = false;
				IBegrotingTabel tabel = GeefBegrotingTabel();

				// colorerror oplossen
				grid.ToonAktieveRijKleur(-1);

				grid.Hertekenen(false);
				if (sel1 > 0)
				{
					int sel_type = -1;
					int sel_column1 = -1;
					int sel_row1 = -1;
					int sel_row2 = -1;

					// Each selection range is walked from its first to its last row inclusive. A
					// converted row is deleted and reinserted at the same index, so the row count
					// and the other selection indexes stay valid.
					for (int i = sel1 - 1; i >= 0; i--)
					{
						grid.BGetSelection(i, ref sel_type, ref sel_row1, ref sel_column1, ref sel_row2);
						for (int r = sel_row1; r <= sel_row2; r++)
						{
							if (tabel.Omzetten(r, nieuwtype))
							{
								grid.BDeleteRows(r, 1);
								grid.BInsertRows(r, 1);
								gewijzigd = true;
							}
						}
					}
				}
				else
				{
					// Without a selection only the active row is converted.
					if (tabel.Omzetten(actieveRij, nieuwtype))
					{
						grid.BDeleteRows(actieveRij, 1);
						grid.BInsertRows(actieveRij, 1);
						gewijzigd = true;
					}
				}

				// The whole view is refreshed only when at least one row was converted.
				if (gewijzigd)
				{
					Verversen(ETeVerversen.Alles);
				}

				if (grid.BGetActiveRowIndex() != actieveRij)
				{
					grid.BSetActiveRowIndex(actieveRij);
				}

				// colorerror oplossen
				grid.ToonAktieveRijKleur(actieveRij);

				grid.Hertekenen(true);
			}
		}


		/// <summary>
		/// Returns null when there is no selection. A selected tree node is cleared and the grid
		/// focused first, so the level change applies to the grid rows.
		/// </summary>
		public override BOpdracht WijzigNiveauBgrRegel(bool hogerNiveau)
		{
			var selectie = GeefSelectieVanActieveGrid(false, false);
			if (selectie == null)
			{
				return null;
			}

			var begroting = GeefBegroting();
			if (_UcBegroting?._UcTree?.TreeView.SelectedNode != null)
			{
				_UcBegroting._UcTree.TreeView.SelectedNode = null;
				_ActieveGrid?.Focus();
			}

			// Only the first range is trimmed: leading rows are dropped until the first cost item.
			// For a range from 4 to 8 where rows 4 and 5 are not cost items and row 6 is, rows 4
			// and 5 are removed and the rest is kept.
			selectie.Reset();
			if (selectie.GeefVolgendeRange(out var from, out var to))
			{
				for (; from < to; from++)
				{
					if (begroting._Stu.LeesBegrotingsRegel(from)._Tpe == EOnderbouwing.Kostenpost)
					{
						break;
					}

					selectie.Verwijder(from);
				}
			}

			return begroting.WijzigNiveauBgrRegel(selectie, hogerNiveau);
		}

		/// <summary>
		/// Acts on the classic grid and the measurement views; other views ignore the toggle.
		/// </summary>
		internal void ToggleActief()
		{
			var actieveUC = _UcInChild.GeefActiefUc();
			switch (actieveUC._Sleutel)
			{
				case EViewKey.KlassiekGrid:
					_UcBegroting.cm_RijActief_Click(this, new EventArgs());
					break;
				case EViewKey.Meetstaat:
				case EViewKey.Meetstaat_vo:
					((BucBegrMeetstaatGrid)_UcMeetstaat.GegGrid).ToggleActief();
					break;
				default:
					break;
			}
		}

		internal void ToggleGeenHoeveelheidAfdrukken(object sender, EventArgs e)
		{
			_UcBegroting.cm_RijATP_Click(sender, e);
		}

		internal void ToggleGeenPrijsAfdrukken(object sender, EventArgs e)
		{
			_UcBegroting.cm_RijAOH_Click(sender, e);
		}

		internal void ToggleGeenOnderbouwingAfdrukken(object sender, EventArgs e)
		{
			_UcBegroting.cm_Onderbouwing_Click(sender, e);
		}

		internal void ToggleRegelVastprijs(object sender, EventArgs e)
		{
			_UcBegroting.cm_RijActief_Click(sender, e);
		}

		/// <summary>
		/// Only the classic grid and the budget sheet support page breaks.
		/// </summary>
		internal void TogglePaginaEinde(object sender, EventArgs e)
		{
			var actieveUC = _UcInChild.GeefActiefUc();
			switch (actieveUC._Sleutel)
			{
				case EViewKey.KlassiekGrid:
					_UcBegroting.cm_BgrClcGrdPaginaeinde_Click(sender, e);
					break;
				case EViewKey.Begrotingblad:
					_UcBegrotingBlad.BgrBladPaginaEinde_Click(sender, e);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// In the budget sheet this sets the not-printed status instead of calling a click handler.
		/// </summary>
		internal void ToggleAfdrukken()
		{
			var actieveUC = _UcInChild.GeefActiefUc();
			switch (actieveUC._Sleutel)
			{
				case EViewKey.KlassiekGrid:
					_UcBegroting.cm_RijAfdrukken_Click(this, new EventArgs());
					break;
				case EViewKey.Begrotingblad:
					_UcBegrotingBlad.ZetRegelStatus(ERegelStatus.NIET_AFDRUKKEN);
					break;
				case EViewKey.Meetstaat:
				case EViewKey.Meetstaat_vo:
					((BucBegrMeetstaatGrid)_UcMeetstaat.GegGrid).ToggleAfdrukken();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// The classic grid uses its attention handler and the budget sheet the attention status;
		/// other views do nothing.
		/// </summary>
		internal void ToggleVet(object sender, EventArgs e)
		{
			var sleutel = _UcInChild.GeefActiefUc()._Sleutel;
			switch (sleutel)
			{
				case EViewKey.KlassiekGrid:
					_UcBegroting.cm_BgrClcGrdAttentie_Click(sender, e);
					break;
				case EViewKey.Begrotingblad:
					_UcBegrotingBlad.ZetRegelStatus(ERegelStatus.ATTENTIE);
					break;
			}
		}

		#region opdrachtenbeheer

		protected override void OngedaanMakenUitLijst(int aantal)
		{
			using (new BZandloper())
			{
				// The status bar shows the description of the command at index 0 before anything
				// is undone.
				var omschrijving = _OpdrachtVzl.GeefOpdrachtOmschrijving(0);
				if (!String.IsNullOrEmpty(omschrijving))
				{
					_bucStatusbar.StatusbarMsg(String.Format(ProjectResources.TRD161915, omschrijving));
				}

				// These queries look at the commands about to be undone, so they must run before
				// OngedaanMaken.
				var isMeetstaat = _OpdrachtVzl.OpdrachtUitgevoerd(typeof(BTradMeetstaatOpdrachtToevoegen), aantal, true);
				var isMeetstaatVervallenOpm = _OpdrachtVzl.OpdrachtUitgevoerd(typeof(BTradMeetstaatOpdrachtVerwijderen),
						aantal, true);
				var zoekOpdracht = _OpdrachtVzl.ZoekOpdracht(typeof(BMeetstaatOpdracht_WijzigTekst), aantal, true);

				// Returns the context of the undone command, or null, in which case the status bar
				// is cleared.
				var context = _OpdrachtVzl.OngedaanMaken(aantal);
				if (zoekOpdracht != null)
				{
					MeetstaatStuurkodeContextUitvoeren(zoekOpdracht, true);
				}

				if (context != null)
				{
					var uc = _UcInChild.GeefUc(context._View);
					var ucOfBucTitel = uc as BucTitel;
					var onderwerp = GeefWeergave(context._View);
					// -1 is passed to Verversen for every view except the classic one, which gets
					// 0.
					var mode = -1;
					switch (onderwerp)
					{
						case EWeergave.Klassiek:
							_client.ToolbarsManager.Ribbon.ApplicationMenu2010.CloseUp();
							mode = 0;
							break;
						case EWeergave.Uurloon:
							ShowEigenschappenView("Eigenschappen Uurlonen");
							break;
						case EWeergave.Valuta:
							ShowEigenschappenView("Eigenschappen Valuta");
							break;
						default:
							ZoekContext(context);
							break;
					}

					if (ucOfBucTitel != null)
					{
						ucOfBucTitel.Verversen(ETeVerversen.Alles, mode);
					}

					// Changed rows are redrawn when no titled control handles the view, or while
					// the hourly wage view is open.
					if (uc == null || ucOfBucTitel == null || m_Onderwerp == EWeergave.Uurloon)
					{
						if (_ActieveGrid != null)
						{
							_ActieveGrid.TekenGewijzigdeRijen();
						}
					}

					if (context._View == EViewKey.Digitizer && BForm._client._DigitizerForm != null)
					{
						BForm._client._DigitizerForm.Hertekenen();
					}

					// Focus move back to original context after Verversen
					ZoekContext(context);
				}
				else
				{
					_bucStatusbar.StatusbarMsg(String.Empty);
				}

				// When an undone addition removed the open measurement sheet from the budget, its
				// control is hidden, disabled and closed.
				if (isMeetstaat && _UcMeetstaat.Visible && _BegrotingUi._Begroting.GeefMeetstaat(_UcMeetstaat.Meetstaat._Id) == null)
				{
					_UcMeetstaat.Visible = false;
					_UcMeetstaat.Enabled = false;
					_UcMeetstaat.SluitMeetstaat();
				}

				// When a measurement removal was undone, the model comments management view, if
				// open, is forced to refresh.
				if (isMeetstaatVervallenOpm)
				{
					if (_UcInChild.GeefUc(EViewKey.BeheerModelMts) is BTucBeheerMdlOpmMts
									beheerModellenOpmerkingenUc &&
							beheerModellenOpmerkingenUc._BucBeheerModellen != null)
					{
						beheerModellenOpmerkingenUc._BucBeheerModellen.ForceerVerversen();
					}
				}
			}
		}

		/// <summary>
		/// Opens the named page under the properties entry of the application menu, and returns
		/// silently when that page is missing. After an ArgumentOutOfRangeException the active page
		/// is logged and set once more; a second failure propagates to the caller.
		/// </summary>
		private void ShowEigenschappenView(string viewName)
		{
			var menu = _client.ToolbarsManager.Ribbon.ApplicationMenu2010;
			var elements = (PopupMenuTool)menu.NavigationMenu.Tools["ApplicationMenuEigenschappen"];
			if (elements.Tools[viewName] is not PopupToolBase codes)
			{
				return;
			}

			menu.DropDown(codes);
			try
			{
				menu.NavigationMenu.ActiveContentTool = codes;
			}
			catch (ArgumentOutOfRangeException ex)
			{
				_logger.LogInformation(ex, "Bug in Infragistics");
				menu.NavigationMenu.ActiveContentTool = codes;
			}
		}

		/// <summary>
		/// Does nothing when no command is left to redo. The text-change command is looked up after
		/// the redo, whereas undo looks it up before.
		/// </summary>
		protected override void OpnieuwUitvoerenUitLijst(int aantal)
		{
			if (_OpdrachtVzl._AantalOngedaanGemaakt == 0)
			{
				return;
			}

			using (new BZandloper())
			{
				var omschrijving = _OpdrachtVzl.OngedaanGemaakt(aantal);
				if (!String.IsNullOrEmpty(omschrijving))
				{
					_bucStatusbar.StatusbarMsg(String.Format(ProjectResources.TRD12118, omschrijving));
				}

				var context = _OpdrachtVzl.OpnieuwUitvoeren(aantal);
				var zoekOpdracht = _OpdrachtVzl.ZoekOpdracht(typeof(BMeetstaatOpdracht_WijzigTekst), aantal, true);

				if (zoekOpdracht != null)
				{
					MeetstaatStuurkodeContextUitvoeren(zoekOpdracht, false);
				}

				if (context != null)
				{
					var uc = _UcInChild.GeefUc(context._View);
					var onderwerp = GeefWeergave(context._View);
					var mode = -1;
					switch (onderwerp)
					{
						case EWeergave.Klassiek:
							_client.ToolbarsManager.Ribbon.ApplicationMenu2010.CloseUp();
							mode = 0;
							break;
						case EWeergave.Uurloon:
							ShowEigenschappenView("Eigenschappen Uurlonen");
							break;
						case EWeergave.Valuta:
							ShowEigenschappenView("Eigenschappen Valuta");
							break;
						default:
							break;
					}

					// A titled control refreshes itself; otherwise only the changed rows of the
					// active grid are redrawn.
					if (uc is BucTitel ucOfBucTitel)
					{
						ucOfBucTitel.Verversen(ETeVerversen.Alles, mode);
					}
					else
					{
						_ActieveGrid?.TekenGewijzigdeRijen();
					}

					if (context._View == EViewKey.Digitizer)
					{
						BForm._client._DigitizerForm?.Hertekenen();
					}

					// Focus move back to original context after Verversen
					ZoekContext(context);
				}
				else
				{
					_bucStatusbar.StatusbarMsg(String.Empty);
				}
			}
		}

		#endregion opdrachtenbeheer
		#endregion Publieke en/of overschreven procedures en functies
	}
}
