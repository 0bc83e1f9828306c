namespace TalviNix.BL;

/// <summary>
/// Row of an amount matrix (BXtoKst): net cost, gross price, and the VAT bases at the high and
/// the low rate.
/// </summary>
public enum EXto
{
    Netto = 0,
    Bruto = 1,
    BtwGrondslagHoog = 2,
    BtwGrondslagLaag = 3
}
