namespace TalviNix.BL.Brink;

/// <summary>
/// The kind of values a measurement sheet model column holds.
/// </summary>
public enum EMeetstaatDatatype
{
    DatatypeTekst,
    DatatypeGetal,
    DatatypeDatum,
    DatatypeBoolean
}
