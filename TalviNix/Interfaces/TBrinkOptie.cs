namespace TalviNix.Interfaces;

using System;

/// <summary>De Brink-opties die het product gebruikt (vlaggen).</summary>
[Flags]
public enum TBrinkOptie
{
    boGeen = 0,
    boUseMSSQL = 1,
}
