/*
 * Declares three private enumerations nested in the dialog class, naming a date format choice, a
 * list cell kind and an application mode.
 */
#region << using >>

using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

#endregion << using >>

namespace TalviNix.UI.Brink
{
    public partial class BSjabloonEgsOpmaakDlg : BDialog
    {
        #region << Types >>
        /// <summary>
        /// Members take the underlying values 0 to 5 in declared order, so Eigen is 5.
        /// </summary>
        private enum EDatumFormaat
        {
            KortDatum,
            LangDatum,
            KortDatumEnTijd,
            LangDatumEnTijd,
            Tijd,
            Eigen
        }
        /// <summary>
        /// None is declared last (value 8), so a default or zeroed EListCelType is Currency, not
        /// None.
        /// </summary>
        private enum EListCelType
        {
            Currency,
            Number,
            Percent,
            Edit,
            PIC,
            Static,
            Date,
            Time,
            None
        }
        /// <summary>
        /// With no explicit values, a default EToepassing is OpmaakAlgemeen.
        /// </summary>
        private enum EToepassing
        {
            OpmaakAlgemeen,
            KopVoetBestand
        }
        #endregion << Types >>
    }
}
