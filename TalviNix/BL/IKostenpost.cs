namespace TalviNix.BL;

/// <summary>
/// A cost item as seen by the article services: the resource it uses.
/// </summary>
public interface IKostenpost : IBegrotingsRegel
{
    BMiddel _Middel { get; }
}
