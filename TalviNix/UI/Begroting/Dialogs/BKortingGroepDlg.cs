using System;
using System.Drawing;
using System.Windows.Forms;

using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// Dialoog waarin de kortingspercentages van de kortingsgroepen van een begroting gewijzigd
    /// worden; na OK verwerkt de aanroeper de tabel.
    /// </summary>
    public class BKortingGroepDlg : BOkCancelDialog
    {
        private readonly BucGrid m_Grid;

        public BKortingGroepDlg(BKortingGroepTabel tabel)
        {
            Text = ProjectResources.TRKortingpercentage;
            ClientSize = new Size(360, 320);
            ResizeKey = "BKortingGroepDlgSize";

            m_Grid = new BucGrid(tabel)
            {
                Name = "m_Grid",
                Location = new Point(8, 8),
                Size = new Size(ClientSize.Width - 16, cm_Ok.Top - 16),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                TabIndex = 0
            };
            Controls.Add(m_Grid);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_Grid.Tekenen();
        }

        /// <summary>
        /// Een percentage dat nog bewerkt wordt, wordt eerst opgeslagen.
        /// </summary>
        protected override void UitvoerenOk(object sender, EventArgs e)
        {
            m_Grid.BewaarCel();
            base.UitvoerenOk(sender, e);
        }
    }
}
