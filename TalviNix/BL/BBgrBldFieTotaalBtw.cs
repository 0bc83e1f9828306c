namespace TalviNix.BL;

/// <summary>
/// The total of the VAT. (Tail-sheet line without values of its own.)
/// </summary>
public class BBgrBldFieTotaalBtw : BBegrotingBladFunctie
{
    public override EFunctieSoort _FunctieSoort => EFunctieSoort.TotaalBtw;
}
