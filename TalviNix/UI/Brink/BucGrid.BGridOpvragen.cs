/*
 * Exposes a FarPoint Spread grid to the program: query methods read selection bounds, cell text,
 * values and cell-type settings, and handlers for the spread's events turn them into overridable
 * DoBGrid_ hooks and optional delegates. Most cell-type getters forward to m_Verdeler, while
 * selection and value reads go to m_SheetView. While deferred drawing is active
 * (m_UitgesteldTekenen not null), BGetText, Paint and TopChange call TekenRijen for rows that may
 * not be drawn yet, and Paint clears the field once AllesTekenen reports true. ZetEditCellType
 * saves a cell's original type in m_OrgCellType, and ZetEditDefault restores it, so the two must
 * run in that order for the same cell. SelectionChanging may switch the selection unit to Row or
 * Column, and LeaveCell switches it back to Cell.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using TalviNix.BL;
using TalviNix.UI.Extensions;
using Keys = System.Windows.Forms.Keys;
using ColumnWidthChangedEventArgs = FarPoint.Win.Spread.ColumnWidthChangedEventArgs;

namespace TalviNix.UI.Brink;

public partial class BucGrid : BUserControl
{
    /// <summary>
    /// Gives the left column of selection number index. With no selection at all it gives -1,
    /// unless the active cell is in the last column; then it gives that column. Example: with 5
    /// columns, no selection and active column 4 the result is 4; with active column 2 it is -1.
    /// </summary>
    public int BGetSelBlockCol(int index)
    {
        var blockCol = -1;
        var blockRow = -1;
        int activeCol = BGetActiveColumnIndex();

        if (m_SheetView.SelectionCount != 0)
        {
            blockCol = m_SheetView.GetSelection(index).Column;
            blockRow = m_SheetView.GetSelection(index).Row;
        }

        // Both values -1 can also come from a whole-sheet range. The SelectionCount test keeps
        // such a range from falling back to the active cell.
        if (blockCol == -1 && blockRow == -1 && activeCol == BGetColumnCount() - 1 && m_SheetView.SelectionCount == 0)
            blockCol = activeCol;

        return blockCol;
    }

    /// <summary>
    /// Gives the right column of the range as Column + ColumnCount - 1. For example, Column 2 with
    /// ColumnCount 3 gives 4. With no selection it gives -1.
    /// </summary>
    public int BGetSelBlockCol2(int index)
    {
        if (m_SheetView.SelectionCount == 0)
        {
            return -1;
        }

        return m_SheetView.GetSelection(index).Column + m_SheetView.GetSelection(index).ColumnCount - 1;
    }

    /// <summary>
    /// Mirrors BGetSelBlockCol for the top row. The fallback to the active row is still decided by
    /// the active column being the last column, not by the row.
    /// </summary>
    public int BGetSelBlockRow(int index)
    {
        var blockCol = -1;
        var blockRow = -1;
        int activeCol = BGetActiveColumnIndex();
        int activeRow = BGetActiveRowIndex();

        if (m_SheetView.SelectionCount != 0)
        {
            blockCol = m_SheetView.GetSelection(index).Column;
            blockRow = m_SheetView.GetSelection(index).Row;
        }

        if (blockCol == -1 && blockRow == -1 && activeCol == BGetColumnCount() - 1 && m_SheetView.SelectionCount == 0)
        {
            blockRow = activeRow;
        }

        return blockRow;
    }

    /// <summary>
    /// Gives the bottom row of the range as Row + RowCount - 1. For example, Row 10 with RowCount 5
    /// gives 14. With no selection it gives -1.
    /// </summary>
    public int BGetSelBlockRow2(int index)
    {
        if (m_SheetView.SelectionCount == 0)
        {
            return -1;
        }

        return m_SheetView.GetSelection(index).Row + m_SheetView.GetSelection(index).RowCount - 1;
    }

    /// <summary>
    /// Fills the four refs with the bounds of one selection, all inclusive. If index is out of
    /// range or the range is null, the refs keep whatever the caller put in them. Example: a range
    /// at Column 1, ColumnCount 2, Row 3, RowCount 4 gives kol 1, rij 3, kol2 2, rij2 6.
    /// </summary>
    public void BGetSelection(int index, ref int kol, ref int rij, ref int kol2, ref int rij2)
    {
        int m_iNumSelect = m_SheetView.SelectionCount;

        int iRij = m_SheetView.RowCount - 1;
        int iKol = m_SheetView.ColumnCount - 1;

        // Treats the grid as fully selected when both the first and the last cell are selected and
        // the counted row selection is -1 or covers every row. In that case kol is set to -1,
        // while the other refs get the full bounds.
        if (m_SheetView.IsSelected(0, 0) && m_SheetView.IsSelected(iRij, iKol) &&
            (BGetSelectedRows() == -1 || BGetSelectedRows() == m_SheetView.RowCount))
        {
            kol = -1;
            rij = 0;
            kol2 = m_SheetView.ColumnCount - 1;
            rij2 = m_SheetView.RowCount - 1;
            return;
        }

        if (index >= 0 && index < m_iNumSelect)
        {
            CellRange cr = m_SheetView.GetSelections()[index];
            if (cr != null)
            {
                kol = cr.Column;
                rij = cr.Row;
                kol2 = cr.Column + cr.ColumnCount - 1;
                rij2 = cr.Row + cr.RowCount - 1;
            }
        }
    }

    /// <summary>
    /// Wraps each FarPoint range in a BCellRange. The wrapping is lazy, so the selections are read
    /// only when enumeration starts.
    /// </summary>
    public System.Collections.IEnumerable BGetSelections()
    {
        foreach (var selectie in m_SheetView.GetSelections())
        {
            yield return new BCellRange(selectie);
        }
    }

    /// <summary>
    /// Counts only rows inside whole-row ranges (Column -1); cell and column ranges add nothing.
    /// With no selection the result is 0. Example: row ranges of 3 and 2 rows give 5.
    /// </summary>
    public int BGetSelectedRows()
    {
        int aantRijen = 0;

        var selecties = m_SheetView.GetSelections();

        if (selecties != null)
        {
            foreach (CellRange cr in selecties)
            {
                if (cr.Column == -1)
                {
                    // A range whose four values are all -1 stands for the whole sheet. It replaces
                    // the running total with the row count instead of adding to it, so row ranges
                    // counted after it are added on top.
                    if (cr.Column == -1 && cr.Row == -1 && cr.ColumnCount == -1 && cr.RowCount == -1)
                    {
                        aantRijen = BGetRowCount();
                    }
                    else
                    {
                        aantRijen += cr.RowCount;
                    }
                }
            }
        }

        return aantRijen;
    }

    /// <summary>
    /// A ColumnCount of -1 means whole rows are selected, so the span becomes every column.
    /// Otherwise it is Column through Column + ColumnCount - 1. If the selection is null, the refs
    /// are left unchanged.
    /// </summary>
    public void BGetSelectedColumns(int index, ref int kIndex_1, ref int kIndex_2)
    {
        var selection = m_SheetView.GetSelection(index);
        if (selection != null)
        {
            if (selection.ColumnCount == -1)
            {
                kIndex_1 = 0;
                kIndex_2 = m_SheetView.ColumnCount - 1;
            }
            else
            {
                kIndex_1 = selection.Column;
                kIndex_2 = kIndex_1 + selection.ColumnCount - 1;
            }
        }
    }

    public int BGetSelectionCount()
    {
        return m_SheetView.SelectionCount;
    }

    public System.Drawing.Color BGetSelForeColor()
    {
        return m_Verdeler.BGetSelForeColor();
    }

    public string BGetText(int kol, int rij)
    {
        // While deferred drawing is active, a row whose tag is not a BRowTag marked drawn is drawn
        // first, together with the 70 rows after it. The text is therefore read from a drawn row.
        if (m_UitgesteldTekenen != null && (m_SheetView.Rows[rij].Tag is not BRowTag gt || !gt._Getekend))
        {
            TekenRijen(rij, rij + 70, false);
        }

        return m_Verdeler.BGetText(kol, rij);
    }

    /// <summary>
    /// Public methods here take the column first, but the FarPoint calls take the row first, so the
    /// arguments are swapped when passed on.
    /// </summary>
    public string BGetSheetViewText(int kol, int rij)
    {
        return m_SheetView.GetText(rij, kol);
    }

    public ETextTipConstants BGetTextTip()
    {
        // The policy value is cast straight across, so ETextTipConstants must keep the same
        // numbering as the FarPoint text-tip policy.
        return (ETextTipConstants)m_FPSpread.TextTipPolicy;
    }

    /// <summary>
    /// This getter and the ones below pass (kol, rij) unchanged to m_Verdeler, which decides how
    /// each cell-type setting is read.
    /// </summary>
    public System.Drawing.StringTrimming BGetTypeEllipses(int kol, int rij)
    {
        return m_Verdeler.BGetTypeEllipses(kol, rij);
    }

    public int BGetTypeComboBoxCurSel(int kol, int rij)
    {
        return m_Verdeler.BGetTypeComboBoxCurSel(kol, rij);
    }

    public string BGetTypeComboBoxSelectie(int kol, int rij)
    {
        return m_Verdeler.BGetTypeComboBoxSelectie(kol, rij);
    }

    public string BGetTypeComboBoxString(int kol, int rij)
    {
        return m_Verdeler.BGetTypeComboBoxString(kol, rij);
    }

    public string BGetTypeCurrencyDecimal(int kol, int rij)
    {
        return m_Verdeler.BGetTypeCurrencyDecimal(kol, rij);
    }

    public int BGetTypeCurrencyDecPlaces(int kol, int rij)
    {
        return m_Verdeler.BGetTypeCurrencyDecPlaces(kol, rij);
    }

    public int BGetTypeCurrencyNegStyle(int kol, int rij)
    {
        return m_Verdeler.BGetTypeCurrencyNegStyle(kol, rij);
    }

    public int BGetTypeCurrencyPosStyle(int kol, int rij)
    {
        return m_Verdeler.BGetTypeCurrencyPosStyle(kol, rij);
    }

    public int BGetTypeCurrencyLeadingZero(int kol, int rij)
    {
        return m_Verdeler.BGetTypeCurrencyLeadingZero(kol, rij);
    }

    public bool BGetTypeCurrencyShowSep(int kol, int rij)
    {
        return m_Verdeler.BGetTypeCurrencyShowSeparator(kol, rij);
    }

    public string BGetTypeCurrencySeparator(int kol, int rij)
    {
        return m_Verdeler.BGetTypeCurrencySeparator(kol, rij);
    }

    public bool BGetTypeCurrencyShowSymbol(int kol, int rij)
    {
        return m_Verdeler.BGetTypeCurrencyShowSymbol(kol, rij);
    }

    public string BGetTypeCurrencySymbol(int kol, int rij)
    {
        // The pair (-1, -1) asks for the symbol stored on the grid itself instead of a cell's
        // currency type.
        if (kol == -1 && rij == -1)
        {
            return m_CurrencySymbol;
        }

        return m_Verdeler.BGetTypeCurrencySymbol(kol, rij);
    }

    public int BGetTypeDateFormat(int kol, int rij)
    {
        return m_Verdeler.BGetTypeDateFormat(kol, rij);
    }

    public string BGetTypeDateUserDefined(int kol, int rij)
    {
        return m_Verdeler.BGetTypeDateUserDefined(kol, rij);
    }

    public string BGetTypeDateSeparator(int kol, int rij)
    {
        return m_Verdeler.BGetTypeDateSeparator(kol, rij);
    }

    public int BGetTypeEditCharCase(int kol, int rij)
    {
        return m_Verdeler.BGetTypeEditCharCase(kol, rij);
    }

    public bool BGetTypeEditMultiLine(int kol, int rij)
    {
        return m_Verdeler.BGetTypeEditMultiLine(kol, rij);
    }

    public int BGetTypeHAlign(int kol, int rij)
    {
        return m_Verdeler.BGetTypeHAlign(kol, rij);
    }

    public int BGetTypeMaxEditLen(int kol, int rij)
    {
        return m_Verdeler.BGetTypeMaxEditLen(kol, rij);
    }

    public bool BGetTypeNegRed(int kol, int rij)
    {
        return m_Verdeler.BGetTypeNegRed(kol, rij);
    }

    public string BGetTypeNumberDecimal(int kol, int rij)
    {
        return m_Verdeler.BGetTypeNumberDecimal(kol, rij);
    }

    public int BGetTypeNumberDecPlaces(int kol, int rij)
    {
        return m_Verdeler.BGetTypeNumberDecPlaces(kol, rij);
    }

    public int BGetTypeNumberNegStyle(int kol, int rij)
    {
        return m_Verdeler.BGetTypeNumberNegStyle(kol, rij);
    }

    public int BGetTypeNumberLeadingZero(int kol, int rij)
    {
        return m_Verdeler.BGetTypeNumberLeadingZero(kol, rij);
    }

    public string BGetTypeNumberSeparator(int kol, int rij)
    {
        return m_Verdeler.BGetTypeNumberSeparator(kol, rij);
    }

    public bool BGetTypeNumberShowSep(int kol, int rij)
    {
        return m_Verdeler.BGetTypeNumberShowSeparator(kol, rij);
    }

    public string BGetTypePercentDecimal(int kol, int rij)
    {
        return m_Verdeler.BGetTypePercentDecimal(kol, rij);
    }

    public int BGetTypePercentDecPlaces(int kol, int rij)
    {
        return m_Verdeler.BGetTypePercentDecPlaces(kol, rij);
    }

    public int BGetTypePercentNegStyle(int kol, int rij)
    {
        return m_Verdeler.BGetTypePercentNegStyle(kol, rij);
    }

    public int BGetTypePercentLeadingZero(int kol, int rij)
    {
        return m_Verdeler.BGetTypePercentLeadingZero(kol, rij);
    }

    public string BGetTypePicMask(int kol, int rij)
    {
        return m_Verdeler.BGetTypePicMask(kol, rij);
    }

    public bool BGetTypeSpin(int kol, int rij)
    {
        return m_Verdeler.BGetTypeSpin(kol, rij);
    }

    public int BGetTypeTextOrient(int kol, int rij)
    {
        return m_Verdeler.BGetTypeTextOrient(kol, rij);
    }

    public bool BGetTypeTextWordWrap(int kol, int rij)
    {
        return m_Verdeler.BGetTypeTextWordWrap(kol, rij);
    }

    public int BGetTypeVAlign(int kol, int rij)
    {
        return m_Verdeler.BGetTypeVAlign(kol, rij);
    }

    /// <summary>
    /// Returns the raw cell value, which may be null or any type; BGetDouble builds on it.
    /// </summary>
    public object BGetValue(int kol, int rij)
    {
        return m_SheetView.Cells.Get(rij, kol).Value;
    }

    /// <summary>
    /// Only double and decimal values count as numbers. Anything else, including null, strings and
    /// ints, gives 0 with geenWaarde set to true. Example: 12.5m gives 12.5 and false, while the
    /// int 3 gives 0 and true.
    /// </summary>
    public double BGetDouble(int kol, int rij, out bool geenWaarde)
    {
        geenWaarde = false;

        object val = BGetValue(kol, rij);
        double res = 0;

        if (val is double d)
        {
            res = d;
        }
        else if (val is decimal m)
        {
            res = (double)m;
        }
        else
        {
            geenWaarde = true;
        }

        return res;
    }

    /// <summary>
    /// The four viewport methods pass the viewport index straight to the spread and return its
    /// first or last visible column or row.
    /// </summary>
    public int BGetViewportLeftColumn(int columnViewportIndex)
    {
        return m_FPSpread.GetViewportLeftColumn(columnViewportIndex);
    }

    public int BGetViewportRightColumn(int columnViewportIndex)
    {
        return m_FPSpread.GetViewportRightColumn(columnViewportIndex);
    }

    public int BGetViewportTopRow(int rowViewportIndex)
    {
        return m_FPSpread.GetViewportTopRow(rowViewportIndex);
    }

    public int BGetViewportBottomRow(int rowViewportIndex)
    {
        return m_FPSpread.GetViewportBottomRow(rowViewportIndex);
    }

    public System.Drawing.Rectangle BGetColumnHeaderRectangle(int viewportIndex)
    {
        return m_FPSpread.GetColumnHeaderRectangle(viewportIndex);
    }

    public System.Drawing.Rectangle BGetRowHeaderRectangle(int viewportIndex)
    {
        return m_FPSpread.GetRowHeaderRectangle(viewportIndex);
    }

    /// <summary>
    /// Picks the selection unit before the selection changes. It starts from Cell and changes only
    /// when the range is not a single cell on the current row. Row wins when the range spans
    /// several rows, when it is one other row, or when Control alone is held; Ctrl+Shift fails the
    /// equality test. Column wins for a whole-column range (Row -1) over more than one column.
    /// Example: Row 4 with RowCount 3 gives Row, and Row -1, Column 2, ColumnCount 3 gives Column.
    /// </summary>
    private void m_FPSpread_SelectionChanging(object sender, SelectionChangingEventArgs e)
    {
        ISheetSelectionModel m = m_SheetView.Models.Selection;
        SelectionUnit unit = m.SelectionUnit;
        var newUnit = SelectionUnit.Cell;

        if (e.Range != null)
        {
            if (e.Range.RowCount != 1 || e.Range.ColumnCount != 1 || e.CurrentRow != e.Range.Row)
            {
                if ((e.Range.RowCount > 1) || (e.Range.RowCount == 1 && e.Range.Row != e.CurrentRow) || ModifierKeys == Keys.Control)
                {
                    // rij selecties
                    newUnit = SelectionUnit.Row;
                }
                else if (e.Range.Row == -1 && e.Range.ColumnCount > 1)
                {
                    newUnit = SelectionUnit.Column;
                }
            }
        }

        // The model is written only when the unit really differs.
        if (unit != newUnit)
        {
            m.SelectionUnit = newUnit;
        }
    }

    private void m_FPSpread_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Encodes the range type: 1 when Row is negative (whole columns), 2 when Column is
        // negative (whole rows), 3 for both. This matches the header bits set in CellClick.
        m_RowColSelect = (e.Range.Row < 0 ? 1 : 0) + (e.Range.Column < 0 ? 2 : 0);

        // Outside Normal operation mode, a change that lands on a real row reports that row, with
        // column -1, to the active-row delegate.
        if (m_SheetView.OperationMode != OperationMode.Normal && e.Range.Row >= 0)
        {
            if (_ActieveRijDlgte != null)
            {
                _ActieveRijDlgte.Invoke(-1, e.Range.Row);
            }
        }

        StatusBarToonSelectieRijen(sender);
    }

    private void m_FPSpread_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
    {
        DoBGrid_DragDrop(e);
    }

    private void m_FPSpread_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
    {
        DoBGrid_DragOver(e);
    }

    private void m_FPSpread_Click(object sender, System.EventArgs e)
    {
    }

    private void m_FPSpread_DoubleClick(object sender, System.EventArgs e)
    {
    }

    private void m_FPSpread_EditModeOff(object sender, System.EventArgs e)
    {
        // The local code 4 goes to the status-bar delegate with empty text. Nothing is sent when
        // no delegate is attached.
        int cSetStatusBarBereiden = 4;

        //laat de statusbalk als uitgebreide help werken bij FP-celvelden.
        if (_BStatusBarMeldingDlgte != null)
        {
            _BStatusBarMeldingDlgte.Invoke(this, cSetStatusBarBereiden, string.Empty);
        }
    }

    /// <summary>
    /// Places the caret or selection when editing starts. For number, percent and currency cells,
    /// the text is only selected in full when edit mode is permanent. For other cells, replace mode
    /// selects all only when edit mode is permanent, and otherwise the caret goes home or to the
    /// end, depending on the static flag. With zero rows no cell type is looked up, so the cell
    /// counts as non-numeric.
    /// </summary>
    private void m_FPSpread_EditModeOn(object sender, System.EventArgs e)
    {
        var generalEditor = m_FPSpread.EditingControl as GeneralEditor;

        if (generalEditor != null)
        {
            ICellType ct = null;

            if (BGetRowCount() > 0)
            {
                ct = BGetCellType(BGetActiveRowIndex(), BGetActiveColumnIndex());
            }

            var verdereVerwerkingVereist = true;

            if (ct is NumberCellType || ct is PercentCellType || ct is CurrencyCellType)
            {
                // niet selecteren in getallen omdat bij een gewone klik met maus de op positie waar geklikt is, gecursert wordt.
                verdereVerwerkingVereist = false;
            }

            if (verdereVerwerkingVereist)
            {
                if (m_FPSpread.EditModeReplace)
                {
                    if (m_FPSpread.EditModePermanent)
                    {
                        generalEditor.SelectAll();
                    }
                }
                else
                {
                    generalEditor.SelectionLength = 0;

                    if (BucGridEgsVerdeler._sProgFntVeldEnterHome)
                    {
                        //zet cursor Home; links van '  12.000,78'
                        generalEditor.EditModeCursorPosition = EditModeCursorPosition.FirstCell;
                    }
                    else
                    {
                        //zet cursor End; rechts  van '  12.000,78'
                        generalEditor.EditModeCursorPosition = EditModeCursorPosition.LastCell;
                        if (generalEditor.Text != null)
                        {
                            // Both branches give Text.Length. Example: the text "abc" puts the
                            // caret at 3, after the last character.
                            var lengte = generalEditor.Text.Length != 0 ? generalEditor.Text.Length : 0;
                            generalEditor.SelectionStart = lengte;
                        }
                    }
                }
            }
            else
            {
                if (m_FPSpread.EditModePermanent)
                {
                    generalEditor.SelectAll();
                }
            }
        }
    }

    /// <summary>
    /// Does nothing unless the grid is in edit mode and the editing control is a GeneralEditor.
    /// </summary>
    public void SelectAllEditedText()
    {
        if (!BGetEditMode())
        {
            return;
        }

        if (!(m_FPSpread.EditingControl is GeneralEditor generalEditor))
        {
            return;
        }

        generalEditor.SelectAll();
    }

    /// <summary>
    /// For Double columns within the layout's column count, and only when rows exist, this swaps
    /// the cell to a copy of its BEdit cell type for editing. The cell-level type is tried first
    /// and saved with section Cel. Failing that, the column-level type is used, and only the
    /// section Kol is recorded. ZetEditDefault later reads that record to undo the change.
    /// </summary>
    protected virtual void ZetEditCellType(int column, int row)
    {
        if (column < 0 || column >= m_Opmaak.AantalKolommen())
        {
            return;
        }

        if (m_Opmaak.GeefKolom(column)._Datatype._Datatype != Interfaces.EDatatype.Double)
        {
            return;
        }

        ICellType brinkCellType = null;
        if (BGetRowCount() > 0)
        {
            ICellType orgCellType = m_Verdeler.BGetCellType(row, column, false);
            if (orgCellType != null)
            {
                m_OrgCellType._CellTypeSectie = BucFPGridEgsVerdeler.ESectie.Cel;
                m_OrgCellType._CellOrgCellType = orgCellType;
            }
            else
            {
                orgCellType = m_Verdeler.BGetCellType(row, column, true);
                m_OrgCellType._CellTypeSectie = BucFPGridEgsVerdeler.ESectie.Kol;
            }

            // Currency is the default: any type other than number or percent, and null, reaches
            // the currency branch. That branch acts only on a BEditCurrencyCellType.
            int getCellType = (int)BL.Brink.ECellType.Currency;
            if (orgCellType != null)
            {
                if (orgCellType is NumberCellType)
                {
                    getCellType = (int)BL.Brink.ECellType.Number;
                }
                else if (orgCellType is PercentCellType)
                {
                    getCellType = (int)BL.Brink.ECellType.Percent;
                }
            }

            switch (getCellType)
            {
                case (int)BL.Brink.ECellType.Currency:
                {
                    if (orgCellType is BEditCurrencyCellType cc )
                    {
                        brinkCellType = new BEditCurrencyCellType(cc);
                    }

                    break;
                }
                case (int)BL.Brink.ECellType.Number:
                {
                    if (orgCellType is BEditNumberCellType nc )
                    {
                        brinkCellType = new BEditNumberCellType(nc);
                    }

                    break;
                }
                case (int)BL.Brink.ECellType.Percent:
                {
                    if (orgCellType is BEditPercentCellType pc )
                    {
                        brinkCellType = new BEditPercentCellType(pc);
                    }

                    break;
                }
            }

            // When the original is not one of the BEdit types, no copy is made and the cell keeps
            // its type, although m_OrgCellType has already been updated.
            if (brinkCellType != null)
            {
                m_SheetView.Cells[row, column].CellType = brinkCellType;
            }
        }
    }

    /// <summary>
    /// Undoes ZetEditCellType for the same cell, under the same column and Double guards. For
    /// section Cel, the saved cell type goes back on the cell. For section Kol, the cell type is
    /// cleared so the column's type applies again. Example: a column typed BEditNumberCellType ends
    /// with a null cell type after editing.
    /// </summary>
    protected virtual void ZetEditDefault(int column, int row)
    {
        if (column < 0 || column >= m_Opmaak.AantalKolommen())
        {
            return;
        }

        if (m_Opmaak.GeefKolom(column)._Datatype._Datatype != Interfaces.EDatatype.Double)
        {
            return;
        }

        if (m_OrgCellType._CellTypeSectie == BucFPGridEgsVerdeler.ESectie.Cel)
        {
            if (m_OrgCellType._CellOrgCellType != null)
            {
                m_SheetView.Cells[row, column].CellType = m_OrgCellType._CellOrgCellType;
            }
        }
        else
        {
            m_SheetView.Cells[row, column].CellType = null;
        }

        // Clearing the saved type means a second call cannot restore a stale type in the Cel case.
        m_OrgCellType._CellOrgCellType = null;
    }

    private void m_FPSpread_Enter(object sender, System.EventArgs e)
    {
        // Each time the grid gains focus, the row count, selected rows, field name and function
        // indicator are refreshed in the status bar.
        StatusBarToonAantalRijen(this);
        StatusBarToonSelectieRijen(this);
        StatusBarToonVeldnaam(this);
        StatusBarToonFunctieIndicatie(this);

        //toont actieve cel duidelijker wanneer tabbladen worden gebruikt.
        m_FPSpread.FocusRenderer = m_FocusRendererAktief;
    }

    private void m_FPSpread_Leave(object sender, System.EventArgs e)
    {
    }

    private void m_FPSpread_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        // Draws the rows of the vertical viewport being painted, plus two rows on each side.
        // Example: visible rows 20 to 45 give TekenRijen(18, 47), and a top row of 0 passes -2 as
        // the start.
        if (m_UitgesteldTekenen != null)
        {
            int viewPortIndex = m_Verdeler.GeefViewPortNummerVert(e.ClipRectangle.Y);
            int from = m_FPSpread.GetViewportTopRow(viewPortIndex);
            int to = m_FPSpread.GetViewportBottomRow(viewPortIndex);
            TekenRijen(from - 2, to + 2, false);
            // Once AllesTekenen reports true, TekenRijen(0, -1) runs and the field is cleared.
            // From then on, BGetText, Paint and TopChange skip their deferred-drawing steps.
            if (m_UitgesteldTekenen.AllesTekenen(_SchermgrootteUitgesteldTekenen))
            {
                TekenRijen(0, -1, false);
                m_UitgesteldTekenen = null;
            }
        }
    }

    protected override void OnLoad(System.EventArgs e)
    {
        // In the designer, neither styles nor base.OnLoad run. Otherwise the layout styles are
        // built before base.OnLoad is called.
        if (this.IsInDesignMode())
        {
            return;
        }

        MaakOpmaakStyles(m_Opmaak, true);
        base.OnLoad(e);
    }

    private void m_FPSpread_ButtonClicked(object sender, EditorNotifyEventArgs e)
    {
        // Reports the column and row of the clicked cell button when a delegate is attached.
        _BButtonClickedDlgte?.Invoke(e.Column, e.Row);
    }

    private void m_FPSpread_CellClick(object sender, CellClickEventArgs e)
    {
        // Sets bit 1 for a column-header click and bit 2 for a row-header click, which matches the
        // encoding in SelectionChanged.
        m_RowColSelect = (e.ColumnHeader ? 1 : 0) | (e.RowHeader ? 2 : 0);

        // A column-header click remembers the active cell in the double-click fields, then moves
        // the active cell to row 0 of the previously active column.
        if (e.ColumnHeader)
        {
            m_DoubleClickPrevRij = BGetActiveRowIndex();
            m_DoubleClickPrevKol = BGetActiveColumnIndex();
            BSetActiveCell(m_DoubleClickPrevKol, 0, false);
        }
        else if (!e.RowHeader)
        {
            if (m_SheetView.OperationMode == OperationMode.Normal)
            {
                // In Normal mode, a cell click with Shift or Ctrl selects the clicked row as a
                // whole.
                if ((ModifierKeys & Keys.Shift) != 0 || (ModifierKeys & Keys.Control) != 0)
                {
                    this.BSelectRow(e.Row);
                }
            }
        }
        else if (m_SheetView.OperationMode == OperationMode.Normal && (ModifierKeys & Keys.Control) != 0 && this.BIsRowSelected(e.Row))
        {
            this.BUnselectRow(e.Row);
            if (!this.BIsRowSelected(e.Row))
            {
                e.Cancel = true;
            }
        }

        // Column-header clicks reach the hook with row -1.
        DoBGrid_ClickEvent(sender, e.Column, e.ColumnHeader ? -1 : e.Row);
    }

    /// <summary>
    /// Header double-clicks are always cancelled and passed on with -1 for the header axis.
    /// Example: a double click on column header 3 calls DoBGrid_DblClick(sender, 3, -1). Cell
    /// double-clicks are cancelled only when the hook returns false.
    /// </summary>
    private void m_FPSpread_CellDoubleClick(object sender, CellClickEventArgs e)
    {
        int kol = e.Column;
        int rij = e.Row;

        if (e.ColumnHeader)
        {
            e.Cancel = true;
            rij = -1;
        }

        if (e.RowHeader)
        {
            e.Cancel = true;
            kol = -1;
        }

        if (!DoBGrid_DblClick(sender, kol, rij))
        {
            e.Cancel = true;
        }
    }

    private void m_FPSpread_Change(object sender, ChangeEventArgs e)
    {
        // The hook runs before _WijzigingInCel is set, so during the hook the flag still holds its
        // old value.
        DoBGrid_Change(e.Column, e.Row);
        _WijzigingInCel = true;
    }

    private void m_FPSpread_ComboCloseUp(object sender, EditorNotifyEventArgs e)
    {
        // Combo close-up passes the fixed value 1 as the hook's last argument.
        DoBGrid_ComboCloseUp(sender, e.Column, e.Row, 1);
    }

    private void m_FPSpread_ComboDropDown(object sender, EditorNotifyEventArgs e)
    {
        DoBGrid_ComboDropDown(sender, e.Column, e.Row);
    }

    private void m_FPSpread_ComboSelChange(object sender, EditorNotifyEventArgs e)
    {
        DoBGrid_ComboSelChange(sender, e.Column, e.Row);
    }

    /// <summary>
    /// Each keystroke in an editor marks both change flags, and the hook receives the editing
    /// control.
    /// </summary>
    private void m_FPSpread_EditChange(object sender, EditorNotifyEventArgs e)
    {
        m_ChangeMade = true;
        DoBGrid_EditChange(sender, e.Column, e.Row, e.EditingControl);
        _WijzigingInCel = true;
    }

    private void m_FPSpread_LeaveCell(object sender, LeaveCellEventArgs e)
    {
        // Every cell leave resets the selection unit to Cell, undoing a Row or Column unit chosen
        // in SelectionChanging. When DoBGrid_LeaveCell returns false, the move is cancelled.
        ISheetSelectionModel selModel = m_SheetView.Models.Selection;

        if (selModel.SelectionUnit != SelectionUnit.Cell)
        {
            selModel.SelectionUnit = SelectionUnit.Cell;
        }

        if (!DoBGrid_LeaveCell(sender, e.Column, e.Row, e.NewColumn, e.NewRow))
        {
            e.Cancel = true;
        }
    }

    private void m_FPSpread_TextTipFetch(object sender, TextTipFetchEventArgs e)
    {
        // ohh geweldig, in een struct kun je niet byref een property teruggeven!!!
        short shWrap = (short)(e.WrapText ? 1 : 0);
        string strTip = e.TipText;
        bool blShowTip = e.ShowTip;
        int width = e.TipWidth;

        e.ShowTip = blShowTip;
        e.TipText = strTip;
        e.TipWidth = width;
        e.WrapText = (shWrap == 1);
    }

    private void m_FPSpread_AutoSortedColumn(object sender, AutoSortedColumnEventArgs e)
    {
        DoBGrid_AfterUserSort(sender, e.Column, e.Ascending);
    }

    /// <summary>
    /// If the requested direction equals the column's current indicator, the built-in sort is
    /// cancelled and the rows are sorted the other way, and the before-sort hook is skipped.
    /// Example: an Ascending indicator with an ascending request sorts descending. Otherwise the
    /// hook gets default action 1 and the indicator as an int.
    /// </summary>
    private void m_FPSpread_AutoSortingColumn(object sender, AutoSortingColumnEventArgs e)
    {
        SortIndicator si = e.Sheet.Columns[e.Column].SortIndicator;
        if ((e.Ascending && si == SortIndicator.Ascending) || (!e.Ascending && si == SortIndicator.Descending))
        {
            e.Cancel = true;
            m_SheetView.SortRows(e.Column, !e.Ascending, true);
            return;
        }
        DoBGrid_BeforeUserSort(sender, e.Column, 1, (int)e.Sheet.Columns[e.Column].SortIndicator);
    }

    private void m_FPSpread_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        // Only the first extent in the list is read.
        ColumnWidthChangeExtents arg = (ColumnWidthChangeExtents)e.ColumnList[0];
        int kol1 = arg.FirstColumn;
        int kol2 = arg.LastColumn;

        // A negative first column stands for every column, so the span becomes 0 to the last
        // column.
        if (kol1 < 0)
        {
            kol1 = 0;
            kol2 = m_SheetView.ColumnCount - 1;
        }

        if (kol1 <= kol2)
        {
            DoBGrid_ColWidthChange(sender, kol1, kol2);
        }

        // The grid is redrawn when the first changed column is one of the indented columns. Other
        // columns in the span are not checked.
        if (m_InspringKolommen.Count > 0 && m_InspringKolommen.IndexOf(kol1) >= 0)
        {
            Tekenen();
        }
    }

    private void FPSpread_LeftChange(object sender, LeftChangeEventArgs e)
    {
        if (_LinkerKolomGewijzigdDlgte != null)
        {
            // Reports the viewport index with the new and old left columns when a delegate is
            // attached.
            _LinkerKolomGewijzigdDlgte.Invoke(this, e.ColumnViewportIndex, e.NewLeft, e.OldLeft);
        }
    }

    private void m_FPSpread_RowHeightChanged(object sender, RowHeightChangedEventArgs e)
    {
        // Only the first extent is used, and negative rows are passed on unchanged, unlike in the
        // column-width handler.
        RowHeightChangeExtents arg = (RowHeightChangeExtents)e.RowList[0];
        int rij1 = arg.FirstRow;
        int rij2 = arg.LastRow;

        DoBGrid_RowHeightChange(sender, rij1, rij2);
    }

    /// <summary>
    /// With deferred drawing active and more than one row viewport, this draws from the new top row
    /// down by the deferred screen size. Example: NewTop 100 with a size of 40 gives
    /// TekenRijen(100, 140). With a single viewport nothing is drawn here, and the Paint handler
    /// draws the visible rows.
    /// </summary>
    private void m_FPSpread_TopChange(object sender, TopChangeEventArgs e)
    {
        if (m_UitgesteldTekenen != null)
        {
            if (m_FPSpread.GetRowViewportCount() > 1)
            {
                TekenRijen(e.NewTop, e.NewTop + m_SchermgrootteUitgesteldTekenen, false);
            }
        }
    }

    private void m_SheetView_RowChanged(object sender, SheetViewEventArgs e)
    {
        // The row count in the status bar is refreshed only while the spread has focus and the
        // grid is not in the Wissen status.
        if (m_FPSpread.Focused && m_GridStatus != EGridStatus.Wissen)
        {
            StatusBarToonAantalRijen(sender);
        }
    }

    private void m_FPSpread_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Ctrl+Alt+Shift+M goes to a delegate. Ctrl+Alt+Shift+F12 switches styles on, rebuilds the
        // active-row style and redraws. Both key combinations still reach DoBGrid_KeyDown
        // afterwards.
        if (e.Control && e.Alt && e.Shift)
        {
            Keys kt = e.KeyCode;
            switch (kt)
            {
                case Keys.M:
                {
                    _AltCtrlShftDlgte?.Invoke(sender, e);
                    break;
                }
                case Keys.F12:
                {
                    _GebruikStyle = EGebruikStyles.Gebruiken;
                    MaakActieveRegelStyle();
                    Tekenen();
                    break;
                }
            }
        }

        DoBGrid_KeyDown(e);
    }

    private void m_FPSpread_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Alt+Up and Alt+Down are passed to the arrow delegate when one is set. DoBGrid_KeyUp runs
        // for every key either way.
        if (e.Alt && _AltPijltjeDlgte != null)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                _AltPijltjeDlgte.Invoke(e.KeyCode);
            }
        }
        DoBGrid_KeyUp(e);
    }

    private void m_FPSpread_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        int shift = 0;
        if ((ModifierKeys & Keys.Shift) != 0)
        {
            shift = 1;
        }

        // The button value is masked, so a right press also counts when other buttons are held
        // with it.
        if (((int)e.Button & (int)System.Windows.Forms.MouseButtons.Right) == (int)
                System.Windows.Forms.MouseButtons.Right)
        {
            this.BewaarCel();
            this.BGetCellFromClientCoord(e.X, e.Y, out int kol, out int rij);
            // A right click on an unselected row focuses the grid and moves the active cell. Valid
            // coordinates use that cell, a column alone keeps the active row, and a row alone
            // keeps the active column. Clicks on a selected row leave the selection and active
            // cell as they are.
            if (!this.IsRegelGeselecteerd(rij))
            {
                if (!this.Focused)
                {
                    this.Focus();
                }

                if (kol >= 0 && rij >= 0)
                {
                    this.BSetActiveCell(kol, rij, true);
                }
                else if (kol > -1)
                {
                    this.BSetActiveCell(kol, this.BGetActiveRowIndex(), true);
                }
                else if (rij > -1)
                {
                    this.BSetActiveCell(this.BGetActiveColumnIndex(), rij, true);
                }
            }

            // The active-row colour is first reset with -1 and then shown for the clicked row.
            this.ToonAktieveRijKleur(-1);
            this.ToonAktieveRijKleur(rij);
        }

        DoBGrid_MouseDown(sender, e.Button, shift, e.X, e.Y);
    }

    private void m_FPSpread_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        int shiftVariant = 0;
        if ((ModifierKeys & Keys.Shift) == Keys.Shift)
        {
            shiftVariant = 1;
        }

        DoBGrid_MouseMove(sender, e.Button, shiftVariant, e.X, e.Y);
    }

    private void m_FPSpread_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        int shift = 0, ctrl = 0;

        if ((ModifierKeys & Keys.Shift) != 0)
        {
            shift = 1;
        }

        if ((ModifierKeys & Keys.Control) != 0)
        {
            ctrl = 1;
        }

        // Shift and Ctrl clicks can change the row selection (see CellClick), so the selected-row
        // count is refreshed. Only the shift flag is passed to the hook.
        if (shift == 1 || ctrl == 1)
        {
            StatusBarToonSelectieRijen(this);
        }

        DoBGrid_MouseUp(sender, e.Button, shift, e.X, e.Y);
    }

    private void m_FPSpread_UserZooming(object sender, ZoomEventArgs e)
    {
        // Clamps the user's zoom to the range MinUserZooming to MaxUserZooming. Example: if the
        // maximum is 2, a request for 3 becomes 2.
        if (e.NewZoomFactor > MaxUserZooming)
        {
            e.NewZoomFactor = MaxUserZooming;
        }

        if (e.NewZoomFactor < MinUserZooming)
        {
            e.NewZoomFactor = MinUserZooming;
        }
    }

    #region doBGrid

    /// <summary>
    /// Each DoBGrid_ method can be overridden; the base versions only call their delegate when it
    /// is set.
    /// </summary>
    public virtual void DoBGrid_AfterUserSort(object sender, int kol, bool ascending)
    {
        _BAfterUserSortDlgte?.Invoke(kol, ascending);
    }

    public virtual void DoBGrid_BeforeUserSort(object sender, int kol, int defaultAction, int state)
    {
        _BBeforeUserSortDlgte?.Invoke(kol, defaultAction, state);
    }

    public virtual void DoBGrid_ColWidthChange(object sender, int kol1, int kol2)
    {
        // The kol == kol1 test always processes the first column, even when kol2 is below it.
        // Example: kol1 3 and kol2 1 handle column 3 only. Each column's sheet width is copied
        // into the layout.
        for (int kol = kol1; kol == kol1 || kol <= kol2; kol++)
        {
            var opmaakKolom = m_Opmaak.GeefKolom(kol);
            opmaakKolom._Breedte = m_SheetView.GetColumnWidth(kol);

            //een kolom basbreedte kan niet nul zijn, want dan wordt de grid niet of slecht getekend.
            if (opmaakKolom._Breedte == 0)
            {
                m_SheetView.SetColumnWidth(kol, 8);
                opmaakKolom._Breedte = 1;
            }
        }

        // The layout-changed handler runs once, after all columns have been copied.
        OpmaakGewijzigdHandler?.OpmaakGewijzigd(this);
    }

    #endregion
}
