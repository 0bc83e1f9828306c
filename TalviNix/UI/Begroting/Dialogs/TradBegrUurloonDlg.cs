using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using TalviNix.BL;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// Dialoog waarmee een nieuw uurloon aan de begroting wordt toegevoegd: code, omschrijving en
    /// bedrag. OK kan pas wanneer de code ingevuld is en de begroting nog geen uurloon met die code
    /// heeft.
    /// </summary>
    public class TradBegrUurloonDlg : BOkCancelDialog
    {
        private readonly BBegrotingUi m_BegrotingUi;
        private readonly BUurloonBVzl m_Uurlonen;
        private readonly TextBox m_tbCode;
        private readonly TextBox m_tbOmschrijving;
        private readonly NumericUpDown m_udBedrag;

        /// <param name="begrotingUi">De begroting waaraan het uurloon wordt toegevoegd.</param>
        /// <param name="code">De voorgestelde code (hoofdletters), of leeg.</param>
        /// <param name="viewNr">Het venster van waaruit het uurloon wordt toegevoegd.</param>
        public TradBegrUurloonDlg(BBegrotingUi begrotingUi, string code, EViewKey viewNr)
        {
            m_BegrotingUi = begrotingUi;
            m_Uurlonen = begrotingUi.GeefUurloonBVzl();
            _ViewNr = viewNr;

            Text = ProjectResources.TRUurloon;
            ClientSize = new Size(360, 130);

            var lblCode = new Label { Text = ProjectResources.TRUurlooncode, Location = new Point(12, 15), AutoSize = true };
            m_tbCode = new TextBox
            {
                Location = new Point(130, 12),
                Width = 80,
                MaxLength = 8,
                CharacterCasing = CharacterCasing.Upper,
                Text = (code ?? string.Empty).Trim().ToUpper(CultureInfo.CurrentCulture),
                TabIndex = 0
            };
            m_tbCode.TextChanged += (sender, e) => ControleerInvoer();

            var lblOmschrijving = new Label { Text = ProjectResources.TROmschrijving, Location = new Point(12, 43), AutoSize = true };
            m_tbOmschrijving = new TextBox { Location = new Point(130, 40), Width = 218, MaxLength = 40, TabIndex = 1 };

            var lblBedrag = new Label { Text = ProjectResources.TRBedrag, Location = new Point(12, 71), AutoSize = true };
            m_udBedrag = new NumericUpDown
            {
                Location = new Point(130, 68),
                Width = 100,
                DecimalPlaces = 2,
                Maximum = 999999,
                TextAlign = HorizontalAlignment.Right,
                TabIndex = 2
            };

            Controls.AddRange(new Control[] { lblCode, m_tbCode, lblOmschrijving, m_tbOmschrijving, lblBedrag, m_udBedrag });
            ControleerInvoer();
        }

        /// <summary>
        /// Het venster van waaruit het uurloon wordt toegevoegd.
        /// </summary>
        public EViewKey _ViewNr { get; }

        /// <summary>
        /// De code van het toegevoegde uurloon.
        /// </summary>
        public string _Uurlooncode { get; private set; } = string.Empty;

        /// <summary>
        /// Het bedrag van het toegevoegde uurloon.
        /// </summary>
        public double _Uurloonbedrag { get; private set; }

        private void ControleerInvoer()
        {
            string code = m_tbCode.Text.Trim();
            cm_Ok.Enabled = code.Length > 0 && !m_Uurlonen.HeeftUurloon(code) && !m_BegrotingUi._AlleenLezen;
        }

        /// <summary>
        /// Voegt het uurloon toe aan de uurlonen van de begroting.
        /// </summary>
        protected override void UitvoerenOk(object sender, EventArgs e)
        {
            string code = m_tbCode.Text.Trim();
            if (code.Length == 0 || m_Uurlonen.HeeftUurloon(code))
            {
                return;
            }

            double bedrag = (double)m_udBedrag.Value;
            var uurloon = new BUurloonB(code, new BBedrag(m_Uurlonen._Vlt, bedrag), 0.0)
            {
                _Oms = m_tbOmschrijving.Text.Trim(),
                _Nieuw = true
            };
            m_Uurlonen.ToevoegenUurloon(uurloon);

            _Uurlooncode = code;
            _Uurloonbedrag = bedrag;
            base.UitvoerenOk(sender, e);
        }
    }
}
