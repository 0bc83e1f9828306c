// Stand-in for the client of the 2BA article services (outside code no registry serves here).
namespace TweeBA;

/// <summary>The client of the 2BA article data service: GET tradeitems/details.</summary>
public class B2BATradeItem : B2BAClient, ITradeItem
{
    public B2BATradeItem(I2BASessie sessie)
        : base(sessie)
    {
    }

    public TradeItemDetailsResultA DetailsByGLNAndTradeItemIdA(string supplierGln, string supplierTradeItemId, bool inclusiefVervallen) =>
        Vraag<TradeItemDetailsResultA>("GET",
            $"tradeitems/details?supplierGln={Waarde(supplierGln)}&tradeItemId={Waarde(supplierTradeItemId)}&includeExpired={inclusiefVervallen.ToString().ToLowerInvariant()}");
}
