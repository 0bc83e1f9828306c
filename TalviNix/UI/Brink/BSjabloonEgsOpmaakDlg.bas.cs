/*
 * Maps the controls on the cell-formatting tabs for currency, number and percent cells to two
 * places: the property set _EigenschapSet and the grid cell at SKol, SRij in _Grid. Each tab's
 * Layout handler fills its controls from the grid and the set while _LayoutInit is true, so that
 * change handlers fired by those assignments return at once. Once the flag is false, each user
 * change passes through the same pattern: SaveKopregel, write the value to _EigenschapSet, usually
 * apply it to _Grid, then RestoreKopregel. A few options are written only to the set, and some set
 * keys are shared across all three tabs. The cell-type list and the tab selection are kept in step
 * through EListCelType.
 */
using System;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.Data;

namespace TalviNix.UI.Brink;

/// <summary>
/// BSjabloonEgsOpmaakDlg opmaakt de grid cel.
/// </summary>
public partial class BSjabloonEgsOpmaakDlg : BDialog
{
    /// <summary>
    /// Resets properties that belong to the given cell type to neutral values in _EigenschapSet:
    /// empty strings, false, or the registered default length. The grid is not touched. For any
    /// cell type other than Text, StaticText and MultiLineEdit, the switch matches nothing and the
    /// set is left unchanged.
    /// </summary>
    private void VerwijderEigenschappen(ECellType ecelltype)
    {
        switch (ecelltype)
        {
            case ECellType.Text:
                _EigenschapSet.Wijzigen(EgsID.EgsContTypeNullChar, string.Empty);
                _EigenschapSet.Wijzigen(EgsID.EgsTextTypeEditAllowTab, false);
                _EigenschapSet.Wijzigen(EgsID.EgsTextTypeEditTextCrCh, string.Empty);
                return;
            case ECellType.StaticText:
                _EigenschapSet.Wijzigen(EgsID.EgsTextTypeAutoHarAlign, false);
                return;
            case ECellType.MultiLineEdit:
                _EigenschapSet.Wijzigen(EgsID.EgsTextTypeBrinkSelect, false);
                _EigenschapSet.Wijzigen(EgsID.EgsTextTypeEditAllowTab, false);
                SGridEigenschap maxEditLen = BGridEigenschappen.GeefGridEigenschap(EgsID.TypeMaxEditLen);
                // Falls back to 1 when no default is registered for the maximum edit length.
                _EigenschapSet.Wijzigen(EgsID.TypeMaxEditLen, maxEditLen != null ? maxEditLen._DefaultWaarde : (object)1);
                _EigenschapSet.Wijzigen(EgsID.EgsTextTypeAutoHarAlign, false);
                _EigenschapSet.Wijzigen(EgsID.EgsPercentTypeBrinkSpecSpaceEnd, false);
                _EigenschapSet.Wijzigen(EgsID.EgsMaskTypeBrinkMask, string.Empty);
                _EigenschapSet.Wijzigen(EgsID.EgsMaskTypeBrinkMaskRes, string.Empty);
                return;
        }
    }

    /// <summary>
    /// Called before a setting is written so that RestoreKopregel can put back what it keeps for
    /// row SRij. It does nothing when _SjabloonGrid is null.
    /// </summary>
    private void SaveKopregel()
    {
        _SjabloonGrid?.SaveKopregel(SRij);
    }

    /// <summary>
    /// Pairs with SaveKopregel and runs after the grid has been changed. It also refreshes
    /// _SjabloonGrid so the restored row is redrawn. Every change handler below calls it last, so
    /// the two calls bracket the write.
    /// </summary>
    private void RestoreKopregel()
    {
        if (_SjabloonGrid != null) {
            _SjabloonGrid.RestoreKopregel(SRij);
            _SjabloonGrid.Refresh();
        }
    }

    /// <summary>
    /// Chooses the tab page that edits the given list cell type. A tab is selected only when a page
    /// matched and activeer is true. With activeer false, or a type outside the seven cases, the
    /// current tab stays as it is.
    /// </summary>
    private void CelTypeTabActiveer(EListCelType listceltype, bool activeer)
    {
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl uTabPageControl = null;
        switch (listceltype)
        {
            case EListCelType.Currency:
                uTabPageControl = UtpCelTypeValuta;
                break;
            case EListCelType.Number:
                uTabPageControl = UtpCelTypeGetal;
                break;
            case EListCelType.Percent:
                uTabPageControl = UtpCelTypePercentage;
                break;
            case EListCelType.Edit:
                uTabPageControl = UtpCelTypeTekst;
                break;
            case EListCelType.PIC:
                uTabPageControl = UtpCelTypeMasker;
                break;
            case EListCelType.Static:
                uTabPageControl = UtpCelTypeStatic;
                break;
            case EListCelType.Date:
                uTabPageControl = UtpCelTypeDatum;
                break;
        }
        if (uTabPageControl != null && activeer)
        {
            UtcCelType.SelectedTab = uTabPageControl.Tab;
        }
    }

    /// <summary>
    /// Turns the list selection into an ECellType when the list loses focus. It applies the new
    /// type to the grid and then records it in the set under EgsEgsCelType.
    /// </summary>
    private void m_Cellv_Type_Leave(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        ECellType claCellType = ECellType.None;
        // The list item's position is read as an EListCelType value, so the list order must match
        // that enum. With no item focused nothing matches.
        switch (m_Cellv_Type.FocusedItem?.Index)
        {
            case (int)EListCelType.Currency:
                claCellType = ECellType.Currency;
                break;
            case (int)EListCelType.Number:
                claCellType = ECellType.Number;
                break;
            case (int)EListCelType.Percent:
                claCellType = ECellType.Percent;
                break;
            case (int)EListCelType.Edit:
                claCellType = ECellType.MultiLineEdit;
                break;
            case (int)EListCelType.PIC:
                claCellType = ECellType.Text;
                break;
            case (int)EListCelType.Static:
                claCellType = ECellType.StaticText;
                break;
            case (int)EListCelType.Date:
                claCellType = ECellType.DateTime;
                break;
            // Position 7 has no EListCelType constant here and is matched by its number, giving
            // the Time type.
            case 7:
                claCellType = ECellType.Time;
                break;
            default:
                break;
        }
        // None leaves both the grid and the set unchanged. Text records the type only in the set,
        // without calling BSetCellTypeE. Every other type is applied to the grid cell first and
        // then recorded in the set.
        switch (claCellType)
        {
            case ECellType.None:
                return;
            case ECellType.Text:
                break;
            default:
                _Grid.BSetCellTypeE(SKol, SRij, claCellType, true);
                break;
        }
        _EigenschapSet.Wijzigen(EgsID.EgsEgsCelType, claCellType);
    }

    /// <summary>
    /// Caps the given up-down at the EgsCellTypeMaxDecimals value from the model set. When there is
    /// no model set, or that property is not a BTGE_Integer, the existing Maximum is kept.
    /// </summary>
    private void SetMaxDecimalen(NumericUpDown ud)
    {
        if (_ModelEigenschapSet != null)
        {
            BTGE_Integer tge_Integer = _ModelEigenschapSet.GeefGridEigenschap(EgsID.EgsCellTypeMaxDecimals) as BTGE_Integer;

            if (tge_Integer != null)
            {
                ud.Maximum = tge_Integer._Waarde;
            }
        }
    }

    /// <summary>
    /// The set key written depends on the model set. If it holds an EgsTextTypeFont property, the
    /// checkbox state goes to that key; otherwise it goes to EgsTextTypeBrinkSelect. Only the set
    /// changes, and there is no _LayoutInit guard.
    /// </summary>
    private void m_Celck_BrinkSelecteren_CheckedChanged(object sender, System.EventArgs e)
    {
        var v = ((CheckBox)sender).Checked;
        if (_ModelEigenschapSet.GeefGridEigenschap(EgsID.EgsTextTypeFont) != null)
            _EigenschapSet.Wijzigen(EgsID.EgsTextTypeFont, v);
        else
            _EigenschapSet.Wijzigen(EgsID.EgsTextTypeBrinkSelect, v);
    }

    /// <summary>
    /// Writes only to the set and has no _LayoutInit guard, so it also runs when the checkbox is
    /// set from code.
    /// </summary>
    private void m_Celck_BrinkToonPositie_CheckedChanged(object sender, System.EventArgs e)
    {
        var v = ((CheckBox)sender).Checked;
        _EigenschapSet.Wijzigen(EgsID.EgsTextTypeEditAllowTab, v);
    }

    /// <summary>
    /// Fixed-point option on the number tab, which the number Layout handler fills from
    /// EgsCurrencyTypeSpecFixedPoint.
    /// </summary>
    private void m_Celck_BrinkDrijvendeKomma_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        var v = ((CheckBox)sender).Checked;
        _EigenschapSet.Wijzigen(EgsID.EgsCurrencyTypeSpecFixedPoint, v);
        // The set stores the box state as is, while the grid receives its inverse. For example, a
        // checked box stores true and calls BSetFixedPoint with false.
        _Grid.BSetFixedPoint(SKol, SRij, !v);

        RestoreKopregel();
    }

    /// <summary>
    /// Stores the space-at-end option under the currency key; the number tab's box reads that same
    /// key. No grid setter is called.
    /// </summary>
    private void m_Celck_BrinkSpatieAanEind_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        CheckBox cb = (CheckBox)sender;
        _EigenschapSet.Wijzigen(EgsID.EgsCurrencyTypeBrinkSpecSpaceEnd, cb.Checked);
        // The grid is not told about this option, so the template is redrawn to show it. When
        // _SjabloonGrid is null, no redraw takes place.
        _SjabloonGrid?.TekenSjabloon();

        RestoreKopregel();
    }

    /// <summary>
    /// The currency, number and percent tabs all write this one EgsCellTypeSpecShowZeroAsSpace key,
    /// and only to the set. A change on one tab shows on the others the next time their layout
    /// runs.
    /// </summary>
    private void m_CelPerck_Brink0AlsSpatie_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        bool claChecked = m_CelPerck_Brink0AlsSpatie.Checked;
        _EigenschapSet.Wijzigen(EgsID.EgsCellTypeSpecShowZeroAsSpace, claChecked);

        RestoreKopregel();
    }

    /// <summary>
    /// Fills the currency tab from the grid cell and the set. It runs on each Layout event of the
    /// tab page, so the controls are refreshed whenever the page lays out again.
    /// </summary>
    private void m_Celtp_Valuta_Layout(object sender, LayoutEventArgs e)
    {
        _LayoutInit = true;

        System.Globalization.NumberFormatInfo numberFormat = System.Globalization.NumberFormatInfo.CurrentInfo;

        string claVast1 = _Grid.BGetTypeCurrencyDecimal(SKol, SRij);
        string claVast2 = _Grid.BGetTypeCurrencySeparator(SKol, SRij);
        string claVast3 = _Grid.BGetTypeCurrencySymbol(SKol, SRij);

        // A null or empty value from the grid falls back to the current culture's currency
        // settings. The text boxes therefore never show an empty separator or symbol taken from
        // the grid.
        if (claVast1 == null || claVast1.Length == 0)
        {
            claVast1 = numberFormat.CurrencyDecimalSeparator;
        }

        if (claVast2 == null || claVast2.Length == 0)
        {
            claVast2 = numberFormat.CurrencyGroupSeparator;
        }

        if (claVast3 == null || claVast3.Length == 0)
        {
            claVast3 = numberFormat.CurrencySymbol;
        }

        m_CelValtb_TypeCurrencyDecimal.Text = claVast1;

        // A column index of 0 or more takes its decimal limit from that column's AantalDecimalen.
        // A negative index uses a fixed limit of 5.
        if (SKol >= 0)
        {
            BOpmaakKolom kolom = _WijzigOpmaak.GeefKolom(SKol);
            m_CelValud_TypeCurrencyDecPlaces.Maximum = kolom.AantalDecimalen();
        }
        else
        {
            m_CelValud_TypeCurrencyDecPlaces.Maximum = 5;
        }

        // The combo items sit one place above the grid's style numbers. For example, grid style -1
        // selects item 0 and grid style 2 selects item 3. The SelectedIndexChanged handlers undo
        // this by subtracting 1.
        m_CelValcb_TypeCurrencyNegStyle.SelectedIndex = _Grid.BGetTypeCurrencyNegStyle(SKol, SRij) + 1;
        m_CelValcb_TypeCurrencyPosStyle.SelectedIndex = _Grid.BGetTypeCurrencyPosStyle(SKol, SRij) + 1;
        m_CelValck_TypeNegRed.Checked = _Grid.BGetTypeNegRed(SKol, SRij);
        m_CelValck_TypeCurrencyShowSep.Checked = _Grid.BGetTypeCurrencyShowSep(SKol, SRij);
        m_CelValtb_TypeCurrencySeparator.Text = claVast2;
        m_CelValck_TypeCurrencyShowSymbol.Checked = _Grid.BGetTypeCurrencyShowSymbol(SKol, SRij);
        m_CelValtb_TypeCurrencySymbol.Text = claVast3;

        BTGE_Integer tgeinteger = _EigenschapSet.GeefGridEigenschap(EgsID.EgsCellTypeDecimalCount) as BTGE_Integer;
        // A decimal count in the set takes priority over the grid's own value. NumericUpDown
        // throws when Value exceeds Maximum, so a count above the maximum set above shows as it.
        m_CelValud_TypeCurrencyDecPlaces.Value = Math.Min(tgeinteger != null ? tgeinteger._Waarde : _Grid.BGetTypeCurrencyDecPlaces(SKol, SRij), m_CelValud_TypeCurrencyDecPlaces.Maximum);

        // When the set has no Boolean for a key, the checkbox is cleared.
        BTGE_Boolean tgeboolean = _EigenschapSet.GeefGridEigenschap(EgsID.EgsCellTypeSpecShowZeroAsSpace) as BTGE_Boolean;
        m_CelValck_Brink0AlsSpatie.Checked = tgeboolean != null ? tgeboolean._Waarde : false;

        tgeboolean = _EigenschapSet.GeefGridEigenschap(EgsID.EgsCurrencyTypeBrinkSpecSpaceEnd) as BTGE_Boolean;
        m_CelValck_BrinkSpatieAanEind.Checked = tgeboolean != null ? tgeboolean._Waarde : false;

        // This can lower Maximum below the Value just set. NumericUpDown then pulls Value down to
        // the new Maximum; the resulting ValueChanged is ignored because _LayoutInit is still
        // true.
        SetMaxDecimalen(m_CelValud_TypeCurrencyDecPlaces);

        // From here on, control events are treated as user changes and written to the set and
        // grid.
        _LayoutInit = false;
    }

    /// <summary>
    /// SaveKopregel and RestoreKopregel run on every leave, but the decimal character is written
    /// only when the text was edited.
    /// </summary>
    private void m_CelValtb_TypeCurrencyDecimal_Leave(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        // Modified is set by user edits. Text assigned in the layout handler does not count, so
        // leaving an untouched box writes nothing.
        if (m_CelValtb_TypeCurrencyDecimal.Modified)
        {
            string claDec = m_CelValtb_TypeCurrencyDecimal.Text;
            _EigenschapSet.Wijzigen(EgsID.EgsCurrencyTypeDecChar, claDec);
            _Grid.BSetTypeCurrencyDecimal(SKol, SRij, claDec);
        }

        RestoreKopregel();
    }

    /// <summary>
    /// Both ValueChanged and Leave lead to the same write. Leaving after a change writes the
    /// unchanged value a second time.
    /// </summary>
    private void m_CelValud_TypeCurrencyDecPlaces_ValueChanged(object sender, System.EventArgs e)
    {
        WijzigTypeCurrencyDecPlaces();
    }

    private void m_CelValud_TypeCurrencyDecPlaces_Leave(object sender, System.EventArgs e)
    {
        WijzigTypeCurrencyDecPlaces();
    }

    /// <summary>
    /// Writes the decimal count under the EgsCellTypeDecimalCount key shared by all three tabs. The
    /// grid receives it as a short; the value is bounded by the up-down's Maximum.
    /// </summary>
    private void WijzigTypeCurrencyDecPlaces()
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        int intDec = (int)m_CelValud_TypeCurrencyDecPlaces.Value;
        _EigenschapSet.Wijzigen(EgsID.EgsCellTypeDecimalCount, intDec);
        _Grid.BSetTypeCurrencyDecPlaces(SKol, SRij, (short)intDec);

        RestoreKopregel();
    }

    /// <summary>
    /// Removes the offset added in the layout handler. For example, item 0 stores and applies style
    /// -1.
    /// </summary>
    private void m_CelValcb_TypeCurrencyNegStyle_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        int lntId = m_CelValcb_TypeCurrencyNegStyle.SelectedIndex - 1;
        _EigenschapSet.Wijzigen(EgsID.TypeCurrencyNegativeStyle, lntId);
        _Grid.BSetTypeCurrencyNegStyle(SKol, SRij, lntId);

        RestoreKopregel();
    }

    private void m_CelValcb_TypeCurrencyPosStyle_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        int lntId = m_CelValcb_TypeCurrencyPosStyle.SelectedIndex - 1;
        _EigenschapSet.Wijzigen(EgsID.TypeCurrencyPositiveStyle, lntId);
        _Grid.BSetTypeCurrencyPosStyle(SKol, SRij, lntId);

        RestoreKopregel();
    }

    /// <summary>
    /// The leading-zero index is used without an offset. The currency layout does not fill this
    /// combo.
    /// </summary>
    private void m_CelValcb_TypeCurrencyLeadingZero_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        int lntId = m_CelValcb_TypeCurrencyLeadingZero.SelectedIndex;
        _EigenschapSet.Wijzigen(EgsID.EgsCurrencyTypeLeading0, lntId);
        _Grid.BSetTypeCurrencyLeadingZero(SKol, SRij, lntId);

        RestoreKopregel();
    }

    /// <summary>
    /// The currency, number and percent tabs share the KleurNegatiefRood key, as well as the grid's
    /// BSetTypeNegRed.
    /// </summary>
    private void m_CelValck_TypeNegRed_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        bool claChecked = m_CelValck_TypeNegRed.Checked;
        _EigenschapSet.Wijzigen(EgsID.KleurNegatiefRood, claChecked);
        _Grid.BSetTypeNegRed(SKol, SRij, claChecked);

        RestoreKopregel();
    }

    private void m_CelValck_TypeCurrencyShowSep_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        bool claShow = m_CelValck_TypeCurrencyShowSep.Checked;
        _EigenschapSet.Wijzigen(EgsID.EgsCurrencyTypeUseGroupeSep, claShow);
        _Grid.BSetTypeCurrencyShowSep(SKol, SRij, claShow);

        RestoreKopregel();
    }

    /// <summary>
    /// Like the decimal character, the group separator is written only when the box was edited. A
    /// separator emptied by the user is written as an empty string.
    /// </summary>
    private void m_CelValtb_TypeCurrencySeparator_Leave(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        if (m_CelValtb_TypeCurrencySeparator.Modified)
        {
            string claSep = m_CelValtb_TypeCurrencySeparator.Text;
            _EigenschapSet.Wijzigen(EgsID.EgsCurrencyTypeGroupeSep, claSep);
            _Grid.BSetTypeCurrencySeparator(SKol, SRij, claSep);
        }

        RestoreKopregel();
    }

    private void m_CelValck_TypeCurrencyShowSymbol_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        bool claShow = m_CelValck_TypeCurrencyShowSymbol.Checked;
        _EigenschapSet.Wijzigen(EgsID.EgsCurrencyTypeUseCurrSymbol, claShow);
        _Grid.BSetTypeCurrencyShowSymbol(SKol, SRij, claShow);

        RestoreKopregel();
    }

    /// <summary>
    /// Writes the currency symbol to EgsCurrencyTypeCurrSymbol and to the grid, only when the box
    /// was edited.
    /// </summary>
    private void m_CelValtb_TypeCurrencySymbol_Leave(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        if (m_CelValtb_TypeCurrencySymbol.Modified)
        {
            string claSep = m_CelValtb_TypeCurrencySymbol.Text;
            _EigenschapSet.Wijzigen(EgsID.EgsCurrencyTypeCurrSymbol, claSep);
            _Grid.BSetTypeCurrencySymbol(SKol, SRij, claSep);
        }

        RestoreKopregel();
    }

    /// <summary>
    /// Currency-tab twin of the percent handler above; it writes the same shared key, only to the
    /// set.
    /// </summary>
    private void m_CelValck_Brink0AlsSpatie_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        bool claChecked = m_CelValck_Brink0AlsSpatie.Checked;
        _EigenschapSet.Wijzigen(EgsID.EgsCellTypeSpecShowZeroAsSpace, claChecked);

        RestoreKopregel();
    }

    /// <summary>
    /// Fills the number tab the same way as the currency tab. It uses the culture's number
    /// separators as fallbacks and adds the fixed-point box.
    /// </summary>
    private void m_Celtp_Getal_Layout(object sender, LayoutEventArgs e)
    {
        _LayoutInit = true;

        System.Globalization.NumberFormatInfo numberFormat = System.Globalization.NumberFormatInfo.CurrentInfo;

        string claVast1 = _Grid.BGetTypeNumberDecimal(SKol, SRij);
        string claVast2 = _Grid.BGetTypeNumberSeparator(SKol, SRij);

        if (claVast1 == null || claVast1.Length == 0)
        {
            claVast1 = numberFormat.NumberDecimalSeparator;
        }

        if (claVast2 == null || claVast2.Length == 0)
        {
            claVast2 = numberFormat.NumberGroupSeparator;
        }

        m_CelGettb_TypeNumberDecimal.Text = claVast1;

        if (SKol >= 0)
        {
            BOpmaakKolom kolom = _WijzigOpmaak.GeefKolom(SKol);
            m_CelGetud_TypeNumberDecPlaces.Maximum = kolom.AantalDecimalen();
        }
        else
        {
            m_CelGetud_TypeNumberDecPlaces.Maximum = 5;
        }

        m_CelGetcb_TypeNumberNegStyle.SelectedIndex = _Grid.BGetTypeNumberNegStyle(SKol, SRij) + 1;
        m_CelGetck_TypeNegRed.Checked = _Grid.BGetTypeNegRed(SKol, SRij);
        m_CelGetck_TypeNumberShowSep.Checked = _Grid.BGetTypeNumberShowSep(SKol, SRij);
        m_CelGettb_TypeNumberSeparator.Text = claVast2;

        BTGE_Integer tgeinteger = _EigenschapSet.GeefGridEigenschap(EgsID.EgsCellTypeDecimalCount) as BTGE_Integer;
        m_CelGetud_TypeNumberDecPlaces.Value = Math.Min(tgeinteger != null ? tgeinteger._Waarde : _Grid.BGetTypeNumberDecPlaces(SKol, SRij), m_CelGetud_TypeNumberDecPlaces.Maximum);

        BTGE_Boolean tgeboolean = _EigenschapSet.GeefGridEigenschap(EgsID.EgsCellTypeSpecShowZeroAsSpace) as BTGE_Boolean;
        m_CelGetck_Brink0AlsSpatie.Checked = tgeboolean != null ? tgeboolean._Waarde : false;

        // The number tab's space-at-end box reads the currency key
        // EgsCurrencyTypeBrinkSpecSpaceEnd, the one its shared handler writes.
        tgeboolean = _EigenschapSet.GeefGridEigenschap(EgsID.EgsCurrencyTypeBrinkSpecSpaceEnd) as BTGE_Boolean;
        m_CelGetck_BrinkSpatieAanEind.Checked = tgeboolean != null ? tgeboolean._Waarde : false;

        // The fixed-point box is shown from the set value directly. Its handler sends the inverse
        // of that value to the grid.
        tgeboolean = _EigenschapSet.GeefGridEigenschap(EgsID.EgsCurrencyTypeSpecFixedPoint) as BTGE_Boolean;
        m_CelGetck_BrinkDrijvendeKomma.Checked = tgeboolean != null ? tgeboolean._Waarde : false;

        SetMaxDecimalen(m_CelGetud_TypeNumberDecPlaces);

        _LayoutInit = false;
    }

    private void m_CelGettb_TypeNumberDecimal_Leave(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        if (m_CelGettb_TypeNumberDecimal.Modified)
        {
            string claDec = m_CelGettb_TypeNumberDecimal.Text;
            _EigenschapSet.Wijzigen(EgsID.EgsNrDecSep, claDec);
            _Grid.BSetTypeNumberDecimal(SKol, SRij, claDec);
        }

        RestoreKopregel();
    }

    private void m_CelGetud_TypeNumberDecPlaces_ValueChanged(object sender, System.EventArgs e)
    {
        WijzigTypeNumberDecPlaces();
    }

    private void m_CelGetud_TypeNumberDecPlaces_Leave(object sender, System.EventArgs e)
    {
        WijzigTypeNumberDecPlaces();
    }

    /// <summary>
    /// Same steps as the currency version, but applied through BSetTypeNumberDecPlaces; the set key
    /// is the shared decimal count.
    /// </summary>
    private void WijzigTypeNumberDecPlaces()
    {
        if (_LayoutInit) return;

        SaveKopregel();

        int intDec = (int)m_CelGetud_TypeNumberDecPlaces.Value;
        _EigenschapSet.Wijzigen(EgsID.EgsCellTypeDecimalCount, intDec);
        _Grid.BSetTypeNumberDecPlaces(SKol, SRij, (short)intDec);

        RestoreKopregel();
    }

    private void m_CelGetcb_TypeNumberNegStyle_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        // Same minus-one mapping as the currency negative style, stored under EgsNrNegStyle.
        int lntId = m_CelGetcb_TypeNumberNegStyle.SelectedIndex - 1;
        _EigenschapSet.Wijzigen(EgsID.EgsNrNegStyle, lntId);
        _Grid.BSetTypeNumberNegStyle(SKol, SRij, lntId);

        RestoreKopregel();
    }

    private void m_CelGetck_TypeNegRed_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        bool claChecked = m_CelGetck_TypeNegRed.Checked;
        _EigenschapSet.Wijzigen(EgsID.KleurNegatiefRood, claChecked);
        _Grid.BSetTypeNegRed(SKol, SRij, claChecked);

        RestoreKopregel();
    }

    private void m_CelGetcb_TypeNumberLeadingZero_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        int lntId = m_CelGetcb_TypeNumberLeadingZero.SelectedIndex;
        _EigenschapSet.Wijzigen(EgsID.EgsNrLeading0, lntId);
        _Grid.BSetTypeNumberLeadingZero(SKol, SRij, lntId);

        RestoreKopregel();
    }

    private void m_CelGetck_TypeNumberShowSep_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        bool claShow = m_CelGetck_TypeNumberShowSep.Checked;
        _EigenschapSet.Wijzigen(EgsID.EgsNrUseGroupeSep, claShow);
        _Grid.BSetTypeNumberShowSep(SKol, SRij, claShow);

        RestoreKopregel();
    }

    private void m_CelGettb_TypeNumberSeparator_Leave(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        if (m_CelGettb_TypeNumberSeparator.Modified)
        {
            string claSep = m_CelGettb_TypeNumberSeparator.Text;
            _EigenschapSet.Wijzigen(EgsID.EgsNrGroupeSep, claSep);
            _Grid.BSetTypeNumberSeparator(SKol, SRij, claSep);
        }

        RestoreKopregel();
    }

    private void m_CelGetck_Brink0AlsSpatie_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        bool claChecked = m_CelGetck_Brink0AlsSpatie.Checked;
        _EigenschapSet.Wijzigen(EgsID.EgsCellTypeSpecShowZeroAsSpace, claChecked);

        RestoreKopregel();
    }

    /// <summary>
    /// Fills the percent tab. It has a single decimal-character box, and the negative-style and
    /// leading-zero combos are not filled here.
    /// </summary>
    private void m_Celtp_Percentage_Layout(object sender, LayoutEventArgs e)
    {
        _LayoutInit = true;

        System.Globalization.NumberFormatInfo numberFormat = System.Globalization.NumberFormatInfo.CurrentInfo;

        string claVast1 = _Grid.BGetTypePercentDecimal(SKol, SRij);

        if (claVast1 == null || claVast1.Length == 0)
        {
            claVast1 = numberFormat.CurrencyDecimalSeparator;
        }

        m_CelPertb_TypePercentDecimal.Text = claVast1;

        if (SKol >= 0)
        {
            BOpmaakKolom kolom = _WijzigOpmaak.GeefKolom(SKol);
            m_CelPerud_TypePercentDecPlaces.Maximum = kolom.AantalDecimalen();
        }
        else
        {
            m_CelPerud_TypePercentDecPlaces.Maximum = 5;
        }

        // Reads the same grid flag as the other two tabs, so all three show one shared
        // negative-in-red state.
        m_CelPerck_TypeNegRed.Checked = _Grid.BGetTypeNegRed(SKol, SRij);

        BTGE_Integer tgeinteger = _EigenschapSet.GeefGridEigenschap(EgsID.EgsCellTypeDecimalCount) as BTGE_Integer;
        m_CelPerud_TypePercentDecPlaces.Value = Math.Min(tgeinteger != null ? tgeinteger._Waarde : _Grid.BGetTypePercentDecPlaces(SKol, SRij), m_CelPerud_TypePercentDecPlaces.Maximum);

        BTGE_Boolean tgeboolean = _EigenschapSet.GeefGridEigenschap(EgsID.EgsCellTypeSpecShowZeroAsSpace) as BTGE_Boolean;
        m_CelPerck_Brink0AlsSpatie.Checked = tgeboolean != null ? tgeboolean._Waarde : false;

        // The percent fixed-point box has its own key, EgsPercentTypeBrinkDriftKomma, separate
        // from the number tab's key.
        tgeboolean = _EigenschapSet.GeefGridEigenschap(EgsID.EgsPercentTypeBrinkDriftKomma) as BTGE_Boolean;
        m_CelPerck_BrinkDrijvendeKomma.Checked = tgeboolean != null ? tgeboolean._Waarde : false;

        SetMaxDecimalen(m_CelPerud_TypePercentDecPlaces);

        _LayoutInit = false;
    }

    private void m_CelPertb_TypePercentDecimal_Leave(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        if (m_CelPertb_TypePercentDecimal.Modified)
        {
            string claDec = m_CelPertb_TypePercentDecimal.Text;
            _EigenschapSet.Wijzigen(EgsID.EgsPercentTypeDecChar, claDec);
            _Grid.BSetTypePercentDecimal(SKol, SRij, claDec);
        }

        RestoreKopregel();
    }

    private void m_CelPerud_TypePercentDecPlaces_ValueChanged(object sender, System.EventArgs e)
    {
        WijzigTypePercentDecPlaces();
    }

    private void m_CelPerud_TypePercentDecPlaces_Leave(object sender, System.EventArgs e)
    {
        WijzigTypePercentDecPlaces();
    }

    /// <summary>
    /// Writes the shared decimal count and applies it through BSetTypePercentDecPlaces.
    /// </summary>
    private void WijzigTypePercentDecPlaces()
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        int intDec = (int)m_CelPerud_TypePercentDecPlaces.Value;
        _EigenschapSet.Wijzigen(EgsID.EgsCellTypeDecimalCount, intDec);
        _Grid.BSetTypePercentDecPlaces(SKol, SRij, (short)intDec);

        RestoreKopregel();
    }

    /// <summary>
    /// Like the number tab's fixed-point handler, it stores the box state in the set and passes the
    /// inverse to BSetFixedPoint. Here the set key is the percent one.
    /// </summary>
    private void m_CelPerck_BrinkDrijvendeKomma_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        var v = ((CheckBox)sender).Checked;
        _EigenschapSet.Wijzigen(EgsID.EgsPercentTypeBrinkDriftKomma, v);
        _Grid.BSetFixedPoint(SKol, SRij, !v);

        RestoreKopregel();
    }

    /// <summary>
    /// Unlike the currency and number combos, the percent negative-style index is used without
    /// subtracting 1.
    /// </summary>
    private void m_CelPercb_TypePercentNegStyle_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        int lntId = m_CelPercb_TypePercentNegStyle.SelectedIndex;
        _EigenschapSet.Wijzigen(EgsID.EgsPercentTypeBrinkNegStyle, lntId);
        _Grid.BSetTypePercentNegStyle(SKol, SRij, lntId);

        RestoreKopregel();
    }

    private void m_CelPerck_TypeNegRed_CheckedChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        bool claChecked = m_CelPerck_TypeNegRed.Checked;
        _EigenschapSet.Wijzigen(EgsID.KleurNegatiefRood, claChecked);
        _Grid.BSetTypeNegRed(SKol, SRij, claChecked);

        RestoreKopregel();
    }

    /// <summary>
    /// The leading-zero index is stored and applied without an offset, as on the other two tabs.
    /// </summary>
    private void m_CelPercb_TypePercentLeadingZero_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (_LayoutInit)
            return;

        SaveKopregel();

        int lntId = m_CelPercb_TypePercentLeadingZero.SelectedIndex;
        _EigenschapSet.Wijzigen(EgsID.EgsPercentTypeLeading0, lntId);
        _Grid.BSetTypePercentLeadingZero(SKol, SRij, lntId);

        RestoreKopregel();
    }
}
