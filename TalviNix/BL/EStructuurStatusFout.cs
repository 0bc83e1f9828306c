namespace TalviNix.BL;

/// <summary>What a structure check of an estimate found, as flags (Geen: nothing).</summary>
[System.Flags]
public enum EStructuurStatusFout
{
    Geen = 0,
    Ongedefineerd = 0x1,
    FileHeaderFout = 0x2,
    DatabaseInhoudIsVerstoord = 0x4,
    MateriaalKostenZonderPrijs = 0x8,
    MateriaalKostenNieuweCombinatie = 0x10,
    ClusterNietAlleenFormul = 0x20,
    ClusterHandinvoerHoeveelheid = 0x40,
    ClusterNietIndirect = 0x80,
    ClusterOnderaanneem = 0x100,
    ClusterTeveelNiveaus = 0x200,
    ClusterWelIndirect = 0x400,
    ClusterWerknemer = 0x800,
    RegelMaterieelCyclusOntbreekt = 0x1000,
    RegelMaterieelKabel = 0x2000,
    RegelMaterieelKostenIndirect = 0x4000,
    RegelMaterieelOfMateriaal = 0x8000,
    RegelMaterieelTeveelInvoerCycl = 0x10000,

    /// <summary>A line refers to a parent that is not an element before it, or its level does not fit.</summary>
    HierarchieFout = 0x20000,

    /// <summary>A cost item without a resource (a resource was made for it).</summary>
    KostenpostZonderMiddel = 0x40000,

    /// <summary>A link with a measurement sheet refers to a line or sheet that is not there.</summary>
    MeetstaatKoppelingFout = 0x80000
}
