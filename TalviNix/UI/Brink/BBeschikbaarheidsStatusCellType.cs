/*
 * Paints a grid cell that holds an availability status: a value that parses as the status enum is
 * drawn as that enum's name, centred, and the cell supplies no editor control.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Appearance = FarPoint.Win.Spread.Appearance;

namespace TalviNix.UI.Brink
{
    [Serializable()]
    public class BBeschikbaarheidsStatusCellType : BEditTextCellType
    {
        // nodig voor serialisatie, anders gooit Throw Ex. "does not have a valid constructor" voor dit type
        protected BBeschikbaarheidsStatusCellType(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public BBeschikbaarheidsStatusCellType(BucGrid grid) : base(grid) { }

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            // A null value gives a null string, which fails to parse. A numeric string also
            // parses, so a stored number is painted as its member name when one is defined. Any
            // value that does not parse is painted as given.
            if (Enum.TryParse(value?.ToString(), out TalviNix.Business.Models.AvailabilityStatus status))
            {
                value = status.ToString();
                appearance.HorizontalAlignment = CellHorizontalAlignment.Center;
            }

            base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
        }

        public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            return null;
        }
    }
}
