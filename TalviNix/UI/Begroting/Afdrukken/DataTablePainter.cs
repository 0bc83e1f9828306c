/*
 * Paints a DataTable as a grid of fixed-size bordered cells onto a Graphics, starting 25 units
 * below the top of the printable area. PaintDataTable draws an optional header bar across all
 * columns, optional column titles, and then one row of cells per DataRow. Within a row it moves
 * right one cell width per column, and between rows it moves down one cell height. Double values
 * are formatted as numbers and right-aligned, while everything else is printed with ToString and
 * left-aligned.
 */
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using System.Data;
using System.Drawing;

namespace TalviNix.UI.Begroting.Afdrukken
{
    public class DataTablePainter
    {
        /// <summary>
        /// Pen width for the cell borders; a value of 0 or less draws the text with no borders.
        /// </summary>
        public float BorderWidth { get; set; } = 1f;
        private Rectangle m_PrintableArea;
        private readonly Graphics m_Graphics;
        private readonly DataTable m_Table;
        private readonly bool printColumnHeaders;
        private readonly IBStatics _statics = IoC.Resolve<IBStatics>();
        /// <summary>
        /// Every cell is 150 wide and 20 high whatever its content, and the text is not wrapped.
        /// </summary>
        private readonly int columnWidth = 150;
        private readonly int columnHeight = 20;

        public DataTablePainter(Graphics graphics, Rectangle printableArea, DataTable dataTable)
        {
            m_Graphics = graphics;
            m_PrintableArea = printableArea;
            m_Table = dataTable;
        }

        public void PaintDataTable(string header)
        {
            Brush brush = new SolidBrush(System.Drawing.Color.Black);
            Pen pen = new Pen(brush, BorderWidth);
            Font font = new Font("Arial", 9);
            Font headerFont = new Font(font, FontStyle.Bold);

            int left = m_PrintableArea.Left;
            int top = m_PrintableArea.Top + 25;
            int height = columnHeight;

            // An empty header skips the header bar. Otherwise the bar spans the width of all
            // columns, so 4 columns give a bar 600 wide.
            if (header != string.Empty)
            {
                DrawHeaderWithText(brush, pen, headerFont, left, top, header, StringAlignment.Center, StringAlignment.Center);
                top += height;
            }

            if (printColumnHeaders)
            {
                foreach (DataColumn column in m_Table.Columns)
                {
                    DrawColumnWithText(brush, pen, headerFont, left, top, column.ColumnName, StringAlignment.Center, StringAlignment.Center);
                    left += columnWidth;
                }
                top += height;
            }

            left = m_PrintableArea.Left;
            int numberOfColumns = m_Table.Columns.Count;

            foreach (DataRow row in m_Table.Rows)
            {
                for (int i = 0; i < numberOfColumns; i++)
                {
                    object valueToPrint = row[i];
                    if (IsNumber(valueToPrint))
                    {
                        // double.MinValue is treated as a marker and printed as a dashed line
                        // instead of its value.
                        if (valueToPrint.Equals(double.MinValue))
                        {
                            DrawColumnWithText(brush, pen, font, left, top, "---------------", StringAlignment.Center, StringAlignment.Far);
                        }
                        else
                        {
                            // All other doubles are formatted by _statics.Bdr2Str with the
                            // arguments "", 2, 0, 0 and true.
                            DrawColumnWithText(brush, pen, font, left, top, _statics.Bdr2Str((double)valueToPrint, "", 2, 0, 0, true), StringAlignment.Center, StringAlignment.Far);
                        }
                    }
                    else
                    {
                        // A DBNull value prints as an empty cell, because its ToString returns an
                        // empty string.
                        DrawColumnWithText(brush, pen, font, left, top, valueToPrint.ToString(), StringAlignment.Center, StringAlignment.Near);
                    }

                    left += columnWidth;
                }

                // Goes back to the left edge so the next row starts under the first column.
                left = m_PrintableArea.Left;
                top += height;
            }
        }

        private void DrawHeaderWithText(Brush brush, Pen pen, Font font, int x, int y, string text, StringAlignment horizontalAlignment, StringAlignment verticalAlignment)
        {
            var rectangle = new Rectangle(new Point(x, y), new Size(columnWidth * m_Table.Columns.Count, columnHeight));
            // The first alignment argument sets LineAlignment, which in GDI+ is the vertical
            // placement, and the second sets Alignment, the horizontal one. So a call with Center
            // and Far centres the text vertically and right-aligns it.
            var stringFormat = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = horizontalAlignment, Alignment = verticalAlignment };

            if (BorderWidth > 0)
            {
                m_Graphics.DrawRectangle(pen, rectangle);
            }
            m_Graphics.DrawString(text, font, brush, rectangle, stringFormat);
        }

        private void DrawColumnWithText(Brush brush, Pen pen, Font font, int x, int y, string text, StringAlignment horizontalAlignment, StringAlignment verticalAlignment)
        {
            var rectangle = new Rectangle(new Point(x, y), new Size(columnWidth, columnHeight));
            var stringFormat = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = horizontalAlignment, Alignment = verticalAlignment };

            if (BorderWidth > 0)
            {
                m_Graphics.DrawRectangle(pen, rectangle);
            }
            m_Graphics.DrawString(text, font, brush, rectangle, stringFormat);
        }

        public static bool IsNumber(object value)
        {
            // Only a boxed double counts as a number. Int or decimal columns take the text path
            // and are left-aligned.
            return value is double;
        }
    }
}
