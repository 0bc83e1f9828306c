namespace TalviNix.BL;

/// <summary>
/// A total line. (Tail-sheet line without values of its own.)
/// </summary>
public class BBgrBldFieTot : BBegrotingBladFunctie
{
    public override EFunctieSoort _FunctieSoort => EFunctieSoort.TotaalLijn;
}
