/*
 * Shows a begroting sheet in a spreadsheet grid and handles its editing commands: changing the row
 * type of the active row or inserting rows of a chosen type from a shared popup menu, copying,
 * cutting and pasting rows through the clipboard, dragging rows, page breaks, and showing,
 * unlinking or restoring meetstaat links. The constructor builds the BbdBucGrid over a
 * BBgrBladTabel, and OnLoad initialises and draws it. The popup menu lives on a toolbars manager
 * shared through the client, so this control subscribes to its dropdown events and handles a tool
 * click only when its root menu is "Staart popup menu". Row insertion is split in two: OnRegelBij
 * stores the insert mode in fields and opens the menu, and BgrBlad_Popup reads those fields when
 * an item is picked. A read-only begroting gets no popup menu and refuses paste, cut, drop and
 * insertion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using Microsoft.ApplicationInsights;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Extensions;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Modulen.Meten;
using TalviNix.UI.Programma;

using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Begroting.Controls
{
	/// <summary>
	/// BTucBegrotingblad is de user control voor het tonen van de begroting.
	/// </summary>
	public class BTucBegrotingblad : BucTitel
	{
		/// <summary>
		/// Resolved from the IoC container when the instance is created; the toolbars manager
		/// reached through _client is shared, which is why its event handlers are removed again in
		/// Dispose.
		/// </summary>
		private readonly ITradClient _client = IoC.Resolve<ITradClient>();
		private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
		private readonly IClipboardManager _clipboardManager = IoC.Resolve<IClipboardManager>();

		/// <summary>
		/// het popupmenu
		/// </summary>
		public const string CMNU_PU_OPSLAG = "pu_ops";
		/// <summary>
		/// Tool keys of the popup menu items; ToolClickStaart maps each of them to one row-type
		/// character, or to a checked action for the two BTW items.
		/// </summary>
		public const string CMNU_PU_ALGEMEEN = "pu_alg";
		public const string CMNU_PU_TOTALEN = "pu_tot";
		public const string CMNU_PU_BTW = "pu_btw";
		public const string CMNU_OPS = "ops";
		public const string CMNU_OPSET = "opset";
		public const string CMNU_OPSVB = "opsvb";
		public const string CMNU_OPSVP = "opsvp";
		public const string CMNU_ALGC = "algc";
		public const string CMNU_ALGE = "alge";
		public const string CMNU_TOTT = "tott";
		public const string CMNU_TOTS = "tots";
		public const string CMNU_TOT = "tot";
		public const string CMNU_BTWGG = "btwgg";
		public const string CMNU_BTWGH = "btwgh";
		public const string CMNU_BTWGL = "btwgl";
		public const string CMNU_BTWBT = "btwbt";
		public const string CMNU_BTWH = "btwh";
		public const string CMNU_BTWL = "btwl";
		/// <summary>
		/// Key of the label tool in the popup menu whose caption BeforeToolDropdown switches
		/// between two resource texts.
		/// </summary>
		private const string CMNU_POPUPLABEL = "PopupLabel";

		private BbdBucGrid m_BucGrid;

		/// <summary>
		/// de opmaak van de kolommen
		/// </summary>
		public BTabelOpmaakUi m_OpmaakUi { get; }

		private readonly BBegrotingUi m_BegrotingUi;
		private readonly bool m_AlleenLezen;

		private readonly BChild m_Parent;
		/// <summary>
		/// Insert-mode counter: OnRegelBij sets it to 2, each closeup of "Staart popup menu" lowers
		/// it by one, and BgrBlad_Popup resets it to 0. A value above 0 there means "insert new
		/// rows"; zero or below means "change the active row".
		/// </summary>
		private int m_RegelToevoegen;
		/// <summary>
		/// Whether new rows go before the active row; stored by OnRegelBij and passed to the grid
		/// when a menu item is picked.
		/// </summary>
		private bool m_Ervoor;
		/// <summary>
		/// True only while BgrBlad_DoDragDrop is inside its blocking DoDragDrop call, so the drop
		/// handlers can tell a drag started from this control from one coming from elsewhere.
		/// </summary>
		private bool m_Drag;

		/// <summary>
		/// Eén BOverzichtKoppelMeetstaatDlg voor de hele begroting
		/// </summary>
		private BOverzichtKoppelMeetstaatDlg m_OverzichtKoppelMeetstaatDlg;

		/// <summary>
		/// De Grid
		/// </summary>
		public BucGrid _BucGrid => m_BucGrid;


		#region Constructor

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="begrotingUi"></param>
		/// <param name="opmaakUi">opmaak van de Grid</param>
		/// <param name="parent">de parent</param>
		public BTucBegrotingblad(BBegrotingUi begrotingUi, BTabelOpmaakUi opmaakUi, BChild parent)
		{
			InitializeComponent();
			// Events on the shared toolbars manager are only hooked at run time; the designer
			// never calls Dispose's unhook against a subscription it did not make.
			if (!DesignMode)
			{
				_client.ToolbarsManager.AfterToolCloseup += m_ToolbarsManager_AfterToolCloseup;
				_client.ToolbarsManager.BeforeToolDropdown += m_ToolbarsManager_BeforeToolDropdown;
			}

			m_BegrotingUi = begrotingUi;
			m_AlleenLezen = begrotingUi._AlleenLezen;

			m_OpmaakUi = opmaakUi;
			m_Parent = parent;

			// The grid needs m_BegrotingUi, m_AlleenLezen and m_OpmaakUi, so it is built only
			// after those fields are assigned.
			MaakBucGrid();

			if (!m_AlleenLezen)
			{
				MaakBgrBladPopupMenu();
			}

			// Closing the parent form also closes the meetstaat dialog this control may have
			// opened.
			m_Parent.FormClosed += Parent_FormClosed;
			VisibleChanged += BTucBegrotingblad_VisibleChanged;
		}

		#endregion Constructor


		#region Public methods

		/// <summary>
		/// maak de grid
		/// </summary>
		public void MaakBucGrid()
		{
			// The table is rebuilt from the begroting on each call and tagged with the
			// Begrotingblad view, so the column layout read next belongs to this view.
			IBegroting begroting = m_BegrotingUi._BegrotingDb._Begroting;
			BBgrBladTabel bgrBladTabel = begroting.MaakBgrBladTabel();
			bgrBladTabel._ViewNr = EViewKey.Begrotingblad;
			BTabelOpmaak tabelOpmaak = m_OpmaakUi.Inlezen(bgrBladTabel, begroting._OpmBbd, false);
			if (m_AlleenLezen)
			{
				bgrBladTabel._AlleenLezen = true;
			}

			// The grid calls OnRegelBij through _BRegelBijDlgte when the user asks for a new row.
			m_BucGrid = new BbdBucGrid(m_BegrotingUi, bgrBladTabel, tabelOpmaak, false)
			{
				Dock = DockStyle.Fill,
				Name = "m_BucGrid",
				_BRegelBijDlgte = OnRegelBij
			};
			Controls.AddRange(new Control[] { m_BucGrid });
			// Dropping onto the grid is wired only when editable, while starting a drag stays
			// wired always, so rows can still be copied out of a read-only sheet.
			if (!m_AlleenLezen)
			{
				m_BucGrid._DragOverDlgte = BgrBlad_DragOver;
				m_BucGrid._DragDropDlgte = BgrBlad_DragDrop;
			}
			m_BucGrid._DoDragDropDlgte = BgrBlad_DoDragDrop;
		}

		/// <summary>
		/// maak de popup menu
		/// </summary>
		private void MaakBgrBladPopupMenu()
		{
			// Attaches the shared "Staart popup menu" as this control's context menu.
			_client.ToolbarsManager.SetContextMenuUltra(this, "Staart popup menu");
		}

		#endregion Public methods


		#region Standard menu

		#region BgrBladPopup

		/// <summary>
		/// popup menu voor de begrotingblad
		/// </summary>
		private void BgrBlad_Popup(Char rijsoort)
		{
			_telemetryClient.TrackMenuItem($"BTucBegrotingblad.BgrBlad_Popup met rijsoort {rijsoort}");

			// Converts the row-type character to the code stored in the RijSoort column; it is
			// only used when the active row is changed.
			string stuurcode = BBgrBladFunctieRegel.GeefStuurcode(rijsoort);
			BBgrBladTabel bbdTabel = m_BucGrid._Tabel as BBgrBladTabel;
			if (bbdTabel != null)
			{
				// Drawing is suspended while rows change and resumed afterwards, so the grid
				// repaints once.
				m_BucGrid.Hertekenen(false);

				// Insertion mode, set by OnRegelBij: new rows get the chosen row type and the grid
				// inserts them before or after the active row as m_Ervoor says.
				if (m_RegelToevoegen > 0)
				{
					bbdTabel.StuurkodeNieuweRijen(rijsoort);
					m_BucGrid.OnRegelBij(m_Ervoor);
				}
				else
				{
					// Change mode: the active row's RijSoort field is overwritten and the whole
					// grid refreshed, since totals and other rows may depend on the row type.
					int rij = m_BucGrid.BGetActiveRowIndex();
					bbdTabel.VeldString((int)BBgrBladRegel.EBbdGegeven.RijSoort, rij, stuurcode);
					Verversen(ETeVerversen.Alles);
				}

				m_BucGrid.Hertekenen(true);
			}

			// Reset in every case so the next menu use without OnRegelBij changes a row instead of
			// inserting one.
			m_RegelToevoegen = 0;
		}

		private void BgrBladVerwijderen_Click(object sender, EventArgs e)
		{
			m_BucGrid.RegelUit();
		}

		internal void BgrBladPaginaEinde_Click(object sender, EventArgs e)
		{
			_telemetryClient.TrackMenuItem("BgrBladPaginaEinde_Click");

			// NieuwePagina gives the page-break value the active row should get; it is applied as
			// a command through the Bbd rather than written directly, and only the changed rows
			// are redrawn.
			int row = m_BucGrid.BGetActiveRowIndex();
			bool nieuwePagina = ((BBgrBladTabel)m_BucGrid._Tabel).NieuwePagina(row);
			BOpdracht cmd = new BWijzigPaginaEindeBgrBladRegel(row, nieuwePagina);
			if (cmd != null)
			{
				m_BegrotingUi._Begroting._Bbd.OpdrachtUitvoeren(cmd, true);
				m_BucGrid.TekenGewijzigdeRijen();
			}
		}

		private void BgrBladOpslagBtwHoog_Click(object sender, EventArgs e)
		{
			// The BTW hoog and laag items first ask whether that function may be added in the
			// active row's section; on refusal nothing changes, and the check may show a message.
			if (MagFunctieWordenToegevoegd(BBegrotingBladFunctie.EFunctieSoort.OpslagBtwHoog, true))
			{
				BgrBlad_Popup('h');
			}
		}

		private void BgrBladOpslagBtwLaag_Click(object sender, EventArgs e)
		{
			if (MagFunctieWordenToegevoegd(BBegrotingBladFunctie.EFunctieSoort.OpslagBtwLaag, true))
			{
				BgrBlad_Popup('l');
			}
		}

		private void BgrBladToonMst_Click(object sender, EventArgs e)
		{
			_telemetryClient.TrackMenuItem("BgrBladToonMst_Click");

			ToonMeetstaat(m_Parent as BTradRefChild);
		}

		/// <summary>
		/// afhandelen popup menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void ToolClickStaart(object sender, ToolClickEventArgs e)
		{
			if (e.Tool.Key != null)
			{
				// A tool can sit in nested submenus, so its owners are followed up to the
				// top-level menu; clicks whose top menu is not "Staart popup menu" are ignored
				// here, because the toolbars manager is shared with other screens.
				Boolean popupMenu = e.Tool.OwnerIsMenu;
				if (popupMenu)
				{
					ToolBase owner = (ToolBase)e.Tool.Owner;
					while (owner.OwnerIsMenu)
					{
						owner = (ToolBase)owner.Owner;
					}
					if (owner.Key != "Staart popup menu")
					{
						popupMenu = false;
					}
				}
				if (popupMenu)
				{
					// Each key selects one row-type character for BgrBlad_Popup; unknown keys fall
					// through with no action.
					switch (e.Tool.Key)
					{
						case CMNU_OPS:
							BgrBlad_Popup('%');
							break;

						case CMNU_OPSET:
							BgrBlad_Popup('^');
							break;

						case CMNU_OPSVB:
							BgrBlad_Popup('$');
							break;

						case CMNU_OPSVP:
							BgrBlad_Popup('A');
							break;

						case CMNU_ALGC:
							BgrBlad_Popup('.');
							break;

						case CMNU_ALGE:
							BgrBlad_Popup('\\');
							break;

						case CMNU_TOTT:
							BgrBlad_Popup('+');
							break;

						case CMNU_TOTS:
							BgrBlad_Popup('/');
							break;

						case CMNU_TOT:
							BgrBlad_Popup('*');
							break;

						case CMNU_BTWGG:
							BgrBlad_Popup('0');
							break;

						case CMNU_BTWGH:
							BgrBlad_Popup('2');
							break;

						case CMNU_BTWGL:
							BgrBlad_Popup('1');
							break;

						case CMNU_BTWBT:
							BgrBlad_Popup('3');
							break;

						case CMNU_BTWH:
							BgrBladOpslagBtwHoog_Click(sender, e);
							break;

						case CMNU_BTWL:
							BgrBladOpslagBtwLaag_Click(sender, e);
							break;

						case "Pagina-einde":
							BgrBladPaginaEinde_Click(sender, e);
							break;
					}
				}
			}
		}

		/// <summary>
		/// kenmerk_items Aan/Uit Checked setten
		/// </summary>
		internal void ZetKenmerkItemsAanUitChecked(bool wijzigbaar)
		{
			// Reads the RegelStatus of the active row as an integer and casts it to ERegelStatus,
			// then sets the checked state and enabled state of the ribbon's row options from it.
			int kol = (int)BBgrBladRegel.EBbdGegeven.RegelStatus;
			int rij = m_BucGrid.BGetActiveRowIndex();
			BBgrBladTabel tabel = (BBgrBladTabel)m_BucGrid._Tabel;
			ERegelStatus status = (ERegelStatus)tabel.VeldInteger(kol, rij, out bool isLeeg);
			bool magVastprijs = true;
			bool menuItemActief = false;
			StateButtonTool ribbonItemAfdrukken = _client.ToolbarsManager.GeefTool<StateButtonTool>("Regel afdrukken");
			StateButtonTool ribbonitemVetAfdrukken = _client.ToolbarsManager.GeefTool<StateButtonTool>("Regel vet afdrukken");

			// Row types not listed in either group leave both state buttons as they were, since
			// the switch has no default.
			switch (tabel.RijSoort(rij))
			{
				case '\\':
				case '+':
				case '.':
				case '/':
				case '*':
					// For total and general rows, "Regel afdrukken" shows checked when the status
					// is Weglaten, and the bold item shows checked when the status is Vet. Markup
					// rows always show the first item unchecked.
					ribbonItemAfdrukken.InitializeChecked(status == ERegelStatus.NIET_AFDRUKKEN);
					ribbonitemVetAfdrukken.InitializeChecked(status == ERegelStatus.ATTENTIE);
					menuItemActief = true;
					break;

				case '^':
				case '%':
				case '$':
				case 'A':
					ribbonItemAfdrukken.InitializeChecked(false);
					ribbonitemVetAfdrukken.InitializeChecked(status == ERegelStatus.ATTENTIE);
					break;
			}
			// The page-break state of the active row is set by the grid itself.
			m_BucGrid.ZetNieuwePaginaStatus(rij);
			// "Regel afdrukken" is passed true only for the first row-type group; "Regel vet
			// afdrukken" is always passed true. Both also get wijzigbaar.
			_client.ToolbarsManager.ZetMenuoptieAanUit("Regel afdrukken", menuItemActief, wijzigbaar);
			_client.ToolbarsManager.ZetMenuoptieAanUit("Regel vet afdrukken", magVastprijs, wijzigbaar);
			// These five row options are always passed false twice for this sheet.
			_client.ToolbarsManager.ZetMenuoptieAanUit("Regel actief", false, false);
			_client.ToolbarsManager.ZetMenuoptieAanUit("Geen hoeveelheid afdrukken", false, false);
			_client.ToolbarsManager.ZetMenuoptieAanUit("Geen prijs afdrukken", false, false);
			_client.ToolbarsManager.ZetMenuoptieAanUit("Onderbouwing afdrukken", false, false);
			_client.ToolbarsManager.ZetMenuoptieAanUit("Regel vastprijs", false, false);
		}

		private void m_ToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			// A value of 2 means the menu was opened by OnRegelBij for insertion and no closeup
			// has happened yet, so the label shows the insert caption; any other value shows the
			// change caption.
			if (m_RegelToevoegen == 2)
			{
				_client.ToolbarsManager.Tools[CMNU_POPUPLABEL].SharedProps.Caption = ProjectResources.TRA015025;
			}
			else
			{
				_client.ToolbarsManager.Tools[CMNU_POPUPLABEL].SharedProps.Caption = ProjectResources.TRA015026;
			}
		}

		private void m_ToolbarsManager_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
		{
			// Only closeups of this popup count down the insert-mode counter; a context-menu
			// closeup without OnRegelBij takes it below zero, which BgrBlad_Popup still treats as
			// change mode.
			if (e.Tool.Key == "Staart popup menu")
			{
				m_RegelToevoegen--;
			}
		}

		/// <summary>
		/// plak clipboard
		/// </summary>
		public void SlcKopierenVanClipboard()
		{
			if (m_AlleenLezen)
			{
				return;
			}

			int rij = m_BucGrid.BGetActiveRowIndex();
			using (new BZandloper())
			{
				string clipboardString;
				// Reads clipboard text stored under the BBgrBladTabel format; if reading fails,
				// nothing is pasted.
				clipboardString = _clipboardManager.TryLezen<string, BBgrBladTabel>(out Boolean mislukt, false);
				if (mislukt)
				{
					return;
				}

				// No sheet rows on the clipboard: fall back to the grid's own cell paste.
				// Otherwise the rows are inserted at the active row, and the grid is refreshed
				// only when DataToevoegen reports success; a missing Bbd or table pastes nothing.
				if (String.IsNullOrEmpty(clipboardString))
				{
					m_BucGrid.BClipboardPaste();
				}
				else if (m_BegrotingUi._Begroting._Bbd?._Tabel is { } bgrBladTabel && bgrBladTabel.DataToevoegen(rij, clipboardString))
				{
					Verversen(ETeVerversen.Alles);
				}
			}
		}

		/// <summary>
		/// Kopieer naar clipboard
		/// </summary>
		/// <param name="verwijderen">indien waar: na kopieren de regels verwijderen</param>
		public void SlcKopierenNaarClipboard(Boolean verwijderen)
		{
			// Cut on a read-only sheet becomes a plain copy.
			if (m_AlleenLezen)
			{
				verwijderen = false;
			}

			using (new BZandloper())
			{
				// Only fully selected rows are taken; with none, teller is 0 and the cell text of
				// the selection is copied instead.
				string selectieDataStr = GeefSelectieBgrBladRegels(true, out int begin, out int teller);
				if (teller > 0)
				{
					_clipboardManager.Schrijven<BBgrBladTabel>(selectieDataStr);
					m_BucGrid.BClearSelection();
					// Cut removes the copied rows starting at begin and refreshes; copy clears and
					// then re-adds a selection from begin across all columns and teller rows.
					if (verwijderen)
					{
						m_BegrotingUi._Begroting._Bbd._Tabel.DataVerwijderen(begin, teller);
						Verversen(ETeVerversen.Alles);
					}
					else
					{
						m_BucGrid.BAddSelection(-1, begin, m_BucGrid.BGetColumnCount(), teller);
					}
				}
				else
				{
					string datastr = m_BucGrid.GeefClipboardSelectieData();
					_clipboardManager.Schrijven<string>(datastr);
				}
			}
		}

		#endregion BgrBladPopup

		#region Drag/drop

		/// <summary>
		/// Drag over
		/// </summary>
		/// <param name="e"></param>
		private void BgrBlad_DragOver(DragEventArgs e)
		{
			// Starts at None so any early return refuses the drop.
			e.Effect = DragDropEffects.None;

			if (!m_AlleenLezen)
			{
				if (!e.Data.GetDataPresent(typeof(BBgrBladTabel)))
				{
					return;
				}

				// Move is offered only if the source allows it, Ctrl (key-state bit 8) is not held
				// and the drag started here (m_Drag); otherwise Copy when allowed. For example,
				// rows dragged in from another sheet are always copied.
				if ((e.AllowedEffect & DragDropEffects.Move) != 0 &&
					(e.KeyState & 8) == 0 && // CTRL key
					m_Drag)
				{
					e.Effect = DragDropEffects.Move;
				}
				else
				{
					if ((e.AllowedEffect & DragDropEffects.Copy) != 0)
					{
						e.Effect = DragDropEffects.Copy;
					}
				}
			}
		}

		/// <summary>
		/// Drag drop
		/// </summary>
		/// <param name="e"></param>
		private void BgrBlad_DragDrop(DragEventArgs e)
		{
			// Drop coordinates are screen coordinates and must be converted to grid client
			// coordinates before finding the row under the cursor; the rows are inserted at that
			// row.
			Point p = m_BucGrid.PointToClient(new Point(e.X, e.Y));
			m_BucGrid.BGetCellFromClientCoord(p.X, p.Y, out int col, out int row);
			bool ok = false;
			string typeString = typeof(BBgrBladTabel).ToString();
			if (e.Data.GetDataPresent(typeString, false))
			{
				string s = e.Data.GetData(typeString) as string;
				if (m_BegrotingUi._Begroting._Bbd._Tabel.DataToevoegen(row, s))
				{
					ok = true;
				}
			}
			if (ok)
			{
				// For a drag started here, the refresh is left to BgrBlad_DoDragDrop, which first
				// removes the source rows after a move.
				if (!m_Drag)
				{
					Verversen(ETeVerversen.Alles);
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Drag drop
		/// </summary>
		public void BgrBlad_DoDragDrop()
		{
			string selectieDataStr = GeefSelectieBgrBladRegels(true, out int begin, out int aantal);

			if (aantal > 0)
			{
				// Copy is always offered; Move only on an editable sheet.
				DragDropEffects de = DragDropEffects.Copy;
				if (!m_AlleenLezen)
				{
					de |= DragDropEffects.Move;
				}
				DataObject dataObject = new DataObject(typeof(BBgrBladTabel).ToString(), selectieDataStr);
				// DoDragDrop blocks until the drop ends, and BgrBlad_DragOver and BgrBlad_DragDrop
				// run during it, so m_Drag is true exactly while they can see a drag from this
				// control.
				m_Drag = true;
				DragDropEffects effect = DoDragDrop(dataObject, de);
				m_Drag = false;
				if (effect != DragDropEffects.None)
				{
					// A Move result deletes the original rows from begin; both Move and Copy then
					// clear the selection and refresh.
					if ((DragDropEffects.Move & effect) != 0)
					{
						m_BegrotingUi._Begroting._Bbd._Tabel.DataVerwijderen(begin, aantal);
					}
					m_BucGrid.BClearSelection();
					Verversen(ETeVerversen.Alles);
				}
			}
		}

		#endregion Drag/drop

		public void BeschermCellen(int kol, int rij)
		{
			_ = m_BucGrid._Tabel.VeldString((int)BBgrBladRegel.EBbdGegeven.RijSoort, rij) == '@'.ToString();
		}

		/// <summary>
		/// bewaar regel
		/// </summary>
		public void ForceerBewaren()
		{
			m_BucGrid.BSetEditMode(false);
			m_BucGrid.ForceerOnCelLeave();
		}

		/// <summary>
		/// toggle deze regel naar de nieuwe status
		/// </summary>
		public void ZetRegelStatus(ERegelStatus nieuweStatus)
		{
			m_BucGrid.ToggleRegelStatus(m_BucGrid, m_BucGrid.BGetActiveRowIndex(), nieuweStatus);
		}

		/// <summary>
		/// Geeft alle geselecteerde begBLAD regels (als 1 stuk).
		/// </summary>
		/// <param name="heleRegels">indien <c>true</c> dan alleen de geselecteerde regels meenemen die geheel geselecteerd zijn.</param>
		/// <param name="begin">index van eerste geselecteerde regel</param>
		/// <param name="aantal">aantal geselecteerde regels</param>
		/// <returns>
		/// als het geslaagd is: de data van de geselecteerde begrotingblad regels,
		/// anders: ""
		/// </returns>
		public string GeefSelectieBgrBladRegels(Boolean heleRegels, out int begin, out int aantal)
		{
			// Defaults returned when nothing qualifies: no begin row, zero rows and an empty
			// string.
			begin = -1;
			aantal = 0;

			BBgrBladTabel tabel = m_BegrotingUi._Begroting._Bbd._Tabel;
			// Invariant number format with "." as decimal separator, so the serialised rows read
			// back the same on any culture.
			System.Globalization.NumberFormatInfo provider = (System.Globalization.NumberFormatInfo)System.Globalization.NumberFormatInfo.InvariantInfo.Clone();
			provider.NumberDecimalSeparator = ".";
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			string data = String.Empty;

			int selectionCount = m_BucGrid.BGetSelectionCount();
			if (selectionCount > 0)
			{
				int colIndex = -1, rowIndex = -1, rowIndexEnd = -1, colIndexEnd = -1;
				// Selections are visited from the last to the first, and the first one for which
				// GeefData succeeds wins.
				while (selectionCount > 0)
				{
					m_BucGrid.BGetSelection(--selectionCount, ref rowIndex, ref colIndex, ref colIndexEnd, ref rowIndexEnd);
					// With heleRegels false every selection is tried; with true only those whose
					// first returned value is below zero.
					if (rowIndex < 0 || !heleRegels)
					{
						// When the second value is -1 the selection is widened to rows 0 up to the
						// last grid row.
						if (colIndex == -1)
						{
							colIndex = 0;
							rowIndexEnd = m_BucGrid.BGetRowCount() - 1;
						}
						// GeefData gets the first and last row by reference and may adjust them;
						// on success the count is last minus first plus one, e.g. rows 3 to 5 give
						// begin 3 and aantal 3.
						if (tabel.GeefData(ref colIndex, ref rowIndexEnd, sb, provider))
						{
							begin = colIndex;
							aantal = rowIndexEnd - colIndex + 1;
							break;
						}
					}
				}
				data = sb.ToString();
			}
			// Without a usable selection, and only when heleRegels is false, the active row alone
			// is returned with aantal 1.
			if (aantal == 0 && !heleRegels)
			{
				int rij = m_BucGrid.BGetActiveRowIndex();
				if (tabel.GeefData(ref rij, ref rij, sb, provider))
				{
					begin = rij;
					aantal = 1;
					data = sb.ToString();
				}
			}
			return data;
		}

		/// <summary>
		/// controleert of de functie bij de actieve regel toegevoegd mag worden.
		/// </summary>
		/// <returns>
		/// als toegestaan: <c>true</c>,
		/// anders: <c>false</c>.
		/// </returns>
		private bool MagFunctieWordenToegevoegd(BBegrotingBladFunctie.EFunctieSoort functieSoort, bool meldingTonen)
		{
			int rij = m_BucGrid.BGetActiveRowIndex();
			BBgrBladTabel bbd = (BBgrBladTabel)m_BucGrid._Tabel;
			BBgrBladFunctieRegel bgrBladFunctieRegel = bbd._Lijst[rij] as BBgrBladFunctieRegel;
			// A row that is not a function row always allows the function; for a function row the
			// table decides from the function type and the row's section.
			return bgrBladFunctieRegel == null || bbd.MagFunctieWordenToegevoegd(functieSoort, bgrBladFunctieRegel._SectieId, meldingTonen);
		}

		#region Meetstaten

		/// <summary>
		/// ontkoppel de geselecteerde regels
		/// </summary>
		public void MeetstaatKoppelingenVerbreken()
		{
			BucGrid bc = _BucGrid;
			// On an empty table only a message is shown.
			if (bc._Tabel.AantalRijen() > 0)
			{
				// Passing -1 removes the active-row highlight before the confirmation dialog.
				bc.ToonAktieveRijKleur(-1);
				GeefSelectieBgrBladRegels(false, out int begin, out int aantal);
				if (aantal > 0)
				{
					// The message gets the row count and an "s" suffix when more than one row is
					// affected.
					string msg = string.Format(ProjectResources.TRM0001, aantal, aantal > 1 ? "s" : string.Empty);
					MessageBoxButtons buttons = MessageBoxButtons.YesNo;
					BBgrBladTabel bt = (BBgrBladTabel)m_BucGrid._Tabel;
					// The selection runs from begin to begin plus aantal, e.g. begin 4 and aantal
					// 2 give BSelectie(4, 6).
					BSelectie sel = new BSelectie(begin, aantal + begin);
					if (MessageBox.Show(msg, _lanraVan.GeefApplicatieNaam(), buttons, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						bt.MeetstaatOntkoppelen(sel);
						bc.TekenGewijzigdeRijen();
						bt.IsGewijzigd();
					}
				}
			}
			else
			{
				ToonMeldingStr(ProjectResources.TRA002U);
			}
		}

		/// <summary>
		/// herstel deze regels
		/// </summary>
		public void MeetstaatKoppelingenHerstellen()
		{
			BucGrid bc = _BucGrid;
			bc.ToonAktieveRijKleur(-1);
			GeefSelectieBgrBladRegels(false, out int begin, out int aantal);
			if (aantal > 0)
			{
				BBgrBladTabel bt = (BBgrBladTabel)m_BucGrid._Tabel;
				BSelectie sel = new BSelectie(begin, aantal + begin);
				bt.MeetstaatHerstellen(sel);
				bt.IsGewijzigd();
				bc.TekenGewijzigdeRijen();
			}
		}

		/// <summary>
		/// toon de meetstaat van de actieve regel
		/// </summary>
		public void ToonMeetstaat(BTradRefChild childWindow)
		{
			int aktRegel = m_BucGrid.BGetActiveRowIndex();
			BBgrBladRegel rg = ((BBgrBladTabel)m_BucGrid._Tabel)._Lijst[aktRegel];
			// Only rows whose function is MeetstaatResultaat have a meetstaat to show; other rows
			// get a message.
			if (rg._Functie == null || rg._Functie._FunctieSoort != BBegrotingBladFunctie.EFunctieSoort.MeetstaatResultaat)
			{
				_client.ToonMelding(ProjectResources.TRD1614);
				return;
			}
			BMeetstaat msAslink = m_BegrotingUi._Begroting._Bbd.GeefMeetstaat(rg);
			// A row without a linked meetstaat still opens the dialog, on the first meetstaat,
			// unless the begroting has no meetstaten at all.
			if (msAslink == null)
			{
				if (m_BegrotingUi._Begroting._Meetstaten.Count == 0)
				{
					_client.ToonMelding(ProjectResources.TRD1615);
					return;
				}
			}
			// One dialog per control: an open one is restored and brought to the front, and it
			// switches to the row's meetstaat only when the row has one.
			if (m_OverzichtKoppelMeetstaatDlg != null)
			{
				if (m_OverzichtKoppelMeetstaatDlg.WindowState == FormWindowState.Minimized)
				{
					m_OverzichtKoppelMeetstaatDlg.WindowState = FormWindowState.Normal;
				}
				m_OverzichtKoppelMeetstaatDlg.BringToFront();

				if (msAslink != null)
				{
					m_OverzichtKoppelMeetstaatDlg.ToonMeetstaat(msAslink);
				}
			}
			else
			{
				IMeetstaatModelVzl msMdl;
				// No link: the first meetstaat of the begroting is shown.
				if (msAslink == null)
				{
					msAslink = m_BegrotingUi._Begroting._Meetstaten[0];
				}
				msMdl = m_BegrotingUi._Begroting._MeetstaatModelVzl;
				BucBegrMeetstaat bbm = new BucBegrMeetstaat(childWindow, m_BegrotingUi._Begroting, -1, msAslink, EBucBegrMeetstaatStatus.ToonMeetstaat, BucBegrMeetstaat.MeetstaatToepassing.Begrotingblad);
				BucBegrMeetstaat.InstellenUcBegrotingblad(this);
				m_OverzichtKoppelMeetstaatDlg = new BOverzichtKoppelMeetstaatDlg(msAslink, true)
				{
					MeetstaatLezer = m_BegrotingUi._Begroting.MeetstaatLezer
				};
				m_OverzichtKoppelMeetstaatDlg.InstellenMeetstaatVzl(m_BegrotingUi._Begroting._Meetstaten);
				m_OverzichtKoppelMeetstaatDlg._ModelVzl = msMdl;
				m_OverzichtKoppelMeetstaatDlg.DoelBucMeetstaat = bbm;
				m_OverzichtKoppelMeetstaatDlg.BucMeetstaat = bbm;
				m_OverzichtKoppelMeetstaatDlg.Show();
				// The FormClosed handler clears the field, so the next call creates a new dialog
				// instead of reusing a closed one.
				m_OverzichtKoppelMeetstaatDlg.FormClosed += OverzichtKoppelMeetstaatDlg_FormClosed;
			}
		}
		#endregion Meetstaten


		#endregion Standard menu


		#region Eigen methodes

		/// <summary>
		/// Ververs de grid
		/// </summary>
		public override void Verversen(ETeVerversen teVerversen, int view)
		{
			Verversen(teVerversen);
		}

		/// <summary>
		/// Ververs de grid
		/// </summary>
		public override void Verversen(ETeVerversen teVerversen)
		{
			// Before MaakBucGrid has run there is no grid yet, so the base refresh is used.
			if (m_BucGrid == null)
			{
				base.Verversen(teVerversen);
				return;
			}
			m_BucGrid.Verversen(teVerversen);
		}

		/// <summary>
		/// regel bij
		/// </summary>
		public Boolean OnRegelBij(Boolean ervoor)
		{
			// Read-only sheets get no insert menu. Every path returns false.
			if (m_AlleenLezen)
			{
				return false;
			}
			const int SOORT = 1;
			int x = 0;
			int y = 0;

			#region bepalen waar popup geopend moet worden

			if (SOORT == 0)
			{
				// popup menu in het midden van de grid
				x = m_BucGrid.Left + m_BucGrid.Width / 4;
				y = m_BucGrid.Top + m_BucGrid.Height / 2;
			}
			else if (SOORT == 1)
			{
				// de popup, gezien vanaf de linkerbovenhoek van de actieve cell
				int rij = m_BucGrid.BGetActiveRowIndex();
				// The popup is placed from the visible area: heights of the rows from the top
				// visible row up to the active row, and widths of the columns from the left
				// visible column through the active column (or column 0 when _RegelBijHome), plus
				// the header sizes. Example: top row 10, active row 12, rows 20 high and a 25-high
				// header give y = Top + 65; columns 80 and 100 wide with a 40-wide row header give
				// x = Left + 220.
				int row = m_BucGrid.BGetViewportTopRow(0);
				int offsetRow = 0;
				for (int i = row; i < rij; i++)
				{
					offsetRow += m_BucGrid.BGetRowHeight(i);
				}
				row = m_BucGrid.BGetViewportLeftColumn(0);
				int kol = m_BucGrid.BGetActiveColumnIndex();
				if (m_BucGrid._RegelBijHome)
				{
					kol = 0;
				}
				int offsetKol = 0;
				for (int j = row; j < kol + 1; j++)
				{
					offsetKol += (int)m_BucGrid.BGetColWidth(j);
				}
				y = m_BucGrid.Top + offsetRow + m_BucGrid.BGetColumnHeaderRectangle(0).Height;
				x = m_BucGrid.Left + offsetKol + m_BucGrid.BGetRowHeaderRectangle(0).Width;
			}
			else if (SOORT == 2)
			{
				// de popup vesat bij de bestaande knop
				ToolBase t = _client.ToolbarsManager.Ribbon.Tabs["RibbonTabStaart"].Groups["RibbonGroupRegels"].Tools["Nieuwe Regel"];
				x = t.Bounds.Left;
				y = t.Bounds.Bottom;
			}
			#endregion

			BbdBucGrid bbd = m_BucGrid;
			// A pending cell edit is committed before the menu opens.
			bbd.ForceerOnCelLeave();
			m_Ervoor = ervoor;
			// These fields drive the menu: the value 2 selects the insert caption in
			// BeforeToolDropdown and insert mode in BgrBlad_Popup.
			m_RegelToevoegen = 2;
			PopupMenuTool popupMenu = _client.ToolbarsManager.GeefTool<PopupMenuTool>("Staart popup menu");
			if (SOORT != 2)
			{
				// x and y are in this control's coordinates and ShowPopup takes screen
				// coordinates, hence the conversion.
				Point pt = PointToScreen(new Point(x, y));
				popupMenu.ShowPopup(new Point(pt.X, pt.Y), this);
			}
			else
			{
				popupMenu.ShowPopup(new Point(x, y), this);
			}
			// When insertion was started with the Enter key, the popup is shown a second time and
			// the flag is cleared so this happens only once.
			if (bbd._ToevoegenDoorEnterToets)
			{
				// tweede keer openen
				popupMenu.ShowPopup(new Point(x, y), this);
				bbd._ToevoegenDoorEnterToets = false;
			}
			return false;
		}

		#endregion Eigen methodes

		#region UserControlKleurMethodes

		/// <summary>
		/// Wanneer scherm terugkomt
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (this.IsInDesignMode())
			{
				return;
			}

			// Initialising and drawing are done here rather than in the constructor, once the
			// control is loading and not in the designer.
			m_BucGrid.InitGrid();
			m_BucGrid.TekenenMaakOpmaak();
		}

		protected override void OnLeave(EventArgs e)
		{
			// Leaving the control commits any pending cell edit when the grid has rows.
			if (m_BucGrid.BGetRowCount() > 0)
			{
				m_BucGrid.ForceerOnCelLeave();
			}

			base.OnLeave(e);
		}

		/// <summary>
		/// Minimizen en vorige state herstellen: VisibleChanged 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BTucBegrotingblad_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				// Each time the sheet becomes visible again the grid data is cleared (argument
				// false) and the rows are redrawn.
				m_BucGrid.WisGegevens(false);
				m_BucGrid.TekenRijen();
			}
		}

		#endregion UserControlKleurMethodes

		#region Eventhandlers

		private void OverzichtKoppelMeetstaatDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_OverzichtKoppelMeetstaatDlg = null;
		}

		/// <summary>
		/// als deze child form gesloten wordt
		/// zorgen dat de MeetstaatKoppelDlg ook gesloten wordt
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Parent_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				// Closing is skipped for a dialog that is already being disposed; an exception
				// while closing is logged and shown instead of being thrown from the close event.
				if (m_OverzichtKoppelMeetstaatDlg != null &&
					m_OverzichtKoppelMeetstaatDlg.Disposing == false)
				{
					m_OverzichtKoppelMeetstaatDlg.Close();
					m_OverzichtKoppelMeetstaatDlg = null;
				}
			}
			catch (Exception ex)
			{
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(ProjectResources.TRA015033, ex);
			}
		}
		#endregion Eventhandlers

		#region Resource cleaning

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Removes the handlers added in the constructor, so the shared toolbars manager
				// holds no reference to this control after it is disposed.
				_client.ToolbarsManager.AfterToolCloseup -= m_ToolbarsManager_AfterToolCloseup;
				_client.ToolbarsManager.BeforeToolDropdown -= m_ToolbarsManager_BeforeToolDropdown;
			}
			base.Dispose(disposing);
		}

		#endregion Resource cleaning

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BTucBegrotingblad
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "BTucBegrotingblad";
			this.Size = new System.Drawing.Size(536, 392);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

		private readonly IContainer components;
	}
}
