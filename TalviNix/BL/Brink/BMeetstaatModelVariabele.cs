namespace TalviNix.BL.Brink;

/// <summary>
/// A named value that the formulas of a measurement sheet model can use.
/// </summary>
public class BMeetstaatModelVariabele
{
    public BMeetstaatModelVariabele(string naam, string omschrijving, double standaardWaarde)
    {
        _Naam = naam ?? string.Empty;
        _Omschrijving = omschrijving ?? string.Empty;
        _StandaardWaarde = standaardWaarde;
        _Waarde = standaardWaarde;
    }

    public string _Naam { get; private set; }

    public string _Omschrijving { get; set; }

    public double _StandaardWaarde { get; set; }

    public double _Waarde { get; set; }

    /// <summary>
    /// Renames the variable; returns a message when the name cannot be used, otherwise null.
    /// </summary>
    public string WijzigNaam(IMeetstaatModel model, string naam)
    {
        naam = naam?.Trim() ?? string.Empty;
        string melding = BMeetstaatKolom.ControleerNaam(naam, model, this);
        if (melding == null)
        {
            _Naam = naam;
        }

        return melding;
    }

    public BMeetstaatModelVariabele Kopie() => new(_Naam, _Omschrijving, _StandaardWaarde) { _Waarde = _Waarde };

    public override string ToString() => _Naam;
}
