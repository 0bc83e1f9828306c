namespace TalviNix.BL.Brink;

/// <summary>
/// What a measured value does to the field it goes to: it is added (Opsomming), replaces the
/// value (NieuweWaarde) or is subtracted (Vegen).
/// </summary>
public enum ERekenActie
{
    Opsomming,
    NieuweWaarde,
    Vegen
}
