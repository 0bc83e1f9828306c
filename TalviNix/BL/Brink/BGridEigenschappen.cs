/*
 * Builds a table with a definition for every grid property, once, when the type is first used.
 * Each property starts as a whole number with default 0. The four lists then overwrite the kind
 * and default of the properties they name, and a few defaults are set by hand at the end. Order
 * matters because a later write wins: a property in two lists ends with the kind of the later one,
 * and the hand-set defaults override all lists.
 */
using System.Drawing;

namespace TalviNix.BL.Brink;

/// <summary>
/// The definitions of the grid properties: which kind of value each <see cref="EgsID"/> holds and
/// its default. Properties not listed under another kind hold a whole number.
/// </summary>
public static class BGridEigenschappen
{
    /// <summary>
    /// Properties listed here hold true or false and default to false.
    /// </summary>
    private static readonly EgsID[] s_Boolean =
    {
        EgsID.ModelCelSloten, EgsID.BrinkToonPositie, EgsID.cLink520,
        EgsID.VergelijkKolom, EgsID.Statusbalkafdrukken, EgsID.WeergavevanhetFilter,
        EgsID.EGS_Cel_Alleen_Lezen, EgsID.EgsCurrencyTypeUseGroupeSep,
        EgsID.EgsCurrencyTypeUseCurrSymbol, EgsID.TypeEditMultiLine, EgsID.EgsNrUseGroupeSep,
        EgsID.TypeTextWordWrap, EgsID.KolomkoppenTonen, EgsID.FontBold, EgsID.FontItalic,
        EgsID.FontStrikeout, EgsID.FontUnderline, EgsID.RijkoppenTonen, EgsID.KleurNegatiefRood,
        EgsID.BrinkSelecteren, EgsID.BGS_CELL_FIXED_POINT, EgsID.BGS_CELL_MULTILINE,
        EgsID.BGS_CELL_NEG_RED, EgsID.BGS_CELL_SHOW_SEPERATOR, EgsID.BGS_CELL_THOUS_SEP,
        EgsID.BGS_CELL_WRAP, EgsID.Currency, EgsID.EGS_Cel_ReadOnlyTekstVet,
        EgsID.EGS_Odata_VenstersoortArray, EgsID.EgsCurrencyTypeBrinkSpecSpaceEnd,
        EgsID.EgsCurrencyTypeSpecFixedPoint, EgsID.EgsPercentTypeBrinkDriftKomma,
        EgsID.EgsPercentTypeBrinkSpecSpaceEnd, EgsID.EgsTextTypeAutoHarAlign,
        EgsID.EgsTextTypeBrinkSelect, EgsID.EgsTextTypeEditAllowTab, EgsID.EgsTextTypeFont,
        EgsID.EgsCellTypeSpecShowZeroAsSpace, EgsID.GeenPuntTussenDuizendtallen,
        EgsID.Grid_AllowCellOverflow, EgsID.Grid_AllowEditOverflow, EgsID.GridHorizontaal,
        EgsID.GridVerticaal, EgsID.IntSpel, EgsID.MergeKolommen,
        EgsID.Misc_Verbergen, EgsID.NietGetal_GeenPuntTussenDuizendtallen,
        EgsID.Opmaak_SloteOpmaakFormules, EgsID.PagTextNivoInspringen, EgsID.RuimteRechts,
        EgsID.Totaliseren_Gebruik
    };

    /// <summary>
    /// Properties listed here hold a floating-point number and default to 0.0 unless set by hand
    /// further down.
    /// </summary>
    private static readonly EgsID[] s_Double =
    {
        EgsID.GetalMaximum, EgsID.GetalMinimum, EgsID.CurrencyMaximum, EgsID.CurrencyMinimum,
        EgsID.NumberMaximum, EgsID.NumberMinimum, EgsID.PercentMaximum, EgsID.PercentMinimum,
        EgsID.FontSize, EgsID.FontGrootte
    };

    private static readonly EgsID[] s_Kleur =
    {
        EgsID.KleurRegelBackgroundKolom, EgsID.KleurRegelForegroundKolom, EgsID._IsActief,
        EgsID.Grid_SelBackColor, EgsID.Grid_SelForeColor, EgsID.GridColor, EgsID.LockBackColor,
        EgsID.LockForeColor
    };

    private static readonly EgsID[] s_Tekst =
    {
        EgsID.RijSoortNaam, EgsID.OpmaakCategorie,
        EgsID.KopRegel1Tekst, EgsID.Kopregelschermtitel, EgsID.EgsCurrencyTypeCurrSymbol,
        EgsID.TypeDateUserDefined, EgsID.TypeDateSeparator, EgsID.FontNaam,
        EgsID.Cel_NaamKolomInModel, EgsID.BrinkInsluiten, EgsID.BrinkUitsluiten,
        EgsID.BGS_CELL_CURRENCY_SYMBOL, EgsID.BGS_CELL_DECIMAL, EgsID.BGS_CELL_MASK,
        EgsID.BGS_CELL_THOUS_POINT, EgsID.BGS_CELL_THOUS_SEP_SEPARATOR, EgsID.BGS_CELL_VALIDCHARS,
        EgsID.bsoKolomDatatype, EgsID.EgsContTypeNullChar, EgsID.EgsCurrencyTypeDecChar,
        EgsID.EgsCurrencyTypeGroupeSep, EgsID.EgsMaskTypeBrinkMask, EgsID.EgsMaskTypeBrinkMaskRes,
        EgsID.EgsNrDecSep, EgsID.EgsNrGroupeSep, EgsID.EgsPercentTypeDecChar,
        EgsID.EgsTextTypeEditTextCrCh, EgsID.Eindbedrag, EgsID.Kolom_ID,
        EgsID.TypePicDefaultText, EgsID.TypePicMask
    };

    /// <summary>
    /// Static field initialisers run in text order, so the four lists must stay declared above this
    /// field, because MaakDefinities reads them.
    /// </summary>
    private static readonly Dictionary<EgsID, SGridEigenschap> s_Definities = MaakDefinities();

    private static Dictionary<EgsID, SGridEigenschap> MaakDefinities()
    {
        var definities = new Dictionary<EgsID, SGridEigenschap>();
        foreach (EgsID id in Enum.GetValues(typeof(EgsID)))
        {
            // Every defined enum value gets an entry first, so a defined EgsID always has a
            // definition even when no list names it.
            definities[id] = new SGridEigenschap(id, EEigenschapSoort.Integer, 0);
        }

        // The lists are applied as Boolean, Double, Kleur and then Tekst, so a property named in
        // more than one list keeps the kind of the last of these.
        foreach (EgsID id in s_Boolean)
        {
            definities[id] = new SGridEigenschap(id, EEigenschapSoort.Boolean, false);
        }

        foreach (EgsID id in s_Double)
        {
            definities[id] = new SGridEigenschap(id, EEigenschapSoort.Double, 0.0);
        }

        foreach (EgsID id in s_Kleur)
        {
            // Colours default to Color.Empty, which is distinct from black and from every named
            // colour.
            definities[id] = new SGridEigenschap(id, EEigenschapSoort.Kleur, Color.Empty);
        }

        foreach (EgsID id in s_Tekst)
        {
            definities[id] = new SGridEigenschap(id, EEigenschapSoort.Tekst, string.Empty);
        }

        // Defaults that differ from the kind's zero value.
        definities[EgsID.TypeMaxEditLen] = new SGridEigenschap(EgsID.TypeMaxEditLen, EEigenschapSoort.Integer, 255);
        // FontSize and FontGrootte are already Double from s_Double; only their default changes
        // here, to 8.25.
        definities[EgsID.FontSize] = new SGridEigenschap(EgsID.FontSize, EEigenschapSoort.Double, 8.25);
        definities[EgsID.FontGrootte] = new SGridEigenschap(EgsID.FontGrootte, EEigenschapSoort.Double, 8.25);
        definities[EgsID.TypeEditMultiLine] = new SGridEigenschap(EgsID.TypeEditMultiLine, EEigenschapSoort.Boolean, false);
        return definities;
    }

    /// <summary>
    /// The definition of a grid property; null for a number that is no known property.
    /// </summary>
    public static SGridEigenschap GeefGridEigenschap(EgsID id)
    {
        // Since every defined value has an entry, null is returned only for a number cast to EgsID
        // that has no named member.
        return s_Definities.TryGetValue(id, out var definitie) ? definitie : null;
    }
}
