/*
 * Shows the groups from the group management service in a single-band grid where rows can be added
 * and filtered but not deleted, and where ticking the group-settings checkbox commits the row at
 * once. The service is resolved when the control is constructed. The designer wires the layout and
 * cell-change handlers. Initialize binds the data later, and
 * ConfiguratieModuleBase.AfterControlsAdded calls it after the control has been added to a module.
 */
using TalviNix.DependencyConfiguration;
using Ixtavo.Configuratiebeheer.Properties;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Ixtavo.Configuratiebeheer.UI.Controls;

public partial class GroupManagementControl : UserControlWithInitialization
{
    private readonly IGroupManagementService _groupManagementService = IoC.Resolve<IGroupManagementService>();

    public GroupManagementControl()
    {
        InitializeComponent();
    }

    public override void Initialize()
    {
        m_groupGrid.DataSource = _groupManagementService.Groups;
        // When a dropdown list closes, UpdateData commits the grid's pending edits to the bound
        // data, so the choice does not wait until the cell loses focus.
        m_groupGrid.AfterCellListCloseUp += (sender, e) => (sender as UltraGrid)?.UpdateData();
    }

    /// <summary>
    /// Runs when the grid builds its layout for the bound data. Bands[0] is the only band, because
    /// the view style is single-band.
    /// </summary>
    private void OnInitializeGroupGridLayout(object sender, InitializeLayoutEventArgs e)
    {
        var groupGridLayout = e.Layout;

        var groupGridOverride = e.Layout.Override;

        var groupGridBand = e.Layout.Bands[0];

        groupGridLayout.ViewStyle = ViewStyle.SingleBand;

        groupGridLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

        groupGridLayout.ViewStyleBand = ViewStyleBand.Vertical;

        groupGridOverride.AllowColMoving = AllowColMoving.NotAllowed;

        groupGridOverride.AllowColSizing = AllowColSizing.Free;

        groupGridOverride.CellClickAction = CellClickAction.RowSelect;

        groupGridOverride.RowSizing = RowSizing.AutoFixed;

        groupGridOverride.AllowAddNew = AllowAddNew.Yes;

        groupGridOverride.AllowColSwapping = AllowColSwapping.NotAllowed;

        groupGridOverride.AllowDelete = DefaultableBoolean.False;

        groupGridOverride.AllowGroupBy = DefaultableBoolean.False;

        groupGridOverride.AllowGroupMoving = AllowGroupMoving.NotAllowed;

        groupGridOverride.AllowGroupSwapping = AllowGroupSwapping.NotAllowed;

        groupGridOverride.AllowMultiCellOperations = AllowMultiCellOperation.None;

        // The filter row is case-sensitive and match-start, and new filter conditions default to
        // the Contains operator.
        groupGridOverride.AllowRowFiltering = DefaultableBoolean.True;

        groupGridOverride.FilterUIType = FilterUIType.FilterRow;

        groupGridOverride.FilterRowSpacingAfter = 5;

        groupGridOverride.FilterComparisonType = FilterComparisonType.CaseSensitive;

        groupGridOverride.FilterComparisonStyle = FilterComparisonStyle.MatchStart;

        groupGridOverride.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

        groupGridOverride.FilterClearButtonLocation = FilterClearButtonLocation.RowAndFooter;

        groupGridOverride.AllowRowSummaries = AllowRowSummaries.True;

        groupGridOverride.BorderStyleCell = UIElementBorderStyle.None;

        groupGridOverride.BorderStyleRow = UIElementBorderStyle.Solid;

        groupGridOverride.RowAppearance.BackColor = System.Drawing.SystemColors.Window;

        groupGridOverride.RowAppearance.BorderColor = System.Drawing.Color.Silver;

        // Captions come from resources and the numbers are column widths. The three hidden columns
        // stay in the bound data but are not shown.
        groupGridBand.InitTextColumn(ColumnGroupName, Properties.Resources.MijnIxtavoGroep, 100);

        groupGridBand.InitIntegerColumn(ColumnUserCount, Properties.Resources.AantalGebruikers, 50);

        groupGridBand.InitCheckBoxColumn(ColumnHasGroupSettings, Properties.Resources.Configuratiegroep, 40);

        groupGridBand.HideColumn(ColumnGroupId);

        groupGridBand.HideColumn(ColumnIsChanged);

        groupGridBand.HideColumn(ColumnHasConfigurationFile);

        // Fixes the display order as name, settings checkbox and then user count, whatever order
        // the columns were set up in.
        groupGridBand.Columns[ColumnGroupName].Header.VisiblePosition = 0;

        groupGridBand.Columns[ColumnHasGroupSettings].Header.VisiblePosition = 1;

        groupGridBand.Columns[ColumnUserCount].Header.VisiblePosition = 2;

        groupGridBand.GroupHeadersVisible = false;

        groupGridBand.HeaderVisible = false;

        groupGridBand.ColHeadersVisible = true;

        groupGridBand.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
    }

    private void OnGroupGridCellChange(object sender, CellEventArgs e)
    {
        // Only the checkbox column is committed straight away; edits to other cells follow the
        // grid's normal update.
        if (e.Cell.Column.Key != ColumnHasGroupSettings)
        {
            return;
        }

        // Writes the whole row back to the data source, so the toggled setting reaches the group
        // without the user leaving the row.
        e.Cell.Row.Update();
    }

    /// <summary>
    /// These keys are the property names of the bound group items, and the grid looks up its
    /// columns by them.
    /// </summary>
    private const string ColumnGroupName = "Name";

    private const string ColumnGroupId = "Id";

    private const string ColumnHasConfigurationFile = "HasConfigurationFile";

    private const string ColumnHasGroupSettings = "HasGroupSettings";

    private const string ColumnUserCount = "UserCount";

    private const string ColumnIsChanged = "IsChanged";
}
