using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// The resources of an estimate.
/// </summary>
public class BMiddelVzl
{
    public IList<BMiddel> _Lijst { get; } = new List<BMiddel>();

    public BMiddel? GeefMiddel(int id) => _Lijst.FirstOrDefault(m => m._Id == id);

    public BMiddel? ZoekMiddel(int id) => GeefMiddel(id);

    public BMiddel? GeefMiddelMetCode(string code) => _Lijst.FirstOrDefault(m => m._MidCde == code);

    /// <summary>
    /// Checks that every resource code is used once. fouten gets the number of codes used more
    /// than once (counting stops at maxAantalFouten when that is above 0); fouttabel lists them.
    /// </summary>
    public bool UniekGecodeerd(out int fouten, int maxAantalFouten, out IList<string> fouttabel)
    {
        fouttabel = new List<string>();
        foreach (var groep in _Lijst.GroupBy(m => m._MidCde.Trim()).Where(g => g.Count() > 1))
        {
            fouttabel.Add(groep.Key);
            if (maxAantalFouten > 0 && fouttabel.Count >= maxAantalFouten) break;
        }
        fouten = fouttabel.Count;
        return fouten == 0;
    }
}
