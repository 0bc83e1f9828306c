using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// Makes an estimate without production factors ("Opslaan zonder productiefactor"): the production
/// factor of each cost item is taken into the hour norm of its resource, so hours and amounts stay
/// as they were while no line keeps a factor.
/// </summary>
public class BBegrotingZonderProductieFactor
{
    /// <summary>
    /// Changes the estimate (a copy) and gives it back; null, with the estimate unchanged, when
    /// cost items with different production factors share one resource.
    /// </summary>
    public IBegroting? MaakBegroting(IBegroting begroting)
    {
        var perMiddel = begroting._Stu.GeefAlleKostenposten().Where(k => k._Middel != null).GroupBy(k => k._Middel).ToList();
        if (perMiddel.Any(g => g.Select(k => Factor(k._ProdFactor)).Distinct().Count() > 1))
            return null;

        foreach (var groep in perMiddel)
        {
            double f = Factor(groep.First()._ProdFactor);
            if (f == 1.0) continue;
            var m = groep.Key;
            switch (m._Uurnrmtpe)
            {
                case EUurnrmtpe.Uneto_BB: m._Untnrmbb *= f; break;
                case EUurnrmtpe.Uneto_BL: m._Untnrmbl *= f; break;
                case EUurnrmtpe.Uneto_NE: m._Untnrmne *= f; break;
                case EUurnrmtpe.Uneto_NR: m._Untnrmnr *= f; break;
                default: m._UurNrm *= f; break;
            }
            m.Gewijzigd();
        }
        foreach (var k in begroting._Stu.GeefAlleKostenposten().Where(k => k._HeeftProductieFactor))
            k.WijzigProductieFactor(1.0);
        foreach (var e in begroting._Stu.Lijst.Select(r => r._Regel).OfType<BElement>().Where(e => e._HeeftProductieFactor))
            e._ProdFactor = 1.0;
        begroting.Rekenen(ERekendiepte.Alles);
        return begroting;
    }

    /// <summary>A factor of 0 counts as 1 (no factor), as the cost item calculates.</summary>
    private static double Factor(double prodFactor) => prodFactor == 0 ? 1.0 : prodFactor;
}
