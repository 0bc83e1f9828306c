// Stand-in for FarPoint Spread for WinForms (FarPoint.Win): editor controls, pictures and the
// small enums beside them; only what TalviNix uses, written from its callers.
using System.Drawing;
using System.Windows.Forms;

namespace FarPoint.Win
{
    /// <summary>Horizontal placement of a picture or of the text in an editor.</summary>
    public enum HorizontalAlignment
    {
        Left,
        Right,
        Center
    }

    /// <summary>How typing in a combo searches its list.</summary>
    public enum AutoSearch
    {
        None,
        SingleCharacter,
        MultipleCharacter
    }

    /// <summary>The text box the editors of the spread build on.</summary>
    public class SuperEditBase : TextBox
    {
        public SuperEditBase()
        {
            BorderStyle = BorderStyle.None;
            AutoSize = false;
        }
    }

    /// <summary>The drop-down list editor of a combo box cell.</summary>
    public class FpCombo : ComboBox
    {
        /// <summary>The items of the list.</summary>
        public ComboBox.ObjectCollection List => Items;

        /// <summary>How typing searches the list; MultipleCharacter matches the typed prefix.</summary>
        public AutoSearch AutoSearch { get; set; } = AutoSearch.SingleCharacter;

        /// <summary>The spread editing with this combo; it gets the keys the KeyDown and KeyUp handlers leave.</summary>
        internal Spread.FpSpread Host;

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
    }

    /// <summary>An image drawn in a cell, aligned inside it.</summary>
    public class Picture
    {
        public Picture(Image image)
        {
            Image = image;
        }

        public Image Image { get; set; }

        public HorizontalAlignment AlignHorz { get; set; } = HorizontalAlignment.Left;

        /// <summary>Draws the image in <paramref name="r"/>, vertically centred.</summary>
        public void Paint(Graphics g, Rectangle r)
        {
            if (Image == null)
            {
                return;
            }
            int w = System.Math.Min(Image.Width, r.Width);
            int h = System.Math.Min(Image.Height, r.Height);
            int x = AlignHorz == HorizontalAlignment.Right ? r.Right - w
                  : AlignHorz == HorizontalAlignment.Center ? r.Left + (r.Width - w) / 2
                  : r.Left;
            int y = r.Top + (r.Height - h) / 2;
            g.DrawImage(Image, new Rectangle(x, y, w, h), new Rectangle(0, 0, w, h), GraphicsUnit.Pixel);
        }
    }
}

namespace FarPoint.Win.SuperEdit
{
    /// <summary>Which arrow keys an editor keeps for itself instead of leaving the cell.</summary>
    public enum AcceptsArrowKeys
    {
        /// <summary>Every arrow key ends editing and moves to the next cell.</summary>
        Never,
        /// <summary>Left and right move the caret; up and down leave the cell.</summary>
        Allow,
        /// <summary>All arrow keys stay in the editor.</summary>
        AllArrows
    }

    /// <summary>A plain text box editor.</summary>
    public class SEditTextBox : SuperEditBase
    {
    }
}
