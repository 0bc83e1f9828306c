using System.Collections.Generic;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// Stored items (role links, parts and quotes of a quote comparison) with adding in bulk.
/// </summary>
public class BBewaarItemLijst<T> : BBewaarItemVzl<T> where T : IBewaarItem
{
    public void Toevoegen(IEnumerable<T> items)
    {
        foreach (var item in items) Toevoegen(item);
    }
}
