namespace TalviNix.BL;

/// <summary>
/// The VAT base at the low rate. (Tail-sheet line without values of its own.)
/// </summary>
public class BBgrBldFieGrondslagBtwLaag : BBegrotingBladFunctie
{
    public override EFunctieSoort _FunctieSoort => EFunctieSoort.GrondslagBtwLaag;
}
