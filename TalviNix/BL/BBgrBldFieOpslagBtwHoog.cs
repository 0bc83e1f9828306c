namespace TalviNix.BL;

/// <summary>
/// The VAT at the high rate (percentage of the estimate).
/// </summary>
public class BBgrBldFieOpslagBtwHoog : BBegrotingBladFunctie
{
    public BBgrBldFieOpslagBtwHoog(double percentage)
    {
        _Percentage = percentage;
    }

    public override EFunctieSoort _FunctieSoort => EFunctieSoort.OpslagBtwHoog;

    public double _Percentage { get; set; }
}
