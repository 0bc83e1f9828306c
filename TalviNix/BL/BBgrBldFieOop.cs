namespace TalviNix.BL;

/// <summary>
/// A tail-sheet surcharge on surcharges: per cost kind a percentage of the net amount plus the
/// tail calculated before it.
/// </summary>
public class BBgrBldFieOop : BBgrBldFieTop
{
    public BBgrBldFieOop(BDblKst pct) : base(pct)
    {
    }

    public override EFunctieSoort _FunctieSoort => EFunctieSoort.Oop;

    public override double GeefStaartBijdrage(EKst kst, BXtoKst netto, double staartTotNuToe) =>
        (netto[EXto.Netto, kst].Waarde + staartTotNuToe) * m_Pct[kst] / 100.0;
}
