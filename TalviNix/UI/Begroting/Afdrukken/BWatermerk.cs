/*
 * Draws watermarks onto the Graphics given to the constructor. One kind is an image file,
 * Watermerk.png or Watermerk.jpg, from the folder returned by _lanraVan.GetLocation(); the other
 * is a text drawn as a red outline rotated across the area. The image overloads that take a
 * Rectangle or RectangleF prefer the PNG, draw it centred at natural size when it fits, and
 * otherwise shrink it while keeping its aspect ratio. The parameterless SchilderWatermerk draws
 * the image at fixed positions instead. The text overloads build a glyph path, rotate it about the
 * area's centre by an angle based on the area's width-to-height ratio, and stroke it.
 */
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using IoC = TalviNix.DependencyConfiguration.IoC;

namespace TalviNix.UI.Begroting.Afdrukken
{
    public class BWatermerk
    {
        /// <summary>
        /// This is evaluated on every access, so each call reads the current location, and file
        /// names are added after a backslash.
        /// </summary>
        private string AfbeeldingenLocatie => _lanraVan.GetLocation();
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();


        private readonly Graphics m_Graphics;
        /// <summary>
        /// This fixed top-left point is used only by the parameterless SchilderWatermerk.
        /// </summary>
        private readonly int m_X = 100;
        private readonly int m_Y = 100;

        public BWatermerk(Graphics graphics)
        {
            m_Graphics = graphics;
        }

        public void SchilderWatermerk()
        {
            Image? img = null;
            // When both files exist, the JPG is loaded, then disposed and replaced by the PNG, so
            // the PNG wins.
            if (File.Exists(AfbeeldingenLocatie + "\\Watermerk.jpg")) { img = Image.FromFile(AfbeeldingenLocatie + "\\Watermerk.jpg"); }
            if (File.Exists(AfbeeldingenLocatie + "\\Watermerk.png")) { img?.Dispose(); img = Image.FromFile(AfbeeldingenLocatie + "\\Watermerk.png"); }

            if (img != null)
            {
                var origineel_size = new Point(m_X, m_Y);

                // The image is drawn twice: once at natural size with its top-left at (100,100),
                // and once stretched into a 400×400 square at (10,10).
                m_Graphics.DrawImage(img, origineel_size);

                var vierkant = new Rectangle(10, 10, 400, 400);

                m_Graphics.DrawImage(img, vierkant);
                img.Dispose();
            }
        }

        public void SchrijfWatermerk(Rectangle rec, string printWatermerkTekst)
        {
            string text = printWatermerkTekst;
            var sf = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
            // The Center alignments in sf centre the text on this point. The same point is the
            // rotation centre, so the text stays centred after rotating.
            var startpoint_text = new Point(rec.Left + rec.Width / 2, rec.Top + rec.Height / 2);
            var rotation_point = new Point(rec.Left + rec.Width / 2, rec.Top + rec.Height / 2);
            var gp = new GraphicsPath();
            var fFamily = new FontFamily("Arial");

            // Font style 0 is Regular, and 72f is the em size in the path's units.
            gp.AddString(text, fFamily, 0, 72f, startpoint_text, sf);

            // The matrix starts as a one-unit shift in x and y, and RotateAt combines the rotation
            // about the centre with it.
            var m = new Matrix(1f, 0f, 0f, 1f, 1F, 1F);

            // 45 --> 270 +45 because of zero degrees is at the right side

            float alpha = (float)rec.Width / rec.Height * 45; // hoek -> maar ook afhankelijk van de page-breedte/hooge verhouding
            // For an 800×1100 area, alpha is about 32.7 and d about 302.7. A square area gives
            // 315, the same as turning 45 degrees the other way.
            float d = 270f + alpha;

            m.RotateAt(d, rotation_point);
            gp.Transform(m);

            // Only the outline of the glyphs is stroked, with a red pen; the letters are not
            // filled.
            m_Graphics.DrawPath(Pens.Red, gp);
        }

        public void SchrijfWatermerk(RectangleF marge, string printWatermerkTekst)
        {
            var fFamily = new FontFamily("Arial");
            var sf = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };

            // The edges are truncated to int for the centre point, so fractional margins move it
            // by less than one unit. The angle below still uses the float sizes.
            int xx = (int)marge.Left;
            int yy = (int)marge.Top;
            int hh = (int)marge.Height;
            int ww = (int)marge.Width;
            var startpoint_text = new Point(xx + ww / 2, yy + hh / 2);
            var rotation_point = startpoint_text;

            var gp = new GraphicsPath();
            gp.AddString(printWatermerkTekst, fFamily, 0, 72f, startpoint_text, sf);

            var m = new Matrix(1f, 0f, 0f, 1f, 1F, 1F);

            // 45 --> 270 +45 because of zero degrees is at the right side
            float alpha = 45 * marge.Width / marge.Height; // hoek -> maar ook afhankelijk van de page-breedte/hooge verhouding
            float d = 270f + alpha;
            m.RotateAt(d, rotation_point);
            gp.Transform(m);

            m_Graphics.DrawPath(Pens.Red, gp);
        }

        public void SchilderWatermerk(Rectangle marge)
        {
            // eerst controleren of er wel watermerk aanwezig is 
            string filenaam = AfbeeldingenLocatie + "\\Watermerk.png";
            // The PNG is checked first and the JPG only as a fallback; if neither exists, nothing
            // is drawn.
            if (!File.Exists(filenaam))
            {
                filenaam = AfbeeldingenLocatie + "\\Watermerk.jpg";
                if (!File.Exists(filenaam))
                { return; }
            }

            using var watermerk = Image.FromFile(filenaam);
            if (watermerk == null) { return; }

            Rectangle r;
            // When the image fits in both directions, it keeps its natural size and is centred. A
            // 1000×800 margin at (50,50) with a 400×200 image gives a top-left of (350,350).
            if ((marge.Width >= watermerk.Width) && (marge.Height >= watermerk.Height))
            {
                r = new Rectangle(marge.X + (marge.Width / 2 - watermerk.Width / 2),
                                                           marge.Y + (marge.Height / 2 - watermerk.Height / 2),
                                                           watermerk.Width,
                                                           watermerk.Height);
                m_Graphics.DrawImage(watermerk, r);
                return;
            }

            // als de pagina afmetingen kleiner zijn dan de watermerk afbeelding afmetingen, dan de watermerk-afbeelding resizen naar de pagina grootte
            float width = marge.Width;
            float height = marge.Height;
            float imgWidth = watermerk.Width;
            float imgHeight = watermerk.Height;

            // Takes the smaller of the two scale factors so the whole image fits. A margin of
            // 800×600 with an image of 1600×900 gives min(0.5, 0.667) = 0.5, so it is drawn
            // 800×450 at left + 0 and top + 75. The factor is below 1 here, so the image is only
            // ever shrunk.
            float factor = System.Math.Min(width / imgWidth, height / imgHeight);

            int startPointX = marge.Left + (int)((width - factor * imgWidth) / 2);
            int startPointY = marge.Top + (int)((height - factor * imgHeight) / 2);
            int imgWidthResized = (int)(factor * imgWidth);
            int imgHeightresized = (int)(factor * imgHeight);

            m_Graphics.DrawImage(watermerk, startPointX, startPointY, imgWidthResized, imgHeightresized);
        }

        public void SchilderWatermerk(RectangleF marge)
        {
            string filenaam = AfbeeldingenLocatie + "\\Watermerk.png";
            if (!File.Exists(filenaam))
            {
                filenaam = AfbeeldingenLocatie + "\\Watermerk.jpg";
                if (!File.Exists(filenaam))
                { return; }
            }

            using var watermerk = Image.FromFile(filenaam);
            if (watermerk == null) { return; }

            float imgWidth = watermerk.Width;
            float imgHeight = watermerk.Height;
            Rectangle r;
            // Same test as the Rectangle overload, but the position is worked out in floats and
            // truncated once, at the end.
            if ((marge.Width >= watermerk.Width) && (marge.Height >= watermerk.Height))
            {
                r = new Rectangle((int)(marge.X + (marge.Width / 2 - imgWidth / 2)),
                                                           (int)(marge.Y + (marge.Height / 2 - imgHeight / 2)),
                                                           watermerk.Width,
                                                           watermerk.Height);
                m_Graphics.DrawImage(watermerk, r);
                return;
            }

            // als de pagina afmetingen kleiner zijn dan de watermerk afbeelding afmetingen, dan de watermerk-afbeelding resizen naar de pagina grootte
            float width = marge.Width;
            float height = marge.Height;

            float factor = System.Math.Min(width / imgWidth, height / imgHeight);

            int startPointX = (int)(marge.Left + (width - factor * imgWidth) / 2);
            int startPointY = (int)(marge.Top + (height - factor * imgHeight) / 2);
            int imgWidthResized = (int)(factor * imgWidth);
            int imgHeightresized = (int)(factor * imgHeight);

            m_Graphics.DrawImage(watermerk, startPointX, startPointY, imgWidthResized, imgHeightresized);
        }
    }
}
