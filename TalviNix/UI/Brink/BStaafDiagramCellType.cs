using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Appearance = FarPoint.Win.Spread.Appearance;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Zorgt voor het inkleuren van de de cell.
	/// </summary>
	[Serializable()]
	public class BStaafDiagramCellType : BEditNumberCellType
	{
        // nodig voor serialisatie, anders gooit Throw Ex. "does not have a valid constructor" voor dit type
        protected BStaafDiagramCellType(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Creates new instance of class <see cref="BStaafDiagramCellType"/>.
        /// </summary>
        /// <param name="grid">Grid.</param>
        public BStaafDiagramCellType(BucGrid grid) :
            base (grid)
		{
		}

		/// <summary>
		/// Paints the cell of grid.
		/// </summary>
		/// <param name="g">Graphic context for rendering.</param>
		/// <param name="r">Cell rectangle.</param>
		/// <param name="appearance">Cell appearance.</param>
		/// <param name="value">Cell value.</param>
		/// <param name="isSelected">Flag whether cell selected.</param>
		/// <param name="isLocked">Flag whether cell is locked.</param>
		/// <param name="zoomFactor">Zoom factor for zooming grid.</param>
		public override void PaintCell (Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            // The base gets a null value, so it paints only the cell itself and the number is
            // never drawn as text. The red bar below is the only display of the value.
            base.PaintCell(g, r, appearance, null, isSelected, isLocked, zoomFactor);

            // Only a boxed int draws a bar, so other numeric types paint an empty cell. The value
            // is a percentage of the cell height and integer division truncates: 50 at height 21
            // gives 10 pixels. A value over 100 gives a bar taller than the cell.
            if (value != null && value is int)
			{
				// Pak de waarde uit de kolom. Vermenigvuldig de waarde met de hoogte van de cell
				int iVulDeel = (int)value * r.Height / 100;

				int iTeller = r.Top + r.Height - iVulDeel;

				// Creeer een rectangle onderaan de cell. De hoogte wordt bepaald door de waarde uit de kolom 
				Rectangle rVulkleur = new Rectangle(r.Left, iTeller, r.Width, iVulDeel);

				// Vul de rectangle met een kleur in
				g.FillRectangle(Brushes.Red, rVulkleur);
			}
		}

		public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
		{
			return null;
		}
	}
}
