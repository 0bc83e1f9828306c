namespace TalviNix.BL;

/// <summary>
/// A datum for an estimate line that comes from an outside source (an article or time-norm
/// service): which datum, with a value of its own type in the derived classes.
/// </summary>
public abstract class IxtavoExternGegeven
{
    protected IxtavoExternGegeven(BBegrotingsRegel.EGegeven gegeven)
    {
        Gegeven = gegeven;
    }

    public BBegrotingsRegel.EGegeven Gegeven { get; }
}
