namespace TalviNix.BL.Brink;

using TalviNix.Interfaces;

/// <summary>
/// The criteria of the selection wizard: conditions on the columns of a table, joined by and or
/// or, and what happens with the rows selected before (replaced, the found rows taken out of them,
/// or the found rows added to them).
/// </summary>
public class BSelectieCriteria
{
    /// <summary>What the new selection does with the rows selected before.</summary>
    public enum EBestaandeSelectie
    {
        Opheffen,
        UitsluitenVan,
        Toevoegen
    }

    public BSelectieCriteria(IROTabel? tabel)
    {
        _Tabel = tabel;
    }

    public IROTabel? _Tabel { get; set; }

    public List<BSelectieConditie> _Condities { get; } = new List<BSelectieConditie>();

    /// <summary>True: every condition must hold; false: one is enough.</summary>
    public bool _En { get; set; } = true;

    public EBestaandeSelectie _BestaandeSelectie { get; set; } = EBestaandeSelectie.Opheffen;

    /// <summary>The rows selected when the wizard was started (null for none).</summary>
    public BSelectie? _SelectieOud { get; set; }

    /// <summary>
    /// Takes an item of a saved selection that is not a condition or option of these criteria;
    /// false when the item is unknown.
    /// </summary>
    public virtual bool LeesItem(string naam, string waarde) => false;

    /// <summary>Whether the row meets the conditions (a row meets an empty list).</summary>
    public virtual bool Voldoet(int rijNr)
    {
        if (_Tabel == null)
        {
            return false;
        }

        if (_Condities.Count == 0)
        {
            return true;
        }

        return _En ? _Condities.All(c => c.Voldoet(_Tabel, rijNr)) : _Condities.Any(c => c.Voldoet(_Tabel, rijNr));
    }

    /// <summary>The rows that meet the conditions, combined with the rows selected before.</summary>
    public BSelectie Toepassen(Func<bool>? moetAfbreken = null, Action<int>? voortgang = null)
    {
        var gevonden = new BSelectie();
        int aantal = _Tabel?.AantalRijen() ?? 0;
        for (int rij = 0; rij < aantal; rij++)
        {
            if (moetAfbreken != null && moetAfbreken())
            {
                break;
            }

            if (Voldoet(rij))
            {
                gevonden.Toevoegen(rij);
            }

            voortgang?.Invoke(aantal == 0 ? 100 : (rij + 1) * 100 / aantal);
        }

        return Combineer(Uitbreiden(gevonden));
    }

    /// <summary>The rows found, with what else the selection takes in along with them.</summary>
    protected virtual BSelectie Uitbreiden(BSelectie gevonden) => gevonden;

    /// <summary>The found rows with the rows selected before, as _BestaandeSelectie says.</summary>
    protected BSelectie Combineer(BSelectie gevonden)
    {
        if (_SelectieOud == null || _BestaandeSelectie == EBestaandeSelectie.Opheffen)
        {
            return gevonden;
        }

        var resultaat = new BSelectie(_SelectieOud);
        foreach (int rij in gevonden.GeefIndexen().ToList())
        {
            if (_BestaandeSelectie == EBestaandeSelectie.Toevoegen)
            {
                resultaat.Toevoegen(rij);
            }
            else
            {
                resultaat.Verwijder(rij);
            }
        }

        return resultaat;
    }
}
