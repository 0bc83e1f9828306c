namespace TalviNix.BL;

/// <summary>
/// A fixed amount in the tail, per cost kind; _Soort is the stored kind code (it may carry the
/// VAT kind).
/// </summary>
public class BBgrBldFieVbd : BBegrotingBladFunctie
{
    private BBdrKst m_Bdr;

    public BBgrBldFieVbd(BBdrKst bdr, string soort)
    {
        m_Bdr = bdr ?? new BBdrKst();
        _Soort = soort ?? string.Empty;
    }

    public override EFunctieSoort _FunctieSoort => EFunctieSoort.Vbd;

    public string _Soort { get; set; }

    public BBdrKst _BdrKst => m_Bdr;

    public override double GeefKst(EKst kst, out bool nul)
    {
        double w = m_Bdr[(int)kst];
        nul = w == 0;
        return w;
    }

    public override double GeefStaartBijdrage(EKst kst, BXtoKst netto, double staartTotNuToe) => m_Bdr[(int)kst];

    /// <summary>Checks that a VAT kind is one of the known ones (geen, hoog, laag); throws otherwise.</summary>
    public static void ControleerBtwSoort(string soort, string omschrijving)
    {
        string s = (soort ?? string.Empty).Trim().ToUpperInvariant();
        if (s.Length != 0 && s != "G" && s != "H" && s != "L" && s != "VBD")
            throw new System.ArgumentException($"Onbekende btw-soort '{soort}' bij {omschrijving}");
    }

    public override BBegrotingBladFunctie Kopie()
    {
        var kopie = (BBgrBldFieVbd)base.Kopie();
        kopie.m_Bdr = new BBdrKst(m_Bdr);
        return kopie;
    }
}
