namespace TalviNix.BL;

/// <summary>
/// Told when an estimate has been calculated.
/// </summary>
public interface IBegrotingBerekendHandler
{
    void BegrotingBerekend();
}
