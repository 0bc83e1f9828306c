namespace TalviNix.BL;

/// <summary>
/// Kind of estimate: traditional (cost lines), element estimate, or a RAW estimate.
/// </summary>
public enum EBgrTpe
{
    Traditioneel = 0,
    Element = 1,
    Raw = 2
}
