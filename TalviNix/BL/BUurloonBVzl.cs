using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// The hourly wages of an estimate (kept at its top element). Changes are reported through
/// _UurloonGewijzigdDlgte.
/// </summary>
public class BUurloonBVzl : BUurloonCVzl
{
    public enum EUurloonGewijzigd
    {
        GeenActie,
        TOEVOEGEN,
        WIJZIGEN,
        Verwijderd
    }

    public BUurloonGewijzigdDlgte? _UurloonGewijzigdDlgte { get; set; }

    /// <summary>The estimate the wages belong to.</summary>
    public IBegroting? Begroting { get; set; }

    /// <summary>Currency id of the wages (the estimate's).</summary>
    public int _Vlt => Begroting?._VltId ?? 0;

    public BUurloonB? GeefUurloonB(string ulnCde) => _Vzl.OfType<BUurloonB>().FirstOrDefault(u => u._UlnCde == ulnCde);

    /// <summary>Hourly wage of a code; the first wage when the code is empty or unknown.</summary>
    public double GeefBedrag(string ulnCde)
    {
        var u = GeefUurloonB(ulnCde ?? string.Empty) ?? _Vzl.OfType<BUurloonB>().FirstOrDefault();
        return u?._Bdr.Waarde ?? 0.0;
    }

    public override void ToevoegenUurloon(BUurloonC uurloon)
    {
        bool bestond = HeeftUurloon(uurloon._UlnCde);
        base.ToevoegenUurloon(uurloon);
        _UurloonGewijzigdDlgte?.Invoke(bestond ? EUurloonGewijzigd.WIJZIGEN : EUurloonGewijzigd.TOEVOEGEN, uurloon._UlnCde);
    }

    public override void VerwijderUurloon(string ulnCde)
    {
        base.VerwijderUurloon(ulnCde);
        _UurloonGewijzigdDlgte?.Invoke(EUurloonGewijzigd.Verwijderd, ulnCde);
    }

    /// <summary>Changes the amount of a wage and reports it.</summary>
    public void WijzigUurloon(string ulnCde, double bedrag)
    {
        var u = GeefUurloonB(ulnCde);
        if (u == null) return;
        u._Bdr.Waarde = bedrag;
        u._Gewijzigd = true;
        _UurloonGewijzigdDlgte?.Invoke(EUurloonGewijzigd.WIJZIGEN, ulnCde);
    }
}
