/*
 * A Windows Forms user control that shows a table (`IROTabel`) in a FarPoint spread sheet, laid
 * out by a `BTabelOpmaak`, and passes user actions to the application through the many delegate
 * properties. Each constructor calls `InitializeComponent`, puts in a `BNamedStyleCollection`,
 * creates the `BucFPGridEgsVerdeler` and runs `InitGrid`. Depending on the overload, it then draws
 * the layout with `TekenenMaakOpmaak`. Row and cell highlights are made by adding derived named
 * styles (prefixes `PB_` and `AT_`) to the sheet once and reusing them by name. Values are written
 * back only when the table is an `IFCTabel`, and the `_Tabel` setter locks or unlocks the sheet to
 * match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Programma;
using TalviNix.UI.Spelling;

using Rectangle = System.Drawing.Rectangle;

namespace TalviNix.UI.Brink;

/// <summary>
/// Dit is de systeembrede sheet-Control-grid.
/// </summary>
[ToolboxItem(false)]
public partial class BucGrid : BUserControl
{
	public const Int32 c_Oorsprong = 0;
	/// <summary>
	/// Symmetric numeric bounds of fourteen nines on either side of zero.
	/// </summary>
	public const Double c_NumberMax = 99999999999999.0;
	public const Double c_NumberMin = -99999999999999.0;
	const String c_ActieveRegelStyle = "Actieveregel";
	const Int32 c_SPELLING_ROW_MIN_HEIGHT = 17;

	// Call-backs van applicatie naar Grid.

	BrinkModelDefaultTekstDlgte? m_BrinkModelDefaultTekst;

	#region Eigenschappen

	#region De delegates

	/// <summary>
	/// BAfterUserSort.
	/// </summary>
	[Browsable(false)]
	public BAfterUserSortDlgte? _BAfterUserSortDlgte { get; set; }

	/// <summary>
	/// BBeforeUserSort.
	/// </summary>
	[Browsable(false)]
	public BBeforeUserSortDlgte? _BBeforeUserSortDlgte { get; set; }

	/// <summary>
	/// BColWidthChange.
	/// </summary>
	[Browsable(false)]
	public BColWidthChangeDlgte? _BColWidthChangeDlgte { get; set; }

	/// <summary>
	/// BRowHeightChange.
	/// </summary>
	[Browsable(false)]
	public BRowHeightChangeDlgte? _BRowHeightChangeDlgte { get; set; }

	/// <summary>
	/// CtrlToetsCijferHandler.
	/// </summary>
	[Browsable(false)]
	public CtrlToetsCijferDlgte? _CtrlToetsCijferDlgte { get; set; }

	/// <summary>
	/// AltCtrlShftHandler.
	/// </summary>
	[Browsable(false)]
	public EventHandler<KeyEventArgs>? _AltCtrlShftDlgte { get; set; }

	/// <summary>
	/// AltPijltjeHandler.
	/// </summary>
	[Browsable(false)]
	public AltPijltjeDlgte? _AltPijltjeDlgte { get; set; }

	/// <summary>
	/// ActieveKolomHandler.
	/// </summary>
	[Browsable(false)]
	public ActieveKolomDlgte? _ActieveKolomDlgte { get; set; }

	/// <summary>
	/// ActieveRijHandler.
	/// </summary>
	[Browsable(false)]
	public ActieveRijDlgte? _ActieveRijDlgte { get; set; }

	/// <summary>
	/// DragFillBlockCompletedHandler.
	/// </summary>
	[Browsable(false)]
	public BDragFillBlockCompletedDlgte? _DragFillBlockCompletedDlgte { get; set; }

	/// <summary>
	/// EditPositieHandler.
	/// </summary>
	[Browsable(false)]
	public EditPositieDlgte? _EditPositieDlgte { get; set; }

	/// <summary>
	/// KolKopDubbelKlikHandler.
	/// </summary>
	[Browsable(false)]
	public KolKopDubbelKlikDlgte? _KolKopDubbelKlikDlgte { get; set; }

	/// <summary>
	/// LinkerKolomGewijzigdHandler.
	/// </summary>
	[Browsable(false)]
	public BLinkerKolomGewijzigdDlgte? _LinkerKolomGewijzigdDlgte { get; set; }

	/// <summary>
	/// RegelBijHandler.
	/// </summary>
	[Browsable(false)]
	public BRegelBijDlgte? _BRegelBijDlgte { get; set; }

	/// <summary>
	/// RegelUitHandler.
	/// </summary>
	[Browsable(false)]
	public BRegelUitDlgte? _BRegelUitDlgte { get; set; }

	/// <summary>
	/// BButtonClicked.
	/// </summary>
	[Browsable(false)]
	public BButtonClickedDlgte? _BButtonClickedDlgte { get; set; }

	/// <summary>
	/// BCelLeave.
	/// </summary>
	[Browsable(false)]
	public BCelLeaveDlgte? _BCelLeaveDlgte { get; set; }

	/// <summary>
	/// BeforeSpellingControl.
	/// </summary>
	[Browsable(false)]
	public SpellingControleKolomDlgte? _SpellingControleKolomDlgte { get; set; }

	/// <summary>
	/// KeyDownHandlerGrid.
	/// </summary>
	[Browsable(false)]
	public BKeyDownDlgte? _BKeyDownDlgte { get; set; }

	/// <summary>
	/// StatusBarMelding.
	/// </summary>
	[Browsable(false)]
	public BStatusBarMeldingDlgte? _BStatusBarMeldingDlgte { get; set; }

	/// <summary>
	/// CelDubbelKlik.
	/// </summary>
	[Browsable(false)]
	public CelDubbelKlikDlgte? _CelDubbelKlikDlgte { get; set; }

	/// <summary>
	/// CelEnter.
	/// </summary>
	[Browsable(false)]
	public CelEnterDlgte? _CelEnterDlgte { get; set; }

	/// <summary>
	/// RijKopDubbelKlik.
	/// </summary>
	[Browsable(false)]
	public RijKopDubbelKlikDlgte? _RijKopDubbelKlikDlgte { get; set; }

	/// <summary>
	/// TekenRegelBasis.
	/// </summary>
	[Browsable(false)]
	public TekenRijDlgte? _TekenRijDlgte { get; set; }

	/// <summary>
	/// Verversen.
	/// </summary>
	[Browsable(false)]
	public VerversenDlgte? _VerversenDlgte { get; set; }

	/// <summary>
	/// Grid_DragOver.
	/// </summary>
	[Browsable(false)]
	public Grid_DragOverDlgte? _DragOverDlgte { get; set; }

	/// <summary>
	/// Grid_DragDrop.
	/// </summary>
	[Browsable(false)]
	public Grid_DragDropDlgte? _DragDropDlgte { get; set; }

	/// <summary>
	/// Grid_DoDragDrop.
	/// </summary>
	[Browsable(false)]
	public Grid_DoDragDropDlgte? _DoDragDropDlgte { get; set; }

	/// <summary>
	/// Grid_MaakSpeciaalCelType.
	/// </summary>
	[Browsable(false)]
	public Grid_MaakSpeciaalCelTypeDlgte? _MaakSpeciaalCelTypeDlgte { get; set; }

	/// <summary>
	/// Grid_GeefSpeciaalCelType.
	/// </summary>
	[Browsable(false)]
	public Grid_GeefSpeciaalCelTypeDlgte? _GeefSpeciaalCelTypeDlgte { get; set; }

	#endregion Delegates

	[Browsable(false)]
	public BGridChild.BGridsInChild.BGridMetOpmaak? _Gmo { get; set; }

	/// <summary>
	/// Interne lijst met kolommen die ingesprongen moeten worden.
	/// </summary>
	readonly List<Int32> m_InspringKolommen = [];

	/// <summary>
	/// De kolommen die ingesprongen moeten worden.
	/// </summary>
	[Browsable(false)]
	internal List<Int32> _InspringKolommen
	{
		// Returns the field's own list instance, so callers that add or remove columns change what
		// the grid uses.
		get
		{
			return m_InspringKolommen;
		}
	}

	readonly BOrgCellType m_OrgCellType = new();

	/// <summary>
	/// Starts at -1, below the first row index 0.
	/// </summary>
	[Browsable(false)]
	public Int32 _GekleurdeRij { get; set; } = -1;

	[Browsable(false)]
	public EGebruikStyles _GebruikStyle { get; set; } = EGebruikStyles.Gebruiken;

	[Browsable(false)]
	public EAutorisatie _Autorisatie { get; set; } = EAutorisatie.Alles;
	[Browsable(false)]
	public Boolean _FirstFontWarning { get; set; } = true;
	[Browsable(false)]
	public BOpmaakKolom? _ActieveKolom { get; set; }

	#region Private fields

	/// <summary>
	/// This initial value is stored directly; only values set through
	/// `_SchermgrootteUitgesteldTekenen` pass through `BUitgesteldTekenen.Schermgrootte`.
	/// </summary>
	Int32 m_SchermgrootteUitgesteldTekenen = 70;

	/// <summary>
	/// De start van de F8-selectie.
	/// </summary>
	Int32 m_F8SelectieStart = -1;

	/// <summary>
	/// Het F8-einde selectieNr.
	/// </summary>
	Int32 m_F8SelectieEinde = -1;

	/// <summary>
	/// Het doubleClickPrevRij.
	/// </summary>
	Int32 m_DoubleClickPrevRij = -1;

	/// <summary>
	/// Het doubleClickPrevKol.
	/// </summary>
	Int32 m_DoubleClickPrevKol = -1;

	/// <summary>
	/// Het minUserZooming.
	/// </summary>
	Single m_MinUserZooming = 0.5f;

	/// <summary>
	/// Het maxUserZooming.
	/// </summary>
	Single m_MaxUserZooming = 2.0f;

	/// <summary>
	/// Starts with only the `ToonActieveRegel` flag set; `_Instellingen` replaces the whole flag
	/// set.
	/// </summary>
	EGridInstelling m_Instellingen = EGridInstelling.ToonActieveRegel;
	/// <summary>
	/// Has no setter here; callers only read it through `_GridStatus`.
	/// </summary>
	EGridStatus m_GridStatus;
	/// <summary>
	/// Field initializers run before the constructor body, so each grid instance resolves its
	/// services from the IoC container before `InitializeComponent`.
	/// </summary>
	protected readonly ISpellChecker _spellChecker = IoC.Resolve<ISpellChecker>();
	protected readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
	protected readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
	protected readonly ITradClient _client = IoC.Resolve<ITradClient>();
	protected readonly Microsoft.Extensions.Logging.ILogger<BucGrid> _logger = IoC.ResolveLogger<BucGrid>();
	BHertekenen m_Hertekenen;
	BUitgesteldTekenen? m_UitgesteldTekenen;

	/// <summary>
	/// Many methods dereference the table and layout with `!`, so both must be set before those
	/// methods are called.
	/// </summary>
	IROTabel? m_Tabel;
	BTabelOpmaak? m_Opmaak;

	/// <summary>
	/// Het _SchermgrootteUitgesteldTekenen.
	/// </summary>
	[Browsable(false)]
	protected Int32 _SchermgrootteUitgesteldTekenen
	{
		get
		{
			return m_SchermgrootteUitgesteldTekenen;
		}
		set
		{
			// Every assigned value is normalised by `BUitgesteldTekenen.Schermgrootte` before it
			// is stored.
			m_SchermgrootteUitgesteldTekenen = BUitgesteldTekenen.Schermgrootte(value);
		}
	}

	Int32 m_ViewVersieNr;
	Boolean m_GetekendeRijen;
	/// <summary>
	/// Set by `RijRand` to its last `maken` argument, whichever row that call concerned.
	/// </summary>
	Boolean m_HeeftBorder;
	/// <summary>
	/// Holds dollar/pound/euro, as used in the current Windows/Regional Setting.
	/// </summary>
	String? m_CurrencySymbol;
	/// <summary>
	/// Created lazily by `RijRand`, and shared by every `PB_` row style made afterwards.
	/// </summary>
	IBorder? m_RijRand;
	/// <summary>
	/// Cached by `CelRand` and rebuilt only when the requested colour or thickness differs from the
	/// cached border.
	/// </summary>
	IBorder? m_CelRand;
	protected BNamedStyle? m_ActieveRegelStyle;
	SolidFocusIndicatorRenderer? m_FocusRendererAktief;
	Int32 m_RowColSelect;
	SortInfo[]? m_SortInfo;
	/// <summary>
	/// Readonly and built in each constructor after `InitializeComponent`, because it needs the
	/// spread control.
	/// </summary>
	readonly BucFPGridEgsVerdeler m_Verdeler;
	/// <summary>
	/// Recomputed by the `_Tabel` setter whenever a table is assigned while a sheet view exists.
	/// </summary>
	Boolean m_AlleenLezen;
	/// <summary>
	/// A flag set; `_AutoRegel` and `_RegelBijHome` each toggle their own bit.
	/// </summary>
	EGridMode m_GridMode;

	Int32 m_MeldingenInLogboek;
	readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();
	Boolean m_ChangeMade;
	protected readonly IClipboardManager _clipboardManager = IoC.Resolve<IClipboardManager>();
	FpSpread m_FPSpread;
	SheetView m_SheetView;

	#endregion Private fields

	#region Public properties

	/// <summary>
	/// Het rowColSelect.
	/// </summary>
	[Browsable(false)]
	public Int32 _RowColSelect
	{
		get
		{
			return m_RowColSelect;
		}
	}

	// Waarden voor m_GridMode

	/// <summary>
	/// Het autoRegel.
	/// </summary>
	[Browsable(false)]
	public Boolean _AutoRegel
	{
		get
		{
			// Tests one bit: with `AutoRegel|RegelBijHome` set, masking with `AutoRegel` gives
			// non-zero, so the result is true.
			return (m_GridMode & EGridMode.AutoRegel) != 0;
		}
		set
		{
			if (value)
			{
				// OR-ing in the bit, or AND-ing with its complement below, leaves every other mode
				// bit untouched.
				m_GridMode |= EGridMode.AutoRegel;
			}
			else
			{
				m_GridMode &= ~EGridMode.AutoRegel;
			}
		}
	}

	/// <summary>
	/// Het regelBijHome.
	/// </summary>
	[Browsable(false)]
	public Boolean _RegelBijHome
	{
		get
		{
			return (m_GridMode & EGridMode.RegelBijHome) != 0;
		}
		set
		{
			if (value)
			{
				m_GridMode |= EGridMode.RegelBijHome;
			}
			else
			{
				m_GridMode &= ~EGridMode.RegelBijHome;
			}
		}
	}

	/// <summary>
	/// Het clipboardPlakken.
	/// </summary>
	[Browsable(false)]
	public Boolean _ClipboardPlakken { get; set; }

	[Browsable(false)]
	public IOpmaakGewijzigdHandler? OpmaakGewijzigdHandler { get; set; }
	[Browsable(false)]
	public IVervangOpmaakHandler? VervangOpmaakHandler { get; set; }

	[Browsable(false)]
	public Boolean _KolomVast { get; set; }

	[Browsable(false)]
	public Boolean _WijzigingInCel { get; set; }

	/// <summary>
	/// Gets the currency symbol.
	/// </summary>
	[Browsable(false)]
	public String? _CurrencySymbol
	{
		get
		{
			return m_CurrencySymbol;
		}
	}

	/// <summary>
	/// Minimum zooming user/mouse-wheel.
	/// </summary>
	[Browsable(false)]
	public Single MinUserZooming
	{
		get
		{
			return m_MinUserZooming;
		}
		set
		{
			// Only a lower bound of 0.1 is applied; 0.05 becomes 0.1. Nothing checks the value
			// against `MaxUserZooming`.
			m_MinUserZooming = value < 0.1f ? 0.1f : value;
		}
	}

	/// <summary>
	/// Maximum zooming user/mouse-wheel.
	/// </summary>
	[Browsable(false)]
	public Single MaxUserZooming
	{
		get
		{
			return m_MaxUserZooming;
		}
		set
		{
			// Only an upper bound of 4.0 is applied; 5.0 becomes 4.0.
			m_MaxUserZooming = value > 4.0f ? 4.0f : value;
		}
	}

	/// <summary>
	/// Het zoomFactor.
	/// </summary>
	public Single ZoomFactor
	{
		get
		{
			return m_SheetView.ZoomFactor;
		}
		set
		{
			// Goes straight to the sheet view; the user zoom bounds are not applied here.
			m_SheetView.ZoomFactor = value;
		}
	}

	[Browsable(false)]
	public Boolean _Focused
	{
		get
		{
			// Reports whether the inner spread control has focus, not this user control.
			return m_FPSpread.Focused;
		}
	}

	/// <summary>
	/// De opmaak.
	/// </summary>
	[Browsable(false)]
	public BTabelOpmaak? _Opmaak
	{
		get
		{
			return m_Opmaak;
		}
		set
		{
			// A null assignment is ignored, so once a layout is set this property cannot clear it.
			if (value != null)
			{
				m_Opmaak = value;
			}
		}
	}

	/// <summary>
	/// De tabel; bepaalt ook of het grid alleen-lezen is.
	/// </summary>
	[Browsable(false)]
	public IROTabel? _Tabel
	{
		get
		{
			return m_Tabel;
		}

		set
		{
			// The table is stored even when no sheet view exists yet; locking then waits for a
			// later assignment.
			m_Tabel = value;

			if (m_SheetView != null)
			{
				// Read-only unless the table is an `IFCTabel` that does not report itself
				// read-only; a null table counts as read-only.
				if (_Tabel is not IFCTabel fcTabel || fcTabel.AlleenLezen())
				{
					m_AlleenLezen = true;
				}
				else
				{
					m_AlleenLezen = false;
				}

				if (m_AlleenLezen)
				{
					// Forceer volledig alleenlezen
					BSetLock(-1, -1, m_AlleenLezen);
				}
				else
				{
					// Forceer niet alleenlezen indien nu zo geformatteerd
					if (BGetLock(-1, -1))
					{
						// Unlocks only when the sheet is currently locked, so an already editable
						// sheet is left as it is.
						BSetLock(-1, -1, false);
					}
				}
			}
		}
	}

	[Browsable(false)]
	public EGridInstelling _Instellingen { get { return m_Instellingen; } set { m_Instellingen = value; } }

	[Browsable(false)]
	public EGridStatus _GridStatus { get { return m_GridStatus; } }

	/// <summary>
	/// Gets the sort info.
	/// </summary>
	[Browsable(false)]
	public SortInfo[]? SortInfo { get => m_SortInfo; }

	#endregion Public properties

	#endregion Eigenschappen

	#region Constructor

	/// <summary>
	/// Creates a new instance of <see cref="BucGrid"/>.
	/// </summary>
	public BucGrid()
	{
		InitializeComponent();

		// Replaces the designer's style collection before anything adds styles, so later
		// `Find`/`Add` calls work on `BNamedStyleCollection`.
		m_SheetView.NamedStyles = new BNamedStyleCollection();
		m_Verdeler = new BucFPGridEgsVerdeler(this, m_FPSpread);

		InitGrid();
	}

	public BucGrid(IROTabel tabel)
	{
		InitializeComponent();

		m_SheetView.NamedStyles = new BNamedStyleCollection();
		m_Verdeler = new BucFPGridEgsVerdeler(this, m_FPSpread);
		// Assigns the field directly, bypassing the `_Tabel` setter, so no read-only locking
		// happens here.
		m_Tabel = tabel;

		InitGrid();

		// Drawing needs the grid initialised, so it comes after `InitGrid`.
		TekenenMaakOpmaak();
	}

	public BucGrid(IROTabel tabel, BTabelOpmaak opmaak)
	{
		InitializeComponent();

		m_SheetView.NamedStyles = new BNamedStyleCollection();
		m_Tabel = tabel;
		// Goes through the property, so a null layout leaves `m_Opmaak` null.
		_Opmaak = opmaak;
		m_Verdeler = new BucFPGridEgsVerdeler(this, m_FPSpread);

		InitGrid();

		TekenenMaakOpmaak();
	}

	public BucGrid(IROTabel tabel, BTabelOpmaak opmaak, Boolean tekenen)
	{
		InitializeComponent();

		m_SheetView.NamedStyles = new BNamedStyleCollection();
		m_Tabel = tabel;
		_Opmaak = opmaak;
		m_Verdeler = new BucFPGridEgsVerdeler(this, m_FPSpread);

		InitGrid();

		// With `tekenen` false the caller decides when to draw.
		if (tekenen)
		{
			TekenenMaakOpmaak();
		}
	}

	#endregion Constructor

	#region Dispose

	protected override void Dispose(Boolean disposing)
	{
		// Unsubscribes from configuration changes whatever the value of `disposing`, before the
		// base class disposes.
		_lanraVan.ValueChanged -= OnConfigurationValueChanged;
		base.Dispose(disposing);
	}

	#endregion Dispose

	#region Public methods (21+)

	public void BewaarCel()
	{
		// Passes `false`, so the cell is saved only while the grid is already in edit mode.
		BewaarCel(false);
	}

	public void BewaarCel(Boolean editMode)
	{
		if (BGetRowCount() > 0)
		{
			if (BGetEditMode() || editMode)
			{
				if (_WijzigingInCel)
				{
					// Edit mode is switched off before the active position is read and
					// `OnCelLeave` is raised with the column first, then the row.
					BSetEditMode(false);
					Int32 kNr = BGetActiveColumnIndex();
					Int32 rNr = BGetActiveRowIndex();
					OnCelLeave(kNr, rNr);
				}
			}
		}
	}

	public Boolean IsCellLocked()
	{
		// Any of these makes the cell count as locked: no active cell, or a locked cell, column,
		// row or default style.
		if (m_SheetView.ActiveCell == null
			|| m_SheetView.ActiveCell.Locked
			|| m_SheetView.ActiveColumn.Locked
			|| (m_SheetView.ActiveRow != null && m_SheetView.ActiveRow.Locked)
			|| (m_SheetView.DefaultStyle != null && m_SheetView.DefaultStyle.Locked))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Virtual, so derived grids can add their own access rules. With 5 layout columns, `newcol` 5
	/// or -1 returns false.
	/// </summary>
	public virtual Boolean IsCelToegankelijk(Int32 newcol, Int32 newrow)
	{
		// mag je hier wel komen
		if (newcol < 0)
		{
			return false;
		}
		if (newcol > m_Opmaak!.AantalKolommen() - 1)
		{
			return false;
		}
		BEgsVzl? egsvzl = m_Opmaak.GeefKolomEigenschappen(newcol);
		if (egsvzl != null)
		{
			if (egsvzl.GeefGridEigenschap(EgsID.EGS_Cel_Alleen_Lezen) is BTGE_Boolean grid_cellProtect)
			{
				// Only an explicit true blocks access; a missing property or false leaves the
				// column accessible.
				if (grid_cellProtect._Waarde == true)
				{
					return false;
				}
			}
		}
		return true;
	}

	public void RijRand(Int32 rijNr, Boolean maken)
	{
		if (m_RijRand == null)
		{
			// A green line border of width 2, built once and reused by every row.
			m_RijRand = new LineBorder(Color.Green, 2, false, true, false, false);
		}

		String styleNaam = String.Empty;
		BOpmaakRijSoort? bors = m_Opmaak?.GeefRijSoort(m_Tabel!.RijSoort(rijNr));
		if (bors != null)
		{
			// The base style name follows from the row's kind in the layout; without a layout or
			// row kind it stays empty.
			styleNaam = GetRijStyleName(rijNr, bors._StyleName);
		}

		if (maken)
		{
			// A base style "X" gets a bordered variant "PB_X", created on first use and found by
			// name afterwards.
			String styleNaamBorder = $"PB_{styleNaam}";
			if (m_SheetView.NamedStyles.Find(styleNaamBorder) == null)
			{
				BNamedStyle sh = new BNamedStyle(styleNaamBorder, styleNaam);
				m_SheetView.NamedStyles.Add(sh);
				sh.Border = m_RijRand;
			}
			styleNaam = styleNaamBorder;
		}

		// With `maken` false, the row gets its plain style back.
		ZetRijStyle(rijNr, styleNaam);
		m_HeeftBorder = maken;
	}

	public void RijAttentie(Int32 rijNr, Boolean maken)
	{
		System.Drawing.Font? BepaalFont(NamedStyle os)
		{
			// Font fallback chain: the style's font, then the sheet default font, then the spread
			// control's font.
			return os?.Font ?? m_SheetView.DefaultStyle.Font ?? m_FPSpread.Font;
		}

		String styleNaam = String.Empty;
		BOpmaakRijSoort? bors = m_Opmaak?.GeefRijSoort(m_Tabel!.RijSoort(rijNr));
		if (bors != null)
		{
			styleNaam = bors._StyleName;
		}
		if (maken)
		{
			// Like `RijRand`, a base style "X" gets a bold variant "AT_X", created once per base
			// style.
			String attentieStyle = $"AT_{styleNaam}";
			if (m_SheetView.NamedStyles.Find(attentieStyle) == null)
			{
				// May return null when no style has that name; `BepaalFont` then falls back.
				NamedStyle origStyle = m_SheetView.NamedStyles.Find(styleNaam);
				BNamedStyle nieuweStyle = new BNamedStyle(attentieStyle, styleNaam);
				System.Drawing.Font? attentieFont = BepaalFont(origStyle);
				if (attentieFont != null)
				{
					nieuweStyle.Font = new Font(attentieFont, System.Drawing.FontStyle.Bold);
				}
				m_SheetView.NamedStyles.Add(nieuweStyle);
			}
			styleNaam = attentieStyle;
		}
		ZetRijStyle(rijNr, styleNaam);
	}

	public void CelRand(Int32 rijNr, Int32 kolomNr, Boolean maken)
	{
		// Uses green and thickness 2 as the default highlight.
		this.CelRand(rijNr, kolomNr, 2, Color.Green, maken);
	}

	public void CelRand(Int32 rijNr, Int32 kolomNr, Int32 dikte, Color kleur, Boolean maken)
	{
		// A negative column clears the border of every cell in the row, from the last column down
		// to 0; `maken` is not consulted then.
		if (kolomNr < 0)
		{
			kolomNr = m_SheetView.ColumnCount - 1;
			while (kolomNr >= 0)
			{
				m_SheetView.Cells[rijNr, kolomNr].ResetBorder();
				kolomNr--;
			}
		}
		else
		{
			// Reuses the cached border unless the colour or thickness changed; the cast relies on
			// `m_CelRand` always being created here as a `RoundedLineBorder`.
			if (m_CelRand == null || ((RoundedLineBorder)m_CelRand).Color != kleur || ((RoundedLineBorder)m_CelRand).Thickness != dikte)
			{
				m_CelRand = new RoundedLineBorder(kleur, dikte);
			}
			if (maken)
			{
				m_SheetView.Cells[rijNr, kolomNr].Border = m_CelRand;
			}
			else
			{
				m_SheetView.Cells[rijNr, kolomNr].ResetBorder();
			}
		}
	}

	public void SetVeldWaarde(Int32 tabelrij, Int32 tabelkol, Object waarde)
	{
		// Writes only to an `IFCTabel`; with any other table the call does nothing.
		if (m_Tabel is not IFCTabel tBestand)
		{
			return;
		}

		SDatatype dt = m_Tabel.KolomDatatype(tabelkol);
		// The value is written only when its runtime type matches the column datatype exactly. An
		// `Int64` or `Double` passed for an Integer column writes nothing. Note that the
		// `IFCTabel` calls take column before row.
		switch (dt._Datatype)
		{
			case EDatatype.Boolean:
				{
					if (waarde is Boolean b)
					{
						tBestand.VeldBoolean(tabelkol, tabelrij, b);
					}
					break;
				}

			case EDatatype.Datum:
				{
					if (waarde is DateTime dt2)
					{
						tBestand.VeldDatum(tabelkol, tabelrij, dt2);
					}
					break;
				}

			case EDatatype.Double:
				{
					if (waarde is Double d)
					{
						tBestand.VeldDouble(tabelkol, tabelrij, d);
					}
					break;
				}

			case EDatatype.Integer:
				{
					if (waarde is Int32 i)
					{
						tBestand.VeldInteger(tabelkol, tabelrij, i);
					}
					break;
				}
			// Tekst and Memo columns both take a `String`.
			case EDatatype.Tekst:
			case EDatatype.Memo:
				{
					if (waarde is String s)
					{
						tBestand.VeldString(tabelkol, tabelrij, s);
					}
					break;
				}
			// Other datatypes are ignored without error.
			default:
				return;
		}
	}

	protected void SetVeldWaardeLeeg(Int32 rij, Int32 kol)
	{
		if (m_Tabel is not IFCTabel tBestand)
		{
			return;
		}

		// The datatype comes from `_ActieveKolom`, not from `kol`, so an active column must be
		// set. Empty means false, 0, `DateTime.MinValue` or an empty string.
		switch (_ActieveKolom!._Datatype._Datatype)
		{
			case EDatatype.Boolean:
				tBestand.VeldBoolean(kol, rij, false);
				break;

			case EDatatype.Double:
				tBestand.VeldDouble(kol, rij, 0);
				break;

			case EDatatype.Integer:
				tBestand.VeldInteger(kol, rij, 0);
				break;

			case EDatatype.Datum:
				tBestand.VeldDatum(kol, rij, DateTime.MinValue);
				break;

			case EDatatype.Tekst:
			case EDatatype.Memo:
				tBestand.VeldString(kol, rij, String.Empty);
				break;

			default:
				return;
		}
	}

	public void MaakCheckBoxCellType(Int32 kIndex, ImageList imagelist, Boolean threestate)
	{
		BSetCellTypeE(kIndex, -1, ECellType.CheckBox, true);

		if (imagelist != null)
		{
			BSetTypeCheckBoxImages(kIndex, -1, imagelist);
		}

		if (threestate)
		{
			BSetTypeCheckBoxThreeState(kIndex, -1, true);
		}

		// The header image is image 2, or image 3 for three-state. It is set only if the list
		// holds that index: with 3 images and three-state, index 3 is not below 3, so the header
		// is unchanged.
		if (imagelist != null && m_SheetView.ColumnHeader.Rows.Count > 0)
		{
			EditBaseCellType kopType = new EditBaseCellType();
			Int32 kopIndex = 2;
			if (threestate)
			{
				kopIndex = 3;
			}
			if (kopIndex < imagelist.Images.Count)
			{
				kopType.BackgroundImage = new Picture(imagelist.Images[kopIndex]);
				m_SheetView.ColumnHeader.Cells[0, kIndex].CellType = kopType;
			}
		}

	}

	public void MaakPictureBoxCellType(Int32 kIndex, Int32 rIndex, ImageList imagelist, Int32 koppicture)
	{
		// A new cell type instance is created on every call.
		BPictureCellType ct = new BPictureCellType(this, imagelist);
		// A row index of -1 applies the type to the whole column and may add a header picture; any
		// other value targets a single cell.
		if (rIndex == -1)
		{
			m_SheetView.Columns[kIndex].CellType = ct;

			// A header picture is set only when the column header has rows and `koppicture` is
			// below the image count.
			if (m_SheetView.ColumnHeader.Rows.Count > 0 && koppicture < imagelist.Images.Count)
			{
				EditBaseCellType kopType = new EditBaseCellType
				{
					BackgroundImage = new Picture(imagelist.Images[koppicture])
				};
				m_SheetView.ColumnHeader.Cells[0, kIndex].CellType = kopType;
			}
		}
		else
		{
			m_SheetView.Cells[rIndex, kIndex].CellType = ct;
		}
	}

	protected void MaakPictureBoxKopStyle(BOpmaakKolom ok, ImageList il, Int32 kopImageIndex, BNamedStyleCollection styles)
	{
		// -1 means no header image.
		if (kopImageIndex != -1)
		{
			String tdStyleName = ok._StyleName;
			// Only columns whose data style uses `BPictureCellType` get a header picture style.
			if (GeefStyle(tdStyleName).CellType is BPictureCellType)
			{
				String stylename = ok.KolKopCelStyleName(0);
				// Reuses the header style when it exists and otherwise adds it through
				// `StyleToevoegen`.
				if (styles.Find(stylename) is not BNamedStyle style)
				{
					style = StyleToevoegen(stylename);
				}

				EditBaseCellType kopType = new EditBaseCellType
				{
					BackgroundImage = new Picture(il.Images[kopImageIndex])
				};
				style.CellType = kopType;
			}
		}
	}

	public ICellType GeefCheckBoxCellType(ImageList imagelist, Boolean threestate)
	{
		CheckBoxCellType cellType = new CheckBoxCellType();

		if (imagelist != null)
		{
			CheckBoxPicture cp = new CheckBoxPicture();
			// Image 0 serves every false state and image 1 every true state, so the list needs at
			// least two images. The indeterminate states use image 2 only when present.
			cp.False = imagelist.Images[0];
			cp.FalseDisabled = imagelist.Images[0];
			cp.FalsePressed = imagelist.Images[0];
			cp.True = imagelist.Images[1];
			cp.TrueDisabled = imagelist.Images[1];
			cp.TruePressed = imagelist.Images[1];

			if (imagelist.Images.Count >= 3)
			{
				cp.Indeterminate = imagelist.Images[2];
				cp.IndeterminateDisabled = imagelist.Images[2];
				cp.IndeterminatePressed = imagelist.Images[2];
			}

			cellType.Picture = cp;
		}
		if (threestate)
		{
			cellType.ThreeState = true;
		}

		if (imagelist != null && m_SheetView.ColumnHeader.Rows.Count > 0)
		{
			EditBaseCellType kopType = new EditBaseCellType();
			Int32 kopIndex = 2;
			if (threestate)
			{
				kopIndex = 3;
			}
			if (kopIndex < imagelist.Images.Count)
			{
				kopType.BackgroundImage = new Picture(imagelist.Images[kopIndex]);
			}
		}
		// The cell type is only returned; the caller must assign it to cells or columns.
		return cellType;

	}

	public ICellType GeefJaarMaandCellType()
	{
		return new BJaarMaandCellType(this);
	}

	public ICellType GeefBeschikbaarheidsStatusCellType()
	{
		return new BBeschikbaarheidsStatusCellType(this);
	}

	public ICellType GeefPictureBoxCellType(ImageList imagelist)
	{
		return new BPictureCellType(this, imagelist);
	}

	#region Gridfunctie - 4 methode(s)

	public void ActieveKolomFunctie(ActieveKolomDlgte dlgte)
	{
		// Adds to the multicast delegate, so registering the same handler twice makes it run
		// twice.
		_ActieveKolomDlgte += dlgte;
	}

	/// <summary>
	/// Direction 1 scans from the right, starting at `BGetColumnCount()-1` and stepping past
	/// columns that carry the read-only property, whatever its value. Any other direction counts
	/// such columns from the left. Right example: 6 columns where 5 and 4 carry it and 3 does not
	/// gives 3. The right scan stops before column 0.
	/// </summary>
	public Int32 GeefUitersteToegankelijkeKolom(Int32 richting)
	{
		Int32 rv = 0;
		if (richting == 1)
		{
			rv = BGetColumnCount() - 1;
			for (Int32 i = m_Opmaak!.AantalKolommen() - 1; i > 0; i--)
			{
				if (m_Opmaak.GeefKolom(i)._Eigenschappen.GeefGridEigenschap(EgsID.EGS_Cel_Alleen_Lezen) == null)
				{
					break;
				}
				rv--;
			}
			return rv;
		}
		else
		{
			for (Int32 i = 0; i < m_Opmaak!.AantalKolommen(); i++)
			{
				if (m_Opmaak.GeefKolom(i)._Eigenschappen.GeefGridEigenschap(EgsID.EGS_Cel_Alleen_Lezen) == null)
				{
					break;
				}
				// Left example: columns 0 and 1 carry the property and 2 does not, so the result
				// is 2.
				rv++;
			}
			return rv;
		}
	}

	public void KolomkoptekstAanpassing(Grid_KolomkoptekstAanpassenDlgte dlgte)
	{
		if (m_Verdeler != null)
		{
			m_Verdeler.KolomkoptekstAanpassing(dlgte);
		}
	}

	#region BTable

	public void BShowColumn(Int32 viewPort, Int32 kolomNr)
	{
		// `Nearest` scrolls only as far as needed to bring the column into the viewport.
		m_FPSpread.ShowColumn(viewPort, kolomNr, HorizontalPosition.Nearest);
	}

	#endregion BTable

	#region Tabel-backend

	public void TBDToevoegenGridKolommen(Int32 kIndex, Int32 aantal)
	{
		// A zero or negative count does nothing.
		if (aantal <= 0)
		{
			return;
		}
		// An index past the end is clamped so the columns are appended: with 4 columns, `kIndex` 9
		// becomes 4.
		if (kIndex > m_SheetView.ColumnCount)
		{
			kIndex = m_SheetView.ColumnCount;
		}
		m_SheetView.Columns.Add(kIndex, aantal);
	}

	#endregion Tabel-Backend

	#endregion Gridfunctie

	#endregion Public methods
}
