/*
 * Prints a budget's filtered line list page by page and adds a "Filtertotaal" row after the last
 * shown line. VolgendeRegel walks the table rows. It skips some rows, and for each non-passive
 * Kostenpost row it calls Optellen to add the values into the totals fields. PrintPagina draws the
 * header, the rows (through the base PrintRegels) and the footer. PrintRegel draws each column,
 * reading from the table, or from the accumulated totals through GeefDouble once m_TotaalRegel is
 * set. Text that does not fit stays in each column's _RestTekst, and the same row is printed again
 * for that text before the row index moves on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting.Afdrukken
{
    /// <summary>
    /// Class voor het printen van de kolomlijst van een begroting met aangeduide begrote uren
    /// </summary>
    public class BPrintFilter : BPrintDoc
    {
        /// <summary>
        /// Extra height given to the totals row; its text is pushed down by this amount, and the
        /// rule above computed totals is drawn in that gap.
        /// </summary>
        private const float c_StreepHoogte = 3f;
        /// <summary>
        /// c_PrintRegels and c_PrintFilter are bits in m_Init that make one-time setup run once per
        /// print; c_PrintAndereOpmaak is a bit in m_PrintOpties.
        /// </summary>
        private const int c_PrintRegels = 1;
        private const int c_PrintFilter = 8;
        private const int c_PrintAndereOpmaak = 16;
        private readonly BBegrotingTabel m_BegrotingTabel;
        private readonly BBegrFilterFilter m_FilterTabel;
        /// <summary>
        /// Row selection set through InstellenSelectie; null keeps every row.
        /// </summary>
        private BSelectie m_Selectie;
        /// <summary>
        /// Set per row by VolgendeRegel; a passive row hides computed and double columns and is
        /// left out of the totals.
        /// </summary>
        private bool m_Passief;
        #region Totaalregel
        /// <summary>
        /// True once all rows are used up, meaning the row being printed is the totals row.
        /// </summary>
        private bool m_TotaalRegel;
        private double m_TotUur;
        /// <summary>
        /// Unit shared by all summed rows: empty means no unit seen yet, null means units differed,
        /// which leaves the quantity totals blank.
        /// </summary>
        private string m_Enh;
        /// <summary>
        /// Quantity sums, added to only while m_Enh is not null.
        /// </summary>
        private double m_NtoHvh;
        private double m_BtoHvh;
        /// <summary>
        /// Cost sums indexed [0, n] for net and [1, n] for gross values; Optellen fills slots 0 to
        /// 3 and 5.
        /// </summary>
        private readonly BXtoKst m_XtoKst;
        #endregion Totaalregel

        private const string c_FilterPrintOptiesKey = "filterprintopties";
        private const string c_FilterOpmaakNaamKey = "filteropmaakbgr";
        /// <summary>
        /// Resolved from the IoC container once per instance.
        /// </summary>
        private readonly IBStatics _statics = DependencyConfiguration.IoC.Resolve<IBStatics>();

        #region PrintOpties
        /// <summary>
        /// Sets or clears only the c_PrintAndereOpmaak bit and leaves the other option bits
        /// unchanged.
        /// </summary>
        public bool _PrintAndereOpmaak
        {
            get => (m_PrintOpties & c_PrintAndereOpmaak) != 0;
            set
            {
                if (value)
                {
                    m_PrintOpties |= c_PrintAndereOpmaak;
                }
                else
                {
                    m_PrintOpties &= ~c_PrintAndereOpmaak;
                }
            }
        }

        private string m_OpmaakBgrNaam;
        /// <summary>
        /// Layout name that BijBeginPrint puts into _OpmaakNaam when _PrintAndereOpmaak is set.
        /// </summary>
        public string _OpmaakBgrNaam
        {
            get => m_OpmaakBgrNaam;
            set { m_OpmaakBgrNaam = value; }
        }

        #endregion PrintOpties

        #region Constructie/Destructie
        /// <summary>
        /// begrotingUi serves both as the budget table and as the source of the document location
        /// and currency. The stored settings are read with fallbacks: an empty layout name, option
        /// value 0 passed through UpdatePrintOpties, and header/footer file "voorbeeld".
        /// </summary>
        public BPrintFilter(BBegrFilterFilter filterTabel, BBegrotingUi begrotingUi, IWin32Window owner)
            : base(filterTabel, owner)
        {
            m_BegrotingTabel = begrotingUi;
            m_FilterTabel = filterTabel;
            // The totals grid is created with the budget's _VltId and budget currency.
            m_XtoKst = new BXtoKst(begrotingUi._Begroting._VltId, begrotingUi._Begroting.BegrotingsValuta);
            _Document = begrotingUi.Locatie();

            // Trailing spaces are trimmed, and a missing value becomes an empty string.
            m_OpmaakBgrNaam = _lanraVan.Print.FilterOpmaakBegroting.Value?.TrimEnd() ?? string.Empty;
            m_PrintOpties = UpdatePrintOpties(_lanraVan.Print.FilterPrintOpties.Value ?? 0);
            m_KopVoetBestandNaam = _lanraVan.Print.FilterKopvoetBestand.Value ?? "voorbeeld";
        }
        #endregion Constructie/Destructie

        #region BPrintDoc Members

        /// <summary>
        /// Geeft het van Tabel de waarde van het gestelde kolomnr en rij,
        /// indien het een totaalregel betft wordt de gevraagde waarde berekend
        /// </summary>
        private double GeefDouble(int tabelKolomNr, ref bool berekend, out bool geenWaarde)
        {
            // On the totals row, column ids map to the accumulated sums; c_idTotaal and c_idTotHvh
            // come from the filter table's own totals. Quantity columns are filled only while
            // m_Enh is not null. With units "m3" and "M3" they print, because the case is ignored.
            // With "m3" and "kg" they break out, reach geenWaarde = true, and the cell stays
            // blank, as do unlisted column ids.
            if (m_TotaalRegel)
            {
                geenWaarde = false;
                switch (tabelKolomNr)
                {
                    case BBegrotingsRegel.c_idUur:
                        return m_TotUur;

                    case BBegrotingsRegel.c_idXtoK01:
                        return m_XtoKst[0, 0];

                    case BBegrotingsRegel.c_idXtoK02:
                        return m_XtoKst[0, 1];

                    case BBegrotingsRegel.c_idXtoK03:
                        return m_XtoKst[0, 2];

                    case BBegrotingsRegel.c_idXtoK04:
                        return m_XtoKst[0, 3];

                    case BBegrotingsRegel.c_idXtoK06:
                        return m_XtoKst[0, 5];

                    case BBegrotingsRegel.c_idXtoK11:
                        return m_XtoKst[1, 0];

                    case BBegrotingsRegel.c_idXtoK12:
                        return m_XtoKst[1, 1];

                    case BBegrotingsRegel.c_idXtoK13:
                        return m_XtoKst[1, 2];

                    case BBegrotingsRegel.c_idXtoK14:
                        return m_XtoKst[1, 3];

                    case BBegrotingsRegel.c_idXtoK16:
                        return m_XtoKst[1, 5];

                    case BBegrotingsRegel.c_idTotaal:
                        return m_FilterTabel._Totaal;

                    case BBegrotingsRegel.c_idTotHvh:
                        if (m_Enh == null)
                        {
                            break;
                        }
                        else
                        {
                            // berekend = true makes PrintRegel draw the rule above this totals
                            // cell.
                            berekend = true;
                            return m_FilterTabel._TotaalHvh;
                        }

                    case BBegrotingsRegel.c_idTotKst:
                        if (m_Enh == null)
                        {
                            break;
                        }
                        else
                        {
                            berekend = true;
                            return m_NtoHvh;
                        }

                    case BBegrotingsRegel.c_idBasKst:
                        if (m_Enh == null)
                        {
                            break;
                        }
                        else
                        {
                            return m_BtoHvh;
                        }
                }
            }
            else
            {
                // Normal rows read the current row m_RijNr directly from the table.
                return _Tabel.VeldDouble(tabelKolomNr, m_RijNr, out geenWaarde);
            }

            geenWaarde = true;
            return 0;
        }

        /// <summary>
        /// Geeft de waarde van Gegeven van het opgegeven BgrRegel als double.
        /// </summary>
        /// <param name="bgrRegel">Indien bgrRegel null is, dan wordt 0 geretourneerd.</param>
        private static double GeefRegelWaarde(IBegrotingsRegel bgrRegel, BBegrotingsRegel.EGegeven gegeven)
        {
            // A null row or a missing value counts as 0, so it adds nothing to the sums in
            // Optellen.
            if (bgrRegel == null)
            {
                return 0;
            }

            var waarde = bgrRegel.GeefDouble(gegeven, out bool geenWaarde);
            return geenWaarde ? 0 : waarde;
        }

        /// <summary>
        /// Totaalregel van het filter initialiseren
        /// </summary>
        private void InitPrintFilterRegels(Graphics graphics)
        {
            // Makes sure the base row setup has run, then resets all totals state. m_Enh is set to
            // empty, meaning no unit seen yet. Runs once per print, from PrintFilterRegels.
            if ((m_Init & c_PrintRegels) == 0)
            {
                m_Init |= c_PrintRegels;
                InitPrintRegels();
            }

            m_TotaalRegel = false;
            m_TotUur = m_NtoHvh = m_BtoHvh = 0;
            m_Enh = string.Empty;
            m_XtoKst.ZetWaarde(0);
        }

        public void InstellenSelectie(BSelectie selectie)
        {
            // Takes effect from the next VolgendeRegel call.
            m_Selectie = selectie;
        }

        private bool IsRegelPassief(int rijNr)
        {
            // A nonzero value in column 2 of the filter table marks the row as passive.
            return m_FilterTabel.VeldInteger(2, rijNr, out bool geenWaarde) != 0;
        }

        private bool KolomAfdrukken(int tabelKolomNr, EDatatype datatype, out bool berekend)
        {
            var resultaat = true;
            // berekend starts true for columns that GegevenWijzigbaar reports as not editable;
            // GeefDouble may set it later for totals.
            berekend = !BBegrotingsRegel.GegevenWijzigbaar(tabelKolomNr);
            switch (tabelKolomNr)
            {
                // The tolerance column is never printed.
                case BBegrotingsRegel.c_idTolerantie:
                    resultaat = false;
                    break;

                default:
                    // On passive rows, computed columns and double columns other than c_idKstSom
                    // stay empty. An editable double c_idKstSom or an editable integer column
                    // still prints.
                    if (m_Passief && (berekend || (datatype == EDatatype.Double && tabelKolomNr != BBegrotingsRegel.c_idKstSom)))
                    {
                        resultaat = false;
                    }
                    break;
            }

            return resultaat;
        }

        protected override BPrintitemHoogte MeetRegel(float beschikbareHoogte, float maxHoogte, Graphics graphics)
        {
            // The totals row is one line plus c_StreepHoogte. Other rows take the full text
            // height, capped at the space left, but never less than one line. Example with a line
            // height of 12 and text height of 40: available 30 gives 30, and available 8 gives 12.
            var regelHoogte = RegelHoogte();
            var volledigeHoogte = TekstHoogte(regelHoogte, graphics);
            var hoogte = m_TotaalRegel ? regelHoogte + c_StreepHoogte :
                (beschikbareHoogte < regelHoogte ? regelHoogte : Math.Min(volledigeHoogte, beschikbareHoogte));
            return new BPrintitemHoogte { _Hoogte = hoogte };
        }

        private void Optellen()
        {
            // Called by VolgendeRegel as each shown, non-passive Kostenpost row is reached, so the
            // totals row sums exactly those rows.
            var bgrRegel = m_FilterTabel.GeefBegrotingsRegel(m_RijNr);
            m_TotUur += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.Uren);
            m_XtoKst[0, 0] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.NettoArbeid);
            m_XtoKst[0, 1] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.NettoMateriaal);
            m_XtoKst[0, 2] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.NettoMaterieel);
            m_XtoKst[0, 3] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.NettoOnderaanneming);
            m_XtoKst[0, 5] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.NettoTotaal);
            m_XtoKst[1, 0] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.BrutoArbeid);
            m_XtoKst[1, 1] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.BrutoMateriaal);
            m_XtoKst[1, 2] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.BrutoMaterieel);
            m_XtoKst[1, 3] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.BrutoOnderaanneming);
            m_XtoKst[1, 5] += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.BrutoTotaal);
            // Blank units leave the state alone, and the first non-blank unit is kept. A different
            // unit, compared ignoring case, sets m_Enh to null for the rest of the print, because
            // every later check skips null.
            if (m_Enh != null)
            {
                var s = bgrRegel.GeefString(BBegrotingsRegel.EGegeven.Eenheid, true).Trim();
                if (s.Length > 0)
                {
                    if (m_Enh.Length == 0)
                    {
                        m_Enh = s;
                    }
                    else if (string.Compare(m_Enh, s, StringComparison.InvariantCultureIgnoreCase) != 0)
                    {
                        m_Enh = null;
                    }
                }
            }
            if (m_Enh != null)
            {
                // Quantities are summed only while all units seen so far agree.
                m_NtoHvh += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.Hoeveelheid);
                m_BtoHvh += GeefRegelWaarde(bgrRegel, BBegrotingsRegel.EGegeven.BrutoHoeveelheid);
            }
        }

        /// <returns>True indien er geprint kan worden</returns>
        private bool PrintFilterRegels(Graphics graphics)
        {
            // The first call of a print resets the totals and moves to the first shown row; later
            // pages carry on from the current row.
            if ((m_Init & c_PrintFilter) == 0)
            {
                m_Init |= c_PrintFilter;
                InitPrintFilterRegels(graphics);
                VolgendeRegel();
            }

            return PrintRegels(graphics, true);
        }

        protected override bool PrintPagina(Graphics graphics)
        {
            // Row setup is guarded by the same m_Init bit, so it runs at most once across pages.
            // The return value of PrintFilterRegels tells the caller whether another page is
            // needed.
            if ((m_Init & c_PrintRegels) == 0)
            {
                m_Init |= c_PrintRegels;
                InitPrintRegels();
            }
            Koptekst(graphics);
            var rest = PrintFilterRegels(graphics);
            Voettekst(graphics);
            return rest;
        }

        protected override void PrintRegel(
            BPrintitemHoogte printitemHoogte,
            float yPos,
            Graphics graphics,
            int rowNumber
        )
        {
            // Negative row numbers draw nothing.
            if (rowNumber < 0)
            {
                return;
            }

            var regelhoogte = RegelHoogte();
            var height = printitemHoogte._Hoogte;
            var rijSoort = RijSoort();
            var rsIndex = _Opmaak.GeefRijSoortIndex(rijSoort);
            var mirrorBG = false;
            var left = m_Marge.Left;
            // When m_PrintPagina is false, nothing is drawn. Multi-line text is still measured
            // below, so _RestTekst keeps advancing.
            if (m_PrintPagina)
            {
                // A row-type background fills the whole row and sets mirrorBG, which suppresses
                // per-column backgrounds; otherwise the default m_Brush_BG is used.
                var brush = m_PrintRijsoort[rsIndex].Brush_BG;
                if (brush == null)
                {
                    brush = m_Brush_BG;
                }
                else
                {
                    mirrorBG = true;
                }

                if (brush != null)
                {
                    graphics.FillRectangle(brush, left, yPos, m_Marge.Width, height);
                }
            }

            var verplaatsY = yPos;
            // Totals row text starts c_StreepHoogte lower, leaving room for the rule drawn at
            // verplaatsY - 1.
            if (m_TotaalRegel)
            {
                verplaatsY += c_StreepHoogte;
            }

            var spank = 0;
            for (var kolNr = 0; kolNr < m_AantalKolommen; kolNr++)
            {
                var strText = string.Empty;
                var underline = false;
                var rood = false;
                // Format flags are reset for each column because the multi-line text case below
                // changes them.
                m_StringFormat.FormatFlags = (StringFormatFlags)c_PrintEenheidsprijs;
                var prtKolom = m_PrintKolom[kolNr];
                var kolom = _Opmaak.GeefKolom(kolNr);
                var tabelKolomNr = kolom._TabelKolomNr;
                if (KolomAfdrukken(tabelKolomNr, kolom._Datatype._Datatype, out var calculatie))
                {
                    switch (kolom._Datatype._Datatype)
                    {
                        case EDatatype.Double:
                            // Numbers print only on the first pass of a row, not while leftover
                            // text is being continued. Zero is left blank when NulAlsSpatie is
                            // set, and negative values are red when NegRood is set.
                            if (m_PrintPagina && !m_RestTeksten)
                            {
                                var d = GeefDouble(tabelKolomNr, ref calculatie, out var geenWaarde);
                                if (!geenWaarde && !(d == 0 && prtKolom.NulAlsSpatie))
                                {
                                    var type = kolom._Datatype._DoubleType;
                                    strText = prtKolom.Dbl2Str(d, type, _ValutaTeken, false);
                                    rood = d < 0 && prtKolom.NegRood;
                                }
                            }
                            break;

                        case EDatatype.Integer:
                            // Integer columns stay empty on the totals row.
                            if (m_PrintPagina && !m_RestTeksten && !m_TotaalRegel)
                            {
                                var i = _Tabel.VeldInteger(tabelKolomNr, rowNumber, out var geenWaarde);
                                if (!geenWaarde && !(i == 0 && prtKolom.NulAlsSpatie))
                                {
                                    strText = i.ToString();
                                    rood = i < 0 && prtKolom.NegRood;
                                }

                                // These ids override the generic text: c_idNaam2 shows "X" for any
                                // nonzero value, and c_idRijFilter maps 1, 2 and 3 to single
                                // symbols; other values print blank.
                                if (BBegrotingsRegel.c_idNaam2 == tabelKolomNr)
                                {
                                    strText = i == 0 ? string.Empty : "X";
                                }
                                else if (BBegrotingsRegel.c_idRijFilter == tabelKolomNr)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            strText = string.Empty;
                                            break;

                                        case 1:
                                            strText = "#";
                                            break;

                                        case 2:
                                            strText = "!";
                                            break;

                                        case 3:
                                            strText = "g";
                                            break;

                                        default:
                                            strText = string.Empty;
                                            break;
                                    }
                                }
                            }
                            break;

                        case EDatatype.Tekst:
                            // On a continuation pass, only leftover text is printed; the totals
                            // row prints its label only in the c_idNaam1 column.
                            if (m_RestTeksten)
                            {
                                strText = prtKolom._RestTekst;
                            }
                            else if (m_TotaalRegel)
                            {
                                if (tabelKolomNr == BBegrotingsRegel.c_idNaam1)
                                {
                                    strText = "Filtertotaal";
                                }
                            }
                            else
                            {
                                strText = GeefTekst(tabelKolomNr, rowNumber);
                            }

                            // For multi-line columns, underline only selects the wrapping
                            // measurement further down; no line is drawn for it.
                            if (strText != null && prtKolom.MeerdereRegels)
                            {
                                m_StringFormat.FormatFlags = (StringFormatFlags)c_PrintBgrPstHvhDoor;
                                underline = true;
                            }
                            break;
                    }
                }

                float kolBreedte = kolom._Breedte;
                // If this column is the row type's span column, the widths of the following
                // columns are added to it. SpanAantalKolommen 0 means span to the last column.
                // With 6 columns and the span at kolNr 2, 0 gives spank 3 (columns 3 to 5), and 2
                // gives spank 1.
                if (kolom._TabelKolomNr == m_PrintRijsoort[rsIndex].SpanTabelKolomNr)
                {
                    var aantal = m_PrintRijsoort[rsIndex].SpanAantalKolommen;
                    if (aantal == 0)
                    {
                        spank = m_AantalKolommen - kolNr - 1;
                    }
                    else
                    {
                        spank = aantal - 1;
                    }

                    for (var spanNr = spank; spanNr > 0; --spanNr)
                    {
                        var kolom2 = _Opmaak.GeefKolom(kolNr + spanNr);
                        kolBreedte += kolom2._Breedte;
                    }
                }

                // The scale factor is applied after the spanned widths are summed.
                kolBreedte *= _BreedteFactor;
                if (m_PrintPagina)
                {
                    // Column backgrounds are drawn only when no row-type background covered the
                    // row.
                    if (!mirrorBG)
                    {
                        var brush = GeefKolomBrush_BG(kolNr);
                        if (brush != null)
                        {
                            graphics.FillRectangle(brush, left, yPos, kolBreedte, height);
                        }
                    }
                    if (_GridVerticaal)
                    {
                        // The left edge is drawn only before the first column; every column draws
                        // its own right edge.
                        if (kolNr == 0)
                        {
                            graphics.DrawLine(Pens.DarkGray, left, yPos, left, yPos + height);
                        }

                        graphics.DrawLine(Pens.DarkGray, left + kolBreedte, yPos, left + kolBreedte, yPos + height);
                    }
                }
                if (!string.IsNullOrEmpty(strText))
                {
                    // Computed values on the totals row get a rule above them, starting 2 units
                    // in, except in columns no wider than c_StreepHoogte.
                    if (calculatie && m_PrintPagina)
                    {
                        if (kolBreedte > c_StreepHoogte && m_TotaalRegel)
                        {
                            graphics.DrawLine(Pens.Black, left + 2, verplaatsY - 1, left + kolBreedte, verplaatsY - 1);
                        }
                    }
                    m_StringFormat.Alignment = prtKolom.Alignment;
                    m_StringFormat.Trimming = prtKolom.Trimming;
                    // The row-type font is preferred, with the column font as fallback; attention
                    // rows add bold and keep the other styles.
                    var font = m_PrintRijsoort[rsIndex].Font;
                    if (font == null)
                    {
                        font = GeefKolomFont(kolNr);
                    }
                    if (m_Attentie && !font.Bold)
                    {
                        font = new Font(font, FontStyle.Bold | font.Style);
                    }

                    // Red for negative values takes precedence over the row-type colour.
                    var brush = rood ? Brushes.Red : m_PrintRijsoort[rsIndex].Brush_FG;
                    if (brush == null)
                    {
                        brush = GeefKolomBrush_FG(kolNr);
                    }

                    // The right padding is taken off the width; single-line text gets a box one
                    // line high.
                    var ruimteRechts = kolBreedte - prtKolom.m_RuimteRechts;
                    var rect = new RectangleF(left, verplaatsY, ruimteRechts, regelhoogte);
                    if (underline)
                    {
                        // The box height is rounded down to the whole font lines that fit in the
                        // row height; the 0.001 keeps 36/12 at 3 lines if the division gives
                        // 2.9999. Characters that do not fit go to _RestTekst, which makes
                        // VolgendeRegel repeat the row. Example: height 30 with a 12-unit font
                        // fits 2 lines.
                        var fHoogte = font.GetHeight(graphics);
                        rect.Height = (float)Math.Floor((height / fHoogte) + 0.001) * fHoogte;
                        graphics.MeasureString(strText, font, rect.Size, m_StringFormat,
                            out int chars, out int lines);
                        if (chars == strText.Length)
                        {
                            prtKolom._RestTekst = null;
                        }
                        else
                        {
                            prtKolom._RestTekst = strText.SubstringSafe(chars);
                        }

                        // The box then shrinks to the lines actually used, but never below one
                        // line.
                        rect.Height = fHoogte * lines;
                        if (rect.Height < regelhoogte)
                        {
                            rect.Height = regelhoogte;
                        }
                    }
                    if (m_PrintPagina)
                    {
                        graphics.DrawString(strText, font, brush, rect, m_StringFormat);
                    }
                }

                // Moves right by the full (spanned) width and skips the columns that were spanned.
                left += kolBreedte;
                if (spank > 0)
                {
                    kolNr += spank;
                    spank = 0;
                }
            }

            if (m_PrintPagina && _GridHorizontaal)
            {
                // Bottom grid line across the full margin width.
                graphics.DrawLine(Pens.DarkGray, m_Marge.Left, yPos + height, m_Marge.Right, yPos + height);
            }
        }

        protected override char RijSoort()
        {
            // The totals row uses row type 'K' for its layout; other rows take their type from the
            // table.
            return m_TotaalRegel ? 'K' : _Tabel.RijSoort(m_RijNr);
        }
        #endregion BPrintDoc Members

        protected override string VertaalKopVoetWaarde(string variabele)
        {
            // Budget data is used first; the base class value is the fallback when the result is
            // empty or null.
            var result = m_BegrotingTabel.GeefBegrotingsGegeven(variabele);
            return string.IsNullOrEmpty(result) ? base.VertaalKopVoetWaarde(variabele) : result;
        }

        protected override bool VolgendeRegel()
        {
            // Leftover text keeps the same row and sets m_RestTeksten, so the next PrintRegel
            // prints only that text.
            m_RestTeksten = false;
            foreach (var prtKolom in m_PrintKolom)
            {
                if (prtKolom._RestTekst != null)
                {
                    m_RestTeksten = true;
                    return true;
                }
            }

            // Advances to the next shown line. Lines with type GeenRegelTotaalbalk, lines with
            // no status (Nvt) and lines outside a set selection are skipped; a null selection
            // keeps every line.
            while (++m_RijNr < m_AantalRijen)
            {
                var onderbouwing = m_FilterTabel.GeefOnderbouwingstype(m_RijNr);
                if (onderbouwing != EOnderbouwing.Geen)
                {
                    var status = (ERegelStatus)_Tabel.VeldInteger(BBegrotingsRegel.c_idRegelstatus, m_RijNr, out var fout);
                    if (status != ERegelStatus.Nvt)
                    {
                        if (m_Selectie == null || m_Selectie.Bevat(m_RijNr))
                        {
                            // The passive and attention flags are set for the row about to be
                            // printed; only non-passive Kostenpost rows are summed.
                            m_Passief = IsRegelPassief(m_RijNr);
                            m_Attentie = status == ERegelStatus.ATTENTIE;
                            if (onderbouwing == EOnderbouwing.Kostenpost && !m_Passief)
                            {
                                Optellen();
                            }

                            return true;
                        }
                    }
                }
            }
            // After the last row, the first call switches on the totals row and returns true; the
            // next call returns false, which ends the list.
            if (m_TotaalRegel)
            {
                return false;
            }

            // Cleared so the totals row is neither hidden as passive nor printed bold.
            m_Passief = m_Attentie = false;
            m_TotaalRegel = true;
            return true;
        }

        public override void BijBeginPrint(object sender, System.ComponentModel.CancelEventArgs pea)
        {
            // The alternative layout name is put in place before the base print start runs.
            if (_PrintAndereOpmaak)
            {
                _OpmaakNaam = _OpmaakBgrNaam;
            }
            base.BijBeginPrint(sender, pea);
        }

        public override void BewaarPrintOpties()
        {
            // Writes the options, header/footer file and layout name back to the same settings the
            // constructor reads.
            _lanraVan.Print.FilterPrintOpties.Value = m_PrintOpties;
            _lanraVan.Print.FilterKopvoetBestand.Value = m_KopVoetBestandNaam;
            _lanraVan.Print.FilterOpmaakBegroting.Value = m_OpmaakBgrNaam;
        }
    }
}
