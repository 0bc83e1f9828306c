namespace TalviNix.BL;

/// <summary>
/// A tail-sheet line with a quantity (eenheidsprijs base), e.g. to show the price per unit.
/// </summary>
public class BBgrBldFieEhp : BBegrotingBladFunctie
{
    public BBgrBldFieEhp(double hvh)
    {
        _Hvh = hvh;
    }

    public override EFunctieSoort _FunctieSoort => EFunctieSoort.Ehp;
}
