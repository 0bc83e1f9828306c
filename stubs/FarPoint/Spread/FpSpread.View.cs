// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread.FpSpread): layout, scrolling,
// painting and mouse handling of the active sheet (one viewport, frozen rows and columns at the
// top and left).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        /// <summary>A visible row or column: its index, position and size in pixels.</summary>
        private struct Band
        {
            public int Index;
            public int Pos;
            public int Size;
        }

        private VScrollBar m_VBar;
        private HScrollBar m_HBar;
        private int m_TopRow;
        private int m_LeftColumn;
        private bool m_LayoutDirty = true;
        private readonly List<Band> m_RowBands = new List<Band>();
        private readonly List<Band> m_ColumnBands = new List<Band>();
        private readonly Dictionary<Font, Font> m_ZoomFonts = new Dictionary<Font, Font>();
        private float m_ZoomFontsFactor = 1f;
        private bool m_SyncingBars;

        public ScrollBarPolicy HorizontalScrollBarPolicy
        {
            get { return m_HPolicy; }
            set { m_HPolicy = value; m_LayoutDirty = true; Invalidate(); }
        }
        private ScrollBarPolicy m_HPolicy = ScrollBarPolicy.AsNeeded;

        public ScrollBarPolicy VerticalScrollBarPolicy
        {
            get { return m_VPolicy; }
            set { m_VPolicy = value; m_LayoutDirty = true; Invalidate(); }
        }
        private ScrollBarPolicy m_VPolicy = ScrollBarPolicy.AsNeeded;

        /// <summary>When set, the last row (column) can scroll no further than the bottom (right) edge.</summary>
        public bool ScrollBarMaxAlign { get; set; } = true;

        /// <summary>Which scroll bars move the sheet while their thumb is dragged.</summary>
        public ScrollBarTrackPolicy ScrollBarTrackPolicy { get; set; } = ScrollBarTrackPolicy.Both;

        private void InitScrolling()
        {
            m_VBar = new VScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            m_HBar = new HScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            m_VBar.Scroll += (s, e) =>
            {
                if (m_SyncingBars) return;
                bool track = ScrollBarTrackPolicy == ScrollBarTrackPolicy.Both || ScrollBarTrackPolicy == ScrollBarTrackPolicy.Vertical;
                if (e.Type == ScrollEventType.ThumbTrack && !track) return;
                SetTopRow(ActiveSheet == null ? 0 : ActiveSheet.FrozenRowCount + e.NewValue);
            };
            m_HBar.Scroll += (s, e) =>
            {
                if (m_SyncingBars) return;
                bool track = ScrollBarTrackPolicy == ScrollBarTrackPolicy.Both || ScrollBarTrackPolicy == ScrollBarTrackPolicy.Horizontal;
                if (e.Type == ScrollEventType.ThumbTrack && !track) return;
                SetLeftColumn(ActiveSheet == null ? 0 : ActiveSheet.FrozenColumnCount + e.NewValue);
            };
            Controls.Add(m_VBar);
            Controls.Add(m_HBar);
            m_TipTimer = new System.Windows.Forms.Timer { Interval = 600 };
            m_TipTimer.Tick += TipTimer_Tick;
        }

        #region Layout

        private float Zoom => ActiveSheet?.ZoomFactor ?? 1f;

        private int Px(float size) => (int)Math.Round(size * Zoom);

        private int HeaderWidth
        {
            get
            {
                var sheet = ActiveSheet;
                if (sheet == null || !sheet.RowHeaderVisible) return 0;
                int w = 0;
                for (int i = 0; i < sheet.RowHeaderColumnCount; i++) w += Px(sheet.SizeOf(SheetAxis.HeaderColumns, i));
                return w;
            }
        }

        private int HeaderHeight
        {
            get
            {
                var sheet = ActiveSheet;
                if (sheet == null || !sheet.ColumnHeaderVisible) return 0;
                int h = 0;
                for (int i = 0; i < sheet.ColumnHeaderRowCount; i++) h += Px(sheet.SizeOf(SheetAxis.HeaderRows, i));
                return h;
            }
        }

        /// <summary>The part of the client area left for headers and cells (without scroll bars and border).</summary>
        private Rectangle ViewArea
        {
            get
            {
                var r = ClientRectangle;
                if (m_BorderStyle != BorderStyle.None) r.Inflate(-1, -1);
                if (m_VBar.Visible) r.Width -= m_VBar.Width;
                if (m_HBar.Visible) r.Height -= m_HBar.Height;
                return r;
            }
        }

        private void EnsureLayout()
        {
            if (!m_LayoutDirty) return;
            m_LayoutDirty = false;
            for (int pass = 0; pass < 2; pass++)
            {
                ComputeBands();
                UpdateScrollBars();
            }
            ComputeBands();
        }

        private void ComputeBands()
        {
            m_RowBands.Clear();
            m_ColumnBands.Clear();
            var sheet = ActiveSheet;
            if (sheet == null) return;
            var view = ViewArea;
            int frozenRows = Math.Min(sheet.FrozenRowCount, sheet.RowCount);
            m_TopRow = Math.Max(frozenRows, Math.Min(m_TopRow, Math.Max(frozenRows, sheet.RowCount - 1)));
            int y = view.Top + HeaderHeight;
            for (int r = 0; r < sheet.RowCount && y < view.Bottom; r++)
            {
                if (r >= frozenRows && r < m_TopRow) r = m_TopRow;
                int h = Px(sheet.SizeOf(SheetAxis.Rows, r));
                if (h <= 0) continue;
                m_RowBands.Add(new Band { Index = r, Pos = y, Size = h });
                y += h;
            }
            int frozenColumns = Math.Min(sheet.FrozenColumnCount, sheet.ColumnCount);
            m_LeftColumn = Math.Max(frozenColumns, Math.Min(m_LeftColumn, Math.Max(frozenColumns, sheet.ColumnCount - 1)));
            int x = view.Left + HeaderWidth;
            for (int c = 0; c < sheet.ColumnCount && x < view.Right; c++)
            {
                if (c >= frozenColumns && c < m_LeftColumn) c = m_LeftColumn;
                int w = Px(sheet.SizeOf(SheetAxis.Columns, c));
                if (w <= 0) continue;
                m_ColumnBands.Add(new Band { Index = c, Pos = x, Size = w });
                x += w;
            }
        }

        /// <summary>The sheet's total height (or width) of the scrolling rows (columns) in pixels, and the room for them.</summary>
        private void UpdateScrollBars()
        {
            var sheet = ActiveSheet;
            m_SyncingBars = true;
            try
            {
                if (sheet == null)
                {
                    m_VBar.Visible = m_HBar.Visible = false;
                    return;
                }
                var client = ClientRectangle;
                if (m_BorderStyle != BorderStyle.None) client.Inflate(-1, -1);
                int frozenRows = Math.Min(sheet.FrozenRowCount, sheet.RowCount);
                int frozenColumns = Math.Min(sheet.FrozenColumnCount, sheet.ColumnCount);
                int fixedHeight = HeaderHeight, fixedWidth = HeaderWidth, totalHeight = 0, totalWidth = 0;
                for (int r = 0; r < sheet.RowCount; r++) { int h = Px(sheet.SizeOf(SheetAxis.Rows, r)); if (r < frozenRows) fixedHeight += h; else totalHeight += h; }
                for (int c = 0; c < sheet.ColumnCount; c++) { int w = Px(sheet.SizeOf(SheetAxis.Columns, c)); if (c < frozenColumns) fixedWidth += w; else totalWidth += w; }

                bool v = m_VPolicy == ScrollBarPolicy.Always || (m_VPolicy == ScrollBarPolicy.AsNeeded && totalHeight > client.Height - fixedHeight - (m_HBar.Visible ? m_HBar.Height : 0));
                bool h2 = m_HPolicy == ScrollBarPolicy.Always || (m_HPolicy == ScrollBarPolicy.AsNeeded && totalWidth > client.Width - fixedWidth - (v ? m_VBar.Width : 0));
                if (m_VBar.Visible != v) m_VBar.Visible = v;
                if (m_HBar.Visible != h2) m_HBar.Visible = h2;
                m_VBar.SetBounds(client.Right - m_VBar.Width, client.Top, m_VBar.Width, Math.Max(0, client.Height - (h2 ? m_HBar.Height : 0)));
                m_HBar.SetBounds(client.Left, client.Bottom - m_HBar.Height, Math.Max(0, client.Width - (v ? m_VBar.Width : 0)), m_HBar.Height);

                var view = ViewArea;
                int rowsShown = Math.Max(1, CountFitting(SheetAxis.Rows, m_TopRow, view.Height - fixedHeight, 1));
                int scrollRows = Math.Max(0, sheet.RowCount - frozenRows);
                int lastTop = ScrollBarMaxAlign ? LastStart(SheetAxis.Rows, frozenRows, view.Height - fixedHeight) : sheet.RowCount - 1;
                m_VBar.Minimum = 0;
                m_VBar.LargeChange = rowsShown;
                m_VBar.SmallChange = 1;
                m_VBar.Maximum = Math.Max(0, Math.Max(0, lastTop - frozenRows) + rowsShown - 1);
                m_VBar.Enabled = scrollRows > 0;
                m_VBar.Value = Math.Max(0, Math.Min(m_TopRow - frozenRows, m_VBar.Maximum - m_VBar.LargeChange + 1));

                int columnsShown = Math.Max(1, CountFitting(SheetAxis.Columns, m_LeftColumn, view.Width - fixedWidth, 1));
                int lastLeft = ScrollBarMaxAlign ? LastStart(SheetAxis.Columns, frozenColumns, view.Width - fixedWidth) : sheet.ColumnCount - 1;
                m_HBar.Minimum = 0;
                m_HBar.LargeChange = columnsShown;
                m_HBar.SmallChange = 1;
                m_HBar.Maximum = Math.Max(0, Math.Max(0, lastLeft - frozenColumns) + columnsShown - 1);
                m_HBar.Enabled = sheet.ColumnCount - frozenColumns > 0;
                m_HBar.Value = Math.Max(0, Math.Min(m_LeftColumn - frozenColumns, m_HBar.Maximum - m_HBar.LargeChange + 1));
            }
            finally
            {
                m_SyncingBars = false;
            }
        }

        /// <summary>How many whole rows (columns) from <paramref name="start"/> fit in <paramref name="room"/> pixels.</summary>
        private int CountFitting(SheetAxis axis, int start, int room, int min)
        {
            var sheet = ActiveSheet;
            var list = sheet.Axis(axis);
            int n = 0, used = 0;
            for (int i = start; i < list.Count; i++)
            {
                int s = Px(sheet.SizeOf(axis, i));
                if (used + s > room) break;
                used += s;
                n++;
            }
            return Math.Max(min, n);
        }

        /// <summary>The first row (column) that still fills the room up to the last one.</summary>
        private int LastStart(SheetAxis axis, int first, int room)
        {
            var sheet = ActiveSheet;
            var list = sheet.Axis(axis);
            int used = 0, start = list.Count;
            for (int i = list.Count - 1; i >= first; i--)
            {
                int s = Px(sheet.SizeOf(axis, i));
                if (used + s > room) break;
                used += s;
                start = i;
            }
            return Math.Max(first, Math.Min(start, list.Count - 1));
        }

        private int VisibleRowCount()
        {
            EnsureLayout();
            var sheet = ActiveSheet;
            return m_RowBands.Count - Math.Min(sheet?.FrozenRowCount ?? 0, m_RowBands.Count);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            m_LayoutDirty = true;
            Invalidate();
        }

        /// <summary>The cell's rectangle (its whole span), or an empty rectangle when it is not shown.</summary>
        internal Rectangle CellRectangle(int row, int column)
        {
            EnsureLayout();
            var sheet = ActiveSheet;
            var span = sheet?.GetSpanCell(row, column);
            int r0 = span?.Row ?? row, c0 = span?.Column ?? column;
            int r1 = span == null ? row : span.Row + span.RowCount - 1, c1 = span == null ? column : span.Column + span.ColumnCount - 1;
            Rectangle result = Rectangle.Empty;
            foreach (var rb in m_RowBands)
            {
                if (rb.Index < r0 || rb.Index > r1) continue;
                foreach (var cb in m_ColumnBands)
                {
                    if (cb.Index < c0 || cb.Index > c1) continue;
                    var part = new Rectangle(cb.Pos, rb.Pos, cb.Size, rb.Size);
                    result = result.IsEmpty ? part : Rectangle.Union(result, part);
                }
            }
            return result;
        }

        /// <summary>What lies under a point: the area and the row and column there (-1 where none).</summary>
        private SheetArea? HitTest(Point p, out int row, out int column)
        {
            EnsureLayout();
            row = column = -1;
            var sheet = ActiveSheet;
            var view = ViewArea;
            if (sheet == null || !view.Contains(p)) return null;
            int hh = HeaderHeight, hw = HeaderWidth;
            bool inColumnHeader = p.Y < view.Top + hh;
            bool inRowHeader = p.X < view.Left + hw;
            if (inColumnHeader)
            {
                int y = view.Top;
                for (int i = 0; i < sheet.ColumnHeaderRowCount; i++)
                {
                    int h = Px(sheet.SizeOf(SheetAxis.HeaderRows, i));
                    if (p.Y < y + h) { row = i; break; }
                    y += h;
                }
            }
            else
            {
                foreach (var b in m_RowBands) if (p.Y >= b.Pos && p.Y < b.Pos + b.Size) { row = b.Index; break; }
            }
            if (inRowHeader)
            {
                int x = view.Left;
                for (int i = 0; i < sheet.RowHeaderColumnCount; i++)
                {
                    int w = Px(sheet.SizeOf(SheetAxis.HeaderColumns, i));
                    if (p.X < x + w) { column = i; break; }
                    x += w;
                }
            }
            else
            {
                foreach (var b in m_ColumnBands) if (p.X >= b.Pos && p.X < b.Pos + b.Size) { column = b.Index; break; }
            }
            if (inColumnHeader && inRowHeader) return null;
            if (inColumnHeader) return SheetArea.ColumnHeader;
            if (inRowHeader) return SheetArea.RowHeader;
            return row >= 0 && column >= 0 ? SheetArea.Cells : (SheetArea?)null;
        }

        #endregion

        #region Scrolling and viewports

        private void SetTopRow(int row)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            int frozen = Math.Min(sheet.FrozenRowCount, sheet.RowCount);
            int max = ScrollBarMaxAlign ? LastStart(SheetAxis.Rows, frozen, ViewArea.Height - HeaderHeight - FrozenHeight()) : sheet.RowCount - 1;
            row = Math.Max(frozen, Math.Min(row, Math.Max(frozen, max)));
            if (row == m_TopRow) return;
            CommitEdit();
            int old = m_TopRow;
            m_TopRow = row;
            m_LayoutDirty = true;
            Invalidate();
            TopChange?.Invoke(this, new TopChangeEventArgs(0, old, row));
        }

        private void SetLeftColumn(int column)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            int frozen = Math.Min(sheet.FrozenColumnCount, sheet.ColumnCount);
            int max = ScrollBarMaxAlign ? LastStart(SheetAxis.Columns, frozen, ViewArea.Width - HeaderWidth - FrozenWidth()) : sheet.ColumnCount - 1;
            column = Math.Max(frozen, Math.Min(column, Math.Max(frozen, max)));
            if (column == m_LeftColumn) return;
            CommitEdit();
            int old = m_LeftColumn;
            m_LeftColumn = column;
            m_LayoutDirty = true;
            Invalidate();
            LeftChange?.Invoke(this, new LeftChangeEventArgs(0, old, column));
        }

        private int FrozenHeight()
        {
            var sheet = ActiveSheet;
            int h = 0;
            for (int r = 0; r < Math.Min(sheet.FrozenRowCount, sheet.RowCount); r++) h += Px(sheet.SizeOf(SheetAxis.Rows, r));
            return h;
        }

        private int FrozenWidth()
        {
            var sheet = ActiveSheet;
            int w = 0;
            for (int c = 0; c < Math.Min(sheet.FrozenColumnCount, sheet.ColumnCount); c++) w += Px(sheet.SizeOf(SheetAxis.Columns, c));
            return w;
        }

        /// <summary>The top row the viewport shows below the frozen rows.</summary>
        public int GetViewportTopRow(int rowViewportIndex)
        {
            // The viewport index is ignored here, and the single viewport's top row is returned.
            // In FarPoint Spread, where a sheet can be split into several row viewports, the index
            // chooses which viewport's top row is given.
            EnsureLayout();
            return m_TopRow;
        }

        /// <summary>The last row the viewport shows (partly).</summary>
        public int GetViewportBottomRow(int rowViewportIndex)
        {
            EnsureLayout();
            return m_RowBands.Count > 0 ? m_RowBands[m_RowBands.Count - 1].Index : m_TopRow;
        }

        public int GetViewportLeftColumn(int columnViewportIndex)
        {
            EnsureLayout();
            return m_LeftColumn;
        }

        public int GetViewportRightColumn(int columnViewportIndex)
        {
            EnsureLayout();
            return m_ColumnBands.Count > 0 ? m_ColumnBands[m_ColumnBands.Count - 1].Index : m_LeftColumn;
        }

        /// <summary>
        /// Both setters ignore the viewport index and scroll the one viewport this stub has. The
        /// FarPoint control scrolls only the named viewport of a split sheet.
        /// </summary>
        public void SetViewportTopRow(int rowViewportIndex, int row) => SetTopRow(row);

        public void SetViewportLeftColumn(int columnViewportIndex, int column) => SetLeftColumn(column);

        /// <summary>The sheet is shown in one viewport.</summary>
        public int GetRowViewportCount() => 1;

        /// <summary>
        /// The active-viewport lookups always give 0 here, and GetRowViewportCount always gives 1.
        /// In FarPoint Spread these follow the split viewports the user or code has created.
        /// </summary>
        public int GetActiveRowViewportIndex() => 0;

        public int GetActiveRowViewportIndex(int columnViewportIndex) => 0;

        /// <summary>
        /// These ignore the coordinate and always give 0. The FarPoint versions tell which of the
        /// split viewports lies at that x or y.
        /// </summary>
        public int GetRowViewportIndexFromY(int y) => 0;

        public int GetColumnViewportIndexFromX(int x) => 0;

        /// <summary>
        /// The cell under a point of the client area: in the column header the row is -1, in the
        /// row header the column is -1, elsewhere outside the cells both are -1.
        /// </summary>
        public void GetCellFromPoint(int x, int y, out int row, out int column)
        {
            var area = HitTest(new Point(x, y), out row, out column);
            switch (area)
            {
                case SheetArea.Cells:
                    break;
                case SheetArea.ColumnHeader:
                    row = -1;
                    break;
                case SheetArea.RowHeader:
                    column = -1;
                    break;
                default:
                    row = column = -1;
                    break;
            }
        }

        /// <summary>Where the column header of the viewport is drawn.</summary>
        public Rectangle GetColumnHeaderRectangle(int columnViewportIndex)
        {
            // The header rectangles here ignore the viewport index and always span the whole view.
            // The FarPoint control gives the header part of the viewport named.
            EnsureLayout();
            var view = ViewArea;
            int hw = HeaderWidth;
            return new Rectangle(view.Left + hw, view.Top, Math.Max(0, view.Width - hw), HeaderHeight);
        }

        /// <summary>Where the row header of the viewport is drawn.</summary>
        public Rectangle GetRowHeaderRectangle(int rowViewportIndex)
        {
            EnsureLayout();
            var view = ViewArea;
            int hh = HeaderHeight;
            return new Rectangle(view.Left, view.Top + hh, HeaderWidth, Math.Max(0, view.Height - hh));
        }

        /// <summary>Scrolls so the active cell is in view at the given places.</summary>
        public void ShowActiveCell(VerticalPosition verticalPosition, HorizontalPosition horizontalPosition)
        {
            var sheet = ActiveSheet;
            if (sheet == null || !sheet.HasActiveCell) return;
            ShowRow(0, sheet.ActiveRowIndex, verticalPosition);
            ShowColumn(0, sheet.ActiveColumnIndex, horizontalPosition);
        }

        /// <summary>Scrolls so the row shows at the top, centre, bottom or (Nearest) just inside the edge it lies beyond.</summary>
        public void ShowRow(int rowViewportIndex, int row, VerticalPosition position)
        {
            var sheet = ActiveSheet;
            if (sheet == null || row < 0 || row >= sheet.RowCount || row < sheet.FrozenRowCount) return;
            EnsureLayout();
            int room = ViewArea.Height - HeaderHeight - FrozenHeight();
            int top;
            switch (position)
            {
                case VerticalPosition.Top: top = row; break;
                case VerticalPosition.Bottom: top = StartFor(SheetAxis.Rows, row, room); break;
                case VerticalPosition.Center: top = StartFor(SheetAxis.Rows, row, room / 2 + Px(sheet.SizeOf(SheetAxis.Rows, row)) / 2); break;
                default:
                    if (row < m_TopRow) top = row;
                    else if (row >= m_TopRow + CountFitting(SheetAxis.Rows, m_TopRow, room, 0)) top = StartFor(SheetAxis.Rows, row, room);
                    else return;
                    break;
            }
            SetTopRow(top);
        }

        public void ShowColumn(int columnViewportIndex, int column, HorizontalPosition position)
        {
            var sheet = ActiveSheet;
            if (sheet == null || column < 0 || column >= sheet.ColumnCount || column < sheet.FrozenColumnCount) return;
            EnsureLayout();
            int room = ViewArea.Width - HeaderWidth - FrozenWidth();
            int left;
            switch (position)
            {
                case HorizontalPosition.Left: left = column; break;
                case HorizontalPosition.Right: left = StartFor(SheetAxis.Columns, column, room); break;
                case HorizontalPosition.Center: left = StartFor(SheetAxis.Columns, column, room / 2 + Px(sheet.SizeOf(SheetAxis.Columns, column)) / 2); break;
                default:
                    if (column < m_LeftColumn) left = column;
                    else if (column >= m_LeftColumn + CountFitting(SheetAxis.Columns, m_LeftColumn, room, 0)) left = StartFor(SheetAxis.Columns, column, room);
                    else return;
                    break;
            }
            SetLeftColumn(left);
        }

        /// <summary>The first row (column) so that <paramref name="last"/> ends within <paramref name="room"/> pixels.</summary>
        private int StartFor(SheetAxis axis, int last, int room)
        {
            var sheet = ActiveSheet;
            int used = 0, start = last;
            for (int i = last; i >= 0; i--)
            {
                int s = Px(sheet.SizeOf(axis, i));
                if (used + s > room && i != last) break;
                used += s;
                start = i;
            }
            return start;
        }

        private void EnsureVisible(int row, int column)
        {
            ShowRow(0, row, VerticalPosition.Nearest);
            ShowColumn(0, column, HorizontalPosition.Nearest);
        }

        #endregion

        #region Painting

        /// <summary>The appearance with its font enlarged by the zoom factor.</summary>
        private Appearance ScaledAppearance(Appearance appearance)
        {
            float z = Zoom;
            if (Math.Abs(z - 1f) < 0.001f || appearance.Font == null) return appearance;
            if (m_ZoomFontsFactor != z)
            {
                foreach (var f in m_ZoomFonts.Values) f.Dispose();
                m_ZoomFonts.Clear();
                m_ZoomFontsFactor = z;
            }
            if (!m_ZoomFonts.TryGetValue(appearance.Font, out var scaled))
            {
                scaled = new Font(appearance.Font.FontFamily, appearance.Font.Size * z, appearance.Font.Style, appearance.Font.Unit);
                m_ZoomFonts[appearance.Font] = scaled;
            }
            appearance.Font = scaled;
            return appearance;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            var g = e.Graphics;
            var sheet = ActiveSheet;
            var view = ViewArea;
            using (var gray = new SolidBrush(sheet?.GrayAreaBackColor ?? SystemColors.ControlDark))
            {
                g.FillRectangle(gray, ClientRectangle);
            }
            if (sheet != null)
            {
                var clip = g.Clip;
                g.SetClip(view);
                PaintCells(g, sheet, view);
                PaintColumnHeader(g, sheet, view);
                PaintRowHeader(g, sheet, view);
                PaintCorner(g, sheet, view);
                g.Clip = clip;
            }
            if (m_BorderStyle == BorderStyle.FixedSingle) ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
            else if (m_BorderStyle == BorderStyle.Fixed3D) ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.SunkenOuter);
            base.OnPaint(e);
        }

        private void PaintCells(Graphics g, SheetView sheet, Rectangle view)
        {
            var skin = sheet.ActiveSkin ?? new SheetSkin();
            bool showSelection = sheet.SelectionStyle != SelectionStyles.None && (Focused || ContainsFocus || RetainSelectionBlock);
            bool rowMode = sheet.OperationMode != OperationMode.Normal && sheet.OperationMode != OperationMode.ReadOnly;
            var drawnSpans = new HashSet<long>();
            var contents = new List<(Rectangle rect, int row, int column, Appearance appearance, bool selected, bool locked, StyleInfo style)>();
            using (var grid = new Pen(skin.GridLineColor))
            using (var selection = new SolidBrush(sheet.SelectionBackColor.IsEmpty ? skin.SelectionBackColor : sheet.SelectionBackColor))
            {
                foreach (var rb in m_RowBands)
                {
                    foreach (var cb in m_ColumnBands)
                    {
                        int row = rb.Index, column = cb.Index;
                        var rect = new Rectangle(cb.Pos, rb.Pos, cb.Size, rb.Size);
                        var span = sheet.GetSpanCell(row, column);
                        if (span != null)
                        {
                            long key = ((long)span.Row << 32) | (uint)span.Column;
                            if (!drawnSpans.Add(key)) continue;
                            rect = CellRectangle(span.Row, span.Column);
                            row = span.Row;
                            column = span.Column;
                        }
                        var style = sheet.GetComposite(SheetArea.Cells, row, column);
                        var appearance = ScaledAppearance(sheet.GetAppearance(SheetArea.Cells, row, column));
                        bool selected = showSelection && (sheet.IsSelected(row, column) || (rowMode && row == sheet.ActiveRowIndex));
                        if (style.Locked && sheet.Protect)
                        {
                            if (!sheet.LockBackColor.IsEmpty) appearance.BackColor = sheet.LockBackColor;
                            if (!sheet.LockForeColor.IsEmpty) appearance.ForeColor = sheet.LockForeColor;
                        }
                        if (selected && !sheet.SelectionForeColor.IsEmpty) appearance.ForeColor = sheet.SelectionForeColor;
                        using (var back = new SolidBrush(appearance.BackColor)) g.FillRectangle(back, rect);
                        if (selected) g.FillRectangle(selection, rect);
                        if (sheet.HorizontalGridLineVisible) g.DrawLine(grid, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                        if (sheet.VerticalGridLineVisible) g.DrawLine(grid, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                        contents.Add((rect, row, column, appearance, selected, style.Locked, style));
                    }
                }
            }
            foreach (var item in contents)
            {
                var rect = item.rect;
                object value = sheet.GetValue(item.row, item.column);
                var type = sheet.GetCellTypeOf(SheetArea.Cells, item.row, item.column);
                if (AllowCellOverflow && value is string && !(type is CheckBoxCellType)) rect = OverflowRectangle(g, sheet, item.row, item.column, rect, type, value, item.appearance);
                var state = g.Save();
                try
                {
                    g.SetClip(Rectangle.Intersect(rect, view));
                    bool button = type is ComboBoxCellType && ShowsButton(sheet, item.row, item.column);
                    int buttonWidth = button ? ComboButton(item.rect).Width : 0;
                    type.PaintCell(g, new Rectangle(rect.X, rect.Y, rect.Width - 1 - buttonWidth, rect.Height - 1), item.appearance, value, item.selected, item.locked, Zoom);
                    item.style.Border?.Paint(g, new Rectangle(item.rect.X, item.rect.Y, item.rect.Width - 1, item.rect.Height - 1));
                    if (button) ControlPaint.DrawComboButton(g, ComboButton(item.rect), ButtonState.Normal);
                    var info = sheet.Store(SheetArea.Cells).Get(item.row, item.column, false);
                    if (!string.IsNullOrEmpty(info?.Note) && item.style.NoteStyle != NoteStyle.Hidden) PaintCorner(g, item.rect, Color.Red, true);
                    if (ShowCellErrors && !string.IsNullOrEmpty(info?.ErrorText)) PaintCorner(g, item.rect, Color.Red, false);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine($"FpSpread: painting cell {item.row},{item.column} failed: {ex.Message}");
                }
                finally
                {
                    g.Restore(state);
                }
            }
            if (sheet.HasActiveCell && (Focused || ContainsFocus) && !m_Editing)
            {
                var rect = CellRectangle(sheet.ActiveRowIndex, sheet.ActiveColumnIndex);
                if (!rect.IsEmpty)
                {
                    if (m_FocusRenderer != null) m_FocusRenderer.Paint(g, rect);
                    else using (var pen = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot }) g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 2, rect.Height - 2);
                }
            }
            if (m_Editing && m_Editor is GeneralEditor ge && ge.Border != null)
            {
                int t = ge.Border is LineBorder lb ? Math.Max(1, lb.Thickness) : 1;
                var around = ge.Bounds;
                around.Inflate(t, t);
                ge.Border.Paint(g, around);
            }
        }

        /// <summary>Whether the cell shows its combo button, as ButtonDrawMode says.</summary>
        private bool ShowsButton(SheetView sheet, int row, int column)
        {
            var mode = ButtonDrawMode;
            if (mode == ButtonDrawModes.Always || (mode & ButtonDrawModes.AlwaysCombo) != 0) return true;
            return ((mode & ButtonDrawModes.CurrentCell) != 0 && row == sheet.ActiveRowIndex && column == sheet.ActiveColumnIndex)
                || ((mode & ButtonDrawModes.CurrentColumn) != 0 && column == sheet.ActiveColumnIndex)
                || ((mode & ButtonDrawModes.CurrentRow) != 0 && row == sheet.ActiveRowIndex);
        }

        private static Rectangle ComboButton(Rectangle cell)
        {
            int w = Math.Min(SystemInformation.VerticalScrollBarWidth, cell.Width / 2);
            return new Rectangle(cell.Right - w - 1, cell.Top, w, cell.Height - 1);
        }

        /// <summary>Text that does not fit runs on over the empty cells to its right.</summary>
        private Rectangle OverflowRectangle(Graphics g, SheetView sheet, int row, int column, Rectangle rect, BaseCellType type, object value, Appearance appearance)
        {
            if (appearance.HorizontalAlignment != CellHorizontalAlignment.General && appearance.HorizontalAlignment != CellHorizontalAlignment.Left) return rect;
            float needed = g.MeasureString(type.Format(value), appearance.Font).Width + 4;
            int i = m_ColumnBands.FindIndex(b => b.Index == column);
            for (int k = i + 1; k >= 1 && k < m_ColumnBands.Count && rect.Width < needed; k++)
            {
                var next = m_ColumnBands[k];
                if (sheet.GetValue(row, next.Index) != null || sheet.GetSpanCell(row, next.Index) != null) break;
                rect.Width = next.Pos + next.Size - rect.X;
            }
            return rect;
        }

        private static void PaintCorner(Graphics g, Rectangle rect, Color color, bool right)
        {
            int s = Math.Min(6, Math.Min(rect.Width, rect.Height) / 2);
            var pts = right
                ? new[] { new Point(rect.Right - 1 - s, rect.Top), new Point(rect.Right - 1, rect.Top), new Point(rect.Right - 1, rect.Top + s) }
                : new[] { new Point(rect.Left, rect.Top), new Point(rect.Left + s, rect.Top), new Point(rect.Left, rect.Top + s) };
            using (var b = new SolidBrush(color)) g.FillPolygon(b, pts);
        }

        private void PaintHeaderCell(Graphics g, SheetView sheet, SheetArea area, int row, int column, Rectangle rect, bool highlighted, SortIndicator sort)
        {
            var appearance = ScaledAppearance(sheet.GetAppearance(area, row, column));
            if (appearance.HorizontalAlignment == CellHorizontalAlignment.General) appearance.HorizontalAlignment = CellHorizontalAlignment.Center;
            var back = highlighted ? ControlPaint.Dark(appearance.BackColor, 0.05f) : appearance.BackColor;
            using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
            ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
            var state = g.Save();
            try
            {
                g.SetClip(rect, System.Drawing.Drawing2D.CombineMode.Intersect);
                string text = sheet.GetHeaderText(area, row, column);
                var type = sheet.GetCellTypeOf(area, row, column);
                type.PaintCell(g, rect, appearance, text.Length == 0 ? null : text, false, true, Zoom);
                var style = sheet.GetComposite(area, row, column);
                style.Border?.Paint(g, new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
                if (sort == SortIndicator.Ascending || sort == SortIndicator.Descending)
                {
                    int cx = rect.Right - 8, cy = rect.Top + rect.Height / 2;
                    var pts = sort == SortIndicator.Ascending
                        ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                        : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
                    using (var b = new SolidBrush(SystemColors.ControlDarkDark)) g.FillPolygon(b, pts);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"FpSpread: painting header {row},{column} failed: {ex.Message}");
            }
            finally
            {
                g.Restore(state);
            }
        }

        private void PaintColumnHeader(Graphics g, SheetView sheet, Rectangle view)
        {
            if (!sheet.ColumnHeaderVisible) return;
            int y = view.Top;
            for (int hr = 0; hr < sheet.ColumnHeaderRowCount; hr++)
            {
                int h = Px(sheet.SizeOf(SheetAxis.HeaderRows, hr));
                if (h <= 0) continue;
                foreach (var cb in m_ColumnBands)
                {
                    var rect = new Rectangle(cb.Pos, y, cb.Size, h);
                    bool active = sheet.HasActiveCell && cb.Index == sheet.ActiveColumnIndex;
                    var sort = hr == sheet.ColumnHeaderRowCount - 1 && (sheet.Axis(SheetAxis.Columns).Get(cb.Index, false)?.ShowSortIndicator ?? true)
                        ? sheet.GetColumnSortIndicator(cb.Index) : SortIndicator.None;
                    PaintHeaderCell(g, sheet, SheetArea.ColumnHeader, hr, cb.Index, rect, active || sheet.IsSelected(-1, cb.Index), sort);
                }
                y += h;
            }
        }

        private void PaintRowHeader(Graphics g, SheetView sheet, Rectangle view)
        {
            if (!sheet.RowHeaderVisible) return;
            int x = view.Left;
            for (int hc = 0; hc < sheet.RowHeaderColumnCount; hc++)
            {
                int w = Px(sheet.SizeOf(SheetAxis.HeaderColumns, hc));
                if (w <= 0) continue;
                foreach (var rb in m_RowBands)
                {
                    var rect = new Rectangle(x, rb.Pos, w, rb.Size);
                    bool active = sheet.HasActiveCell && rb.Index == sheet.ActiveRowIndex;
                    PaintHeaderCell(g, sheet, SheetArea.RowHeader, rb.Index, hc, rect, active || sheet.IsSelected(rb.Index, -1), SortIndicator.None);
                }
                x += w;
            }
        }

        private void PaintCorner(Graphics g, SheetView sheet, Rectangle view)
        {
            int hw = HeaderWidth, hh = HeaderHeight;
            if (hw <= 0 || hh <= 0) return;
            var rect = new Rectangle(view.Left, view.Top, hw, hh);
            var style = sheet.SheetCornerStyle;
            var back = style != null && style.IsBackColorSet ? style.BackColor : (sheet.ActiveSkin ?? new SheetSkin()).HeaderBackColor;
            using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
            ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
        }

        #endregion

        #region Mouse

        private enum DragKind { None, Select, RowSelect, ColumnSize, RowSize }

        private DragKind m_Drag;
        private int m_DragIndex;
        private int m_DragOrigin;
        private float m_DragStartSize;

        /// <summary>The column whose right edge is under x in the column header, or -1.</summary>
        private int ColumnEdgeAt(int x)
        {
            foreach (var b in m_ColumnBands)
            {
                if (Math.Abs(b.Pos + b.Size - x) <= 3) return b.Index;
            }
            return -1;
        }

        private int RowEdgeAt(int y)
        {
            foreach (var b in m_RowBands)
            {
                if (Math.Abs(b.Pos + b.Size - y) <= 2) return b.Index;
            }
            return -1;
        }

        /// <summary>
        /// MouseDown handlers go first, then CellClick; unless it is cancelled, a left click moves
        /// the active cell and selects (Shift extends, Ctrl adds), or sorts or sizes at a header.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused && !ContainsFocus) Focus();
            base.OnMouseDown(e);
            var sheet = ActiveSheet;
            var area = HitTest(e.Location, out int row, out int column);
            if (sheet == null || area == null)
            {
                if (sheet != null && e.Button == MouseButtons.Left && e.X < ViewArea.Left + HeaderWidth && e.Y < ViewArea.Top + HeaderHeight
                    && (SelectionBlockOptions & SelectionBlockOptions.Sheet) != 0)
                {
                    UserSelect(new CellRange(-1, -1, sheet.RowCount, sheet.ColumnCount), false, false);
                }
                return;
            }
            if (e.Button == MouseButtons.Left && area == SheetArea.ColumnHeader)
            {
                int edge = ColumnEdgeAt(e.X);
                if (edge >= 0 && (sheet.Axis(SheetAxis.Columns).Get(edge, false)?.Resizable ?? true))
                {
                    CommitEdit();
                    m_Drag = DragKind.ColumnSize;
                    m_DragIndex = edge;
                    m_DragOrigin = e.X;
                    m_DragStartSize = sheet.GetColumnWidth(edge);
                    return;
                }
            }
            if (e.Button == MouseButtons.Left && area == SheetArea.RowHeader)
            {
                int edge = RowEdgeAt(e.Y);
                if (edge >= 0 && (sheet.Axis(SheetAxis.Rows).Get(edge, false)?.Resizable ?? true))
                {
                    CommitEdit();
                    m_Drag = DragKind.RowSize;
                    m_DragIndex = edge;
                    m_DragOrigin = e.Y;
                    m_DragStartSize = sheet.GetRowHeight(edge);
                    return;
                }
            }
            var click = new CellClickEventArgs(sheet, row, column, e.X, e.Y, e.Button,
                                               area == SheetArea.ColumnHeader, area == SheetArea.RowHeader);
            CellClick?.Invoke(this, click);
            if (click.Cancel || e.Button != MouseButtons.Left) return;

            bool shift = (ModifierKeys & Keys.Shift) != 0, control = (ModifierKeys & Keys.Control) != 0;
            switch (area)
            {
                case SheetArea.Cells:
                    if (shift && sheet.SelectionPolicy != SelectionPolicy.Single)
                    {
                        m_ExtendRow = row;
                        m_ExtendColumn = column;
                        UserSelect(BlockBetween(m_AnchorRow, m_AnchorColumn, row, column), false, true);
                    }
                    else if (control && sheet.SelectionPolicy == SelectionPolicy.MultiRange)
                    {
                        if (UserMoveToKeepSelection(row, column)) UserSelect(new CellRange(row, column, 1, 1), true, false);
                    }
                    else
                    {
                        if (!UserMoveTo(row, column)) return;
                        var clicked = sheet.GetCellTypeOf(SheetArea.Cells, row, column);
                        if (clicked is CheckBoxCellType) ToggleCheckBox(sheet, row, column);
                        else if (clicked is ComboBoxCellType && ShowsButton(sheet, row, column) && ComboButton(CellRectangle(row, column)).Contains(e.Location)
                                 && BeginEdit(EventArgs.Empty) && m_Editor is ComboBox combo)
                        {
                            combo.DroppedDown = true;
                        }
                    }
                    m_Drag = DragKind.Select;
                    break;
                case SheetArea.ColumnHeader:
                    if (column < 0) return;
                    var col = sheet.Axis(SheetAxis.Columns).Get(column, false);
                    if (col != null && col.AllowAutoSort)
                    {
                        bool ascending = col.SortIndicator != SortIndicator.Ascending;
                        var sorting = new AutoSortingColumnEventArgs(sheet, column, ascending);
                        AutoSortingColumn?.Invoke(this, sorting);
                        if (sorting.Cancel) return;
                        CommitEdit();
                        sheet.SortRows(column, ascending, true);
                        AutoSortedColumn?.Invoke(this, new AutoSortedColumnEventArgs(sheet, column, ascending));
                        return;
                    }
                    if ((SelectionBlockOptions & SelectionBlockOptions.Columns) == 0) return;
                    if (shift) UserSelect(new CellRange(-1, Math.Min(m_AnchorColumn, column), sheet.RowCount, Math.Abs(m_AnchorColumn - column) + 1), false, true);
                    else
                    {
                        m_AnchorColumn = column;
                        UserSelect(new CellRange(-1, column, sheet.RowCount, 1), control, false);
                    }
                    break;
                case SheetArea.RowHeader:
                    if (row < 0 || (SelectionBlockOptions & SelectionBlockOptions.Rows) == 0) return;
                    if (shift) UserSelect(RowsBetween(m_AnchorRow, row), false, true);
                    else
                    {
                        if (!UserMoveToKeepSelection(row, sheet.ActiveColumnIndex)) return;
                        m_AnchorRow = row;
                        UserSelect(new CellRange(row, -1, 1, -1), control, false);
                    }
                    m_Drag = DragKind.RowSelect;
                    break;
            }
        }

        /// <summary>Moves the active cell (LeaveCell may cancel) without touching the selection.</summary>
        private bool UserMoveToKeepSelection(int row, int column)
        {
            var sheet = ActiveSheet;
            int oldRow = sheet.ActiveRowIndex, oldColumn = sheet.ActiveColumnIndex;
            if (row == oldRow && column == oldColumn) return true;
            if (!CommitEdit()) return false;
            var leave = new LeaveCellEventArgs(sheet, oldRow, oldColumn, row, column);
            LeaveCell?.Invoke(this, leave);
            if (leave.Cancel || sheet.ActiveRowIndex != oldRow || sheet.ActiveColumnIndex != oldColumn) return false;
            sheet.SetActiveCell(row, column, false);
            m_AnchorRow = m_ExtendRow = row;
            m_AnchorColumn = m_ExtendColumn = column;
            EnsureVisible(row, column);
            return true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var sheet = ActiveSheet;
            if (sheet == null) return;
            switch (m_Drag)
            {
                case DragKind.ColumnSize:
                    sheet.SetColumnWidth(m_DragIndex, Math.Max(0, m_DragStartSize + (e.X - m_DragOrigin) / Zoom));
                    return;
                case DragKind.RowSize:
                    sheet.SetRowHeight(m_DragIndex, Math.Max(0, m_DragStartSize + (e.Y - m_DragOrigin) / Zoom));
                    return;
                case DragKind.Select:
                    if (e.Button == MouseButtons.Left && HitTest(e.Location, out int r, out int c) == SheetArea.Cells
                        && (r != m_ExtendRow || c != m_ExtendColumn) && sheet.SelectionPolicy != SelectionPolicy.Single)
                    {
                        m_ExtendRow = r;
                        m_ExtendColumn = c;
                        UserSelect(BlockBetween(m_AnchorRow, m_AnchorColumn, r, c), false, true);
                    }
                    return;
                case DragKind.RowSelect:
                    if (e.Button == MouseButtons.Left && HitTest(e.Location, out int dragRow, out _) is SheetArea.RowHeader or SheetArea.Cells
                        && dragRow >= 0 && dragRow != m_ExtendRow && sheet.SelectionPolicy != SelectionPolicy.Single)
                    {
                        m_ExtendRow = dragRow;
                        UserSelect(RowsBetween(m_AnchorRow, dragRow), false, true);
                    }
                    return;
            }
            var area = HitTest(e.Location, out int row, out int column);
            Cursor = area == SheetArea.ColumnHeader && ColumnEdgeAt(e.X) >= 0 ? Cursors.VSplit
                   : area == SheetArea.RowHeader && RowEdgeAt(e.Y) >= 0 ? Cursors.HSplit
                   : Cursors.Default;
            TrackTip(area == SheetArea.Cells ? row : -1, column, e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            var drag = m_Drag;
            m_Drag = DragKind.None;
            if (drag == DragKind.ColumnSize && ActiveSheet != null && Math.Abs(ActiveSheet.GetColumnWidth(m_DragIndex) - m_DragStartSize) > 0.01)
            {
                ColumnWidthChanged?.Invoke(this, new ColumnWidthChangedEventArgs(new ArrayList { new ColumnWidthChangeExtents(m_DragIndex, m_DragIndex) }));
            }
            else if (drag == DragKind.RowSize && ActiveSheet != null && Math.Abs(ActiveSheet.GetRowHeight(m_DragIndex) - m_DragStartSize) > 0.01)
            {
                RowHeightChanged?.Invoke(this, new RowHeightChangedEventArgs(new ArrayList { new RowHeightChangeExtents(m_DragIndex, m_DragIndex) }));
            }
            base.OnMouseUp(e);
        }

        /// <summary>CellDoubleClick first; unless it is cancelled a double click on a cell opens its editor.</summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var sheet = ActiveSheet;
            var area = HitTest(e.Location, out int row, out int column);
            if (sheet == null || area == null) return;
            var click = new CellClickEventArgs(sheet, row, column, e.X, e.Y, e.Button, area == SheetArea.ColumnHeader, area == SheetArea.RowHeader);
            CellDoubleClick?.Invoke(this, click);
            if (click.Cancel || e.Button != MouseButtons.Left || area != SheetArea.Cells) return;
            if (sheet.ActiveRowIndex == row && sheet.ActiveColumnIndex == column && !m_Editing) BeginEdit(e);
        }

        /// <summary>The wheel scrolls three rows; with Ctrl it zooms, after UserZooming.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            var sheet = ActiveSheet;
            if (sheet == null) return;
            if ((ModifierKeys & Keys.Control) != 0)
            {
                float old = sheet.ZoomFactor;
                var zoom = new ZoomEventArgs(old, Math.Max(0.1f, Math.Min(4f, old + (e.Delta > 0 ? 0.1f : -0.1f))));
                UserZooming?.Invoke(this, zoom);
                sheet.ZoomFactor = zoom.NewZoomFactor;
                return;
            }
            SetTopRow(m_TopRow - Math.Sign(e.Delta) * 3);
        }

        #endregion

        #region Text tips

        private System.Windows.Forms.Timer m_TipTimer;
        private ToolTip m_ToolTip;
        private int m_TipRow = -1;
        private int m_TipColumn = -1;
        private Point m_TipPoint;

        private void TrackTip(int row, int column, Point p)
        {
            if (row == m_TipRow && column == m_TipColumn) return;
            m_TipRow = row;
            m_TipColumn = column;
            m_TipPoint = p;
            m_ToolTip?.Hide(this);
            m_TipTimer.Stop();
            bool focusOnly = TextTipPolicy == TextTipPolicy.FixedFocusOnly || TextTipPolicy == TextTipPolicy.FloatingFocusOnly;
            if (row >= 0 && column >= 0 && TextTipPolicy != TextTipPolicy.Off && (!focusOnly || Focused || ContainsFocus)) m_TipTimer.Start();
        }

        /// <summary>After a short rest over a cell: TextTipFetch, starting from the note, the error or the cut-off text.</summary>
        private void TipTimer_Tick(object sender, EventArgs e)
        {
            m_TipTimer.Stop();
            var sheet = ActiveSheet;
            if (sheet == null || m_TipRow < 0 || m_TipRow >= sheet.RowCount || m_TipColumn < 0 || m_TipColumn >= sheet.ColumnCount) return;
            string tip = sheet.GetNote(m_TipRow, m_TipColumn);
            var info = sheet.Store(SheetArea.Cells).Get(m_TipRow, m_TipColumn, false);
            if (string.IsNullOrEmpty(tip) && ShowCellErrors) tip = info?.ErrorText;
            if (string.IsNullOrEmpty(tip))
            {
                string text = sheet.GetText(m_TipRow, m_TipColumn);
                var rect = CellRectangle(m_TipRow, m_TipColumn);
                using (var g = CreateGraphics())
                {
                    var appearance = ScaledAppearance(sheet.GetAppearance(SheetArea.Cells, m_TipRow, m_TipColumn));
                    if (text.Length > 0 && g.MeasureString(text, appearance.Font).Width + 4 > rect.Width) tip = text;
                }
            }
            var args = new TextTipFetchEventArgs(sheet, m_TipRow, m_TipColumn, !string.IsNullOrEmpty(tip), tip ?? string.Empty);
            TextTipFetch?.Invoke(this, args);
            if (!args.ShowTip || string.IsNullOrEmpty(args.TipText)) return;
            m_ToolTip ??= new ToolTip();
            string shown = args.TipText;
            if (args.WrapText && args.TipWidth > 0)
            {
                using (var g = CreateGraphics()) shown = WrapTip(g, shown, args.TipWidth);
            }
            m_ToolTip.Show(shown, this, m_TipPoint.X + 12, m_TipPoint.Y + 18, 5000);
        }

        private string WrapTip(Graphics g, string text, int width)
        {
            var sb = new System.Text.StringBuilder();
            var line = new System.Text.StringBuilder();
            foreach (var word in text.Split(' '))
            {
                string attempt = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && g.MeasureString(attempt, Font).Width > width)
                {
                    sb.AppendLine(line.ToString());
                    line.Clear().Append(word);
                }
                else
                {
                    line.Clear().Append(attempt);
                }
            }
            sb.Append(line);
            return sb.ToString();
        }

        #endregion
    }
}
