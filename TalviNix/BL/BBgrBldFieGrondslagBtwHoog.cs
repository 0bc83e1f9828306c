namespace TalviNix.BL;

/// <summary>
/// The VAT base at the high rate. (Tail-sheet line without values of its own.)
/// </summary>
public class BBgrBldFieGrondslagBtwHoog : BBegrotingBladFunctie
{
    public override EFunctieSoort _FunctieSoort => EFunctieSoort.GrondslagBtwHoog;
}
