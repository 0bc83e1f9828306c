namespace TalviNix.BL;

/// <summary>
/// The sum of a section. (Tail-sheet line without values of its own.)
/// </summary>
public class BBgrBldFieSct : BBegrotingBladFunctie
{
    public override EFunctieSoort _FunctieSoort => EFunctieSoort.SomCategorie;
}
