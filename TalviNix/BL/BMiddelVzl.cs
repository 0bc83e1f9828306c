using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// The resources of an estimate.
/// </summary>
public class BMiddelVzl
{
    public IList<BMiddel> _Lijst { get; } = new List<BMiddel>();

    /// <summary>The estimate the resources belong to (set by the estimate).</summary>
    public IBegroting? Begroting { get; set; }

    /// <summary>The resource at a position (the row of the resource table); null outside the list.</summary>
    public BMiddel? GeefMiddel(int index) => index >= 0 && index < _Lijst.Count ? _Lijst[index] : null;

    /// <summary>The resource with the id.</summary>
    public BMiddel? ZoekMiddel(int id) => _Lijst.FirstOrDefault(m => m._Id == id);

    /// <summary>
    /// The cost items of the estimate that use the resource with the id (with addKostenpost the
    /// cost item itself is given; otherwise only the resource and structure line).
    /// </summary>
    public IList<BMiddelGebruik> GeefMiddelenGebruikOpId(int middelId, bool addKostenpost)
    {
        var lijst = new List<BMiddelGebruik>();
        var middel = ZoekMiddel(middelId);
        if (middel == null || Begroting == null) return lijst;
        foreach (var r in Begroting._Stu.Lijst)
            if (r._Regel is BKostenpost k && ReferenceEquals(k._Middel, middel))
                lijst.Add(new BMiddelGebruik(middel, addKostenpost ? k : null, r));
        return lijst;
    }

    #region table (rows: the resources; columns: Tabel_Middelen)

    public int AantalRijen() => _Lijst.Count;

    public int AantalKolommen() => (int)Tabel_Middelen.AantalKostenposten + 1;

    public string KolomNaam(int kolomNr) => ((Tabel_Middelen)kolomNr).ToString();

    public string VeldString(int kolomNr, int rijNr) => BMiddelen.GeefTekst(GeefMiddel(rijNr), (Tabel_Middelen)kolomNr, null);

    public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde) => BMiddelen.GeefGetal(GeefMiddel(rijNr), (Tabel_Middelen)kolomNr, null, out geenWaarde);

    /// <summary>Changes a datum of the resource at the row (the estimate calculates again through the resource's change handler).</summary>
    public bool VeldString(int kolomNr, int rijNr, string waarde) => BMiddelen.ZetTekst(GeefMiddel(rijNr), (Tabel_Middelen)kolomNr, waarde);

    public bool VeldDouble(int kolomNr, int rijNr, double waarde) => BMiddelen.ZetGetal(GeefMiddel(rijNr), (Tabel_Middelen)kolomNr, waarde);

    #endregion

    public BMiddel? GeefMiddelMetCode(string code) => _Lijst.FirstOrDefault(m => m._MidCde == code);

    /// <summary>
    /// Checks that every resource code is used once. fouttabel lists the codes (trimmed) that occur
    /// more than once when case is ignored; fouten the codes among them that occur more than once
    /// spelled exactly the same (the search stops after maxAantalFouten of them when that is above
    /// 0). Codes that differ only in case are listed in fouttabel without being an error.
    /// </summary>
    public bool UniekGecodeerd(out IList<string> fouten, int maxAantalFouten, out IList<string> fouttabel)
    {
        fouten = new List<string>();
        fouttabel = new List<string>();
        foreach (var groep in _Lijst.GroupBy(m => m._MidCde.Trim(), StringComparer.OrdinalIgnoreCase).Where(g => g.Count() > 1))
        {
            fouttabel.Add(groep.Key);
            foreach (var dubbel in groep.GroupBy(m => m._MidCde.Trim()).Where(g => g.Count() > 1))
            {
                if (maxAantalFouten > 0 && fouten.Count >= maxAantalFouten) break;
                fouten.Add(dubbel.Key);
            }
        }
        return fouten.Count == 0;
    }
}
