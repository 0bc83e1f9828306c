using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// De keuzelijst van de opmaken van het actieve raster (naam, sneltoets, omschrijving) in het
    /// lint; een gekozen opmaak wordt op het raster toegepast en de lijst sluit.
    /// </summary>
    public class BucKiesOpmaak : BUserControl
    {
        private readonly UltraListView m_ListView;

        public BucKiesOpmaak()
        {
            m_ListView = new UltraListView
            {
                Dock = DockStyle.Fill,
                View = UltraListViewStyle.Details,
            };
            m_ListView.SubItemColumns.Add("Sneltoets");
            m_ListView.SubItemColumns.Add("Omschrijving");
            m_ListView.ItemDoubleClick += (sender, e) => KiesOpmaak(e.Item);
            m_ListView.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    KiesOpmaak(m_ListView.ActiveItem);
                }
            };
            Controls.Add(m_ListView);
            Size = new System.Drawing.Size(360, 200);
        }

        /// <summary>
        /// De opmaken; het venster van het actieve raster vult de lijst.
        /// </summary>
        public UltraListView _ListView => m_ListView;

        /// <summary>
        /// De tool in het lint die deze lijst toont.
        /// </summary>
        public PopupControlContainerTool _KiesOpmaakTool { get; set; }

        public BGridChild _GridChild { get; set; }

        public BucGrid _Grid { get; set; }

        private void KiesOpmaak(UltraListViewItem item)
        {
            if (item == null || _GridChild == null)
            {
                return;
            }

            _KiesOpmaakTool?.ClosePopup();
            _GridChild.VervangOpmaak(item.Text);
        }
    }
}
