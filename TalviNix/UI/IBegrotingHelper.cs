/*
 * Read-only bundle of an IBTradRefChild client with its begroting, grid and table.
 */
using TalviNix.BL;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Begroting;

namespace TalviNix.UI
{
    public interface IBegrotingHelper
    {
        IBTradRefChild Client { get; }
        IBegroting Begroting { get; }
        BTucBegrotingGrid Grid { get; }
        BBegrotingTabel Tabel { get; }
    }
}
