/*
 * Represents a comment line whose text is kept as the line's description, with multiplicity fixed
 * at 1; it also answers the long-text datum with that text and can copy itself.
 */
namespace TalviNix.BL;

/// <summary>
/// A comment line: only codes, status and text.
/// </summary>
public class BCommentaar : BBegrotingsRegel
{
    public BCommentaar(int id, string? cclCde, string? txt, int stt, string? plnCde, string? locCde)
        : base(id, cclCde, stt, plnCde, locCde, 1.0)
    {
        // A null text is stored as empty, as the _Txt setter also does.
        _Omschrijving = txt ?? string.Empty;
    }

    public override EOnderbouwing _OnderbouwingType => EOnderbouwing.Commentaar;

    /// <summary>The text of the comment (its description).</summary>
    public string _Txt
    {
        get => _Omschrijving;
        set => _Omschrijving = value ?? string.Empty;
    }

    protected override bool GeefEigenWaarde(EGegeven gegeven, out object? waarde)
    {
        // The comment text also answers for the long-text datum; other data go to the base class.
        if (gegeven == EGegeven.LangeTekst)
        {
            waarde = _Txt;
            return true;
        }
        return base.GeefEigenWaarde(gegeven, out waarde);
    }

    public BCommentaar Kopie(int nieuwId)
    {
        // The copy keeps codes, status, text and the estimate reference under the new id before
        // KopieerOverigNaar is applied.
        var kopie = new BCommentaar(nieuwId, _CclCde, _Txt, _Stt, _PlnCde, _LocCde) { _BgrGezant = _BgrGezant };
        KopieerOverigNaar(kopie);
        return kopie;
    }
}
