using System;
using System.Drawing;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// Kiest een code uit de codelijst die aan een codekolom gekoppeld is; de huidige code is
    /// voorgeselecteerd. Na OK geeft de dialoog de gekozen code en omschrijving en of die
    /// overgenomen moeten worden.
    /// </summary>
    public class TradCodePickerDlg : BOkCancelDialog
    {
        private readonly BCodeWijzigTabel m_Tabel;
        private readonly BucGrid m_Grid;
        private readonly CheckBox m_cbxCode;
        private readonly CheckBox m_cbxOmschrijving;
        private readonly string m_OudeWaarde;

        /// <param name="oudeWaarde">De huidige code van de regel.</param>
        /// <param name="codeSoort">De gekoppelde codelijst.</param>
        /// <param name="kolomNaam">De naam van de codekolom (titel).</param>
        public TradCodePickerDlg(string oudeWaarde, string codeSoort, string kolomNaam)
        {
            m_OudeWaarde = oudeWaarde ?? string.Empty;
            m_Tabel = new BCodeWijzigTabel(codeSoort, false, true);
            Text = kolomNaam;
            ClientSize = new Size(420, 360);
            ResizeKey = "TradCodePickerDlgSize";

            m_cbxCode = new CheckBox
            {
                Name = "m_cbxCode",
                Text = m_Tabel.KolomNaam(BCodeWijzigTabel.c_KolomCode),
                Checked = true,
                Location = new Point(8, cm_Ok.Top - 52),
                AutoSize = true,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                TabIndex = 1
            };
            m_cbxOmschrijving = new CheckBox
            {
                Name = "m_cbxOmschrijving",
                Text = m_Tabel.KolomNaam(BCodeWijzigTabel.c_KolomOmschrijving),
                Location = new Point(8, cm_Ok.Top - 28),
                AutoSize = true,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                TabIndex = 2
            };
            m_Grid = new BucGrid(m_Tabel)
            {
                Name = "m_Grid",
                Location = new Point(8, 8),
                Size = new Size(ClientSize.Width - 16, m_cbxCode.Top - 16),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                TabIndex = 0
            };
            Controls.Add(m_Grid);
            Controls.Add(m_cbxCode);
            Controls.Add(m_cbxOmschrijving);
        }

        public bool CopyCode { get; private set; }

        public bool CopyOmschrijving { get; private set; }

        public string GeselecteerdeCode { get; private set; } = string.Empty;

        public string GeselecteerdeOmschrijving { get; private set; } = string.Empty;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_Grid.Tekenen();
            for (int rij = 0; rij < m_Tabel.AantalRijen(); rij++)
            {
                if (string.Equals(m_Tabel.VeldString(BCodeWijzigTabel.c_KolomCode, rij), m_OudeWaarde, StringComparison.CurrentCultureIgnoreCase))
                {
                    m_Grid.BSetActiveRowIndex(rij);
                    break;
                }
            }
        }

        /// <summary>Zonder gekozen regel blijft de dialoog open.</summary>
        protected override void UitvoerenOk(object sender, EventArgs e)
        {
            int rij = m_Grid.BGetActiveRowIndex();
            if (rij < 0 || rij >= m_Tabel.AantalRijen())
            {
                return;
            }

            GeselecteerdeCode = m_Tabel.VeldString(BCodeWijzigTabel.c_KolomCode, rij);
            GeselecteerdeOmschrijving = m_Tabel.VeldString(BCodeWijzigTabel.c_KolomOmschrijving, rij);
            CopyCode = m_cbxCode.Checked;
            CopyOmschrijving = m_cbxOmschrijving.Checked;
            base.UitvoerenOk(sender, e);
        }
    }
}
