using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// Controleert de meetstaatkoppelingen (MSK) van een begroting: een regel die naar een meetstaat
/// verwijst moet een koppeling hebben naar een bestaande meetstaat. Een begroting die niet alleen
/// gelezen wordt, wordt meteen hersteld; een koppeling waar geen regel meer naar verwijst wordt dan
/// eenmalig opgeruimd.
/// </summary>
public class BegrotingConsistentieControle
{
    public enum EStatus
    {
        NietUitgevoerd,
        Consistent,
        Hersteld,
        Verstoord,
    }

    private readonly bool m_AlleenLezen;

    public BegrotingConsistentieControle(IBegroting begroting, string locatie, bool alleenLezen)
    {
        _Begroting = begroting;
        _Locatie = locatie;
        m_AlleenLezen = alleenLezen;
    }

    public IBegroting _Begroting { get; }

    public string _Locatie { get; }

    /// <summary>Er zijn koppelingen gevonden die niet kloppen.</summary>
    public bool _Verstoord { get; private set; }

    /// <summary>Ook de koppelingen zonder regel zijn opgeruimd.</summary>
    public bool _InclEenmaligeControle { get; private set; }

    public EStatus BegrotingConsistentieStatus { get; private set; } = EStatus.NietUitgevoerd;

    public void Uitvoeren()
    {
        var foutRegels = new List<IBegrotingsRegel>();
        foreach (var regel in _Begroting._Stu.Lijst.Select(s => s._Regel).Where(r => r != null && r._MstKid != 0))
        {
            BMeetstaatKoppeling? koppeling = _Begroting.ZoekMeetstaatKoppeling(regel!._MstKid);
            if (koppeling == null || _Begroting.GeefMeetstaat(koppeling._MstId) == null)
            {
                foutRegels.Add(regel);
            }
        }

        _Verstoord = foutRegels.Count > 0;
        if (!_Verstoord)
        {
            BegrotingConsistentieStatus = EStatus.Consistent;
        }
        else if (m_AlleenLezen)
        {
            BegrotingConsistentieStatus = EStatus.Verstoord;
            return;
        }
        else
        {
            foreach (var regel in foutRegels)
            {
                regel._MstKid = 0;
            }

            BegrotingConsistentieStatus = EStatus.Hersteld;
        }

        if (!m_AlleenLezen)
        {
            var gebruikt = new HashSet<int>(_Begroting._Stu.Lijst.Where(s => s._Regel != null).Select(s => Math.Abs(s._Regel!._MstKid)));
            foreach (var koppeling in _Begroting._MeetstaatKoppelingen.Where(k => !k._Verwijderd && !gebruikt.Contains(k._Id)))
            {
                koppeling._Verwijderd = true;
                _InclEenmaligeControle = true;
            }
        }
    }
}
