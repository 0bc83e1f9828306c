/*
 * Draws a bar chart of five cost totals, each in its own fixed colour, on a shared baseline. Each
 * property setter stores its total and repaints only when the value changes. OnPaint uses the
 * largest positive total and the deepest negative total to place the baseline, then draws the bars
 * with heights proportional to that span. The baseline is drawn last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Staafgrafiek van de verdeling van de kosten van een begroting over arbeid, materiaal,
    /// materieel, onderaanneming en staart, in dezelfde kleuren als hun legenda. De staven zijn
    /// geschaald naar de grootste (absolute) waarde; een negatieve waarde staat onder de basislijn.
    /// </summary>
    [ToolboxItem(false)]
    public class BucGrafiek : BUserControl
    {
        /// <summary>
        /// Colours by index, matching the slots in m_Totalen: labour, material, equipment,
        /// subcontractor and tail.
        /// </summary>
        private static readonly Color[] s_Kleuren =
        {
            Color.FromArgb(224, 177, 24),
            Color.FromArgb(191, 206, 26),
            Color.FromArgb(14, 30, 72),
            Color.FromArgb(0, 115, 185),
            Color.Red
        };

        /// <summary>
        /// One slot per bar; the array length also sets the number of horizontal slots OnPaint
        /// divides the width into.
        /// </summary>
        private readonly double[] m_Totalen = new double[5];

        public BucGrafiek()
        {
            // Double buffering avoids flicker, and ResizeRedraw repaints the whole control when
            // its size changes, because every bar scales with the client area.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        [Browsable(false)]
        public double _ArbeidTotaal
        {
            get => m_Totalen[0];
            set => ZetTotaal(0, value);
        }

        [Browsable(false)]
        public double _MateriaalTotaal
        {
            get => m_Totalen[1];
            set => ZetTotaal(1, value);
        }

        [Browsable(false)]
        public double _MaterieelTotaal
        {
            get => m_Totalen[2];
            set => ZetTotaal(2, value);
        }

        [Browsable(false)]
        public double _OnderaannemerTotaal
        {
            get => m_Totalen[3];
            set => ZetTotaal(3, value);
        }

        [Browsable(false)]
        public double _StaartTotaal
        {
            get => m_Totalen[4];
            set => ZetTotaal(4, value);
        }

        private void ZetTotaal(int index, double waarde)
        {
            // Skipping an equal value avoids needless repaints when the caller sets the same
            // totals again.
            if (m_Totalen[index] != waarde)
            {
                m_Totalen[index] = waarde;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle vlak = ClientRectangle;
            // Leaves a 4-pixel margin on every side; below about 8 pixels wide or high there is
            // nothing to draw.
            vlak.Inflate(-4, -4);
            if (vlak.Width <= 0 || vlak.Height <= 0)
            {
                return;
            }

            double grootste = 0.0;
            double positief = 0.0;
            double negatief = 0.0;
            foreach (double totaal in m_Totalen)
            {
                grootste = Math.Max(grootste, Math.Abs(totaal));
                positief = Math.Max(positief, totaal);
                negatief = Math.Min(negatief, totaal);
            }

            // De basislijn ligt zo dat de hoogste staaf en de diepste negatieve staaf passen.
            double bereik = positief - negatief;
            // Example: totals 300 and -100 in a 200-pixel area give a span of 400 and a baseline
            // 150 pixels below the top. With no positive totals the baseline sits at the top. With
            // all totals zero it sits at the bottom.
            int basislijn = bereik > 0.0 ? vlak.Top + (int)(vlak.Height * positief / bereik) : vlak.Bottom;
            int ruimte = vlak.Width / m_Totalen.Length;
            // Example: a width of 300 gives 60-pixel slots, 40-pixel bars and a 10-pixel gap on
            // each side of a bar.
            int breedte = Math.Max(1, ruimte * 2 / 3);

            Graphics g = e.Graphics;
            for (int i = 0; i < m_Totalen.Length; i++)
            {
                // Zero bars are skipped. If every total is zero, the span is also zero, so the
                // division below is never reached with a zero divisor.
                if (grootste == 0.0 || m_Totalen[i] == 0.0)
                {
                    continue;
                }
                // Heights are scaled to the span, not to the largest value, so in the example
                // above 300 takes 150 pixels and -100 takes 50.
                int hoogte = (int)Math.Round(vlak.Height * Math.Abs(m_Totalen[i]) / bereik);
                int x = vlak.Left + i * ruimte + (ruimte - breedte) / 2;
                int y = m_Totalen[i] > 0.0 ? basislijn - hoogte : basislijn;
                using var kwast = new SolidBrush(s_Kleuren[i]);
                // A bar is at least 1 pixel high, so a very small nonzero total stays visible.
                g.FillRectangle(kwast, x, y, breedte, Math.Max(1, hoogte));
            }

            using var pen = new Pen(ForeColor);
            g.DrawLine(pen, vlak.Left, basislijn, vlak.Right, basislijn);
        }
    }
}
