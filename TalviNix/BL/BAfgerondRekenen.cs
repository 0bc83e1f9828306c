namespace TalviNix.BL;

/// <summary>
/// Rounding of an estimate's calculation: per value (quantity, unit price, price, hour norm,
/// total) whether and to how many decimals it is rounded, and from which element level.
/// </summary>
public class BAfgerondRekenen
{
    public BAfgerondRekenen()
    {
    }

    public BAfgerondRekenen(BAfgerondRekenen bron)
    {
        _Afronden = bron._Afronden;
        _THE = bron._THE;
        _Niveau = bron._Niveau;
        _HvhAfronden = bron._HvhAfronden;
        _EnhPrsAfronden = bron._EnhPrsAfronden;
        _PrsAfronden = bron._PrsAfronden;
        _UurNrmAfronden = bron._UurNrmAfronden;
        _TotAfronden = bron._TotAfronden;
        _AtlDcmHvh = bron._AtlDcmHvh;
        _AtlDcmEnhPrs = bron._AtlDcmEnhPrs;
        _AtlDcmPrs = bron._AtlDcmPrs;
        _AtlDcmUurNrm = bron._AtlDcmUurNrm;
        _AtlDcmTot = bron._AtlDcmTot;
    }

    /// <summary>Rounding is on.</summary>
    public bool _Afronden { get; set; }

    /// <summary>Totals are rounded per element (totaal per eenheid).</summary>
    public bool _THE { get; private set; }

    public int _Niveau { get; set; }

    public bool _HvhAfronden { get; set; }

    public bool _EnhPrsAfronden { get; set; }

    public bool _PrsAfronden { get; set; }

    public bool _UurNrmAfronden { get; set; }

    public bool _TotAfronden { get; set; }

    public decimal _AtlDcmHvh { get; set; } = 2;

    public decimal _AtlDcmEnhPrs { get; set; } = 2;

    public decimal _AtlDcmPrs { get; set; } = 2;

    public decimal _AtlDcmUurNrm { get; set; } = 2;

    public decimal _AtlDcmTot { get; set; } = 2;

    /// <summary>Switches rounding per element on.</summary>
    public void THE() => _THE = true;

    /// <summary>True when the settings equal the other's.</summary>
    public bool Vergelijk(BAfgerondRekenen ander) =>
        ander != null && _Afronden == ander._Afronden && _THE == ander._THE && _Niveau == ander._Niveau
        && _HvhAfronden == ander._HvhAfronden && _EnhPrsAfronden == ander._EnhPrsAfronden && _PrsAfronden == ander._PrsAfronden
        && _UurNrmAfronden == ander._UurNrmAfronden && _TotAfronden == ander._TotAfronden && _AtlDcmHvh == ander._AtlDcmHvh
        && _AtlDcmEnhPrs == ander._AtlDcmEnhPrs && _AtlDcmPrs == ander._AtlDcmPrs && _AtlDcmUurNrm == ander._AtlDcmUurNrm
        && _AtlDcmTot == ander._AtlDcmTot;

    public double RondTotaal(double waarde) =>
        _Afronden && _TotAfronden ? System.Math.Round(waarde, (int)_AtlDcmTot, System.MidpointRounding.AwayFromZero) : waarde;

    public double RondHoeveelheid(double waarde) =>
        _Afronden && _HvhAfronden ? System.Math.Round(waarde, (int)_AtlDcmHvh, System.MidpointRounding.AwayFromZero) : waarde;
}
