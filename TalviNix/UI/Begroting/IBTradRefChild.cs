using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting
{
	/// <summary>
	/// Combines the grid child with the order-changed and budget-calculated handlers.
	/// </summary>
	public partial interface IBTradRefChild : IBGridChild, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
	{
	}
}
