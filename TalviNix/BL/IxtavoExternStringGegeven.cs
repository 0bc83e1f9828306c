namespace TalviNix.BL;

/// <summary>A text datum from an outside source.</summary>
public class IxtavoExternStringGegeven : IxtavoExternGegeven
{
    public IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven gegeven, string waarde) : base(gegeven)
    {
        Waarde = waarde ?? string.Empty;
    }

    public string Waarde { get; }
}
