namespace TalviNix.BL;

/// <summary>
/// A tail-sheet line that shows a collection post (verzamelpost) of the estimate.
/// </summary>
public class BBgrBldFieVzp : BBegrotingBladFunctie
{
    public BBgrBldFieVzp(string vzpId)
    {
        _VzpId = vzpId ?? string.Empty;
    }

    public override EFunctieSoort _FunctieSoort => EFunctieSoort.Vzp;

    public string _VzpId { get; set; }
}
