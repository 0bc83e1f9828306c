/*
 * Search option bits that combine with OR, e.g. PartialMatch | CaseSensitive = 0x000A.
 */
using System;

namespace TalviNix.UI.Brink
{
    [FlagsAttribute]
    public enum EGridSearchVlag
    {
        None = 0x0000,
        GreaterOrEqual = 0x0001,
        PartialMatch = 0x0002,
        Value = 0x0004,
        CaseSensitive = 0x0008,
        Ascending = 0x0010,
        Descending = 0x0020
    }
}
