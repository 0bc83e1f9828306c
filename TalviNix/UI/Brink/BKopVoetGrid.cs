/*
 * Grid that, after the base focus handling, calls BKopVoetChild.SetMenuFuncties(true) each time it
 * gains focus.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public class BKopVoetGrid : BucGrid
    {
        public BKopVoetGrid()
        {
        }

        protected override void BGridGotFocus()
        {
            base.BGridGotFocus();
            BKopVoetChild.SetMenuFuncties(true);
        }
    }
}
