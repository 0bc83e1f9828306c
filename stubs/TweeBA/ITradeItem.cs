// Stand-in for the client of the 2BA article services (outside code no registry serves here).
namespace TweeBA;

/// <summary>The article data service of the 2BA portal: one supplier article's details.</summary>
public interface ITradeItem
{
    /// <summary>The details of the article a supplier (by GLN) sells under its own article id; null when not found.</summary>
    TradeItemDetailsResultA DetailsByGLNAndTradeItemIdA(string supplierGln, string supplierTradeItemId, bool inclusiefVervallen);
}
