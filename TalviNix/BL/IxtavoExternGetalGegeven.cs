namespace TalviNix.BL;

/// <summary>A numeric datum from an outside source.</summary>
public class IxtavoExternGetalGegeven : IxtavoExternGegeven
{
    public IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven gegeven, double waarde) : base(gegeven)
    {
        Waarde = waarde;
    }

    public double Waarde { get; }
}
