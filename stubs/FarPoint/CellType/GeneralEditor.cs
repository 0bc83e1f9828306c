// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread.CellType.GeneralEditor): the text
// editor that edit cell types put over a cell. Only what TalviNix uses, written from its callers.
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.SuperEdit;

namespace FarPoint.Win.Spread.CellType
{
    public class GeneralEditor : SuperEditBase
    {
        private int m_MarginLeft = 2;
        private int m_MarginRight = 2;
        private int m_MarginTop = 1;
        private int m_MarginBottom;
        private IBorder m_Border;
        private EditModeCursorPosition m_CursorPosition;

        /// <summary>Set by the spread once the editor has its place over the cell; margins then move it.</summary>
        internal bool Placed;

        /// <summary>The spread editing with this editor; it gets the keys the KeyDown and KeyUp handlers leave.</summary>
        internal FpSpread Host;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) Host?.EditorKeyDown(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (!e.Handled) Host?.EditorKeyUp(this, e);
        }

        /// <summary>Which arrow keys stay in the editor instead of moving to another cell.</summary>
        public AcceptsArrowKeys AcceptsArrowKeys { get; set; } = AcceptsArrowKeys.Allow;

        public HorizontalAlignment AlignHorz
        {
            get
            {
                return TextAlign == System.Windows.Forms.HorizontalAlignment.Right ? HorizontalAlignment.Right
                     : TextAlign == System.Windows.Forms.HorizontalAlignment.Center ? HorizontalAlignment.Center
                     : HorizontalAlignment.Left;
            }
            set
            {
                TextAlign = value == HorizontalAlignment.Right ? System.Windows.Forms.HorizontalAlignment.Right
                          : value == HorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                          : System.Windows.Forms.HorizontalAlignment.Left;
            }
        }

        /// <summary>A border the spread draws around the editor.</summary>
        public IBorder Border
        {
            get { return m_Border; }
            set { m_Border = value; Parent?.Invalidate(); }
        }

        /// <summary>Puts the caret at the start (FirstCell) or the end (LastCell) of the text.</summary>
        public EditModeCursorPosition EditModeCursorPosition
        {
            get { return m_CursorPosition; }
            set
            {
                m_CursorPosition = value;
                if (value == EditModeCursorPosition.FirstCell) Select(0, 0);
                else if (value == EditModeCursorPosition.LastCell) Select(TextLength, 0);
                else if (value == EditModeCursorPosition.Selected) SelectAll();
            }
        }

        public int MarginLeft
        {
            get { return m_MarginLeft; }
            set { Shift(value - m_MarginLeft, 0, 0, 0); m_MarginLeft = value; }
        }

        public int MarginRight
        {
            get { return m_MarginRight; }
            set { Shift(0, 0, value - m_MarginRight, 0); m_MarginRight = value; }
        }

        public int MarginTop
        {
            get { return m_MarginTop; }
            set { Shift(0, value - m_MarginTop, 0, 0); m_MarginTop = value; }
        }

        public int MarginBottom
        {
            get { return m_MarginBottom; }
            set { Shift(0, 0, 0, value - m_MarginBottom); m_MarginBottom = value; }
        }

        /// <summary>The value being edited, as the editor holds it (its text).</summary>
        public object Value => Text;

        /// <summary>
        /// The character that opened the editor: with the old text selected the KeyPress handlers see
        /// the character and, unless one of them handles it, it replaces the text.
        /// </summary>
        internal void TypeChar(char c)
        {
            SelectAll();
            var e = new KeyPressEventArgs(c);
            OnKeyPress(e);
            if (!e.Handled)
            {
                SelectedText = c.ToString();
            }
        }

        /// <summary>Places the editor inside <paramref name="cell"/>, within its margins.</summary>
        internal void Place(Rectangle cell)
        {
            Bounds = new Rectangle(cell.X + m_MarginLeft, cell.Y + m_MarginTop,
                                   System.Math.Max(4, cell.Width - m_MarginLeft - m_MarginRight),
                                   System.Math.Max(4, cell.Height - m_MarginTop - m_MarginBottom));
            Placed = true;
        }

        private void Shift(int left, int top, int right, int bottom)
        {
            if (!Placed) return;
            Bounds = new Rectangle(Left + left, Top + top, System.Math.Max(4, Width - left - right), System.Math.Max(4, Height - top - bottom));
        }
    }
}
