using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// Adds an hourly wage (code, description, amount per hour, hours) to the wages of an estimate;
/// undo takes it out again.
/// </summary>
public class BMaakUlnRegel : BOpdracht
{
    private readonly string m_UlnCde;
    private readonly string m_Oms;
    private readonly BBedrag m_Bdr;
    private readonly double m_TotUur;

    public BMaakUlnRegel(string ulnCde, string oms, BBedrag bdr, double totUur)
    {
        m_UlnCde = ulnCde;
        m_Oms = oms;
        m_Bdr = bdr;
        m_TotUur = totUur;
        _Omschrijving = "Uurloon maken";
    }

    private IBegroting Begroting => (IBegroting)_Document!;

    protected override bool Doen()
    {
        var vzl = Begroting.GeefUurloonBVzl();
        if (vzl.HeeftUurloon(m_UlnCde)) return false;
        vzl.ToevoegenUurloon(new BUurloonB(m_UlnCde, m_Bdr, m_TotUur) { _Oms = m_Oms, _Nieuw = true });
        return true;
    }

    protected override void Herstellen() => Begroting.GeefUurloonBVzl().VerwijderUurloon(m_UlnCde);
}
