/*
 * Specialises the BIM estimate session for Ixtavo Meten. It reports itself as not bound to an
 * estimate and builds its service bus around itself. InstellenTradRefChild succeeds only when the
 * client has an active TradRefChild.
 */
using TalviNix.BL.MetenInBim;

namespace TalviNix.UI.Begroting;

public class BTradBegrotingBimIxtavoMetenSessie : BTradBegrotingBimSessie
{
    protected override string ApplicationName => "Ixtavo Meten";
    public override EBimApplication BimApplication => EBimApplication.IxtavoMeten;
    public override bool BegrotingGebonden => false;
    protected override BimServiceBus MaakBimServiceBus()
    {
        return new BimIxtavoMetenServiceBus(this);
    }

    public BTradBegrotingBimIxtavoMetenSessie() : base(null)
    {
    }

    protected override bool InstellenTradRefChild()
    {
        m_TradRefChild = _client._ActiefTradRefChild;
        return m_TradRefChild != null;
    }
}
