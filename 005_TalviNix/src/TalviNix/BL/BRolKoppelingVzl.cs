using System.Collections.Generic;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The links of a role (to users, functions, reports or objects), kept as stored items.
/// </summary>
public class BRolKoppelingVzl<T> : BBewaarItemVzl<T> where T : IBewaarItem
{
    public void Toevoegen(IEnumerable<T> items)
    {
        foreach (var item in items) Toevoegen(item);
    }
}
