namespace TalviNix.BL;

/// <summary>
/// The VAT at the low rate (percentage of the estimate).
/// </summary>
public class BBgrBldFieOpslagBtwLaag : BBegrotingBladFunctie
{
    public BBgrBldFieOpslagBtwLaag(double percentage)
    {
        _Percentage = percentage;
    }

    public override EFunctieSoort _FunctieSoort => EFunctieSoort.OpslagBtwLaag;

    public double _Percentage { get; set; }
}
