/*
 * Provides setters and getters on a grid user control that wraps a FarPoint Spread control
 * (m_FPSpread) and its active sheet view (m_SheetView). Cell-level formatting and cell types are
 * forwarded to m_Verdeler, while sheet-wide and control-wide settings go straight to the spread.
 * Most methods take the column before the row and swap them for the spread's row-first calls;
 * BGetCellType is the exception and takes the row first. A few fields are shared across calls:
 * m_ChangeMade, the header border m_CelRand, and m_CurrencySymbol. Edit mode and scrolling to the
 * active cell both depend on how many rows are frozen.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TalviNix.BL.Brink;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Door grid gestuurd gebruikerslaag van gedefinieerd opmaaktype.
    /// </summary>
    public partial class BucGrid : BUserControl
    {
        #region //.public method's for backwards compatability with BGrid
        /// <summary>
        /// Voeg celType toe als kolomoverschrijding.
        /// </summary>
        public void BSetCellType(int kol, int rij, ICellType val)
        {
            m_Verdeler.BSetCellType(kol, rij, val);
        }

        /// <summary>
        /// This overload and the next differ only in parameter order and reach the same m_Verdeler
        /// call. Here erfvanouders defaults to true, so callers can leave it out.
        /// </summary>
        public void BSetCellTypeE(int kol, int rij, ECellType celltype, bool erfvanouders = true)
        {
            m_Verdeler.BSetCellType(erfvanouders, kol, rij, celltype);
        }

        public void BSetCellTypeE(bool erfvanouders, int kol, int rij, ECellType celltype)
        {
            m_Verdeler.BSetCellType(erfvanouders, kol, rij, celltype);
        }

        /// <summary>
        /// Zet de combobox met een text.
        /// </summary>
        public void BSetCellTypeCombo(int kol, int rij, string text)
        {
            m_Verdeler.BSetCellTypeCombo(kol, rij, text);
        }


        public void BSetCellEmpty(int kol, int rij)
        {
            // Only the value is cleared to null. The cell type and per-cell formatting stay in
            // place, so the cell keeps its editor and look.
            m_SheetView.Cells[rij, kol].Value = null;
        }

        public void BSetChangeMade(bool val)
        {
            m_ChangeMade = val;
        }

        public void BSetCol(int col)
        {
            m_SheetView.ActiveColumnIndex = col;
        }

        /// <summary>
        /// De kolomkoppen zichtbaar maken.
        /// </summary>
        public void BSetColHeadersShow(bool val)
        {
            m_SheetView.ColumnHeaderVisible = val;
        }

        /// <summary>
        /// Maak kolom kol zichtbaar of onzichtbaar.
        /// </summary>
        public void BSetColVisible(int kol, bool val)
        {
            m_SheetView.SetColumnVisible(kol, val);
        }

        /// <summary>
        /// Zet het aantal vaste kolommen links van de sheetview.
        /// </summary>
        public void BSetColsFrozen(int val)
        {
            m_SheetView.FrozenColumnCount = val;
        }

        /// <summary>
        /// Zet het aantal kolommen van een sheetview.
        /// </summary>
        public void BSetColumnCount(int val)
        {
            // The assignment is skipped when the count already matches, so a call with an
            // unchanged count leaves the sheet untouched.
            if (m_SheetView.ColumnCount != val)
            {
                m_SheetView.ColumnCount = val;
            }
        }

        /// <summary>
        /// Zet foutmelding in cel respectievelijk uit.
        /// </summary>
        public void BSetError(int col, int row, bool aan, string melding)
        {
            // Cell error display is switched on the first time this method runs and is never
            // switched back off. Later calls with aan false only clear the text.
            if (!m_FPSpread.ShowCellErrors)
            {
                m_FPSpread.ShowCellErrors = true;
            }

            if (aan)
            {
                m_SheetView.Cells[row, col].ErrorText = melding;
                // The row is only ever grown to c_SPELLING_ROW_MIN_HEIGHT, never shrunk. Clearing
                // the error later does not restore the earlier height.
                if (BGetRowHeight(row) < c_SPELLING_ROW_MIN_HEIGHT)
                {
                    BSetRowHeight(row, c_SPELLING_ROW_MIN_HEIGHT);
                }
            }
            else
            {
                m_SheetView.Cells[row, col].ErrorText = null;
            }
        }

        public void BSetColumnHeaderRowHeight(int rij, int val)
        {
            // Values below -1 are clamped to -1, so -5 is written as -1, while 0 and positive
            // heights pass through unchanged.
            m_SheetView.ColumnHeader.Rows[rij].Height = Math.Max(-1, val);
        }

        public void BSetColUserSortIndicator(int kol, int val)
        {
            // The int is cast straight to SortIndicator with no range check, so val must be one of
            // that enum's numeric values.
            m_SheetView.SetColumnSortIndicator(kol, (FarPoint.Win.Spread.Model.SortIndicator)val);
        }

        public void BSetColWidth(int kol, double breed)
        {
            // The width is truncated toward zero before forwarding, so 12.9 becomes 12.
            m_Verdeler.BSetColWidth(kol, (int)breed);
        }

        public void BSetColumnSizeable(int kol, bool val)
        {
            m_SheetView.SetColumnSizeable(kol, val);
        }

        public void BSetCursorPositie(int kol, int rij, int start, int lengte)
        {
            // Order matters here: the cell must be active and edit mode entered before an editing
            // control exists whose selection can be set.
            this.BSetActiveCell(kol, rij, false);
            this.BSetEditMode(true);
            // When the editor is not a GeneralEditor, the requested start and length are silently
            // ignored.
            if (m_FPSpread.EditingControl is GeneralEditor gen)
            {
                gen.SelectionStart = start;
                gen.SelectionLength = lengte;
            }
        }

        public void BSetDecimals(int kol, int rij, short decimals)
        {
            m_Verdeler.BSetDecimals(kol, rij, decimals);
        }

        public void BSetEditMode(bool val)
        {
            int n;

            // When the active row lies inside the frozen rows, freezing is turned off while edit
            // mode starts and then restored. For example, with 2 frozen rows and active row 1,
            // frozen goes 2 to 0, edit mode turns on, and frozen returns to 2. With active row 5,
            // nothing changes.
            if (val)
            {
                n = this.BGetRowsFrozen();
                if (n != 0 && this.BGetActiveRowIndex() < n)
                {
                    this.BSetRowsFrozen(0);
                }
                else
                {
                    // n doubles as a flag: setting it to 0 here skips the restore step below.
                    n = 0;
                }
                m_FPSpread.EditMode = true;
                if (n != 0)
                {
                    this.BSetRowsFrozen(n);
                }
            }
            else
            {
                m_FPSpread.EditMode = false;
            }
        }

        public void BSetEditModePermanent(bool val)
        {
            m_FPSpread.EditModePermanent = val;
        }

        public void BSetEditModeReplace(bool val)
        {
            m_FPSpread.EditModeReplace = val;
        }

        public void BSetFixedPoint(int kol, int rij, bool val)
        {
            m_Verdeler.BSetFixedPoint(kol, rij, val);
        }


        /// <summary>
        /// Writes a double as decimal and returns true on success. Returns false when val is
        /// infinite (nothing is written) or when the cast or write throws an ArgumentException or
        /// OverflowException, in
        /// which case the cell is set to 0.0 and a line is logged.
        /// </summary>
        public bool BSetFloat(int kol, int rij, double val)
        {
            try
            {
                // Only infinities are screened out. NaN gets past this test and makes the decimal
                // cast throw OverflowException, so it ends up in the catch branch and the cell is
                // written as 0.0.
                if (double.IsInfinity(val) == false)
                {
                    // The decimal range is about plus or minus 7.9e28. A value such as 1e30
                    // therefore throws OverflowException here rather than being stored.
                    m_SheetView.SetValue(rij, kol, (decimal)val);
                    return true;
                }
            }
            catch (Exception Fout) when (Fout is ArgumentException || Fout is OverflowException)
            {
                _logger.LogExceptionWithMessage(Fout);

                // max stays 0.0 when the cell type is neither of the two numeric types, so the
                // message then reports a maximum of 0.
                double max = 0.0;
                // Row and column are passed in BGetCellType's row-first order.
                ICellType cellType = this.BGetCellType(rij, kol);

                if (cellType is BEditNumberCellType brink)
                {
                    max = brink.MaximumValue;
                }
                else if (cellType is BEditCurrencyCellType geldd)
                {
                    max = (double)geldd.MaximumValue;
                }

                string kolomnaam;

                // The column name comes from m_Opmaak when that is set; otherwise the column index
                // itself is used as text, for example "3".
                if (m_Opmaak != null)
                {
                    kolomnaam = m_Opmaak.GeefKolom(kol)._Naam;
                }
                else
                {
                    kolomnaam = kol.ToString();
                }

                // "{0,8:N2}" right-aligns in a field at least 8 characters wide, with group
                // separators and two decimals. Longer numbers such as 1e30 simply overflow the
                // width and are not cut.
                var teGroot = string.Format("{0,8:N2}", val);
                var maximum = string.Format("{0,8:N2}", max);
                // The row is reported 1-based, so internal row 0 appears as row 1 in the message.
                var melding = string.Format(ProjectResources.BRB0647, kolomnaam, rij + 1, teGroot, maximum);

                // Besides the logger entry, the message also goes into _logboek under the client's
                // text, and m_Hertekenen is flagged with GetalTeGroot.
                this._logboek.Toevoegen(this._client.Text, rij, melding);
                m_Hertekenen.ZetMelding(BHertekenen.EMelding.GetalTeGroot);

                // The fallback zero is written as a double, not as a decimal like the normal path
                // above.
                m_SheetView.SetValue(rij, kol, 0.0);
            }

            return false;
        }

        public void BSetFont(int kol, int rij, Font val)
        {
            m_Verdeler.BSetFont(kol, rij, val);
        }

        public void BSetForeColor(int kol, int rij, Color val)
        {
            m_Verdeler.BSetForeColor(kol, rij, val);
        }

        public void BSetGridColor(int kol, int rij, Color color)
        {
            m_Verdeler.BSetGridColor(kol, rij, color);
        }

        public void BSetGridShowHoriz(int kol, int rij, bool val)
        {
            m_Verdeler.BSetGridShowHoriz(kol, rij, val);
        }

        public void BSetGridShowVert(int kol, int rij, bool val)
        {
            m_Verdeler.BSetGridShowVert(kol, rij, val);
        }

        public void BSetInteger(int kol, int rij, int waarde)
        {
            m_SheetView.SetValue(rij, kol, waarde);
        }

        public void BSetKolKopText(int kol, int rij, string text)
        {
            m_SheetView.ColumnHeader.Cells[rij, kol].Text = text;
        }

        public void BSetKolKopRand(int kol, int rij, bool maken)
        {
            // A single border object, created lazily in green with thickness 2, is shared by every
            // header cell that gets a border. If the other overload has already replaced
            // m_CelRand, this overload reuses that border, whatever its colour.
            if (m_CelRand == null)
            {
                m_CelRand = new RoundedLineBorder(Color.Green, 2);
            }

            m_SheetView.ColumnHeader.Cells[rij, kol].Border = maken ? m_CelRand : null;
        }

        public void BSetKolKopRand(int kol, int rij, bool maken, Color kleur, int dikte)
        {
            // Casting a null m_CelRand gives null, and the null test comes first in the condition
            // below, so rand is only dereferenced when a border exists.
            var rand = (RoundedLineBorder)m_CelRand;
            if (m_CelRand == null || rand.Color != kleur || rand.Thickness != dikte)
            {
                // A different colour or thickness replaces the shared border. Header cells that
                // already hold the previous border object keep it.
                m_CelRand = new RoundedLineBorder(kleur, dikte);
            }

            m_SheetView.ColumnHeader.Cells[rij, kol].Border = maken ? m_CelRand : (IBorder)null;
        }

        public void BSetLock(int kol, int rij, bool val)
        {
            m_Verdeler.BSetLock(kol, rij, val);
        }

        public void BSetLockBackColor(Color color)
        {
            m_Verdeler.BSetLockBackColor(color);
        }

        public void BSetLockForeColor(Color color)
        {
            m_Verdeler.BSetLockForeColor(color);
        }

        public void BSetOperationMode(EGridOperationMode val)
        {
            // The value is passed through by number, so each EGridOperationMode member maps to the
            // OperationMode member with the same numeric value.
            m_SheetView.OperationMode = (OperationMode)val;
        }

        public void BSetProtect(bool val)
        {
            m_SheetView.Protect = val;
        }

        public void BSetPreferredColumnHeaderRowHeight(int rij)
        {
            // The header row's own preferred height for its current content is applied as its
            // height.
            float n = m_SheetView.ColumnHeader.Rows[rij].GetPreferredHeight();
            m_SheetView.ColumnHeader.Rows[rij].Height = n;

        }

        public void BSetRetainSelBlock(bool val)
        {
            m_FPSpread.RetainSelectionBlock = val;
        }

        public void BSetRijKopText(int kol, int rij, string text)
        {
            m_SheetView.RowHeader.Cells[rij, kol].Text = text;
        }

        public void BSetRow(int row)
        {
            m_SheetView.ActiveRowIndex = row;
        }

        public void BSetActiveRowBackColor(Color color)
        {
            // When there is no active row, nothing is changed.
            if (m_SheetView.ActiveRow != null)
            {
                m_SheetView.ActiveRow.BackColor = color;
            }
        }

        public void BSetActiveRowFont(Font font)
        {
            if (m_SheetView.ActiveRow != null)
            {
                m_SheetView.ActiveRow.Font = font;
            }
        }

        public void BSetRowCount(int val)
        {
            if (m_SheetView.RowCount != val)
            {
                // AantalRijenGewijzigd runs only when the count really changes, because an equal
                // count skips this whole block.
                m_SheetView.RowCount = val;
                this.AantalRijenGewijzigd();
            }
        }

        public void BSetRowHeaderColumnCount(int val)
        {
            m_SheetView.RowHeaderColumnCount = val;
        }

        public void BSetRowHeaderAutoTextIndex(int val)
        {
            m_SheetView.RowHeaderAutoTextIndex = val;
        }

        public void BSetRowHeadersShow(bool val)
        {
            m_SheetView.RowHeaderVisible = val;
        }

        public void BSetRowHeight(int rij, int hoog)
        {
            m_SheetView.SetRowHeight(rij, hoog);
        }

        public virtual void BSetRowVisible(int rij, bool bvisible)
        {
            m_SheetView.SetRowVisible(rij, bvisible);
        }

        public void BSetRowsFrozen(int val)
        {
            m_SheetView.FrozenRowCount = val;
        }

        public void BSetRowSizeable(int rij, bool val)
        {
            m_SheetView.SetRowSizeable(rij, val);
        }

        public void BSetScrollBars(EGridScrollBars val)
        {
            // Both bars default to Never. Any value not matched below, including one outside the
            // listed cases, leaves both bars hidden.
            var horScroll = ScrollBarPolicy.Never;
            var verScroll = ScrollBarPolicy.Never;

            switch (val)
            {
                // Always forces both bars to show, whereas Both shows each bar only when it is
                // needed.
                case (EGridScrollBars.Always):
                    horScroll = ScrollBarPolicy.Always;
                    verScroll = ScrollBarPolicy.Always;
                    break;
                case (EGridScrollBars.Both):
                    horScroll = ScrollBarPolicy.AsNeeded;
                    verScroll = ScrollBarPolicy.AsNeeded;
                    break;
                case (EGridScrollBars.Horizontal):
                    horScroll = ScrollBarPolicy.AsNeeded;
                    verScroll = ScrollBarPolicy.Never;
                    break;
                case (EGridScrollBars.Vertical):
                    horScroll = ScrollBarPolicy.Never;
                    verScroll = ScrollBarPolicy.AsNeeded;
                    break;
            }
            m_FPSpread.HorizontalScrollBarPolicy = horScroll;
            m_FPSpread.VerticalScrollBarPolicy = verScroll;
        }

        public void BSetScrollBarMaxAllign(bool maxAllign)
        {
            m_FPSpread.ScrollBarMaxAlign = maxAllign;
        }

        public void BSetSelBackColor(Color color)
        {
            m_Verdeler.BSetSelBackColor(color);
        }

        public void BSetSelForeColor(Color color)
        {
            m_Verdeler.BSetSelForeColor(color);
        }

        public void BSetSheetViewText(int kol, int rij, string text)
        {
            m_SheetView.SetValue(rij, kol, text);
        }

        public void BSetText(int kol, int rij, string text)
        {
            m_Verdeler.BSetText(kol, rij, text);
        }

        public void BSetTextTip(ETextTipConstants val)
        {
            // This is a numeric cast, so ETextTipConstants values must match TextTipPolicy values
            // one to one.
            m_FPSpread.TextTipPolicy = (TextTipPolicy)val;
        }

        public void BSetTopRow(int val)
        {
            // Only row viewport 0 is affected; BSetViewportTopRow lets the caller choose a
            // viewport.
            m_FPSpread.SetViewportTopRow(0, val);
        }

        public void BSetTypeCheckBoxImages(int kol, int rij, ImageList il)
        {
            // Nothing happens unless the cell's type is a CheckBoxCellType.
            if (BGetCellType(rij, kol) is CheckBoxCellType z)
            {
                // Image 0 serves every unchecked state and image 1 every checked state. il must
                // therefore hold at least two images, or the indexer throws.
                var pic = new CheckBoxPicture
                {
                    False = il.Images[0],
                    FalseDisabled = il.Images[0],
                    FalsePressed = il.Images[0],
                    True = il.Images[1],
                    TrueDisabled = il.Images[1],
                    TruePressed = il.Images[1]
                };

                // A third image, when present, is used for all indeterminate states; extra images
                // beyond that are ignored.
                if (il.Images.Count >= 3)
                {
                    pic.Indeterminate = il.Images[2];
                    pic.IndeterminateDisabled = il.Images[2];
                    pic.IndeterminatePressed = il.Images[2];
                }

                z.Picture = pic;
            }
        }

        public void BSetTypeCheckBoxThreeState(int kol, int rij, bool value)
        {
            if (BGetCellType(rij, kol) is CheckBoxCellType z)
            {
                z.ThreeState = value;
                // The changed type is set back on the cell through BSetCellType, so it is applied
                // as that cell's own cell type.
                BSetCellType(kol, rij, z);
            }
        }

        public void BSetTypeComboBoxCurSel(int kol, int rij, short val)
        {
            m_Verdeler.BSetTypeComboBoxCurSel(kol, rij, val);
        }

        public void BSetTypeComboBoxList(int kol, int rij, string[] val)
        {
            m_Verdeler.BSetTypeComboBoxList(kol, rij, val);
        }

        public void BSetTypeComboBoxWidth(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeComboBoxWidth(kol, rij, val);
        }

        public void BSetTypeCurrencyDecimal(int kol, int rij, string dec)
        {
            m_Verdeler.BSetTypeCurrencyDecimal(kol, rij, dec);
        }

        public void BSetTypeCurrencyDecPlaces(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeCurrencyDecPlaces(kol, rij, val);
        }

        public void BSetTypeCurrencyNegStyle(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeCurrencyNegStyle(kol, rij, val);
        }

        public void BSetTypeCurrencyPosStyle(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeCurrencyPosStyle(kol, rij, val);
        }

        public void BSetTypeCurrencyLeadingZero(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeCurrencyLeadingZero(kol, rij, val);
        }

        public void BSetTypeCurrencyShowSep(int kol, int rij, bool val)
        {
            m_Verdeler.BSetTypeCurrencyShowSeparator(kol, rij, val);
        }

        public void BSetTypeCurrencySeparator(int kol, int rij, string val)
        {
            m_Verdeler.BSetTypeCurrencySeparator(kol, rij, val);
        }

        public void BSetTypeCurrencyShowSymbol(int kol, int rij, bool val)
        {
            m_Verdeler.BSetTypeCurrencyShowSymbol(kol, rij, val);
        }

        public void BSetTypeCurrencySymbol(int kol, int rij, string val)
        {
            // Only the pair kol == -1 and rij == -1 stores the symbol in m_CurrencySymbol instead
            // of forwarding it. A pair such as (-1, 3) is still forwarded to m_Verdeler.
            if (rij != -1 || kol != -1)
            {
                m_Verdeler.BSetTypeCurrencySymbol(kol, rij, val);
            }
            else
            {
                m_CurrencySymbol = val;
            }
        }


        public void BSetTypeDateFormat(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeDateFormat(kol, rij, val);
        }

        public void BSetTypeDateUserDefined(int kol, int rij, string val)
        {
            m_Verdeler.BSetTypeDateUserDefined(kol, rij, val);
        }

        public void BSetTypeDateSeparator(int kol, int rij, string val)
        {
            m_Verdeler.BSetTypeDateSeparator(kol, rij, val);
        }

        public void BSetTypeEditCharCase(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeEditCharCase(kol, rij, val);
        }

        public void BSetTypeHAlign(int kol, int rij, ETypeHAlign val)
        {
            m_Verdeler.BSetTypeHAlign(kol, rij, val);
        }

        public void BSetTypeEditMultiLine(int kol, int rij, bool val)
        {
            m_Verdeler.BSetTypeEditMultiLine(kol, rij, val);
        }

        public void BSetTypeEllipses(int kol, int rij, StringTrimming val)
        {
            m_Verdeler.BSetTypeEllipses(kol, rij, val);
        }

        public void BSetTypeMaxEditLen(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeMaxEditLen(kol, rij, val);
        }

        public void BSetTypeNegRed(int kol, int rij, bool val)
        {
            m_Verdeler.BSetTypeNegRed(kol, rij, val);
        }

        public void BSetTypeNumberDecimal(int kol, int rij, string dec)
        {
            m_Verdeler.BSetTypeNumberDecimal(kol, rij, dec);
        }

        public void BSetTypeNumberDecPlaces(int kol, int rij, int dec)
        {
            m_Verdeler.BSetTypeNumberDecPlaces(kol, rij, dec);
        }

        public void BSetTypeNumberLeadingZero(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeNumberLeadingZero(kol, rij, val);
        }

        public void BSetTypeNumberMax(int kol, int rij, double val)
        {
            m_Verdeler.BSetTypeNumberMax(kol, rij, val);
        }

        public void BSetTypeNumberMin(int kol, int rij, double val)
        {
            m_Verdeler.BSetTypeNumberMin(kol, rij, val);
        }

        public void BSetTypeNumberNegStyle(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeNumberNegStyle(kol, rij, val);
        }

        public void BSetTypeNumberShowSep(int kol, int rij, bool val)
        {
            m_Verdeler.BSetTypeNumberShowSeparator(kol, rij, val);
        }

        public void BSetTypeNumberSeparator(int kol, int rij, string val)
        {
            m_Verdeler.BSetTypeNumberSeparator(kol, rij, val);
        }

        public void BSetTypePercentDecimal(int kol, int rij, string dec)
        {
            m_Verdeler.BSetTypePercentDecimal(kol, rij, dec);
        }

        public void BSetTypePercentDecPlaces(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypePercentDecPlaces(kol, rij, val);
        }


        public void BSetTypePercentNegStyle(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypePercentNegStyle(kol, rij, val);
        }

        public void BSetTypePercentLeadingZero(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypePercentLeadingZero(kol, rij, val);
        }

        public void BSetTypePicMask(int kol, int rij, string val)
        {
            m_Verdeler.BSetTypePicMask(kol, rij, val);
        }

        public void BSetTypeSpin(int kol, int rij, bool val)
        {
            m_Verdeler.BSetTypeSpin(kol, rij, val);
        }

        public void BSetTypeTextOrient(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeTextOrient(kol, rij, val);
        }

        public void BSetTypeTextOrientKop(int kol, int rij, int val)
        {
            m_Verdeler.BSetTypeTextOrientKop(kol, rij, val);

        }

        public void BSetTypeTextWordWrap(int kol, int rij, bool val)
        {
            m_Verdeler.BSetTypeTextWordWrap(kol, rij, val);
        }

        public void BSetTypeVAlign(int kol, int rij, ETypeVAlign val)
        {
            m_Verdeler.BSetTypeVAlign(kol, rij, val);
        }

        public void BSetUserColAction(int kol, EGridUserColAction colAction)
        {     
            // The indicator flag starts true, and only the SortNoIndicator case clears it before
            // jumping into the Sort case.
            bool AutoSortIndicator = true;

            switch (colAction)
            {
                case (EGridUserColAction.Sort):

                    // Sorting is switched on for this one column only. Default leaves the column's
                    // current sort settings as they are rather than resetting them.
                    Column c = m_SheetView.Columns[kol];
                    c.AllowAutoSort = true;
                    c.ShowSortIndicator = AutoSortIndicator;
                    break;

                case (EGridUserColAction.SortNoIndicator):
                    AutoSortIndicator = false;
                    // Control jumps to the Sort case with AutoSortIndicator already false, so the
                    // column sorts but shows no indicator.
                    goto case (EGridUserColAction.Sort);
                case (EGridUserColAction.Default):
                default:
                    break;
            }
        }

        public void BSetUserColAction(EGridUserColAction val)
        {
            // Unlike the single-column overload, this overload sets every column. Default turns
            // sorting and indicators off, Sort turns both on, and SortNoIndicator enables sorting
            // without an indicator.
            bool columnSort = val != EGridUserColAction.Default;
            bool columnIndicator = val == EGridUserColAction.Sort;
            foreach (Column col in m_SheetView.Columns)
            {
                col.AllowAutoSort = columnSort;
                col.ShowSortIndicator = columnIndicator;
            }

        }

        public void BSetRowTag(int rij, object tag)
        {
            m_SheetView.Rows.Get(rij).Tag = tag;
        }

        public object BGetRowTag(int rij)
        {
            return m_SheetView.Rows.Get(rij).Tag;
        }

        public int BGetRowWithTag(object tag)
        {
            // This is a linear scan that returns the first row whose tag Equals the argument, or
            // -1 when none does. Rows with no tag are skipped.
            for (int i = 0; i < m_SheetView.Rows.Count; ++i)
            {
                Row row = m_SheetView.Rows.Get(i);
                if (row.Tag != null && row.Tag.Equals(tag))
                {
                    return i;
                }
            }
            return -1;
        }

        public void BSetValue(int kol, int rij, object val)
        {
            m_SheetView.SetValue(rij, kol, val);
        }

        protected void BSetModelDataValue(int kol, int rij, object val)
        {
            // The value is written through the sheet's data model instead of through
            // SheetView.SetValue.
            m_SheetView.Models.Data.SetValue(rij, kol, val);
        }

        public void BSetViewportLeftColumn(int kol)
        {
            // Only column viewport 0 is compared and moved, and the move is skipped when that
            // viewport already starts at kol.
            if (BGetViewportLeftColumn(0) != kol)
            {
                m_FPSpread.SetViewportLeftColumn(0, kol);
            }
        }

        public void BSetViewportTopRow(int rowViewportIndex, int row)
        {
            m_FPSpread.SetViewportTopRow(rowViewportIndex, row);
        }

        public void BShowActiveCell()
        {
            // Unlike the overloads below, this version does not check the frozen rows and always
            // scrolls to the cell's centre row and right side.
            m_FPSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Right);
        }

        public void BShowActiveCell(EGridVerticalPosition vert, EGridHorizontalPosition horz)
        {
            if (KanShowActiveCell())
            {
                m_FPSpread.ShowActiveCell((VerticalPosition)vert, (HorizontalPosition)horz);
            }
        }

        public void BShowActiveCell(EGridToonRij mode)
        {
            if (KanShowActiveCell())
            {
                // A mode other than Nearest or Center does nothing.
                switch (mode)
                {
                    case EGridToonRij.Nearest:
                        m_FPSpread.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        break;
                    case EGridToonRij.Center:
                        m_FPSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Nearest);
                        break;
                }

            }
        }

        private bool KanShowActiveCell()
        {
            int num = this.BGetRowsFrozen();
            // Returns false when the active row lies inside the frozen rows. For example, with 3
            // frozen rows and active row 1 the result is false; with no frozen rows it is always
            // true.
            if (num != 0 && num > this.BGetActiveRowIndex())
            {
                return false;
            }
            return true;
        }

        public void BShowRow(EGridToonRij mode)
        {
            if (KanShowActiveCell())
            {
                int n = this.BGetActiveRowIndex();
                // The row is scrolled within the viewport index that the spread reports for the
                // active row, using Nearest for that mode and Center for any other mode.
                int v = m_FPSpread.GetActiveRowViewportIndex(0);
                VerticalPosition pos = (mode == EGridToonRij.Nearest) ? VerticalPosition.Nearest : VerticalPosition.Center;
                m_FPSpread.ShowRow(v, n, pos);
            }
        }

        public int BGetActiveColumnIndex()
        {
            return m_SheetView.ActiveColumnIndex;
        }

        public int BGetActiveRowIndex()
        {
            return m_SheetView.ActiveRowIndex;
        }

        public bool BGetAllowCellOverflow()
        {
            return m_FPSpread.AllowCellOverflow;
        }

        public bool BGetAllowEditOverflow()
        {
            return m_FPSpread.AllowEditOverflow;
        }

        public bool BGetAutoCalc()
        {
            return m_SheetView.AutoCalculation;
        }

        public Color BGetBackColor(int kol, int rij)
        {
            return m_Verdeler.BGetBackColor(kol, rij);
        }
        
        public void BGetCellFromClientCoord(int x, int y, out int col, out int row)
        {
            m_Verdeler.BGetCellFromClientCoord(x, y, out col, out row);
        }

        public string BGetCellNote(int kol, int rij)
        {
            return m_SheetView.GetNote(rij, kol);
        }

        public object BGetCellTag(int kol, int rij)
        {
            return m_SheetView.GetTag(rij, kol);
        }

        public ICellType BGetCellType(int rij, int kol)
        {
            return m_Verdeler.BGetCellType(rij, kol);
        }

        public ECellType BGetCellTypeE(int kol, int rij)
        {
            return m_Verdeler.BGetCellTypeE(kol, rij);
        }
        
        public bool BGetChangeMade()
        {
            return m_ChangeMade;
        }

        public int BGetCol()
        {
            return m_SheetView.ActiveColumnIndex;
        }

        public int BGetColBase1()
        {
            // This returns the active column counted from 1, so index 0 gives 1; BGetRowBase1 does
            // the same for rows.
            return m_SheetView.ActiveColumnIndex + 1;
        }

        public int BGetColFrozenWidth()
        {
            int w = 0;
            for (int i = 0; i < m_SheetView.FrozenColumnCount; ++i)
            {
                // Each width is truncated before it is added, so two frozen columns of 10.6 give
                // 20, not 21.
                w += (int)m_SheetView.Columns[i].Width;
            }
            return w;
        }

        public int BGetColHeaderHeight()
        {
            return m_Verdeler.BGetColHeaderHeight();
        }

        public bool BInRowHeader(int x)
        {
            // The column viewport under x selects which row header rectangle is tested. The test
            // is inclusive, so x on the right edge still counts as inside the row header.
            int col = m_FPSpread.GetColumnViewportIndexFromX(x);
            Rectangle rect = m_FPSpread.GetRowHeaderRectangle(col);
            return x <= rect.Right;
        }

        public bool BInColumnHeader(int y)
        {
            // The same approach applies vertically: the header rectangle of the row viewport under
            // y is used, and y on its bottom edge counts as inside.
            int row = m_FPSpread.GetRowViewportIndexFromY(y);
            Rectangle rect = m_FPSpread.GetColumnHeaderRectangle(row);
            return y <= rect.Bottom;
        }

        public int BGetColumnHeaderRowCount()
        {
            return m_SheetView.ColumnHeaderRowCount;
        }

        public float BGetColumnHeaderRowHeight(int rij)
        {
            return m_SheetView.ColumnHeader.Rows[rij].Height;
        }

        public bool BGetColHeadersShow()
        {
            return m_SheetView.ColumnHeaderVisible;
        }

        public bool BGetColVisible(int kol)
        {
            return m_SheetView.GetColumnVisible(kol);
        }

        public int BGetColsFrozen()
        {
            return m_SheetView.FrozenColumnCount;
        }

        public int BGetColsVisible(int kol_1, int kol_2)
        {
            _statics.Ordenen(ref kol_1, ref kol_2);
            // After _statics.Ordenen has adjusted the pair, -1 at the start means the first column
            // and -1 at the end means the last column. With (-1, -1), 5 columns and 2 of them
            // hidden, the result is 3.
            if (kol_1 == -1)
            {
                kol_1 = 0;
            }
            if (kol_2 == -1)
            {
                kol_2 = m_SheetView.ColumnCount - 1;
            }
            int n = 0;
            // Both ends are inclusive.
            for (int i = kol_1; i <= kol_2; ++i)
            {
                if (m_SheetView.GetColumnVisible(i))
                {
                    n++;
                }
            }
            return n;
        }

        public int BGetColumnCount()
        {
            return m_SheetView.ColumnCount;
        }

        public int BGetColUserSortIndicator(int kol)
        {
            return (int)m_SheetView.GetColumnSortIndicator(kol);
        }

        public double BGetColWidth(int kol)
        {
            return m_Verdeler.BGetColWidth(kol);
        }

        public int BGetCursorPositie()
        {
            if (m_FPSpread.EditingControl is GeneralEditor gen)
            {
                // This returns the end of the selection, start plus length, so start 3 and length
                // 2 give 5. The result is -1 without a GeneralEditor. BGetEditPos returns the
                // start instead.
                return gen.SelectionStart + gen.SelectionLength;
            }
            return -1;
        }

        public Control BGetEditingControl()
        {
            return m_FPSpread.EditingControl;
        }

        public bool BGetEditMode()
        {
            return m_FPSpread.EditMode;
        }

        public int BGetEditPos()
        {
            int n = -1;

            // The editor is only read while edit mode is on; otherwise -1 is returned even when an
            // editing control exists.
            if (this.BGetEditMode())
            {
                GeneralEditor z = this.BGetEditingControl() as GeneralEditor;
                if (z != null)
                {
                    n = z.SelectionStart;
                }
            }
            return n;
        }

        public bool BGetEditModePermanent()
        {
            return m_FPSpread.EditModePermanent;
        }

        public bool BGetEditModeReplace()
        {
            return m_FPSpread.EditModeReplace;
        }

        public Font BGetFont(int kol, int rij)
        {
            return m_Verdeler.BGetFont(kol, rij);
        }

        public Font BGetFont()
        {
            // This returns the font of the active cell.
            return m_Verdeler.BGetFont(this.BGetCol(), this.BGetRow());
        }

        public Color BGetForeColor(int kol, int rij)
        {
            return m_Verdeler.BGetForeColor(kol, rij);
        }

        public Color BGetGridColor(int kol, int rij)
        {
            return m_Verdeler.BGetGridColor(kol, rij);
        }

        public bool BGetGridShowHoriz(int kol, int rij)
        {
            return m_Verdeler.BGetGridShowHoriz(kol, rij);
        }

        public bool BGetGridShowVert(int kol, int rij)
        {
            return m_Verdeler.BGetGridShowVert(kol, rij);
        }

        public int BGetInteger(int kol, int rij)
        {
            return m_Verdeler.BGetInteger(kol, rij);
        }

        public bool BGetLock(int kol, int rij)
        {
            return m_Verdeler.BGetLock(kol, rij);
        }

        public Color BGetLockBackColor()
        {
            return m_Verdeler.BGetLockBackColor();
        }

        public Color BGetLockForeColor()
        {
            return m_Verdeler.BGetLockForeColor();
        }

        public int BGetMaxTextCellHeight(int kol, int rij)
        {
            return m_SheetView.GetPreferredCellSize(rij, kol).Height;
        }

        public double BGetMaxTextColWidth(int kol)
        {
            return m_SheetView.GetPreferredColumnWidth(kol);
        }

        public double BGetMaxTextRowHeight(int rij)
        {
            return m_SheetView.GetPreferredRowHeight(rij);
        }

        public float BGetPreferredRowHeight(int rij)
        {
            float flt = 0;
            // Three ranges apply to rij. Zero or more means a data row. -1 reads nothing and falls
            // back to the default height. Below -1 means a column header row at rij + 1000, so
            // -1000 reads header row 0 and -999 reads header row 1.
            if (rij >= 0)
            {
                flt = m_SheetView.GetPreferredRowHeight(rij, true);
            }
            else if (rij != -1)
            {
                flt = m_SheetView.ColumnHeader.Rows[rij + 1000].GetPreferredHeight();
            }

            // A zero or negative preferred height falls back to the sheet's default row height.
            if (flt > 0)
            {
                return flt;
            }
            else
            {
                return m_SheetView.Rows.Default.Height;
            }
        }

        public float BGetDefautHoogte()
        {
            return m_SheetView.Rows.Default.Height;
        }

        public bool BGetProtect()
        {
            return m_SheetView.Protect;
        }

        public int BGetRow()
        {
            return m_SheetView.ActiveRowIndex;
        }

        public int BGetRowBase1()
        {
            return m_SheetView.ActiveRowIndex + 1;
        }

        public int BGetRowCount()
        {
            return m_SheetView.RowCount;
        }

        public int BGetRowFrozenHeight()
        {
            int flt = 0;

            for (int i = 0; i < m_SheetView.FrozenRowCount; ++i)
            {
                // As with the frozen column width, each row height is truncated before summing.
                flt += (int)m_SheetView.Rows[i].Height;
            }
            return flt;
        }

        public int BGetRowHeaderWidth()
        {
            return m_Verdeler.BGetRowHeaderWidth();
        }

        public bool BGetRowHeadersShow()
        {
            return m_SheetView.RowHeaderVisible;
        }

        public int BGetRowHeight(int rij)
        {
            // The height is returned as an int.
            return m_SheetView.GetRowHeight(rij);
        }

        public bool BGetRowVisible(int rij)
        {
            return m_SheetView.GetRowVisible(rij);
        }

        public int BGetRowsFrozen()
        {
            return m_SheetView.FrozenRowCount;
        }

        public Color BGetSelBackColor()
        {
            return m_Verdeler.BGetSelBackColor();
        }

        #endregion
    }
}
