// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid): written from the program's callers, not the vendor's code.
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid;

/// <summary>How a grid looks and behaves: its bands (columns) and defaults for rows, cells and headers.</summary>
public class UltraGridLayout : SubObjectBase
{
    internal UltraGridLayout(UltraGridBase grid)
    {
        Grid = grid;
        Bands = new BandsCollection();
    }

    internal UltraGridBase Grid { get; }

    public BandsCollection Bands { get; }
    public UltraGridOverride Override { get; } = new UltraGridOverride();
    public GroupByBox GroupByBox { get; } = new GroupByBox();
    public Appearance Appearance { get; set; } = new Appearance();
    public ViewStyle ViewStyle { get; set; }
    public ViewStyleBand ViewStyleBand { get; set; }
    public AutoFitStyle AutoFitStyle { get; set; }
    public LoadStyle LoadStyle { get; set; }
    public int MaxBandDepth { get; set; }
    public ScrollBounds ScrollBounds { get; set; }
    public ScrollStyle ScrollStyle { get; set; }
    public TabNavigation TabNavigation { get; set; }
    public DefaultableBoolean CaptionVisible { get; set; }
    public UIElementBorderStyle BorderStyle { get; set; }
    public int MaxRowScrollRegions { get; set; }
    public int MaxColScrollRegions { get; set; }
    public GridBagLayoutAllowMoving GridBagLayoutAllowMoving { get; set; }
}

/// <summary>Defaults for rows, cells and headers of a grid (or one band).</summary>
public class UltraGridOverride : SubObjectBase
{
    public AllowAddNew AllowAddNew { get; set; }
    public AllowColMoving AllowColMoving { get; set; }
    public AllowColSizing AllowColSizing { get; set; }
    public AllowColSwapping AllowColSwapping { get; set; }
    public DefaultableBoolean AllowDelete { get; set; }
    public DefaultableBoolean AllowUpdate { get; set; }
    public DefaultableBoolean AllowGroupBy { get; set; }
    public AllowGroupMoving AllowGroupMoving { get; set; }
    public AllowGroupSwapping AllowGroupSwapping { get; set; }
    public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
    public DefaultableBoolean AllowRowFiltering { get; set; }
    public RowLayoutSizing AllowRowLayoutCellSizing { get; set; }
    public GridBagLayoutAllowMoving AllowRowLayoutColMoving { get; set; }
    public AllowRowSummaries AllowRowSummaries { get; set; }
    public CellClickAction CellClickAction { get; set; }
    public int CellPadding { get; set; }
    public HeaderClickAction HeaderClickAction { get; set; }
    public HeaderStyle HeaderStyle { get; set; }
    public DefaultableBoolean RowSelectors { get; set; }
    public RowSizing RowSizing { get; set; }
    public int RowSpacingBefore { get; set; }
    public int RowSpacingAfter { get; set; }
    public UIElementBorderStyle BorderStyleCell { get; set; }
    public UIElementBorderStyle BorderStyleRow { get; set; }
    public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
    public FilterUIType FilterUIType { get; set; }
    public int FilterRowSpacingAfter { get; set; }
    public FilterComparisonType FilterComparisonType { get; set; }
    public FilterComparisonStyle FilterComparisonStyle { get; set; }
    public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
    public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
    public FilterOperandStyle FilterOperandStyle { get; set; }
    public FilterOperandDropDownItems FilterOperandDropDownItems { get; set; }
    public Appearance ActiveCellAppearance { get; set; } = new Appearance();
    public Appearance ActiveRowAppearance { get; set; } = new Appearance();
    public Appearance CardAreaAppearance { get; set; } = new Appearance();
    public Appearance CellAppearance { get; set; } = new Appearance();
    public Appearance GroupByRowAppearance { get; set; } = new Appearance();
    public Appearance HeaderAppearance { get; set; } = new Appearance();
    public Appearance RowAppearance { get; set; } = new Appearance();
    public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
}

public class GroupByBox : SubObjectBase
{
    /// <summary>
    /// GroupByBox starts hidden in this stub, while in Infragistics the group-by box shows by
    /// default until Hidden is set.
    /// </summary>
    public bool Hidden { get; set; } = true;
    public UIElementBorderStyle BorderStyle { get; set; }
    public Appearance Appearance { get; set; } = new Appearance();
    public Appearance BandLabelAppearance { get; set; } = new Appearance();
    public Appearance PromptAppearance { get; set; } = new Appearance();
}

/// <summary>The columns of a level of the data (the grid shows band 0).</summary>
public class UltraGridBand : KeyedSubObjectBase
{
    internal UltraGridBand(string key) { Key = key; Columns = new ColumnsCollection(this); }

    public ColumnsCollection Columns { get; }
    public UltraGridOverride Override { get; } = new UltraGridOverride();
    public bool ColHeadersVisible { get; set; } = true;
    public bool GroupHeadersVisible { get; set; } = true;
    public bool HeaderVisible { get; set; }
    public int Indentation { get; set; }
    public RowLayoutStyle RowLayoutStyle { get; set; }
    public bool Hidden { get; set; }
}

public class BandsCollection : KeyedList<UltraGridBand>
{
    internal BandsCollection() : base(b => b.Key) { }
}

public class ColumnsCollection : KeyedList<UltraGridColumn>
{
    private readonly UltraGridBand m_Band;

    internal ColumnsCollection(UltraGridBand band) : base(c => c.Key) => m_Band = band;

    public UltraGridColumn Add(string key) => Add(new UltraGridColumn(key));
    public UltraGridColumn Add(string key, string caption) => Add(new UltraGridColumn(key) { Header = { Caption = caption } });

    protected override void Attach(UltraGridColumn item) => item.Band = m_Band;
}

/// <summary>A column: its header, width, visibility, editing and display style.</summary>
public class UltraGridColumn : KeyedSubObjectBase
{
    public UltraGridColumn(string key)
    {
        Key = key;
        Header = new ColumnHeader(this);
    }

    public UltraGridBand Band { get; internal set; }
    public ColumnHeader Header { get; }
    public bool Hidden { get; set; }
    public int Width { get; set; }
    public int Index => Band?.Columns.IndexOf(this) ?? -1;
    public Type DataType { get; internal set; } = typeof(object);
    public ColumnStyle Style { get; set; }
    public Activation CellActivation { get; set; } = Activation.AllowEdit;
    public CellClickAction CellClickAction { get; set; }
    public DefaultableBoolean CellMultiLine { get; set; }
    public Appearance CellAppearance { get; set; } = new Appearance();
    public ValueList ValueList { get; set; }
    public int MaxLength { get; set; }
    public int MinLength { get; set; }
    public object DefaultCellValue { get; set; }
    public char PromptChar { get; set; } = '_';
    public string Format { get; set; }
    public string MaskInput { get; set; }
    public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
    public SortIndicator SortIndicator { get; set; }
    public SortDirection InitialSortDirection { get; set; }
    public SortComparisonType SortComparisonType { get; set; }
    public FilterOperatorLocation FilterOperatorLocation { get; set; }
    public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
}

public class ColumnHeader : SubObjectBase
{
    private string m_Caption;

    internal ColumnHeader(UltraGridColumn column) => Column = column;

    public UltraGridColumn Column { get; }
    public string Caption { get => m_Caption ?? Column.Key; set => m_Caption = value; }
    public Appearance Appearance { get; set; } = new Appearance();
    public int VisiblePosition { get; set; } = -1;
    public bool Fixed { get; set; }
    public string ToolTipText { get; set; }
}

/// <summary>Where a column sits in a row layout.</summary>
public class RowLayoutColumnInfo : SubObjectBase
{
    public int OriginX { get; set; }
    public int OriginY { get; set; }
    public int SpanX { get; set; } = 2;
    public int SpanY { get; set; } = 2;
    public Size PreferredCellSize { get; set; }
    public Size PreferredLabelSize { get; set; }
    public Size MinimumCellSize { get; set; }
    public LabelPosition LabelPosition { get; set; }
}

public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
public enum AllowAddNew { Default, Yes, No, TemplateOnTop, TemplateOnBottom, FixedAddRowOnTop, FixedAddRowOnBottom }
public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
public enum AllowColSizing { Default, None, Free, Synchronized }
public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
public enum AllowGroupMoving { Default, NotAllowed, WithinBand }
public enum AllowGroupSwapping { Default, NotAllowed, WithinBand }
[Flags] public enum AllowMultiCellOperation { Default = 0, None = 1, Copy = 2, Cut = 4, Delete = 8, Paste = 16, Undo = 32, Redo = 64, All = 126 }
public enum AllowRowSummaries { Default, False, True, BasedOnDataType, SingleSummary }
public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
public enum ColumnStyle { Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateTime, Time, Integer, IntegerNonNegative, IntegerPositive, Double, DoubleNonNegative, Currency, URL, Image, CheckBoxWithDropDownEdit }
public enum FilterClearButtonLocation { Default, Hidden, Row, Cell, RowAndCell, RowAndFooter }
public enum FilterComparisonStyle { Default, Contains, MatchStart, MatchEnd, Equals }
public enum FilterComparisonType { Default, CaseSensitive, CaseInsensitive }
public enum FilterOperatorDefaultValue { Default, Equals, NotEquals, Contains, StartsWith, EndsWith, Like }
public enum FilterOperatorLocation { Default, WithOperand, AboveOperand, Hidden }
public enum FilterUIType { Default, HeaderIcons, FilterRow }
public enum FilterOperandStyle { Default, None, Edit, Combo, DropDownList }
public enum FilterOperandDropDownItems { Default, None, Custom, All }
public enum GroupByRowInitialExpansionState { Default, Expanded, Collapsed }
public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
public enum HeaderStyle { Default, Standard, XPThemed, WindowsXPCommand, WindowsVista }
public enum LabelPosition { Default, Top, Bottom, Left, Right, None, LabelOnly }
public enum LoadStyle { PreloadRows, LoadOnDemand }
public enum RowLayoutSizing { Default, None, Horizontal, Vertical, Both }
public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }
public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree }
public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
public enum ScrollStyle { Deferred, Immediate }
public enum SortComparisonType { Default, CaseSensitive, CaseInsensitive }
public enum SortDirection { None, Ascending, Descending }
public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
public enum UpdateMode { OnRowChange, OnCellChange, OnUpdate, OnRowChangeOrLostFocus, OnCellChangeOrLostFocus }
public enum ViewStyle { SingleBand, MultiBand }
public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
