using System;

namespace TalviNix.BL;

/// <summary>A date datum from an outside source.</summary>
public class IxtavoExternDatumGegeven : IxtavoExternGegeven
{
    public IxtavoExternDatumGegeven(BBegrotingsRegel.EGegeven gegeven, DateTime waarde) : base(gegeven)
    {
        Waarde = waarde;
    }

    public DateTime Waarde { get; }
}
