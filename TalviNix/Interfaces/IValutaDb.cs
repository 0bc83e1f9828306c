using TalviNix.BL.Brink;

namespace TalviNix.Interfaces;

/// <summary>
/// De opslag van de valutatabel. Lezen vult de valutalijst van BValuta.
/// </summary>
public interface IValutaDb
{
    void Aanmaken();

    void LeesValuta();

    /// <summary>Leest de valuta eenmalig, of opnieuw als verversen gevraagd wordt.</summary>
    void LeesValuta(bool verversen);

    /// <summary>Schrijft de hele valutalijst van BValuta.</summary>
    void SchrijfValuta();

    void SchrijfValuta(IValuta valuta);

    void WisValuta();
}
