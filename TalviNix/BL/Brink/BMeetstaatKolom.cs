namespace TalviNix.BL.Brink;

/// <summary>
/// A column of a measurement sheet model. The id tells the kind of column: ids from
/// <see cref="c_EersteTekstKolomId"/> are text columns, lower ids number columns.
/// </summary>
public abstract class BMeetstaatKolom
{
    public const int c_EersteTekstKolomId = 1000;

    protected BMeetstaatKolom(int id, string naam)
    {
        _Id = id;
        _Naam = naam ?? string.Empty;
    }

    public int _Id { get; internal set; }

    public string _Naam { get; private set; }

    /// <summary>
    /// True for the columns every sheet has (control code, print, crossed out); they are not
    /// stored with the model's own columns.
    /// </summary>
    public bool _Verplicht { get; internal set; }

    public abstract EMeetstaatDatatype _Datatype { get; }

    public abstract BMeetstaatKolom Kopie();

    protected T MetVerplicht<T>(T kopie) where T : BMeetstaatKolom
    {
        kopie._Verplicht = _Verplicht;
        return kopie;
    }

    public static EMeetstaatDatatype GeefDatatype(int kolomId)
    {
        return kolomId >= c_EersteTekstKolomId ? EMeetstaatDatatype.DatatypeTekst : EMeetstaatDatatype.DatatypeGetal;
    }

    /// <summary>
    /// Renames the column; returns a message when the name is empty, not a valid formula name or
    /// already used in the model, otherwise null.
    /// </summary>
    public string WijzigNaam(string naam, IMeetstaatModel model)
    {
        naam = naam?.Trim() ?? string.Empty;
        string melding = ControleerNaam(naam, model, this);
        if (melding == null)
        {
            _Naam = naam;
        }

        return melding;
    }

    /// <summary>
    /// Checks the column in its model; returns a message when something is wrong, otherwise null.
    /// </summary>
    public virtual string GeldigeKolom(IMeetstaatModel model)
    {
        return ControleerNaam(_Naam, model, this);
    }

    internal static string ControleerNaam(string naam, IMeetstaatModel model, object zelf)
    {
        if (string.IsNullOrEmpty(naam))
        {
            return "De naam mag niet leeg zijn.";
        }

        if (!char.IsLetter(naam[0]) || naam.Any(c => !char.IsLetterOrDigit(c) && c != '_'))
        {
            return $"De naam '{naam}' mag alleen letters, cijfers en '_' bevatten en moet met een letter beginnen.";
        }

        return model?.BevatNaam(naam, zelf) switch
        {
            EMeetstaatNaam.DubbeleKolom => $"Er is al een kolom met de naam '{naam}'.",
            EMeetstaatNaam.DubbeleModel => $"Er is al een variabele met de naam '{naam}'.",
            _ => null
        };
    }

    public override string ToString() => _Naam;
}
