/*
 * Declares the fields that hold the settings dialog's designer-made controls; they stay null until
 * InitializeComponent assigns them in the constructor.
 */
namespace TalviNix.UI.Programma
{
    /// <summary>
    /// De velden van de besturingselementen die InitializeComponent (BTradInstellingenDlg.Designer.cs)
    /// maakt.
    /// </summary>
    public partial class BTradInstellingenDlg
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel m_ultraPanelButtons;
        private Infragistics.Win.Misc.UltraButton m_btnAnnuleren;
        private Infragistics.Win.Misc.UltraButton m_btnOk;
        private Infragistics.Win.Misc.UltraPanel m_ultraPanelInstellingen;
        private Infragistics.Win.Misc.UltraPanel m_ultraPanelCategorieInstellingen;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelOpschrift;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox m_ultraPictureBoxOpschrift;
        private Infragistics.Win.Misc.UltraPanel m_ultraPanelCategorie;
        /// <summary>
        /// The category tree; at load, the dialog adds one more root node itself, after the
        /// designer's nodes.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree m_ultraTreeCategorie;
        /// <summary>
        /// Shared by all separator boxes for their hover tooltips.
        /// </summary>
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager m_ultraToolTipManager;
    }
}
