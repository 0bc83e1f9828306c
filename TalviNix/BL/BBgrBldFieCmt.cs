namespace TalviNix.BL;

/// <summary>
/// A comment line. (Tail-sheet line without values of its own.)
/// </summary>
public class BBgrBldFieCmt : BBegrotingBladFunctie
{
    public override EFunctieSoort _FunctieSoort => EFunctieSoort.Commentaar;
}
