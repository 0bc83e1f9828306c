namespace TalviNix.BL;

/// <summary>
/// A total of a category. (Tail-sheet line without values of its own.)
/// </summary>
public class BBgrBldFieTtl : BBegrotingBladFunctie
{
    public override EFunctieSoort _FunctieSoort => EFunctieSoort.TotaalCategorie;
}
