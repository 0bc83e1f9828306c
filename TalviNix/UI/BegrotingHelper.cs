/*
 * Gives short access to the active child of a client resolved once from the container, and to that
 * child's budget, grid and table, each read anew on every access.
 */
using TalviNix.BL;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Begroting;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Programma;

namespace TalviNix.UI
{
    public class BegrotingHelper : IBegrotingHelper
    {
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();

        public IBTradRefChild Client => _client._ActiefTradRefChild; 
        public IBegroting Begroting => Client?.GeefBegroting();
        public BTucBegrotingGrid Grid => Client?._UcBegroting._UcGrid as BTucBegrotingGrid;
        public BBegrotingTabel Tabel => Client?._BegrotingUi;
    }
}
