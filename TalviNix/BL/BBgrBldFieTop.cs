namespace TalviNix.BL;

/// <summary>
/// A tail-sheet surcharge: per cost kind a percentage of the net amount, plus an hourly
/// surcharge on the hours of the estimate.
/// </summary>
public class BBgrBldFieTop : BBegrotingBladFunctie
{
    protected BDblKst m_Pct;

    public BBgrBldFieTop(BDblKst pct)
    {
        m_Pct = pct ?? new BDblKst();
    }

    public override EFunctieSoort _FunctieSoort => EFunctieSoort.Top;

    public override bool _KanUrenOpslag => true;

    public BDblKst _Pct => m_Pct;

    public override double GeefKst(EKst kst, out bool nul)
    {
        double w = m_Pct[kst];
        nul = w == 0;
        return w;
    }

    public override double GeefStaartBijdrage(EKst kst, BXtoKst netto, double staartTotNuToe) =>
        netto[EXto.Netto, kst].Waarde * m_Pct[kst] / 100.0;

    public override BBegrotingBladFunctie Kopie()
    {
        var kopie = (BBgrBldFieTop)base.Kopie();
        kopie.m_Pct = new BDblKst(m_Pct);
        return kopie;
    }
}
