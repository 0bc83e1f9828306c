namespace TalviNix.Interfaces;

/// <summary>
/// The kind of value a table column holds. Tekst, Memo, Code and Stuurcode columns hold text
/// (read and written with VeldString), Boolean, Integer, Double and Datum columns the value of
/// that type.
/// </summary>
public enum EDatatype
{
    Onbekend = 0,
    Tekst,
    Memo,
    Code,
    Stuurcode,
    Boolean,
    Integer,
    Double,
    Datum
}
