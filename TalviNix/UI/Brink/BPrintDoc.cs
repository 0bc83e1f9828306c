/*
 * Lays out a table as printed pages driven by the System.Drawing.Printing events. BijBeginPrint
 * resets the run and loads the table with its layout, OnQueryPageSettings forces the page
 * orientation, and BijPrintPage lays out page after page until the requested range ends. Each page
 * takes the header/footer area, derives the body margin, and lets PrintRegels measure and draw
 * rows until the body is full; text that does not fit is carried to a second pass over the same
 * row on the next page. Column widths come from the layout and are cut to the page, stretched by a
 * width factor, or narrowed by a horizontal graphics scale kept in BPrintVerschaling. Subclasses
 * hook in through the virtual members and can snapshot and resume progress with BewaarToestand and
 * HerstelToestand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.FoxPro;
using TalviNix.Interfaces;
using Infragistics.Win;
using TalviNix.UI.Extensions;
using LanraVan;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// The instance owns the string format, its brushes, the column headers and the header/footer
    /// printer, which Dispose releases. Per-run state such as page range, page number,
    /// header/footer area and initialisation flags is reset in BijBeginPrint rather than in the
    /// constructor.
    /// </summary>
    public class BPrintDoc : IDisposable
    {
        public const string c_GetalTeGrootVoorKolom = "********************";

        protected readonly ILanraVan _lanraVan = DependencyConfiguration.IoC.Resolve<ILanraVan>();
        protected readonly ILogboek _logboek = DependencyConfiguration.IoC.Resolve<ILogboek>();

        private readonly IBStatics _statics = DependencyConfiguration.IoC.Resolve<IBStatics>();

        /// <summary>
        /// Each option is a single bit combined in m_PrintOpties. The properties below test a bit
        /// with &amp; and set or clear it with |= and &amp;= ~, so options never disturb each
        /// other.
        /// </summary>
        protected const int c_PrintDoc = 1;
        protected const int c_PrintUitlijnenPagina = 2;
        protected const int c_PrintVoorblad = 4;
        protected const int c_PrintBegroting = 8;
        protected const int c_PrintHoofdstukPagina = 16;
        protected const int c_PrintInclLangtekst = 32;
        protected const int c_PrintUitlijnenVersmallen = 64; // c_PrintUitlijnenPagina eerst toevoegen, dan positie niet ver van c_PrintUitlijnenPagina zetten
        protected const int c_PrintDocMaxOptie = c_PrintUitlijnenVersmallen; // Let op dat UpdatePrintOpties ook gewijzigd wordt bij nieuwe print-opties
        /// <summary>
        /// Options from 128 upward sit one bit higher than in values that lack
        /// c_PrintOptiesUptodate. UpdatePrintOpties moves such values up to match this numbering.
        /// </summary>
        protected const int c_PrintBegrotingBlad = 128;
        protected const int c_PrintBegrotingRecap = 256;
        protected const int c_PrintBgrBladPagina = 512;
        protected const int c_PrintUrenoverzicht = 1024;
        protected const int c_PrintLogboek = 2048;
        protected const int c_PrintEenheidsprijs = 4096;
        protected const int c_PrintGeenPrijzen = 8192;
        protected const int c_PrintBgrPstHvhDoor = 16384;
        protected const int c_PrintAndereOpmaak = 32768;
        protected const int c_PrintAndereOpmaakBBD = 65536;
        protected const int c_PrintRawInschrijfstaat = 131072;
        public const int c_PrintRawVoorblad = 262144;
        public const int c_PrintRawInschrijfbiljet = 524288;
        protected const int c_PrintValutaoverzicht = 1048576;
        public const int c_PrintGrafiek = 2097152;
        protected const int c_PrintWatermerkPlaatje = 4194304;
        protected const int c_PrintWatermerkTekst = 8388608;
        protected const int c_SluitElementRegelNietAfdrukken = 16777216;
        /// <summary>
        /// Marks a value that UpdatePrintOpties has already converted, so passing the same value
        /// through it again leaves it as it is.
        /// </summary>
        protected const int c_PrintOptiesUptodate = 33554432;
        protected const int c_PrintRecapBrutoHoev = 67108864;
        protected const int c_PrintWitruimteHfstHfst = 134217728;
        protected const int c_PrintWitruimteHfstSubHfst = 268435456;
        protected const int c_PrintBgrPostStaartjes = 536870912;
        protected const int c_PrintGeneraalStaart = 1073741824;

        /// <summary>
        /// Static, so it is shared by every instance. While it is false, the guarded fills, grid
        /// lines and cell texts are skipped, but measuring, row stepping and page counting still
        /// run.
        /// </summary>
        public static bool sBerekenTotaalPagina = true;
        /// <summary>
        /// StandaardOpmaakAfdrukken keeps these columns, in this order, when the estimate table
        /// uses its standard layout.
        /// </summary>
        private static readonly BBegrotingsRegel.EGegeven[] s_StandaardOpmaakKolommen =
        {
            BBegrotingsRegel.EGegeven.CclCde, BBegrotingsRegel.EGegeven.Omschrijving, BBegrotingsRegel.EGegeven.Hoeveelheid,
            BBegrotingsRegel.EGegeven.Eenheid, BBegrotingsRegel.EGegeven.Eenheidsprijs, BBegrotingsRegel.EGegeven.BrutoTotaal
        };

        private readonly IWin32Window m_Owner;

        private IROTabel m_Tabel;
        private BTabelOpmaak m_Opmaak;
        private string m_OpmaakWaarschuwing;
        private BTabelOpmaak m_StartOpmaak;
        private string m_OpmaakNaam;
        protected int m_PrintOpties;
        protected string m_KopVoetBestandNaam;
        /// <summary>
        /// Bit 1 is set once InitPrintRegels has run for the current table and layout.
        /// InstellenTabel clears it, so the next PrintPagina rebuilds columns and row kinds.
        /// </summary>
        protected int m_Init;
        private int m_PaginaNr;
        protected int m_AantalKolommen;
        protected int m_AantalRijen;
        /// <summary>
        /// A negative value (-1) means the stored widths are used without alignment. _BreedteFactor
        /// returns the absolute value, so widths are then multiplied by 1. InitPrintRegels treats a
        /// negative value with non-fixed widths like page alignment and computes a new factor.
        /// </summary>
        private float m_BreedteFactor;
        private BPrintVerschaling m_PrintVerschaling;
        private bool m_VasteBreedte;
        private float m_TabelBreedte;
        protected StringFormat m_StringFormat;
        protected RectangleF m_Marge = new RectangleF(0, 0, 0, 0);
        protected bool m_PrintPagina;
        /// <summary>
        /// Index of the current table row. It is -1 before the first row and after the last one,
        /// and RegelHoogte, TekstHoogte and PrintRegel treat -1 as no row.
        /// </summary>
        protected int m_RijNr;
        protected int m_InspringNiveau;
        protected bool m_Attentie;
        /// <summary>
        /// True while the current row is drawn again only for text that did not fit on the previous
        /// page. In that pass, number and boolean cells stay empty.
        /// </summary>
        protected bool m_RestTeksten;
        /// <summary>
        /// Vertical position where the next item is drawn. IsPaginaLeeg and IsPaginaVol compare it
        /// with the body and header/footer margins.
        /// </summary>
        protected float m_Y;
        protected BPrintKopVoet m_PrintKopVoet;
        private BKolomKoppen m_KolomKoppen;
        private bool m_Kader;
        private bool m_MargeOpvullen = true;
        private bool m_KVB;
        private PrintDialog m_PrintDialog;
        private PrintRange m_PrintRange;
        private int m_FromPage;
        /// <summary>
        /// m_FromPage and m_ToPage bound the pages that are drawn. BijBeginPrint sets them to 0 and
        /// 9999 unless the dialog asks for some pages only.
        /// </summary>
        private int m_ToPage = 9999;
        /// <summary>
        /// The area shared by header, body and footer. BepaalKopVoetMarge narrows its width to the
        /// table, while m_KopVoetMargeOrig keeps the full width for the next page.
        /// </summary>
        protected RectangleF m_KopVoetMarge;
        private RectangleF m_KopVoetMargeOrig;
        private bool m_PrintOrientatieStaand;
        private Font m_GlobaalFont;
        protected Brush m_Brush_FG;
        protected Brush m_Brush_BG;
        protected BPrintKolom[] m_PrintKolom;
        protected BPrintRijsoort[] m_PrintRijsoort;
        private char[] m_RijSoorten;
        private string m_ValutaTeken;
        private bool m_GridHorizontaal;
        private bool m_GridVerticaal;
        protected List<string> m_Meldingen = new List<string>();
        private string m_StandaardKopRegel;
        private bool m_ToonDialoogVenster = true;
        private string m_Document;
        private BPrintDocFields m_PrintDocFields;
        private float m_ExtraRechterMarge;
        protected EExtraLogboekMelding m_ExtraLogboekMelding;
        private bool m_GetalTeGroot;
        private bool m_Landscape;
        private PrintDocument m_PrintDocument;
        private Grid_KolomkoptekstAanpassenDlgte m_KolomkoptekstAanpassenDlgte;
        private int m_AantalPaginas;
        /// <summary>
        /// Stays 0 until the first OnQueryPageSettings of a run. After that it holds 1 for
        /// landscape or 2 for portrait: the last orientation handed to the page settings.
        /// </summary>
        private int m_PageSettingsLandscape;

        public bool _Landscape
        {
            get { return this.m_Landscape; }
            set { this.m_Landscape = value; }
        }

        /// <summary>
        /// True only while the document's print controller reports a preview. BepaalKopVoetMarge
        /// then takes the margin bounds as they are, without printer offsets.
        /// </summary>
        public bool _Preview
        {
            get
            {
                return (this.m_PrintDocument != null &&
                        this.m_PrintDocument.PrintController != null &&
                        this.m_PrintDocument.PrintController.IsPreview);
            }
        }

        public PrintDocument _PrintDocument { get { return this.m_PrintDocument; } set { this.m_PrintDocument = value; } }
        public PrintDialog _PrintDialog { get { return this.m_PrintDialog; } set { this.m_PrintDialog = value; } }

        public Grid_KolomkoptekstAanpassenDlgte _KolomkoptekstAanpassen {
            get {
                return this.m_KolomkoptekstAanpassenDlgte;
            }
            set {
                this.m_KolomkoptekstAanpassenDlgte = value;
            }
        }

        protected bool _VasteBreedte { get { return this.m_VasteBreedte; } set { this.m_VasteBreedte = value; } }
        /// <summary>
        /// Width used for row backgrounds, horizontal grid lines and column headers. It is the full
        /// body width, unless widths are fixed; then it is the fitted column sum stored by
        /// BepaalBreedte.
        /// </summary>
        internal float _TabelBreedte
        {
            get
            {
                if (!this._VasteBreedte)
                    return this._Breedte;
                return this.m_TabelBreedte;
            }
        }

        public bool _PrintUitlijnenPagina
        {
            get
            {
                return ((this.m_PrintOpties & BPrintDoc.c_PrintUitlijnenPagina) != 0);
            }
            set
            {
                if (value)
                {
                    this.m_PrintOpties |= BPrintDoc.c_PrintUitlijnenPagina;
                }
                else
                {
                    this.m_PrintOpties &= ~BPrintDoc.c_PrintUitlijnenPagina;
                }
            }
        }

        /// <summary>
        /// Depends on page alignment: the getter returns false whenever c_PrintUitlijnenPagina is
        /// off, and the setter then changes nothing. Set _PrintUitlijnenPagina first.
        /// </summary>
        public bool _PrintUitlijnenVersmallen
        {
            get
            {
                return ((this._PrintUitlijnenPagina) && ((this.m_PrintOpties & BPrintDoc.c_PrintUitlijnenVersmallen) != 0));
            }
            set
            {
                if (this._PrintUitlijnenPagina)
                {
                    if (value)
                    {
                        this.m_PrintOpties |= BPrintDoc.c_PrintUitlijnenVersmallen;
                    }
                    else
                    {
                        this.m_PrintOpties &= ~BPrintDoc.c_PrintUitlijnenVersmallen;
                    }
                }
            }
        }

        protected IROTabel _Tabel { get { return this.m_Tabel; } }
        protected int _PaginaNr { get { return this.m_PaginaNr; } }
        protected Font _GlobaalFont { get { return this.m_GlobaalFont; } }
        protected bool _MargeOpvullen { get { return this.m_MargeOpvullen; } set { this.m_MargeOpvullen = value; } }
        protected float _ExtraRechterMarge { get { return this.m_ExtraRechterMarge; } set { this.m_ExtraRechterMarge = value; } }

        public string _OpmaakNaam { get { return this.m_OpmaakNaam; } set { this.m_OpmaakNaam = value; } }
        public BTabelOpmaak _Opmaak { get { return this.m_Opmaak; } set { this.m_Opmaak = value; } }
        public int _AantalKolommen { get { return this.m_AantalKolommen; } set { this.m_AantalKolommen = value; } }
        public float _BreedteFactor { get { return Math.Abs(this.m_BreedteFactor); } }
        public string _ValutaTeken { get { return this.m_ValutaTeken; } set { this.m_ValutaTeken = value; } }
        public float _Breedte { get { return this.m_Marge.Width; } }
        public bool _GridHorizontaal { get { return this.m_GridHorizontaal; } }
        public bool _GridVerticaal { get { return this.m_GridVerticaal; } set { this.m_GridVerticaal = value; } }

        /// <summary>
        /// Zet de naam van het KopVoetBestand (niet inclusief de directory). Het path van het kopvoetbestand wordt opgehaald in IBConfiguration
        /// </summary>
        public string _KopVoetBestandNaam
        {
            get
            {
                return m_KopVoetBestandNaam;
            }
            // This setter also sets m_KVB, which BijBeginPrint needs before it passes the name to
            // BPrintKopVoet. A name read from settings in the constructor is passed on only after
            // this setter has been used; otherwise an empty name is given.
            set
            {
                m_KopVoetBestandNaam = value;
                m_KVB = true;
            }
        }

        public bool _PrintVoorblad
        {
            get
            {
                return ((m_PrintOpties & c_PrintVoorblad) != 0);
            }
            set
            {
                if (value)
                {
                    m_PrintOpties |= c_PrintVoorblad;
                }
                else
                {
                    m_PrintOpties &= ~c_PrintVoorblad;
                }
            }
        }

        public string _StandaardKopRegel { set { this.m_StandaardKopRegel = value; } }

        public string _Document
        {
            set
            {
                m_Document = value;
            }
        }

        public float _KolomKopHoogte { get { return this.m_KolomKoppen._Hoogte; } }
        public BPrintKopVoet _PrintKopVoet { get { return this.m_PrintKopVoet; } set { this.m_PrintKopVoet = value; } }

        protected virtual bool _VerplichteOpmaakNaam { get { return false; } }
        protected bool _Kader { get { return this.m_Kader; } set { this.m_Kader = value; } }
        public List<string> _Meldingen { get { return this.m_Meldingen; } }

        /// <summary>
        /// PrintVanuitPreviewNaarPrinter returns true when this is set but the current print
        /// controller is not a preview.
        /// </summary>
        public bool _StartPrintModeIsPreview
        { get; set; }

        public bool ToonDialoogVenster { get { return this.m_ToonDialoogVenster; } set { this.m_ToonDialoogVenster = value; } }

        /// <summary>
        /// Zero means not counted yet; TelAantalPaginas starts a counting run only in that case.
        /// </summary>
        public int _AantalPaginas
        {
            get
            {
                return this.m_AantalPaginas;
            }
            set
            {
                this.m_AantalPaginas = value;
            }
        }

        public enum EPrintOrienatie
        {
            /// <summary>
            /// Breed papier
            /// </summary>
            Liggend,
            /// <summary>
            /// Lang papier
            /// </summary>
            Staand,
            /// <summary>
            /// Geen aanpassing
            /// </summary>
            VolgensPrinter,
            /// <summary>
            /// Geen aanpassing en geen checkboxen
            /// </summary>
            Geen
        }

        public enum AfdrukType
        {
            Printer,
            Voorbeeld,
            BepalingAantalPaginas,
            PdfExportSpecial
        }

        /// <summary>
        /// Reads the stored print options and header/footer name, through the overload below.
        /// </summary>
        public BPrintDoc(IROTabel tabel, IWin32Window owner)
            : this(tabel, owner, true)
        {
        }

        /// <summary>
        /// With optiesLezen false, the options start at 0 and the header/footer name is empty.
        /// Otherwise the stored settings are used: a filter printout reads its own header/footer
        /// setting, and "voorbeeld" is used when no name is stored. The document name starts as the
        /// table name.
        /// </summary>
        public BPrintDoc(IROTabel tabel, IWin32Window owner, bool optiesLezen)
        {
            this.m_Tabel = tabel;
            this.m_Owner = owner;
            this.m_ValutaTeken = string.Empty;

            if (optiesLezen)
            {
                m_PrintOpties = this._lanraVan.Print.PrintOpties.Value ?? 0;
                m_KopVoetBestandNaam =
                    (this is Begroting.Afdrukken.BPrintFilter)
                        ? this._lanraVan.Print.FilterKopvoetBestand.Value ?? "voorbeeld"
                        : this._lanraVan.Print.KopvoetBestand.Value ?? "voorbeeld";
            }
            else
            {
                m_KopVoetBestandNaam = string.Empty;

            }

            m_OpmaakNaam = string.Empty;
            this.m_Document = tabel.TabelNaam();
            this.m_KolomKoppen = new BKolomKoppen();

            this.m_PrintVerschaling = new BPrintVerschaling();
        }

        /// <summary>
        /// Replaces only the table. Layout, column count and m_Init are kept, unlike in
        /// InstellenTabel, so the caller must make sure they still fit the new table.
        /// </summary>
        protected void WijzigTabel(IROTabel tabel)
        {
            this.m_Tabel = tabel;
        }

        /// <summary>
        /// Converts values that lack c_PrintOptiesUptodate. Bits below 64 stay, every bit from 64
        /// upward moves one place up, and the marker is added so a second call changes nothing.
        /// Example: 1 | 64 | 128 keeps 1, turns 192 into 384 (128 | 256), then adds the marker.
        /// </summary>
        protected int UpdatePrintOpties(int printOpties)
        {
            if ((printOpties & BPrintDoc.c_PrintOptiesUptodate) == 0)
            {
                int newPrintOpties = (printOpties & (BPrintDoc.c_PrintDocMaxOptie - 1));
                int hoogsteOpties = printOpties & ~(BPrintDoc.c_PrintDocMaxOptie - 1);
                // alle opties opschuiven naar links
                printOpties = newPrintOpties | (2 * hoogsteOpties);
                printOpties |= BPrintDoc.c_PrintOptiesUptodate;
            }
            return printOpties;
        }

        /// <summary>
        /// Recomputes the header/footer area on the first page, when none is known yet, or when the
        /// margin bounds change between upright and wide. Otherwise it reuses the stored area. The
        /// area goes to BPrintKopVoet, whose sections are reset only when the area changed. Finally
        /// its width is narrowed by BepaalBreedte, while m_KopVoetMargeOrig keeps the full width.
        /// </summary>
        private void BepaalKopVoetMarge(PrintPageEventArgs ppea)
        {
            Rectangle MarginBounds = ppea.MarginBounds;

            if (this.m_PaginaNr <= 1 ||
                this.m_KopVoetMargeOrig.Width == 0 ||
                this.m_PrintOrientatieStaand != (MarginBounds.Height > MarginBounds.Width))
            {
                this.m_PrintOrientatieStaand = (MarginBounds.Height > MarginBounds.Width);
                // bepaal m_KopVoetMarge, want onder andere de sectiehoogten mogen van orientatie veranderen
                Graphics g = ppea.Graphics;
                float left, top;

                // A printer that reports no printable area (Mono's CUPS printing) draws from the
                // page's corner, as the preview does.
                if (this._Preview || ppea.PageSettings.PrintableArea.IsEmpty)
                {
                    left = MarginBounds.Left;
                    top = MarginBounds.Top;
                }
                else
                {
                    bool landscape = g.VisibleClipBounds.Width > g.VisibleClipBounds.Height;
                    bool staand = MarginBounds.Width > MarginBounds.Height;

                    // Printer graphics start at the printable area, so half of the difference
                    // between page size and visible size is subtracted as the unprintable border.
                    // Example: page width 850, visible width 800 and margin left 100 give left 75.
                    left = MarginBounds.Left - (ppea.PageBounds.Width - g.VisibleClipBounds.Width) / 2;
                    top = MarginBounds.Top - (ppea.PageBounds.Height - g.VisibleClipBounds.Height) / 2;

                    // When the visible clip lies the other way round from the margin bounds, its
                    // width and height are swapped in both offsets.
                    if (landscape != staand)
                    {
                        left = MarginBounds.Left - (ppea.PageBounds.Width - g.VisibleClipBounds.Height) / 2;
                        top = MarginBounds.Top - (ppea.PageBounds.Height - g.VisibleClipBounds.Width) / 2;
                    }

                    // Negative offsets are clamped to zero. The margin width or height is then cut
                    // back so the area ends inside the printable size, whose sides are swapped for
                    // a landscape page.
                    if (left < 0.0f)
                        left = 0.0f;
                    if (top < 0.0f)
                        top = 0.0f;

                    float printableWidth = ppea.PageSettings.PrintableArea.Width;
                    float printableHeight = ppea.PageSettings.PrintableArea.Height;

                    if (ppea.PageSettings.Landscape)
                    {
                        printableWidth = ppea.PageSettings.PrintableArea.Height;
                        printableHeight = ppea.PageSettings.PrintableArea.Width;
                    }

                    if (left + MarginBounds.Width >= printableWidth)
                        MarginBounds.Width = (int)(printableWidth - left);
                    // When the bottom passes the printable height, the area starts at the top and
                    // takes the whole printable height.
                    if (top + MarginBounds.Height >= printableHeight)
                    {
                        top = 0.0f;
                        MarginBounds.Height = (int)(printableHeight - top);
                    }
                }

                // When the page is wider than the visible clip, the computed offsets are used.
                // Otherwise a landscape page keeps the margin bounds unchanged, and a portrait
                // page uses the offsets.
                if (ppea.PageBounds.Width > g.VisibleClipBounds.Width)
                {
                    if (ppea.PageSettings.Landscape)
                    {
                        if (left < 0.0f || top < 0.0f)
                        {
                            left = MarginBounds.Left - (ppea.PageBounds.Height - g.VisibleClipBounds.Width) / 2;
                            top = MarginBounds.Top - (ppea.PageBounds.Width - g.VisibleClipBounds.Height) / 2;
                            this.m_KopVoetMarge = new RectangleF(left, top, MarginBounds.Width, MarginBounds.Height);
                        }
                        else
                        {
                            this.m_KopVoetMarge = new RectangleF(left, top, MarginBounds.Width, MarginBounds.Height);
                        }
                    }
                    else
                    {
                        this.m_KopVoetMarge = new RectangleF(left, top, MarginBounds.Width, MarginBounds.Height);
                    }
                }
                else
                {
                    if (ppea.PageSettings.Landscape)
                        this.m_KopVoetMarge = new RectangleF(MarginBounds.Left, MarginBounds.Top, MarginBounds.Width, MarginBounds.Height);
                    else
                        this.m_KopVoetMarge = new RectangleF(left, top, MarginBounds.Width, MarginBounds.Height);
                }
                this.m_KopVoetMargeOrig = this.m_KopVoetMarge;
            }
            else
            {
                this.m_KopVoetMarge = this.m_KopVoetMargeOrig;
            }

            // Comparing before assigning keeps section heights already measured for the same area;
            // resetting them is needed only when the area really changes.
            if (this.m_PrintKopVoet.Marge != this.m_KopVoetMarge)
            {
                this.m_PrintKopVoet.Marge = this.m_KopVoetMarge;
                this.m_PrintKopVoet.ResetSecties();
            }

            this.m_KopVoetMarge.Width = this.BepaalBreedte(this.m_KopVoetMargeOrig.Width);
        }

        /// <summary>
        /// Without page alignment, the factor goes back to 1 and the body width becomes the sum of
        /// the columns that fit inside the graphics clip bounds.
        /// </summary>
        protected void ZetMargeBreedte(Graphics graphics)
        {
            if (!this._PrintUitlijnenPagina)
            {
                this.m_BreedteFactor = 1.0f;
                RectangleF screenBreedte = graphics.ClipBounds;
                this.m_Marge.Width = this.BepaalBreedte(screenBreedte.Width);
            }
        }

        /// <summary>
        /// Adds column widths from the left until the next column would pass maxBreedte. Without
        /// page alignment, the column count is then cut through BeperkAantalKolommen and a warning
        /// is shown once per layout key. Example: maxBreedte 500 and widths 200, 200, 150: the
        /// third column does not fit, two columns stay, one is reported, and 400 is stored and
        /// returned. With alignment or fixed widths, maxBreedte itself is returned.
        /// </summary>
        protected float BepaalBreedte(float maxBreedte)
        {
            if (this.m_Opmaak == null)
                return maxBreedte;
            BOpmaakKolom kolom;

            int breedte = 0;

            for (int i = 0; i < this.m_AantalKolommen; i++)
            {
                kolom = this.m_Opmaak.GeefKolom(i);
                if (breedte + kolom._Breedte > maxBreedte)
                {
                    int toegevOfAfgeknKolommen = this.m_AantalKolommen - i;
                    bool geefMelding = false;
                    if (!this._PrintUitlijnenPagina)
                    {
                        this.m_AantalKolommen = this.BeperkAantalKolommen(i, out geefMelding);
                    }

                    // An override may keep fewer columns than fit. Each column given up has its
                    // width subtracted again and is counted in the warning. Example: keeping 1 of
                    // the 2 that fit subtracts the second 200, leaving 200, and reports 2 columns.
                    while (i > this.m_AantalKolommen)
                    {
                        i--;
                        kolom = this.m_Opmaak.GeefKolom(i);
                        breedte -= kolom._Breedte;
                        toegevOfAfgeknKolommen++;
                    }

                    if (geefMelding &&
                        !this._PrintUitlijnenPagina &&
                        this.m_OpmaakWaarschuwing != this.GeefKenmerkOpmaak())
                    {
                        this.m_OpmaakWaarschuwing = this.GeefKenmerkOpmaak();
                        string kolomTxt;
                        if (toegevOfAfgeknKolommen == 1)
                            kolomTxt = string.Format(ProjectResources.BRB0723, Environment.NewLine);
                        else
                            kolomTxt = string.Format(ProjectResources.BRB0724, toegevOfAfgeknKolommen, Environment.NewLine);

                        MessageBox.Show(this.m_Owner, kolomTxt, ProjectResources.BRB0725);
                    }
                    break;
                }
                else
                {
                    breedte += kolom._Breedte;
                }
            }
            // Stored even when the full width is returned, because _TabelBreedte reads it when
            // widths are fixed.
            this.m_TabelBreedte = breedte;
            if (this._PrintUitlijnenPagina || this.m_VasteBreedte)
            {
                // Here the whole header/footer area becomes the unscaled reference for
                // BPrintVerschaling, instead of the body margin that BepaalMarge records.
                this.m_PrintVerschaling.OrigineleMarge(this.m_KopVoetMarge);
                return maxBreedte;
            }
            return breedte;
        }

        /// <summary>
        /// Key of the last warning shown: layout name, table name and table kind on separate lines.
        /// It is empty when layout or table is missing, so a repeated print of the same layout does
        /// not warn again.
        /// </summary>
        private string GeefKenmerkOpmaak()
        {
            if (this.m_Opmaak != null && this.m_Tabel != null)
                return string.Format("{0}{3}{1}{3}{2}", this.m_Opmaak._Naam, this.m_Tabel.TabelNaam(), this.m_Tabel.TabelSoort(), Environment.NewLine);
            return string.Empty;
        }

        /// <summary>
        /// Hook for subclasses to keep fewer than the aantalKolommen columns that fit. The base
        /// keeps them all and asks for the warning.
        /// </summary>
        protected virtual int BeperkAantalKolommen(int aantalKolommen, out bool geefMelding)
        {
            geefMelding = true;
            return aantalKolommen;
        }

        /// <summary>
        /// The body is the header/footer area minus this page's measured header and footer, and
        /// minus m_ExtraRechterMarge on the right; the page number includes PaginaNrVerschuiving.
        /// Example: area top 50 and height 1000, header 80, footer 40 give top 130 and height 880.
        /// The result is also BPrintVerschaling's unscaled margin.
        /// </summary>
        protected void BepaalMarge(Graphics graphics)
        {
            int pagina = (this.m_PaginaNr + this.PaginaNrVerschuiving());
            float koptekstHoogte = this.m_PrintKopVoet.MeetKoptekstHoogte(pagina, graphics);
            float voettekstHoogte = this.m_PrintKopVoet.MeetVoettekstHoogte(pagina, graphics);

            m_Marge = new RectangleF(this.m_KopVoetMarge.Left
                                   , this.m_KopVoetMarge.Top + koptekstHoogte
                                   , this.m_KopVoetMarge.Width - this.m_ExtraRechterMarge
                                   , this.m_KopVoetMarge.Height - koptekstHoogte - voettekstHoogte
                              );

            this.m_PrintVerschaling.OrigineleMarge(this.m_Marge);
        }

        /// <summary>
        /// Writes the options and header/footer name back at user level, the counterpart of the
        /// reading in the constructor.
        /// </summary>
        public virtual void BewaarPrintOpties()
        {
            this._lanraVan.Print.PrintOpties.SetValue(this.m_PrintOpties, "User");
            this._lanraVan.Print.KopvoetBestand.SetValue(this.m_KopVoetBestandNaam, "User");
        }

        /// <summary>
        /// Resets state at the start of each run, in this order: page range from the dialog, then
        /// table and layout, then the header/footer printer, then a zero header/footer area so the
        /// first page computes it, then paper orientation, which needs the layout. Numbering starts
        /// at 0 when a cover page is wanted. Clearing m_Init makes the first page rebuild columns
        /// and row kinds.
        /// </summary>
        public virtual void BijBeginPrint(object sender, CancelEventArgs pea)
        {
            this.m_Meldingen.Clear();

            if (this.m_PrintDialog != null)
            {
                this.m_PrintRange = this.m_PrintDialog.PrinterSettings.PrintRange;
                if (this.m_PrintRange == PrintRange.SomePages)
                {
                    this.m_FromPage = this.m_PrintDialog.PrinterSettings.FromPage;
                    this.m_ToPage = this.m_PrintDialog.PrinterSettings.ToPage;
                }
                else
                {
                    this.m_FromPage = 0;
                    this.m_ToPage = 9999;
                }
            }

            this.InstellenTabel();

            // The header/footer printer is kept between runs and created only when none is set.
            // Its variables are filled in through VertaalKopVoetWaarde.
            if (this.m_PrintKopVoet == null)
            {
                this.m_PrintKopVoet = new BPrintKopVoet(this.m_KVB ? this.m_KopVoetBestandNaam : string.Empty);
                this.m_PrintKopVoet.StandaardKopRegel = this.m_StandaardKopRegel;
                this.m_PrintKopVoet.SubstitueerGegeven = this.VertaalKopVoetWaarde;
            }

            this.m_KopVoetMarge = new RectangleF(0, 0, 0, 0); // wordt later in BepaalKopVoetMarge bepaald

            this.InstellenPapierstand();

            this.m_PaginaNr = this._PrintVoorblad ? 0 : 1;
            this.m_Init = 0;
            this.m_BreedteFactor = 1;
            this.m_StringFormat = new StringFormat(StringFormat.GenericTypographic);
            this.m_StringFormat.LineAlignment = StringAlignment.Center;
            this.m_StringFormat.Trimming = StringTrimming.Word;
            this.m_PageSettingsLandscape = 0;
        }

        protected bool KopVoetAanwezig()
        {
            return KopVoetBestandFoxPro.KopvoetAanwezig(this.m_KopVoetBestandNaam);
        }

        /// <summary>
        /// A subclass may replace the layout during printing; the layout read at the start is put
        /// back so the next run starts from it.
        /// </summary>
        public virtual void BijEindePrint(object sender, PrintEventArgs pea)
        {
            if (this.m_Opmaak != this.m_StartOpmaak)
            {
                this.m_Opmaak = this.m_StartOpmaak;
            }
        }

        /// <summary>
        /// Called for each physical page. Pages before m_FromPage are laid out but not drawn, and
        /// the loop repeats on the same graphics until a page is drawn, so rows land on the right
        /// page in a partial range. The run ends once the page number passes m_ToPage. Finishing
        /// all rows, or a body too small to use, sets the number to int.MaxValue to force that end.
        /// </summary>
        public void BijPrintPage(object o, PrintPageEventArgs ppea)
        {
            if (ppea.Graphics == null)
                throw new ArgumentException("BijPrintPage(): no Graphics", "ppea");

            // Mono's printer Graphics (libgdiplus) has no bounds, so it drops the text drawn in a
            // layout rectangle: the page is drawn on a bitmap (three dots per hundredth of an
            // inch), which then goes to the printer. Mono gives the page bounds of a landscape
            // page upright (its margin bounds lie across), so the bitmap is turned to the page.
            if (ppea.Graphics.IsVisibleClipEmpty)
            {
                Rectangle paginaBounds = ppea.PageBounds;
                if (ppea.PageSettings.Landscape && paginaBounds.Height > paginaBounds.Width)
                    paginaBounds = new Rectangle(paginaBounds.X, paginaBounds.Y, paginaBounds.Height, paginaBounds.Width);
                using (var pagina = new Bitmap(paginaBounds.Width * 3, paginaBounds.Height * 3))
                {
                    using (Graphics graphics = Graphics.FromImage(pagina))
                    {
                        graphics.ScaleTransform(3, 3);
                        var paginaArgs = new PrintPageEventArgs(graphics, ppea.MarginBounds, paginaBounds, ppea.PageSettings);
                        // The bitmap's graphics has a visible clip, so the nested call takes the
                        // normal path and does not come back here. Its HasMorePages is passed on
                        // to the printer's event.
                        this.BijPrintPage(o, paginaArgs);
                        ppea.HasMorePages = paginaArgs.HasMorePages;
                    }
                    ppea.Graphics.DrawImage(pagina, paginaBounds);
                }
                return;
            }

            // A layout change can leave fewer layout columns than counted, so the count is capped
            // by the layout's.
            if (this.m_Opmaak != null)
                this.m_AantalKolommen = Math.Min(this.m_Opmaak.AantalKolommen(), this.m_AantalKolommen);

            ppea.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.BepaalKopVoetMarge(ppea);

            // Page 0 is the cover page. Without a cover section it is still laid out but not
            // drawn, because m_FromPage becomes 1.
            if (this.m_PaginaNr == 0 && this.m_FromPage == 0)
            {
                if (!this.m_PrintKopVoet.HeeftSectie(Sectie.Voorblad, ppea.Graphics))
                    this.m_FromPage = 1;
            }

            ppea.HasMorePages = true;
            do
            {
                bool exitNu = false;
                this.BepaalMarge(ppea.Graphics);
                // Stops when the body is under a tenth of the header/footer area. Example: area
                // height 1000 and body 90: 900 < 1000, so a message is queued and the run ends.
                if (10.0 * this.m_Marge.Height < this.m_KopVoetMarge.Height)
                {
                    exitNu = true;
                    this.m_Meldingen.Add(ProjectResources.BRKopVoetTeVeelRuimte);
                }
                else
                {
                    this.m_Y = this.m_KopVoetMarge.Top;
                    this.m_PrintPagina = (m_FromPage <= m_PaginaNr);

                    if (this.PrintPagina(ppea.Graphics))
                        exitNu = true;
                }
                if (exitNu) this.m_PaginaNr = int.MaxValue;
                else this.m_PaginaNr++;

                if (this.m_PaginaNr > this.m_ToPage)
                {
                    this.AfterLastPage(ppea);
                    return;
                }

            } while (!m_PrintPagina);
        }

        /// <summary>
        /// Ends the run and shows the queued messages in one warning box: at most seven lines, then
        /// a summary line. Example: with ten messages the first seven are listed, and the summary
        /// gets 8 and 10. The too-large-number flag adds its message here once and is then cleared.
        /// </summary>
        private void AfterLastPage(PrintPageEventArgs ppea)
        {
            ppea.HasMorePages = false;

            if (this.m_GetalTeGroot)
            {
                this.m_Meldingen.Add(ProjectResources.BRB0728);
                this.m_GetalTeGroot = false;
            }
            if (this.m_Meldingen.Count > 0)
            {
                StringBuilder meldingen = new StringBuilder();
                int i = 0;
                foreach (string melding in this.m_Meldingen)
                {
                    if (i++ > 6)
                    {
                        meldingen.Append(string.Format(ProjectResources.BRB0800, i, this.m_Meldingen.Count)).Append(Environment.NewLine);
                        break;
                    }
                    meldingen.Append(string.Format("- {0}", melding)).Append(Environment.NewLine);
                }
                MessageBox.Show(meldingen.ToString(), ProjectResources.BRB0801, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Called before each page. The first call records the printer's orientation. After that,
        /// the page's Landscape is changed only when _Landscape differs from the value last handed
        /// over, so changing _Landscape between pages takes effect on the next page.
        /// </summary>
        public void OnQueryPageSettings(object obj, QueryPageSettingsEventArgs qpsea)
        {
            if (this.m_PageSettingsLandscape == 0)
                this.m_PageSettingsLandscape = (qpsea.PageSettings.Landscape ? 1 : 2);

            int pageSettingsLandscape = (this._Landscape ? 1 : 2);
            if (this.m_PageSettingsLandscape != pageSettingsLandscape)
            {
                this.m_PageSettingsLandscape = pageSettingsLandscape;
                qpsea.PageSettings.Landscape = (this.m_PageSettingsLandscape == 1);
            }
        }

        /// <summary>
        /// Writes each kind of extra log message at most once, while its bit stays set in
        /// m_ExtraLogboekMelding. For a number too large for its column, the line is inserted
        /// before the last log line (or at 0 in an empty log), and m_GetalTeGroot makes
        /// AfterLastPage add a warning. Returns whether a line was written.
        /// </summary>
        protected bool ExtraLogboekMelding(EExtraLogboekMelding melding)
        {
            bool geschreven = false;
            if ((this.m_ExtraLogboekMelding & melding) == 0)
            {
                if (melding == EExtraLogboekMelding.GetalTeGrootVoorKolom)
                {
                    int aantal = 0;
                    if (this._logboek.Regels.Count > 0)
                        aantal = this._logboek.Regels.Count - 1;
                    this._logboek.Invoegen(aantal, ProjectResources.BRB0729);
                    geschreven = true;
                    this.m_GetalTeGroot = true;
                }
                this.m_ExtraLogboekMelding |= melding;
            }
            return geschreven;
        }
        /// <summary>
        /// Hook to change the font per table column; the base keeps it.
        /// </summary>
        protected virtual void FontAanpassen(ref Font font, int tabelKolomNr)
        {
        }

        public Brush GeefKolomBrush_BG(int kIndex)
        {
            return this.m_PrintKolom[kIndex].Brush_BG;
        }

        /// <summary>
        /// The column's own foreground wins, otherwise the layout's global one. GeefKolomBrush_BG
        /// has no such fallback and may return null.
        /// </summary>
        public Brush GeefKolomBrush_FG(int kIndex)
        {
            Brush brush = this.m_PrintKolom[kIndex].Brush_FG;
            if (brush != null)
                return brush;
            return this.m_Brush_FG;
        }

        /// <summary>
        /// The column's font, or the layout's global font when the column sets none.
        /// </summary>
        public Font GeefKolomFont(int kIndex)
        {
            Font font = this.m_PrintKolom[kIndex].Font;
            if (font != null)
                return font;
            return this.m_GlobaalFont;
        }

        /// <summary>
        /// Hook that supplies the table and layout name used by InstellenTabel; the base returns
        /// the current ones.
        /// </summary>
        protected virtual IROTabel GeefTabel(out string opmaakNaam)
        {
            opmaakNaam = this.m_OpmaakNaam;
            return this.m_Tabel;
        }

        /// <summary>
        /// Base cell text is the table field formatted as a string; subclasses may supply other
        /// text.
        /// </summary>
        protected virtual string GeefTekst(int tabelKolomNr, int rijNr)
        {
            return this.m_Tabel.VeldString(tabelKolomNr, this.m_RijNr);
        }

        /// <summary>
        /// TekstHoogte measures this text below the main text and adds its lines to the row height.
        /// The base returns none, so nothing is added.
        /// </summary>
        protected virtual string GeefExtraTekst(int tabelKolomNr, int rijNr)
        {
            return string.Empty;
        }

        /// <summary>
        /// When this returns false, TekstHoogte counts the column's main text as a single line.
        /// </summary>
        protected virtual bool MagTekstMeerdereRegels(int tabelKolomNr)
        {
            return true;
        }

        /// <summary>
        /// Builds what drawing needs from table and layout: row count, width factor, global font
        /// and brushes, grid settings, one BPrintKolom per column with its x offset, one
        /// BPrintRijsoort per row kind, and the column headers. It leaves m_RijNr at -1, so
        /// VolgendeRegel must follow to reach row 0. It does nothing without a table or layout.
        /// </summary>
        protected void InitPrintRegels()
        {
            if (this.m_Tabel == null || this.m_Opmaak == null)
                return;
            this.m_AantalRijen = this.m_Tabel.AantalRijen();
            this.m_RijNr = -1;

            int i;
            // With alignment the stored widths are summed. Narrowing sets the factor to body width
            // / sum. Otherwise a sum wider than the unscaled margin goes to a graphics scale and
            // the factor stays 1, and a narrower sum is stretched. Example: margin 600 and widths
            // 800 give a 0.75 scale with factor 1; widths 400 give factor 1.5.
            if (this._PrintUitlijnenPagina || (!this._VasteBreedte && this.m_BreedteFactor < 0))
            {
                int uitlijbareBreedte = 0;
                this.m_BreedteFactor = 1.0f;
                for (i = 0; i < this.m_AantalKolommen; i++)
                {
                    BOpmaakKolom kolom = this.m_Opmaak.GeefKolom(i);
                    uitlijbareBreedte += kolom._Breedte;
                }
                if (this._PrintUitlijnenVersmallen)
                {
                    this.m_BreedteFactor = (uitlijbareBreedte > 0)
                                         ? (float)this.m_Marge.Width / (float)uitlijbareBreedte
                                         : 1.0f;
                }
                else
                {
                    if (uitlijbareBreedte > 0)
                    {
                        this.m_BreedteFactor = this.m_PrintVerschaling._OnverschaaldeMargeBreedte / (float)uitlijbareBreedte;
                    }
                    if (this.m_BreedteFactor < 1 && this.m_BreedteFactor != 0)
                    {
                        this.m_PrintVerschaling._GewensteBreedteFactor = this.m_BreedteFactor;
                        this.m_BreedteFactor = 1.0f;
                    }
                    else
                    {
                        this.m_PrintVerschaling._GewensteBreedteFactor = 1.0f;
                    }
                }
            }
            else
            {
                // Without alignment the widths stay as stored. With fixed widths, the fitting
                // columns and m_TabelBreedte are worked out again against the header/footer width.
                this.m_BreedteFactor = -1.0f;
                if (this._VasteBreedte)
                    this.BepaalBreedte(this.m_KopVoetMarge.Width);
            }

            this.m_GlobaalFont = this.m_Opmaak._Eigenschappen.MaakFont(true);

            // The global foreground is the layout's colour, or black. The background stays null
            // when unset, and then nothing is filled.
            BToegepasteGridEigenschap eigenschap = this.m_Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelForegroundKolom);
            if (eigenschap != null)
                this.m_Brush_FG = new SolidBrush(((BTGE_Kleur)eigenschap)._Waarde);
            else
                this.m_Brush_FG = Brushes.Black;

            eigenschap = this.m_Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom);
            if (eigenschap != null)
                this.m_Brush_BG = new SolidBrush(((BTGE_Kleur)eigenschap)._Waarde);
            else
                this.m_Brush_BG = null;

            // Zero-as-space and the decimal count from the layout are defaults only; each
            // BPrintKolom lets the column's own settings override them.
            bool nulAlsSpatie = false;
            eigenschap = this.m_Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.EgsCellTypeSpecShowZeroAsSpace);
            if (eigenschap != null)
            {
                nulAlsSpatie = ((BTGE_Boolean)eigenschap)._Waarde;
            }

            int aantalDecimalen = this.m_Opmaak._Eigenschappen.AantalDecimalen(2);
            // Both grid directions default to on when the layout does not set them.
            eigenschap = this.m_Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.GridHorizontaal);
            if (eigenschap != null)
            {
                this.m_GridHorizontaal = ((BTGE_Boolean)eigenschap)._Waarde;
            }
            else
            {
                this.m_GridHorizontaal = true;
            }
            eigenschap = this.m_Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.GridVerticaal);
            if (eigenschap != null)
            {
                this.m_GridVerticaal = ((BTGE_Boolean)eigenschap)._Waarde;
            }
            else
            {
                this.m_GridVerticaal = true;
            }

            // Each column's x offset is the sum of the scaled widths before it. Example: widths
            // 100 and 150 with factor 1.5 give offsets 0 and 150.
            this.m_PrintKolom = new BPrintKolom[this.m_AantalKolommen];
            float xPos = 0;
            for (i = 0; i < this.m_AantalKolommen; i++)
            {
                BOpmaakKolom kolom = this.m_Opmaak.GeefKolom(i);
                BPrintKolom printKolom = this.m_PrintKolom[i] = new BPrintKolom(kolom._Eigenschappen, kolom._Datatype, aantalDecimalen, nulAlsSpatie);
                printKolom.XPos = xPos;

                xPos += kolom._Breedte * this._BreedteFactor;
            }

            // Row kinds are matched by position: the i-th kind the table reports gets the layout's
            // i-th row kind.
            IBijzondereTabel bijzondereTabel = this.m_Tabel as IBijzondereTabel;
            this.m_RijSoorten = this.m_Tabel.RijSoorten();
            this.m_PrintRijsoort = new BPrintRijsoort[this.m_RijSoorten.Length];
            for (i = 0; i < this.m_RijSoorten.Length; i++)
            {
                BPrintRijsoort printRijsoort = this.m_PrintRijsoort[i] = new BPrintRijsoort();
                BOpmaakRijSoort rijsoort = this.m_Opmaak.GeefRijSoort(i);

                printRijsoort.Font = rijsoort._Eigenschappen.MaakFont(false);
                eigenschap = rijsoort._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelForegroundKolom);
                if (eigenschap != null)
                    printRijsoort.Brush_FG = new SolidBrush(((BTGE_Kleur)eigenschap)._Waarde);
                eigenschap = rijsoort._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom);
                if (eigenschap != null)
                    printRijsoort.Brush_BG = new SolidBrush(((BTGE_Kleur)eigenschap)._Waarde);
                printRijsoort.TypeVAlign = ETypeVAlign.General;
                eigenschap = rijsoort._Eigenschappen.GeefGridEigenschap(EgsID.CelTekst_TekstUitlijningV);
                if (eigenschap != null)
                {
                    printRijsoort.TypeVAlign = (ETypeVAlign)(((BTGE_Integer)eigenschap)._Waarde);
                }

                // -1 means the row kind does not span. A row kind spans only when the layout sets
                // MergeKolommen and the table names a column for it. That column number is capped
                // at the layout's column count, and the setting's value is how many columns the
                // span covers.
                printRijsoort.SpanTabelKolomNr = -1;
                eigenschap = rijsoort._Eigenschappen.GeefGridEigenschap(EgsID.MergeKolommen);
                if (eigenschap != null && bijzondereTabel != null)
                {
                    int tabelKolomNr = bijzondereTabel.BijzondereKolom("uitsmeerbaar", rijsoort);
                    if (tabelKolomNr >= 0)
                    {
                        if (tabelKolomNr > this.m_Opmaak.AantalKolommen())
                            tabelKolomNr = this.m_Opmaak.AantalKolommen();
                        printRijsoort.SpanTabelKolomNr = tabelKolomNr;
                        printRijsoort.SpanAantalKolommen = ((BTGE_Integer)eigenschap)._Waarde;
                    }
                }
            }
            this.m_KolomKoppen.Init(this);
        }

        /// <summary>
        /// Applies the layout's orientation to the dialog's document only when the printer can
        /// print landscape. No setting keeps the printer's choice, and values other than 0 and 1
        /// change nothing.
        /// </summary>
        private void InstellenPapierstand()
        {
            if (this.m_Opmaak != null && this.m_PrintDialog != null)
            {
                PrintDocument document = this.m_PrintDialog.Document;
                if (document.PrinterSettings.LandscapeAngle != 0)
                {
                    int standaardSettingPagina = -1;
                    BToegepasteGridEigenschap eigenschap = this.m_Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.PrinterPaginaStand);
                    if (eigenschap != null)
                    {
                        standaardSettingPagina = ((BTGE_Integer)eigenschap)._Waarde;
                    }
                    switch (standaardSettingPagina)
                    {
                        case -1: // Opmaak: settings printer
                            break;
                        case 0: // Opmaak: staand
                            document.DefaultPageSettings.Landscape = false;
                            break;
                        case 1: // Opmaak: liggend
                            document.DefaultPageSettings.Landscape = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the table and layout name through GeefTabel. A different table drops the current
        /// layout. A missing layout is read again, trimmed for an estimate table, passed to
        /// OpmaakAanpassen and kept as the start layout for BijEindePrint. The column count is then
        /// taken from the layout.
        /// </summary>
        protected void InstellenTabel()
        {
            string opmaakNaam;
            IROTabel tabel = this.GeefTabel(out opmaakNaam);

            if (this.m_Tabel != tabel)
            {
                this.m_Tabel = tabel;
                this.m_Opmaak = null;
            }

            if (this.m_Opmaak == null && tabel != null)
            {
                IOpmaakUi opmaakUi = BTabelOpmaakUi.MaakOpmaakUi();
                this.m_OpmaakNaam = opmaakNaam;
                this.m_Opmaak = opmaakUi.Inlezen(this.m_Tabel, this.m_OpmaakNaam, false);
                if (tabel is BBegrotingTabel)
                    StandaardOpmaakAfdrukken(opmaakUi, this.m_Opmaak);

                this.OpmaakAanpassen(ref this.m_Opmaak);

                this.m_StartOpmaak = this.m_Opmaak;

                this.m_AantalKolommen = this.m_Opmaak.AantalKolommen();

                this.m_Init &= ~1; // zodat initprintregels opnieuw wordt gerund
            }
        }

        /// <summary>
        /// True while nothing has been placed below the body top, or below the header/footer top
        /// when afgezienvankoptekst is false.
        /// </summary>
        protected bool IsPaginaLeeg(bool afgezienvankoptekst)
        {
            return (this.m_Y <= (afgezienvankoptekst ? this.m_Marge.Top : this.m_KopVoetMarge.Top));
        }

        /// <summary>
        /// True once the position reaches the body bottom, or the header/footer bottom when
        /// afgezienvanvoettekst is false. After Voettekst it holds either way.
        /// </summary>
        protected bool IsPaginaVol(bool afgezienvanvoettekst)
        {
            return (this.m_Y >= (afgezienvanvoettekst ? this.m_Marge.Bottom : this.m_KopVoetMarge.Bottom));
        }

        /// <summary>
        /// The header is drawn only on pages that are printed, but the position always moves to the
        /// body top, so skipped pages lay out the same way.
        /// </summary>
        protected void Koptekst(Graphics graphics)
        {
            if (this.m_PrintPagina)
                this.m_PrintKopVoet.PrintKoptekst(this.m_PaginaNr + this.PaginaNrVerschuiving(), graphics);
            this.m_Y = this.m_Marge.Top;
        }

        /// <summary>
        /// Wraps a value as chosen by BepaalWaardeMarkering: [v], (v) or *v; Geen leaves it as it
        /// is.
        /// </summary>
        private void MarkeerWaarde(int tabelKolomNr, int rijNr, ref string waarde)
        {
            switch (this.BepaalWaardeMarkering(tabelKolomNr, rijNr))
            {
                case BPrintDoc.EMarkering.RechteHaken:
                    waarde = "[" + waarde + "]";
                    break;
                case BPrintDoc.EMarkering.RondeHaakjes:
                    waarde = "(" + waarde + ")";
                    break;
                case BPrintDoc.EMarkering.Sterretje:
                    waarde = "*" + waarde;
                    break;
            }
        }

        protected virtual BPrintDoc.EMarkering BepaalWaardeMarkering(int tabelKolomNr, int rijNr)
        {
            return BPrintDoc.EMarkering.Geen;
        }

        /// <summary>
        /// Continues backgrounds and vertical grid lines from yPos down to the body bottom, so
        /// columns reach the end of the page; with a frame it also draws the closing line. It is
        /// skipped when disabled, when yPos is already past the bottom, or when m_PrintKolom no
        /// longer matches the column count. Drawing happens in scaled units between Verschalen and
        /// TerugVerschalen.
        /// </summary>
        protected void MargeOpvullen(float yPos, Graphics graphics)
        {
            if (!this.m_MargeOpvullen || this.m_Opmaak == null || this.m_PrintKolom == null || this.m_AantalKolommen != this.m_PrintKolom.Length)
                return;
            float margeRest = ((float)this.m_Marge.Bottom - yPos);
            if (margeRest < 0)
                return;

            this.m_PrintVerschaling.Verschalen(graphics, ref this.m_Marge);

            float margeLinks = this.m_Marge.Left;
            if (this.m_Brush_BG != null && sBerekenTotaalPagina)
                graphics.FillRectangle(this.m_Brush_BG, margeLinks, yPos, this._TabelBreedte, margeRest);
            for (int i = 0; i < this.m_AantalKolommen; i++)
            {
                float kolombreedte = this.m_Opmaak.GeefKolom(i)._Breedte * this._BreedteFactor;
                Brush brush = this.GeefKolomBrush_BG(i);
                if (brush != null && sBerekenTotaalPagina)
                    graphics.FillRectangle(brush, margeLinks, yPos, kolombreedte, margeRest);

                if (this.m_GridVerticaal && sBerekenTotaalPagina)
                {
                    if (i == 0)
                        graphics.DrawLine(Pens.DarkGray, margeLinks, yPos, margeLinks, yPos + margeRest);
                    graphics.DrawLine(Pens.DarkGray, (float)(margeLinks + kolombreedte), yPos, (float)(margeLinks + kolombreedte), yPos + margeRest);
                }
                margeLinks += kolombreedte;
            }
            if (this.m_Kader && sBerekenTotaalPagina)
            {
                graphics.DrawLine(Pens.DarkGray, this.m_Marge.Left, yPos + margeRest, margeLinks, yPos + margeRest);
            }

            this.m_PrintVerschaling.TerugVerschalen(graphics, ref this.m_Marge);
        }

        /// <summary>
        /// Height of one printed item, split into text and extra space. Example: _Hoogte 20, then
        /// ExtraHoogte(5), gives 25 with 5 extra, so _TekstHoogte stays 20; it never goes below 0.
        /// </summary>
        protected class BPrintitemHoogte
        {
            public float _Hoogte { get; set; }
            public float _ExtraHoogte { get; set; }
            public float _TekstHoogte { get { return Math.Max(0.0f, _Hoogte - _ExtraHoogte); } }

            public void ExtraHoogte(float extra)
            {
                _Hoogte += extra;
                _ExtraHoogte += extra;
            }
        }

        /// <summary>
        /// Measures the current row. When less than one line height is available, it returns the
        /// bare line height, which makes PrintRegels start a new page unless this is the page's
        /// first row. Otherwise it returns the needed text height, capped by the space available.
        /// </summary>
        protected virtual BPrintitemHoogte MeetRegel(float beschikbareHoogte, float maxHoogte, Graphics graphics)
        {
            float regelHoogte = this.RegelHoogte();
            BPrintitemHoogte hoogte = new BPrintitemHoogte { _Hoogte = regelHoogte, _ExtraHoogte = 0.0f };
            if (beschikbareHoogte >= regelHoogte)
            {
                float tekstHoogte = this.TekstHoogte(regelHoogte, graphics);
                hoogte._Hoogte = Math.Min(tekstHoogte, beschikbareHoogte);
            }
            return hoogte;
        }

        /// <summary>
        /// Hook to change a freshly read layout before it becomes the start layout.
        /// </summary>
        protected virtual void OpmaakAanpassen(ref BTabelOpmaak opmaak)
        {
        }

        /// <summary>
        /// The standard layout of the estimate table (no layout stored for it) holds every column of
        /// the table, far more than a page holds; it prints a line's code, description, quantity,
        /// unit, unit price and total.
        /// </summary>
        protected static void StandaardOpmaakAfdrukken(IOpmaakUi opmaakUi, BTabelOpmaak opmaak)
        {
            if (!opmaakUi._IsStandaardOpmaak)
                return;
            // The kept columns are looked up while they are still in the layout; then every column
            // is removed and these are added back in the array's order.
            var kolommen = s_StandaardOpmaakKolommen.Select(gegeven => opmaak.FindKolom((int)gegeven)!).ToList();
            while (opmaak.AantalKolommen() > 0)
                opmaak.KolomVerwijderen(0);
            kolommen.ForEach(opmaak.KolomToevoegen);
        }

        /// <summary>
        /// Releases the header/footer printer's resources. Brushes and the string format are left
        /// to Dispose.
        /// </summary>
        public virtual void Opruimen()
        {
            if (this.m_PrintKopVoet != null)
                this.m_PrintKopVoet.Opruimen();
        }

        /// <summary>
        /// Offset added to the page number wherever headers and footers are measured or printed; it
        /// is 0 in the base.
        /// </summary>
        protected virtual int PaginaNrVerschuiving()
        {
            return 0;
        }

        /// <summary>
        /// Draws the column headers at the body's left edge in scaled units, with the table width,
        /// and moves y below them. The scale stays applied; PrintRegels undoes it at its end.
        /// </summary>
        protected void PrintKolomKoppen(Graphics graphics, ref float y)
        {
            this.m_PrintVerschaling.Verschalen(graphics, ref this.m_Marge);
            this.m_KolomKoppen._Breedte = this._TabelBreedte;
            this.m_KolomKoppen.PrintKolomKoppen(graphics, this.m_Marge.Left, ref y, this.m_Kader, this.m_PrintPagina);
        }

        /// <summary>
        /// Lays out one page and returns true once every row is printed. The first call after
        /// initialisation builds the print rows and steps to row 0. Page 0 gets only the cover and
        /// never ends the run. Otherwise header, rows and footer follow in that order, because each
        /// sets m_Y for the next.
        /// </summary>
        protected virtual bool PrintPagina(Graphics graphics)
        {
            if ((this.m_Init & 1) == 0)
            {
                this.m_Init |= 1;
                this.InitPrintRegels();
                this.VolgendeRegel();
            }

            if (this.m_PaginaNr == 0)
            {
                this.m_PrintKopVoet.PrintVoorblad(graphics);
                return false;
            }

            this.Koptekst(graphics);
            bool toonDitOnderdeel = this.PrintRegels(graphics, true);
            this.Voettekst(graphics);

            return toonDitOnderdeel;
        }

        protected virtual void PrintRegel(float printitemHoogte, float yPos, Graphics graphics)
        {
        }

        /// <summary>
        /// Draws the current row at yPos over the item height: row background, then per column its
        /// value, background and vertical lines, then the horizontal line. Numbers are read only on
        /// printed pages. Text is also measured on skipped pages, so the carried-over rest stays
        /// right. A negative row number draws nothing.
        /// </summary>
        protected virtual void PrintRegel(BPrintitemHoogte printitemHoogte, float yPos, Graphics graphics, int rowNumber)
        {
            if (rowNumber < 0)
                return;
            float regelHoogte = this.RegelHoogte();
            float itemHoogte = printitemHoogte._Hoogte;

            char rijSoort = this.RijSoort();
            int rijsoortIndex = this.m_Opmaak.GeefRijSoortIndex(rijSoort);
            bool geprintPrintRijsoort_BG = false;

            float xPos = this.m_Marge.Left;
            if (this.m_PrintPagina)
            {
                // A row kind's own background covers the whole row and replaces the column
                // backgrounds. Without one, the global background is drawn and column backgrounds
                // go on top of it.
                Brush bg = this.m_PrintRijsoort[rijsoortIndex].Brush_BG;
                if (bg == null)
                    bg = this.m_Brush_BG;
                else
                    geprintPrintRijsoort_BG = true;
                if (bg != null && sBerekenTotaalPagina)
                    graphics.FillRectangle(bg, xPos, yPos, this._TabelBreedte, itemHoogte);
            }

            float xPrintPos = yPos;
            int uitsmeersterkte = 0;

            for (int kolomIndex = 0; kolomIndex < this.m_AantalKolommen; kolomIndex++)
            {
                string waarde = string.Empty;
                bool meerdereRegelsStringFormat = false;
                bool negatiefGroen = false;
                this.m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;

                BPrintKolom printKolom = this.m_PrintKolom[kolomIndex];
                BOpmaakKolom kolom = this.m_Opmaak.GeefKolom(kolomIndex);
                int kolomTabelKolomNr = kolom._TabelKolomNr;
                switch (kolom._Datatype._Datatype)
                {
                    case EDatatype.Double:
                        // The number stays empty in a rest-text pass, when VeldDouble sets its out
                        // flag, or when the value is zero and zero is shown as a space.
                        if (this.m_PrintPagina && !this.m_RestTeksten)
                        {
                            bool mag;
                            double doubleWaarde = this.m_Tabel.VeldDouble(kolomTabelKolomNr, rowNumber, out mag);
                            if (!mag)
                            {
                                if (doubleWaarde != 0 || !printKolom.NulAlsSpatie)
                                {
                                    waarde = printKolom.Dbl2Str(doubleWaarde, kolom._Datatype._DoubleType, this.m_ValutaTeken, false);
                                    this.MarkeerWaarde(kolomTabelKolomNr, rowNumber, ref waarde);

                                    // Negative values in a column with NegRood are drawn with the
                                    // red brush.
                                    negatiefGroen = (doubleWaarde < 0 && printKolom.NegRood);
                                }
                            }
                        }
                        break;
                    case EDatatype.Integer:
                        if (this.m_PrintPagina && !this.m_RestTeksten)
                        {
                            bool mag;
                            int integerWaarde = this.m_Tabel.VeldInteger(kolomTabelKolomNr, rowNumber, out mag);
                            if (!mag)
                            {
                                if (integerWaarde != 0 || !printKolom.NulAlsSpatie)
                                {
                                    waarde = integerWaarde.ToString();
                                    this.MarkeerWaarde(kolomTabelKolomNr, rowNumber, ref waarde);

                                    negatiefGroen = (integerWaarde < 0 && printKolom.NegRood);
                                }
                            }
                        }
                        break;
                    case EDatatype.Boolean:
                        if (this.m_PrintPagina && !this.m_RestTeksten && this.m_Tabel.VeldBoolean(kolomTabelKolomNr, rowNumber))
                        {
                            waarde = ProjectResources.BRB0748;
                            this.MarkeerWaarde(kolomTabelKolomNr, rowNumber, ref waarde);
                        }
                        break;
                    case EDatatype.Tekst:
                        // In a rest-text pass, the column continues with the text left over from
                        // the previous page; with none left, the cell stays empty.
                        if (this.m_RestTeksten)
                        {
                            waarde = printKolom._RestTekst;
                            if (waarde == null)
                            {
                                waarde = string.Empty;
                                break;
                            }
                        }
                        else
                        {
                            waarde = this.GeefTekst(kolomTabelKolomNr, rowNumber) ?? string.Empty;
                            this.MarkeerWaarde(kolomTabelKolomNr, rowNumber, ref waarde);
                        }
                        // Multi-line columns may draw past their box (NoClip) and are measured
                        // below; other cells are kept on one line (NoWrap).
                        if (printKolom.MeerdereRegels)
                        {
                            this.m_StringFormat.FormatFlags = StringFormatFlags.NoClip;
                            meerdereRegelsStringFormat = true;
                        }
                        break;
                }

                float kolombreedte = kolom._Breedte;

                // A spanning row kind widens its span column over the following columns:
                // SpanAantalKolommen 0 means up to the last column, n means n columns in all.
                // Example: 6 columns with the span at index 1 and 0 add 4 widths, and the loop
                // later jumps 4 ahead, ending the row. Columns beyond the layout add nothing.
                if (kolom._TabelKolomNr == this.m_PrintRijsoort[rijsoortIndex].SpanTabelKolomNr)
                {
                    int aantalKolommen = this.m_PrintRijsoort[rijsoortIndex].SpanAantalKolommen;
                    if (aantalKolommen == 0)
                    {
                        uitsmeersterkte = this.m_AantalKolommen - kolomIndex - 1;
                    }
                    else
                    {
                        uitsmeersterkte = aantalKolommen - 1;
                    }
                    for (int i = uitsmeersterkte; i > 0; i--)
                    {
                        if (kolomIndex + i < this.m_Opmaak.AantalKolommen())
                        {
                            BOpmaakKolom kolomVerbreed = this.m_Opmaak.GeefKolom(kolomIndex + i);
                            kolombreedte += kolomVerbreed._Breedte;
                        }
                    }
                }

                // Scaled by the absolute factor, so an unaligned -1 leaves the width as stored.
                kolombreedte *= this._BreedteFactor;

                if (this.m_PrintPagina)
                {
                    if (!geprintPrintRijsoort_BG)
                    {
                        Brush brush = this.GeefKolomBrush_BG(kolomIndex);
                        if (brush != null && sBerekenTotaalPagina)
                            graphics.FillRectangle(brush, xPos, yPos, kolombreedte, itemHoogte);
                    }
                    if (this.m_GridVerticaal && sBerekenTotaalPagina)
                    {
                        if (kolomIndex == 0)
                            graphics.DrawLine(Pens.DarkGray, xPos, (float)yPos, xPos, yPos + itemHoogte);
                        graphics.DrawLine(Pens.DarkGray, xPos + kolombreedte, (float)yPos, xPos + kolombreedte, yPos + itemHoogte);
                    }
                }

                if (waarde.Length != 0)
                {
                    this.m_StringFormat.Alignment = printKolom.Alignment;
                    this.m_StringFormat.Trimming = printKolom.Trimming;

                    BPrintRijsoort printRijsoort = this.m_PrintRijsoort[rijsoortIndex];
                    switch (printRijsoort.TypeVAlign)
                    {
                        case ETypeVAlign.Center:
                            this.m_StringFormat.LineAlignment = StringAlignment.Center;
                            break;
                        case ETypeVAlign.Bottom:
                            this.m_StringFormat.LineAlignment = StringAlignment.Far;
                            break;
                        case ETypeVAlign.Top:
                            this.m_StringFormat.LineAlignment = StringAlignment.Near;
                            break;
                        case ETypeVAlign.General:
                            this.m_StringFormat.LineAlignment = StringAlignment.Near;
                            break;
                    }

                    // The font comes from the row kind, then the column, then the global layout.
                    // The foreground follows the same order, with red overriding for negative
                    // values.
                    Font font = printRijsoort.Font;
                    if (font == null)
                        font = this.GeefKolomFont(kolomIndex);
                    this.FontAanpassen(ref font, kolom._TabelKolomNr);
                    Brush foreground = negatiefGroen ? Brushes.Red : printRijsoort.Brush_FG;
                    if (foreground == null)
                        foreground = this.GeefKolomBrush_FG(kolomIndex);

                    // The box starts at the row top, is one line high, and leaves the column's
                    // right space free.
                    RectangleF rectangle = new RectangleF(xPos, xPrintPos, kolombreedte - printKolom.m_RuimteRechts, regelHoogte);
                    if (meerdereRegelsStringFormat)
                    {
                        float currentFontHeight = font.GetHeight(graphics);
                        // Multi-line text gets as many whole font lines as fit the row height.
                        // What MeasureString cannot fit is kept as rest text for the next page,
                        // and the box shrinks to the lines filled, but never below one line.
                        // Example: row height 50 and font height 12 give 4 lines, a box of 48.
                        rectangle.Height = (float)Math.Floor((itemHoogte / currentFontHeight)) * currentFontHeight;
                        int charactersFitted;
                        int linesFilled;
                        graphics.MeasureString(waarde, font,
                            rectangle.Size, this.m_StringFormat,
                            out charactersFitted, out linesFilled);
                        if (charactersFitted == waarde.Length)
                        {
                            printKolom._RestTekst = null;
                        }
                        else
                        {
                            printKolom._RestTekst = waarde.SubstringSafe(charactersFitted);
                        }

                        rectangle.Height = currentFontHeight * linesFilled;

                        if (rectangle.Height < regelHoogte)
                            rectangle.Height = regelHoogte;
                    }


                    if (this.m_PrintPagina && sBerekenTotaalPagina)
                        graphics.DrawString(waarde, font, foreground, rectangle, this.m_StringFormat);
                }

                xPos += kolombreedte;

                // After a spanning cell, the covered columns are skipped.
                if (uitsmeersterkte > 0)
                {
                    kolomIndex += uitsmeersterkte;
                    uitsmeersterkte = 0;
                }
            }

            // Closing line under the row, across the table width.
            if (this.m_PrintPagina && sBerekenTotaalPagina && this.m_GridHorizontaal)
                graphics.DrawLine(Pens.DarkGray, this.m_Marge.Left, yPos + itemHoogte, this.m_Marge.Left + this._TabelBreedte, yPos + itemHoogte);
        }

        /// <summary>
        /// Puts back a snapshot from BewaarToestand, including the message list and scaling object
        /// it took over, so printing can resume from that page and row. The stored orientation is
        /// forgotten, so the next OnQueryPageSettings reads it again. A null snapshot changes
        /// nothing.
        /// </summary>
        public virtual void HerstelToestand(BPrintDocToestand printDocToestand)
        {
            if (printDocToestand != null)
            {
                this.m_Init = printDocToestand._Init;
                this.m_PaginaNr = printDocToestand._PaginaNr;
                this.m_RijNr = printDocToestand._RijNr;
                this.m_Meldingen = printDocToestand._Meldingen;
                this.m_Opmaak = printDocToestand._Opmaak;
                this.m_Tabel = printDocToestand._Tabel;
                this.m_AantalKolommen = printDocToestand._AantalKolommen;
                this.m_Marge = printDocToestand._Marge;
                this.m_KopVoetMarge = printDocToestand._KopVoetMarge;
                this.m_KopVoetMargeOrig = printDocToestand._KopVoetMargeOrig;
                this.m_PrintOrientatieStaand = printDocToestand._PrintOrientatieStaand;

                this.m_PrintVerschaling = printDocToestand._PrintVerschaling;
                this.m_Landscape = printDocToestand._Landscape;
                this.m_PageSettingsLandscape = 0;
            }
        }

        public virtual BPrintDocToestand BewaarToestand()
        {
            BPrintDocToestand toestand = new BPrintDocToestand();
            this.BewaarToestand(toestand);
            return toestand;
        }

        /// <summary>
        /// The message list and scaling object move into the snapshot. The document goes on with a
        /// copy of the messages and a new scaling object, so later printing leaves the snapshot as
        /// it was taken. The margins are structs and are copied.
        /// </summary>
        public void BewaarToestand(BPrintDocToestand toestand)
        {
            toestand._Init = this.m_Init;
            toestand._PaginaNr = this.m_PaginaNr;
            toestand._RijNr = this.m_RijNr;
            toestand._Meldingen = this.m_Meldingen;
            this.m_Meldingen = new List<string>(this.m_Meldingen);
            toestand._Opmaak = this.m_Opmaak;
            toestand._Tabel = this.m_Tabel;
            toestand._AantalKolommen = this.m_AantalKolommen;
            toestand._Marge = this.m_Marge;
            toestand._KopVoetMarge = this.m_KopVoetMarge;
            toestand._KopVoetMargeOrig = this.m_KopVoetMargeOrig;
            toestand._PrintOrientatieStaand = this.m_PrintOrientatieStaand;

            toestand._PrintVerschaling = this.m_PrintVerschaling;
            this.m_PrintVerschaling = new BPrintVerschaling();
            toestand._Landscape = this.m_Landscape;
        }

        /// <summary>
        /// Fills the body from m_Y down. When a row would not fit together with headers still to
        /// come, the rest of the margin is filled and the loop stops. The first row of a page is
        /// always printed, so every page takes at least one row. Headers go above that row, which
        /// is then measured again in the space left. Returns true after the last row.
        /// </summary>
        protected bool PrintRegels(Graphics graphics, bool kolomKoppen)
        {
            float kolomkopHoogte = (kolomKoppen) ? this.m_KolomKoppen._Hoogte : 0.0F;
            float beschikbareHoogte = this.m_Marge.Bottom - this.m_Y;

            bool klaar = false, eersteRegel = true;
            while (this.m_Y <= this.m_Marge.Bottom)
            {
                // Scaling is applied inside the loop and undone once at the end; repeated calls
                // add no further scale while the factor is unchanged.
                this.m_PrintVerschaling.Verschalen(graphics, ref this.m_Marge);

                BPrintitemHoogte printitemHoogte = this.MeetRegel(this.m_Marge.Bottom - this.m_Y, beschikbareHoogte, graphics);
                float itemHoogte = printitemHoogte._Hoogte;

                if (this.m_Y + kolomkopHoogte + itemHoogte > this.m_Marge.Bottom && !eersteRegel)
                {
                    if (this.m_PrintPagina)
                        this.MargeOpvullen(this.m_Y, graphics);
                    break;
                }

                if (kolomKoppen)
                {
                    this.PrintKolomKoppen(graphics, ref this.m_Y);
                    kolomKoppen = false;
                    kolomkopHoogte = 0;
                    printitemHoogte = this.MeetRegel(this.m_Marge.Bottom - this.m_Y, this.m_Marge.Bottom - this.m_Y, graphics);
                    itemHoogte = printitemHoogte._Hoogte;
                }

                this.PrintRegel(printitemHoogte, this.m_Y, graphics, this.m_RijNr);
                this.m_Y += itemHoogte;
                eersteRegel = false;
                if (!this.VolgendeRegel())
                {
                    klaar = true;
                    break;
                }
            }

            this.m_PrintVerschaling.TerugVerschalen(graphics, ref this.m_Marge);
            return klaar;
        }

        /// <summary>
        /// True when printing runs on a non-preview controller although the run was started as a
        /// preview.
        /// </summary>
        protected bool PrintVanuitPreviewNaarPrinter()
        {
            return (!this._Preview && this._StartPrintModeIsPreview);
        }

        /// <summary>
        /// The line height set for the current row kind in the layout, otherwise 12; with no
        /// current row it is 12.
        /// </summary>
        protected float RegelHoogte()
        {
            if (this.m_RijNr >= 0)
            {
                char rijSoort = this.RijSoort();
                int rijsoortIndex = this.m_Opmaak.GeefRijSoortIndex(rijSoort);
                BToegepasteGridEigenschap eigenschap = this.m_Opmaak.GeefRijSoort(rijsoortIndex)._Eigenschappen.GeefGridEigenschap(EgsID.Opmaak_RijHoogte);
                if (eigenschap != null)
                    return ((BTGE_Integer)eigenschap)._Waarde;
            }
            return 12;
        }

        /// <summary>
        /// Sets the page number directly; headers and footers still add PaginaNrVerschuiving to it.
        /// </summary>
        protected void ResetPaginaNummer(int startPagina)
        {
            this.m_PaginaNr = startPagina;
        }

        protected virtual char RijSoort()
        {
            return this.m_Tabel.RijSoort(this.m_RijNr);
        }

        /// <summary>
        /// Header/footer variables are matched ignoring case. "document" gives the full path or
        /// only the file name, depending on the HistPadInTitel setting; "naam" gives the table
        /// name; "aantalpaginas" gives the total page count, which is counted once. Unknown
        /// variables give an empty string.
        /// </summary>
        protected virtual string VertaalKopVoetWaarde(string variabele)
        {
            if (String.Compare(variabele, "document", true) == 0)
            {
                if (this._lanraVan.HistPadInTitel.Value.GetValueOrDefault())
                    return this.m_Document;
                else
                    return Path.GetFileName(this.m_Document);
            }

            if (String.Compare(variabele, "naam", true) == 0 && this.m_Tabel != null)
                return this.m_Tabel.TabelNaam();

            if (String.Compare(variabele, "aantalpaginas", true) == 0)
            {
                this.TelAantalPaginas();
                return this._AantalPaginas.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// 9999 is stored before the counting run, so a request for the same variable during that
        /// run sees a non-zero count and starts no further run.
        /// </summary>
        private void TelAantalPaginas()
        {
            if (this._AantalPaginas == 0)
            {
                this._AantalPaginas = 9999;
                BChild.Afdrukken(AfdrukType.BepalingAantalPaginas, this, false, true, null);
            }
        }

        /// <summary>
        /// Height the current row needs: at least the line height and the row kind's font height,
        /// raised by each text column that wraps or has extra text. Each such column is measured at
        /// its scaled, span-widened width, minus indentation and right space, in at most as many
        /// whole lines as the body holds. Example: font height 10, 3 lines of text plus 2 lines of
        /// extra text gives 50.
        /// </summary>
        protected float TekstHoogte(float regelHoogte, Graphics graphics)
        {
            if (this.m_RijNr < 0 || this.m_RijNr >= this.m_AantalRijen)
                return regelHoogte;

            char rijSoort = this.RijSoort();
            int rijsoortIndex = this.m_Opmaak.GeefRijSoortIndex(rijSoort);

            float hoogte = regelHoogte;
            Font font = this.m_PrintRijsoort[rijsoortIndex].Font;
            if (font != null)
                hoogte = Math.Max(hoogte, font.GetHeight(graphics));

            int uitsmeersterkte = 0;
            this.m_StringFormat.FormatFlags = StringFormatFlags.NoClip;
            for (int kolomIndex = 0; kolomIndex < this.m_AantalKolommen; kolomIndex++)
            {
                BOpmaakKolom kolom = this.m_Opmaak.GeefKolom(kolomIndex);

                if (kolom._Datatype._Datatype != EDatatype.Tekst)
                    continue;

                BPrintKolom printKolom = this.m_PrintKolom[kolomIndex];
                int kolomTabelKolomNr = kolom._TabelKolomNr;

                string waarde;
                string extraWaarde;
                if (this.m_RestTeksten)
                {
                    waarde = printKolom._RestTekst;
                    extraWaarde = null;
                }
                else
                {
                    waarde = this.GeefTekst(kolomTabelKolomNr, this.m_RijNr);
                    extraWaarde = this.GeefExtraTekst(kolomTabelKolomNr, this.m_RijNr);
                }

                bool mrGewenst = this.MagTekstMeerdereRegels(kolomTabelKolomNr);

                // Single-line columns without extra text, and blank texts, add no height.
                if (!printKolom.MeerdereRegels && string.IsNullOrEmpty(extraWaarde))
                    continue;

                if ((waarde == null || waarde.TrimEnd().Length == 0))
                    continue;
                {
                    float kolomBreedte = kolom._Breedte;
                    if (kolom._TabelKolomNr == this.m_PrintRijsoort[rijsoortIndex].SpanTabelKolomNr)
                    {
                        int aantalKolommen = this.m_PrintRijsoort[rijsoortIndex].SpanAantalKolommen;
                        if (aantalKolommen == 0)
                        {
                            uitsmeersterkte = this.m_AantalKolommen - kolomIndex - 1;
                        }
                        else
                        {
                            uitsmeersterkte = aantalKolommen - 1;
                        }
                        for (int i = uitsmeersterkte; i > 0; i--)
                        {
                            // Like PrintRegel, this checks that a spanned column exists in the
                            // layout before reading it.
                            if (kolomIndex + i < this.m_Opmaak.AantalKolommen())
                            {
                                BOpmaakKolom kolomVerbreed = this.m_Opmaak.GeefKolom(kolomIndex + i);
                                kolomBreedte += kolomVerbreed._Breedte;
                            }
                        }
                    }

                    kolomBreedte *= this._BreedteFactor;

                    // Indentation grows with m_InspringNiveau: each level takes Inspringen units
                    // from the width.
                    kolomBreedte -= (this.m_InspringNiveau * printKolom.Inspringen + printKolom.m_RuimteRechts);

                    this.m_StringFormat.Alignment = printKolom.Alignment;
                    this.m_StringFormat.Trimming = printKolom.Trimming;


                    Font font2 = this.m_PrintRijsoort[rijsoortIndex].Font;
                    if (font2 == null)
                        font2 = this.GeefKolomFont(kolomIndex);
                    // Attention rows are measured in bold, because bold text takes more room.
                    if (this.m_Attentie && !font2.Bold)
                        font2 = new Font(font2, FontStyle.Bold | font2.Style);
                    this.FontAanpassen(ref font2, kolom._TabelKolomNr);

                    switch (this.m_PrintRijsoort[rijsoortIndex].TypeVAlign)
                    {
                        case ETypeVAlign.Center:
                            this.m_StringFormat.LineAlignment = StringAlignment.Center;
                            break;
                        case ETypeVAlign.Bottom:
                            this.m_StringFormat.LineAlignment = StringAlignment.Far;
                            break;
                        case ETypeVAlign.Top:
                            this.m_StringFormat.LineAlignment = StringAlignment.Near;
                            break;
                        case ETypeVAlign.General:
                            this.m_StringFormat.LineAlignment = StringAlignment.Near;
                            break;
                    }

                    float currentFontHeight = font2.GetHeight(graphics);
                    float kolomHoogte = (float)Math.Floor((this.m_Marge.Height / currentFontHeight)) * currentFontHeight;
                    SizeF size = new SizeF(kolomBreedte, kolomHoogte);
                    int charactersFitted;
                    int linesFilled;
                    // Columns that may not wrap count their main text as one line.
                    if (!mrGewenst)
                    {
                        linesFilled = 1;
                    }
                    else
                    {
                        graphics.MeasureString(waarde, font2, size, this.m_StringFormat,
                            out charactersFitted, out linesFilled);
                    }
                    // Extra text is measured in the height left below the main lines, and its
                    // lines are added.
                    if (!string.IsNullOrEmpty(extraWaarde))
                    {
                        size = new SizeF(size.Width, size.Height - (linesFilled * currentFontHeight));
                        this.m_StringFormat.FormatFlags = StringFormatFlags.NoClip;
                        int extraLinesFilled;
                        graphics.MeasureString(extraWaarde, font2, size, this.m_StringFormat,
                            out charactersFitted, out extraLinesFilled);
                        linesFilled += extraLinesFilled;
                    }

                    hoogte = Math.Max(hoogte, linesFilled * currentFontHeight);

                    if (uitsmeersterkte > 0)
                    {
                        kolomIndex += uitsmeersterkte;
                        uitsmeersterkte = 0;
                    }
                }
            }
            return hoogte;
        }

        /// <summary>
        /// The footer is drawn only on printed pages, but m_Y moves to the header/footer bottom
        /// either way, which marks the page as full.
        /// </summary>
        protected void Voettekst(Graphics graphics)
        {
            if (this.m_PrintPagina)
                this.m_PrintKopVoet.PrintVoettekst(this.m_PaginaNr + this.PaginaNrVerschuiving(), graphics);
            this.m_Y = this.m_KopVoetMarge.Bottom;
        }

        /// <summary>
        /// Stays on the same row while any column has rest text, setting m_RestTeksten so
        /// PrintRegel draws only that text; otherwise it steps to the next row. Past the last row
        /// it resets to -1 and returns false. m_PrintKolom must be built first by InitPrintRegels,
        /// or the loop over it fails.
        /// </summary>
        protected virtual bool VolgendeRegel()
        {
            this.m_RestTeksten = false;
            foreach (BPrintKolom printKolom in this.m_PrintKolom)
            {
                if (printKolom._RestTekst != null)
                {
                    this.m_RestTeksten = true;
                    return true;
                }
            }
            if (++this.m_RijNr < this.m_AantalRijen)
                return true;
            this.m_RijNr = -1;
            return false;
        }

        /// <summary>
        /// Switches to another table and layout for a while. The current fields are saved once, and
        /// later calls update only the saved row. New column headers are used, print rows are
        /// rebuilt, and printing starts at row 0. OrigineleTabel switches back.
        /// </summary>
        protected void AlternatieveTabel(IROTabel tabel, BTabelOpmaak opmaak)
        {
            this.BewaarPrintDocFields();
            this.m_Tabel = tabel;
            this.m_Opmaak = opmaak;
            this.m_AantalKolommen = this.m_Opmaak.AantalKolommen();
            this.InitPrintRegels();
            this.m_RijNr = 0;
        }

        /// <summary>
        /// Restores the saved table when another one is active, rebuilds the print rows, then sets
        /// back the saved row, because InitPrintRegels resets it to -1.
        /// </summary>
        protected void OrigineleTabel()
        {
            if (this.m_PrintDocFields != null && this.m_PrintDocFields._Tabel != this.m_Tabel)
            {
                this.HerstelPrintDocFields();
                this.InitPrintRegels();
                this.m_RijNr = this.m_PrintDocFields._RijNr;
            }
        }

        private void BewaarPrintDocFields()
        {
            if (this.m_PrintDocFields == null)
            {
                this.m_PrintDocFields = new BPrintDocFields(this.m_Tabel,
                                                            this.m_Opmaak,
                                                            this.m_AantalKolommen,
                                                            this.m_BreedteFactor,
                                                            this.m_PrintVerschaling._GewensteBreedteFactor,
                                                            this.m_RijNr,
                                                            this.m_KolomKoppen,
                                                            this.m_GlobaalFont,
                                                            this.m_Brush_FG,
                                                            this.m_Brush_BG,
                                                            this.m_PrintKolom,
                                                            this.m_PrintRijsoort,
                                                            this.m_RijSoorten,
                                                            this.m_GridHorizontaal,
                                                            this.m_GridVerticaal);
            }
            else
            {
                this.m_PrintDocFields._RijNr = this.m_RijNr;
            }
            // A fresh header object keeps the saved headers unchanged for the original table.
            this.m_KolomKoppen = new BKolomKoppen();
        }

        /// <summary>
        /// Copies back the fields saved by BewaarPrintDocFields; the row number is set by the
        /// caller.
        /// </summary>
        private void HerstelPrintDocFields()
        {
            if (this.m_PrintDocFields != null)
            {
                this.m_Tabel = this.m_PrintDocFields._Tabel;
                this.m_Opmaak = this.m_PrintDocFields._Opmaak;
                this.m_AantalKolommen = this.m_PrintDocFields._AantalKolommen;
                this.m_BreedteFactor = this.m_PrintDocFields._BreedteFactor;
                this.m_PrintVerschaling._GewensteBreedteFactor = this.m_PrintDocFields._GewensteBreedteFactor;
                this.m_KolomKoppen = this.m_PrintDocFields._KolomKoppen;
                this.m_GlobaalFont = this.m_PrintDocFields._GlobaalFont;
                this.m_Brush_FG = this.m_PrintDocFields._Brush_FG;
                this.m_Brush_BG = this.m_PrintDocFields._Brush_BG;
                this.m_PrintKolom = this.m_PrintDocFields._PrintKolom;
                this.m_PrintRijsoort = this.m_PrintDocFields._PrintRijsoort;
                this.m_RijSoorten = this.m_PrintDocFields._RijSoorten;
                this.m_GridHorizontaal = this.m_PrintDocFields._GridHorizontaal;
                this.m_GridVerticaal = this.m_PrintDocFields._GridVerticaal;
            }
        }

        #region BPrintDocFields

        /// <summary>
        /// Snapshot of the fields that describe the original table's print setup. Only its row
        /// number can change after creation.
        /// </summary>
        private class BPrintDocFields
        {
            private readonly IROTabel m_Tabel;
            private readonly BTabelOpmaak m_Opmaak;
            private readonly int m_AantalKolommen;
            private readonly float m_BreedteFactor;
            private readonly float m_GewensteBreedteFactor;
            private int m_RijNr;
            private readonly BKolomKoppen m_KolomKoppen;
            private readonly Font m_GlobaalFont;
            private readonly Brush m_Brush_FG;
            private readonly Brush m_Brush_BG;
            private readonly BPrintKolom[] m_PrintKolom;
            private readonly BPrintRijsoort[] m_PrintRijsoort;
            private readonly char[] m_RijSoorten;
            private readonly bool m_GridHorizontaal;
            private readonly bool m_GridVerticaal;

            public IROTabel _Tabel { get { return this.m_Tabel; } }
            public BTabelOpmaak _Opmaak { get { return this.m_Opmaak; } }
            public int _AantalKolommen { get { return this.m_AantalKolommen; } }
            public float _BreedteFactor { get { return this.m_BreedteFactor; } }
            public float _GewensteBreedteFactor { get { return this.m_GewensteBreedteFactor; } }
            public int _RijNr { get { return this.m_RijNr; } set { this.m_RijNr = value; } }
            public BKolomKoppen _KolomKoppen { get { return this.m_KolomKoppen; } }
            public Font _GlobaalFont { get { return this.m_GlobaalFont; } }
            public Brush _Brush_FG { get { return this.m_Brush_FG; } }
            public Brush _Brush_BG { get { return this.m_Brush_BG; } }
            public BPrintKolom[] _PrintKolom { get { return this.m_PrintKolom; } }
            public BPrintRijsoort[] _PrintRijsoort { get { return this.m_PrintRijsoort; } }
            public char[] _RijSoorten { get { return this.m_RijSoorten; } }
            public bool _GridHorizontaal { get { return this.m_GridHorizontaal; } }
            public bool _GridVerticaal { get { return this.m_GridVerticaal; } }

            public BPrintDocFields(IROTabel tabel,
                                   BTabelOpmaak opmaak,
                                   int aantalKolommen,
                                   float breedteFactor,
                                   float gewensteBreedteFactor,
                                   int rijNr,
                                   BKolomKoppen kolomKoppen,
                                   Font globaalFont,
                                   Brush brush_FG,
                                   Brush brush_BG,
                                   BPrintKolom[] printKolom,
                                   BPrintRijsoort[] printRijsoort,
                                   char[] rijSoorten,
                                   bool gridHorizontaal,
                                   bool gridVerticaal)
            {
                this.m_Tabel = tabel;
                this.m_Opmaak = opmaak;
                this.m_AantalKolommen = aantalKolommen;
                this.m_BreedteFactor = breedteFactor;
                this.m_GewensteBreedteFactor = gewensteBreedteFactor;
                this.m_RijNr = rijNr;
                this.m_KolomKoppen = kolomKoppen;
                this.m_GlobaalFont = globaalFont;
                this.m_Brush_FG = brush_FG;
                this.m_Brush_BG = brush_BG;
                this.m_PrintKolom = printKolom;
                this.m_PrintRijsoort = printRijsoort;
                this.m_RijSoorten = rijSoorten;
                this.m_GridHorizontaal = gridHorizontaal;
                this.m_GridVerticaal = gridVerticaal;
            }
        }
        #endregion

        /// <summary>
        /// Narrows output with a horizontal graphics scale. m_Marge keeps the unscaled margin,
        /// m_GewensteBreedteFactor the scale wanted, and m_HuidigeBreedteFactor the scale now
        /// applied. Verschalen and TerugVerschalen must be paired around drawing.
        /// </summary>
        internal class BPrintVerschaling
        {
            private RectangleF m_Marge;
            private float m_GewensteBreedteFactor = 1.0f;
            private float m_HuidigeBreedteFactor = 1.0f;

            internal float _GewensteBreedteFactor { get { return this.m_GewensteBreedteFactor; } set { this.m_GewensteBreedteFactor = value; } }
            internal float _OnverschaaldeMargeBreedte { get { return this.m_Marge.Width; } }

            internal BPrintVerschaling()
            {
                this.m_Marge = new RectangleF();
            }
            /// <summary>
            /// Applies the wanted scale relative to the current one and gives the margin an x and
            /// width in scaled units, so it covers the same part of the paper. Example: factor 0.75
            /// and width 600 give width 800, drawn as 600. When no margin is recorded yet, the
            /// first call records the one passed in.
            /// </summary>
            internal void Verschalen(Graphics graphics, ref RectangleF marge)
            {
                if (this.m_Marge.Width == 0.0f && this.m_HuidigeBreedteFactor == 1.0f)
                {
                    this.OrigineleMarge(marge);
                }

                if (this.m_HuidigeBreedteFactor != this.m_GewensteBreedteFactor)
                {
                    graphics.ScaleTransform(this.m_GewensteBreedteFactor / this.m_HuidigeBreedteFactor, 1.0f);

                    marge = new RectangleF(this.m_Marge.X / this.m_GewensteBreedteFactor, marge.Y,
                                           this.m_Marge.Width / this.m_GewensteBreedteFactor, marge.Height);
                }
                this.m_HuidigeBreedteFactor = this.m_GewensteBreedteFactor;
            }
            /// <summary>
            /// Undoes any scale and restores the unscaled x and width. The vertical values stay as
            /// they are passed in.
            /// </summary>
            internal void TerugVerschalen(Graphics graphics, ref RectangleF marge)
            {
                if (this.m_HuidigeBreedteFactor != 1.0f)
                {
                    graphics.ScaleTransform(1.0f / this.m_HuidigeBreedteFactor, 1.0f);
                    marge = new RectangleF(this.m_Marge.X, marge.Y, this.m_Marge.Width, marge.Height);
                }
                this.m_HuidigeBreedteFactor = 1.0f;
            }
            internal void OrigineleMarge(RectangleF marge)
            {
                this.m_Marge = marge;
            }
        }

        /// <summary>
        /// Progress snapshot made by BewaarToestand for HerstelToestand: page, row, layout, table,
        /// margins, messages, orientation and scaling.
        /// </summary>
        public class BPrintDocToestand
        {
            public int _Init { get; set; }
            public int _PaginaNr { get; set; }
            public int _RijNr { get; set; }
            public List<string> _Meldingen { get; set; }
            public BTabelOpmaak _Opmaak { get; set; }
            public IROTabel _Tabel { get; set; }
            public int _AantalKolommen { get; set; }
            public RectangleF _Marge { get; set; }
            public RectangleF _KopVoetMarge { get; set; }
            public RectangleF _KopVoetMargeOrig { get; set; }
            public bool _PrintOrientatieStaand { get; set; }
            public bool _Landscape { get; set; }

            internal BPrintVerschaling _PrintVerschaling { get; set; }
        }

        #region Protected Enums

        protected enum EPagina
        {
            Niet,
            Begroting,
            Inschrijfstaat,
            Inschrijfbiljet,
            Voorblad,
            Watermerk,
        }

        /// <summary>
        /// Bit flags, so several kinds of message can be marked in one value.
        /// </summary>
        protected enum EExtraLogboekMelding
        {
            Geen = 0,
            GetalTeGrootVoorKolom = 0x0001
        }

        protected enum EMarkering
        {
            Geen,
            RondeHaakjes,
            RechteHaken,
            Sterretje
        }

        #endregion

        #region Protected classes

        /// <summary>
        /// Print settings of one layout column, read once from its settings in InitPrintRegels,
        /// plus the text carried over to the next page.
        /// </summary>
        protected sealed class BPrintKolom : IDisposable
        {
            public Font Font { get; set; }
            public Brush Brush_FG { get; set; }
            public Brush Brush_BG { get; set; }
            public bool NulAlsSpatie { get; set; }
            public int AantalDecimalen { get; set; }
            public StringAlignment Alignment { get; set; }
            public StringAlignment VAlignment { get; set; }
            public float XPos { get; set; }
            public StringTrimming Trimming { get; set; }
            public bool MeerdereRegels { get; set; }
            public bool ToonValutaTeken { get; set; }
            public int BdrPosPatroon { get; set; }
            public int BdrNegPatroon { get; set; }
            public bool DrijvendeKomma { get; set; }
            public bool NegRood { get; set; }
            public bool DuizendtallenScheiden { get; set; }
            public int Inspringen { get; set; }
            public float m_RuimteRechts { get; set; }

            private string m_RestTekst;
            /// <summary>
            /// A rest made only of whitespace counts as none, so a continuation of spaces or line
            /// breaks ends the carry-over.
            /// </summary>
            public string _RestTekst { get { return String.IsNullOrWhiteSpace(m_RestTekst) ? null : m_RestTekst; } set { m_RestTekst = value; } }

            private readonly IBStatics _statics = DependencyConfiguration.IoC.Resolve<IBStatics>();

            /// <summary>
            /// Starts left aligned with word trimming. Numeric columns become right aligned and
            /// read zero-as-space (falling back to the layout default), red negatives, decimals for
            /// doubles, currency symbol and patterns for currency, floating decimals and thousands
            /// separation. Text columns read wrapping and indentation. An explicit horizontal or
            /// vertical alignment overrides the rest at the end.
            /// </summary>
            public BPrintKolom(BEgsVzl kolomEgsVzl, SDatatype datatype, int defaultAantalDecimalen, bool kolomNulAlsSpatie)
            {
                this.Alignment = StringAlignment.Near;
                this.VAlignment = StringAlignment.Near;
                this.Trimming = StringTrimming.Word;

                BToegepasteGridEigenschap eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.KolomTrimming);
                if (eigenschap != null)
                    this.Trimming = (StringTrimming)((BTGE_Integer)eigenschap)._Waarde;
                this.Font = kolomEgsVzl.MaakFont(false);
                eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.KleurRegelForegroundKolom);
                if (eigenschap != null)
                    this.Brush_FG = new SolidBrush(((BTGE_Kleur)eigenschap)._Waarde);
                eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom);
                if (eigenschap != null)
                    this.Brush_BG = new SolidBrush(((BTGE_Kleur)eigenschap)._Waarde);
                eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.RuimteRechts);
                // The right-space setting keeps 4 units free on the cell's right side.
                if (eigenschap != null && ((BTGE_Boolean)eigenschap)._Waarde)
                    this.m_RuimteRechts = 4;


                if (datatype.IsNumeriek())
                {
                    this.Alignment = StringAlignment.Far;
                    eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.EgsCellTypeSpecShowZeroAsSpace);
                    this.NulAlsSpatie = (eigenschap != null) ? ((BTGE_Boolean)eigenschap)._Waarde : kolomNulAlsSpatie;
                    eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.KleurNegatiefRood);
                    if (eigenschap != null)
                    {
                        this.NegRood = ((BTGE_Boolean)eigenschap)._Waarde;
                    }
                    if(datatype._Datatype == EDatatype.Double)
                    {
                        this.AantalDecimalen = kolomEgsVzl.AantalDecimalen(defaultAantalDecimalen);
                    }
                    if (datatype._DoubleType == EDoubleType.Currency)
                    {
                        eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.EgsCurrencyTypeUseCurrSymbol);
                        this.ToonValutaTeken = (eigenschap != null) ? ((BTGE_Boolean)eigenschap)._Waarde : false;
                        eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.TypeCurrencyPositiveStyle);
                        if (eigenschap != null)
                        {
                            this.BdrPosPatroon = BepaalBdrPosPatroon(((BTGE_Integer)eigenschap)._Waarde);
                        }
                        else
                        {
                            this.BdrPosPatroon = -1;
                        }
                        eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.TypeCurrencyNegativeStyle);
                        if (eigenschap != null)
                        {
                            this.BdrNegPatroon = BepaalBdrNegPatroon(((BTGE_Integer)eigenschap)._Waarde);
                        }
                        else
                        {
                            this.BdrNegPatroon = -1;
                        }
                    }
                    eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.EgsPercentTypeBrinkDriftKomma);
                    this.DrijvendeKomma = (eigenschap != null) ? ((BTGE_Boolean)eigenschap)._Waarde : false;

                    eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.GeenPuntTussenDuizendtallen);
                    if (eigenschap != null)
                    {
                        this.DuizendtallenScheiden = ((BTGE_Boolean)eigenschap)._Waarde;
                    }
                    else
                    {
                        eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.NietGetal_GeenPuntTussenDuizendtallen);
                        if (eigenschap != null)
                        {
                            this.DuizendtallenScheiden = ((BTGE_Boolean)eigenschap)._Waarde;
                        }
                    }
                }
                else
                {
                    this.Alignment = StringAlignment.Near;
                    this.VAlignment = StringAlignment.Near;

                    eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.TypeEditMultiLine);
                    if (eigenschap != null)
                        this.MeerdereRegels = ((BTGE_Boolean)eigenschap)._Waarde;
                    eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.IntSpel);
                    // Indentation counts only when switched on; without a level setting it is 5
                    // units.
                    if (eigenschap != null && ((BTGE_Boolean)eigenschap)._Waarde)
                    {
                        eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.IntNiveau);
                        if (eigenschap != null)
                        {
                            this.Inspringen = ((BTGE_Integer)eigenschap)._Waarde;
                        }
                        else
                        {
                            this.Inspringen = 5;
                        }
                    }
                }
                eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.CelTekst_TekstUitlijningH);
                if (eigenschap != null)
                {
                    switch ((ETypeHAlign)((BTGE_Integer)eigenschap)._Waarde)
                    {
                        case ETypeHAlign.Center:
                            this.Alignment = StringAlignment.Center;
                            break;
                        case ETypeHAlign.Left:
                            this.Alignment = StringAlignment.Near;
                            break;
                        case ETypeHAlign.Right:
                            this.Alignment = StringAlignment.Far;
                            break;
                    }
                }

                eigenschap = kolomEgsVzl.GeefGridEigenschap(EgsID.CelTekst_TekstUitlijningV);
                if (eigenschap != null)
                {
                    switch ((ETypeVAlign)((BTGE_Integer)eigenschap)._Waarde)
                    {
                        case ETypeVAlign.Center:
                            this.VAlignment = StringAlignment.Center;
                            break;
                        case ETypeVAlign.Top:
                            this.VAlignment = StringAlignment.Near;
                            break;
                        case ETypeVAlign.Bottom:
                            this.VAlignment = StringAlignment.Far;
                            break;
                    }
                }
            }

            /// <summary>
            /// Short form that calls the full overload with decimposvar false.
            /// </summary>
            public string Dbl2Str(double waardeDbl, EDoubleType doubleType, string valutaTeken, bool percDrijvendeKomma)
            {
                return this.Dbl2Str(waardeDbl, doubleType, valutaTeken, percDrijvendeKomma, false);
            }

            /// <summary>
            /// Currency uses symbol and patterns when ToonValutaTeken is set, otherwise plain
            /// formatting. Percentages are multiplied by 100 and use at least 2 decimals, exactly
            /// AantalDecimalen with decimposvar, or exactly 2 when percFixedDecimalen is set. They
            /// get no thousands separation and end in %. Example: 0.1234 with 1 decimal formats
            /// 12.34 with 2 decimals, then adds %.
            /// </summary>
            public string Dbl2Str(double waardeDbl, EDoubleType doubleType, string valutaTeken, bool percFixedDecimalen,
                                  bool decimposvar)
            {
                string result;
                switch (doubleType)
                {
                    case EDoubleType.Currency:
                        if (ToonValutaTeken)
                        {
                            result = _statics.Bdr2Str(waardeDbl, valutaTeken, this.AantalDecimalen, this.BdrPosPatroon, this.BdrNegPatroon, this.DuizendtallenScheiden);
                        }
                        else
                            result = this._statics.Dbl2Str(waardeDbl, this.DrijvendeKomma, this.AantalDecimalen, DuizendtallenScheiden);
                        break;
                    case EDoubleType.Percentage:
                        int digits = Math.Max(2, this.AantalDecimalen);
                        if (decimposvar)
                            digits = this.AantalDecimalen;
                        if (percFixedDecimalen)
                            digits = 2;
                        result = this._statics.Dbl2Str(waardeDbl * 100.0, this.DrijvendeKomma, digits, false) + "%";
                        break;
                    default:
                        result = this._statics.Dbl2Str(waardeDbl, this.DrijvendeKomma, this.AantalDecimalen, DuizendtallenScheiden);
                        break;
                }
                return result;
            }

            #region CurrencyPositiveStyles

            /// <summary>
            /// Keeps -1 to 3 unchanged; any other value becomes 0.
            /// </summary>
            private static int BepaalBdrPosPatroon(int typeCurrencyPosStyle)
            {
                int result;
                switch(typeCurrencyPosStyle)
                {
                    case -1:
                        result = -1;
                        break;
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 1;
                        break;
                    case 2:
                        result = 2;
                        break;
                    case 3:
                        result = 3;
                        break;
                    default:
                        result = 0;
                        break;
                }
                return result;
            }

            #endregion

            #region CurrencyNegativeStyles

            /// <summary>
            /// Keeps -1 to 15 unchanged; any other value becomes 0.
            /// </summary>
            private static int BepaalBdrNegPatroon(int typeCurrencyNegStyle)
            {
                int result;
                switch (typeCurrencyNegStyle)
                {
                    case -1:
                        result = -1;
                        break;
                    case 0:
                        result = 0;
                        break;
                    case 1:
                        result = 1;
                        break;
                    case 2:
                        result = 2;
                        break;
                    case 3:
                        result = 3;
                        break;
                    case 4:
                        result = 4;
                        break;
                    case 5:
                        result = 5;
                        break;
                    case 6:
                        result = 6;
                        break;
                    case 7:
                        result = 7;
                        break;
                    case 8:
                        result = 8;
                        break;
                    case 9:
                        result = 9;
                        break;
                    case 10:
                        result = 10;
                        break;
                    case 11:
                        result = 11;
                        break;
                    case 12:
                        result = 12;
                        break;
                    case 13:
                        result = 13;
                        break;
                    case 14:
                        result = 14;
                        break;
                    case 15:
                        result = 15;
                        break;
                    default:
                        result = 0;
                        break;
                }
                return result;
            }

            #endregion
            /// <summary>
            /// Releases the column's own brushes.
            /// </summary>
            public void Dispose()
            {
                this.Brush_BG?.Dispose();
                this.Brush_FG?.Dispose();
            }
        }

        /// <summary>
        /// Settings per row kind: font and brushes that override the column's, vertical alignment,
        /// and the spanning column (-1 for none) with how many columns it covers (0 up to the last
        /// column).
        /// </summary>
        protected class BPrintRijsoort
        {
            public Font Font { get; set; }
            public Brush Brush_FG { get; set; }
            public Brush Brush_BG { get; set; }
            public int SpanTabelKolomNr { get; set; }
            public int SpanAantalKolommen { get; set; }
            public ETypeVAlign TypeVAlign { get; set; }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// The shared Brushes.Black is skipped because stock brushes from Brushes must not be
        /// disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_StringFormat != null)
                    this.m_StringFormat.Dispose();
                if (this.m_Brush_BG != null)
                    this.m_Brush_BG.Dispose();
                if (this.m_Brush_FG != null && this.m_Brush_FG != Brushes.Black)
                    this.m_Brush_FG.Dispose();
                if (this.m_KolomKoppen != null)
                    this.m_KolomKoppen.Dispose();
                if (this.m_PrintKopVoet != null)
                    this.m_PrintKopVoet.Dispose();
            }
        }

        #endregion
    }
}
