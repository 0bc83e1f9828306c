/*
 * Turns raw spreadsheet events (mouse, keys, cell moves, double clicks, drag and drop) into grid
 * behaviour and calls to the optional handler delegates. DoBGrid_KeyDown sends each key to a BKey*
 * helper, and DoBGrid_LeaveCell runs every cell move as a fixed order of leave and enter steps:
 * OnCelLeave, OnRijLeave and OnKolLeave, then OnKolEnter, OnRijEnter and OnCelEnter. OnCelLeave
 * writes an edited cell back into an IFCTabel by datatype, refreshes the view, and can spell-check
 * the text. Several fields carry state between calls: m_RowColSelect is set by the mouse handlers
 * and read during moves, _ActieveKolom is set on column entry and used by Delete, and
 * _WijzigingInCel is cleared once an edit is committed. The active-row style helpers keep one
 * shared named style and rebuild it only when the row's own style changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.UI.Spelling;

namespace TalviNix.UI.Brink
{
    public partial class BucGrid : BUserControl
    {
        public virtual void DoBGrid_RowHeightChange(object sender, int rIndex_1, int rIndex_2)
        {
            // The sender is not passed on; the delegate only gets the two row indices.
            _BRowHeightChangeDlgte?.Invoke(rIndex_1, rIndex_2);
        }

        /// <summary>
        /// Picks a delegate by where the click landed. A column index with a negative row means a
        /// column header, a negative column with a row index means a row header, and both
        /// non-negative means a body cell. When both are negative, nothing is called. Always
        /// returns true.
        /// </summary>
        public virtual bool DoBGrid_DblClick(object sender, int kIndex, int rIndex)
        {
            if (kIndex >= 0 && rIndex < 0)
            {
                if (_KolKopDubbelKlikDlgte != null)
                {
                    _KolKopDubbelKlikDlgte(sender, kIndex, rIndex);
                    // After the column-header handler runs, the active cell goes back to the
                    // position held in m_DoubleClickPrevKol/m_DoubleClickPrevRij and that row is
                    // highlighted again. This only happens when such a handler is set.
                    BSetActiveCell(m_DoubleClickPrevKol, m_DoubleClickPrevRij, true);
                    ToonAktieveRijKleur(m_DoubleClickPrevRij);
                }
            }
            else if (kIndex < 0 && rIndex >= 0)
            {
                _RijKopDubbelKlikDlgte?.Invoke(sender, kIndex, rIndex);
            }
            else if (kIndex >= 0 && rIndex >= 0)
            {
                _CelDubbelKlikDlgte?.Invoke(sender, kIndex, rIndex);
            }

            return true;
        }

        public virtual void DoBGrid_ClickEvent(object sender, int col, int row)
        {
            // A negative index means the click was on a header, so permanent edit mode is switched
            // off.
            if (col < 0 || row < 0)
            {
                BSetEditModePermanent(false);
            }
        }

        /// <summary>
        /// The empty virtual handlers below are hooks for subclasses; this class adds no behaviour
        /// to them.
        /// </summary>
        public virtual void DoBGrid_Change(int kIndex, int rIndex)
        {
        }

        public virtual void DoBGrid_ComboCloseUp(object sender, int col, int row, short selChange)
        {
        }

        public virtual void DoBGrid_ComboDropDown(object sender, int col, int row)
        {
        }

        public virtual void DoBGrid_ComboSelChange(object sender, int col, int row)
        {
        }

        public virtual void DoBGrid_EditChange(object sender, int col, int row, Control edcontrol)
        {
        }

        /// <summary>
        /// Runs the leave/enter steps for a move from (col,row) to (newcol,newrow). It returns
        /// false when it has moved the active cell somewhere else itself, and true when the move
        /// goes ahead. m_RowColSelect == 0 (set by DoBGrid_MouseDown when the press was not on a
        /// header) enables the redirect away from cells that can't be entered.
        /// </summary>
        public virtual bool DoBGrid_LeaveCell(object sender, int col, int row,
            int newcol, int newrow)
        {
            // The source cell counts only if it lies inside the sheet. Only a source inside the
            // sheet gets ZetEditDefault and the leave steps.
            bool notObegrenseerdeKolom = (col >= 0 && col < m_SheetView.ColumnCount &&
                row >= 0 && row < m_SheetView.RowCount);
            bool notObegrenseerdeNieuweKolom = (newcol >= 0 && newrow >= 0);

            if (notObegrenseerdeKolom)
            {
                ZetEditDefault(col, row);
            }

            if (notObegrenseerdeNieuweKolom)
            {
                // The target is clamped into the sheet, not rejected. Example: in a sheet of 8
                // columns and 10 rows, a move to (9,12) becomes (7,9). After clamping the target
                // is checked again, because an empty sheet gives -1.
                if (newcol >= m_SheetView.ColumnCount)
                {
                    newcol = m_SheetView.ColumnCount - 1;
                }

                if (newrow >= m_SheetView.RowCount)
                {
                    newrow = m_SheetView.RowCount - 1;
                }

                notObegrenseerdeNieuweKolom = (newcol >= 0 && newrow >= 0);
            }

            // Accessibility is only asked for a target inside the sheet. Otherwise the value stays
            // false.
            bool nieuweKolomToegankelijk = (notObegrenseerdeNieuweKolom && IsCelToegankelijk(newcol, newrow));

            // Both column and row change. The comparison uses the clamped target, so a clamped
            // move can fall into a narrower branch below.
            if (col != newcol && row != newrow)
            {
                if (m_RowColSelect == 0 && col != newcol &&
                    notObegrenseerdeNieuweKolom && !nieuweKolomToegankelijk)
                {
                    // When the target column can't be entered, the column stays the same and only
                    // the row changes. The leave/enter steps are skipped, and false tells the
                    // caller the move was replaced.
                    BSetActiveCell(col, newrow, true);
                    BShowActiveCell(EGridToonRij.Nearest);
                    return (false);
                }

                if (notObegrenseerdeKolom)
                {
                    // The leave steps chain through &&, so a step that returns false stops the
                    // ones after it. The enter steps below are chained the same way.
                    if (OnCelLeave(col, row, notObegrenseerdeNieuweKolom) && OnRijLeave(row))
                    {
                        OnKolLeave(col);
                    }
                }

                if (notObegrenseerdeNieuweKolom)
                {
                    if (OnKolEnter(newcol) && OnRijEnter(newrow))
                    {
                        OnCelEnter(newcol, newrow);
                    }
                }
            }
            else if (col != newcol)
            {
                // Column-only move onto a cell that can't be entered: GaNaarVolgendeKolom searches
                // on from col. The last argument is true when moving left (col > newcol), so the
                // search runs in the move's direction.
                if (m_RowColSelect == 0 &&
                    notObegrenseerdeNieuweKolom && !nieuweKolomToegankelijk)
                {
                    GaNaarVolgendeKolom(col, newrow, col > newcol);
                    return (false);
                }

                if (notObegrenseerdeKolom)
                {
                    if (OnCelLeave(col, row, notObegrenseerdeNieuweKolom))
                    {
                        OnKolLeave(col);
                    }
                }

                if (notObegrenseerdeNieuweKolom)
                {
                    if (OnKolEnter(newcol))
                    {
                        OnCelEnter(newcol, newrow);
                    }
                }
            }
            else if (row != newrow)
            {
                int topRow = -1;

                // Row-only move. OnCelLeave can refresh or redraw the grid after committing an
                // edit, which may scroll the viewport. The top row is therefore saved first and
                // put back afterwards, but only when a cell edit is pending.
                if (notObegrenseerdeKolom)
                {
                    //save current top row if coming from editting another cell.
                    if (_WijzigingInCel)
                    {
                        int viewportIndex = m_FPSpread.GetActiveRowViewportIndex();
                        topRow = BGetViewportTopRow(viewportIndex);
                    }

                    if (OnCelLeave(col, row, notObegrenseerdeNieuweKolom))
                    {
                        OnRijLeave(row);
                    }
                }

                if (notObegrenseerdeNieuweKolom)
                {
                    if (topRow != -1)
                    {
                        int viewportIndex = m_FPSpread.GetActiveRowViewportIndex();

                        if (BGetViewportTopRow(viewportIndex) != topRow)
                        {
                            BSetViewportTopRow(viewportIndex, topRow);
                        }
                    }

                    if (OnRijEnter(newrow))
                    {
                        OnCelEnter(newcol, newrow);
                    }
                }
            }

            // This runs after any branch that did not return, including a move within the same
            // cell. It sends the active cell to the next column when the target can't be entered
            // and the sheet has rows.
            if (m_RowColSelect == 0 && !nieuweKolomToegankelijk && BGetRowCount() > 0 &&
                notObegrenseerdeNieuweKolom)
            {
                GaNaarVolgendeKolom(col, newrow, false);
            }

            return (true);
        }

        protected virtual void DoBGrid_DragDrop(DragEventArgs e)
        {
            // Without a delegate, drops are refused by setting the effect to None.
            // DoBGrid_DragOver does the same for the drag cursor.
            if (_DragDropDlgte != null)
            {
                _DragDropDlgte(e);
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        protected virtual void DoBGrid_DragOver(DragEventArgs e)
        {
            if (_DragOverDlgte != null)
            {
                _DragOverDlgte(e);
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Backspace outside the editor: it opens the editor and changes the active cell's value
        /// directly. It does nothing on a read-only grid, and nothing on a locked cell when
        /// checklock is true.
        /// </summary>
        protected void BKeyBack(bool checklock)
        {
            if (m_AlleenLezen)
            {
                return;
            }

            if ((!checklock || !IsCellLocked()) && !m_FPSpread.EditMode)
            {
                ICellType cellType = m_SheetView.ActiveCell.CellType;
                // A cell without its own cell type uses its column's type. When neither has one,
                // nothing happens.
                cellType ??= m_SheetView.ActiveColumn.CellType;
                if (cellType != null)
                {
                    m_FPSpread.EditMode = true;
                    if (cellType is FarPoint.Win.Spread.CellType.CurrencyCellType ||
                        cellType is FarPoint.Win.Spread.CellType.NumberCellType ||
                        cellType is FarPoint.Win.Spread.CellType.PercentCellType)
                    {
                        // Numeric types (currency, number, percent) are set to 0 instead of losing
                        // a character.
                        m_SheetView.ActiveCell.Value = 0D;
                    }
                    else
                    {
                        string cellText = m_SheetView.ActiveCell.Text;
                        if (cellText != null && cellText.Length > 0)
                        {
                            // For other types the last character is removed and the caret put at
                            // the end. Example: "abc" becomes "ab" with SelectionStart 2. Empty or
                            // null text is left alone.
                            cellText = cellText.Substring(0, cellText.Length - 1);
                            m_SheetView.ActiveCell.Text = cellText;
                            if (m_FPSpread.EditingControl is FarPoint.Win.Spread.CellType.GeneralEditor generalEditor)
                            {
                                generalEditor.SelectionStart = cellText.Length;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Arrow Down while editing. The move is only handled here when the cell's editor never
        /// takes arrow keys itself (cell types other than edit-based and combo also count as Never)
        /// and the grid is in edit mode.
        /// </summary>
        private void BKeyCursorDown()
        {
            var acceptsArrowKeys = FarPoint.Win.SuperEdit.AcceptsArrowKeys.Never;

            ICellType cellType = BGetCellType(BGetRow(), BGetCol());
            if (cellType is EditBaseCellType baseCellType)
            {
                acceptsArrowKeys = baseCellType.AcceptsArrowKeys;
            }
            else if (cellType is ComboBoxCellType boxCellType)
            {
                acceptsArrowKeys = boxCellType.AcceptsArrowKeys;
            }

            //Heeft de cel EditMode aan staan? Dan GridFocus verplaatsen.

            if (acceptsArrowKeys == FarPoint.Win.SuperEdit.AcceptsArrowKeys.Never &&
                BGetEditMode() && BGetActiveRowIndex() < BGetRowCount())
            {
                int kolom = BGetActiveColumnIndex();
                int rij = BGetActiveRowIndex();

                // Only multi-line edit cells have their active cell moved here. In every case the
                // move is then reported through DoBGrid_LeaveCell as a row-only move to rij + 1,
                // which commits the edit.
                if (BGetTypeEditMultiLine(BGetActiveColumnIndex(), BGetActiveRowIndex()))
                {
                    BSetActiveCell(kolom, rij + 1, true);
                }

                DoBGrid_LeaveCell(this, kolom, rij, kolom, rij + 1);
            }
        }

        /// <summary>
        /// Mirror of BKeyCursorDown for Arrow Up. It requires an active row above 0 and reports a
        /// move to rij - 1.
        /// </summary>
        private void BKeyCursorUp()
        {
            var acceptsArrowKeys = FarPoint.Win.SuperEdit.AcceptsArrowKeys.Never;

            ICellType cellType = BGetCellType(BGetRow(), BGetCol());
            if (cellType is EditBaseCellType baseCellType)
            {
                acceptsArrowKeys = baseCellType.AcceptsArrowKeys;
            }
            else if (cellType is ComboBoxCellType boxCellType)
            {
                acceptsArrowKeys = boxCellType.AcceptsArrowKeys;
            }

            //Heeft de cel EditMode aan staan? Dan GridFocus verplaatsen.

            if (acceptsArrowKeys == FarPoint.Win.SuperEdit.AcceptsArrowKeys.Never &&
                BGetEditMode() && BGetActiveRowIndex() > 0)
            {
                int kolom = BGetActiveColumnIndex();
                int rij = BGetActiveRowIndex();

                if (BGetTypeEditMultiLine(BGetActiveColumnIndex(), BGetActiveRowIndex()))
                {
                    BSetActiveCell(kolom, rij - 1, true);
                }

                DoBGrid_LeaveCell(this, kolom, rij, kolom, rij - 1);
            }
        }

        /// <summary>
        /// Delete outside the editor clears the active cell's field. The field is found through
        /// _ActieveKolom._TabelKolomNr, so it depends on OnKolEnter having set _ActieveKolom for
        /// the current column.
        /// </summary>
        protected void BKeyDelete(bool checklock)
        {
            if ((!checklock || !IsCellLocked()) && !m_FPSpread.EditMode)
            {
                int rijNr = BGetActiveRowIndex();
                int kolomNr = BGetActiveColumnIndex();
                int tabelKolomNr = _ActieveKolom._TabelKolomNr;

                var veldWaarde = BGetValue(kolomNr, rijNr);
                if (veldWaarde == null)
                {
                    return;
                }

                // A null value, an empty string or a single space already counts as empty, so
                // nothing is cleared or redrawn. Non-string values always go on to be cleared.
                string? kolomWaarde = veldWaarde as string;

                if (veldWaarde is string && (string.IsNullOrEmpty(kolomWaarde) ||
                    kolomWaarde == " "))
                {
                    return;
                }

                // The row highlight is turned off (-1) while the data and view change, then turned
                // back on for the same row at the end.
                ToonAktieveRijKleur(-1);

                SetVeldWaardeLeeg(rijNr, tabelKolomNr);

                // A refresh delegate redraws everything. Without one, only this cell is emptied
                // and the changed rows are redrawn.
                if (_VerversenDlgte != null)
                {
                    _VerversenDlgte(ETeVerversen.Alles);
                }
                else
                {
                    BSetValue(kolomNr, rijNr, null);
                    TekenGewijzigdeRijen();
                }

                ToonAktieveRijKleur(rijNr);
            }
        }

        /// <summary>
        /// Ctrl+digit (without Alt) goes to _CtrlToetsCijferDlgte with the key code as a short;
        /// Ctrl+3 passes 51. Permanent edit mode is off during the call and is put back afterwards
        /// if the handler left it different.
        /// </summary>
        private void BKeyDigit(KeyEventArgs e)
        {
            bool vasteRegels = BGetEditModePermanent();
            BSetEditModePermanent(false);

            if (e.Control && !e.Alt && _CtrlToetsCijferDlgte != null)
            {
                _CtrlToetsCijferDlgte((short)e.KeyCode);
            }

            if (BGetEditModePermanent() != vasteRegels)
            {
                BSetEditModePermanent(vasteRegels);
            }
        }

        /// <summary>
        /// Pressing the '=' key outside the editor starts a formula-like entry in text cells. Other
        /// cell types only get edit mode switched on. Read-only grids and (with checklock) locked
        /// cells are skipped.
        /// </summary>
        protected void BKeyEquals(bool checklock)
        {
            if (m_AlleenLezen)
            {
                return;
            }

            if ((!checklock || !IsCellLocked()) && !m_FPSpread.EditMode)
            {
                ICellType cellType = m_SheetView.ActiveCell.CellType;
                cellType ??= m_SheetView.ActiveColumn.CellType;
                if (cellType != null)
                {
                    m_FPSpread.EditMode = true;
                    if (cellType is TextCellType)
                    {
                        int cursorPos = 1;
                        string cellText = m_SheetView.ActiveCell.Text;
                        if (cellText != null && cellText.Length > 0)
                        {
                            // _sProgFntVeldEnterHome decides where '=' goes. Example with "abc":
                            // "=abc" with the caret at 1, or "abc=" with the caret at 4. Empty
                            // text becomes "=" with the caret at 1.
                            if (BucGridEgsVerdeler._sProgFntVeldEnterHome)
                            {
                                cellText = "=" + cellText;
                            }
                            else
                            {
                                cellText += "=";
                                cursorPos = cellText.Length;
                            }
                        }
                        else
                        {
                            cellText = "=";
                        }

                        m_SheetView.ActiveCell.Text = cellText;
                        if (cursorPos > 0)
                        {
                            if (m_FPSpread.EditingControl is FarPoint.Win.Spread.CellType.GeneralEditor generalEditor)
                            {
                                generalEditor.SelectionStart = cursorPos;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty hook. BKeyEnter sets KlikEnter around RegelBij and always resets to Init
        /// afterwards.
        /// </summary>
        public virtual void SetActieContext(EActieContext actieContext)
        {
            //Implementaties verwacht
        }

        /// <summary>
        /// Enter moves the active cell. With _KolomVast it goes down in the same column. Otherwise
        /// it goes right, wrapping to the start of the next row after the last column that can be
        /// entered. With _AutoRegel, RegelBij is called at the bottom of the grid or at the wrap.
        /// </summary>
        private void BKeyEnter(KeyEventArgs e)
        {
            try
            {
                int rijNr = BGetActiveRowIndex();
                int kolomNr = BGetActiveColumnIndex();

                // Column-fixed mode. On the last row without _AutoRegel nothing moves, and e stays
                // unhandled.
                if (_KolomVast)
                {
                    ToonAktieveRijKleur(-1);
                    if (rijNr < BGetRowCount() - 1 || _AutoRegel)
                    {
                        if (_AutoRegel)
                        {
                            DoBGrid_LeaveCell(this, m_SheetView.ActiveColumnIndex, m_SheetView.ActiveRowIndex, kolomNr, rijNr + 1);
                            SetActieContext(EActieContext.KlikEnter);
                            // RegelBij's result picks how the cell is placed: true only restores
                            // the column, false moves the row down by one.
                            if (RegelBij(false))
                            {
                                BSetActiveColumnIndex(kolomNr);
                            }
                            else
                            {
                                BSetActiveRowIndex(rijNr + 1);
                            }
                            BShowActiveCell(EGridToonRij.Nearest);
                            e.Handled = true;
                        }
                        else
                        {
                            DoBGrid_LeaveCell(this, m_SheetView.ActiveColumnIndex, m_SheetView.ActiveRowIndex, kolomNr, rijNr + 1);
                            BSetActiveRowIndex(rijNr + 1);
                            BShowActiveCell(EGridToonRij.Nearest);
                            e.Handled = true;
                        }
                    }
                    ToonAktieveRijKleur(BGetActiveRowIndex());
                }
                else
                {
                    // The outermost column that can be entered is the edge for wrapping. Reaching
                    // or passing it starts the next row.
                    int uiterstToegankelijk = GeefUitersteToegankelijkeKolom(1);

                    if (kolomNr >= uiterstToegankelijk)
                    {
                        ToonAktieveRijKleur(-1);
                        if (rijNr < BGetRowCount() - 1 || _AutoRegel)
                        {
                            if (_AutoRegel)
                            {
                                SetActieContext(EActieContext.KlikEnter);
                                RegelBij(false);
                                BSetActiveColumnIndex(kolomNr);
                                BSetActiveRowIndex(rijNr);
                            }

                            // rijNr += 1 also updates the local for the GaNaarVolgendeKolom call.
                            // When column 0 can't be entered, the search goes on to the right in
                            // the new row.
                            BSetActiveCell(0, rijNr += 1, false);
                            if (!IsCelToegankelijk(0, -1))
                            {
                                GaNaarVolgendeKolom(0, rijNr, false);
                            }
                            BShowActiveCell(EGridToonRij.Nearest);
                            e.Handled = true;
                        }
                        ToonAktieveRijKleur(BGetActiveRowIndex());
                    }
                    else if (m_SheetView.ActiveCell != null)
                    {
                        // In a merged cell the next column is the one just after the span.
                        // Example: a span starting at column 3 covering 2 columns gives 5.
                        CellRange cellRange = m_SheetView.GetSpanCell(rijNr, kolomNr);

                        if (cellRange != null)
                        {
                            kolomNr = cellRange.Column + cellRange.ColumnCount;

                            // When the jump past the span reaches the edge, the pending edit is
                            // committed for the span's first column. Enter is then run again from
                            // the new column so the wrap logic applies.
                            if (kolomNr >= uiterstToegankelijk)
                            {
                                if (_WijzigingInCel)
                                {
                                    OnCelLeave(cellRange.Column, rijNr);
                                }

                                BSetActiveColumnIndex(kolomNr);
                                BKeyEnter(e);
                            }
                            else
                            {
                                DoBGrid_LeaveCell(this, m_SheetView.ActiveColumnIndex, m_SheetView.ActiveRowIndex, kolomNr, rijNr);
                                BSetActiveColumnIndex(kolomNr);
                                BShowActiveCell(EGridToonRij.Nearest);
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            GaNaarVolgendeKolom(kolomNr, m_SheetView.ActiveRowIndex, false);
                            BShowActiveCell(EGridToonRij.Nearest);
                            e.Handled = true;
                        }
                    }
                }
            }
            finally
            {
                // The finally makes the context Init again on every path, including the recursive
                // call and exceptions.
                SetActieContext(EActieContext.Init);
            }
        }

        private void BKeyEscape()
        {
            // Only acts when the spreadsheet is not in edit mode.
            if (!m_FPSpread.EditMode)
            {
                m_FPSpread.EditMode = false;
            }
        }

        /// <summary>
        /// F2 with no modifier leaves edit mode if active and then enters it again, so it ends with
        /// a freshly opened editor.
        /// </summary>
        private void BKeyF2(KeyEventArgs e)
        {
            if (e.Modifiers == 0)
            {
                if (m_FPSpread.EditMode)
                {
                    m_FPSpread.EditMode = false;
                }

                if (!m_FPSpread.EditMode)
                {
                    m_FPSpread.EditMode = true;
                    e.Handled = true;
                }
            }
        }

        private void BKeyF6(KeyEventArgs e)
        {
            if (e.Alt)
            {
                // Alt+F6 moves focus to the previous control in the parent, with wrap-around and
                // without limiting it to tab stops.
                Parent.SelectNextControl(this, false, false, false, true);
                e.Handled = true;
            }
        }

        private void BKeyF8()
        {
            // Walks up the parents to the first BChild. The action only runs when that ancestor is
            // also a BGridChild; either way the search stops there.
            for (Control ctrlp = Parent; ctrlp != null; ctrlp = ctrlp.Parent)
            {
                if (ctrlp is BChild)
                {
                    (ctrlp as BGridChild)?.CmBwrSlcDefinierenClick(this);
                    break;
                }
            }
        }

        private void BKeyLeftRight(KeyEventArgs e)
        {
            // Column layout changes only happen with Alt or Control held and without Shift. Plain
            // and Shift arrows stay with the grid.
            if (e.Shift || !e.Shift && !e.Alt && !e.Control)
            {
                return;
            }

            VerplaatsOpmaakKolom(e);
        }

        private void BKeyHome(KeyEventArgs e)
        {
            if (e.Control)
            {
                // Ctrl+Home jumps to the first row only when the table is not an IFCTabel or is
                // read-only. BKeyEnd does the same for the last row.
                if (_Tabel is not IFCTabel tabel || tabel.AlleenLezen())
                {
                    BSetActiveRowIndex(0);
                    BShowActiveCell();
                }
            }
        }

        private void BKeyEnd(KeyEventArgs e)
        {
            if (e.Control)
            {
                if (_Tabel is not IFCTabel tabel || tabel.AlleenLezen())
                {
                    BSetActiveRowIndex(BGetRowCount() - 1);
                    BShowActiveCell();
                }
            }
        }

        /// <summary>
        /// A key-down delegate can stop all handling by returning false. Otherwise each key goes to
        /// its helper, and keys not listed are left alone.
        /// </summary>
        public virtual void DoBGrid_KeyDown(KeyEventArgs e)
        {
            if (_BKeyDownDlgte != null && !_BKeyDownDlgte(BGetActiveColumnIndex(),
                BGetActiveRowIndex(), e))
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Enter:
                    BKeyEnter(e);
                    break;
                case Keys.Escape:
                    BKeyEscape();
                    break;
                case Keys.Back:
                    BKeyBack(true);
                    break;
                case Keys.Delete:
                    BKeyDelete(true);
                    break;
                case Keys.Left:
                case Keys.Right:
                    BKeyLeftRight(e);
                    break;
                case Keys.Oemplus:
                    // Only the unshifted Oemplus key starts the '=' entry.
                    if (!e.Shift)
                    {
                        BKeyEquals(true);
                    }
                    break;
                // Only the top-row digit keys are routed here, not the numeric keypad.
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    BKeyDigit(e);
                    break;
                case Keys.Down:
                    BKeyCursorDown();
                    break;
                case Keys.Up:
                    BKeyCursorUp();
                    break;
                case Keys.Home:
                    BKeyHome(e);
                    break;
                case Keys.End:
                    BKeyEnd(e);
                    break;
                case Keys.F2:
                    BKeyF2(e);
                    break;
                case Keys.F6:
                    BKeyF6(e);
                    break;
                case Keys.F8:
                    BKeyF8();
                    break;
            }
        }

        public virtual void DoBGrid_KeyUp(KeyEventArgs e)
        {
        }

        public virtual void DoBGrid_MouseDown(object sender, MouseButtons button, int shift, int x, int y)
        {
            // Encodes where the press landed: 0 = cells, 1 = column header, 2 = row header, 3 =
            // both. DoBGrid_LeaveCell reads this value to decide on redirects.
            m_RowColSelect = (BInColumnHeader(y) ? 1 : 0) + (BInRowHeader(x) ? 2 : 0);
        }

        public virtual void DoBGrid_MouseMove(object sender, MouseButtons button, int shift, int x, int y)
        {
        }

        public virtual void DoBGrid_MouseUp(object sender, MouseButtons button, int shift, int x, int y)
        {
            // With auto-sort on the active column, the method stops before m_RowColSelect is
            // reset, so the value from the press stays in effect.
            if (m_SheetView.ActiveColumn.AllowAutoSort)
            {
                return;
            }

            m_RowColSelect = 0;

            BGetCellFromClientCoord(x, y, out int newcol, out int newrow);
            // A release outside the cells brings permanent edit mode back to the program-wide
            // default.
            if (newrow < 0 || newcol < 0)
            {
                if (BGetEditModePermanent() != BucGridEgsVerdeler._sProgEditModePermanent)
                {
                    BSetEditModePermanent(BucGridEgsVerdeler._sProgEditModePermanent);
                }
            }
        }

        public virtual bool OnCelEnter(int kolomNr, int rijNr)
        {
            // Sets up the editor type for the cell first. The enter delegate can then return false
            // to stop the enter chain in DoBGrid_LeaveCell.
            ZetEditCellType(kolomNr, rijNr);
            return _CelEnterDlgte == null || _CelEnterDlgte(kolomNr, rijNr);
        }

        public virtual bool OnCelLeave(int col, int row)
        {
            // Puts the editor back to its default type before the full leave logic runs, with
            // focus treated as staying in the grid.
            ZetEditDefault(col, row);
            return OnCelLeave(col, row, true);
        }

        /// <summary>
        /// Commits a cell edit when leaving the cell. The leave delegate can veto first. With
        /// gridFocus false the method returns true without committing and leaves _WijzigingInCel
        /// set. Writing happens only for an IFCTabel with a pending edit, and the Veld* result
        /// tells whether a refresh is needed.
        /// </summary>
        public virtual bool OnCelLeave(int col, int row, bool gridFocus)
        {
            if (_BCelLeaveDlgte != null && !_BCelLeaveDlgte(col, row))
            {
                return (false);
            }

            if (!gridFocus)
            {
                return (true);
            }

            //Cel is in edit-mode en de waarde is gewijzigd
            if (m_Tabel is IFCTabel && _WijzigingInCel)
            {
                BOpmaakKolom kol = m_Opmaak.GeefKolom(col);
                bool gewijzigd = false;

                switch (kol._Datatype._Datatype)
                {
                    case Interfaces.EDatatype.Double:
                        object? da = m_SheetView.Cells.Get(row, col).Value;

                        // A value that can't be turned into a double writes nothing but still
                        // counts as changed, so the view is redrawn from the table.
                        if (Obj2Dbl(da, out double wle))
                        {
                            gewijzigd = ((IFCTabel)m_Tabel!).VeldDouble(kol._TabelKolomNr, row, wle);
                        }
                        else
                        {
                            gewijzigd = true;
                        }
                        break;
                    case Interfaces.EDatatype.Datum:
                        object? dv = m_SheetView.Cells.Get(row, col).Value;

                        // Only a DateTime value is written. Anything else, including null, is
                        // ignored with no refresh.
                        if (dv is DateTime)
                        {
                            DateTime dt = (DateTime)dv;
                            gewijzigd = ((IFCTabel)m_Tabel!).VeldDatum(kol._TabelKolomNr, row, dt);
                        }
                        break;
                    case Interfaces.EDatatype.Integer:
                        int ilv = 0;
                        bool isTruncate = false;
                        object? iv = m_SheetView.Cells.Get(row, col).Value;

                        switch (iv)
                        {
                            case short sh:
                                isTruncate = true;
                                ilv = Convert.ToInt32(sh);
                                break;
                            case int i:
                                isTruncate = true;
                                ilv = i;
                                break;
                            case Boolean e:
                                isTruncate = true;
                                ilv = e ? 1 : 0;
                                break;
                            case double v:
                                isTruncate = true;
                                // Convert.ToInt32 rounds a double to the nearest integer, with
                                // halves going to the even one: 2.5 gives 2 and 3.5 gives 4. A
                                // string value is passed to VeldString unchanged. Other types
                                // write nothing.
                                ilv = Convert.ToInt32(v);
                                break;
                        }

                        if (isTruncate)
                        {
                            gewijzigd = ((IFCTabel)m_Tabel!).VeldInteger(kol._TabelKolomNr, row, ilv);
                        }
                        else if (iv is string svlvl)
                        {
                            gewijzigd = ((IFCTabel)m_Tabel!).VeldString(kol._TabelKolomNr, row, svlvl);
                        }
                        break;
                    case Interfaces.EDatatype.Tekst:
                        string sv = m_SheetView.Cells.Get(row, col).Value as string;

                        // An emptied text cell is written as an empty string, not null.
                        sv ??= string.Empty;

                        gewijzigd = ((IFCTabel)m_Tabel!).VeldString(kol._TabelKolomNr, row, sv);
                        break;
                    case Interfaces.EDatatype.Boolean:
                        object bv = m_SheetView.Cells.Get(row, col).Value;
                        // Any non-bool value, including null, is written as false.
                        var blv = false;

                        if (bv is bool b)
                        {
                            blv = b;
                        }

                        gewijzigd = ((IFCTabel)m_Tabel!).VeldBoolean(kol._TabelKolomNr, row, blv);
                        break;
                }

                if (gewijzigd)
                {
                    if (_VerversenDlgte != null)
                    {
                        _VerversenDlgte(ETeVerversen.Alles);
                    }
                    else
                    {
                        TekenGewijzigdeRijen();
                    }
                }

                // Spelling ---------------------------------------------------
                if (col >= 0 &&
                    _spellChecker.SpellCheckerOptions == BSpellChecker.ESpellCheckerOptions.CheckAfterEdit &&
                    _SpellingControleKolomDlgte != null && _SpellingControleKolomDlgte(col))
                {
                    string? text = m_SheetView.Cells.Get(row, col).Value as string;
                    if (!string.IsNullOrEmpty(text))
                    {
                        var errors = _spellChecker.CheckText(text);
                        if (errors.Count > 0)
                        {
                            string err = errors[0].CheckedWord;
                            if (string.IsNullOrEmpty(err))
                            {
                                err = "Spelling";
                            }
                            BSetError(col, row, true, err);
                        }
                        else
                        {
                            BSetError(col, row, false, string.Empty);
                        }
                    }
                }

                // Clearing this flag ends the pending edit, so a second leave of the same cell
                // writes nothing.
                _WijzigingInCel = false;
            }

            return (true);
        }

        /// <summary>
        /// Clears spelling marks on every row of each column the delegate selects. Nothing is done
        /// unless check-after-edit is active and a selector delegate is set.
        /// </summary>
        public void ResetSpellingErrors()
        {
            if (_spellChecker.SpellCheckerOptions != BSpellChecker.ESpellCheckerOptions.CheckAfterEdit ||
                _SpellingControleKolomDlgte == null)
            {
                return;
            }

            int max = BGetRowCount();
            for (int col = BGetColumnCount() - 1; col >= 0; col--)
            {
                if (_SpellingControleKolomDlgte(col))
                {
                    for (int row = max - 1; row >= 0; row--)
                    {
                        BSetError(col, row, false, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a cell value to a double for OnCelLeave. Double, decimal and int are accepted,
        /// and null counts as 0. Any other type, such as a string, gives NaN and false.
        /// </summary>
        private bool Obj2Dbl(object obj, out double wde)
        {
            if (obj is double d)
            {
                wde = d;
                return (true);
            }

            if (obj is decimal v)
            {
                wde = decimal.ToDouble(v);
                return (true);
            }

            if (obj is int i)
            {
                wde = i;
                return (true);
            }

            if (obj == null)
            {
                wde = 0;
                return (true);
            }

            wde = double.NaN;
            return (false);
        }

        /// <summary>
        /// Records the layout column for a valid index, which BKeyDelete later relies on. It sets
        /// select-on-entry and reports the column's name and index. Always true.
        /// </summary>
        public virtual bool OnKolEnter(int kol)
        {
            if (kol >= 0)
            {
                _ActieveKolom = m_Opmaak.GeefKolom(kol);
                SetSelectOnEntry();

                if (_ActieveKolomDlgte != null)
                {
                    _ActieveKolomDlgte(_ActieveKolom._Naam, kol);
                }
            }

            return (true);
        }

        public virtual bool OnKolLeave(int kol)
        {
            return (true);
        }

        public virtual bool OnRijEnter(int rij)
        {
            // A negative row (no row) is accepted without action.
            if (rij < 0)
            {
                return (true);
            }

            if (_ActieveRijDlgte != null)
            {
                // The delegate gets the row BGetActiveRowIndex reports at this moment, followed by
                // the entered row.
                _ActieveRijDlgte(BGetActiveRowIndex(), rij);
            }

            if (_GebruikStyle == EGebruikStyles.Gebruiken && m_SheetView.Rows.Count > 0 &&
                rij < m_SheetView.RowCount)
            {
                // Whether the entered row has its own border is remembered in m_HeeftBorder so
                // that OnRijLeave can redraw it. This is only recorded when the row differs from
                // the active one.
                if (rij != BGetActiveRowIndex())
                {
                    m_HeeftBorder = m_SheetView.Rows[rij].Border != null;
                }

                if (GridHeeftFocus())
                {
                    ToonAktieveRijkleurAan(rij);
                }
            }

            return (true);
        }

        /// <summary>
        /// Ends the active-row styling: it switches off the highlight style and, if OnRijEnter saw
        /// a border, redraws it and clears the flag.
        /// </summary>
        public virtual bool OnRijLeave(int rij)
        {
            if (_GebruikStyle == EGebruikStyles.Gebruiken)
            {
                ActieveRegelStyleUit(rij);
                if (m_HeeftBorder)
                {
                    RijRand(rij, true);
                    m_HeeftBorder = false;
                }
            }

            return (true);
        }

        /// <summary>
        /// Puts the shared active-row style on a row. A row past the end of the table first
        /// triggers a grid refresh through the delegate, then is clamped to the last table row.
        /// </summary>
        private void ActieveRegelStyleAan(int rij)
        {
            if (rij >= m_Tabel.AantalRijen())
            {
                _VerversenDlgte?.Invoke(ETeVerversen.Grid);
                rij = m_Tabel.AantalRijen() - 1;
            }

            if (m_ActieveRegelStyle != null)
            {
                BOpmaakRijSoort rijSoort = m_Opmaak.GeefRijSoort(m_Tabel.RijSoort(rij));
                if (rijSoort != null)
                {
                    // The row's own style name is used first; the row kind's default style is the
                    // fallback.
                    string stylename = m_SheetView.Rows[rij].StyleName;
                    if (string.IsNullOrEmpty(stylename))
                    {
                        stylename = rijSoort._StyleName;
                    }
                    NamedStyle rij_style = m_SheetView.NamedStyles.Find(stylename);
                    // The shared style is added to the sheet's named styles only once.
                    if (m_SheetView.NamedStyles.Find(c_ActieveRegelStyle) == null)
                    {
                        m_SheetView.NamedStyles.Add(m_ActieveRegelStyle);
                    }

                    // The style's Parent acts as a cache key. It is rebuilt only when it was last
                    // built from a different row style; otherwise the existing one is used as it
                    // is.
                    if ((rij_style != null) && (m_ActieveRegelStyle.Parent != rij_style.Name))
                    {
                        m_ActieveRegelStyle.Reset();
                        m_ActieveRegelStyle.ResetFont();
                        m_ActieveRegelStyle.ResetBorder();
                        ActieveRegelStyleAankleden(rij, rij_style.ForeColor);

                        m_ActieveRegelStyle.Merge(rij_style);

                        // When both styles have a back color, the two are mixed half and half so
                        // the row's own color still shows through the highlight.
                        if (!rij_style.BackColor.IsEmpty)
                        {
                            if (!m_ActieveRegelStyle.BackColor.IsEmpty)
                            {
                                m_ActieveRegelStyle.BackColor = Blend(m_ActieveRegelStyle.BackColor, rij_style.BackColor, 0.5);
                            }
                        }

                        if (rij_style.Name != c_ActieveRegelStyle)
                        {
                            m_ActieveRegelStyle.Parent = rij_style.Name;
                        }
                    }

                    ZetRijStyle(rij, c_ActieveRegelStyle);
                }
            }
        }

        public void ResetRijKopBackColor(int rij)
        {
            // Color.Empty clears the back color set through m_Verdeler for this row.
            m_Verdeler.BSetBackColor(-1000, rij, Color.Empty);
        }

        public void ResetActieveRijkleur()
        {
            // The highlight is turned off and then back on for the active row. Clearing Parent
            // makes the check in ActieveRegelStyleAan rebuild the style the next time it runs.
            ToonAktieveRijKleur(-1);
            if (m_ActieveRegelStyle != null)
            {
                m_ActieveRegelStyle.Parent = string.Empty;
            }
            ToonAktieveRijKleur(BGetActiveRowIndex());
        }
    }
}
