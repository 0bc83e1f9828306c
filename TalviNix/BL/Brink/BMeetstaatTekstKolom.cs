namespace TalviNix.BL.Brink;

/// <summary>
/// A text column of a measurement sheet model, with an input mask, the characters it lets in or
/// keeps out, and a case conversion.
/// </summary>
public class BMeetstaatTekstKolom : BMeetstaatKolom
{
    public BMeetstaatTekstKolom(string naam) : this(BMeetstaatKolom.c_EersteTekstKolomId, naam, string.Empty)
    {
    }

    public BMeetstaatTekstKolom(int id, string naam, string masker) : base(id, naam)
    {
        _Masker = masker ?? string.Empty;
    }

    public override EMeetstaatDatatype _Datatype => EMeetstaatDatatype.DatatypeTekst;

    public string _Masker { get; set; }

    public string _Insluiten { get; set; } = string.Empty;

    public string _Uitsluiten { get; set; } = string.Empty;

    public EMeetstaatTekstConversie _MeetstaatTekstConversie { get; set; } = EMeetstaatTekstConversie.ConversiePlaatsTekst;

    public override BMeetstaatKolom Kopie() => MetVerplicht(new BMeetstaatTekstKolom(_Id, _Naam, _Masker)
    {
        _Insluiten = _Insluiten,
        _Uitsluiten = _Uitsluiten,
        _MeetstaatTekstConversie = _MeetstaatTekstConversie
    });

    /// <summary>
    /// The text as this column keeps it: converted to the column's case and without the
    /// characters it keeps out (or that it does not let in).
    /// </summary>
    public string Converteer(string tekst)
    {
        tekst ??= string.Empty;
        if (!string.IsNullOrEmpty(_Insluiten))
        {
            tekst = new string(tekst.Where(c => _Insluiten.IndexOf(c) >= 0).ToArray());
        }

        if (!string.IsNullOrEmpty(_Uitsluiten))
        {
            tekst = new string(tekst.Where(c => _Uitsluiten.IndexOf(c) < 0).ToArray());
        }

        return _MeetstaatTekstConversie switch
        {
            EMeetstaatTekstConversie.ConversieAlleenHoofdletters => tekst.ToUpperInvariant(),
            EMeetstaatTekstConversie.ConversieAlleenKleineLetters => tekst.ToLowerInvariant(),
            EMeetstaatTekstConversie.ConversieEersteLetterHoofdletter when tekst.Length > 0 => char.ToUpperInvariant(tekst[0]) + tekst.Substring(1),
            _ => tekst
        };
    }
}
