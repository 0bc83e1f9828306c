/*
 * Bit flags: Nieuwbouw | Onderhoud gives 3, and Geen (0) means neither.
 */
using System;

namespace TalviNix.Data.Kostenbestand
{
    [Flags]
    public enum EModule
    {
        Geen = 0,
        Nieuwbouw = 1,
        Onderhoud = 2
    }
}
