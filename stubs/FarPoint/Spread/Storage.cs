// Stand-in for FarPoint Spread for WinForms: the storage behind a sheet (cells of the data area
// and of the headers, row and column settings). Internal to the stand-in.
using System.Collections.Generic;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    /// <summary>What one cell holds besides its style.</summary>
    internal sealed class CellInfo
    {
        public object Value;
        public string Note;
        public object Tag;
        public string StyleName;
        public string ErrorText;
        public int RowSpan = 1;
        public int ColumnSpan = 1;
        public StyleInfo Style;

        public bool IsEmpty => Value == null && Note == null && Tag == null && StyleName == null
                               && ErrorText == null && RowSpan == 1 && ColumnSpan == 1 && Style == null;
    }

    /// <summary>What one row or column holds: size, visibility and its own style.</summary>
    internal sealed class AxisInfo
    {
        public float Size = -1;
        public bool Visible = true;
        public bool Resizable = true;
        public object Tag;
        public string StyleName;
        public StyleInfo Style;
        public Model.SortIndicator SortIndicator;
        public bool AllowAutoSort;
        public bool ShowSortIndicator = true;
    }

    /// <summary>A list of row or column settings with a count; entries are made when first written.</summary>
    internal sealed class AxisList
    {
        private readonly List<AxisInfo> m_Items = new List<AxisInfo>();

        public int Count { get; private set; }

        public AxisInfo Get(int index, bool create)
        {
            if (index < 0 || index >= Count)
            {
                return null;
            }
            while (m_Items.Count <= index)
            {
                if (!create)
                {
                    return null;
                }
                m_Items.Add(null);
            }
            var info = m_Items[index];
            if (info == null && create)
            {
                m_Items[index] = info = new AxisInfo();
            }
            return info;
        }

        public void SetCount(int count)
        {
            if (count < 0) count = 0;
            if (m_Items.Count > count) m_Items.RemoveRange(count, m_Items.Count - count);
            Count = count;
        }

        public void Insert(int at, int n)
        {
            if (at < m_Items.Count) m_Items.InsertRange(at, new AxisInfo[n]);
            Count += n;
        }

        public void Remove(int at, int n)
        {
            if (at < m_Items.Count) m_Items.RemoveRange(at, System.Math.Min(n, m_Items.Count - at));
            Count -= n;
        }

        /// <summary>Puts the entries in the order given: new position i gets old entry order[i].</summary>
        public void Reorder(int from, int[] order)
        {
            var old = new AxisInfo[order.Length];
            for (int i = 0; i < order.Length; i++) old[i] = Get(from + i, false);
            for (int i = 0; i < order.Length; i++)
            {
                var v = old[order[i] - from];
                if (v != null || from + i < m_Items.Count)
                {
                    while (m_Items.Count <= from + i) m_Items.Add(null);
                    m_Items[from + i] = v;
                }
            }
        }

        public void Clear()
        {
            m_Items.Clear();
        }
    }

    /// <summary>The cells of one area (data area, column header or row header), row by row.</summary>
    internal sealed class CellStore
    {
        private readonly List<List<CellInfo>> m_Rows = new List<List<CellInfo>>();

        public CellInfo Get(int row, int column, bool create)
        {
            if (row < 0 || column < 0)
            {
                return null;
            }
            if (row >= m_Rows.Count)
            {
                if (!create) return null;
                while (m_Rows.Count <= row) m_Rows.Add(null);
            }
            var cells = m_Rows[row];
            if (cells == null)
            {
                if (!create) return null;
                m_Rows[row] = cells = new List<CellInfo>();
            }
            if (column >= cells.Count)
            {
                if (!create) return null;
                while (cells.Count <= column) cells.Add(null);
            }
            var info = cells[column];
            if (info == null && create)
            {
                cells[column] = info = new CellInfo();
            }
            return info;
        }

        /// <summary>The stored cells of one row, in column order (null where nothing is stored).</summary>
        public IReadOnlyList<CellInfo> RowCells(int row) => row >= 0 && row < m_Rows.Count ? m_Rows[row] : null;

        public void InsertRows(int at, int n)
        {
            if (at < m_Rows.Count) m_Rows.InsertRange(at, new List<CellInfo>[n]);
        }

        public void RemoveRows(int at, int n)
        {
            if (at < m_Rows.Count) m_Rows.RemoveRange(at, System.Math.Min(n, m_Rows.Count - at));
        }

        public void InsertColumns(int at, int n)
        {
            foreach (var cells in m_Rows)
            {
                if (cells != null && at < cells.Count) cells.InsertRange(at, new CellInfo[n]);
            }
        }

        public void RemoveColumns(int at, int n)
        {
            foreach (var cells in m_Rows)
            {
                if (cells != null && at < cells.Count) cells.RemoveRange(at, System.Math.Min(n, cells.Count - at));
            }
        }

        public void TruncateRows(int count)
        {
            if (m_Rows.Count > count) m_Rows.RemoveRange(count, m_Rows.Count - count);
        }

        public void TruncateColumns(int count)
        {
            foreach (var cells in m_Rows)
            {
                if (cells != null && cells.Count > count) cells.RemoveRange(count, cells.Count - count);
            }
        }

        /// <summary>Puts whole rows in the order given: new row from+i gets old row order[i].</summary>
        public void ReorderRows(int from, int[] order)
        {
            var old = new List<CellInfo>[order.Length];
            for (int i = 0; i < order.Length; i++) old[i] = from + i < m_Rows.Count ? m_Rows[from + i] : null;
            for (int i = 0; i < order.Length; i++)
            {
                var v = old[order[i] - from];
                if (v != null || from + i < m_Rows.Count)
                {
                    while (m_Rows.Count <= from + i) m_Rows.Add(null);
                    m_Rows[from + i] = v;
                }
            }
        }

        /// <summary>Puts whole columns in the order given: new column from+i gets old column order[i].</summary>
        public void ReorderColumns(int from, int[] order)
        {
            foreach (var cells in m_Rows)
            {
                if (cells == null) continue;
                var old = new CellInfo[order.Length];
                for (int i = 0; i < order.Length; i++) old[i] = from + i < cells.Count ? cells[from + i] : null;
                for (int i = 0; i < order.Length; i++)
                {
                    var v = old[order[i] - from];
                    if (v != null || from + i < cells.Count)
                    {
                        while (cells.Count <= from + i) cells.Add(null);
                        cells[from + i] = v;
                    }
                }
            }
        }

        public void Clear()
        {
            m_Rows.Clear();
        }
    }
}
