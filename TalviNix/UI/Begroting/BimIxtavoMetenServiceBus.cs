using TalviNix.BL.MetenInBim;

namespace TalviNix.UI.Begroting;

/// <summary>The service bus of a session with the measuring application (see BimServiceBus: no host here).</summary>
public class BimIxtavoMetenServiceBus : BimServiceBus
{
    public BimIxtavoMetenServiceBus(BTradBegrotingBimSessie sessie) : base(sessie.BimApplication)
    {
    }
}
