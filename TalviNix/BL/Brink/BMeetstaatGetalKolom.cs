namespace TalviNix.BL.Brink;

/// <summary>
/// A number column of a measurement sheet model: typed in or computed by its formula from the
/// other columns and the model's variables, and (maybe) added up over the sheet.
/// </summary>
public class BMeetstaatGetalKolom : BMeetstaatKolom
{
    /// <summary>
    /// Whether the column is added up, and how the total is rounded.
    /// </summary>
    public enum EOptellen
    {
        NietOptellen,
        AfrondenGeen,
        AfrondenOmhoog,
        AfrondenOmlaag
    }

    public BMeetstaatGetalKolom(string naam) : this(0, naam, string.Empty)
    {
    }

    public BMeetstaatGetalKolom(int id, string naam, string formule) : base(id, naam)
    {
        _Formule = formule ?? string.Empty;
    }

    public override EMeetstaatDatatype _Datatype => EMeetstaatDatatype.DatatypeGetal;

    /// <summary>
    /// The formula in its standard form (standard function names, column and variable names).
    /// </summary>
    public string _Formule { get; set; }

    public EMeetstaatRekenen _MeetstaatRekenen { get; set; } = EMeetstaatRekenen.meetstaatRekenNiet;

    public EOptellen _Optellen { get; set; } = EOptellen.AfrondenGeen;

    /// <summary>
    /// The order ('0' to '9') in which computed columns are computed.
    /// </summary>
    public char _RekenVolgorde { get; set; } = '0';

    public override BMeetstaatKolom Kopie() => MetVerplicht(new BMeetstaatGetalKolom(_Id, _Naam, _Formule)
    {
        _MeetstaatRekenen = _MeetstaatRekenen,
        _Optellen = _Optellen,
        _RekenVolgorde = _RekenVolgorde
    });

    public override string GeldigeKolom(IMeetstaatModel model)
    {
        string melding = base.GeldigeKolom(model);
        if (melding == null && _MeetstaatRekenen != EMeetstaatRekenen.meetstaatRekenNiet
                            && _MeetstaatRekenen != EMeetstaatRekenen.meetstaatCummulatieveWaarde
                            && string.IsNullOrWhiteSpace(_Formule))
        {
            melding = $"De kolom '{_Naam}' wordt berekend maar heeft geen formule.";
        }

        return melding;
    }

    /// <summary>
    /// The adding-up setting from the character at a position of a format code ("O", "N", "H", "L").
    /// </summary>
    public static EOptellen MaakOptellen(string formaatCode, int positie)
    {
        if (formaatCode == null || formaatCode.Length <= positie)
        {
            return EOptellen.AfrondenGeen;
        }

        return formaatCode[positie] switch
        {
            'N' => EOptellen.NietOptellen,
            'H' => EOptellen.AfrondenOmhoog,
            'L' => EOptellen.AfrondenOmlaag,
            _ => EOptellen.AfrondenGeen
        };
    }

    public static string OptellenAlsTekst(EOptellen optellen)
    {
        return optellen switch
        {
            EOptellen.NietOptellen => "N",
            EOptellen.AfrondenOmhoog => "H",
            EOptellen.AfrondenOmlaag => "L",
            _ => "O"
        };
    }

    /// <summary>
    /// Rounds a total as the column says: up or down to whole numbers, or not at all.
    /// </summary>
    public double RondAf(double totaal)
    {
        return _Optellen switch
        {
            EOptellen.AfrondenOmhoog => Math.Ceiling(totaal),
            EOptellen.AfrondenOmlaag => Math.Floor(totaal),
            _ => totaal
        };
    }
}
