/*
 * Owner-drawn combo box that shows each item in two columns, split at a configurable separator or
 * otherwise at the first space. OnDropDown measures all items to set the tab offset and the
 * drop-down width, and OnDrawItem uses that offset to line up the second column.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace TalviNix.UI.Brink
{
	[ToolboxItem(false)]
	public class BSeparatorItemComboBox : ComboBox
	{
        public BSeparatorItemComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            m_Separators = new char[] { ' ' };
        }

        /// <summary>
        /// A null or empty separator makes SplitsTekst split at the first space.
        /// </summary>
        public void SeparatorInstellen(string separator)
        {
            m_Separator = separator;
        }

        protected override void OnDropDown(EventArgs e)
        {
            m_TabOffset = 0;
            m_MaxItemWidth = 0;
            Graphics gr = this.CreateGraphics();
            // Each item is cast to string here, so the list must contain only strings.
            foreach (string listItem in this.Items)
            {
                string text1;
                string text2;
                if (SplitsTekst(listItem, out text1, out text2))
                {
                    SizeF size1 = gr.MeasureString(text1, this.Font);
                    SizeF size2 = gr.MeasureString(text2, this.Font);
                    // Keep track of the largest string width we've found so far.
                    m_TabOffset = Math.Max((int)size1.Width, m_TabOffset);
                    m_MaxItemWidth = Math.Max((int)size2.Width, m_MaxItemWidth);
                }
            }

            //
            // Add some extra space between the longest item and the tab stop.
            //
            m_TabOffset += 5;

            //
            // Set the width of the drop-down based on the TabStop and the longest item.
            //
            this.DropDownWidth = m_TabOffset + m_MaxItemWidth + 20; //+ 20 voor sb

            gr.Dispose();

            base.OnDropDown(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            string text1;
            string text2;
            // Items that do not split are drawn whole in the first column.
            if (e.Index >= 0)
            {
                if (!SplitsTekst(Items[e.Index].ToString(), out text1, out text2))
                    text1 = Items[e.Index].ToString();
                //
                // Draw the background of the item.
                //

                Brush backBrush = SystemBrushes.Window;
                Brush foreBrush = SystemBrushes.ControlText;

                if ((e.State & DrawItemState.Selected) != 0)
                {
                    backBrush = SystemBrushes.Highlight;
                    foreBrush = SystemBrushes.HighlightText;
                }

                e.Graphics.FillRectangle(backBrush, e.Bounds);

                //
                // Draw the text.
                //

                Point point1 = new Point(e.Bounds.Left, e.Bounds.Top);
                e.Graphics.DrawString(text1, this.Font, foreBrush, point1);

                // The second column starts at the tab offset or 5 past the end of the first part,
                // whichever lies further right; before the first drop-down the offset is 0.
                Point point2 = new Point(Math.Max(m_TabOffset, e.Bounds.Left + (int)e.Graphics.MeasureString(text1, this.Font).Width + 5), e.Bounds.Top);
                e.Graphics.DrawString(text2, this.Font, foreBrush, point2);

                //
                // Draw the focus rectangle if the item has focus.
                //
                if ((e.State & DrawItemState.Focus) != 0)
                {
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Splits at the first separator only if it is not at position 0, and the separator stays
        /// at the start of the second part: with separator "-", "AB - Naam" gives "AB" and "-
        /// Naam"; with the default space, "12 Abc" gives "12" and "Abc".
        /// </summary>
        private bool SplitsTekst(string tekst, out string s1, out string s2)
        {
            s1 = s2 = string.Empty;
            int index = string.IsNullOrEmpty(m_Separator) ? 
                tekst.IndexOfAny(m_Separators) : 
                tekst.IndexOf(m_Separator);

            if (index > 0)
            {
                s1 = tekst.Substring(0, index).Trim();
                s2 = tekst.Substring(index).Trim();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Widest first part plus 5, measured at the last drop-down; used as the x position of the
        /// second column.
        /// </summary>
        int m_TabOffset;
        int m_MaxItemWidth;
		private readonly char[] m_Separators;
        private string m_Separator;
    }
}
