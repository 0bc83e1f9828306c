namespace TalviNix.BL;

/// <summary>
/// The VAT base without VAT. (Tail-sheet line without values of its own.)
/// </summary>
public class BBgrBldFieGrondslagBtwGeen : BBegrotingBladFunctie
{
    public override EFunctieSoort _FunctieSoort => EFunctieSoort.GrondslagBtwGeen;
}
