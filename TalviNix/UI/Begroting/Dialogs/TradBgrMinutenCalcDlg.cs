using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// Rekent een normtijd in minuten om naar de uurnorm: de huidige uurnorm staat als minuten in
    /// het invoerveld; na OK staat de nieuwe uurnorm (minuten / 60) in _MinCalc.
    /// </summary>
    public class TradBgrMinutenCalcDlg : BOkCancelDialog
    {
        private readonly NumericUpDown m_nudMinuten;
        private readonly Label m_lblUurnorm;

        public TradBgrMinutenCalcDlg(double uurnrm)
        {
            Text = "Minuten";
            ClientSize = new Size(260, 110);

            m_nudMinuten = new NumericUpDown
            {
                Name = "m_nudMinuten",
                Location = new Point(8, 8),
                Size = new Size(ClientSize.Width - 16, 20),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                DecimalPlaces = 2,
                Maximum = decimal.MaxValue,
                TabIndex = 0
            };
            m_lblUurnorm = new Label
            {
                Name = "m_lblUurnorm",
                Location = new Point(8, 36),
                Size = new Size(ClientSize.Width - 16, 20),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            Controls.Add(m_nudMinuten);
            Controls.Add(m_lblUurnorm);

            m_nudMinuten.Value = double.IsNaN(uurnrm) || uurnrm < 0 ? 0 : (decimal)Math.Round(uurnrm * 60, 2);
            m_nudMinuten.ValueChanged += (s, e) => ToonUurnorm();
            ToonUurnorm();
        }

        /// <summary>De uurnorm van de ingevoerde minuten (NaN tot OK).</summary>
        public double _MinCalc { get; private set; } = double.NaN;

        private double Uurnorm => (double)m_nudMinuten.Value / 60.0;

        private void ToonUurnorm()
        {
            m_lblUurnorm.Text = "= " + Uurnorm.ToString("0.####", CultureInfo.CurrentCulture);
        }

        protected override void UitvoerenOk(object sender, EventArgs e)
        {
            _MinCalc = Uurnorm;
            base.UitvoerenOk(sender, e);
        }
    }
}
