using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De basis van de valutaopslag: lezen vult de valutalijst van BValuta, schrijven zet die lijst
/// terug in de opslag.
/// </summary>
public abstract class ValutaDb : IValutaDb
{
    private bool m_Gelezen;

    protected ValutaDb(IBrinkDatabase database)
    {
        _Database = database;
    }

    protected IBrinkDatabase _Database { get; }

    public abstract void Aanmaken();

    public abstract void LeesValuta();

    public void LeesValuta(bool verversen)
    {
        if (m_Gelezen && !verversen)
        {
            return;
        }

        if (verversen)
        {
            BValuta.WisDatumValuta();
        }

        LeesValuta();
        m_Gelezen = true;
    }

    /// <summary>Vervangt de valutatabel door de valutalijst van BValuta.</summary>
    public void SchrijfValuta()
    {
        WisValuta();
        foreach (IValuta valuta in BValuta.ValutaList.ToList())
        {
            SchrijfValuta(valuta);
        }
    }

    public abstract void SchrijfValuta(IValuta valuta);

    public abstract void WisValuta();
}
