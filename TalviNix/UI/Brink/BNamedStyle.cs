/*
 * Extends a spreadsheet named style so that a single format setting, chosen by an EgsID, can be
 * written onto the style's cell type. Wijzigen first has BepaalCellType record in m_CellType
 * whether the style carries a currency, number, percent or text cell type. It then casts CellType
 * to each of these types and sets the matching property from the untyped value. Ids whose property
 * the recorded type lacks change nothing but still count as handled.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink;

/// <summary>
/// Een uitbreiding van NamedStyle
/// </summary>
public class BNamedStyle : NamedStyle
{
    // Variabele
    ECellType m_CellType;

    /// <inheritdoc />
    public BNamedStyle() : base()
    {
    }

    /// <inheritdoc />
    public BNamedStyle(string naam) : base(naam)
    {
    }
    /// <inheritdoc />
    public BNamedStyle(string name, string parentName) : base(name, parentName)
    {

    }

    /// <summary>
    /// Returns false only for an EgsID that is not listed in the switch. Every listed id returns
    /// true, including BGS_CELL_VALIDCHARS, which changes nothing, and ids whose inner switch has
    /// no case for the recorded type. waarde is cast directly to the type the property needs: bool,
    /// int, string or an enum.
    /// </summary>
    public bool Wijzigen(EgsID egsId, object waarde)
    {
        bool gelukt = true;

        // The kind is looked up only while the cache still holds 0, so later calls reuse the first
        // result found.
        if (m_CellType == 0)
        {
            BepaalCellType();
        }

        // Only the cast that matches the real cell type yields an object and the others are null;
        // the inner switches on m_CellType pick the one that is not null.
        BEditCurrencyCellType cct = CellType as BEditCurrencyCellType;
        BEditNumberCellType nct = CellType as BEditNumberCellType;
        BEditPercentCellType pct = CellType as BEditPercentCellType;
        TextCellType tct = CellType as TextCellType;

        switch (egsId)
        {
            case EgsID.BGS_CELL_FIXED_POINT:
                switch (m_CellType)
                {
                    case ECellType.Currency:
                        // The flag is applied inverted: waarde true gives FixedPoint false, and
                        // false gives true.
                        cct.FixedPoint = !((bool)waarde);
                        break;
                    case ECellType.Number:
                        nct.FixedPoint = !((bool)waarde);
                        break;
                    case ECellType.Percent:
                        pct.FixedPoint = !((bool)waarde);
                        break;
                }
                break;
            case EgsID.BGS_CELL_DECIMAL:
                switch (m_CellType)
                {
                    case ECellType.Currency:
                        cct.DecimalPlaces = (int)waarde;
                        break;
                    case ECellType.Number:
                        nct.DecimalPlaces = (int)waarde;
                        break;
                    case ECellType.Percent:
                        pct.DecimalPlaces = (int)waarde;
                        break;
                }
                break;
            case EgsID.BGS_CELL_NEG:
            // Both ids set the same negative format; the integer value is cast to the currency
            // enum or the number enum depending on the cell type, and percent cells are left
            // unchanged.
            case EgsID.BGS_CELL_NEG_P:
                switch (m_CellType)
                {
                    case ECellType.Currency:
                        /* enum loopt anders */
                        cct.NegativeFormat = (CurrencyNegativeFormat)waarde;
                        break;
                    case ECellType.Number:
                        nct.NegativeFormat = (NegativeFormat)waarde;
                        break;
                }
                break;
            case EgsID.BGS_CELL_POS:
                cct.PositiveFormat = (CurrencyPositiveFormat)waarde;
                break;
            case EgsID.BGS_CELL_NEG_RED:
                switch (m_CellType)
                {
                    case ECellType.Currency:
                        cct.NegativeRed = (bool)waarde;
                        break;
                    case ECellType.Number:
                        nct.NegativeRed = (bool)waarde;
                        break;
                    case ECellType.Percent:
                        pct.NegativeRed = (bool)waarde;
                        break;
                }
                break;
            case EgsID.BGS_CELL_THOUS_POINT:
            // Both separator ids share one setting, and percent cells are left unchanged.
            case EgsID.BGS_CELL_THOUS_SEP:
                switch (m_CellType)
                {
                    case ECellType.Currency:
                        cct.ShowSeparator = (bool)waarde;
                        break;
                    case ECellType.Number:
                        nct.ShowSeparator = (bool)waarde;
                        break;
                }
                break;
            case EgsID.BGS_CELL_CURRENCY_SYMBOL:
                cct.ShowCurrencySymbol = (bool)waarde;
                break;
            case EgsID.BGS_CELL_THOUS_SEP_SEPARATOR:
                nct.Separator = (string)waarde;
                break;
            case EgsID.BGS_CELL_SHOW_SEPERATOR:
                switch (m_CellType)
                {
                    case ECellType.Currency:
                        cct._RuimteAanHetEind = (bool)waarde;
                        break;
                    case ECellType.Number:
                        nct._RuimteAanHetEind = (bool)waarde;
                        break;
                }
                break;
            case EgsID.BGS_CELL_NTEKENS:
                tct.MaxLength = (int)waarde;
                break;
            case EgsID.BGS_CELL_MULTILINE:
                tct.Multiline = (bool)waarde;
                break;
            case EgsID.BGS_CELL_WRAP:
                tct.WordWrap = (bool)waarde;
                break;
            case EgsID.BGS_CELL_MASK:
                if (CellType is BEditMaskCellType mct)
                {
                    // The same mask string becomes both the edit mask and the display mask.
                    string m = (string)waarde;
                    mct._EditMasker = m;	    //zodat je wisselingen tussen numeriek en alfanumeriek hebt
                    mct._ToonMasker = m;
                }
                break;
            case EgsID.BGS_CELL_VALIDCHARS:
                break;
            default:
                gelukt = false;
                break;
        }
        return gelukt;
    }

    /// <summary>
    /// Maps the runtime type of CellType onto ECellType; when it is none of the four types,
    /// m_CellType keeps its previous value.
    /// </summary>
    public void BepaalCellType()
    {
        if (CellType is BEditCurrencyCellType)
        {
            m_CellType = ECellType.Currency;
        }
        else if (CellType is BEditNumberCellType)
        {
            m_CellType = ECellType.Number;
        }
        else if (CellType is BEditPercentCellType)
        {
            m_CellType = ECellType.Percent;
        }
        else if (CellType is BEditTextCellType)
        {
            m_CellType = ECellType.Text;
        }
    }
}
