/*
 * Shows the service's user-group list in a filterable single-band grid, where each row's group is
 * chosen from its own drop-down. InitializeRow builds that row's choices from the customer name
 * and the groups returned for its user. Picking an entry writes the selected value into the active
 * row's UserGroup as its GroupId. UpdateDataSource rebinds the grid to Users. Nothing here calls
 * SaveChanges.
 */
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.DependencyConfiguration;
using Ixtavo.Configuratiebeheer.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Linq;

namespace Ixtavo.Configuratiebeheer.UI.Controls;

public partial class UserGroupManagementControl : UserControlWithInitialization
{
  #region Columns
  /// <summary>
  /// Column keys are the UserGroup property names, so they match the grid's bound columns and
  /// follow any property rename.
  /// </summary>
  private const string ColumnUserName = nameof(UserGroup.UserName);
  private const string ColumnUserId = nameof(UserGroup.UserId);
  private const string ColumnGroupId = nameof(UserGroup.GroupId);
  private const string ColumnGroupDisplayId = nameof(UserGroup.GroupDisplayId);
  private const string ColumnGroupCount = nameof(UserGroup.GroupCount);
  #endregion

  /// <summary>
  /// Both services are resolved from the IoC container as the control is constructed, so they must
  /// be registered before it is created.
  /// </summary>
  private readonly IBrinkSwbBeheer _brinkSwbBeheer = IoC.Resolve<IBrinkSwbBeheer>();
  private readonly IGroupManagementService _groupManagementService = IoC.Resolve<IGroupManagementService>();

  public UserGroupManagementControl()
  {
    InitializeComponent();
  }

  public override void Initialize()
  {
    // Committing the cell when its drop-down closes pushes the choice into the bound object
    // without waiting for the user to leave the cell.
    m_userGrid.AfterCellListCloseUp += delegate(object sender, CellEventArgs _) { (sender as UltraGrid)?.UpdateData(); };
  }

  private void m_userGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
  {
    UltraGridLayout gridLayout = e.Layout;
    UltraGridOverride gridLayoutOverride = e.Layout.Override;
    UltraGridBand band = e.Layout.Bands[0];

    gridLayout.ViewStyle = ViewStyle.SingleBand;
    gridLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
    gridLayout.ViewStyleBand = ViewStyleBand.Vertical;

    gridLayoutOverride.AllowColMoving = AllowColMoving.NotAllowed;
    gridLayoutOverride.AllowColSizing = AllowColSizing.Synchronized;
    gridLayoutOverride.CellClickAction = CellClickAction.RowSelect;
    gridLayoutOverride.RowSizing = RowSizing.AutoFixed;
    gridLayoutOverride.AllowAddNew = AllowAddNew.No;
    gridLayoutOverride.AllowColSwapping = AllowColSwapping.NotAllowed;
    gridLayoutOverride.AllowDelete = DefaultableBoolean.False;
    gridLayoutOverride.AllowGroupBy = DefaultableBoolean.False;
    gridLayoutOverride.AllowGroupMoving = AllowGroupMoving.NotAllowed;
    gridLayoutOverride.AllowGroupSwapping = AllowGroupSwapping.NotAllowed;
    gridLayoutOverride.AllowMultiCellOperations = AllowMultiCellOperation.None;
    gridLayoutOverride.AllowRowFiltering = DefaultableBoolean.True;
    gridLayoutOverride.FilterUIType = FilterUIType.FilterRow;
    gridLayoutOverride.FilterRowSpacingAfter = 5;
    // Filtering is a case-sensitive substring match, so typing "an" finds "Jan" but not "AN".
    gridLayoutOverride.FilterComparisonType = FilterComparisonType.CaseSensitive;
    gridLayoutOverride.FilterComparisonStyle = FilterComparisonStyle.Contains;
    gridLayoutOverride.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
    gridLayoutOverride.AllowRowSummaries = AllowRowSummaries.False;
    gridLayoutOverride.BorderStyleCell = UIElementBorderStyle.None;
    gridLayoutOverride.BorderStyleRow = UIElementBorderStyle.Solid;
    gridLayoutOverride.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
    gridLayoutOverride.RowAppearance.BorderColor = System.Drawing.Color.Silver;
    gridLayoutOverride.HeaderClickAction = HeaderClickAction.SortSingle;
    band.InitTextColumn(ColumnUserName, Ixtavo.Configuratiebeheer.Properties.Resources.User, 100);
    band.InitIntegerColumn(ColumnGroupCount, Ixtavo.Configuratiebeheer.Properties.Resources.GroupCount, 70);
    band.InitDropDownColumn(ColumnGroupDisplayId, Ixtavo.Configuratiebeheer.Properties.Resources.Group, 100);
    // The id columns stay bound but hidden; only the name, count and group display columns are
    // shown, in that order.
    band.HideColumn(ColumnGroupId);
    band.HideColumn(ColumnUserId);

    band.Columns[ColumnUserName].Header.VisiblePosition = 0;
    band.Columns[ColumnGroupCount].Header.VisiblePosition = 1;
    band.Columns[ColumnGroupDisplayId].Header.VisiblePosition = 2;
    // The grid starts sorted with the users who have the most groups at the top.
    band.Columns[ColumnGroupCount].InitialSortDirection = SortDirection.Descending;
    band.GroupHeadersVisible = false;
    band.HeaderVisible = false;
    band.ColHeadersVisible = true;
    band.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
  }

  private void m_UserGrid_InitializeRow(object sender, InitializeRowEventArgs e)
  {
    // Rows without a UserGroup behind them, which are not data rows, get no drop-down.
    if(!e.Row.IsDataRow)
    {
      return;
    }

    // Each row gets its own value list because the groups offered depend on that row's user.
    ValueList valueList = new ValueList();
    UltraGridCell cell = e.Row.Cells[ColumnGroupDisplayId];
    cell.EditorResolved.SelectionChanged += EditorOnSelectionChanged;
    cell.ValueList = valueList;

    UserGroup ug = (UserGroup)e.Row.ListObject;
    var caGroepen = _groupManagementService.GetGroupsForUser(ug);
    valueList.ValueListItems.Clear();
    // The customer name comes first. Each group follows with its Id as value and a dash-prefixed
    // name as text, e.g. "Sales" shows as "- Sales".
    valueList.ValueListItems.Add(_brinkSwbBeheer.KlantNaam);
    caGroepen.ToList().ForEach(g => valueList.ValueListItems.Add(g.Id, "- " + g.Name));
  }

  private void EditorOnSelectionChanged(object sender, EventArgs e)
  {
    EditorWithCombo editor = sender as EditorWithCombo;
    // The row is taken from the grid's active row rather than from the editor. If no row is
    // active, the selection is ignored.
    UltraGridRow row = m_userGrid.Rows.FirstOrDefault(r => r.IsActiveRow);
    if (row == null)
    {
      return;
    }

    UserGroup ug = (UserGroup)row.ListObject;
    // A missing editor or a non-string value sets GroupId to null.
    ug.GroupId = editor?.Value as string;
  }

  internal void UpdateDataSource()
  {
    // Clearing the source first makes the grid rebind and rebuild its rows even when Users returns
    // the same list instance.
    m_userGrid.DataSource = null;
    m_userGrid.DataSource = _groupManagementService.Users;
  }
}
