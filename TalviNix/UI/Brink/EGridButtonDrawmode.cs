/*
 * Flags for drawing buttons; Always is 0, the value when no other bits are set.
 */
using System;

namespace TalviNix.UI.Brink
{
    [FlagsAttribute]
    public enum EGridButtonDrawmode
    {
        Always = 0,
        Current = 1,
        CurrentColumn = 2,
        CurrentRow = 4,
        AlwaysButton = 8,
        AlwaysCombo = 16
    }
}
