/*
 * Prints a simple estimate sheet. DrukEenvoudigBegrotingsBladAf reads the net totals of four cost
 * types from the estimate and stores them, with the target rectangle, in fields. SchilderGrafiek
 * then turns those fields into a two-column DataTable and hands it to DataTablePainter, which
 * draws on the Graphics given to the constructor. The fields carry state between the two calls, so
 * each print replaces the values of the previous one.
 */
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using System.Data;
using System.Drawing;
using BL = TalviNix.BL;

namespace TalviNix.UI.Begroting.Afdrukken
{
    /// <summary>
    /// Simple sheet with one row per cost type and a total, printed through DataTablePainter.
    /// </summary>
    public class BEenvoudigBegrotingsBlad
    {
        private readonly Graphics m_Graphics;
        private Rectangle m_Rect;
        private double m_ArbTot = 1;
        private double m_MtaTot = 1;
        private double m_MteTot = 1;
        private double m_OndTot = 1;
        private double m_Totaal = 5;

        public BEenvoudigBegrotingsBlad(Graphics graphics)
        {
            m_Graphics = graphics;
        }

        public void DrukEenvoudigBegrotingsBladAf(BL.IBegroting begroting, Rectangle rect)
        {
            m_Rect = rect;
            m_ArbTot = begroting.GeefXtoKst(BL.EXto.Netto, BL.EKst.Arbeid).Waarde;
            m_MtaTot = begroting.GeefXtoKst(BL.EXto.Netto, BL.EKst.Materiaal).Waarde;
            m_MteTot = begroting.GeefXtoKst(BL.EXto.Netto, BL.EKst.Materieel).Waarde;
            m_OndTot = begroting.GeefXtoKst(BL.EXto.Netto, BL.EKst.Onderaanneming).Waarde;
            // A sum of zero also happens when nonzero amounts cancel out, and then SchilderGrafiek
            // prints nothing. Example: 100 + 50 + 0 + 25 gives a total row of 175.
            m_Totaal = m_ArbTot + m_MtaTot + m_MteTot + m_OndTot;
            SchilderGrafiek();
        }

        private void SchilderGrafiek()
        {
            // Nothing is printed for a zero total.
            if (0 == m_Totaal) { return; }

            var table = new DataTable();
            table.Columns.Add("Omschrijving");
            // Only Waarde is typed; Omschrijving keeps the default column type, string.
            table.Columns.Add("Waarde", typeof(double)).AllowDBNull = true;

            // Rows are added in print order: the four cost types, the separator, then the total.
            VoegRijToe(table, ProjectResources.TRARBEID_ + BStatics.c_Spatie, m_ArbTot);
            VoegRijToe(table, ProjectResources.TRMATERIAAL_ + BStatics.c_Spatie, m_MtaTot);
            VoegRijToe(table, ProjectResources.TRMATERIEEL_ + BStatics.c_Spatie, m_MteTot);
            VoegRijToe(table, ProjectResources.TRONDERAANNEMING_ + BStatics.c_Spatie, m_OndTot);
            // double.MinValue marks the row DataTablePainter draws as a dashed separator line
            // above the total.
            VoegRijToe(table, string.Empty, double.MinValue);
            VoegRijToe(table, ProjectResources.TRTOTAAL_ + BStatics.c_Spatie, m_Totaal);

            var dataTablePainter = new DataTablePainter(m_Graphics, m_Rect, table);
            dataTablePainter.BorderWidth = 0;
            dataTablePainter.PaintDataTable(ProjectResources.TRD19179717);
        }

        private static void VoegRijToe(DataTable table, string omschrijving, double waarde)
        {
            DataRow row = table.NewRow();
            row["Omschrijving"] = omschrijving;
            // A double.MinValue passed in is stored as an ordinary value, not DBNull, which the
            // separator row depends on.
            row["Waarde"] = waarde;
            table.Rows.Add(row);
        }
    }
}
