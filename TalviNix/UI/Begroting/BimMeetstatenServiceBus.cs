using TalviNix.BL.MetenInBim;
using TalviNix.Verbindingen.Verbindingstatus;

namespace TalviNix.UI.Begroting;

/// <summary>
/// The service bus of a session with the BIM measurement-sheet application (see BimServiceBus:
/// no host here), made with the bus settings and the connection manager of the program.
/// </summary>
public class BimMeetstatenServiceBus : BimServiceBus
{
    public BimMeetstatenServiceBus(BimConfiguratie configuratie, BTradBegrotingBimSessie sessie, IVerbindingsManager verbindingsManager)
        : base(sessie.BimApplication)
    {
    }
}
