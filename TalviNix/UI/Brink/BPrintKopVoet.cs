/*
 * Draws report page headers, footers and a cover page from a header/footer definition loaded
 * through BKopVoetUi. When no definition is available, it draws a simple built-in header with the
 * customer name, a page text and an optional extra line. Each definition section is a five-column
 * table that LaadPrintSectie loads once: it resolves fixed placeholders into the table, measures
 * column positions and row heights, and caches the result in m_Secties until ResetSecties. The
 * Meet methods return a section's total height so the caller can reserve space. The Print methods
 * then draw rows downward from the top margin for headers and upward from the bottom margin for
 * footers, using the current section, graphics, page number and vertical position kept in fields
 * that all private helpers share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI;
using TalviNix.Data.Interfaces;
using Microsoft.Extensions.Logging;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink {
    /// <summary>
    /// Marge must be set before measuring or printing, because every column position, row position
    /// and page-wide line is derived from it.
    /// </summary>
    public sealed class BPrintKopVoet : IDisposable {
        /// <summary>
        /// A bracketed cell token equal to one of these strings draws a single or double horizontal
        /// line across the margin instead of text.
        /// </summary>
        private const string c_Streep = "-";
        private const string c_DubbeleStreep = "=";
        /// <summary>
        /// Fixed row heights for those lines; RijHoogte forces them instead of taking a maximum, so
        /// a stripe row is exactly 3 or 5 high.
        /// </summary>
        private const float c_StreepHoogte = 3.0f;
        private const float c_DubbeleStreepHoogte = 5.0f;
        /// <summary>
        /// Height given to every row that has no fixed height in its row format, before measured
        /// content can raise it.
        /// </summary>
        private const Int32 c_DefaultRijHoogte = 10;
        private readonly Font m_StandaardFont;
        private readonly StringFormat m_StringFormat;
        /// <summary>
        /// Captured once at construction, so every page of one print run shows the same time for
        /// the tijd token.
        /// </summary>
        private readonly string m_Tijd;
        /// <summary>
        /// Null when no header/footer definition was found; most public methods then do nothing,
        /// and the header falls back to the standard one.
        /// </summary>
        private readonly BKopVoetUi m_KopVoetUi;
        /// <summary>
        /// Current vertical drawing position, moved by PrintRegel: downward when m_Zakken is true,
        /// upward when it is false.
        /// </summary>
        private float m_Y;
        /// <summary>
        /// Page number substituted for the pagina token; BepaalPosities replaces it temporarily
        /// while measuring.
        /// </summary>
        private Int32 m_Pag;
        private bool m_Zakken;
        /// <summary>
        /// State of the section last returned by LaadPrintSectie; the position and height arrays
        /// are the same instances stored in its cache entry.
        /// </summary>
        private BKopVoetTabel m_Tabel;
        private string m_StandaardKopRegel;
        private BTabelOpmaak m_Opmaak;
        /// <summary>
        /// Six boundaries for five columns: column k spans from m_KolomPosities[k] to
        /// m_KolomPosities[k+1].
        /// </summary>
        private float[] m_KolomPosities;
        private float[] m_RijHoogtes;
        private Graphics m_Graphics;
        /// <summary>
        /// Cache of loaded sections, including entries for empty sections so they are not looked up
        /// again.
        /// </summary>
        private IList<BPrintSectie> m_Secties;
        private IList<BBmpAfbeelding> m_Afbeeldingen;
        private RectangleF m_Marge = new(0, 0, 0, 0);
        /// <summary>
        /// Called for fixed-value tokens other than datum and tijd; its result replaces the token
        /// in the cell.
        /// </summary>
        private SubstitueerGegevenDlgte m_SubstitueerGegeven;
        /// <summary>
        /// Invoked with each freshly loaded section table before placeholders are resolved, so a
        /// caller can fill or change rows.
        /// </summary>
        private BijGeefSectieDataDlgte m_BijGeefSectieData;

        public RectangleF Marge {
            get { return m_Marge; }
            
            set { m_Marge = value; }
        }

        public SubstitueerGegevenDlgte SubstitueerGegeven {
            set { m_SubstitueerGegeven = value; }
        }

        public BijGeefSectieDataDlgte BijGeefSectieData {
            set { m_BijGeefSectieData = value; }
        }

        public string StandaardKopRegel {
            set { m_StandaardKopRegel = value; }
        }
        /// <summary>
        /// Resolved when the instance is created. They supply the customer name, the
        /// image-extension check and the temp folder for extracted images.
        /// </summary>
        private readonly IBrinkSwbBeheer _swbBeheer = IoC.Resolve<IBrinkSwbBeheer>();

        private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();

        /// <summary>
        /// With a non-empty name, the definition is opened through the configured IKopVoetBestand.
        /// For a file-based store the file must exist, otherwise the object stays in
        /// standard-header mode.
        /// </summary>
        public BPrintKopVoet(string kopVoetBestandNaam) {
            m_StringFormat = new StringFormat(StringFormat.GenericTypographic) {
                LineAlignment = StringAlignment.Near,
                Trimming = StringTrimming.Word,
                FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip
            };

            if (!String.IsNullOrEmpty(kopVoetBestandNaam)) {
                IKopVoetBestand statischBestand = IoC.Resolve<IKopVoetBestand>(ConfiguratieHelper.DefaultDatabaseType);
                string bestandsNaam = statischBestand.MaakBestandsNaam(kopVoetBestandNaam);
                string kenmerk;
                if (statischBestand.IsFileBased) {
                    if (!File.Exists(bestandsNaam)) {
                        bestandsNaam = null;
                    }
                    // File-based definitions are opened with a fixed key; other stores use the
                    // given name as the key.
                    kenmerk = "kopvoet";
                }
                else {
                    kenmerk = kopVoetBestandNaam;
                }
                if (!String.IsNullOrEmpty(bestandsNaam)) {
                    m_KopVoetUi = new BKopVoetUi(bestandsNaam, true, kenmerk);
                }
            }

            // Only standard-header mode needs the default font, and only definition mode uses the
            // captured time.
            if (m_KopVoetUi == null) {
                m_StandaardFont = new Font(FontFamily.GenericSansSerif, 11);
            }
            else {
                m_Tijd = DateTime.Now.ToShortTimeString();
            }
        }

        /// <summary>
        /// A copy gets its own copy of the default font and shares the substitution callback with the original.
        /// Margin, sections and images start empty and must be set again.
        /// </summary>
        public BPrintKopVoet(BPrintKopVoet orig) {
            m_StringFormat = new StringFormat(StringFormat.GenericTypographic);
            m_StringFormat.LineAlignment = StringAlignment.Near;
            m_StringFormat.Trimming = StringTrimming.Word;
            m_StringFormat.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            // The definition is duplicated rather than shared, since Dispose disposes m_KopVoetUi
            // on each instance.
            m_KopVoetUi = orig.m_KopVoetUi == null ? null : new BKopVoetUi(orig.m_KopVoetUi);
            m_StandaardFont = orig.m_StandaardFont == null ? null : (Font)orig.m_StandaardFont.Clone();
            m_Tijd = orig.m_Tijd;
            m_SubstitueerGegeven = orig.m_SubstitueerGegeven;
        }

        /// <summary>
        /// Moves the image cache from orig only when this instance has none yet. orig loses its
        /// reference, so its Opruimen no longer disposes or deletes those images.
        /// </summary>
        public void AfbeeldingenOvernemen(BPrintKopVoet orig) {
            if (m_Afbeeldingen == null && orig.m_Afbeeldingen != null) {
                m_Afbeeldingen = orig.m_Afbeeldingen;
                orig.m_Afbeeldingen = null;
            }
        }

        /// <summary>
        /// Loads and caches the section, measuring with the given graphics. Returns true only when
        /// a definition exists, the section is not empty and its table has at least one row.
        /// </summary>
        public bool HeeftSectie(Sectie sectie, Graphics graphics) {
            if (m_KopVoetUi != null) {
                m_Graphics = graphics;
                if (LaadPrintSectie(sectie)) {
                    return m_Tabel.AantalRijen() > 0;
                }
            }
            return false;
        }

        /// <summary>
        /// Sum of the row heights of the every-page footer plus, on page 1, the first-page footer;
        /// zero without a definition.
        /// </summary>
        public float MeetVoettekstHoogte(Int32 paginaNummer, Graphics graphics) {
            float hoogte = 0f;
            if (m_KopVoetUi != null) {
                m_Graphics = graphics;
                m_Y = m_Marge.Bottom;
                m_Zakken = false;
                hoogte += BepaalSectieHoogte(Sectie.VoetPaginax);
                if (paginaNummer == 1) {
                    hoogte += BepaalSectieHoogte(Sectie.VoetPagina1);
                }
            }
            return hoogte;
        }

        public float MeetKoptekstHoogte(Int32 paginaNummer, Graphics graphics) {
            if (m_KopVoetUi == null) {
                // Standard header height: one font line, or two when a header line is set, plus 1
                // + 5 units for the box padding, the gap and the rule drawn by
                // PrintStandaardKoptekst.
                return (m_StandaardKopRegel == null ? 1 : 2) * m_StandaardFont.GetHeight(graphics) + 1 + 5;
            }
            else {
                float hoogte = 0f;
                m_Graphics = graphics;
                m_Y = m_Marge.Top;
                m_Zakken = true;
                hoogte += BepaalSectieHoogte(Sectie.KopPaginax);
                if (paginaNummer == 1) {
                    hoogte += BepaalSectieHoogte(Sectie.KopPagina1);
                }
                return hoogte;
            }
        }

        public void Opruimen() {
            if (m_Afbeeldingen != null) {
                foreach (var afb in m_Afbeeldingen) {
                    afb.Opruimen(true);
                }
            }
        }

        /// <summary>
        /// Sets the graphics for all later drawing. In definition mode the every-page header is
        /// drawn first from the top margin, then on page 1 the first-page header continues below
        /// it.
        /// </summary>
        public void PrintKoptekst(Int32 paginaNummer, Graphics graphics) {
            m_Graphics = graphics;
            if (m_KopVoetUi == null) {
                PrintStandaardKoptekst(paginaNummer);
            }
            else {
                m_Pag = paginaNummer;
                m_Y = m_Marge.Top;
                m_Zakken = true;
                PrintSectie(Sectie.KopPaginax);
                if (paginaNummer == 1) {
                    PrintSectie(Sectie.KopPagina1);
                }
            }
        }

        /// <summary>
        /// Requires m_Graphics to be set and standard-header mode, since m_StandaardFont is only
        /// created in that mode.
        /// </summary>
        public void PrintStandaardKoptekst(Int32 paginaNummer) {
            string tekst = _swbBeheer.KlantNaam; 
            float y = m_Marge.Top;
            float x = m_Marge.Left;
            RectangleF tekstVak = new RectangleF(x, y, m_Marge.Width, m_StandaardFont.GetHeight(m_Graphics) + 1);

            m_StringFormat.Alignment = StringAlignment.Near;
            m_Graphics.DrawString(tekst, m_StandaardFont, Brushes.Black, tekstVak, m_StringFormat);

            // The page text is drawn right-aligned in the same box as the left-aligned customer
            // name, so both share the first line.
            tekst = string.Format(ProjectResources.BRB0730, paginaNummer);
            m_StringFormat.Alignment = StringAlignment.Far;
            m_Graphics.DrawString(tekst, m_StandaardFont, Brushes.Black, tekstVak, m_StringFormat);

            if (!string.IsNullOrWhiteSpace(m_StandaardKopRegel)) {
                tekst = m_StandaardKopRegel.TrimEnd();
                if (tekst.Length > 0) {
                    y += tekstVak.Height;
                    tekstVak.Y = y;
                    m_StringFormat.Alignment = StringAlignment.Near;
                    m_Graphics.DrawString(tekst, m_StandaardFont, Brushes.Black, tekstVak, m_StringFormat);
                }
            }
            // The rule sits 2 units below the last text box: under the first line, or under the
            // extra header line when one was drawn.
            y += tekstVak.Height + 2;
            m_Graphics.DrawLine(Pens.Black, m_Marge.Left, y, m_Marge.Right, y);
        }

        /// <summary>
        /// Footer rows are stacked upward from the bottom margin: the every-page footer is lowest,
        /// then on page 1 the first-page footer goes above it.
        /// </summary>
        public void PrintVoettekst(Int32 paginaNummer, Graphics graphics) {
            if (m_KopVoetUi != null) {
                m_Graphics = graphics;
                m_Pag = paginaNummer;
                m_Y = m_Marge.Bottom;
                m_Zakken = false;
                PrintSectie(Sectie.VoetPaginax);
                if (paginaNummer == 1) {
                    PrintSectie(Sectie.VoetPagina1);
                }
            }
        }

        /// <summary>
        /// The cover page section is drawn downward from the top margin, like a header.
        /// </summary>
        public void PrintVoorblad(Graphics graphics) {
            if (m_KopVoetUi != null) {
                m_Graphics = graphics;
                m_Y = m_Marge.Top;
                m_Zakken = true;
                PrintSectie(Sectie.Voorblad);
            }
        }

        /// <summary>
        /// Converts pixel size to hundredths of an inch using the image's own resolution; for
        /// example, 300 pixels at 150 dpi gives 200.
        /// </summary>
        private void BepaalAfbeeldingMaten(Image afbeelding, out float breedte, out float hoogte) {
            breedte = 100f * afbeelding.Width / afbeelding.HorizontalResolution;
            hoogte = 100f * afbeelding.Height / afbeelding.VerticalResolution;
        }

        /// <summary>
        /// PageCenter centers across the whole margin width instead of the cell, and PrintCel
        /// learns this through paginaGecentreerd. Unset or unrecognised values align left.
        /// </summary>
        private StringAlignment BepaalHAlignment(Int32 kIndex, Int32 rIndex, out bool paginaGecentreerd) {
            paginaGecentreerd = false;
            BToegepasteGridEigenschap eigensch = BepaalEigenschap(kIndex, rIndex, EgsID.CelTekst_TekstUitlijningH);
            if (eigensch != null) {
                switch ((ETypeHAlign) ((BTGE_Integer) eigensch)._Waarde) {
                case ETypeHAlign.Center:
                    return StringAlignment.Center;
                case ETypeHAlign.Left:
                    return StringAlignment.Near;
                case ETypeHAlign.Right:
                    return StringAlignment.Far;
                case ETypeHAlign.PageCenter:
                    paginaGecentreerd = true;
                    return StringAlignment.Center;
                }
            }
            return StringAlignment.Near;
        }

        /// <summary>
        /// Unset or unrecognised values align to the top of the cell.
        /// </summary>
        private StringAlignment BepaalVAlignment(Int32 kIndex, Int32 rIndex) {
            BToegepasteGridEigenschap eigensch = BepaalEigenschap(kIndex, rIndex, EgsID.CelTekst_TekstUitlijningV);
            if (eigensch == null) {
                return StringAlignment.Near;
            }
            ETypeVAlign expr = (ETypeVAlign) ((BTGE_Integer) eigensch)._Waarde;
            return expr switch {
                ETypeVAlign.Center => StringAlignment.Center,
                ETypeVAlign.Top => StringAlignment.Near,
                ETypeVAlign.Bottom => StringAlignment.Far,
                _ => StringAlignment.Near
            };
        }

        /// <summary>
        /// Measures one cell for the column layout and raises its row height to fit. Images
        /// contribute their own size, and stripes force the row height and add no width. Text is
        /// measured wrapped to maxKolomBreedte, so long text adds height rather than width.
        /// </summary>
        private float BepaalCelBreedte(Int32 kIndex, Int32 rIndex, float maxKolomBreedte) {
            var veldWaarde = m_Tabel.VeldString(kIndex, rIndex);
            EExpressie expr = GeefExpressie(veldWaarde, out string variabele, out string resultaat);
            switch (expr) {
            case EExpressie.Afbeelding:
                Image afbeelding = LaadAfbeelding(variabele);
                if (afbeelding != null) {
                    BepaalAfbeeldingMaten(afbeelding, out float b, out float h);
                    RijHoogte(rIndex, h, true);
                    return b;
                }
                return 0;
            case EExpressie.Streep:
                RijHoogte(rIndex, c_StreepHoogte, false);
                return 0;
            case EExpressie.DubbeleStreep:
                RijHoogte(rIndex, c_DubbeleStreepHoogte, false);
                return 0;
            case EExpressie.VasteWaarde:
                veldWaarde = resultaat;
                // The resolved fixed value is written back into the table, so printing later draws
                // the stored text.
                m_Tabel.VeldString(kIndex, rIndex, veldWaarde);
                break;
            case EExpressie.Variabele:
            case EExpressie.Klantnaam:
                veldWaarde = resultaat;
                break;
            }

            if (veldWaarde == null || veldWaarde.Length == 0) {
                return 0;
            }

            Font font = BepaalFont(kIndex, rIndex);
            SizeF size = m_Graphics.MeasureString(veldWaarde, font, (Int32)maxKolomBreedte);
            RijHoogte(rIndex, size.Height, true);
            // Column 0 of a line-text row spans the whole line when printed, so its text raises
            // the row height but does not widen column 0.
            if (m_Tabel.IsRegeltekstRegel(rIndex)) {
                return 0;
            }
            return size.Width;
        }

        /// <summary>
        /// Looks a property up from the most to the least specific level: cell (row plus column),
        /// row, column, whole table. A negative kIndex skips both column levels, as the full-width
        /// stripe rows do.
        /// </summary>
        private BToegepasteGridEigenschap BepaalEigenschap(Int32 kIndex, Int32 rIndex, EgsID egsID) {
            BToegepasteGridEigenschap result;
            BOpmaakRij opmaakRj = m_Opmaak.GeefRij(rIndex, false);
            if (opmaakRj != null) {
                if (kIndex >= 0) {
                    var egsVzl = opmaakRj.GeefKolomEigenschappen(kIndex, false);
                    if (egsVzl != null) {
                        result = egsVzl.GeefGridEigenschap(egsID);
                        if (result != null) {
                            return result;
                        }
                    }
                }
                var egv = opmaakRj._Eigenschappen;
                if (egv != null) {
                    result = egv.GeefGridEigenschap(egsID);
                    if (result != null) {
                        return result;
                    }
                }
            }
            if (kIndex >= 0) {
                result = m_Opmaak.GeefKolom(kIndex)._Eigenschappen.GeefGridEigenschap(egsID);
                if (result != null) {
                    return result;
                }
            }
            result = m_Opmaak._Eigenschappen.GeefGridEigenschap(egsID);
            return result;
        }

        /// <summary>
        /// Same lookup order as BepaalEigenschap without the negative-column case; only the table
        /// level passes true to MaakFont.
        /// </summary>
        private Font BepaalFont(Int32 kIndex, Int32 rIndex) {
            BOpmaakRij opmaakRj = m_Opmaak.GeefRij(rIndex, false);
            Font result;
            if (opmaakRj != null) {
                var egsVzl = opmaakRj.GeefKolomEigenschappen(kIndex, false);
                if (egsVzl != null) {
                    result = egsVzl.MaakFont(false);
                    if (result != null) {
                        return result;
                    }
                }
                var egv = opmaakRj._Eigenschappen;
                if (egv != null) {
                    result = egv.MaakFont(false);
                    if (result != null) {
                        return result;
                    }
                }
            }
            result = m_Opmaak.GeefKolom(kIndex)._Eigenschappen.MaakFont(false);
            if (result != null) {
                return result;
            }
            return m_Opmaak._Eigenschappen.MaakFont(true);
        }

        /// <summary>
        /// Defaults are black text on white; callers fill the background only when the color is not
        /// white.
        /// </summary>
        private Color BepaalKleur(Int32 kIndex, Int32 rIndex, bool voorgrond) {
            EgsID egsID = voorgrond ? EgsID.KleurRegelForegroundKolom : EgsID.KleurRegelBackgroundKolom;
            BToegepasteGridEigenschap eigensch = BepaalEigenschap(kIndex, rIndex, egsID);
            if (eigensch != null) {
                return ((BTGE_Kleur) eigensch)._Waarde;
            }
            return (voorgrond ? Color.Black : Color.White);
        }

        /// <summary>
        /// Widest cell of column kIndex over all rows, raising row heights as a side effect. A
        /// non-positive available width skips measuring, so those cells leave their rows at the
        /// heights already read.
        /// </summary>
        private float BepaalKolomBreedte(Int32 atlRijen, Int32 kIndex, float maxKolomBreedte) {
            if (maxKolomBreedte <= 0f) {
                return 0;
            }
            float b = 0;
            for (Int32 i = 0; i < atlRijen; i++) {
                float b2 = BepaalCelBreedte(kIndex, i, maxKolomBreedte);
                if (b < b2) {
                    b = b2;
                }
            }
            return b;
        }

        /// <summary>
        /// Lays out the five columns. Columns 0 and 1 are packed left to right from the left
        /// margin, columns 4 and 3 right to left from the right margin, and column 2 takes what is
        /// left between them. Example: margins 0 to 800 with widest cells 100, 150, 120 and 80 in
        /// columns 0, 1, 3 and 4 give boundaries 0, 100, 250, 600, 720 and 800, leaving 350 for
        /// column 2.
        /// </summary>
        private void BepaalPosities(Int32 atlRijen) {
            m_KolomPosities = new float[6];
            m_RijHoogtes = new float[atlRijen];
            LeesRijHoogtes();

            Int32 save = m_Pag;
            // While measuring, the pagina token resolves to 9999, so column widths allow for a
            // four-digit page number.
            m_Pag = 9999;

            m_KolomPosities[0] = m_Marge.Left;
            float maxKolomBreedte = m_Marge.Right - m_KolomPosities[0];
            m_KolomPosities[1] = m_KolomPosities[0] + BepaalKolomBreedte(atlRijen, 0, maxKolomBreedte);
            maxKolomBreedte = m_Marge.Right - m_KolomPosities[1];
            m_KolomPosities[2] = m_KolomPosities[1] + BepaalKolomBreedte(atlRijen, 1, maxKolomBreedte);
            // Clamped so that, when the left columns fill the line, columns 2 to 4 get zero width
            // instead of a negative range.
            if (m_KolomPosities[2] > m_Marge.Right) {
                m_KolomPosities[2] = m_Marge.Right;
            }
            m_KolomPosities[5] = m_Marge.Right;
            maxKolomBreedte = m_KolomPosities[5] - m_KolomPosities[2];
            m_KolomPosities[4] = m_KolomPosities[5] - BepaalKolomBreedte(atlRijen, 4, maxKolomBreedte);
            maxKolomBreedte = m_KolomPosities[4] - m_KolomPosities[2];
            m_KolomPosities[3] = m_KolomPosities[4] - BepaalKolomBreedte(atlRijen, 3, maxKolomBreedte);
            maxKolomBreedte = m_KolomPosities[3] - m_KolomPosities[2];
            // Column 2's width is fixed by its neighbours, but it is still measured so its content
            // raises row heights.
            BepaalKolomBreedte(atlRijen, 2, maxKolomBreedte);

            m_Pag = save;
        }

        /// <summary>
        /// Total of all row heights after layout; zero when the section is empty or has no data.
        /// </summary>
        private float BepaalSectieHoogte(Sectie sectie) {
            float h = 0f;
            if (LaadPrintSectie(sectie)) {
                for (Int32 r = m_RijHoogtes.Length - 1; r >= 0; r--) {
                    h += m_RijHoogtes[r];
                }
            }
            return h;
        }

        /// <summary>
        /// Returns the text to draw and the cell kind. Stripes and images return their bracketed
        /// name, and variables are resolved again here so pagina shows the current m_Pag.
        /// </summary>
        private string CelWaarde(Int32 kIndex, Int32 rIndex, out EExpressie expr) {
            var veldWaarde = m_Tabel.VeldString(kIndex, rIndex);
            expr = GeefExpressie(veldWaarde, out string variabele, out string resultaat);
            switch (expr) {
            case EExpressie.Leeg:
            case EExpressie.Constante:
                return veldWaarde.TrimEnd();
            case EExpressie.Streep:
            case EExpressie.DubbeleStreep:
            case EExpressie.Afbeelding:
                return variabele;
            case EExpressie.VasteWaarde:
            case EExpressie.Variabele:
            case EExpressie.Klantnaam:
                return SubstitueerWaarde(expr, veldWaarde, variabele);
            default:
                return String.Empty;
            }
        }

        /// <summary>
        /// Classifies a cell in this order: blank, plain constant with no bracketed name, image by
        /// file extension, stripe tokens, then klantnaam, the page tokens, and anything else as a
        /// fixed value. For the last three it also returns the cell text with the token replaced.
        /// </summary>
        private EExpressie GeefExpressie(string veldWaarde, out string variabele, out string resultaat) {
            variabele = String.Empty;
            resultaat = String.Empty;
            if (veldWaarde.TrimEnd().Length == 0) {
                return EExpressie.Leeg;
            }
            variabele = BKopVoetUi.GeefWaardeTussenHaken(veldWaarde);
            if (variabele.Length == 0) {
                return EExpressie.Constante;
            }
            if (_fileUtilities.HeeftAfbeeldingExtensie(variabele)) {
                return EExpressie.Afbeelding;
            }
            if (variabele == c_Streep) {
                return EExpressie.Streep;
            }
            if (variabele == c_DubbeleStreep) {
                return EExpressie.DubbeleStreep;
            }
            EExpressie expr = EExpressie.VasteWaarde;
            if (0 == String.Compare(variabele, "klantnaam", StringComparison.OrdinalIgnoreCase)) {
                expr = EExpressie.Klantnaam;
            } else if (0 == String.Compare(variabele, "paginas", StringComparison.OrdinalIgnoreCase)) {
                expr = EExpressie.Variabele;
            } else if (0 == String.Compare(variabele, "pagina", StringComparison.OrdinalIgnoreCase)) {
                expr = EExpressie.Variabele;
            }
            resultaat = SubstitueerWaarde(expr, veldWaarde, variabele);
            return expr;
        }

        /// <summary>
        /// Returns a cached image by case-insensitive name, or asks the definition to extract it
        /// into the temp location and loads it. A failed load is not cached, so it is tried again
        /// on the next request.
        /// </summary>
        private Image LaadAfbeelding(string naam) {
            if (m_KopVoetUi != null) {
                if (m_Afbeeldingen != null) {
                    foreach (var afb in m_Afbeeldingen) {
                        if (0 == String.Compare(afb._Naam, naam, true)) {
                            return afb._Afbeelding;
                        }
                    }
                }
                else {
                    m_Afbeeldingen = new List<BBmpAfbeelding>();
                }
                string bmpBestand = m_KopVoetUi.AfbeeldingOpzoeken(naam, _applicatie.TempLocation);
                if (!String.IsNullOrEmpty(bmpBestand)) {
                    BBmpAfbeelding afb = new BBmpAfbeelding(naam, bmpBestand);
                    if (afb.Laden()) {
                        m_Afbeeldingen.Add(afb);
                        return afb._Afbeelding;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the cached state for a section, or loads it once. Loading passes the table to
        /// m_BijGeefSectieData, resolves fixed placeholders, then computes positions and heights. A
        /// section without data, or without the printable-rows property, is cached as empty.
        /// </summary>
        private bool LaadPrintSectie(Sectie sectie) {
            if (m_Secties == null) {
                m_Secties = new List<BPrintSectie>(5);
            }
            else {
                foreach (BPrintSectie printSec in m_Secties) {
                    if (printSec._Sectie == sectie) {
                        if (printSec._Leeg) {
                            return false;
                        }
                        else {
                            m_Tabel = printSec.m_Tabel;
                            m_Opmaak = printSec.m_Opmaak;
                            m_KolomPosities = printSec.m_KolomPosities;
                            m_RijHoogtes = printSec.m_RijHoogtes;
                            return true;
                        }
                    }
                }
            }
            if (m_KopVoetUi.GeefSectieData(sectie, true, out m_Tabel, out m_Opmaak)) {
                m_BijGeefSectieData?.Invoke(sectie, m_Tabel);
                SubstitueerWaarden();
                var egsCelPrintbareTabellen = m_Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.Int_CelPrintbareTabellen);
                if (egsCelPrintbareTabellen != null) {
                    // The row count comes from the format; when a callback is set, the table's
                    // actual row count is used if it is larger.
                    Int32 r = ((BTGE_Integer)egsCelPrintbareTabellen)._Waarde;
                    if (m_BijGeefSectieData != null && m_Tabel != null) {
                        r = Math.Max(r, m_Tabel.AantalRijen());
                    }
                    BepaalPosities(r);
                    m_Secties.Add(new BPrintSectie(sectie, m_Tabel, m_Opmaak, m_KolomPosities, m_RijHoogtes));
                    return true;
                }
            }
            m_Secties.Add(new BPrintSectie(sectie));
            return false;
        }

        /// <summary>
        /// Every row starts at the default height unless its row format has a fixed height;
        /// measured content can still raise it afterwards.
        /// </summary>
        private void LeesRijHoogtes() {
            for (Int32 i = m_RijHoogtes.Length - 1; i >= 0; i--) {
                m_RijHoogtes[i] = c_DefaultRijHoogte;
                var opmaakRij = m_Opmaak.GeefRij(i, false);
                if (opmaakRij != null) {
                    var egsVasteRijHoogte = opmaakRij._Eigenschappen.GeefGridEigenschap(EgsID.Int_VasteRijHoogte);
                    if (egsVasteRijHoogte != null) {
                        m_RijHoogtes[i] = ((BTGE_Integer)egsVasteRijHoogte)._Waarde;
                    }
                }
            }
        }

        /// <summary>
        /// Column 0 of a line-text row spans up to the right margin. A cell whose boundaries leave
        /// zero or negative width is skipped.
        /// </summary>
        private void PrintCel(Int32 kIndex, Int32 rIndex, string waarde, EExpressie expr) {
            Int32 kIndex2 = kIndex + 1;
            if (kIndex == 0 && m_Tabel.IsRegeltekstRegel(rIndex)) {
                kIndex2 = m_KolomPosities.Length - 1;
            }
            float breedte = (m_KolomPosities[kIndex2] - m_KolomPosities[kIndex]);
            if (breedte <= 0) {
                return;
            }
            RectangleF celVlak = new RectangleF(m_KolomPosities[kIndex], m_Y, breedte, m_RijHoogtes[rIndex]);
            Color kleur = BepaalKleur(kIndex, rIndex, false);
            if (kleur != Color.White) {
                Brush brush = new SolidBrush(kleur);
                m_Graphics.FillRectangle(brush, celVlak);
            }
            StringAlignment hAlgn = BepaalHAlignment(kIndex, rIndex, out bool paginaGecentreerd);
            if (paginaGecentreerd) {
                // A page-centered cell uses the full margin width as its box.
                celVlak = new RectangleF(m_Marge.Left, m_Y, m_Marge.Width, m_RijHoogtes[rIndex]);
            }
            if (expr == EExpressie.Afbeelding) {
                Image afb = LaadAfbeelding(waarde);
                if (afb != null) {
                    BepaalAfbeeldingMaten(afb, out float b, out float h);
                    float x = celVlak.Left;
                    // An image is shifted by its alignment only when the cell is wider than the
                    // image, and it is always vertically centered in the row.
                    if (celVlak.Width > b) {
                        x += (hAlgn switch { StringAlignment.Center => (celVlak.Width - b) / 2, StringAlignment.Far => celVlak.Width - b, _ => 0 });
                    }
                    float y = celVlak.Top + (celVlak.Height - h) / 2;
                    RectangleF ri = new RectangleF(x, y, b, h);
                    m_Graphics.DrawImage(afb, ri);
                }
            }
            else if (expr != EExpressie.Leeg) {
                Font font = BepaalFont(kIndex, rIndex);
                kleur = BepaalKleur(kIndex, rIndex, true);
                Brush b = new SolidBrush(kleur);
                // The shared StringFormat is set for each cell, so its alignment from an earlier
                // call does not carry over.
                m_StringFormat.Alignment = hAlgn;
                m_StringFormat.LineAlignment = BepaalVAlignment(kIndex, rIndex);
                m_Graphics.DrawString(waarde, font, b, celVlak, m_StringFormat);
            }
        }

        /// <summary>
        /// Headers and cover pages draw rows top to bottom. Footers draw from the last row up,
        /// because PrintRegel moves m_Y upward before each row.
        /// </summary>
        private void PrintSectie(Sectie sectie) {
            if (LaadPrintSectie(sectie)) {
                Int32 rijen = m_Tabel.AantalRijen();
                for (Int32 i = 0; i < rijen; i++) {
                    PrintRegel(m_Zakken ? i : (rijen - 1 - i));
                }
            }
        }

        /// <summary>
        /// Upward mode moves m_Y above the row first and drops the row once it reaches the top
        /// margin. Downward mode drops the row once m_Y reaches the bottom margin and moves m_Y
        /// past it after drawing.
        /// </summary>
        private void PrintRegel(Int32 rIndex) {
            if (!m_Zakken) {
                m_Y -= m_RijHoogtes[rIndex];
                if (m_Y <= m_Marge.Top) {
                    return;
                }
            } else if (m_Y >= m_Marge.Bottom) {
                return;
            }
            for (Int32 c = 0; c <= 4; c++) {
                string waarde = CelWaarde(c, rIndex, out EExpressie expr);
                if (c == 0) {
                    // A stripe in column 0 turns the whole row into a full-width line in the row's
                    // colors, and the other columns are not drawn. Column -1 is passed so only row
                    // and table properties apply.
                    if (expr == EExpressie.Streep || expr == EExpressie.DubbeleStreep) {
                        Color kleur = BepaalKleur(-1, rIndex, false);
                        if (kleur != Color.White) {
                            Brush brush = new SolidBrush(kleur);
                            m_Graphics.FillRectangle(brush, m_Marge.Left, m_Y, m_Marge.Width, m_RijHoogtes[rIndex]);
                        }
                        kleur = BepaalKleur(-1, rIndex, true);
                        Pen pen = new Pen(kleur);
                        // The single line is 1 unit below the row top; a double stripe adds a
                        // second line at 3 units, inside the 5-unit double-stripe height.
                        m_Graphics.DrawLine(pen, m_Marge.Left, m_Y + 1, m_Marge.Right, m_Y + 1);
                        if (expr == EExpressie.DubbeleStreep) {
                            m_Graphics.DrawLine(pen, m_Marge.Left, m_Y + 3, m_Marge.Right, m_Y + 3);
                        }
                        break;
                    }
                }
                PrintCel(c, rIndex, waarde, expr);
            }
            if (m_Zakken) {
                m_Y += m_RijHoogtes[rIndex];
            }
        }

        /// <summary>
        /// With vergelijk true the height is only raised, so the largest content wins; with false
        /// it is set outright, as for stripes.
        /// </summary>
        private void RijHoogte(Int32 rIndex, float hoogte, bool vergelijk) {
            if (m_RijHoogtes[rIndex] < hoogte || !vergelijk) {
                m_RijHoogtes[rIndex] = hoogte;
            }
        }

        /// <summary>
        /// Replaces the bracketed token with its value, keeping the text before the first '[' and
        /// after the first ']'. Example: with m_Pag 3, "Pagina [pagina]" becomes "Pagina 3". datum
        /// gives today's short date and tijd the captured time. Other fixed values go to
        /// m_SubstitueerGegeven, and without a callback the token's own name is used.
        /// </summary>
        private string SubstitueerWaarde(EExpressie expr, string veldWaarde, string variabele) {
            string nieuweWaarde = variabele;
            switch (expr) {
            case EExpressie.Variabele:
                if (0 == string.Compare(variabele, "pagina", true)) {
                    nieuweWaarde = m_Pag.ToString();
                }
                break;
            case EExpressie.VasteWaarde:
                if (0 == string.Compare(variabele, "datum", true)) {
                    nieuweWaarde = DateTime.Today.ToShortDateString();
                }
                else if (0 == string.Compare(variabele, "tijd", true)) {
                    nieuweWaarde = m_Tijd;
                }
                else if (m_SubstitueerGegeven != null) {
                    nieuweWaarde = m_SubstitueerGegeven(variabele);
                }
                break;
            case EExpressie.Klantnaam:
                nieuweWaarde = _swbBeheer.KlantNaam; 
                break;
            // Other kinds are returned unchanged, with no splicing.
            default:
                return veldWaarde;
            }
            Int32 start = veldWaarde.IndexOf('[');
            Int32 eind = veldWaarde.IndexOf(']');
            string vaardigeWaarde = String.Empty;
            if (start > 0) {
                vaardigeWaarde = veldWaarde.Substring(0, start);
            }
            vaardigeWaarde += nieuweWaarde;
            if (eind + 1 < veldWaarde.Length) {
                vaardigeWaarde += veldWaarde.Substring(eind + 1);
            }
            return vaardigeWaarde;
        }

        /// <summary>
        /// Writes fixed values and the customer name into the table once per load, leaving page
        /// tokens for CelWaarde. Column 2 is handled alone, and columns 0–1 and 3–4 are handled as
        /// label/value pairs. Rows whose column 2 is a stripe are left untouched.
        /// </summary>
        private void SubstitueerWaarden() {
            for (Int32 i = m_Tabel.AantalRijen() - 1; i >= 0; i--) {
                var veldWaarde = m_Tabel.VeldString(2, i);
                EExpressie expr = GeefExpressie(veldWaarde, out string variabele, out string resultaat);
                if (expr != EExpressie.Streep && expr != EExpressie.DubbeleStreep) {
                    if (expr == EExpressie.VasteWaarde || expr == EExpressie.Klantnaam) {
                        m_Tabel.VeldString(2, i, resultaat);
                    }
                    for (Int32 vel = 0; vel <= 3; vel += 3) {
                        EExpressie expr2, expr3;
                        string resultaat2, resultaat3;
                        veldWaarde = m_Tabel.VeldString(vel, i);
                        expr2 = GeefExpressie(veldWaarde, out variabele, out resultaat2);
                        veldWaarde = m_Tabel.VeldString(vel + 1, i);
                        expr3 = GeefExpressie(veldWaarde, out string variabele3, out resultaat3);
                        // A constant label next to a fixed value that resolves to blank clears
                        // both cells, so no label is printed without its value. Example:
                        // "Project:" beside a token whose callback returns "" leaves both cells
                        // empty.
                        if ((expr2 == EExpressie.Constante && expr3 == EExpressie.VasteWaarde
                                && resultaat3.TrimEnd().Length == 0)
                            || (expr3 == EExpressie.Constante && expr2 == EExpressie.VasteWaarde
                                    && resultaat2.TrimEnd().Length == 0)) {
                            m_Tabel.VeldString(vel, i, String.Empty);
                            m_Tabel.VeldString(vel + 1, i, String.Empty);
                        } else {
                            if (expr2 == EExpressie.VasteWaarde || expr2 == EExpressie.Klantnaam) {
                                m_Tabel.VeldString(vel, i, resultaat2);
                            }
                            if (expr3 == EExpressie.VasteWaarde || expr3 == EExpressie.Klantnaam) {
                                m_Tabel.VeldString(vel + 1, i, resultaat3);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops the section cache, so the next measure or print reloads every section and redoes
        /// substitution and layout.
        /// </summary>
        public void ResetSecties() {
            m_Secties = null;
        }

        /// <summary>
        /// Releases the string format, the default font and the definition; cached images are
        /// released only by Opruimen.
        /// </summary>
        public void Dispose() {
            m_StringFormat?.Dispose();
            m_StandaardFont?.Dispose();
            m_KopVoetUi?.Dispose();
        }

        private enum EExpressie {
            Onbekend = 0,
            Leeg,
            Constante,
            VasteWaarde,
            Variabele,
            Streep,
            DubbeleStreep,
            Afbeelding,
            Klantnaam,
            Paginas
        }

        /// <summary>
        /// Cache entry for one section; an entry without a table marks the section as empty.
        /// </summary>
        private class BPrintSectie {
            private readonly Sectie m_Sectie;
            public BKopVoetTabel m_Tabel;
            public BTabelOpmaak m_Opmaak;
            public float[] m_KolomPosities;
            public float[] m_RijHoogtes;

            public Sectie _Sectie {
                get { return m_Sectie; }
            }

            public bool _Leeg {
                get { return (null == m_Tabel); }
            }

            public BPrintSectie(Sectie sectie, BKopVoetTabel tabel, BTabelOpmaak opmaak,
                    float[] kolomPosities, float[] rijHoogtes) {
                m_Sectie = sectie;
                m_Tabel = tabel;
                m_Opmaak = opmaak;
                m_KolomPosities = kolomPosities;
                m_RijHoogtes = rijHoogtes;
            }

            public BPrintSectie(Sectie sectie) {
                m_Sectie = sectie;
            }
        }

        /// <summary>
        /// An image extracted to a temporary file, loaded on demand and released together with its
        /// file by Opruimen.
        /// </summary>
        private sealed class BBmpAfbeelding {
            private readonly string m_Naam;
            private Image m_Afbeelding;
            private string m_BmpBestand;

            public string _Naam {
                get { return m_Naam; }
            }

            public Image _Afbeelding {
                get { return m_Afbeelding; }
            }

            private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();
            private readonly ILogger<BBmpAfbeelding> _logger = IoC.ResolveLogger<BBmpAfbeelding>();

            public BBmpAfbeelding(string naam, string bmpBestand) {
                m_Naam = naam;
                if (!String.IsNullOrEmpty(bmpBestand)) {
                    m_BmpBestand = bmpBestand;
                }
            }

            /// <summary>
            /// Load errors are logged and reported as false instead of being thrown.
            /// </summary>
            public bool Laden() {
                try {
                    if (m_BmpBestand != null) {
                        Image img = Image.FromFile(m_BmpBestand, true);
                        m_Afbeelding = img;
                    }
                }
                catch (Exception e) {
                    _logger.LogExceptionWithMessage(e);
                    m_Afbeelding = null;
                }
                return (null != m_Afbeelding);
            }

            /// <summary>
            /// The file is deleted only when an image had been loaded. Once the image is released,
            /// further calls do nothing.
            /// </summary>
            public void Opruimen(bool verwijderBmpBestand) {
                if (m_Afbeelding != null) {
                    m_Afbeelding.Dispose();
                    m_Afbeelding = null;
                    if (verwijderBmpBestand) {
                        File.Delete(m_BmpBestand);
                    }
                    m_BmpBestand = null;
                }
            }
        }
    }
}
