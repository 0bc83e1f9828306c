namespace TalviNix.Interfaces;

using System;

/// <summary>De productvarianten die aanwezig zijn (vlaggen, ze kunnen samen voorkomen).</summary>
[Flags]
public enum EBijzonderheden
{
    Geen = 0,
    Pocket = 1,
    ProMeetstaat = 2,
}
