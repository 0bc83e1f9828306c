/*
 * Converts a spreadsheet cell range given as start plus counts into inclusive first and last
 * column and row indices; a null range leaves all four at 0.
 */
namespace TalviNix.UI.Brink
{
    public class BCellRange
    {
        public BCellRange(FarPoint.Win.Spread.Model.CellRange cr)
        {
            if (cr != null)
            {
                m_Kol1 = cr.Column;
                m_Rij1 = cr.Row;
                // Inclusive end: a range starting at column 3 with 2 columns ends at column 4.
                m_Kol2 = cr.Column + cr.ColumnCount - 1;
                m_Rij2 = cr.Row + cr.RowCount - 1;
            }
        }

        public int _Kol1 { get { return m_Kol1; } }
        public int _Kol2 { get { return m_Kol2; } }
        public int _Rij1 { get { return m_Rij1; } }
        public int _Rij2 { get { return m_Rij2; } }

        private readonly int m_Kol1;
        private readonly int m_Kol2;
        private readonly int m_Rij1;
        private readonly int m_Rij2;
    }
}
