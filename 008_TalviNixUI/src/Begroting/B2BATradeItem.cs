namespace TalviNix.UI.Begroting;

/// <summary>
/// Stand-in for the 2BA article data service, a web API with its own sign-in that these machines
/// cannot reach (see B2BAAutorisatie): no article is ever found.
/// </summary>
public class B2BATradeItem : ITradeItem
{
    public TradeItemDetailsResultA DetailsByGLNAndTradeItemIdA(string supplierGln, string supplierTradeItemId, bool inclusiefVervallen) => null!;
}
