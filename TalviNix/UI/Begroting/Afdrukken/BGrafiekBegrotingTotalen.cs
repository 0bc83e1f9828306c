/*
 * Draws a pie chart of a budget's five net cost totals onto the Graphics given to the constructor,
 * with a colour legend to its right. DrukGrafiekAf copies the totals from the budget into fields
 * and calls SchilderGrafiek. SchilderGrafiek turns each share into whole degrees and fills the
 * slices one after another from angle 0. It then passes the same top-left point to legenda, which
 * prints one swatch and one line per cost type using LegendaString. A grand total of zero draws
 * nothing at all.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using System.Drawing;

namespace TalviNix.UI.Begroting.Afdrukken
{
    public class BGrafiekBegrotingTotalen
    {
        private readonly IBAfronden _afronden = IoC.Resolve<IBAfronden>();

        private string m_Valuta;

        private readonly Graphics m_Graphics;
        private Rectangle m_Rect;
        /// <summary>
        /// Each total starts at 1, so the sum starts at 5; DrukGrafiekAf overwrites all of them
        /// before any drawing happens.
        /// </summary>
        private double m_ArbTot = 1;
        private double m_MtaTot = 1;
        private double m_MteTot = 1;
        private double m_OndTot = 1;
        private double m_StaTot = 1;
        private double m_Totaal = 1 + 1 + 1 + 1 + 1;
        /// <summary>
        /// The chart size is fixed, so the pie is always a 400×400 circle whatever the size of the
        /// target rectangle.
        /// </summary>
        private readonly int m_Breedte = 400;
        private readonly int m_Hoogte = 400;

        public BGrafiekBegrotingTotalen(Graphics graphics)
        {
            m_Graphics = graphics;
        }

        public void DrukGrafiekAf(string valuta, IBegroting begroting, Rectangle rect)
        {
            m_Rect = rect;
            m_Valuta = valuta;
            // Each value is the net (EXto.Netto) total of one cost type, and their sum below is
            // the 100% base for both the slices and the legend percentages.
            m_ArbTot = begroting.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde;
            m_MtaTot = begroting.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde;
            m_MteTot = begroting.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde;
            m_OndTot = begroting.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde;
            m_StaTot = begroting.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde;
            m_Totaal = m_ArbTot + m_MtaTot + m_MteTot + m_OndTot + m_StaTot;
            SchilderGrafiek();
        }

        private void SchilderGrafiek()
        {
            // Centres the 400-high pie vertically in rect and aligns it to the left edge. With Top
            // 0 and Bottom 1000 this gives 500 - 200 = 300, so the pie spans 300 to 700; integer
            // division drops half units.
            float top = ((m_Rect.Bottom - m_Rect.Top) / 2 + m_Rect.Top) - (m_Hoogte / 2);
            float left = m_Rect.Left;
            // Returns before 360 / 0 would be computed, so with a zero total neither the slices
            // nor the legend are drawn.
            if (0 == m_Totaal) { return; }

            Brush brushArb = new SolidBrush(System.Drawing.Color.FromArgb(224, 177, 24)); // ..rode, groene, blauwe waarden
            Brush brushMta = new SolidBrush(System.Drawing.Color.FromArgb(191, 206, 26));
            Brush brushMte = new SolidBrush(System.Drawing.Color.FromArgb(14, 30, 72));
            Brush brushOnd = new SolidBrush(System.Drawing.Color.FromArgb(0, 115, 185));
            Brush brushSta = new SolidBrush(System.Drawing.Color.Red);

            // This is degrees per currency unit. Totals of 500, 300, 100, 50 and 50 sum to 1000,
            // which gives 0.36 and sweeps of 180, 108, 36, 18 and 18 degrees.
            double waardePerGraad = 360 / m_Totaal;
            // Each sweep goes through _afronden.Getal with 0 as its second argument and is then
            // cast to int, because the running angle below is an int.
            int arb = (int)_afronden.Getal(m_ArbTot * waardePerGraad, 0);
            int mta = (int)_afronden.Getal(m_MtaTot * waardePerGraad, 0);
            int mte = (int)_afronden.Getal(m_MteTot * waardePerGraad, 0);
            int ond = (int)_afronden.Getal(m_OndTot * waardePerGraad, 0);
            int sta = (int)_afronden.Getal(m_StaTot * waardePerGraad, 0);

            // hoek is the start angle and grens the sweep of the current slice. Each slice starts
            // where the previous one ended, so in the example the starts are 0, 180, 288, 324 and
            // 342.
            int hoek = 0;
            int grens = arb;

            m_Graphics.FillPie(brushArb, left, top, m_Breedte, m_Hoogte, hoek, grens);
            hoek = hoek + grens;
            grens = mta;

            m_Graphics.FillPie(brushMta, left, top, m_Breedte, m_Hoogte, hoek, grens);
            hoek = hoek + grens;
            grens = mte;

            m_Graphics.FillPie(brushMte, left, top, m_Breedte, m_Hoogte, hoek, grens);
            hoek = hoek + grens;
            grens = ond;

            m_Graphics.FillPie(brushOnd, left, top, m_Breedte, m_Hoogte, hoek, grens);
            hoek = hoek + grens;
            grens = sta;

            m_Graphics.FillPie(brushSta, left, top, m_Breedte, m_Hoogte, hoek, grens);

            legenda(arb, mta, mte, ond, sta, brushArb, brushMta, brushMte, brushOnd, brushSta, left, top);
        }

        private string LegendaString(string naam, double totaalKostenPlaats)
        {
            // The percentage and the amount are both truncated, not rounded: 333.9 out of 1000
            // with valuta "EUR" and name "X " gives "X 33% (333 EUR)".
            return $"{naam}{(int)(totaalKostenPlaats / m_Totaal * 100)}% ({(int)totaalKostenPlaats} {m_Valuta})";
        }

        private void legenda(int arb, int mta, int mte, int ond, int sta, Brush brushArb, Brush brushMta, Brush brushMte, Brush brushOnd, Brush brushSta, float x, float y)
        {
            int verticaleAfstand = 40;
            // The legend starts 100 below the pie's top and 450 right of its left edge (the 400
            // pie width plus 50). Rows are 40 apart, each swatch is 50×30, and the text begins 10
            // to the right of the swatch in the same brush.
            y = y + 100;

            int h = 30;
            int w = 50;
            int tussenruimte = 10;
            x = x + m_Breedte + w;
            // Each label is a resource text followed by BStatics.c_Spatie, and LegendaString then
            // appends the percentage and the amount.
            string txtArb = LegendaString(ProjectResources.TRD191797110 + BStatics.c_Spatie, m_ArbTot);
            string txtMta = LegendaString(ProjectResources.TRD191797111 + BStatics.c_Spatie, m_MtaTot);
            string txtMte = LegendaString(ProjectResources.TRD191797112 + BStatics.c_Spatie, m_MteTot);
            string txtOnd = LegendaString(ProjectResources.TRD191797113 + BStatics.c_Spatie, m_OndTot);
            string txtSta = LegendaString(ProjectResources.TRD191797114 + BStatics.c_Spatie, m_StaTot);

            m_Graphics.FillRectangle(brushArb, x, y, w, h);
            m_Graphics.DrawString(txtArb, SystemFonts.DefaultFont, brushArb, x + w + tussenruimte, y);

            // The assignment inside the call moves y down before the swatch is filled, and the
            // DrawString on the next line uses that same updated y.
            m_Graphics.FillRectangle(brushMta, x, y = y + verticaleAfstand, w, h);
            m_Graphics.DrawString(txtMta, SystemFonts.DefaultFont, brushMta, x + w + tussenruimte, y);

            m_Graphics.FillRectangle(brushMte, x, y = y + verticaleAfstand, w, h);
            m_Graphics.DrawString(txtMte, SystemFonts.DefaultFont, brushMte, x + w + tussenruimte, y);

            m_Graphics.FillRectangle(brushOnd, x, y = y + verticaleAfstand, w, h);
            m_Graphics.DrawString(txtOnd, SystemFonts.DefaultFont, brushOnd, x + w + tussenruimte, y);

            m_Graphics.FillRectangle(brushSta, x, y = y + verticaleAfstand, w, h);
            m_Graphics.DrawString(txtSta, SystemFonts.DefaultFont, brushSta, x + w + tussenruimte, y);
        }
    }
}
