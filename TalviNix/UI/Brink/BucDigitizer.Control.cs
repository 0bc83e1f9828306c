using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Het tekenvlak van de digitizer: toont de grafische objecten van de metingen (lijnstukken,
    /// veelhoeken, rechthoeken, cirkels en aantallen) in pixels van het vlak, met het actieve object
    /// gemarkeerd. Muisklikken op het vlak worden door het digitizerformulier verwerkt.
    /// </summary>
    [ToolboxItem(false)]
    public class BucDigitizer : BucTitel
    {
        /// <summary>De werkbalken van het hoofdvenster (voor de contextmenu's van het vlak).</summary>
        public static UltraToolbarsManager s_ToolbarsManager;

        private const int c_AantalKruis = 4;
        private readonly Panel m_Panel = new DigitizerPanel();
        private readonly List<BGrafischObject> m_Objecten = new List<BGrafischObject>();
        private BGrafischObject m_Actief;
        private BDigitStatusbarDlgte m_StatusbarDlgte;
        private bool m_MuisMode;

        public BucDigitizer()
        {
            m_Panel.Dock = DockStyle.Fill;
            m_Panel.BackColor = Color.White;
            m_Panel.Paint += (s, e) => Verversen(e.Graphics);
            Controls.Add(m_Panel);
        }

        /// <summary>Het vlak waarop getekend en geklikt wordt.</summary>
        [Browsable(false)]
        public Panel _Panel => m_Panel;

        /// <summary>Het grid van de meetstaat waarvoor gemeten wordt.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BucGrid _Grid { get; set; }

        public void SetDigitStatusbarDlgte(BDigitStatusbarDlgte dlgte)
        {
            m_StatusbarDlgte = dlgte;
        }

        /// <summary>Met de muis meten (kruiscursor) of niet.</summary>
        public void SetMuisMode(bool aan)
        {
            m_MuisMode = aan;
            m_Panel.Cursor = aan ? Cursors.Cross : Cursors.Default;
        }

        /// <summary>Of het contextmenu van het vlak openstaat.</summary>
        public bool IsPopupMenuOpen() => m_Panel.ContextMenuStrip?.Visible ?? false;

        /// <summary>Een schermpunt (zoals de muispositie) als punt van het vlak.</summary>
        public Point MuisPointNaarPanelPoint(Point schermPunt) => m_Panel.PointToClient(schermPunt);

        /// <summary>Het vlak vult weer het venster en staat linksboven.</summary>
        public void PanelDefaultSize()
        {
            m_Panel.Dock = DockStyle.Fill;
            m_Panel.Location = Point.Empty;
            m_Panel.Invalidate();
        }

        public void ToevoegenGrafischObject(BGrafischObject grafischObject) => ToevoegenGrafischObject(grafischObject, false);

        /// <summary>Voegt het object toe en maakt het actief; met <paramref name="tekenen"/> meteen getekend.</summary>
        public void ToevoegenGrafischObject(BGrafischObject grafischObject, bool tekenen)
        {
            if (grafischObject == null)
            {
                return;
            }

            if (!m_Objecten.Contains(grafischObject))
            {
                m_Objecten.Add(grafischObject);
            }

            m_Actief = grafischObject;
            if (tekenen)
            {
                TekenGo(grafischObject);
            }
        }

        public void VerwijderenGrafischObject(BGrafischObject grafischObject)
        {
            m_Objecten.Remove(grafischObject);
            if (m_Actief == grafischObject)
            {
                m_Actief = null;
            }

            m_Panel.Invalidate();
        }

        /// <summary>Tekent het (gewijzigde) object opnieuw.</summary>
        public void TekenGo(BGrafischObject grafischObject)
        {
            m_Actief = grafischObject ?? m_Actief;
            m_Panel.Invalidate();
        }

        /// <summary>Toont alle objecten opnieuw.</summary>
        public void ToonGrafischObject() => m_Panel.Invalidate();

        /// <summary>Een object van een meting toegevoegd, gewijzigd of verwijderd.</summary>
        public void DigitObjectDlgte(BGrafischObject grafischObject, EDigitObjectActie actie)
        {
            switch (actie)
            {
                case EDigitObjectActie.Toevoegen:
                    ToevoegenGrafischObject(grafischObject, true);
                    break;
                case EDigitObjectActie.Verwijderen:
                    VerwijderenGrafischObject(grafischObject);
                    break;
                default:
                    TekenGo(grafischObject);
                    break;
            }
        }

        /// <summary>Toont de objecten van een meting (in plaats van de getoonde).</summary>
        public void ToonMeting(BMeting meting)
        {
            m_Objecten.Clear();
            m_Actief = null;
            if (meting != null)
            {
                m_Objecten.AddRange(meting._MetingObjecten);
                m_StatusbarDlgte?.Invoke(meting._MetingObjecten.Count + " objecten", 0);
            }

            m_Panel.Invalidate();
        }

        public void Leegmaken()
        {
            m_Objecten.Clear();
            m_Actief = null;
            m_Panel.Invalidate();
        }

        public void Hertekenen() => m_Panel.Invalidate();

        /// <summary>Tekent alle objecten op het tekenvlak (scherm of printer); het actieve in rood.</summary>
        public void Verversen(Graphics graphics)
        {
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var pen = new Pen(Color.Blue, 1.5f))
            using (var actiefPen = new Pen(Color.Red, 2f))
            {
                foreach (BGrafischObject go in m_Objecten)
                {
                    Teken(graphics, go, go == m_Actief ? actiefPen : pen);
                }
            }
        }

        private static void Teken(Graphics graphics, BGrafischObject go, Pen pen)
        {
            PointF[] punten = go._Coordinaten.Select(c => new PointF((float)c._X, (float)c._Y)).ToArray();
            if (punten.Length == 0)
            {
                return;
            }

            switch (go)
            {
                case BGOCirkel _ when punten.Length >= 2:
                    float straal = (float)Math.Sqrt(Math.Pow(punten[1].X - punten[0].X, 2) + Math.Pow(punten[1].Y - punten[0].Y, 2));
                    graphics.DrawEllipse(pen, punten[0].X - straal, punten[0].Y - straal, 2 * straal, 2 * straal);
                    break;
                case BGORechthoek _ when punten.Length >= 2:
                    PointF a = punten[0], b = punten[punten.Length - 1];
                    graphics.DrawRectangle(pen, Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y));
                    break;
                case BGOAantal _:
                    foreach (PointF p in punten)
                    {
                        graphics.DrawLine(pen, p.X - c_AantalKruis, p.Y - c_AantalKruis, p.X + c_AantalKruis, p.Y + c_AantalKruis);
                        graphics.DrawLine(pen, p.X - c_AantalKruis, p.Y + c_AantalKruis, p.X + c_AantalKruis, p.Y - c_AantalKruis);
                    }
                    break;
                default:
                    if (punten.Length == 1)
                    {
                        graphics.DrawEllipse(pen, punten[0].X - 1, punten[0].Y - 1, 2, 2);
                    }
                    else if (go._Gesloten && punten.Length >= 3)
                    {
                        graphics.DrawPolygon(pen, punten);
                    }
                    else
                    {
                        graphics.DrawLines(pen, punten);
                    }
                    break;
            }
        }

        /// <summary>Bewaart het tekenvlak met de objecten als afbeelding (PNG).</summary>
        public void Opslaan()
        {
            using (var dlg = new SaveFileDialog { DefaultExt = "png", Filter = "PNG (*.png)|*.png", AddExtension = true })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                using (var bitmap = new Bitmap(Math.Max(1, m_Panel.Width), Math.Max(1, m_Panel.Height)))
                {
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.Clear(m_Panel.BackColor);
                        Verversen(graphics);
                    }

                    bitmap.Save(dlg.FileName, ImageFormat.Png);
                }
            }
        }

        /// <summary>Een paneel dat zonder flikkeren hertekent.</summary>
        private sealed class DigitizerPanel : Panel
        {
            public DigitizerPanel()
            {
                DoubleBuffered = true;
                ResizeRedraw = true;
            }
        }
    }
}
