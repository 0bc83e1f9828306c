/*
 * Prints an estimate as a series of parts: front page, RAW front page, estimate rows, summary
 * sheets, hours overview, currency overview, chart, log and RAW tender form. The options are bit
 * flags in m_PrintOpties. BijBeginPrint turns them into a list of BPrintOnderdeel parts and makes
 * the first unfinished one current. PrintPagina then lets the parts fill each page in turn until
 * one needs a new page or all are done. Each row-based part has a setup method that runs once and
 * a Volgende...Regel reader that picks the next row and sets m_PrintItem; the overridden MeetRegel
 * and PrintRegel measure and draw that item, using KolomAfdrukken, GeefDouble and GeefTekst.
 * Estimate printing keeps a stack of open element rows so that close lines follow their children,
 * and BewaarToestand and HerstelToestand copy the part list and row cursor so printing can resume.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Dialogs;
using TalviNix.UI.Brink;
using static TalviNix.UI.Brink.BucGrid;
using TalviNix.UI.Programma;
using LanraVan;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TalviNix.UI.Begroting.Afdrukken
{
    /// <summary>
    /// m_RijNr, m_AantalRijen, m_PrintOpties and m_Init are shared by every part of one print run,
    /// so each part's setup resets the cursors it uses before reading rows.
    /// </summary>
    public class BPrintBegroting : BPrintDoc
    {
        /// <summary>
        /// Number of log messages added for this print. LogboekTabel builds its table from this
        /// count and IndexLogboekMelding, and ExtraLogboekMelding raises it by one per message.
        /// </summary>
        public int AantalLogboekMeldingen { get; set; }

        /// <summary>
        /// Log position where the messages from recalculating the last selection begin.
        /// PrintSelectie sets it just before that recalculation runs.
        /// </summary>
        public int IndexLogboekMelding { get; set; }

        /// <summary>
        /// Rows chosen for printing. When it is set, PrintSelectie copies only these rows into a
        /// separate estimate, and all later printing reads from that copy.
        /// </summary>
        public BSelectie Selectie { get; set; }

        public bool HeeftSelectie
        {
            get { return Selectie != null; }
        }

        /// <summary>
        /// Has an effect only together with PrintDoorgerekend. GeefDouble then multiplies estimate
        /// values by the line multiplicity.
        /// </summary>
        public bool ElementenBgr { get; set; }

        /// <summary>
        /// Loaded from and saved to the user settings. GeefDouble reads it only for estimate rows,
        /// and only when ElementenBgr is also set.
        /// </summary>
        public bool PrintDoorgerekend { get; set; }

        /// <summary>
        /// <para>type print</para>
        /// <para>sBgrPstHvhDoor vermenigvuldigt bedragen voor bgrpost met hvh</para>
        /// </summary>
        public bool BgrPstHvhDoor
        {
            // Each bool option in this class is one bit of m_PrintOpties. The getter tests the
            // bit, and the setter sets it with OR or clears it with AND-NOT, so all other bits
            // keep their value.
            get { return (m_PrintOpties & c_PrintBgrPstHvhDoor) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintBgrPstHvhDoor;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintBgrPstHvhDoor;
            }
        }

        /// <summary>
        /// <para>print inhoud middelstaat</para>
        /// </summary>
        public bool PrintBegroting
        {
            get { return (m_PrintOpties & c_OnderdeelBegroting) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_OnderdeelBegroting;
                else
                    m_PrintOpties = m_PrintOpties & ~c_OnderdeelBegroting;
            }
        }

        /// <summary>
        /// <para>print op hoofdstukken op aparte pagina's</para>
        /// </summary>
        public bool PrintHoofdstukPagina
        {
            get { return (m_PrintOpties & c_OptieHoofdstukPagina) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_OptieHoofdstukPagina;
                else
                    m_PrintOpties = m_PrintOpties & ~c_OptieHoofdstukPagina;
            }
        }

        /// <summary>
        /// <para>print naast de regels in een tabel ook de bijbehorende langteksten</para>
        /// </summary>
        public bool PrintInclLangtekst
        {
            get { return (m_PrintOpties & c_OptieInclLangtekst) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_OptieInclLangtekst;
                else
                    m_PrintOpties = m_PrintOpties & ~c_OptieInclLangtekst;
            }
        }

        /// <summary>
        /// <para>TRUE als de middelstaat op recapitulatie niveau moet worden afgedrukt</para>
        /// </summary>
        public bool PrintRecapitulatie
        {
            get { return (m_PrintOpties & c_PrintBegrotingRecap) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintBegrotingRecap;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintBegrotingRecap;
            }
        }

        /// <summary>
        /// Loaded from the settings in the constructor. BewaarPrintOpties writes it back only when
        /// at least one option bit is set.
        /// </summary>
        public int WatermerkInstelling { get; set; }

        /// <summary>
        /// Elements at this level print as a single summary line. PrintElementAlsRecap and
        /// ShouldShowEenheidsprijsinLetterschrift compare row levels with it.
        /// </summary>
        public int RecapNiveau
        {
            get { return m_RecapNiveau; }
            set
            {
                // Zero and negative values are ignored, so the summary level stays at least 1.
                if (value > 0)
                {
                    m_RecapNiveau = value;
                }
            }
        }

        /// <summary>
        /// In summary mode, this makes GeefEnhPrs scale the unit price to the gross quantity and
        /// makes GeefDouble show the net quantity in the gross column. The printed total then stays
        /// consistent.
        /// </summary>
        public bool RecapBrutoHoev
        {
            get { return (m_PrintOpties & c_PrintRecapBrutoHoev) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintRecapBrutoHoev;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintRecapBrutoHoev;
            }
        }

        /// <summary>
        /// Selects the summary sheet part. Each top element gets its own sheet only when this
        /// option, Begrotingsposten and PrintBgrPostStaartjes are all set.
        /// </summary>
        public bool PrintBegrotingBlad
        {
            get { return (m_PrintOpties & c_OnderdeelBegrotingBlad) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_OnderdeelBegrotingBlad;
                else
                    m_PrintOpties = m_PrintOpties & ~c_OnderdeelBegrotingBlad;
            }
        }

        /// <summary>
        /// When set, a summary sheet never shares a page with the part before it. When clear, it
        /// starts a new page only when it follows another summary sheet part; see
        /// PrintPaginaBegrotingBlad.
        /// </summary>
        public bool PrintBgrBladPagina
        {
            get { return (m_PrintOpties & c_PrintBgrBladPagina) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintBgrBladPagina;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintBgrBladPagina;
            }
        }

        /// <summary>
        /// Asks for a summary sheet after each estimate item. It is loaded from and saved to the
        /// user settings in the constructor and BewaarPrintOpties.
        /// </summary>
        public bool PrintBgrPostStaartjes
        {
            get { return (m_PrintOpties & c_PrintBgrPostStaartjes) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintBgrPostStaartjes;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintBgrPostStaartjes;
            }
        }

        public bool PrintGeneraalStaart
        {
            get { return (m_PrintOpties & c_PrintGeneraalStaart) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintGeneraalStaart;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintGeneraalStaart;
            }
        }

        public bool PrintUrenoverzicht
        {
            get { return (m_PrintOpties & c_PrintUrenoverzicht) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintUrenoverzicht;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintUrenoverzicht;
            }
        }

        public bool PrintValutaoverzicht
        {
            get { return (m_PrintOpties & c_PrintValutaoverzicht) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintValutaoverzicht;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintValutaoverzicht;
            }
        }

        public bool PrintGrafiek
        {
            get { return (m_PrintOpties & c_PrintGrafiek) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintGrafiek;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintGrafiek;
            }
        }

        public bool PrintWatermerkPlaatje
        {
            get { return (m_PrintOpties & c_PrintWatermerkPlaatje) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintWatermerkPlaatje;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintWatermerkPlaatje;
            }
        }

        public bool PrintWatermerkTekst
        {
            get { return (m_PrintOpties & c_PrintWatermerkTekst) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintWatermerkTekst;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintWatermerkTekst;
            }
        }

        /// <summary>
        /// Text that PrintWatermerk draws when PrintWatermerkTekst is set. Trailing spaces are
        /// removed on load, and a missing setting leaves it null.
        /// </summary>
        public string? WatermerkTekst { get; set; }

        public bool BrutoBegroting { get; set; }

        public bool BrutoAlleBtwRegels { get; set; }

        public bool PrintAndereOpmaak
        {
            get { return (m_PrintOpties & c_PrintAndereOpmaak) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintAndereOpmaak;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintAndereOpmaak;
            }
        }

        /// <summary>
        /// When set, close lines of elements and chapters are not drawn. Most checks read the
        /// inverse through SluitElementRegelAfdrukken.
        /// </summary>
        public bool SluitElementRegelNietAfdrukken
        {
            get { return (m_PrintOpties & c_SluitElementRegelNietAfdrukken) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_SluitElementRegelNietAfdrukken;
                else
                    m_PrintOpties = m_PrintOpties & ~c_SluitElementRegelNietAfdrukken;
            }
        }

        public bool PrintAndereOpmaakBBD
        {
            get { return (m_PrintOpties & c_PrintAndereOpmaakBBD) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintAndereOpmaakBBD;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintAndereOpmaakBBD;
            }
        }

        /// <summary>
        /// Switches estimate printing to the RAW tender statement. Rows are then read as RAW
        /// elements with subtotals and carry-forwards, and many helpers test this flag.
        /// </summary>
        public bool PrintRawInschrijfstaat
        {
            get { return (m_PrintOpties & c_PrintRawInschrijfstaat) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintRawInschrijfstaat;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintRawInschrijfstaat;
            }
        }

        /// <summary>
        /// When set, PrintSelectie records the messages from recalculating a selection, so the log
        /// part can show them.
        /// </summary>
        public bool PrintLogboek
        {
            get { return (m_PrintOpties & c_PrintLogboek) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintLogboek;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintLogboek;
            }
        }

        /// <summary>
        /// Asks for a unit price line under the description of close and summary lines.
        /// SPrintEnhPrs ignores it when the layout already has a unit price column.
        /// </summary>
        public bool PrintEenheidsprijs
        {
            get { return (m_PrintOpties & c_PrintEenheidsprijs) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintEenheidsprijs;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintEenheidsprijs;
            }
        }

        /// <summary>
        /// Hides computed price columns. KolomAfdrukken reads the same bit straight from
        /// m_PrintOpties.
        /// </summary>
        public bool PrintGeenPrijzen
        {
            get { return (m_PrintOpties & c_PrintGeenPrijzen) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintGeenPrijzen;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintGeenPrijzen;
            }
        }

        /// <summary>
        /// Makes MeetRegel add a full row of white space after chapter closes and long element
        /// closes, instead of the fixed c_Witruimte amounts.
        /// </summary>
        public bool PrintWitRuimteHfstHfst
        {
            get { return (m_PrintOpties & c_PrintWitruimteHfstHfst) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintWitruimteHfstHfst;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintWitruimteHfstHfst;
            }
        }

        /// <summary>
        /// Adds one row of white space below a long element header, but only when the header itself
        /// fits on the page.
        /// </summary>
        public bool PrintWitRuimteHfstSubHfst
        {
            get { return (m_PrintOpties & c_PrintWitruimteHfstSubHfst) != 0; }
            set
            {
                if (value)
                    m_PrintOpties = m_PrintOpties | c_PrintWitruimteHfstSubHfst;
                else
                    m_PrintOpties = m_PrintOpties & ~c_PrintWitruimteHfstSubHfst;
            }
        }

        public bool GeenPrintOnderdelen
        {
            get
            {
                // True when no printable part is selected, whatever other flags are set.
                int alleen_begroting = c_OnderdeelBegroting | c_OnderdeelBegrotingBlad | c_OnderdeelVoorblad | c_OnderdeelUrenoverzicht | c_OnderdeelGrafiek |
                    c_OnderdeelLogboek | c_OnderdeelValutaoverzicht | c_OnderdeelRawVoorblad | c_OnderdeelRawInschrijfbiljet;

                return (m_PrintOpties & alleen_begroting) == 0;
            }
        }

        /// <summary>
        /// Layout name for the estimate. It is used when PrintAndereOpmaak is set or the estimate
        /// names no layout, and GeefTabel reports it for the estimate part.
        /// </summary>
        public string OpmaakBgrNaam { get; set; }

        public string OpmaakBbdNaam { get; set; }

        /// <summary>
        /// Reads the estimate layout in BijBeginPrint. It must be assigned before printing starts
        /// whenever PrintBegroting is on and the printer has a landscape angle.
        /// </summary>
        public IOpmaakUi OpmaakUi { get; set; }

        public IBegroting Begroting
        {
            get { return m_Begroting; }
            set { m_Begroting = value; }
        }

        /// <summary>
        /// Supplies the summary sheet layout. BijBeginPrint uses the layout it already holds unless
        /// PrintAndereOpmaakBBD asks for OpmaakBbdNaam to be read.
        /// </summary>
        public IOpmaakUi OpmaakUiBbd { get; set; }

        /// <summary>
        /// Optional per-control-code settings. When present, BijBeginPrint reads them first, and
        /// GeefTekst blanks every cell whose column is not to be printed for the row's control
        /// code.
        /// </summary>
        public BPrintBegrotingStuurcodesDlg.BPrintBegrotingStuurcodeInstellingen AfdrukStuurcodeInstellingen { get; set; }

        /// <summary>
        /// When set, the summary sheet part is drawn as one simple sheet by
        /// BEenvoudigBegrotingsBlad instead of row by row.
        /// </summary>
        public bool IsPrintVanuitMiddelstaat { get; set; }

        /// <summary>
        /// A subclass can return true to have the tender statement prepared with a blank tail
        /// sheet. BijBeginPrint passes the value to RawInschrijfstaat.
        /// </summary>
        protected virtual bool HeeftBlancoStaartblad
        {
            get { return false; }
        }

        /// <summary>
        /// Built lazily from the printing wrapper's estimate, and stays null while no wrapper
        /// exists. InitPrintBegrotingRegels can replace the field with the sheet computed for one
        /// estimate item.
        /// </summary>
        private BBgrBladTabel BgrBladTabel
        {
            get
            {
                if (m_BgrBladTabel == null && m_BegrotingTabelPrinten != null)
                {
                    m_BgrBladTabel = m_BegrotingTabelPrinten._Begroting.GeefBgrBladTabel();
                }

                return m_BgrBladTabel;
            }
        }

        private BLogboekTabel LogboekTabel
        {
            // Built on first use from the message range of the last selection run. Setting the
            // field to null causes a rebuild.
            get { return m_LogboekTabel ?? (m_LogboekTabel = new BLogboekTabel(IndexLogboekMelding, AantalLogboekMeldingen)); }
        }

        /// <summary>
        /// Built on first use from the wage list of the printing wrapper's estimate, and reused
        /// after that for the rest of this object's life.
        /// </summary>
        private BUurlonenTabel UurloonTabel
        {
            get { return m_UurloonTabel ?? (m_UurloonTabel = new BUurlonenTabel(m_BegrotingTabelPrinten._Begroting.GeefUurloonBVzl())); }
        }

        private BValutaTabel ValutaTabel
        {
            get
            {
                if (m_ValutaTabel == null)
                {
                    double bedrag_in_basisvaluta = m_Begroting._BgrNto.Waarde;
                    // The currency overview starts from the first estimate currency and the net
                    // total in the base currency.
                    BDocValuta begroting_valuta = (BDocValuta)m_Begroting.BegrotingsValuta[0];
                    m_ValutaTabel = begroting_valuta.GeefValutaTabel(true, null!, EViewKey.Geen, m_Begroting._BasisValuta, bedrag_in_basisvaluta);
                }

                return m_ValutaTabel;
            }
        }

        /// <summary>
        /// Writes go through this setter so that the previous item is kept in m_VorigPrintItem,
        /// which NieuwePagina reads to avoid a second break after a carry-forward. Direct writes to
        /// m_PrintItem do not update the previous item.
        /// </summary>
        private EPrintItem PrintItem
        {
            set
            {
                m_VorigPrintItem = m_PrintItem;
                m_PrintItem = value;
            }
        }

        /// <summary>
        /// True when the estimate applies estimate items on its summary sheet. This is one of the
        /// three conditions for per-item summary sheets.
        /// </summary>
        public bool Begrotingsposten
        {
            get
            {
                return m_Begroting._Bbd_BgrPostToepassen;
            }
        }

        /// <summary>
        /// Returns -1 once every part is printed, so no comparison with a part number matches any
        /// more.
        /// </summary>
        private int PrintonderdeelNr
        {
            get
            {
                if (m_PrintOnderdeel == null) { return -1; }
                return m_PrintOnderdeel.Nr;
            }
        }

        /// <summary>
        /// The current part becomes null only when InstellenPrintOnderdeel finds every part in the
        /// list finished.
        /// </summary>
        private bool AllePrintonderdelenAfgedrukt
        {
            get
            {
                return m_PrintOnderdeel == null;
            }
        }

        /// <summary>
        /// MaakTopelementenLijst and PaginaNrVerschuiving use this to decide on per-item sheets and
        /// per-item page numbering.
        /// </summary>
        private bool BegrotingspostStaartjes
        {
            get
            {
                return PrintBegrotingBlad && Begrotingsposten && PrintBgrPostStaartjes;
            }
        }

        /// <summary>
        /// Fixed in the constructor from the estimate type. The field is readonly, so
        /// WijzigBegroting does not change it.
        /// </summary>
        public bool BgrPst
        {
            get { return m_BgrPst; }
        }

        /// <summary>
        /// Kind of the row being printed. The order matters, because code tests &lt;=
        /// ElementKop_Lang and &gt;= ElementAfsluiting_Kort. Loose lines, totals, headers and
        /// carry-forwards therefore come first and close items last, with NietAfdrMetNwPag after
        /// them.
        /// </summary>
        private enum EPrintItem
        {
            Onbekend = 0,
            LosseRegel,
            Tussentotaal,
            Sectie,
            Totaal,
            ElementRecap,
            ElementRaw,
            ElementKop_Kort,
            ElementKop_Lang,
            Transport,
            TransportRaw,
            SubtotaalRaw,
            ElementAfsluiting_Kort,
            ElementAfsluiting_Lang,
            HoofdstukAfsluiting,
            NietAfdrMetNwPag
        }

        /// <summary>
        /// Phase of the RAW subtotal and carry-forward sequence. It stays Onbepaald until the first
        /// tail row, then becomes HuidigePaginaSubtotaal or Normaal. Carry-forwards use
        /// HuidigePaginaTransport or NieuwePaginaTransport, and MeetRegel turns the latter back
        /// into Normaal.
        /// </summary>
        private enum ERawSubtotTransportFase
        {
            Onbepaald, HuidigePaginaSubtotaal, HuidigePaginaTransport, NieuwePaginaTransport, Normaal
        }

        /// <summary>
        /// Unit price line state, filled in InitPrintBegrotingRegels: whether the option is on,
        /// whether the layout has its own unit price column, and the description column index.
        /// </summary>
        private struct SPrintEnhPrs
        {
            public bool PrintOptie { get; set; }
            public bool OpmaakKolomEnhPrs { get; set; }
            public int KolomOms { get; set; }

            public readonly bool RegelAfdrukken()
            {
                return PrintOptie && !OpmaakKolomEnhPrs;
            }
        }

        /// <summary>
        /// Long text state. Long text is added only to the description column, only when the option
        /// is on, and only when the layout has no long text column of its own.
        /// </summary>
        private struct SPrintInclLngTxt
        {
            public bool PrintOptie { get; set; }
            public bool OpmaakKolomLngTxt { get; set; }

            public readonly bool LangtekstToevoegen(int tabelKolomNr)
            {
                return PrintOptie && !OpmaakKolomLngTxt && tabelKolomNr == c_KolomOmschrijving;
            }

            /// <summary>
            /// Joins description and long text with a newline. When one part is only whitespace,
            /// the other part is returned alone; for example "Wall" and "  " give "Wall".
            /// </summary>
            public static string LangtekstToevoegen(string oms, string langTekst)
            {
                if (_statics.AlleenWhiteSpace(oms))
                {
                    return langTekst;
                }
                if (_statics.AlleenWhiteSpace(langTekst))
                {
                    return oms;
                }
                return oms + Environment.NewLine + langTekst;
            }

            /// <summary>
            /// Static, so it is resolved once for the struct type and shared by every copy.
            /// </summary>
            private static readonly IBStatics _statics = IoC.Resolve<IBStatics>();
        }

        /// <summary>
        /// Layout column indexes of the section total and grand total on the summary sheet, or -1
        /// when absent. A subtotal row then gets an extra line with the section total, and a
        /// section row one with the grand total.
        /// </summary>
        private struct SPrintBbdTotalen
        {
            public int KolomStl { get; set; }
            public int KolomTtg { get; set; }

            /// <summary>
            /// Must run before the layout is scanned, so that a total column the layout lacks stays
            /// at -1.
            /// </summary>
            public void Init()
            {
                KolomStl = KolomTtg = -1;
            }

            public readonly bool IsAanwezig(EPrintItem printItem)
            {
                return printItem == EPrintItem.Tussentotaal && KolomStl >= 0 ||
                    printItem == EPrintItem.Sectie && KolomTtg >= 0;
            }

            public readonly int GeefKolomIndex(EPrintItem printItem)
            {
                if (printItem == EPrintItem.Tussentotaal) { return KolomStl; }
                if (printItem == EPrintItem.Sectie) { return KolomTtg; }
                return -1;
            }
        }

        /// <summary>
        /// Underline settings of one number column, read from the layout by ZetOnderstreping: line
        /// counts for chapter closes and for element subtotals, with optional colour pens.
        /// PrintRegel draws one line for a count of 1 and two for anything higher.
        /// </summary>
        private class BOnderstreping
        {
            public int HoofdstukLijnsoort { get; set; }

            public int ElementLijnsoort { get; set; }

            public Pen? HoofdstukLijnPen { get; set; }

            public Pen? ElementLijnPen { get; set; }

            public bool Onderstrepen
            {
                get { return HoofdstukLijnsoort != 0 || ElementLijnsoort != 0; }
            }

            public bool Heeftpen
            {
                get { return HoofdstukLijnPen != null || ElementLijnPen != null; }
            }

            public BOnderstreping(int hoofdstukLijnsoort, int elementLijnsoort, Pen? hoofdstukLijnPen = null, Pen? elementLijnPen = null)
            {
                HoofdstukLijnsoort = hoofdstukLijnsoort;
                ElementLijnsoort = elementLijnsoort;

                HoofdstukLijnPen = hoofdstukLijnPen;
                ElementLijnPen = elementLijnPen;
            }

            /// <summary>
            /// Returns the line count for a chapter close (hoofdstuk true) or an element subtotal.
            /// lijnPen is replaced only when a colour pen was configured for that case.
            /// </summary>
            internal int BepaalLijnen(bool hoofdstuk, ref Pen lijnPen)
            {
                var subtotType = hoofdstuk ? HoofdstukLijnsoort : ElementLijnsoort;
                lijnPen = hoofdstuk ? HoofdstukLijnPen ?? lijnPen : ElementLijnPen ?? lijnPen;
                return subtotType;
            }
        }

        /// <summary>
        /// Data for a RAW one-off cost row: how far its total is shifted toward the description
        /// column, and whether the row proved to be a total line, so PrintRegel draws the amount a
        /// second time.
        /// </summary>
        private class BRawEenmaligeKostenBijOms
        {
            public float Verschuiving { get; set; }

            public bool IsTotaalregel { get; set; }
        }

        /// <summary>
        /// Saved printing position for this class: the part list, the current part and the next-row
        /// cursor, added to the base state.
        /// </summary>
        public class BPrintBegrotingToestand : BPrintDocToestand
        {
            public List<BPrintOnderdeel> PrintOnderdelenLijst { get; set; }

            public BPrintOnderdeel PrintOnderdeel { get; set; }

            public int VolgRijNr { get; set; }
        }

        /// <summary>
        /// One part to print. Nr is the part's option bit, TopElementId limits estimate and sheet
        /// parts to one element's rows, and Geinitialiseerd, Voltooid and PaginaNr track progress.
        /// </summary>
        public class BPrintOnderdeel
        {
            public int Nr { get; private set; }

            public int TopElementId { get; private set; }

            public bool Geinitialiseerd { get; internal set; }

            /// <summary>
            /// Page on which an estimate part started. PrintPagina sets it, it stays 0 until then,
            /// and PaginaNrVerschuiving uses it to restart numbering.
            /// </summary>
            public int PaginaNr { get; internal set; }

            public bool Voltooid { get; internal set; }

            public BPrintOnderdeel(int nr)
            {
                Nr = nr;
                // Id 1 is the top of the estimate, and printing from there covers all rows.
                TopElementId = 1; // De begroting top(=totaaltotaal) is 1.
            }

            /// <summary>
            /// Used for per-item parts, which print only the rows of this element.
            /// </summary>
            public BPrintOnderdeel(int nr, BElement topElement)
            {
                Nr = nr;
                TopElementId = topElement._Id;
            }

            /// <summary>
            /// Copies only the progress fields. PaginaNr is not copied and is left at 0 in the
            /// copy.
            /// </summary>
            public BPrintOnderdeel(BPrintOnderdeel origineel)
            {
                Nr = origineel.Nr;
                TopElementId = origineel.TopElementId;
                Geinitialiseerd = origineel.Geinitialiseerd;
                Voltooid = origineel.Voltooid;
            }

            /// <summary>
            /// Geeft aan of de bgrpost staartjes afgedrukt kunnen/mogen worden.
            /// </summary>
            /// <param name="printOpties">Print opties</param>
            /// <param name="topElementen">De lijst met topelementen</param>
            /// <returns>Indien true, de bgrpost staartjes worden afgedrukt, anders niet.</returns>
            private static bool BgrpostStaartjesAfdrukken(int printOpties, IList<BElement> topElementen)
            {
                // Summary sheets per item need the sheet option and at least two top elements.
                // With one element the normal sheet is printed.
                return ((printOpties & c_OnderdeelBegrotingBlad) != 0 &&
                    topElementen.Count > 1);
            }

            /// <summary>
            /// Geeft aan of het "generaal staartblad" afgedrukt kan/mag worden.
            /// </summary>
            /// <param name="printOpties">Print opties</param>
            /// <param name="topElementen">De lijst met topelementen</param>
            /// <returns>Indien true, het "generaal staartblad" wordt afgedrukt, anders niet.</returns>
            private static bool GeneraalstaartAfdrukken(int printOpties, IList<BElement> topElementen)
            {
                return (BgrpostStaartjesAfdrukken(printOpties, topElementen) && (printOpties & c_OptieGeneraalStaart) != 0);
            }

            /// <summary>
            /// Maakt de lijst met onderdelen die moeten worden afgedrukt.
            /// </summary>
            /// <param name="printOpties">Print opties</param>
            /// <param name="topElementen">De lijst met topelementen</param>
            internal static List<BPrintOnderdeel> MaakLijst(int printOpties, IList<BElement> topElementen)
            {
                // The order in this array is the order in which the parts are printed.
                int[] lijstAfdrukOnderdelen = new int[9]
                {
                    c_OnderdeelVoorblad,
                    c_OnderdeelRawVoorblad,
                    c_OnderdeelBegroting,
                    c_OnderdeelBegrotingBlad,
                    c_OnderdeelUrenoverzicht,
                    c_OnderdeelValutaoverzicht,
                    c_OnderdeelGrafiek,
                    c_OnderdeelLogboek,
                    c_OnderdeelRawInschrijfbiljet
                };

                List<BPrintOnderdeel> result = [];
                foreach (int optie in lijstAfdrukOnderdelen)
                {
                    // For example, with the estimate and sheet bits set, the general tail option
                    // on and three top elements, the list is an estimate and sheet pair for each
                    // element followed by one sheet for the whole estimate. With one top element
                    // both are plain parts.
                    if ((printOpties & optie) != 0)
                    {
                        // With summary sheets per item, each top element gets its estimate
                        // followed by its own summary sheet. The plain sheet is added afterwards
                        // only as a general summary sheet.
                        if (optie == c_OnderdeelBegroting && BgrpostStaartjesAfdrukken(printOpties, topElementen))
                        {
                            if ((printOpties & c_OnderdeelBegrotingBlad) != 0 && topElementen.Count >= 2)
                            {
                                foreach (BElement bElement in topElementen)
                                {
                                    result.Add(new BPrintOnderdeel(c_OnderdeelBegroting, bElement));
                                    result.Add(new BPrintOnderdeel(c_OnderdeelBegrotingBlad, bElement));
                                }
                            }
                        }
                        else if (optie == c_OnderdeelBegrotingBlad && BgrpostStaartjesAfdrukken(printOpties, topElementen))
                        {
                            if (GeneraalstaartAfdrukken(printOpties, topElementen))
                            {
                                result.Add(new BPrintOnderdeel(optie));
                            }
                        }
                        else
                        {
                            result.Add(new BPrintOnderdeel(optie));
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Sets up the engine for one estimate. The print settings are read from the user settings,
        /// and the summary level and contract form are decided here.
        /// </summary>
        public BPrintBegroting(IBegroting begroting, BBegrotingTabel begrotingTabel, string documentLocatie, System.Windows.Forms.IWin32Window owner, bool verschilMode)
            : base(begrotingTabel, owner)
        {
            m_VerschilMode = verschilMode;
            m_fontName = string.Empty;
            m_Begroting = begroting;
            m_BegrotingTabel = begrotingTabel;
            m_DocumentLocatie = documentLocatie;
            // Created before RekenmethodiekRecapNiveau runs below, because that method reads the
            // estimate through this wrapper.
            m_BegrotingTabelPrinten = new(m_BegrotingTabel);

            // Als we niet met een bgrpost (uniek) werken, kan bgrpostHvhDoor op false worden gezet;
            // we hoeven wat dit betreft geen rekening te houden.
            m_BgrPst = (begroting._Tpe == EBgrTpe.Element) || ((begroting._Tpe == EBgrTpe.Traditioneel)
                && begroting._Bbd_BgrPostToepassen);

            // Layout names and watermark text come from the user print settings. Missing layout
            // names become empty strings, and a missing watermark text stays null.
            OpmaakBgrNaam = _lanraVan.Print.OpmaakBegroting.Value?.TrimEnd() ?? string.Empty;
            OpmaakBbdNaam = _lanraVan.Print.OpmaakBegrotingBlad.Value?.TrimEnd() ?? string.Empty;
            WatermerkTekst = _lanraVan.Print.WaterMarkText.Value?.TrimEnd();
            // Copied once from a static BElement setting. KolomAfdrukken uses it to leave the
            // quantity out of close lines.
            m_enhPrsNietAfdrukken = BElement._EenheidsprijsNietTonen;
            PrintGrafiek = _lanraVan.Print.PrintGraph.Value ?? false;
            // A summary level from the rounding method is used first. The configured level, or 3,
            // is used only when that gives 0.
            m_RecapNiveau = RekenmethodiekRecapNiveau();
            if (m_RecapNiveau == 0)
            {
                m_RecapNiveau = _lanraVan.Print.RecapLevel.Value ?? 3;
            }
            WatermerkInstelling = _lanraVan.Print.WaterMarkConfig.Value ?? 0;
            // Both start as Onbekend, so PrintRegel draws nothing until a reader picks a row.
            m_VorigPrintItem = m_PrintItem = EPrintItem.Onbekend;
            _Document = m_DocumentLocatie;

            // -1 means no element level has been read yet. GeefEnhPrs, FontAanpassen and
            // KolomAfdrukken compare it with 1 or 2.
            m_ElmtNiveau = -1;

            IsPrintVanuitMiddelstaat = false;
            // Without RAW information the contract form stays Onbepaald, and PrintRegel then skips
            // the RAW quantity rule.
            m_RawType = begroting._RawInfo == null ? RawContractVorm.Onbepaald : RawRegelgeving.GetRawContractVorm(begroting._RawInfo._Contractvorm);
            if (m_BegrotingTabelPrinten != null)
            {
                // Lets the table substitute column header texts through its own routine.
                _KolomkoptekstAanpassen = new Grid_KolomkoptekstAanpassenDlgte(m_BegrotingTabel.TekstSubstitueren);
            }

            // The remaining options come from the user settings, and missing values count as
            // false.
            BrutoBegroting = _lanraVan.Print.BrutoBegroting.Value ?? false;
            BrutoAlleBtwRegels = _lanraVan.Print.BrutoAlleBtwRegels.Value ?? false;
            PrintDoorgerekend = _lanraVan.Print.DoorgerekendeHoeveelheden.Value ?? false;
            PrintBgrPostStaartjes = _lanraVan.Print.StaartNaBegrotingPost.Value ?? false;
            PrintGeneraalStaart = _lanraVan.Print.GeneraalStaartblad.Value ?? false;
        }

        /// <summary>
        /// <para>zet engine op nieuwe begroting</para>
        /// </summary>
        /// <param name="begroting">te printen begrotinging</param>
        /// <param name="begrotingTabel">tabel voor printdoc met kolom opmaak</param>
        public void WijzigBegroting(IBegroting begroting, BBegrotingTabel begrotingTabel)
        {
            // Switches the base table first, then the estimate, and then creates a new printing
            // wrapper over the given table.
            WijzigTabel(begrotingTabel);
            m_Begroting = begroting;
            m_BegrotingTabel = begrotingTabel;
            m_BegrotingTabelPrinten = new(m_BegrotingTabel);

            if (m_BegrotingTabelPrinten != null)
                _KolomkoptekstAanpassen = new Grid_KolomkoptekstAanpassenDlgte(m_BegrotingTabel.TekstSubstitueren);
        }

        public override void Opruimen()
        {
            base.Opruimen();
            // Disposes the variant brushes that PrintRegel created. Slots that were never filled
            // hold null, hence the null-conditional call.
            if (m_VariantBrushes.Count > 0)
            {
                foreach (Brush? brush in m_VariantBrushes)
                {
                    brush?.Dispose();
                }
            }
        }

        /// <summary>
        /// <para>bewaar print opties</para>
        /// </summary>
        public override void BewaarPrintOpties()
        {
            // Writes every option to the user settings scope. All option bits are stored together
            // as one integer.
            _lanraVan.Print.PrintOpties.SetValue(m_PrintOpties, "User");
            _lanraVan.Print.KopvoetBestand.SetValue(m_KopVoetBestandNaam, "User");
            _lanraVan.Print.OpmaakBegroting.SetValue(OpmaakBgrNaam, "User");
            _lanraVan.Print.OpmaakBegrotingBlad.SetValue(OpmaakBbdNaam, "User");
            _lanraVan.Print.WaterMarkText.SetValue(WatermerkTekst!, "User");
            _lanraVan.Print.PrintGraph.SetValue(PrintGrafiek, "User");
            _lanraVan.Print.BrutoBegroting.SetValue(BrutoBegroting, "User");
            _lanraVan.Print.BrutoAlleBtwRegels.SetValue(BrutoAlleBtwRegels, "User");
            _lanraVan.Print.DoorgerekendeHoeveelheden.SetValue(PrintDoorgerekend, "User");
            _lanraVan.Print.StaartNaBegrotingPost.SetValue(PrintBgrPostStaartjes, "User");
            _lanraVan.Print.GeneraalStaartblad.SetValue(PrintGeneraalStaart, "User");

            // The summary level is saved only when summary printing is on.
            if ((m_PrintOpties & c_PrintBegrotingRecap) != 0)
            {
                _lanraVan.Print.RecapLevel.SetValue(m_RecapNiveau, "User");
            }

            // The watermark setting is saved only when at least one print option is set.
            if (m_PrintOpties != 0)
            {
                _lanraVan.Print.WaterMarkConfig.SetValue(WatermerkInstelling, "User");
            }
        }

        public override void BijBeginPrint(object? sender, System.ComponentModel.CancelEventArgs pea)
        {
            // The part list must exist before InstellenPrintOnderdeel picks the first unfinished
            // part, and both must be in place before the layouts are read below.
            MaakPrintonderdelenLijst();

            InstellenPrintOnderdeel();

            AfdrukStuurcodeInstellingen?.LeesAfdrukInstellingen();

            // Starts from the printer's default orientation. A layout can override it further
            // down.
            _Landscape = _PrintDocument.DefaultPageSettings.Landscape;
            // -1 means the layout sets no orientation.
            int opmaak_Orientation = -1;
            _MargeOpvullen = false;
            _GridVerticaal = false;
            if (_PrintDocument.PrinterSettings.LandscapeAngle != 0)
            {
                // With a landscape angle of 0, no layout is read and the printer's orientation is
                // kept.
                if (PrintBegroting)
                {
                    // The estimate's own layout name is used unless another layout is chosen or
                    // the estimate names none.
                    _OpmaakNaam = m_Begroting._OpmBgr;
                    if (PrintAndereOpmaak || string.IsNullOrEmpty(_OpmaakNaam))
                    {
                        _OpmaakNaam = OpmaakBgrNaam;
                    }

                    // The layout is read against the printing wrapper. ZetOnderstreping must come
                    // after the read, because it takes the underline settings from this layout.
                    _Opmaak = OpmaakUi.Inlezen(m_BegrotingTabelPrinten, _OpmaakNaam, _VerplichteOpmaakNaam)!;
                    StandaardOpmaakAfdrukken(OpmaakUi, _Opmaak);
                    ZetOnderstreping();

                    if (PrintRawInschrijfstaat)
                    {
                        // A tender statement prepares its rows before printing, including a blank
                        // tail sheet when the subclass asks for one.
                        m_BegrotingTabelPrinten.RawInschrijfstaat(HeeftBlancoStaartblad);
                    }
                    else if (m_VerschilMode && PrintVanuitPreviewNaarPrinter())
                    {
                        // In difference mode, when printing from the preview to the printer, the
                        // layout is cleared, so neither its column count nor its orientation is
                        // taken over below.
                        _Opmaak = null!;
                    }
                }
                else if (PrintBegrotingBlad)
                {
                    // Without another sheet layout, the layout already held by OpmaakUiBbd is used
                    // as it is.
                    _OpmaakNaam = OpmaakUiBbd._Naam;
                    _Opmaak = OpmaakUiBbd._Opmaak;
                    if (PrintAndereOpmaakBBD)
                    {
                        _OpmaakNaam = OpmaakBbdNaam;
                        _Opmaak = OpmaakUiBbd.Inlezen(BgrBladTabel, _OpmaakNaam, _VerplichteOpmaakNaam)!;
                    }
                }

                if (_Opmaak != null)
                {
                    // Column count and orientation come from whichever layout was chosen above.
                    _AantalKolommen = _Opmaak.AantalKolommen();
                    TalviNix.BL.Brink.BToegepasteGridEigenschap? gridEigenschapOpmaakOrientation = _Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.PrinterPaginaStand);
                    if (gridEigenschapOpmaakOrientation != null)
                    {
                        opmaak_Orientation = ((BTGE_Integer)gridEigenschapOpmaakOrientation)._Waarde;
                    }
                }
            }

            // Layout orientation 0 forces portrait and 1 forces landscape. Any other value keeps
            // the printer setting.
            switch (opmaak_Orientation)
            {
                case 0:
                    _Landscape = false;
                    break;
                case 1:
                    _Landscape = true;
                    break;
            }

            // The base call comes after the orientation and layout have been set here.
            base.BijBeginPrint(sender, pea);
        }

        /// <summary>
        /// Builds the part list from the current option bits and top elements, once at the start of
        /// each print run.
        /// </summary>
        private void MaakPrintonderdelenLijst()
        {
            IList<BElement> topElementen = MaakTopelementenLijst();
            m_PrintOnderdelenLijst = BPrintOnderdeel.MaakLijst(m_PrintOpties, topElementen);
        }

        /// <summary>
        /// Walks the list in print order and makes the first unfinished part current, or null when
        /// every part is done. PrintPagina calls it after each part so that printing moves on.
        /// </summary>
        private void InstellenPrintOnderdeel()
        {
            // Bepaal het printonderdeel waar de pagina op voortzet.
            foreach (BPrintOnderdeel printOnderdeel in m_PrintOnderdelenLijst)
            {
                if (!printOnderdeel.Voltooid)
                {
                    m_PrintOnderdeel = printOnderdeel;
                    return;
                }
            }
            m_PrintOnderdeel = null!;
        }

        /// <summary>
        /// Returns the part just before the current one, found by reference, or null when the
        /// current part is first or none is current. For parts A, B and C with B current, it
        /// returns A.
        /// </summary>
        private BPrintOnderdeel? GeefVorigPrintOnderdeel()
        {
            BPrintOnderdeel? printOnderdeel = null;
            if (m_PrintOnderdeel != null)
            {
                foreach (BPrintOnderdeel po in m_PrintOnderdelenLijst)
                {
                    if (ReferenceEquals(po, m_PrintOnderdeel))
                    {
                        break;
                    }

                    printOnderdeel = po;
                }
            }
            return printOnderdeel;
        }

        private IList<BElement> MaakTopelementenLijst()
        {
            // With summary sheets per item, the top elements are the children of row 1. Otherwise
            // the single root element is used.
            if (BegrotingspostStaartjes)
            {
                return m_BegrotingTabelPrinten._Structuur.GeefOnderliggendeElementen(1);
            }

            return new List<BElement>() { m_Begroting._REl };
        }

        /// <summary>
        /// <para>specificeer aanpassingen van de opmaak</para>
        /// </summary>
        /// <param name="opmaak">in/uit: te gebruiken opmaak</param>
        protected override void OpmaakAanpassen(ref BTabelOpmaak opmaak)
        {
            // Difference mode replaces the estimate layout unless another layout or a tender
            // statement is chosen.
            if (!PrintRawInschrijfstaat && !PrintAndereOpmaak && m_VerschilMode && _Tabel.TabelSoort() == "bgr")
            {
                _Opmaak = BTabelOpmaak.MaakVerschilOpmaak(_Opmaak);
            }
            // The rest of this method only changes the hours table. Other tables return after the
            // difference check above.
            if (_Tabel.TabelSoort() != UurloonTabel.TabelSoort())
            {
                return;
            }
            // When a part is current and its number is not c_PrintUrenoverzicht, the hours layout
            // is left as it is.
            if ((m_PrintOnderdeel != null) && (m_PrintOnderdeel.Nr != c_PrintUrenoverzicht))
            {
                return;
            }
            BToegepasteGridEigenschap? gridEigenschapBackColor = opmaak._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom);
            if (gridEigenschapBackColor != null)
            {
                // This one background colour for suppressed rows is removed from the hours layout.
                // The comparison uses the colour's name.
                if (((BTGE_Kleur)gridEigenschapBackColor)._Waarde.Name == "fffa8072")
                {
                    opmaak._Eigenschappen.Verwijderen(EgsID.KleurRegelBackgroundKolom);
                }
            }

            // Any failure while building the extra column is logged, and the layout keeps whatever
            // changes were made before it.
            try
            {
                // The header is looked up at -1000 first, then at -999. co keeps the value that
                // was found, so the new column uses the same header row.
                int co = -1000;
                string linkerKoptekst = ProjectResources.TRUurloon;
                string rechterKoptekst = ProjectResources.TRUren;
                // The width used for the new column when the layout has no wage column.
                int linkerBreedte = 80;
                // Columns 2 and 3 of the wage table supply the two headers to combine. Column 4 is
                // the product column added below.
                var uurloonSoort = UurloonTabel;
                var uurloonSoortVoorScharnierPunt = uurloonSoort.KolomNaam(2);
                var somVanUren = uurloonSoort.KolomNaam(3);
                BOpmaakKolom? linkerKolom = opmaak.GeefKolom(uurloonSoortVoorScharnierPunt);
                BOpmaakKolom? rechterKolom = opmaak.GeefKolom(somVanUren);
                BEgsVzl? linkerKolKop = null;
                BEgsVzl? rechterKolKop = null;
                if (linkerKolom != null)
                {
                    linkerKolKop = linkerKolom.GeefKopRegelEigenschappen(co);
                    if (linkerKolKop == null)
                    {
                        linkerKolKop = linkerKolom.GeefKopRegelEigenschappen(++co);
                    }
                    linkerBreedte = linkerKolom._Breedte;
                }
                if (rechterKolom != null)
                {
                    rechterKolKop = rechterKolom.GeefKopRegelEigenschappen(-1000);
                    if (rechterKolKop == null)
                    {
                        rechterKolKop = rechterKolom.GeefKopRegelEigenschappen(-999);
                    }
                }

                if (linkerKolKop != null)
                {
                    BToegepasteGridEigenschap? ks = linkerKolKop.GeefGridEigenschap(EgsID.Kopregelschermtitel);
                    if (ks != null)
                    {
                        linkerKoptekst = ks.GeefStringWaarde();
                    }
                }

                if (rechterKolKop != null)
                {
                    BToegepasteGridEigenschap? ks = rechterKolKop.GeefGridEigenschap(EgsID.Kopregelschermtitel);
                    if (ks != null)
                    {
                        rechterKoptekst = ks.GeefStringWaarde();
                    }
                }

                // The added column 4 shows hours times wage. It takes its width and properties
                // from the wage column, and its header joins both titles.
                BOpmaakKolom urenMaalLoonKolom = new(4, uurloonSoort.KolomDatatype(4), uurloonSoort.KolomNaam(4))
                {
                    _Breedte = linkerBreedte
                };

                BEgsVzl urenMaalLoonKolKop = urenMaalLoonKolom.GeefKopRegelEigenschappen(co, true);
                if (linkerKolom != null)
                {
                    urenMaalLoonKolom._Eigenschappen.Toevoegen(linkerKolom._Eigenschappen);
                    urenMaalLoonKolKop.Toevoegen(linkerKolom.GeefKopRegelEigenschappen(co, false));
                }
                // For a right header R and a left header L, the title becomes "R * L".
                urenMaalLoonKolKop.Wijzigen(EgsID.Kopregelschermtitel, $"{rechterKoptekst} * {linkerKoptekst}");
                opmaak.KolomToevoegen(urenMaalLoonKolom);
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
            }
        }

        /// <summary>
        /// <para>sluitelement optie mbt inspringniveau</para>
        /// </summary>
        private void ElementAfsluiten()
        {
            if (m_PrintItem == EPrintItem.HoofdstukAfsluiting
                || m_PrintItem == EPrintItem.ElementAfsluiting_Lang
                || m_PrintItem == EPrintItem.ElementAfsluiting_Kort)
            {
                m_Stapel.Pop();
            }
        }

        /// <summary>
        /// On a summary sheet, percentage-type rows print columns 6 to 10, and column 11 for '^'
        /// and '%', as percentages with fixed decimals.
        /// </summary>
        private EDoubleType GeefDoubleType(SDatatype datatype, int tabelKolomNr, char rijSoort, ref bool percFixedDecimalen)
        {
            if ((datatype._Datatype == EDatatype.Double) && (PrintonderdeelNr == c_OnderdeelBegrotingBlad))
            {
                if ((rijSoort == '^') || (rijSoort == '%') || (rijSoort == 'h') || (rijSoort == 'l'))
                {
                    if ((tabelKolomNr == 6) || (tabelKolomNr == 7) || (tabelKolomNr == 8) || (tabelKolomNr == 9) || (tabelKolomNr == 10) ||
                        ((tabelKolomNr == 11) && (rijSoort == '^' || rijSoort == '%')))
                    {
                        percFixedDecimalen = true;
                        return EDoubleType.Percentage;
                    }
                }
            }
            return datatype._DoubleType;
        }

        /// <summary>
        /// Chooses the table and layout name for the current part. Any other part gets null and an
        /// empty name.
        /// </summary>
        protected override IROTabel GeefTabel(out string opmaakNaam)
        {
            if (PrintonderdeelNr == c_OnderdeelBegroting)
            {
                opmaakNaam = OpmaakBgrNaam;
                return m_BegrotingTabelPrinten;
            }
            else if (PrintonderdeelNr == c_OnderdeelBegrotingBlad)
            {
                opmaakNaam = OpmaakBbdNaam;
                return BgrBladTabel;
            }
            else if (PrintonderdeelNr == c_PrintUrenoverzicht)
            {
                // The layout names from the settings fall back to fixed names when they are not
                // set.
                opmaakNaam = _lanraVan.Opmaken.Uren.Value ?? "Urenoverzicht";
                return UurloonTabel;
            }
            else if (PrintonderdeelNr == c_PrintValutaoverzicht)
            {
                opmaakNaam = _lanraVan.Opmaken.Valuta.Value ?? "Valutaoverzicht";
                return ValutaTabel;
            }
            else if (PrintonderdeelNr == c_PrintLogboek)
            {
                opmaakNaam = "logboek";
                return LogboekTabel;
            }

            opmaakNaam = string.Empty;
            return null!;
        }

        protected override string GeefTekst(int tabelKolomNr, int rijNr)
        {
            // The control code check comes first, so a blanked cell also gets no long text and no
            // written-out price.
            if (AfdrukStuurcodeInstellingen != null && !AfdrukStuurcodeInstellingen.WaardeAfdrukken(_Tabel.VeldString(c_KolomStuurcode, rijNr), tabelKolomNr))
            {
                return string.Empty;
            }

            string contEnhPijs = _Tabel.VeldString(tabelKolomNr, rijNr);
            if (ShouldShowEenheidsprijsinLetterschrift(tabelKolomNr, rijNr))
            {
                // In summary mode, at the summary level, the unit price is written out in words.
                var contEnhPrs = GeefEnhPrs(rijNr, out _);
                contEnhPijs = contEnhPrs.AsWord();
            }

            // Long text goes only into the description column, and never on close items, whose
            // description stays on one line.
            if (m_PrintInclLngTxt.LangtekstToevoegen(tabelKolomNr) &&
                m_PrintItem != EPrintItem.ElementAfsluiting_Kort &&
                m_PrintItem != EPrintItem.ElementAfsluiting_Lang &&
                m_PrintItem != EPrintItem.HoofdstukAfsluiting)
            {
                string langTekst = _Tabel.VeldString(c_KolomLangTekst, rijNr);
                // RAW elements get one blank line between the description and the long text, and
                // two after the long text.
                if (m_PrintItem == EPrintItem.ElementRaw)
                {
                    if (!string.IsNullOrEmpty(langTekst))
                    {
                        contEnhPijs += Environment.NewLine;
                    }
                }
                contEnhPijs = SPrintInclLngTxt.LangtekstToevoegen(contEnhPijs, langTekst);
                if (m_PrintItem == EPrintItem.ElementRaw)
                {
                    if (!string.IsNullOrEmpty(langTekst))
                    {
                        contEnhPijs += Environment.NewLine + Environment.NewLine;
                    }
                }
            }

            return contEnhPijs;
        }

        /// <summary>
        /// True only for the written-amount column, on rows at exactly the summary level, while
        /// summary printing is on. GeefTekst then replaces the cell with the unit price in words.
        /// </summary>
        private bool ShouldShowEenheidsprijsinLetterschrift(int tabelKolomNr, int rijNr)
        {
            var prntEnhPrsRecap = PrintRecapitulatie;
            var recapNiv = m_BegrotingTabelPrinten.GeefNiveau(rijNr) == m_RecapNiveau;
            var typeLetterschrift = tabelKolomNr == c_KolomLetterschrift;
            var shouldShow = prntEnhPrsRecap && recapNiv && typeLetterschrift;
            return shouldShow;
        }

        /// <summary>
        /// Returns the unit price line for the description column, or an empty string. Close lines
        /// must be printed, and the line must be asked for without a separate unit price column in
        /// the layout.
        /// </summary>
        protected override string? GeefExtraTekst(int tabelKolomNr, int rijNr)
        {
            if ((tabelKolomNr == c_KolomOmschrijving) &&
                (SluitElementRegelAfdrukken()) && (m_PrintEnhPrs.RegelAfdrukken()))
            {
                // The unit price line is printed under the description for close items and summary
                // lines only. It depends on the option and on the layout having no separate unit
                // price column.
                if ((m_PrintItem >= EPrintItem.ElementAfsluiting_Kort) || (m_PrintItem == EPrintItem.ElementRecap))
                {
                    double enhPrs = GeefEnhPrs(rijNr, out bool geenWaarde);

                    if (!geenWaarde)
                    {
                        // The price is formatted with 2 decimals. When the current row has a unit,
                        // c_FSlash and the unit are appended.
                        string tekst = "Eenheidsprijs: " + _afronden.GetalAlsTekst(enhPrs, 2);
                        // The unit is read from the current row m_RijNr, not from rijNr.
                        string eenheid = m_BegrotingTabelPrinten.VeldString(c_KolomEenheid, m_RijNr);
                        if (!string.IsNullOrEmpty(eenheid.TrimEnd()))
                            tekst += BStatics.c_FSlash + eenheid;
                        return tekst;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the unit price of a row, and sets geenWaarde when the table holds no price for
        /// it.
        /// </summary>
        private double GeefEnhPrs(int rijNr, out bool geenWaarde)
        {
            double result = 0;
            geenWaarde = false;
            // A level-2 RAW tail row in a framework agreement takes its unit price from the RAW
            // subtotals, not from the row. Discount items use the alternative subtotal and
            // percentage items use the plain subtotal.
            if ((m_ElmtNiveau == 2) && PrintRawInschrijfstaat && m_Begroting._RawInfo.RawIsRaamovereenkomst() && RawStaart(rijNr))
            {
                string rawNr = _Tabel.VeldString(c_KolomCode, rijNr);
                RawJaarversie rawVersie = RawRegelgeving.GetRawJaarversie(m_Begroting._RawInfo._Jaarversie);
                // A tail code that is neither a discount item nor a percentage item gives 0, still
                // counted as a value.
                if (RawBesteksPostNummer.NummerIsKortingsPost(rawNr, rawVersie))
                {
                    result = m_Begroting._RawInfo._RawAltSubtotaal;
                }
                else if (RawFuncties.NummerIsPercentagePost(rawNr, rawVersie))
                {
                    result = m_Begroting._RawInfo._RawSubtotaal;
                }
            }
            else
            {
                result = m_BegrotingTabelPrinten.VeldDouble(c_KolomEenheidsprijs, rijNr, out geenWaarde);
                if ((!geenWaarde) && PrintRecapitulatie && RecapBrutoHoev)
                {
                    EOnderbouwing onderbouwingstype = m_BegrotingTabelPrinten.GeefOnderbouwingstype(rijNr);
                    if (onderbouwingstype == EOnderbouwing.Element)
                    {
                        double hvNetto = _Tabel.VeldDouble(c_KolomHoeveelheid, rijNr, out geenWaarde);
                        // A net quantity of zero or an empty quantity leaves the price unscaled,
                        // so there is no division by zero.
                        if (!geenWaarde && (hvNetto != 0))
                        {
                            double hvBruto = _Tabel.VeldDouble(c_KolomBrutoHoeveelheid, rijNr, out geenWaarde);
                            if (!geenWaarde)
                            {
                                // The summary unit price is scaled from net to gross quantity. For
                                // example, a price of 10 with net quantity 4 and gross quantity 5
                                // gives 12.5.
                                result = result * (hvBruto / hvNetto);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// When close lines are printed, element and chapter closes keep their description on one
        /// line. Every other column and item may wrap.
        /// </summary>
        protected override bool MagTekstMeerdereRegels(int tabelKolomNr)
        {
            if (tabelKolomNr == c_KolomOmschrijving)
            {
                if (SluitElementRegelAfdrukken())
                {
                    if (m_PrintItem == EPrintItem.ElementAfsluiting_Kort || m_PrintItem == EPrintItem.ElementAfsluiting_Lang || m_PrintItem == EPrintItem.HoofdstukAfsluiting)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Adjusts the font for the current item. Only level-1 elements get the RAW and summary
        /// rules; other rows are made bold only when they need attention.
        /// </summary>
        protected override void FontAanpassen(ref Font font, int tabelKolomNr)
        {
            if (m_ElmtNiveau == 1)
            {
                // RAW level-1 elements with a code of four or more characters print unbolded, with
                // only the description underlined.
                if ((m_PrintItem == EPrintItem.ElementRaw) && (!font.Underline || font.Bold))
                {
                    string rawNr = m_BegrotingTabelPrinten.VeldString(c_KolomCode, m_RijNr);
                    // Codes shorter than four characters keep their font as it is.
                    if (rawNr?.TrimEnd().Length >= 4)
                    {
                        FontStyle fontStijl = font.Style;
                        fontStijl &= ~FontStyle.Bold;
                        if (tabelKolomNr == c_KolomOmschrijving)
                        {
                            fontStijl |= FontStyle.Underline;
                        }
                        // A new Font replaces the one passed in; the original object is not
                        // changed.
                        font = new Font(font, fontStijl);
                    }
                }
                else if (font.Bold && ((m_PrintItem == EPrintItem.SubtotaalRaw) || (m_PrintItem == EPrintItem.TransportRaw)))
                {
                    font = new Font(font, font.Style & ~FontStyle.Bold);
                }
                else if ((m_Attentie || (m_PrintItem == EPrintItem.ElementRecap)) && !font.Bold)
                {
                    font = new Font(font, FontStyle.Bold | font.Style);
                }
            }
            else if (m_Attentie && !font.Bold)
            {
                font = new Font(font, FontStyle.Bold | font.Style);
            }
        }

        /// <summary>
        /// Returns the number shown in a column for the current row m_RijNr. Carry-forward and
        /// subtotal items show running totals instead of row values, and estimate rows get
        /// multiplicity, RAW and summary adjustments.
        /// </summary>
        private double GeefDouble(int tabelKolomNr, int rijNr, out bool geenWaarde)
        {
            geenWaarde = false;
            double result = 0;
            if (m_PrintItem == EPrintItem.Transport)
            {
                if (tabelKolomNr == (int)BBgrBladRegel.EBbdGegeven.Sectie)
                {
                    // A summary sheet carry-forward shows the section total and grand total
                    // reached at this row. All its other columns stay empty.
                    result = m_BgrBladTabel.SectieTotaal(m_RijNr);
                }
                else if (tabelKolomNr == (int)BBgrBladRegel.EBbdGegeven.Totaal)
                {
                    result = m_BgrBladTabel.TotaalGeneraal(m_RijNr);
                }
                else
                {
                    geenWaarde = true;
                }
            }
            else if (m_PrintItem == EPrintItem.TransportRaw)
            {
                // A RAW carry-forward shows the running RAW subtotal in the total column only.
                if (tabelKolomNr == c_KolomTotaal)
                {
                    result = m_SubtotaalRaw;
                }
                else
                {
                    geenWaarde = true;
                }
            }
            else if (m_PrintItem == EPrintItem.SubtotaalRaw)
            {
                if ((tabelKolomNr == c_KolomTotaal) && !m_InBlancoStaartblad)
                {
                    result = m_SubtotaalRaw;
                }
                else
                {
                    geenWaarde = true;
                }
            }
            else
            {
                if (m_PrintItem == EPrintItem.Totaal && PrintonderdeelNr == c_PrintUrenoverzicht)
                {
                    // The hours total line fills only columns 2 to 4. For example, 40 hours with a
                    // total amount of 2000 give 50 in column 2.
                    switch (tabelKolomNr)
                    {
                        case 2:
                            // The average hourly wage is the total amount divided by the total
                            // hours. Zero hours gives 0.
                            result = m_UurloonTabel._TotaalUren == 0 ? result : m_UurloonTabel._TotaalBedrag / m_UurloonTabel._TotaalUren;
                            break;
                        case 3:
                            result = m_UurloonTabel._TotaalUren;
                            break;
                        case 4:
                            result = m_UurloonTabel._TotaalBedrag;
                            break;
                        default:
                            geenWaarde = true;
                            break;
                    }
                }
                else
                {
                    result = _Tabel.VeldDouble(tabelKolomNr, m_RijNr, out geenWaarde);

                    if ((!geenWaarde) && (PrintonderdeelNr == c_OnderdeelBegroting))
                    {
                        // Applies only when both options are on and the column may be multiplied.
                        // Column numbers are reduced modulo c_OffsetGegeven first, so 1014 is
                        // checked as 14.
                        if (PrintDoorgerekend && ElementenBgr
                            && BBegrotingsRegel.GegevenDoorvermenigvuldigen(tabelKolomNr % c_OffsetGegeven))
                        {
                            IBegrotingsRegel? regel = m_BegrotingTabelPrinten.GeefBegrotingsRegel(m_RijNr);
                            if (regel != null)
                            {
                                // For a standard quantity line, the gross quantity is not
                                // multiplied. Every other column that allows it is multiplied by
                                // the line's multiplicity.
                                if ((regel._OnderbouwingType != EOnderbouwing.Element)
                                    || (tabelKolomNr != c_KolomBrutoHoeveelheid))
                                {
                                    // For example, a quantity of 3 on a line with multiplicity 4
                                    // prints as 12.
                                    result = result * regel._Multipliciteit;
                                }
                            }
                        }
                        // In estimate-item mode the value is multiplied by the multiplicity
                        // without the gross quantity exception of the block above.
                        if (BgrPstHvhDoor && m_BgrPst
                            && BBegrotingsRegel.GegevenDoorvermenigvuldigen(tabelKolomNr % c_OffsetGegeven))
                        {
                            IBegrotingsRegel? regel = m_BegrotingTabelPrinten.GeefBegrotingsRegel(m_RijNr);
                            if (regel != null)
                            {
                                result = result * regel._Multipliciteit;
                            }
                            int niv = m_BegrotingTabelPrinten.GeefNiveau(m_RijNr);
                            // With the quantity multiplied through for estimate items, a level-1
                            // element shows a gross quantity of 1.
                            if ((tabelKolomNr == c_KolomBrutoHoeveelheid) &&
                                (niv == 1) && (regel is BElement))
                            {
                                result = 1;
                            }
                        }
                        // Runs before the unit price and quantity replacements below, so the
                        // subtotal adds the total value taken from the table.
                        if (tabelKolomNr == c_KolomTotaal && m_ElmtNiveau == 2 && PrintRawInschrijfstaat)
                        {
                            string rwNr = _Tabel.VeldString(c_KolomCode, m_RijNr);
                            // Only rows whose code sorts before "9" in ordinal order add to the
                            // RAW subtotal.
                            if (!string.IsNullOrEmpty(rwNr) && string.CompareOrdinal(rwNr, "9") < 0)
                            {
                                // Adding happens while values are fetched for drawing, so each
                                // total cell of a printed row counts once. m_SubtotaalRaw is reset
                                // in InitPrintBegrotingRegels.
                                m_SubtotaalRaw += result;
                            }
                        }

                        if (tabelKolomNr == c_KolomEenheidsprijs)
                        {
                            // The unit price always comes from GeefEnhPrs, so RAW tail rows and
                            // gross summaries get their adjusted value.
                            result = GeefEnhPrs(m_RijNr, out geenWaarde);
                        }
                        else if ((tabelKolomNr == c_KolomHoeveelheid) && PrintRawInschrijfstaat)
                        {
                            result = BPrintRawInschrijfstaat.BepaalElementHoeveelheid(result);
                        }
                        else if (tabelKolomNr == c_KolomBrutoHoeveelheid && PrintRecapitulatie && RecapBrutoHoev)
                        {
                            EOnderbouwing onderbouwingstype = m_BegrotingTabelPrinten.GeefOnderbouwingstype(rijNr);
                            if (onderbouwingstype == EOnderbouwing.Element)
                            {
                                double hvNetto = _Tabel.VeldDouble(c_KolomHoeveelheid, m_RijNr, out geenWaarde);
                                if (!geenWaarde && (hvNetto != 0))
                                {
                                    // In a gross-quantity summary, the gross column shows the net
                                    // quantity of the element. The unit price is already scaled to
                                    // gross in GeefEnhPrs.
                                    result = hvNetto;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Prepares estimate row printing for the current part: print lines once per run, the unit
        /// price and long text column checks, the row range of the part, an empty close stack and a
        /// zero RAW subtotal. PrintBegrotingRegels runs it once per part.
        /// </summary>
        private void InitPrintBegrotingRegels()
        {
            InstellenTabel();

            // Bit 0x1 of m_Init makes the print lines be set up only once per print run, shared by
            // all parts.
            if ((m_Init & 0x1) == 0)
            {
                m_Init |= 0x1;
                InitPrintRegels();
            }

            // Scans the layout for unit price, description and long text columns. These decide
            // whether the extra unit price line and the long text are added.
            for (int idx = 0; idx < m_AantalKolommen; idx++)
            {
                BOpmaakKolom opGriddeel = _Opmaak.GeefKolom(idx);
                if (opGriddeel._TabelKolomNr == c_KolomEenheidsprijs)
                {
                    m_PrintEnhPrs.OpmaakKolomEnhPrs = true;
                }
                else if (opGriddeel._TabelKolomNr == c_KolomOmschrijving)
                {
                    m_PrintEnhPrs.KolomOms = idx;
                }
                else if (opGriddeel._TabelKolomNr == c_KolomLangTekst)
                {
                    m_PrintInclLngTxt.OpmaakKolomLngTxt = true;
                }
            }
            m_PrintEnhPrs.PrintOptie = PrintEenheidsprijs;
            m_PrintInclLngTxt.PrintOptie = PrintInclLangtekst;

            int startPrintElementId = m_PrintOnderdeel.TopElementId;
            // m_VolgRijNr is the row before the next one to read, so -1 starts at row 0.
            // m_AantalRijen is the exclusive end of the range.
            if (startPrintElementId == 1) // Afdrukken vanuit top van de begroting
            {
                m_VolgRijNr = -1;
                m_AantalRijen = m_BegrotingTabelPrinten.AantalRijen();
            }
            else // Afdrukken vanuit bgrpost/hoofdstuk
            {
                // Recomputes the summary sheet for this item so its tail shows only its own
                // figures.
                m_Begroting.BerekenStaart(startPrintElementId);
                m_BgrBladTabel = m_Begroting._Bbd._Tabel;
                IStructuur structuur = m_BegrotingTabelPrinten._Structuur;
                int topElementIndex = structuur.ZoekElement(startPrintElementId);
                int eindeElementIndex = structuur.EindeElement(topElementIndex);
                // When the item is the first subelement, printing starts before row 0. Otherwise
                // it starts after the row before the item.
                if (topElementIndex == structuur.GeefPositieEersteSubelement(0))
                {
                    m_VolgRijNr = -1;
                }
                else
                {
                    m_VolgRijNr = m_BegrotingTabelPrinten!.RijIndex(topElementIndex - 1);
                }
                // Printing stops at the end of the item's structure range.
                m_AantalRijen = m_BegrotingTabelPrinten.RijIndex(eindeElementIndex);
            }
            // Each part gets a fresh stack, so open elements of an earlier part cannot produce
            // close lines here.
            m_Stapel = new System.Collections.Stack();

            m_SubtotaalRaw = 0;
            m_InBlancoStaartblad = false;
        }

        /// <summary>
        /// Prepares summary sheet printing for the current part: widths, total columns, print lines
        /// once per run, the sheet rows for the whole estimate or for one item, and a row cursor
        /// before row 0.
        /// </summary>
        private void InitPrintBegrotingBladRegels(Graphics? graphics)
        {
            InstellenTabel();
            // Column widths are fitted to the width of the header and footer margin.
            BepaalBreedte(m_KopVoetMarge.Width);

            m_InspringNiveau = 0;

            m_PrintBbdTotalen.Init();
            // -1 means no carry-forward row is waiting in VolgendeBbdRegel.
            m_TransportRijNr = -1;

            for (int idx = 0; idx < m_AantalKolommen; idx++)
            {
                BOpmaakKolom griddeel = _Opmaak.GeefKolom(idx);
                if (griddeel._TabelKolomNr == (int)BBgrBladRegel.EBbdGegeven.Sectie)
                {
                    m_PrintBbdTotalen.KolomStl = idx;
                }
                else if (griddeel._TabelKolomNr == (int)BBgrBladRegel.EBbdGegeven.Totaal)
                {
                    m_PrintBbdTotalen.KolomTtg = idx;
                }
            }

            if ((m_Init & 0x1) == 0)
            {
                m_Init |= 0x1;
                ZetMargeBreedte(graphics);
                InitPrintRegels();
            }

            int startPrintElementId = m_PrintOnderdeel.TopElementId;
            if (startPrintElementId == 1)
            {
                // The whole estimate computes its tail with 0. An item part was computed with its
                // own element id by the estimate part printed just before it.
                m_Begroting.BerekenStaart(0);
            }
            else
            {
                // The rows filtered here belong to the sheet computed for this item, and the
                // filtering removes them from the table's own list.
                List<BBgrBladRegel> bladregels = BgrBladTabel._Lijst;
                // For one estimate item, only its own item rows and the function rows of its
                // section or of section -26 are kept. The loop runs backwards so RemoveAt does not
                // shift rows still to be checked.
                for (int idx = bladregels.Count - 1; idx >= 0; idx--)
                {
                    BBgrBladRegel bladreegel = bladregels[idx];
                    if (bladreegel._RegelSoort == BBgrBladRegel.EBbdRegelSoort.Posteneigen)
                    {
                        if (((BBgrBladPostRegel)bladreegel)._BegrotingsPost._Id == startPrintElementId)
                        {
                            continue;
                        }
                    }
                    else if (bladreegel._RegelSoort == BBgrBladRegel.EBbdRegelSoort.Functie)
                    {
                        var regel = ((BBgrBladFunctieRegel)bladreegel);
                        if ((regel._SectieId == startPrintElementId) || (regel._SectieId == -26))
                            continue;
                    }
                    bladregels.RemoveAt(idx);
                }
            }

            m_RijNr = -1;
            m_AantalRijen = BgrBladTabel.AantalRijen();
        }

        /// <summary>
        /// Lets the message column wrap and turns off status bar and filter printing in the log
        /// layout. Print lines are set up only when no earlier part did so in this run.
        /// </summary>
        private void InitPrintLogboek()
        {
            InstellenTabel();

            m_InspringNiveau = 0;

            for (int idx = 0; idx < m_AantalKolommen; idx++)
            {
                BOpmaakKolom griddeel = _Opmaak.GeefKolom(idx);
                // The message column is matched by its name, not by its number.
                if (griddeel._Naam == "Melding") griddeel._Eigenschappen.Wijzigen(EgsID.TypeEditMultiLine, true);
            }

            BEgsVzl eigenschappen = _Opmaak._Eigenschappen;

            eigenschappen.Wijzigen(EgsID.Statusbalkafdrukken, false);
            eigenschappen.Wijzigen(EgsID.WeergavevanhetFilter, false);

            if ((m_Init & 0x1) == 0)
            {
                m_Init |= 0x1;
                InitPrintRegels();
            }
        }

        /// <summary>
        /// Sets up the hours overview. A wage layout is read separately, with the same adjustments,
        /// only to take the font name, size and style from it, with Arial and 8 as defaults.
        /// </summary>
        private void InitPrintUrenoverzicht()
        {
            InstellenTabel();

            IBegroting bgr = m_BegrotingTabelPrinten._Begroting;

            BUurlonenTabel uurlonenTabel = new(bgr.GeefUurloonBVzl(), m_BegrotingTabel.AlleenLezen());

            BTabelOpmaak opmaak = ((BTabelOpmaakUi)BTabelOpmaakUi.MaakOpmaakUi()).Inlezen(uurlonenTabel, bgr._OpmUurl, false)!;
            OpmaakAanpassen(ref opmaak);

            BToegepasteGridEigenschap? tge = opmaak._Eigenschappen.GeefGridEigenschap(EgsID.FontNaam);
            if (tge != null)
            {
                m_fontName = ((BTGE_Tekst)tge)._Waarde;
            }
            else
            {
                m_fontName = "Arial";
            }

            tge = opmaak._Eigenschappen.GeefGridEigenschap(EgsID.FontSize);
            if (tge != null)
            {
                m_fontSize = ((BTGE_Double)tge)._Waarde;
            }
            else
            {
                m_fontSize = 8;
            }

            tge = opmaak._Eigenschappen.GeefGridEigenschap(EgsID.FontItalic);
            if (tge != null)
            {
                m_fontItalic = ((BTGE_Boolean)tge)._Waarde;
            }

            tge = opmaak._Eigenschappen.GeefGridEigenschap(EgsID.FontBold);
            if (tge != null)
            {
                m_fontBold = ((BTGE_Boolean)tge)._Waarde;
            }

            m_InspringNiveau = 0;
            for (int idx = 0; idx < m_AantalKolommen; idx++)
            {
                BOpmaakKolom griddeel = _Opmaak.GeefKolom(idx);
                if (griddeel._TabelKolomNr == 4)
                {
                    griddeel._Eigenschappen.Wijzigen(EgsID.TypeEditMultiLine, true);
                }
                else if (griddeel._Datatype.IsNumeriek() && (idx == 4))
                {
                    // Only a numeric column at index 4 is widened, by 30.
                    griddeel._Breedte += 30;
                }
            }
            BEgsVzl eigenschappen = _Opmaak._Eigenschappen;

            eigenschappen.Wijzigen(EgsID.Statusbalkafdrukken, false);
            eigenschappen.Wijzigen(EgsID.WeergavevanhetFilter, false);

            if ((m_Init & 0x1) == 0)
            {
                m_Init |= 0x1;
                InitPrintRegels();
                // Italic and bold are not combined. When both are set, bold is used.
                for (int idx = 0; idx < _AantalKolommen; idx++)
                {
                    // Every print column gets the same font from the wage layout, in place of its
                    // own font.
                    BPrintKolom printKolom = m_PrintKolom[idx];

                    FontStyle fontStyle = FontStyle.Regular;
                    if (m_fontItalic)
                    {
                        fontStyle = FontStyle.Italic;
                    }
                    if (m_fontBold)
                    {
                        fontStyle = FontStyle.Bold;
                    }

                    Font printFont = new(m_fontName, (float)m_fontSize, fontStyle);
                    printKolom.Font = printFont;
                }

            }
        }

        /// <summary>
        /// Sets up the currency overview. Unlike the other setup methods, it calls InitPrintRegels
        /// every time, without checking bit 0x1 of m_Init.
        /// </summary>
        private void InitPrintValutaoverzicht()
        {
            InstellenTabel();

            m_InspringNiveau = 0;
            for (int idx = 0; idx < m_AantalKolommen; idx++)
            {
                BOpmaakKolom griddeel = _Opmaak.GeefKolom(idx);
                // Table column 4 is made multi-line; the switch below then only changes the widths
                // of columns 0 and 1.
                if (griddeel._TabelKolomNr == 4) griddeel._Eigenschappen.Wijzigen(EgsID.TypeEditMultiLine, true);
                switch (griddeel._TabelKolomNr)
                {
                    case 2: continue;
                    case 3: continue;
                    case 4: continue;
                    // The currency overview fixes the widths of columns 0 and 1 to 80 and 50.
                    // Other columns keep theirs.
                    case 0: griddeel._Breedte = 80; continue;
                    case 1: griddeel._Breedte = 50; continue;
                    default: continue;
                }
            }

            BEgsVzl eigenschappen = _Opmaak._Eigenschappen;

            eigenschappen.Wijzigen(EgsID.Statusbalkafdrukken, false);
            eigenschappen.Wijzigen(EgsID.WeergavevanhetFilter, false);

            InitPrintRegels();
        }

        /// <summary>
        /// Any non-zero value in the passive column marks the row as passive.
        /// </summary>
        private bool IsRegelPassief(int rijNr)
        {
            bool geenWaarde;

            return m_BegrotingTabelPrinten.VeldInteger(c_KolomPassief, rijNr, out geenWaarde) != 0;
        }

        private bool SluitElementRegelAfdrukken()
        {
            return !SluitElementRegelNietAfdrukken;
        }

        /// <summary>
        /// The fixed set of table columns that count as computed under the no-prices option: 12,
        /// 16, 18, 28 to 37, 48, 50, 52 and 55 to 59.
        /// </summary>
        private static bool IsBerekendeInformatie(int tabelKolomNr)
        {
            return (tabelKolomNr >= 28 && tabelKolomNr <= 37) ||
                tabelKolomNr == 16 || tabelKolomNr == 18 || tabelKolomNr == c_KolomTotaalprijs ||
                tabelKolomNr == c_KolomEenheidsprijs || tabelKolomNr == 50 || tabelKolomNr == 52 ||
                (tabelKolomNr >= 55 && tabelKolomNr <= 59);
        }

        /// <summary>
        /// Decides for each column whether its cell is drawn for the current item and whether it is
        /// underlined. The rules differ per part. For estimate rows the underline flag starts as
        /// "not editable" and is adjusted per item kind.
        /// </summary>
        private bool KolomAfdrukken(int tabelKolomNr, EDatatype datatype, out bool onderstrepen)
        {
            bool koloomAfdrukken = true;
            onderstrepen = false;
            if (PrintonderdeelNr == c_OnderdeelBegroting)
            {
                // Values that cannot be edited are underlined, except the total price and the
                // factor.
                bool uitEnVers = !BBegrotingsRegel.GegevenWijzigbaar(tabelKolomNr);
                bool geenPrijzen = (m_PrintOpties & c_PrintGeenPrijzen) != 0;

                // Double columns 8 to 11 and 77 to 80 count as computed information for headers
                // and close lines.
                bool berekendeInfo = datatype == EDatatype.Double &&
                    ((tabelKolomNr >= 8 && tabelKolomNr <= 11) || (tabelKolomNr >= 77 && tabelKolomNr <= 80));

                // Both answer flags are set per row in VolgendeRegel and cleared before each
                // estimate row is read.
                if ((datatype == EDatatype.Tekst) && (m_ATP))
                {
                    if ((tabelKolomNr == c_KolomEenheid) || (tabelKolomNr == c_KolomAfdrukStatus))
                    {
                        koloomAfdrukken = false;
                    }
                }
                if ((datatype == EDatatype.Tekst) && (m_AOH))
                {
                    if (tabelKolomNr == c_KolomAfdrukStatus)
                    {
                        koloomAfdrukken = false;
                    }
                }

                if (datatype == EDatatype.Double)
                {
                    if (m_ATP || m_AOH)
                    {
                        if ((tabelKolomNr >= 28 && tabelKolomNr <= 37) || (tabelKolomNr == 16) ||
                            (tabelKolomNr == 18) || (tabelKolomNr == c_KolomEenheidsprijs))
                        {
                            koloomAfdrukken = false;
                        }
                        if (m_ATP && (tabelKolomNr == c_KolomBrutoHoeveelheid))
                        {
                            koloomAfdrukken = false;
                        }
                    }
                }
                // print geen prijzen mbt kolombreedte en wijzigbaar vlag
                if ((datatype == EDatatype.Double) && geenPrijzen)
                {
                    if (m_PrintItem == EPrintItem.LosseRegel && (berekendeInfo || IsBerekendeInformatie(tabelKolomNr)))
                    {
                        koloomAfdrukken = false;
                    }
                    else if (!SluitElementRegelAfdrukken() && berekendeInfo)
                    {
                        if (m_PrintItem == EPrintItem.ElementKop_Lang || m_PrintItem == EPrintItem.ElementKop_Kort)
                        {
                            koloomAfdrukken = false;
                        }
                    }
                }
                // The status column is never printed on estimate rows.
                if (tabelKolomNr == c_KolomStatus)
                {
                    koloomAfdrukken = false;
                }
                else if (((m_PrintItem == EPrintItem.ElementKop_Kort) || (m_PrintItem == EPrintItem.ElementKop_Lang)) && SluitElementRegelAfdrukken())
                {
                    // Headers print their quantity and factor. Other read-only or computed values
                    // are left out when close lines are printed.
                    if (tabelKolomNr == c_KolomHoeveelheid || tabelKolomNr == c_KolomFactor)
                    {
                        uitEnVers = false;
                    }
                    if (uitEnVers || berekendeInfo)
                    {
                        koloomAfdrukken = false;
                    }
                }
                else if (m_PrintItem >= EPrintItem.ElementAfsluiting_Kort && m_PrintItem != EPrintItem.NietAfdrMetNwPag)
                {
                    if ((m_enhPrsNietAfdrukken || geenPrijzen) && (tabelKolomNr == c_KolomHoeveelheid))
                    {
                        uitEnVers = false;
                    }
                    if (geenPrijzen)
                    {
                        if (tabelKolomNr == c_KolomBrutoHoeveelheid || tabelKolomNr == c_KolomEenheidsprijs)
                        {
                            uitEnVers = false;
                        }
                    }
                    else if (tabelKolomNr == c_KolomBrutoHoeveelheid)
                    {
                        uitEnVers = true;
                    }
                    if (!geenPrijzen)
                    {
                        if ((tabelKolomNr >= 8 && tabelKolomNr <= 11) || (tabelKolomNr >= 77 && tabelKolomNr <= 80))
                        {
                            uitEnVers = true;
                        }
                    }

                    // Close lines print only the description, gross quantity, unit and values that
                    // cannot be edited. Prices are dropped when prices are hidden.
                    if (tabelKolomNr != c_KolomOmschrijving && tabelKolomNr != c_KolomBrutoHoeveelheid && tabelKolomNr != c_KolomEenheid && !uitEnVers)
                    {
                        koloomAfdrukken = false;
                    }
                }
                else if (m_PrintItem != EPrintItem.ElementRecap)
                {
                    if (m_PrintItem == EPrintItem.ElementRaw)
                    {
                        if (m_ElmtNiveau == 1)
                        {
                            if (tabelKolomNr != c_KolomCode && tabelKolomNr != c_KolomOmschrijving)
                            {
                                koloomAfdrukken = false;
                            }
                        }
                        else if (RawStaart(-1))
                        {
                            RawJaarversie rawVersie = RawRegelgeving.GetRawJaarversie(m_Begroting._RawInfo._Jaarversie);
                            if (tabelKolomNr == c_KolomEenheidsprijs)
                            {
                                // In RAW 2005 tails, percentage items print their unit price and
                                // quantity. Other tails print neither.
                                koloomAfdrukken = m_RawType == RawContractVorm.Raw2005 && RawFuncties.NummerIsPercentagePost(RawStaartCode(-1), rawVersie);
                            }
                            else if (tabelKolomNr == c_KolomHoeveelheid)
                            {
                                if (m_RawType != RawContractVorm.Raw2005 || !RawFuncties.NummerIsPercentagePost(RawStaartCode(-1), rawVersie))
                                {
                                    koloomAfdrukken = false;
                                }
                            }
                        }
                    }
                    else if (m_PrintItem == EPrintItem.TransportRaw)
                    {
                        // A carry-forward that stays on the current page prints nothing. Otherwise
                        // only the description and the total are printed.
                        if (m_RawSubtotTransportFase != ERawSubtotTransportFase.HuidigePaginaTransport)
                        {
                            if (tabelKolomNr != c_KolomTotaal && tabelKolomNr != c_KolomOmschrijving)
                            {
                                koloomAfdrukken = false;
                            }
                        }
                        else
                        {
                            koloomAfdrukken = false;
                        }
                    }
                    else if (m_PrintItem == EPrintItem.SubtotaalRaw)
                    {
                        if ((tabelKolomNr != c_KolomTotaal && tabelKolomNr != c_KolomOmschrijving) || m_InBlancoStaartblad)
                        {
                            koloomAfdrukken = false;
                        }
                    }
                    else if (m_Passief)
                    {
                        // Passive lines hide computed numbers except the gross quantity. For a
                        // quantity answer, the quantity, factor and column 42 remain visible.
                        bool aohKolom = m_AOH && (tabelKolomNr == c_KolomHoeveelheid || tabelKolomNr == 42 || tabelKolomNr == c_KolomFactor);
                        if (!aohKolom && (uitEnVers || (datatype == EDatatype.Double && tabelKolomNr != c_KolomBrutoHoeveelheid)))
                        {
                            koloomAfdrukken = false;
                        }
                    }
                }
                // Total price and factor are never underlined here.
                onderstrepen = uitEnVers && (tabelKolomNr != c_KolomTotaalprijs) &&
                    !(tabelKolomNr == c_KolomFactor);
            }
            else if (PrintonderdeelNr == c_OnderdeelBegrotingBlad)
            {
                BBgrBladRegel.EBbdGegeven teller = (BBgrBladRegel.EBbdGegeven)tabelKolomNr;
                if (m_PrintItem == EPrintItem.Transport)
                {
                    if (teller == BBgrBladRegel.EBbdGegeven.Sectie || teller == BBgrBladRegel.EBbdGegeven.Totaal)
                    {
                        onderstrepen = true;
                    }
                    else if (teller != BBgrBladRegel.EBbdGegeven.Eenheidsprijs)
                    {
                        koloomAfdrukken = false;
                    }
                }
                else if (datatype == EDatatype.Double)
                {
                    // On the summary sheet every number column except the estimate code column is
                    // underlined.
                    onderstrepen = teller != BBgrBladRegel.EBbdGegeven.BbdRamingscode;
                    if (teller == BBgrBladRegel.EBbdGegeven.BbdRegelNr)
                    {
                        koloomAfdrukken = false;
                    }
                    else if (m_PrintItem != EPrintItem.LosseRegel)
                    {
                        bool geenWaarde;
                        // Summary sheet amounts of zero count as empty, so per-year columns stay
                        // blank.
                        if (m_BgrBladTabel.VeldDouble(tabelKolomNr, m_RijNr, out geenWaarde) == 0)
                        {
                            geenWaarde = true;
                        }

                        switch (teller)
                        {
                            case BBgrBladRegel.EBbdGegeven.PerUnieVoorgaandeJaren:
                            case BBgrBladRegel.EBbdGegeven.PerUnieHuidigeJaar:
                            case BBgrBladRegel.EBbdGegeven.PerUnieFutureJaren:
                            case BBgrBladRegel.EBbdGegeven.PerUnieWijziging:
                            case BBgrBladRegel.EBbdGegeven.PerUnieTotaal:
                                koloomAfdrukken = !geenWaarde;
                                break;
                            case BBgrBladRegel.EBbdGegeven.OmschCumulatief:
                            case BBgrBladRegel.EBbdGegeven.ContEnhPrsCumulatief:
                            case BBgrBladRegel.EBbdGegeven.ContEnhPrs:
                                koloomAfdrukken = (m_PrintItem == EPrintItem.Tussentotaal || m_PrintItem == EPrintItem.Totaal || m_PrintItem == EPrintItem.Sectie);
                                break;
                            case BBgrBladRegel.EBbdGegeven.Sectie:
                                koloomAfdrukken = m_PrintItem == EPrintItem.Sectie;
                                break;
                            case BBgrBladRegel.EBbdGegeven.Totaal:
                                koloomAfdrukken = m_PrintItem == EPrintItem.Totaal;
                                break;
                            default:
                                koloomAfdrukken = false;
                                break;
                        }
                    }
                }
            }
            else if (PrintonderdeelNr == c_PrintUrenoverzicht)
            {
                if (m_PrintItem == EPrintItem.Totaal)
                {
                    // The hours total leaves out the first two columns and underlines the rest.
                    if (tabelKolomNr <= 1)
                    {
                        koloomAfdrukken = false;
                    }
                    else
                    {
                        onderstrepen = true;
                    }
                }
            }
            else if (PrintonderdeelNr == c_PrintValutaoverzicht)
            {
                if (m_PrintItem == EPrintItem.Totaal)
                {
                    onderstrepen = true;
                    if (tabelKolomNr <= 3)
                    {
                        koloomAfdrukken = false;
                    }
                }
            }
            return koloomAfdrukken;
        }

        protected int LeesPrintOpties()
        {
            int printOpties = _lanraVan.Print.PrintOpties.Value ?? 0;
            // The shift runs only once. After it, the up-to-date flag is set, so options that are
            // already migrated are returned unchanged.
            if ((printOpties & c_PrintOptiesUptodate) == 0)
            {
                int printStatischeItems = printOpties & 0x3F;
                int printLogica = printOpties & ~0x3F;
                // Migrates print options stored without the up-to-date flag. The low six bits stay
                // where they are and every higher bit moves up one place. For example, a stored
                // 0x41 becomes 0x01 | 0x80, and the up-to-date flag is then added.
                printOpties = printStatischeItems | (printLogica << 1);
                printOpties |= c_PrintOptiesUptodate;
            }
            return printOpties;
        }

        /// <summary>
        /// Extra height needed for a RAW element row, checked in order: the next element is a new
        /// chapter or the contract sum, a one-off cost total, a subtotal, the contract sum itself,
        /// and bidder lines. MeetRegel is the only caller, and it passes true.
        /// </summary>
        private float RawExtraHoogte(bool meten)
        {
            if (ExtraRegelhoogte())
            {
                return c_ExtraHoogteRawHoofdstuk;
            }

            if (m_BegrotingTabelPrinten.RawStaartEenmaligeKostenTotaal(m_RijNr))
            {
                return c_EnkeleStreepHoogte;
            }

            if (m_BegrotingTabelPrinten.RawStaartSubTotaal(m_RijNr))
            {
                return c_EnkeleStreepHoogte;
            }

            if (m_BegrotingTabelPrinten.RawStaartAanneemsom(m_RijNr))
            {
                // The contract sum needs an extra row. While measuring, the larger chapter margin
                // is reserved. While printing, only the double-line height is reserved.
                return RegelHoogte() + (meten ? c_ExtraHoogteRawHoofdstuk : c_DubbeleStreepHoogte);
            }

            if (m_BegrotingTabelPrinten.RawInschrijvers(m_RijNr) > 0)
            {
                // Each bidder line takes a full row height.
                return RegelHoogte() * m_BegrotingTabelPrinten.RawInschrijvers(m_RijNr);
            }

            return 0;
        }

        /// <summary>
        /// Looks ahead to the next element of level 1 or 2. Extra height is needed when it starts a
        /// new chapter or is the contract sum.
        /// </summary>
        private bool ExtraRegelhoogte()
        {
            const int c_FirstNiveau = 1;
            const int c_Level2 = 2;

            // Forward scan (from m_RijNr to end)
            for (int idx = m_RijNr + 1; idx < m_BegrotingTabelPrinten.AantalRijen(); idx++)
            {
                if (m_BegrotingTabelPrinten.GeefOnderbouwingstype(idx) == EOnderbouwing.Element)
                {
                    int niv = m_BegrotingTabelPrinten.GeefNiveau(idx);
                    // Deeper elements and non-element rows are passed over. The first element at
                    // level 1 or 2 decides the result.
                    if (niv <= c_Level2)
                    {
                        if (niv == c_FirstNiveau)
                        {
                            return true;
                        }

                        if (m_BegrotingTabelPrinten.RawStaartAanneemsom(idx))
                        {
                            return true;
                        }

                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the RAW code of a tail row, or an empty string when the row is not a tail or the
        /// item is not a RAW element. A row number of -1 means the current row.
        /// </summary>
        private string RawStaartCode(int rijNr)
        {
            if (m_PrintItem == EPrintItem.ElementRaw)
            {
                if (rijNr < 0)
                {
                    rijNr = m_RijNr;
                }

                // This call also updates m_InBlancoStaartblad, which the subtotal and page-number
                // logic read.
                if (m_BegrotingTabelPrinten.RawStaart(rijNr, out m_InBlancoStaartblad))
                {
                    return m_BegrotingTabelPrinten.VeldString(c_KolomCode, rijNr)!;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The same check as RawStaartCode, returning only whether the row is a tail. Both calls
        /// refresh m_InBlancoStaartblad.
        /// </summary>
        private bool RawStaart(int rijNr)
        {
            if (m_PrintItem == EPrintItem.ElementRaw)
            {
                if (rijNr < 0)
                {
                    rijNr = m_RijNr;
                }

                return m_BegrotingTabelPrinten.RawStaart(rijNr, out m_InBlancoStaartblad);
            }

            return false;
        }

        /// <summary>
        /// Tells whether the row is a RAW one-off cost tail row, and gives false outside RAW
        /// elements. Unlike the two methods above, it leaves m_InBlancoStaartblad unchanged.
        /// </summary>
        private bool RawStaartEenmaligekosten(int rijNr)
        {
            if (m_PrintItem == EPrintItem.ElementRaw)
            {
                if (rijNr < 0)
                {
                    rijNr = m_RijNr;
                }

                return m_BegrotingTabelPrinten.RawStaartEenmaligekosten(rijNr);
            }

            return false;
        }

        /// <summary>
        /// Returns the height the current item needs on this page. These heights decide the page
        /// breaks, including the forced ones made by claiming more space than is left.
        /// </summary>
        protected override BPrintitemHoogte MeetRegel(float beschikbareHoogte, float maxHoogte, Graphics graphics)
        {
            // An empty page is recognised when the available height equals the maximum height. A
            // forced break is then not requested again.
            bool nieuwePagina = (beschikbareHoogte == maxHoogte);
            BPrintitemHoogte printitemHoogte = new();

            if (NieuwePagina())
            {
                if (m_PrintItem == EPrintItem.NietAfdrMetNwPag)
                {
                    m_PrintItem = EPrintItem.Onbekend;
                }
                if (!nieuwePagina)
                {
                    // Returns a height that can never fit in the space left, which forces the row
                    // onto a fresh page. On a page that is already empty, measuring continues as
                    // normal so the row is not pushed on forever.
                    printitemHoogte._Hoogte = float.MaxValue - beschikbareHoogte;
                    return printitemHoogte;
                }
            }

            float regelhoogteRaw = RegelHoogte();

            // Carry-forward items have no text to measure.
            float tekstHoogte = m_PrintItem != EPrintItem.Transport && m_PrintItem != EPrintItem.TransportRaw ? TekstHoogte(regelhoogteRaw, graphics) : 0;

            switch (m_PrintItem)
            {
                case EPrintItem.LosseRegel:
                    if (beschikbareHoogte >= regelhoogteRaw)
                    {
                        // A loose line is capped at the space left. Text beyond that is cut off in
                        // PrintRegel and continues as rest text on the next page.
                        printitemHoogte._Hoogte = Math.Min(tekstHoogte, beschikbareHoogte);
                    }
                    else
                    { // hoger printitem op nieuwe pagina printen
                        printitemHoogte._Hoogte = regelhoogteRaw;
                    }
                    break;
                case EPrintItem.ElementRaw:
                    float extraHoogte = RawExtraHoogte(true);
                    // A RAW element stays on this page only when its row and any extra lines fit
                    // together.
                    if (beschikbareHoogte >= regelhoogteRaw + extraHoogte)
                    {
                        printitemHoogte._Hoogte = Math.Min(tekstHoogte + extraHoogte, beschikbareHoogte);
                    }
                    else
                    { // hoger printitem op nieuwe pagina printen
                        printitemHoogte._Hoogte = regelhoogteRaw;
                    }
                    break;
                case EPrintItem.TransportRaw:
                    printitemHoogte._Hoogte = regelhoogteRaw;
                    // A carry-forward on a new page claims more than the space left. This forces
                    // the break, and the phase then becomes normal.
                    if (m_RawSubtotTransportFase == ERawSubtotTransportFase.NieuwePaginaTransport)
                    {
                        printitemHoogte._Hoogte = beschikbareHoogte + 1;
                        m_PrintPagina = true;
                        m_RawSubtotTransportFase = ERawSubtotTransportFase.Normaal;
                    }
                    break;
                case EPrintItem.SubtotaalRaw:
                    printitemHoogte._Hoogte = regelhoogteRaw;
                    if ((beschikbareHoogte - 1 >= regelhoogteRaw) &&
                        (m_RawSubtotTransportFase != ERawSubtotTransportFase.HuidigePaginaSubtotaal))
                    {
                        // A subtotal that does not stay on the current page takes up the rest of
                        // the page, so it lands at the bottom. The extra -1 keeps it just inside.
                        printitemHoogte._Hoogte = beschikbareHoogte - 1;
                    }
                    break;
                case EPrintItem.ElementRecap:
                    float recapTekstHoogte = tekstHoogte;
                    float recapRegelHoogte = regelhoogteRaw;
                    if (m_ElmtNiveau == 1)
                    {
                        // A level-1 summary line reserves one extra row.
                        recapTekstHoogte += recapRegelHoogte;
                        recapRegelHoogte *= 2;
                    }
                    if (beschikbareHoogte >= recapRegelHoogte)
                    {
                        printitemHoogte._Hoogte = Math.Min(recapTekstHoogte, beschikbareHoogte);
                    }
                    else
                    { // hoger printitem op nieuwe pagina printen
                        printitemHoogte._Hoogte = regelhoogteRaw;
                    }
                    break;
                case EPrintItem.Tussentotaal:
                    // Subtotal and section lines reserve a separator, plus a second separator and
                    // a row when a total line is printed below them.
                    printitemHoogte._Hoogte = c_EnkeleStreepHoogte + tekstHoogte;
                    if (m_PrintBbdTotalen.IsAanwezig(m_PrintItem))
                    {
                        printitemHoogte._Hoogte += c_EnkeleStreepHoogte + regelhoogteRaw;
                    }
                    break;
                case EPrintItem.Sectie:
                    printitemHoogte._Hoogte = c_EnkeleStreepHoogte + tekstHoogte;
                    if (m_PrintBbdTotalen.IsAanwezig(m_PrintItem))
                    {
                        printitemHoogte._Hoogte += c_EnkeleStreepHoogte + regelhoogteRaw;
                    }
                    break;
                case EPrintItem.Totaal:
                    printitemHoogte._Hoogte = c_EnkeleStreepHoogte + tekstHoogte;
                    break;
                case EPrintItem.ElementKop_Kort:
                    // On an empty page, a short header that is too tall takes the whole page
                    // instead of being moved on.
                    if ((tekstHoogte > beschikbareHoogte) && (nieuwePagina))
                    {
                        printitemHoogte._Hoogte = beschikbareHoogte;
                    }
                    else
                    {
                        // A short header is moved to the next page when no row would fit below it,
                        // so it is not printed alone at the bottom.
                        printitemHoogte._Hoogte = tekstHoogte + regelhoogteRaw <= beschikbareHoogte ? tekstHoogte : tekstHoogte + regelhoogteRaw;
                    }
                    break;
                case EPrintItem.ElementKop_Lang:
                    printitemHoogte._Hoogte = tekstHoogte;
                    if (tekstHoogte > beschikbareHoogte)
                    {
                        if (nieuwePagina)
                        {
                            printitemHoogte._Hoogte = beschikbareHoogte;
                        }
                    }
                    else
                    {
                        if (PrintWitRuimteHfstSubHfst)
                        {
                            // White space is added only when the header itself fits.
                            printitemHoogte.ExtraHoogte(regelhoogteRaw);
                        }
                    }
                    break;
                case EPrintItem.Transport:
                    printitemHoogte._Hoogte = regelhoogteRaw;
                    break;
                case EPrintItem.ElementAfsluiting_Kort:
                    if (SluitElementRegelAfdrukken())
                    {
                        // With the unit price line, a short close takes the larger of one row and
                        // its text height, plus a separator.
                        printitemHoogte._Hoogte = c_EnkeleStreepHoogte + (m_PrintEnhPrs.RegelAfdrukken() ? Math.Max(regelhoogteRaw, tekstHoogte) : regelhoogteRaw);
                    }
                    break;
                case EPrintItem.ElementAfsluiting_Lang:
                    if (SluitElementRegelAfdrukken())
                    {
                        printitemHoogte._Hoogte = m_PrintEnhPrs.RegelAfdrukken() ? Math.Max(regelhoogteRaw, tekstHoogte) : regelhoogteRaw;
                        if (printitemHoogte._Hoogte > beschikbareHoogte)
                        {
                            // When the close line does not fit, it is returned without white
                            // space, so the white space is not added before the break.
                            return printitemHoogte;
                        }
                    }
                    float regelhoogteWit = PrintWitRuimteHfstHfst ? regelhoogteRaw : c_WitruimteNaElement;
                    printitemHoogte.ExtraHoogte(regelhoogteWit);
                    break;
                case EPrintItem.HoofdstukAfsluiting:
                    if (SluitElementRegelAfdrukken())
                    {
                        printitemHoogte._Hoogte = m_PrintEnhPrs.RegelAfdrukken() ? Math.Max(regelhoogteRaw, tekstHoogte) : regelhoogteRaw;
                    }
                    // As with long closes, a chapter close that does not fit is returned without
                    // its white space.
                    if (printitemHoogte._Hoogte > beschikbareHoogte)
                    {
                        return printitemHoogte;
                    }
                    regelhoogteWit = PrintWitRuimteHfstHfst ? regelhoogteRaw : c_WitruimteNaHoofdstuk;
                    printitemHoogte.ExtraHoogte(regelhoogteWit);
                    break;
            }

            // The separator under a subchapter close adds one line height to whatever item is
            // being measured.
            if (m_AfsluitenSubHoofdstuk)
            {
                // Streep hfst afsluiting
                printitemHoogte._Hoogte += c_EnkeleStreepHoogte;
            }
            return printitemHoogte;
        }

        /// <summary>
        /// Tells whether the current row must start a new page. Only estimate and summary sheet
        /// parts can force one here.
        /// </summary>
        private bool NieuwePagina()
        {
            switch (PrintonderdeelNr)
            {
                case c_OnderdeelBegroting:
                    if (m_BegrotingTabelPrinten.NieuwePagina(m_RijNr))
                    {
                        // A page break in the table applies only to headers, loose lines and
                        // non-printing break items, and not right after a carry-forward, which
                        // already opened the page.
                        if ((m_PrintItem <= EPrintItem.ElementKop_Lang || m_PrintItem == EPrintItem.NietAfdrMetNwPag) && m_VorigPrintItem != EPrintItem.TransportRaw)
                        {
                            return true;
                        }
                    }
                    // With chapter pages on, every level-1 header or summary line starts a new
                    // page.
                    if (PrintHoofdstukPagina)
                    {
                        if ((m_PrintItem == EPrintItem.ElementKop_Kort) || (m_PrintItem == EPrintItem.ElementKop_Lang) || (m_PrintItem == EPrintItem.ElementRecap))
                        {
                            if (m_BegrotingTabelPrinten.GeefNiveau(m_RijNr) == 1)
                            {
                                return true;
                            }
                        }
                    }
                    break;

                case c_OnderdeelBegrotingBlad:
                    // Right after a carry-forward line, the break on that row has already been
                    // taken.
                    if ((m_VorigPrintItem != EPrintItem.Transport) && (BgrBladTabel.NieuwePagina(m_RijNr)))
                    {
                        return true;
                    }
                    break;
                default: break;
            }

            return false;
        }

        /// <summary>
        /// Prints summary sheet rows into the current page. The caller treats true as "part
        /// finished" and false as "page full".
        /// </summary>
        private bool PrintBegrotingBladInternal(Graphics? graphics)
        {
            // Setup runs once per part. After a saved state is restored, the flag keeps it from
            // running again.
            if ((m_PrintOnderdeel != null) && (m_PrintOnderdeel.Geinitialiseerd == false))
            {
                m_PrintOnderdeel.Geinitialiseerd = true;
                InitPrintBegrotingBladRegels(graphics);
            }

            // The sheet always starts reading from the first row. The first item is a
            // carry-forward, which has nothing to carry on row -1.
            if (m_RijNr <= 0)
            {
                m_RijNr = -1;
            }
            PrintItem = EPrintItem.Transport;
            VolgendeBbdRegel();

            return PrintRegels(graphics, true);
        }

        private void PrintWatermerk(Graphics graphics)
        {
            // The watermark is only printed on estimate and summary sheet pages. The header is
            // drawn again afterwards so it stays on top.
            if ((!PrintWatermerkPlaatje) && (!PrintWatermerkTekst))
            {
                return;
            }

            if (!(PrintonderdeelNr == c_OnderdeelBegroting) && !(PrintonderdeelNr == c_OnderdeelBegrotingBlad))
            {
                return;
            }

            if (PrintWatermerkPlaatje)
            {
                // Picture and text use separate watermark objects, and both are drawn when both
                // options are on.
                BWatermerk watermerk = new(graphics);
                watermerk.SchilderWatermerk(m_KopVoetMarge);
            }

            if (PrintWatermerkTekst)
            {
                BWatermerk watermerk = new(graphics);
                watermerk.SchrijfWatermerk(m_KopVoetMarge, WatermerkTekst!);
            }

            Koptekst(graphics);
        }

        /// <summary>
        /// On its first page the part is set up and its first row is read. Rows are then printed
        /// until the page is full or the part ends.
        /// </summary>
        private bool PrintBegrotingRegels(Graphics? graphics)
        {
            if (!m_PrintOnderdeel.Geinitialiseerd)
            {
                m_PrintOnderdeel.Geinitialiseerd = true;

                InitPrintBegrotingRegels();
                VolgendeRegel();
            }

            return PrintRegels(graphics, true);
        }

        private void PrintElementAlsRecap(int rijNr, int eltNiv, ref ERegelStatus regelStatus)
        {
            int oorspRegelNr = rijNr;

            // Decides whether an element is printed as one summary line. This is always the case
            // at the chosen summary level. Above that level, it happens only when the element has
            // no child elements or has a loose child line that a summary would hide.
            if ((regelStatus != (ERegelStatus)c_PrintBegrotingRecap) && ((m_PrintOpties & c_PrintBegrotingRecap) != 0))
            {
                if (eltNiv == m_RecapNiveau)
                {
                    regelStatus = (ERegelStatus)c_PrintBegrotingRecap;
                }
                else
                {
                    bool aanwezigeOnderbD = false;
                    bool markeerAlsRecapRegel = false;
                    while (++rijNr < m_AantalRijen)
                    {
                        int regelNiv = m_BegrotingTabelPrinten.GeefNiveau(rijNr);
                        // The scan ends at the first row that is no longer below this element.
                        if (regelNiv <= eltNiv)
                        {
                            break;
                        }

                        // Only direct children, one level deeper, are looked at. Deeper rows are
                        // passed over.
                        if (regelNiv == eltNiv + 1)
                        {
                            EOnderbouwing onderbouwingstype = m_BegrotingTabelPrinten.GeefOnderbouwingstype(rijNr);
                            if (onderbouwingstype == EOnderbouwing.Element)
                            {
                                aanwezigeOnderbD = true;
                            }
                            else if ((onderbouwingstype != EOnderbouwing.Kostenpost) && !markeerAlsRecapRegel && !IsRegelPassief(rijNr))
                            {
                                // The first loose non-cost child that is not passive is logged
                                // once, with a message built from TRA0102 with the element code
                                // and row number, followed by TRA0103.
                                var oorspronkelijkeRegel = m_BegrotingTabelPrinten.GeefBegrotingsRegel(oorspRegelNr);
                                string exra_Logboek_bericht = string.Format(ProjectResources.TRA0102, oorspronkelijkeRegel._CclCde,
                                    rijNr);
                                string overgeslagenRegel = ProjectResources.TRA0103;
                                string welNietAfgedrukt = exra_Logboek_bericht + BStatics.c_Spatie + overgeslagenRegel;
                                ExtraLogboekMelding(rijNr, welNietAfgedrukt);

                                markeerAlsRecapRegel = true;
                            }
                            // The scan can stop once both facts are known, because neither can
                            // change the outcome any more.
                            if (aanwezigeOnderbD && markeerAlsRecapRegel)
                            {
                                break;
                            }
                        }
                    }
                    if (!aanwezigeOnderbD || markeerAlsRecapRegel)
                    {
                        regelStatus = (ERegelStatus)c_PrintBegrotingRecap;
                    }
                }
            }
        }

        /// <summary>
        /// Returns shift data for a RAW one-off cost tail row. It returns null for other rows, for
        /// RAW 2005 contracts and for year versions after 2020. The shift is the signed width from
        /// the total column to the description column, so it is negative when the description lies
        /// to the left.
        /// </summary>
        private BRawEenmaligeKostenBijOms? OphalenRawEenmaligeKostenBijOms()
        {
            if (m_PrintItem != EPrintItem.ElementRaw ||
                !RawStaartEenmaligekosten(m_RijNr) ||
                m_RawType == RawContractVorm.Raw2005)
            {
                return null;
            }

            if (RawRegelgeving.GetRawJaarversie(m_Begroting._RawInfo._Jaarversie) > RawJaarversie.Raw2020)
            {
                return null;
            }

            float verschuif = BerekenVerschuiving(c_KolomTotaal, c_KolomOmschrijving);

            return new BRawEenmaligeKostenBijOms()
            {
                Verschuiving = verschuif
            };
        }

        protected bool ExtraLogboekMelding(int rijNr, string melding)
        {
            // New messages go before the last message, or at the top when the log is empty. Each
            // one also increases the count shown.
            int index = 0; // invoegen bovenaan
            EViewKey viewKey = EViewKey.KlassiekGrid;
            if (_logboek.Regels.Count > 0)
            {
                index = _logboek.Regels.Count - 1;
            }
            _logboek.Document = m_DocumentLocatie;
            _logboek.Invoegen(index, m_DocumentLocatie, rijNr, melding, viewKey);
            m_Meldingen.Add(melding);

            AantalLogboekMeldingen++;
            return true;
        }

        /// <summary>
        /// Draws the current item at yPos: background fills, cell values from GeefDouble, GeefTekst
        /// and VeldInteger, RAW lines, underlines and text, then lines across the whole row. When
        /// m_PrintPagina is false, numbers and drawing are skipped, but text fitting and rest text
        /// still run.
        /// </summary>
        protected override void PrintRegel(BPrintitemHoogte printitemHoogte, float yPos, Graphics graphics, int rowNumber)
        {
            bool skip = true;
            // Rows before the first row, unknown items and non-printing break items draw nothing.
            if ((rowNumber < 0) || (m_PrintItem == EPrintItem.Onbekend) || (m_PrintItem == EPrintItem.NietAfdrMetNwPag))
            {
                return;
            }

            float regelHoogte = RegelHoogte();
            float hoogteRaw = printitemHoogte._Hoogte;
            char rijSoort = RijSoort();
            int rijsoortIndex = _Opmaak.GeefRijSoortIndex(rijSoort);
            bool skipRij = false;
            float x = m_Marge.Left;
            IBegrotingsRegel? elmt = m_BegrotingTabelPrinten.GeefBegrotingsRegel(rowNumber);

            if (m_PrintPagina)
            {
                // A row kind with its own background brush fills the row and stops per-column
                // backgrounds from being painted over it. Otherwise the general background is
                // used.
                Brush? brush = (m_PrintRijsoort[rijsoortIndex].Brush_BG);
                if (brush == null)
                {
                    brush = m_Brush_BG;
                }
                else
                {
                    skipRij = true;
                }

                // Indent levels 4 to 9 of elements get a shaded variant of the chapter colour. The
                // index 0..5 matches the six brush slots.
                if (m_InspringNiveau > 3 && m_InspringNiveau < 10 &&
                    elmt._OnderbouwingType == EOnderbouwing.Element && brush != null)
                {
                    // For example, indent level 6 uses slot 2 and moves the brightness three steps
                    // from the chapter colour.
                    int idx = m_InspringNiveau - 4;
                    if (m_VariantBrushes[idx] == null)
                    {
                        SolidBrush basis = (SolidBrush)brush;
                        Color hoofdstukkleur = basis.Color;

                        // White is not varied and its slot stays empty, so the base brush is used
                        // and the check repeats on the next row.
                        if (hoofdstukkleur.ToArgb() != Color.White.ToArgb())
                        {
                            float hoofdstukContrast = hoofdstukkleur.GetBrightness();
                            float parentStap = BucGrid.BOpmaakNaarStyles.BepaalVariantStap(hoofdstukkleur);
                            // Each deeper level moves the brightness one step further from the
                            // chapter colour.
                            hoofdstukContrast += (idx + 1) * parentStap;
                            Color nieuweKleur = BucGrid.BOpmaakNaarStyles.BepaalVariantKleur(hoofdstukkleur, hoofdstukContrast);
                            brush = new SolidBrush(nieuweKleur);
                            // Created once per slot and reused for later rows until Opruimen
                            // disposes it.
                            m_VariantBrushes[idx] = brush;
                        }
                    }
                    else
                    {
                        brush = m_VariantBrushes[idx];
                    }
                }

                float tekstHoogte = printitemHoogte._TekstHoogte;
                if (brush != null)
                {
                    // Long headers, and short headers that take more than one line, are not filled
                    // here.
                    if (m_PrintItem != EPrintItem.ElementKop_Lang && (m_PrintItem != EPrintItem.ElementKop_Kort || !(hoogteRaw > regelHoogte)))
                    {
                        // skip is true when the row is to be drawn. It turns false only for close
                        // items while close lines are suppressed.
                        if (PrintonderdeelNr != c_OnderdeelBegrotingBlad || (m_PrintItem != EPrintItem.LosseRegel && m_PrintItem != EPrintItem.Totaal))
                        {
                            if (m_PrintItem == EPrintItem.HoofdstukAfsluiting || m_PrintItem == EPrintItem.ElementAfsluiting_Lang || m_PrintItem == EPrintItem.ElementAfsluiting_Kort)
                            {
                                // When close lines are suppressed, nothing is printed for a close
                                // item, but a chapter close still moves down one separator height.
                                if (!SluitElementRegelAfdrukken())
                                {
                                    skip = false;
                                }
                            }
                        }
                    }
                    if (skip)
                    {
                        graphics.FillRectangle(brush, x, yPos, m_Marge.Width, tekstHoogte);
                    }

                    // Extra white space below the text is filled with the general background.
                    if (printitemHoogte._ExtraHoogte > 0)
                    {
                        if (m_Brush_BG != null)
                        {
                            graphics.FillRectangle(m_Brush_BG, x, yPos + tekstHoogte, m_Marge.Width, printitemHoogte._ExtraHoogte);
                        }
                    }
                }
                else if (m_PrintItem == EPrintItem.HoofdstukAfsluiting || m_PrintItem == EPrintItem.ElementAfsluiting_Lang || m_PrintItem == EPrintItem.ElementAfsluiting_Kort)
                {
                    if (!SluitElementRegelAfdrukken())
                    {
                        skip = false;
                        if (m_PrintItem == EPrintItem.HoofdstukAfsluiting)
                        {
                            yPos += c_EnkeleStreepHoogte;
                        }
                    }
                }
            }

            // Pas yPos waar nodig aan voor een RAW subtotaalregel.
            float regelY = yPos;
            if (m_PrintItem == EPrintItem.SubtotaalRaw)
            {
                if (m_RawSubtotTransportFase == ERawSubtotTransportFase.HuidigePaginaSubtotaal)
                {
                    regelY = regelY + c_EnkeleStreepHoogte;
                }
                else
                {
                    // A RAW subtotal that does not stay on the current page is drawn on the last
                    // line above the bottom margin.
                    regelY = m_Marge.Bottom - regelHoogte;
                }
            }

            bool greyBlock = false;
            // In traditional estimates, loose lines whose control code is ">" are drawn in grey.
            if ((m_Begroting._Tpe == EBgrTpe.Traditioneel) && (m_PrintItem == EPrintItem.LosseRegel) &&
                (m_BegrotingTabelPrinten.VeldString(c_KolomStuurcode, rowNumber) == ">"))
            {
                greyBlock = true;
            }

            BOnderstreping? maakOnderstreping = null;
            int span = 0;
            bool maakRood = false;
            // Tables that know a currency per row supply a sign per cell. For other tables this is
            // null.
            ITabelValutaPerRegel? valutaPerRegel = _Tabel as ITabelValutaPerRegel;
            for (int kolomIndex = 0; kolomIndex < m_AantalKolommen; kolomIndex++)
            {
                string? cont = string.Empty;
                string? onderOms = string.Empty;
                bool isTekst = false;
                bool swapTextFore = false;

                m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;

                BPrintKolom printKolom = m_PrintKolom[kolomIndex];
                BOpmaakKolom kolom = _Opmaak.GeefKolom(kolomIndex);
                int tabelKolomNr = kolom._TabelKolomNr;

                // Niet alle kolommen moeten worden afgedrukt.
                bool kolomOnderstrepen = false;
                BRawEenmaligeKostenBijOms? rawInfo = null;
                // When the row is not drawn, no column is printed, but their widths still move x
                // along.
                bool kolomAfdrukken = skip && KolomAfdrukken(tabelKolomNr, kolom._Datatype._Datatype, out kolomOnderstrepen);

                // For estimate columns below 1000, the underline setting from the layout replaces
                // the flag from KolomAfdrukken when one was read.
                if ((PrintonderdeelNr == c_OnderdeelBegroting) && (tabelKolomNr < 1000))
                {
                    maakOnderstreping = m_KolomOnderstreping[tabelKolomNr];
                    if (maakOnderstreping != null)
                    {
                        kolomOnderstrepen = maakOnderstreping.Onderstrepen;
                    }
                }

                if (kolomAfdrukken)
                {
                    switch (kolom._Datatype._Datatype)
                    {
                        case EDatatype.Double:
                            // Numbers are fetched only while drawing and outside a rest text pass.
                            // GeefDouble adds to the RAW subtotal, so this limits when that
                            // happens.
                            if (m_PrintPagina && !m_RestTeksten)
                            {
                                double cellValue = GeefDouble(tabelKolomNr, rowNumber, out bool leeg);
                                if (m_RawType != RawContractVorm.Onbepaald)
                                {
                                    if ((c_KolomHoeveelheid == tabelKolomNr) && (elmt != null) &&
                                        (elmt.GeefDouble(BBegrotingsRegel.EGegeven.BektrTtl, out leeg) != 0) &&
                                        (elmt.GeefString(BBegrotingsRegel.EGegeven.Eenheid, false) == "EUR") && (cellValue == 0))
                                    {
                                        // In RAW statements, an item in EUR with a cost total but
                                        // no quantity shows a quantity of 1.
                                        cellValue = 1;
                                    }
                                }
                                // Zero stays blank when the column shows zero as a space.
                                if (!leeg && (cellValue != 0 || !printKolom.NulAlsSpatie))
                                {
                                    bool percFixedDecimalen = false;
                                    EDoubleType doubleType = GeefDoubleType(kolom._Datatype, tabelKolomNr, rijSoort, ref percFixedDecimalen);
                                    // Bit 0x80 of m_Init is passed to the number formatting as its
                                    // last argument. It is set only outside this file.
                                    bool dubbeL = (m_Init & 0x80) == 0;
                                    string valutaTeken = GeefValutaTeken(tabelKolomNr, rowNumber, valutaPerRegel, printKolom);
                                    cont = printKolom.Dbl2Str(cellValue, doubleType, valutaTeken, percFixedDecimalen, dubbeL);
                                    swapTextFore = cellValue < 0 && printKolom.NegRood;
                                    if (kolom._TabelKolomNr == c_KolomTotaal)
                                    {
                                        rawInfo = OphalenRawEenmaligeKostenBijOms();
                                    }
                                }
                            }
                            break;
                        case EDatatype.Integer:
                            if (m_PrintPagina && !m_RestTeksten)
                            {
                                int integerValue = _Tabel.VeldInteger(tabelKolomNr, rowNumber, out bool leeg);
                                if (!leeg && (integerValue != 0 || !printKolom.NulAlsSpatie))
                                {
                                    cont = integerValue.ToString();
                                    swapTextFore = integerValue < 0 && printKolom.NegRood;
                                }

                                if (PrintonderdeelNr == c_OnderdeelBegroting)
                                {
                                    if (c_KolomPassief == tabelKolomNr)
                                    {
                                        // The passive column shows X for passive rows.
                                        cont = integerValue == 0 ? string.Empty : "X";
                                        break;
                                    }
                                    if (c_KolomRamingscode == tabelKolomNr)
                                    {
                                        // Estimate codes map to short markers, and unlisted codes
                                        // print nothing.
                                        cont = integerValue switch
                                        {
                                            0 => string.Empty,
                                            1 => "#",
                                            2 or 6 or 8 or 10 => "!",
                                            3 => "g",
                                            5 => "BIM",
                                            7 => "M2D",
                                            9 => "M3D",
                                            _ => string.Empty,
                                        };
                                    }
                                }
                            }

                            break;
                        case EDatatype.Tekst:
                            // During a rest text pass, only the leftover text of each column is
                            // printed.
                            if (m_RestTeksten)
                            {
                                if (printKolom._RestTekst == null) { break; }
                                cont = printKolom._RestTekst;
                            }
                            else
                            {
                                if ((m_PrintItem == EPrintItem.Transport) || (m_PrintItem == EPrintItem.TransportRaw))
                                {
                                    cont = "(Transport)";
                                }
                                else if (m_PrintItem == EPrintItem.SubtotaalRaw)
                                {
                                    cont = "SUBTOTAAL";
                                }
                                else
                                {
                                    cont = GeefTekst(tabelKolomNr, rowNumber);
                                    onderOms = GeefExtraTekst(tabelKolomNr, rowNumber);

                                    if (kolom._TabelKolomNr == c_KolomLangTekst || !string.IsNullOrEmpty(onderOms))
                                    {
                                        printKolom.MeerdereRegels = true;
                                    }
                                }
                            }
                            isTekst = true;
                            // Multi-line columns may run outside their box, except on close items.
                            if (printKolom.MeerdereRegels && m_PrintItem < EPrintItem.ElementAfsluiting_Kort)
                            {
                                m_StringFormat.FormatFlags = StringFormatFlags.NoClip;
                            }
                            else if (!MagTekstMeerdereRegels(tabelKolomNr))
                            {
                                m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;
                            }
                            else if (string.IsNullOrEmpty(onderOms))
                            {
                                // A wrapping column without an extra line skips the fitting step
                                // below and is drawn in one row height.
                                isTekst = false;
                            }

                            break;
                    }
                }

                float kolomBreedte = kolom._Breedte;
                if (kolom._TabelKolomNr == m_PrintRijsoort[rijsoortIndex].SpanTabelKolomNr)
                {
                    int spanAantalKom = m_PrintRijsoort[rijsoortIndex].SpanAantalKolommen;
                    // A span count of 0 means the cell runs to the last column. For example, with
                    // 6 columns and a start at index 2, span is 3. Otherwise it covers the given
                    // number of columns including this one.
                    span = spanAantalKom == 0 ? (m_AantalKolommen - kolomIndex) - 1 : spanAantalKom - 1;
                    for (int idx = span; idx > 0; idx--)
                    {
                        // Columns past the end of the layout are not added, so a span that is too
                        // large cannot read beyond it.
                        if ((kolomIndex + idx) < _Opmaak.AantalKolommen())
                        {
                            BOpmaakKolom kolm = _Opmaak.GeefKolom(kolomIndex + idx);
                            kolomBreedte += kolm._Breedte;
                        }
                    }
                }
                // The layout width is scaled to the page by the width factor.
                kolomBreedte *= _BreedteFactor;

                if (m_PrintPagina)
                {
                    if (!skipRij)
                    {
                        Brush? kolomBrush = GeefKolomBrush_BG(kolomIndex);
                        if (kolomBrush != null)
                        {
                            // The column background covers the full item height, including wrapped
                            // lines.
                            graphics.FillRectangle(kolomBrush, x, yPos, kolomBreedte, hoogteRaw);
                        }
                    }

                    if (_GridVerticaal)
                    {
                        if (kolomIndex == 0)
                        {
                            graphics.DrawLine(Pens.DarkGray, x, yPos, x, yPos + hoogteRaw);
                        }
                        graphics.DrawLine(Pens.DarkGray, x + kolomBreedte, yPos, x + kolomBreedte, yPos + hoogteRaw);
                    }

                    if (kolomAfdrukken && m_PrintItem == EPrintItem.SubtotaalRaw && kolom._TabelKolomNr == c_KolomTotaal)
                    {
                        graphics.DrawLine(Pens.Black, x + 2, regelY - 3, x + kolomBreedte, regelY - 3);
                    }

                    if (kolomAfdrukken && rawInfo != null && kolom._TabelKolomNr == c_KolomTotaal && m_BegrotingTabelPrinten.RawStaartEenmaligeKostenTotaal(rowNumber))
                    {
                        float verschuiving = rawInfo.Verschuiving;
                        graphics.DrawLine(Pens.Black, x + verschuiving + 2, regelY - 3, x + verschuiving + kolomBreedte, regelY - 3);
                        rawInfo.IsTotaalregel = true;
                    }

                    if (kolomAfdrukken && kolom._TabelKolomNr == c_KolomTotaal && m_BegrotingTabelPrinten.RawStaartAanneemsom(rowNumber))
                    {
                        graphics.DrawLine(Pens.Black, x + 2, regelY - 3, x + kolomBreedte, regelY - 3);
                        // The contract sum gets a line above it and a double line below it. The
                        // extra space for these lines is reserved in RawExtraHoogte.
                        graphics.DrawLine(Pens.Black, x + 2, regelY + regelHoogte + 3, x + kolomBreedte, regelY + regelHoogte + 3);
                        graphics.DrawLine(Pens.Black, x + 2, regelY + regelHoogte + 3 + 2, x + kolomBreedte, regelY + regelHoogte + 3 + 2);
                    }

                    if (kolomAfdrukken && kolom._TabelKolomNr == c_KolomTotaal && m_PrintItem == EPrintItem.SubtotaalRaw)
                    {
                        graphics.DrawLine(Pens.Black, x + 2, regelY - 3, x + kolomBreedte, regelY - 3);
                    }
                }

                if (kolom._Datatype._Datatype == EDatatype.Datum)
                {
                    DateTime kolomWaarde = _Tabel.VeldDatum(tabelKolomNr, rowNumber, out bool isLeeg);
                    TimeSpan tijdsduurSindsTransactieinvoer = DateTime.Now - kolomWaarde;
                    TimeSpan tijdsDuur = TimeSpan.FromHours(0.5D);
                    // Alleen de datum afdrukken als de bewerking ouder is dan 30 minuten.
                    if (tijdsduurSindsTransactieinvoer < tijdsDuur)
                    {
                        cont = string.Empty;
                    }
                    else
                    {
                        cont = kolomWaarde.ToString();
                        int spaceIndex = cont.IndexOf(' ');
                        // Only the part before the first space of the date text is kept, which
                        // drops the time.
                        cont = cont[..spaceIndex];
                    }
                }

                if (!string.IsNullOrEmpty(cont))
                {
                    // Underlines need a printed page and a column wider than one separator height.
                    if (kolomOnderstrepen && m_PrintPagina && kolomBreedte > c_EnkeleStreepHoogte)
                    {
                        Pen lijnPen = Pens.Black;
                        var aantalLijnen = 0;
                        switch (m_PrintItem)
                        {
                            case EPrintItem.Tussentotaal:
                            case EPrintItem.Sectie:
                            case EPrintItem.Totaal:
                            case EPrintItem.ElementAfsluiting_Kort:
                            case EPrintItem.ElementAfsluiting_Lang:
                                if (maakOnderstreping != null)
                                {
                                    aantalLijnen = maakOnderstreping.BepaalLijnen(false, ref lijnPen);
                                }
                                else
                                {
                                    aantalLijnen = 1;
                                    lijnPen = Pens.Black;
                                }
                                break;
                            case EPrintItem.HoofdstukAfsluiting:
                                if (SluitElementRegelAfdrukken() && (maakOnderstreping != null))
                                {
                                    aantalLijnen = maakOnderstreping.BepaalLijnen(true, ref lijnPen);
                                }
                                break;
                        }

                        // One line sits 1 unit above the text; a second line, when asked for, goes
                        // 3 units above.
                        if (aantalLijnen > 0)
                        {
                            graphics.DrawLine(lijnPen, x + 2, regelY - 1, x + kolomBreedte, regelY - 1);
                            if (aantalLijnen > 1)
                            {
                                graphics.DrawLine(lijnPen, x + 2, regelY - 3, x + kolomBreedte, regelY - 3);
                            }
                        }
                    }

                    m_StringFormat.Alignment = printKolom.Alignment;

                    m_StringFormat.Trimming = printKolom.Trimming;
                    BPrintRijsoort opMaakBgrRijsoort = m_PrintRijsoort[rijsoortIndex];

                    switch (opMaakBgrRijsoort.TypeVAlign)
                    {
                        case ETypeVAlign.Center:
                            m_StringFormat.LineAlignment = StringAlignment.Center;
                            break;
                        case ETypeVAlign.Bottom:
                            m_StringFormat.LineAlignment = StringAlignment.Far;
                            break;
                        case ETypeVAlign.Top:
                            m_StringFormat.LineAlignment = StringAlignment.Near;
                            break;
                        case ETypeVAlign.General:
                            m_StringFormat.LineAlignment = StringAlignment.Near;
                            break;
                    }

                    // Overrule rij-uitlijning met de kolomeigenschap van verticale uitlijning.
                    switch (printKolom.VAlignment)
                    {
                        // The column's vertical alignment overrides the row's alignment only for
                        // center and bottom.
                        case StringAlignment.Center: m_StringFormat.LineAlignment = StringAlignment.Center; break;
                        case StringAlignment.Far: m_StringFormat.LineAlignment = StringAlignment.Far; break;
                        default: break;
                    }

                    // The row kind's font comes first and the column font is the fallback.
                    // FontAanpassen may then swap in a bold or underlined copy.
                    Font font = opMaakBgrRijsoort.Font;
                    if (font == null)
                    {
                        font = GeefKolomFont(kolomIndex);
                    }
                    FontAanpassen(ref font, kolom._TabelKolomNr);

                    // Colour order: grey block first, then red for negative numbers, then the row
                    // kind colour, then the column colour.
                    Brush brush = opMaakBgrRijsoort.Brush_FG;
                    if (greyBlock || maakRood)
                    {
                        brush = Brushes.Gray;
                    }
                    else if (swapTextFore)
                    {
                        brush = Brushes.Red;
                    }
                    else if (brush == null)
                    {
                        brush = GeefKolomBrush_FG(kolomIndex);
                    }

                    // Right padding and indent reduce the text width. For example, indent level 2
                    // with an indent of 10 moves the text 20 units right.
                    float breedte = kolomBreedte - printKolom.m_RuimteRechts;
                    float inspringen = m_InspringNiveau * printKolom.Inspringen;
                    // An indent wider than the column is dropped so the text keeps its full width.
                    if (inspringen >= breedte)
                    {
                        inspringen = 0;
                    }
                    float hoogte = regelHoogte;
                    float tekstX = x + inspringen + ((rawInfo == null) ? 0 : rawInfo.Verschuiving);
                    RectangleF rect = new(tekstX, regelY, breedte - inspringen, hoogte);

                    if (isTekst)
                    {
                        float fontHoogte = font.GetHeight(graphics);
                        // The number of rows comes from the measured item height. For example, 36
                        // units with a 12-unit font give 3 rows.
                        int nuRegels = BepaalAantalRegels(fontHoogte, hoogteRaw);
                        rect.Height = nuRegels * fontHoogte;

                        StringFormat sf = new(m_StringFormat);
                        bool tekstMeerdereRegels = MagTekstMeerdereRegels(tabelKolomNr);
                        if (!tekstMeerdereRegels)
                        {
                            sf.FormatFlags = StringFormatFlags.NoWrap;
                        }
                        string? restTekst = null;
                        // The text is measured against the available rows. Anything that does not
                        // fit is kept as rest text for the next page, but only when this column
                        // may wrap.
                        graphics.MeasureString(cont, font, rect.Size, sf, out int characterfit, out int regels);
                        if (characterfit < cont.Length)
                        {
                            if (tekstMeerdereRegels)
                            {
                                restTekst = cont.SubstringSafe(characterfit);
                            }
                            cont = cont.SubstringSafe(0, characterfit);
                        }
                        if (!string.IsNullOrEmpty(onderOms))
                        {
                            if (!string.IsNullOrEmpty(restTekst))
                            {
                                // When there is already rest text, the extra line goes after it,
                                // so the order of the text is kept across pages.
                                restTekst += Environment.NewLine + onderOms;
                            }
                            else
                            {
                                cont = cont + Environment.NewLine + onderOms;
                                m_StringFormat.FormatFlags = StringFormatFlags.NoClip;
                                graphics.MeasureString(cont, font, rect.Size, m_StringFormat, out characterfit, out regels);
                                if (characterfit < cont.Length)
                                {
                                    restTekst = cont.SubstringSafe(characterfit);
                                    cont = cont.SubstringSafe(0, characterfit);
                                }
                            }
                        }

                        // Leading and trailing line breaks are removed from the rest text. If only
                        // whitespace remains it becomes null, and VolgendeRegel then does not
                        // start another rest pass.
                        printKolom._RestTekst = TrimTekst(restTekst, Environment.NewLine);
                        // The box is set to the lines actually used, but never below one row
                        // height.
                        rect.Height = fontHoogte * regels;
                        if (rect.Height < regelHoogte)
                        {
                            rect.Height = regelHoogte;
                        }
                    }

                    // A number wider than its column, with a margin of 4.1, is replaced by a fixed
                    // marker and logged once. The log table is then rebuilt with the new message.
                    if (kolom._Datatype._Datatype == EDatatype.Double && graphics.MeasureString(cont, font).Width > (rect.Width + 4.1))
                    {
                        cont = c_GetalTeGrootVoorKolom;
                        if (ExtraLogboekMelding(BPrintDoc.EExtraLogboekMelding.GetalTeGrootVoorKolom))
                        {
                            AantalLogboekMeldingen++;
                            m_LogboekTabel = null!; // Tabel regenereren
                        }
                    }

                    if (m_PrintPagina)
                    {
                        graphics.DrawString(cont, font, brush, rect, m_StringFormat);
                        if (rawInfo != null)
                        {
                            if (rawInfo.IsTotaalregel)
                            {
                                // A one-off cost total is drawn twice, once shifted toward the
                                // description column and once in the total column.
                                float rawScharnierpuntX = rect.Left - rawInfo.Verschuiving;
                                RectangleF rectje = new(rawScharnierpuntX, rect.Top, rect.Width, rect.Height);
                                graphics.DrawString(cont, font, brush, rectje, m_StringFormat);
                            }
                        }
                    }
                }

                // x moves on by the width just used, including any spanned columns.
                x += kolomBreedte;
                if (span > 0)
                {
                    // The columns covered by the span are skipped. Their width was already added
                    // to this cell.
                    kolomIndex += span;
                    span = 0;
                }
                maakRood = false;
            }

            if (m_PrintPagina)
            {
                // Onderstreep de hfstk/bbd-regel.
                if (m_AfsluitenSubHoofdstuk)
                {
                    // The separator under a subchapter close is drawn once, and the flag is
                    // cleared here.
                    regelY = regelY + printitemHoogte._TekstHoogte - 1;
                    graphics.DrawLine(Pens.Black, m_Marge.Left, regelY + 1, m_Marge.Right, regelY + 1);
                    m_AfsluitenSubHoofdstuk = false;
                }

                if (m_PrintItem == EPrintItem.HoofdstukAfsluiting)
                {
                    regelY = regelY + printitemHoogte._TekstHoogte + 1;
                    // A chapter close without text places the double line 2 units higher so it
                    // stays within the row.
                    if (printitemHoogte._TekstHoogte == 0)
                    {
                        PrintDubbelStreepLijn(graphics, regelY - 2);
                    }
                    else
                    {
                        PrintDubbelStreepLijn(graphics, regelY);
                    }
                }
                else if (m_PrintBbdTotalen.IsAanwezig(m_PrintItem))
                {
                    // The total line under a subtotal or section is placed on the last row of the
                    // item height, 1 unit higher.
                    PrintBbdTotaal(rijsoortIndex, yPos + hoogteRaw - regelHoogte - 1, regelHoogte, graphics);
                }

                // A chapter close gets no horizontal grid line, because it already has its double
                // line.
                if (_GridHorizontaal && (m_PrintItem != EPrintItem.HoofdstukAfsluiting))
                {
                    graphics.DrawLine(Pens.DarkGray, m_Marge.Left, yPos + hoogteRaw, m_Marge.Right, yPos + hoogteRaw);
                }
            }

            // Closing pops the stack only once all rest text of the row has been printed.
            if (!m_RestTeksten)
            {
                ElementAfsluiten();
            }
        }

        private static int BepaalAantalRegels(float fontHoogte, float hoogte)
        {
            // The number of text rows is rounded to the nearest whole row, not down. A height of
            // 2.5 font heights gives 2 rows, and 2.6 gives 3.
            return Convert.ToInt32(hoogte / fontHoogte);
        }

        private string GeefValutaTeken(int tabelKolomNr, int rowNumber, ITabelValutaPerRegel? valutaPerRegel, BPrintKolom printKolom)
        {
            // A per-row currency sign is used where the table has one and the column shows signs.
            // Otherwise the document's currency sign is used.
            if (valutaPerRegel is not null && printKolom.ToonValutaTeken)
            {
                string valutaTeken = valutaPerRegel.GeefValutaTeken(tabelKolomNr, rowNumber);
                if (!string.IsNullOrEmpty(valutaTeken))
                {
                    return valutaTeken;
                }
            }
            return _ValutaTeken;
        }

        /// <summary>
        /// Removes one leading and one trailing copy of overbodigeTekst, then returns null for
        /// null, empty or whitespace-only results. With the newline as separator, newline + "abc" +
        /// newline gives "abc", and a lone newline gives null.
        /// </summary>
        private static string? TrimTekst(string? tekst, string overbodigeTekst)
        {
            if (!string.IsNullOrEmpty(tekst))
            {
                if (tekst.StartsWith(overbodigeTekst))
                {
                    var preTrim = tekst;
                    int subLengte = overbodigeTekst.Length;
                    tekst = preTrim[subLengte..];
                }

                if (tekst.EndsWith(overbodigeTekst))
                {
                    var preTrim = tekst;
                    int subLengte = overbodigeTekst.Length;
                    tekst = preTrim[..^subLengte];
                }
            }

            if (string.IsNullOrWhiteSpace(tekst))
            {
                return null;
            }
            return tekst;
        }

        /// <summary>
        /// Draws a vertical line at the left edge and after each column, with widths scaled by the
        /// width factor.
        /// </summary>
        private void PrintVerticaleLijnen(Graphics graphics, float x, float yPos, float hoogte)
        {
            for (int kolomIndex = 0; kolomIndex < m_AantalKolommen; kolomIndex++)
            {
                float kolomBreedte = _Opmaak.GeefKolom(kolomIndex)._Breedte;
                kolomBreedte *= _BreedteFactor;

                if (kolomIndex == 0)
                {
                    graphics.DrawLine(Pens.DarkGray, x, yPos, x, yPos + hoogte);
                }
                graphics.DrawLine(Pens.DarkGray, x + kolomBreedte, yPos, x + kolomBreedte, yPos + hoogte);
                x = x + kolomBreedte;
            }
        }

        private void PrintDubbelStreepLijn(Graphics graphics, float y)
        {
            graphics.DrawLine(Pens.Black, m_Marge.Left, y + 1, m_Marge.Right, y + 1);
            graphics.DrawLine(Pens.Black, m_Marge.Left, y + 3, m_Marge.Right, y + 3);
        }

        /// <summary>
        /// Returns the signed width between two columns, after the width factor. It is positive
        /// when moving right and 0 when either column is missing.
        /// </summary>
        private float BerekenVerschuiving(int kolomVan, int kolomNaar)
        {
            float result = 0;

            BTabelOpmaak opmaakPrint = _Opmaak;
            int kolomVanIndex = opmaakPrint.GeefKolomIndex(kolomVan);
            int kolomNaarIndex = opmaakPrint.GeefKolomIndex(kolomNaar);
            if ((kolomNaarIndex >= 0) && (kolomVanIndex >= 0))
            {
                BOpmaakKolom griddeel;
                // For example, from layout index 1 to index 3, with widths 40 and 60 at indexes 2
                // and 3, the result is 100 before the width factor. The other way round it is
                // -100.
                if (kolomVanIndex < kolomNaarIndex)
                {
                    for (int idx = kolomVanIndex + 1; idx <= kolomNaarIndex; idx++)
                    {
                        griddeel = opmaakPrint.GeefKolom(idx);
                        result += griddeel._Breedte;
                    }
                }
                else
                {
                    for (int idx = kolomNaarIndex + 1; idx <= kolomVanIndex; idx++)
                    {
                        griddeel = opmaakPrint.GeefKolom(idx);
                        result -= griddeel._Breedte;
                    }
                }
            }
            return result * _BreedteFactor;
        }

        protected override int PaginaNrVerschuiving()
        {
            if (PrintRawInschrijfstaat && m_InBlancoStaartblad && (m_RijNr > 0))
            {
                // On the blank tail sheet of a tender statement, the page number is shifted back
                // one so that sheet does not count as a numbered page.
                return -1;
            }

            if (PrintHoofdstukPagina && BegrotingspostStaartjes)
            {
                int stappen = _PaginaNr;
                int laatsteStartpaginaBgrPost = 0;
                m_PrintOnderdelenLijst.ForEach(po =>
                {
                    // Only items that started on or before the current page count. Items that have
                    // not started yet keep PaginaNr 0 and add nothing.
                    if (po.PaginaNr <= stappen)
                    {
                        laatsteStartpaginaBgrPost = Math.Max(po.PaginaNr, laatsteStartpaginaBgrPost);
                    }
                });
                if (laatsteStartpaginaBgrPost > 0)
                {
                    // Restarts page numbering at 1 for each estimate item printed on its own
                    // pages. For example, if the last item started on page 7 and this is page 9,
                    // the shift is -6 and page 3 is shown.
                    return 1 - laatsteStartpaginaBgrPost;
                }
            }
            return 0;
        }

        /// <summary>
        /// Draws the section total or grand total on an extra line under a subtotal or section row,
        /// in the column found for it, with a line above it. An empty value prints as 0.
        /// </summary>
        private void PrintBbdTotaal(int rsIndex, float y, float regelHoogte, Graphics graphics)
        {
            BBgrBladRegel.EBbdGegeven sectieOfTotaal = (m_PrintItem == EPrintItem.Tussentotaal) ? BBgrBladRegel.EBbdGegeven.Sectie : BBgrBladRegel.EBbdGegeven.Totaal;
            double totaal = m_BgrBladTabel.VeldDouble((int)sectieOfTotaal, m_RijNr, out bool geenWaarde);
            if (geenWaarde)
            {
                // An empty total prints as 0.
                totaal = 0;
            }

            int kolomIndex = m_PrintBbdTotalen.GeefKolomIndex(m_PrintItem);
            BPrintKolom kolom = m_PrintKolom[kolomIndex];
            string str = kolom.Dbl2Str(totaal, EDoubleType.Normaal, _ValutaTeken, false);

            BPrintRijsoort opMaakRij = m_PrintRijsoort[rsIndex];
            Font font = opMaakRij.Font;
            if (font == null)
            {
                font = GeefKolomFont(kolomIndex);
            }
            Brush brush = opMaakRij.Brush_FG;
            if (brush == null)
            {
                brush = GeefKolomBrush_FG(kolomIndex);
            }

            m_StringFormat.Alignment = kolom.Alignment;
            m_StringFormat.Trimming = kolom.Trimming;
            // The text starts 2 units into the column.
            float x1 = m_Marge.Left + m_PrintKolom[kolomIndex].XPos + 2;
            // The last column runs to the right margin.
            float x2 = (kolomIndex + 1 < m_AantalKolommen) ? m_Marge.Left + m_PrintKolom[kolomIndex + 1].XPos : m_Marge.Right;
            RectangleF rect = new(x1, y, x2 - x1, regelHoogte);

            graphics.DrawString(str, font, brush, rect, m_StringFormat);
            graphics.DrawLine(Pens.Black, x1, y - 1, x2, y - 1);
        }

        /// <summary>
        /// The log bit in m_Init makes the log setup run once per print run. Each call reads the
        /// next row and then prints until the page is full.
        /// </summary>
        private bool PrintLogboekInternal(Graphics? graphics)
        {
            if ((m_Init & c_PrintLogboek) == 0)
            {
                m_Init |= c_PrintLogboek;
                InitPrintLogboek();
            }
            PrintItem = EPrintItem.LosseRegel;
            m_Attentie = false;
            VolgendeLogboekRegel();
            return PrintRegels(graphics, true);
        }

        /// <summary>
        /// Prints RAW document text lines for the front page or the tender form, from the current y
        /// down to the bottom margin. Returns true when every line is done and false when the page
        /// is full. rawInfo._Offset marks where reading continues.
        /// </summary>
        private bool PrintRawDocumentTekst(Graphics graphics, int printOnderdeel)
        {
            Font font = SystemFonts.DefaultFont;
            if (_GlobaalFont != null)
            {
                font = _GlobaalFont;
            }
            float docRawTekstRegelHoogte = font.Height;

            BRawInfo.ETekstType tekstType = (printOnderdeel == c_PrintRawVoorblad) ?
                BRawInfo.ETekstType.Voorblad : BRawInfo.ETekstType.Inschrijfbiljet;

            // Without RAW information, the document part is treated as done.
            BRawInfo? rawInfo = m_Begroting._RawInfo;
            if (rawInfo == null)
            {
                return true;
            }

            if (!m_PrintOnderdeel.Geinitialiseerd)
            {
                m_PrintOnderdeel.Geinitialiseerd = true;
                m_AantalRijen = rawInfo.GeefAantalDocumentTekstRegels(tekstType);
                rawInfo._Offset = 0;
            }

            // One line height of space is left before the text on every call.
            m_Y += docRawTekstRegelHoogte;
            int offset = rawInfo._Offset;
            string? regel = rawInfo.VolgendeDocumentTekstRegel(tekstType);
            m_Attentie = false;

            if (regel == null)
            {
                return true;
            }

            PrintItem = EPrintItem.LosseRegel;
            while (m_Y <= m_Marge.Bottom)
            {
                float y = m_Y;
                float x = m_Marge.Left;
                float width = m_Marge.Right - m_Marge.Left;
                SizeF tekstgrootteDie = graphics.MeasureString(regel, font, (int)width);
                RectangleF regelRectangle = new(x, y, width, tekstgrootteDie.Height > 0 ? tekstgrootteDie.Height : docRawTekstRegelHoogte);
                // A text line that does not fit puts the read offset back, so that line is read
                // again on the next page.
                if (m_Y + regelRectangle.Height > m_Marge.Bottom)
                {
                    rawInfo._Offset = offset;
                    break;
                }

                m_StringFormat.FormatFlags = StringFormatFlags.NoClip;
                graphics.DrawString(regel, font, Brushes.Black, regelRectangle, m_StringFormat);

                // Beweeg naar volgende y uit.
                m_Y += regelRectangle.Height;

                // The offset before each read is kept, so a line that does not fit can be read
                // again.
                offset = rawInfo._Offset;
                regel = rawInfo.VolgendeDocumentTekstRegel(tekstType);
                if (regel == null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Prints one page: either the front page alone, or a header, as many parts as fit, filler
        /// and a footer. Returns true once every part is finished.
        /// </summary>
        protected override bool PrintPagina(Graphics graphics)
        {
            // Voeg eventueel een voorblad toe.
            if (PrintonderdeelNr == c_OnderdeelVoorblad)
            {
                if (m_PrintPagina)
                {
                    m_PrintKopVoet.PrintVoorblad(graphics);
                }
                // The front page takes a whole page without header and footer.
                m_PrintOnderdeel.Voltooid = true;
                InstellenPrintOnderdeel();
            }
            else
            {
                Koptekst(graphics);
                bool watermerkAfdrukken = true;
                bool klaarMetPrintPagina = false;

                // Parts keep printing on the same page until one needs a new page or all are done.
                do
                {
                    switch (PrintonderdeelNr)
                    {
                        case c_OnderdeelRawVoorblad:
                            if (PrintPaginaRawVoorblad(graphics))
                            {
                                klaarMetPrintPagina = true;
                            }
                            break;
                        case c_OnderdeelBegroting:
                            if (PrintPaginaBegroting(graphics, ref watermerkAfdrukken))
                            {
                                klaarMetPrintPagina = true;
                            }
                            break;
                        case c_OnderdeelBegrotingBlad:
                            if (PrintPaginaBegrotingBlad(graphics, ref watermerkAfdrukken))
                            {
                                klaarMetPrintPagina = true;
                            }
                            break;
                        case c_OnderdeelUrenoverzicht:
                            if (PrintPaginaUrenoverzicht(graphics))
                            {
                                klaarMetPrintPagina = true;
                            }
                            break;
                        case c_OnderdeelValutaoverzicht:
                            if (PrintPaginaValutaoverzicht(graphics))
                            {
                                klaarMetPrintPagina = true;
                            }
                            break;
                        case c_OnderdeelGrafiek:
                            if (PrintPaginaGrafiek(graphics))
                            {
                                klaarMetPrintPagina = true;
                            }
                            break;
                        case c_OnderdeelLogboek:
                            if (PrintPaginaLogboek(graphics))
                            {
                                klaarMetPrintPagina = true;
                            }
                            break;
                        case c_OnderdeelRawInschrijfbiljet:
                            if (PrintPaginaRawInschrijfbiljet(graphics))
                            {
                                klaarMetPrintPagina = true;
                            }
                            break;
                    }
                    // A part that stopped because the page was full is not marked finished, so it
                    // stays current.
                    InstellenPrintOnderdeel();
                }
                while (!AllePrintonderdelenAfgedrukt && !klaarMetPrintPagina);

                if (klaarMetPrintPagina)
                {
                    // The first page of each estimate part is stored as the next page.
                    // PaginaNrVerschuiving counts from it.
                    if ((m_PrintOnderdeel != null) && (m_PrintOnderdeel.PaginaNr == 0) && (m_PrintOnderdeel.Nr == c_OnderdeelBegroting))
                    {
                        m_PrintOnderdeel.PaginaNr = _PaginaNr + 1;
                    }
                }
                // The rest of the page is filled and the footer drawn on every page except the
                // front page.
                MargeOpvullen(m_Y, graphics);
                Voettekst(graphics);
            }
            return AllePrintonderdelenAfgedrukt;
        }

        /// <summary>
        /// Returns true when the page is full and false when the part finished with room left, so
        /// the next part can continue on this page.
        /// </summary>
        private bool PrintPaginaBegroting(Graphics graphics, ref bool watermerkAfdrukken)
        {
            // When the page already holds something, the estimate waits for the next page.
            if (!IsPaginaLeeg(true))
            {
                return true;
            }

            // Only one watermark is printed per page, even when several parts share the page.
            if (watermerkAfdrukken)
            {
                PrintWatermerk(graphics);
                watermerkAfdrukken = false;
            }

            if (PrintRawInschrijfstaat)
            {
                _MargeOpvullen = true;
            }

            if (!PrintBegrotingRegels(graphics))
            {
                return true;
            }
            m_PrintOnderdeel.Voltooid = true;
            return false;
        }

        private bool PrintPaginaBegrotingBlad(Graphics graphics, ref bool watermerkAfdrukken)
        {
            // A summary sheet starts a new page unless it follows a sheet of the same part and no
            // separate page was chosen.
            bool result = !IsPaginaLeeg(true);

            if (result && !PrintBgrBladPagina)
            {
                BPrintOnderdeel? printOnderdeel = GeefVorigPrintOnderdeel();
                result = (printOnderdeel != null) && (printOnderdeel.Nr == PrintonderdeelNr);
            }
            if (result)
            {
                InstellenTabel();
                // Returning true ends the page so the sheet starts fresh. The orientation of its
                // own layout is applied first.
                if ((_Opmaak != null) && (_PrintDialog.Document.PrinterSettings.LandscapeAngle != 0))
                {
                    int opmaak_Orientation = -1;
                    BToegepasteGridEigenschap? gridEigenschapOpmaakOrientation = _Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.PrinterPaginaStand);
                    if (gridEigenschapOpmaakOrientation != null)
                    {
                        opmaak_Orientation = ((BTGE_Integer)gridEigenschapOpmaakOrientation)._Waarde;
                    }
                    switch (opmaak_Orientation)
                    {
                        case -1: break;
                        case 0:
                            _Landscape = false;
                            break;
                        case 1:
                            _Landscape = true;
                            break;
                    }
                }

                return true;
            }
            // Column widths are set before either the simple sheet or the rows are printed.
            ZetMargeBreedte(graphics);

            if (IsPrintVanuitMiddelstaat)
            {
                // Once y is past 896, the page ends and the simple sheet is drawn on the next
                // page.
                if (Convert.ToInt32(m_Y) > 896)
                {
                    return true;
                }

                BEenvoudigBegrotingsBlad bbdObject = new(graphics);
                Rectangle marge = new((int)m_Marge.Left, Convert.ToInt32(m_Y), (int)m_Marge.Width, (int)m_Marge.Height);
                bbdObject.DrukEenvoudigBegrotingsBladAf(m_BegrotingTabelPrinten._Begroting, marge);
                m_PrintOnderdeel.Voltooid = true;
                return true;
            }

            if (watermerkAfdrukken)
            {
                PrintWatermerk(graphics);
                watermerkAfdrukken = false;
            }

            if (!PrintBegrotingBladInternal(graphics))
            {
                return true;
            }

            m_PrintOnderdeel.Voltooid = true;
            return false;
        }

        /// <summary>
        /// The same pattern as the estimate part: start on an empty page, then print until the page
        /// is full (true) or the part is finished (false).
        /// </summary>
        private bool PrintPaginaUrenoverzicht(Graphics graphics)
        {
            if (!IsPaginaLeeg(true))
            {
                return true;
            }

            if (!PrintUrenoverzichtInternal(graphics))
            {
                return true;
            }

            m_PrintOnderdeel.Voltooid = true;
            return false;
        }

        private bool PrintPaginaValutaoverzicht(Graphics graphics)
        {
            if (!IsPaginaLeeg(true))
            {
                return true;
            }

            if (!PrintValutaoverzichtInternal(graphics))
            {
                return true;
            }

            m_PrintOnderdeel.Voltooid = true;
            return false;
        }

        /// <summary>
        /// The chart fills one page and always ends it.
        /// </summary>
        private bool PrintPaginaGrafiek(Graphics graphics)
        {
            if (!IsPaginaLeeg(true))
            {
                return true;
            }

            BGrafiekBegrotingTotalen begrotingsTotalenGrafiek = new(graphics);
            Rectangle format = new((int)m_Marge.Left, (int)m_Marge.Top, (int)m_Marge.Width, (int)m_Marge.Height);
            begrotingsTotalenGrafiek.DrukGrafiekAf(_ValutaTeken, m_BegrotingTabelPrinten._Begroting, format);
            m_PrintOnderdeel.Voltooid = true;
            return true;
        }

        private bool PrintPaginaLogboek(Graphics graphics)
        {
            if (!IsPaginaLeeg(true))
            {
                return true;
            }

            if (!PrintLogboekInternal(graphics))
            {
                return true;
            }
            m_PrintOnderdeel.Voltooid = true;
            return false;
        }

        /// <summary>
        /// With no current part left, the page is not ended here.
        /// </summary>
        private bool PrintPaginaRawInschrijfbiljet(Graphics graphics)
        {
            if (m_PrintOnderdeel == null)
            {
                return false;
            }

            if (!IsPaginaLeeg(true))
            {
                // The tender form starts a new page with page numbering reset.
                ResetPaginaNummer(0);
                return true;
            }

            _MargeOpvullen = false;
            graphics.DrawLine(Pens.DarkGray, m_Marge.Left, m_Y, m_Marge.Right, m_Y);
            if (!PrintRawDocumentTekst(graphics, c_PrintRawInschrijfbiljet))
            {
                return true;
            }
            m_PrintOnderdeel.Voltooid = true;
            return false;
        }

        private bool PrintPaginaRawVoorblad(Graphics graphics)
        {
            if (!IsPaginaLeeg(true))
            {
                return true;
            }

            graphics.DrawLine(Pens.DarkGray, m_Marge.Left, m_Y, m_Marge.Right, m_Y);
            if (!PrintRawDocumentTekst(graphics, c_PrintRawVoorblad))
            {
                return true;
            }
            m_PrintOnderdeel.Voltooid = true;
            return false;
        }

        /// <summary>
        /// <para>print selectie</para>
        /// </summary>
        public void PrintSelectie()
        {
            if (Selectie != null)
            {
                EViewKey viewKey = m_BegrotingTabel._ViewNr;
                IBegroting dubbele_bgr = m_BegrotingTabelPrinten._Begroting;

                // The selection must include all parent elements of each selected row. Otherwise a
                // message is shown, and printing still goes ahead with the copy.
                if ((dubbele_bgr._Tpe == EBgrTpe.Element) || dubbele_bgr._Bbd_BgrPostToepassen)
                {
                    List<int> idLijst = [];
                    Selectie.Reset();
                    IStructuur stu = m_Begroting._Stu;
                    bool blPass = true;
                    while (blPass && Selectie.GeefVolgendeRange(out int volgStart, out int nextEind))
                    {
                        // Rows are walked from the end of each range toward its start.
                        for (int rijIndex = nextEind - 1; rijIndex >= volgStart && blPass; rijIndex--)
                        {
                            if ((stu[rijIndex]._Tpe == EOnderbouwing.Element) &&
                                (idLijst.IndexOf(stu[rijIndex]._Id) < 0))
                            {
                                idLijst.Add(stu[rijIndex]._Id);
                            }

                            // Each parent not yet listed, other than one whose parent id is 0,
                            // must itself be in the selection. Otherwise the check fails and the
                            // walk stops.
                            foreach (BStructuurRegel ouder in Enumerable.Reverse(stu.ZoekAlleParents(rijIndex)).ToList())
                            {
                                if (idLijst.IndexOf(ouder._Id) < 0 && ouder._PrtId != 0)
                                {
                                    int ouderIndex = stu.ZoekElement(ouder._Id);
                                    if (!Selectie.Bevat(ouderIndex))
                                    {
                                        blPass = false;
                                    }
                                    else
                                    {
                                        idLijst.Add(ouder._Id);
                                    }
                                }
                            }
                        }
                    }
                    if (!blPass)
                    {
                        string melding = ProjectResources.TRD19179713;
                        melding += ProjectResources.TRD19179714;
                        _client.ToonMelding(melding);
                    }
                }

                // A copy of the estimate without rows receives the selected rows, and the estimate
                // it was copied from keeps all its rows.
                IBegroting bgrZonderDetails = dubbele_bgr.KopierenExclusiefRegels();
                bgrZonderDetails.VraagKopieerKoppelingFunctie(VraagKopieerKoppeling);
                bgrZonderDetails.RegistreerOpdrachten(false);
                bgrZonderDetails.KopieerBegrotingsRegels(dubbele_bgr, Selectie, -1, 1, true);
                bgrZonderDetails._MjobContanteWaardeIsActueel = dubbele_bgr._MjobContanteWaardeIsActueel;
                bgrZonderDetails._Stu._HoogsteNiveau = bgrZonderDetails._HoogsteNiveau;
                m_HoogsteNiveau = bgrZonderDetails._HoogsteNiveau;
                // Item tails need level 1 at the top. A selection that starts deeper prints
                // without them.
                if (m_HoogsteNiveau != 1)
                {
                    bgrZonderDetails._Bbd_BgrPostToepassen = false;
                }
                // Command registration is off while the copy is filled and is turned back on
                // afterwards.
                bgrZonderDetails.RegistreerOpdrachten(true);

                BBegrotingTabel dubbeleTable = new(bgrZonderDetails, viewKey);
                // From here on, all printing reads from the copy.
                m_BegrotingTabelPrinten = new BBegrotingTabelPrinten(dubbeleTable);

                if (PrintLogboek)
                {
                    string naam = dubbele_bgr._Naam + " (selectie)";
                    _logboek.Toevoegen(naam, 1, ProjectResources.TRD19179715);
                    // Messages from recalculating the selection are counted by comparing the log
                    // size before and after.
                    IndexLogboekMelding = _logboek.Aantal;
                    // For example, with 10 log entries before and 13 after, IndexLogboekMelding is
                    // 10 and AantalLogboekMeldingen is 3.
                    bgrZonderDetails.Rekenen(ERekendiepte.Alles);
                    AantalLogboekMeldingen = _logboek.Aantal - IndexLogboekMelding;
                    m_LogboekTabel = null!; // Tabel opnieuw genereren
                    _logboek.Toevoegen(naam, bgrZonderDetails._Stu._Aantal - 1, ProjectResources.TRD19179716);
                }
                else
                {
                    bgrZonderDetails.Rekenen(ERekendiepte.Alles);
                }
            }
        }

        /// <summary>
        /// The first call sets the hours bit in m_Init and starts m_PrintItem as a loose line,
        /// which VolgendeUrenoverzichtRegel needs before it can move to the total.
        /// </summary>
        private bool PrintUrenoverzichtInternal(Graphics? graphics)
        {
            if ((m_Init & c_PrintUrenoverzicht) == 0x0)
            {
                m_PrintItem = EPrintItem.LosseRegel;
                m_Init |= c_PrintUrenoverzicht;
                InitPrintUrenoverzicht();
            }
            m_Attentie = false;
            VolgendeUrenoverzichtRegel();
            return PrintRegels(graphics, true);
        }

        /// <summary>
        /// Follows the same pattern as the hours overview, with its own bit in m_Init.
        /// </summary>
        private bool PrintValutaoverzichtInternal(Graphics? graphics)
        {
            if ((m_Init & c_PrintValutaoverzicht) == 0x0)
            {
                m_PrintItem = EPrintItem.LosseRegel;
                m_Init |= c_PrintValutaoverzicht;
                InitPrintValutaoverzicht();
            }
            m_Attentie = false;
            VolgendeValutaoverzichtRegel();
            return PrintRegels(graphics, true);
        }

        /// <summary>
        /// Returns the rounding level when rounding is set up at a positive level with _THE on, and
        /// 0 otherwise, so that the constructor falls back to the setting.
        /// </summary>
        private int RekenmethodiekRecapNiveau()
        {
            BAfgerondRekenen afgerondRekenen = m_BegrotingTabelPrinten._Begroting._AfgerondRekenen;
            if (afgerondRekenen._Niveau <= 0)
            {
                return 0;
            }
            if (!afgerondRekenen._THE)
            {
                return 0;
            }

            return afgerondRekenen._Niveau;
        }

        /// <summary>
        /// Summary lines use row kind 'K' and take that row kind's layout. Other items use the
        /// table's row kind for the current row.
        /// </summary>
        protected override char RijSoort()
        {
            if (m_PrintItem == EPrintItem.ElementRecap)
            {
                return 'K';
            }

            return this._Tabel.RijSoort(m_RijNr);
        }

        /// <summary>
        /// Geef de print opties van het middelstaatscherm aan de printengine.
        /// </summary>
        public void ZetOpties(BMiddelstaatOpties middelstaatOpties)
        {
            // Printing from the assessment screen sets fixed options. Its own layout name is used
            // for both the estimate and the sheet.
            _PrintUitlijnenPagina = true;
            _PrintVoorblad = false;

            this.PrintHoofdstukPagina = middelstaatOpties._HoofdstukOpNieuwePaginaAfdrukken;
            this.PrintInclLangtekst = false;
            this.PrintBegroting = middelstaatOpties._MiddelstaatAfdrukken;
            this.PrintRecapitulatie = false;
            this.PrintBegrotingBlad = middelstaatOpties._RecapitulatieAfdrukken;
            this.PrintBgrBladPagina = middelstaatOpties._RecapitulatieOpNieuwePaginaAfdrukken;
            this.PrintUrenoverzicht = middelstaatOpties._UrenoverzichtAfdrukken;
            this.PrintValutaoverzicht = false;
            this.PrintGrafiek = false;
            this.PrintWatermerkPlaatje = false;
            this.PrintWatermerkTekst = false;
            this.WatermerkTekst = string.Empty;
            this.PrintLogboek = false;
            this.PrintEenheidsprijs = false;
            this.PrintGeenPrijzen = false;
            this.BgrPstHvhDoor = false;
            this.PrintAndereOpmaak = true;
            this.OpmaakBgrNaam = middelstaatOpties._OpmaakNaam;
            this.PrintAndereOpmaakBBD = true;
            this.OpmaakBbdNaam = middelstaatOpties._OpmaakNaam;
            // The header and footer file comes from the assessment screen as well.
            this._KopVoetBestandNaam = middelstaatOpties._KopVoetBestandNaam;
        }

        /// <summary>
        /// Header and footer variables are looked up in the estimate first. An empty result falls
        /// back to the base translation.
        /// </summary>
        protected override string? VertaalKopVoetWaarde(string variabele)
        {
            string? result = m_BegrotingTabelPrinten.GeefBegrotingsGegeven(variabele);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            return base.VertaalKopVoetWaarde(variabele);
        }

        /// <summary>
        /// Ga naar volgende te printen regel
        /// </summary>
        /// <returns>False als niets te printen is, anders true</returns>
        protected override bool VolgendeRegel()
        {
            m_RestTeksten = false;
            // Text cut off at the bottom of a page is printed first on the next page, before any
            // new row is read.
            foreach (BPrintKolom printKolom in m_PrintKolom)
            {
                if (printKolom._RestTekst != null)
                {
                    m_RestTeksten = true;
                    return true;
                }
            }

            // Answer and attention flags are cleared before an estimate row is read. The other
            // parts hand over to their own reader.
            if (PrintonderdeelNr == c_OnderdeelBegroting)
            {
                m_AOH = false;
                m_ATP = false;
                m_Attentie = false;
            }
            else if (PrintonderdeelNr == c_OnderdeelBegrotingBlad)
            {
                return VolgendeBbdRegel();
            }
            else if (PrintonderdeelNr == c_PrintLogboek)
            {
                return VolgendeLogboekRegel();
            }
            else if (PrintonderdeelNr == c_PrintUrenoverzicht)
            {
                return VolgendeUrenoverzichtRegel();
            }
            else if (PrintonderdeelNr == c_PrintValutaoverzicht)
            {
                return VolgendeValutaoverzichtRegel();
            }

            // Ga verder met de Begroting print items.
            if (m_PrintItem == EPrintItem.ElementRecap || m_PrintItem == EPrintItem.ElementRaw)
            {
                // After a summary line or a level-2 RAW element, its child rows are skipped by
                // moving m_VolgRijNr to the last row below its level.
                int prntNiv = m_BegrotingTabelPrinten.GeefNiveau(m_RijNr);
                bool searchSubLevel = (m_PrintItem == EPrintItem.ElementRecap || prntNiv == 2);
                while (searchSubLevel && m_VolgRijNr + 1 < m_AantalRijen)
                {
                    int subLevel = m_BegrotingTabelPrinten.GeefNiveau(m_VolgRijNr + 1);
                    if (subLevel <= prntNiv)
                    {
                        // When a RAW element has no children and is itself a tail subtotal, the
                        // row is passed so the subtotal is not printed twice.
                        if (m_PrintItem == EPrintItem.ElementRaw && m_VolgRijNr == m_RijNr)
                        {
                            if (m_BegrotingTabelPrinten.RawStaartSubTotaal(m_RijNr))
                            {
                                ++m_VolgRijNr;
                            }
                        }
                        break;
                    }
                    // For example, after a summary line at level 2 on row 10 with children on rows
                    // 11 and 12 at level 3, m_VolgRijNr moves to 12, so reading continues at 13.
                    ++m_VolgRijNr;
                }
            }

            // Stays -1 until a row or close item is chosen below.
            m_RijNr = -1;
            m_Passief = false;
            bool kijkNogmalsNaarVolgendeVanuitLookahead;

            do
            {
                kijkNogmalsNaarVolgendeVanuitLookahead = false;
                if (m_VolgRijNr + 1 >= m_AantalRijen)
                {
                    // kijken of er nog niveaus afgesloten moeten worden
                    int stapelCount = m_Stapel.Count;
                    // For example, with two open elements left at the end, a short close is
                    // printed for the top one. The next call finds one left and prints the chapter
                    // close.
                    switch (stapelCount)
                    {
                        // With no open elements and no rows left, printing of the estimate is
                        // finished.
                        case 0: return false;
                        case 1:
                            // The last open element is the chapter. It gets a chapter close, or a
                            // long element close when printing a summary.
                            PrintItem = !PrintRecapitulatie ? EPrintItem.HoofdstukAfsluiting : EPrintItem.ElementAfsluiting_Lang;
                            break;
                        default:
                            PrintItem = EPrintItem.ElementAfsluiting_Kort;
                            break;
                    }
                    // Closing an element shows it with the indent of its own level, which is the
                    // stack depth minus one.
                    m_InspringNiveau = m_Stapel.Count - 1;
                    m_RijNr = (int)m_Stapel.Peek()!;
                }
                else
                {
                    int prntCount = m_Stapel.Count;
                    int prntNiv = m_BegrotingTabelPrinten.GeefNiveau(m_VolgRijNr + 1);
                    if (prntCount == 0 && prntNiv != 1 && (m_PrintOpties & c_PrintRawInschrijfstaat) == 0)
                    {
                        // When printing starts below level 1, the first row's level is used as an
                        // offset. For example, a first row at level 3 gives an offset of 2, so
                        // that row is handled as level 1 and the close stack stays consistent.
                        m_NivOffset = prntNiv - 1;
                    }
                    // Every later level is shifted by the same offset. This offset is set only
                    // while the stack is empty.
                    prntNiv -= m_NivOffset;

                    // A row at or above the level of the open element on top of the stack first
                    // closes that element. The row itself is reached on a later call, because
                    // m_VolgRijNr is not advanced here.
                    if (prntNiv <= prntCount)
                    {
                        if ((m_PrintOpties & c_PrintRawInschrijfstaat) == 0)
                        {
                            if (prntCount == 1)
                            {
                                PrintItem = !PrintRecapitulatie ? EPrintItem.HoofdstukAfsluiting : EPrintItem.ElementAfsluiting_Lang;
                            }
                            else
                            {
                                // For example, with three open elements and a next row at level 3,
                                // the top element gets a long close; at level 2 it gets a short
                                // close.
                                PrintItem = prntNiv == prntCount ? EPrintItem.ElementAfsluiting_Lang : EPrintItem.ElementAfsluiting_Kort;
                            }

                            m_RijNr = (int)m_Stapel.Peek()!;
                            m_InspringNiveau = prntCount - 1;
                            // A separator line is drawn under a subchapter close only for
                            // estimates at stack depth 2, and only when the close is not short.
                            m_AfsluitenSubHoofdstuk = ((prntCount == 2) && (m_Begroting._Tpe == EBgrTpe.Traditioneel) &&
                                (m_PrintItem != EPrintItem.ElementAfsluiting_Kort));
                        }
                    }
                    else if (m_PrintItem == EPrintItem.SubtotaalRaw)
                    {
                        PrintItem = EPrintItem.TransportRaw;
                        m_RijNr = m_VolgRijNr;
                        m_RawSubtotTransportFase = m_RawSubtotTransportFase == ERawSubtotTransportFase.HuidigePaginaSubtotaal
                            ? ERawSubtotTransportFase.HuidigePaginaTransport
                            : ERawSubtotTransportFase.NieuwePaginaTransport;
                    }
                    else
                    {
                        // A carry-forward row has already taken the next row, so advancing again
                        // would skip a row.
                        if (m_PrintItem != EPrintItem.TransportRaw)
                        {
                            m_VolgRijNr++;
                        }
                        m_RijNr = m_VolgRijNr;
                        m_InspringNiveau = prntNiv - 1; // Huidige rij-niveau.

                        ERegelStatus regelStatus = ERegelStatus.STANDAARD;
                        // The row status bits set the answer flags, attention, suppression and
                        // summary marking.
                        IBegrotingsRegel? regel = m_BegrotingTabelPrinten.GeefBegrotingsRegel(m_VolgRijNr);
                        if (regel != null)
                        {
                            regelStatus = (ERegelStatus)regel._Stt;
                        }
                        EOnderbouwing onderbouwingstype = m_BegrotingTabelPrinten.GeefOnderbouwingstype(m_VolgRijNr);

                        m_AOH = (regelStatus & ERegelStatus.AntwoordOpHoeveelheid) != 0;
                        m_ATP = (regelStatus & ERegelStatus.AntwoordOpTekstPost) != 0;

                        if (onderbouwingstype == EOnderbouwing.Element)
                        {
                            if ((m_PrintOpties & c_PrintRawInschrijfstaat) != 0)
                            {
                                m_ElmtNiveau = m_BegrotingTabelPrinten.GeefNiveau(m_RijNr);
                                PrintItem = EPrintItem.ElementRaw;
                                // At the start of a RAW tail, a subtotal line is inserted first.
                                // On later tail rows, a page break turns the row into a
                                // carry-forward line instead.
                                if (RawStaart(m_VolgRijNr))
                                {
                                    if (m_RawSubtotTransportFase == ERawSubtotTransportFase.Onbepaald)
                                    {
                                        m_RawSubtotTransportFase = NieuwePagina() ? ERawSubtotTransportFase.Normaal : ERawSubtotTransportFase.HuidigePaginaSubtotaal;
                                        PrintItem = EPrintItem.SubtotaalRaw;
                                    }
                                    else if (NieuwePagina())
                                    {
                                        PrintItem = EPrintItem.TransportRaw;

                                        m_RawSubtotTransportFase = ERawSubtotTransportFase.NieuwePaginaTransport;
                                    }
                                }
                            }
                            else
                            {
                                // This may change regelStatus so that the element is printed as
                                // one summary line instead of being opened.
                                PrintElementAlsRecap(m_VolgRijNr, prntNiv, ref regelStatus);
                                if (((int)regelStatus & c_PrintBegrotingRecap) != 0)
                                {
                                    m_ElmtNiveau = m_BegrotingTabelPrinten.GeefNiveau(m_RijNr);
                                    PrintItem = EPrintItem.ElementRecap;
                                }
                                else
                                {
                                    // An opened element is pushed on the stack so the matching
                                    // close line can be printed after its children.
                                    m_Stapel.Push(m_VolgRijNr);
                                    // A long header is used when the next row is itself an
                                    // element, and never in summary mode.
                                    if ((m_VolgRijNr + 1 < m_AantalRijen) && ((m_PrintOpties & c_PrintBegrotingRecap) == 0) &&
                                        (m_BegrotingTabelPrinten.GeefOnderbouwingstype(m_VolgRijNr + 1) == EOnderbouwing.Element))
                                    {
                                        PrintItem = EPrintItem.ElementKop_Lang;
                                    }
                                    else
                                    {
                                        PrintItem = EPrintItem.ElementKop_Kort;
                                    }
                                }
                            }
                        }
                        else if ((((m_PrintOpties & c_PrintBegrotingRecap) != 0) && prntNiv == 1 && onderbouwingstype == EOnderbouwing.Element) ||
                            (((m_PrintOpties & c_PrintRawInschrijfstaat) != 0) && onderbouwingstype != EOnderbouwing.Element) ||
                            ((m_PrintOpties & (c_PrintBegrotingRecap | c_PrintRawInschrijfstaat)) == 0))
                        {
                            // Suppressed rows are skipped. The exception is a row that falls on a
                            // page break, which is kept as a non-printing item so the break still
                            // happens.
                            if ((regelStatus & ERegelStatus.NIET_AFDRUKKEN) == 0)
                            {
                                m_Passief = IsRegelPassief(m_VolgRijNr);
                                m_Attentie = (regelStatus & ERegelStatus.ATTENTIE) != 0;
                                PrintItem = EPrintItem.LosseRegel;
                                if ((m_PrintOpties & c_PrintRawInschrijfstaat) != 0)
                                {
                                    if (onderbouwingstype == EOnderbouwing.Kostenpost)
                                    {
                                        // In a tender statement, own-work rows and level-1
                                        // unit-price items marked as own work or as a remark are
                                        // not printed. The loop moves on to the next row.
                                        kijkNogmalsNaarVolgendeVanuitLookahead = true;
                                    }
                                    else if (onderbouwingstype == EOnderbouwing.Element && prntNiv == 1)
                                    {
                                        var kostenpost = regel as BKostenpost;
                                        if ((kostenpost!._AfdrukStatus & BKostenpost.EKostAS.EigenWerkzaamheden) != 0
                                            || (kostenpost._AfdrukStatus & BKostenpost.EKostAS.AantekeningVanVer) != 0)
                                        {
                                            kijkNogmalsNaarVolgendeVanuitLookahead = true;
                                        }
                                    }
                                }
                            }
                            else if (NieuwePagina())
                            {
                                m_Passief = IsRegelPassief(m_VolgRijNr);
                                PrintItem = EPrintItem.NietAfdrMetNwPag;
                            }
                            else
                            {
                                kijkNogmalsNaarVolgendeVanuitLookahead = true;
                            }
                        }
                        else if ((((m_PrintOpties & c_PrintBegrotingRecap) != 0) &&
                                (prntNiv == 1 && onderbouwingstype == EOnderbouwing.Kostenpost
                            || (regelStatus & ERegelStatus.NIET_AFDRUKKEN) != 0))
                            || (((m_PrintOpties & c_PrintRawInschrijfstaat) != 0) && onderbouwingstype == EOnderbouwing.Element))
                        {
                            // These rows are never printed in this mode, so the loop reads the
                            // next row.
                            kijkNogmalsNaarVolgendeVanuitLookahead = true;
                        }
                    }
                }
            } while (kijkNogmalsNaarVolgendeVanuitLookahead);

            return true;
        }

        /// <summary>
        /// Reads the next summary sheet row that is not suppressed, or returns false and sets the
        /// cursor to -1 past the end.
        /// </summary>
        private bool VolgendeBbdRegel()
        {
            // A carry-forward is printed for the row that broke the page, and that row is then
            // printed itself. m_TransportRijNr holds it between the two calls.
            if ((m_PrintItem == EPrintItem.Transport) && m_TransportRijNr >= 0)
            {
                m_RijNr = m_TransportRijNr;
                m_TransportRijNr = -1;
                return true;
            }
            m_TransportRijNr = m_RijNr;
            bool geenWaarde;
            ERegelStatus statusRegel;
            while (true)
            {
                if (++m_RijNr >= m_AantalRijen)
                {
                    m_RijNr = -1;
                    return false;
                }
                // Column 0 of the summary sheet holds the row status. Suppressed rows are skipped.
                statusRegel = (ERegelStatus)m_BgrBladTabel.VeldInteger(0, m_RijNr, out geenWaarde);
                if (statusRegel != ERegelStatus.NIET_AFDRUKKEN) { break; }
            }

            // The sheet row kind maps '+' to a subtotal, '/' to a section and '*' to a total. Any
            // other kind is a loose line.
            PrintItem = BgrBladTabel.RijSoort(m_RijNr) switch
            {
                '+' => EPrintItem.Tussentotaal,
                '/' => EPrintItem.Sectie,
                '*' => EPrintItem.Totaal,
                _ => EPrintItem.LosseRegel,
            };
            m_Attentie = statusRegel == ERegelStatus.ATTENTIE;
            return true;
        }

        /// <summary>
        /// Moves to the next log row, and returns false and sets the cursor to -1 past the end.
        /// </summary>
        private bool VolgendeLogboekRegel()
        {
            if (++m_RijNr >= m_AantalRijen)
            {
                m_RijNr = -1;
                return false;
            }
            return true;
        }

        private bool VolgendeUrenoverzichtRegel()
        {
            m_RijNr++;

            for (int rijNr = m_RijNr; rijNr < m_AantalRijen; rijNr++)
            {
                // Only hour rows with a non-zero value in column 3 are printed. A total line
                // follows the last row once at least one loose line was printed.
                double s3waarde = GeefDouble(3, m_RijNr, out bool leeg);
                if (!leeg && s3waarde != 0)
                {
                    break;
                }

                m_RijNr++;
            }

            if (m_RijNr < m_AantalRijen)
            {
                PrintItem = EPrintItem.LosseRegel;
            }
            else if ((m_RijNr >= m_AantalRijen) && (m_PrintItem == EPrintItem.LosseRegel))
            {
                // Print laatste regel
                PrintItem = EPrintItem.Totaal;
            }
            else
            {
                // Niets meer af te drukken
                return false;
            }
            return true;
        }

        private bool VolgendeValutaoverzichtRegel()
        {
            m_RijNr++;
            // The last row of the currency table is printed as the total line.
            if (m_RijNr < m_AantalRijen - 1)
            {
                PrintItem = EPrintItem.LosseRegel;
            }
            else if ((m_RijNr >= m_AantalRijen - 1) && (m_PrintItem == EPrintItem.LosseRegel))
            {
                // Print laatste regel
                PrintItem = EPrintItem.Totaal;
            }
            else
            {
                // Niets meer af te drukken
                return false;
            }
            return true;
        }

        public static BMeetstaat.EKopieerKoppeling VraagKopieerKoppeling(bool intern, BMeetstaat.EKopieerKoppeling verstekwaarde)
        {
            // Linked data is always copied when printing a selection.
            return BMeetstaat.EKopieerKoppeling.MeetstaatKopieeren;
        }

        /// <summary>
        /// Restores only from a state of this class's own type. Any other state type is ignored,
        /// including its base part.
        /// </summary>
        public override void HerstelToestand(BPrintDocToestand printDocToestand)
        {
            if (printDocToestand is BPrintBegrotingToestand printBgrToestand)
            {
                base.HerstelToestand(printBgrToestand);
                m_PrintOnderdelenLijst = printBgrToestand.PrintOnderdelenLijst;
                m_PrintOnderdeel = printBgrToestand.PrintOnderdeel;
                m_VolgRijNr = printBgrToestand.VolgRijNr;
            }
        }

        public override BPrintDocToestand BewaarToestand()
        {
            // Configureer een BPrintBegrotingToestand
            BPrintBegrotingToestand printBgrToestand = new()
            {
                PrintOnderdelenLijst = new List<BPrintOnderdeel>(),
                VolgRijNr = m_VolgRijNr
            };

            // The parts are copied, and the current one is mapped to its copy so a restore points
            // into the copied list.
            if (m_PrintOnderdelenLijst != null)
            {
                foreach (BPrintOnderdeel printOnderdeel in m_PrintOnderdelenLijst)
                {
                    BPrintOnderdeel nieuwPrintOnderdeel = new(printOnderdeel);
                    printBgrToestand.PrintOnderdelenLijst.Add(nieuwPrintOnderdeel);
                    if (ReferenceEquals(printOnderdeel, m_PrintOnderdeel))
                    {
                        printBgrToestand.PrintOnderdeel = nieuwPrintOnderdeel;
                    }
                }
            }

            base.BewaarToestand(printBgrToestand);
            return printBgrToestand;
        }

        /// <summary>
        /// Reads underline counts and colours for each number column of the layout. Colours are
        /// ARGB integers turned into new pens.
        /// </summary>
        private void ZetOnderstreping()
        {
            for (int kolmIdx = 0; kolmIdx < _Opmaak.AantalKolommen(); kolmIdx++)
            {
                BOpmaakKolom kolm = _Opmaak.GeefKolom(kolmIdx);

                if (kolm._Datatype._Datatype == EDatatype.Double)
                {
                    int puntHdft = 0;
                    int puntElmt = 0;
                    Pen? penHdft = null;
                    Pen? penElmt = null;

                    BTGE_Integer? eigenschap = kolm._Eigenschappen.GeefGridEigenschap(EgsID.UnderlineSubtotalsHoofdstuk) as BTGE_Integer;
                    if (eigenschap != null)
                    {
                        puntHdft = eigenschap._Waarde;
                    }
                    eigenschap = kolm._Eigenschappen.GeefGridEigenschap(EgsID.UnderlineSubtotalsElement) as BTGE_Integer;
                    if (eigenschap != null)
                    {
                        puntElmt = eigenschap._Waarde;
                    }
                    eigenschap = kolm._Eigenschappen.GeefGridEigenschap(EgsID.StrepenSubtotHoofdstukkleur) as BTGE_Integer;

                    if (eigenschap != null)
                    {
                        penHdft = new Pen(Color.FromArgb(eigenschap._Waarde));
                    }

                    eigenschap = kolm._Eigenschappen.GeefGridEigenschap(EgsID.StrepenSubtotElementkleur) as BTGE_Integer;

                    if (eigenschap != null)
                    {
                        penElmt = new Pen(Color.FromArgb(eigenschap._Waarde));
                    }

                    // Only number columns get underline settings, indexed by column number as
                    // PrintRegel reads them (numbers below 1000).
                    m_KolomOnderstreping[kolm._TabelKolomNr] = new BOnderstreping(puntHdft, puntElmt, penHdft, penElmt);
                }
            }
        }

        #region "Fields"
        /// <summary>
        /// Heights in page units for separator lines and white space, used by MeetRegel, PrintRegel
        /// and RawExtraHoogte.
        /// </summary>
        private const float c_EnkeleStreepHoogte = 3F;
        private const float c_DubbeleStreepHoogte = 5F;
        private const float c_ExtraHoogteRawHoofdstuk = 10F;
        private const int c_WitruimteNaHoofdstuk = 6;
        private const int c_WitruimteNaElement = 3;

        /// <summary>
        /// Part and option bits of m_PrintOpties. The part bits also serve as BPrintOnderdeel
        /// numbers.
        /// </summary>
        private const int c_OnderdeelVoorblad = 4;
        private const int c_OnderdeelBegroting = 8;
        private const int c_OptieHoofdstukPagina = 16;
        private const int c_OptieInclLangtekst = 32;
        private const int c_OnderdeelBegrotingBlad = 128;
        private const int c_OnderdeelUrenoverzicht = 1024;
        private const int c_OnderdeelLogboek = 2048;
        private const int c_OnderdeelRawVoorblad = 262144;
        private const int c_OnderdeelRawInschrijfbiljet = 524288;
        private const int c_OnderdeelValutaoverzicht = 1048576;
        private const int c_OnderdeelGrafiek = 2097152;
        private const int c_OptieGeneraalStaart = 1073741824;

        /// <summary>
        /// Table column numbers of the estimate. c_OffsetGegeven is the modulus GeefDouble applies
        /// before asking whether a value may be multiplied.
        /// </summary>
        private const int c_KolomCode = 0;
        private const int c_KolomStuurcode = 1;
        private const int c_KolomPassief = 2;
        private const int c_KolomStatus = 3;
        private const int c_KolomOmschrijving = 4;
        private const int c_KolomBrutoHoeveelheid = 5;
        private const int c_KolomEenheid = 6;
        private const int c_KolomEenheidsprijs = 12;
        private const int c_KolomLangTekst = 13;
        private const int c_KolomHoeveelheid = 14;
        private const int c_KolomFactor = 15;
        private const int c_KolomAfdrukStatus = 17;
        private const int c_KolomTotaal = 37;
        private const int c_KolomRamingscode = 46;
        private const int c_KolomTotaalprijs = 48;
        private const int c_KolomLetterschrift = 86;
        private const int c_OffsetGegeven = 1000;

        private readonly IBAfronden _afronden = IoC.Resolve<IBAfronden>();
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private readonly ILogger<BPrintBegroting> _logger = IoC.ResolveLogger<BPrintBegroting>();

        /// <summary>
        /// Copied in the constructor. It makes close lines leave out the quantity column.
        /// </summary>
        private readonly bool m_enhPrsNietAfdrukken;
        private readonly bool m_BgrPst;
        private readonly bool m_VerschilMode;
        /// <summary>
        /// Six brush slots, one for each variant indent level from 4 to 9.
        /// </summary>
        private readonly List<Brush> m_VariantBrushes = new(new Brush[6]);
        /// <summary>
        /// Indexed by table column number. ZetOnderstreping fills it, and PrintRegel reads it for
        /// estimate columns below 1000.
        /// </summary>
        private readonly BOnderstreping?[] m_KolomOnderstreping = new BOnderstreping?[1000];
        private readonly RawContractVorm m_RawType;

        protected IBegroting m_Begroting;
        protected BBegrotingTabel m_BegrotingTabel;
        protected string m_DocumentLocatie;

        /// <summary>
        /// The wrapper that every estimate row is read from. WijzigBegroting and PrintSelectie
        /// replace it.
        /// </summary>
        private BBegrotingTabelPrinten m_BegrotingTabelPrinten;
        private BBgrBladTabel m_BgrBladTabel;
        private BLogboekTabel m_LogboekTabel;
        private BUurlonenTabel m_UurloonTabel;
        private BValutaTabel m_ValutaTabel;
        /// <summary>
        /// Running RAW total added in GeefDouble and reset for each estimate part.
        /// </summary>
        private double m_SubtotaalRaw;
        private ERawSubtotTransportFase m_RawSubtotTransportFase;
        /// <summary>
        /// Set as a side effect of RawStaart and RawStaartCode. GeefDouble, KolomAfdrukken and
        /// PaginaNrVerschuiving read it.
        /// </summary>
        private bool m_InBlancoStaartblad;
        /// <summary>
        /// Set in VolgendeRegel for a subchapter close, and cleared once its line is drawn in
        /// PrintRegel.
        /// </summary>
        private bool m_AfsluitenSubHoofdstuk;

        private List<BPrintOnderdeel> m_PrintOnderdelenLijst;
        private BPrintOnderdeel m_PrintOnderdeel;

        /// <summary>
        /// Cursor of estimate reading: the last row taken, so the next row read is m_VolgRijNr + 1.
        /// </summary>
        private int m_VolgRijNr;
        /// <summary>
        /// The row waiting to be printed after a summary sheet carry-forward, or -1.
        /// </summary>
        private int m_TransportRijNr;
        private SPrintEnhPrs m_PrintEnhPrs;
        private SPrintInclLngTxt m_PrintInclLngTxt;
        private SPrintBbdTotalen m_PrintBbdTotalen;
        private EPrintItem m_PrintItem;
        private EPrintItem m_VorigPrintItem;
        /// <summary>
        /// Row numbers of opened elements. A close item peeks at the top entry, and PrintRegel pops
        /// it once the close is drawn.
        /// </summary>
        private System.Collections.Stack m_Stapel;
        private bool m_Passief;
        private int m_RecapNiveau;
        private bool m_ATP;
        private bool m_AOH;
        /// <summary>
        /// Top level of a selection copy, set by PrintSelectie.
        /// </summary>
        private int m_HoogsteNiveau = 1;
        private int m_ElmtNiveau;
        /// <summary>
        /// Level shift used when printing starts below level 1; see VolgendeRegel.
        /// </summary>
        private int m_NivOffset;
        private string m_fontName;
        private double m_fontSize;
        private bool m_fontItalic;
        private bool m_fontBold;
        #endregion
    }
}
