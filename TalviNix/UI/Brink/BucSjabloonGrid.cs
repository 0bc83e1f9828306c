/*
 * Shows a template layout in a spreadsheet grid and writes the user's edits back into that layout.
 * TekenSjabloon rebuilds the grid in a fixed order: it clears the grid, sets the row count,
 * applies layout-wide properties, applies each column's properties from last to first, styles the
 * header rows, and then fills row-kind rows with properties and sample values. The header row
 * count in m_SjbColHeaderRows is state shared by every method. Rows below it map to row kind index
 * row minus that count; rows above it are header rows whose properties live under key -1000 plus
 * the row index. The mode chosen in the constructor decides whether header rows exist and whether
 * deleting a column hides it or removes it. Keyboard, mouse, drag-and-drop and focus events update
 * the layout and call back into the parent dialog.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using FarPoint.Win.Spread;
using TalviNix.Interfaces;
using TalviNix.BL.Brink;
using TalviNix.UI.Extensions;

namespace TalviNix.UI.Brink
{
    [ToolboxItem(false)]
    public class BucSjabloonGrid : BucGrid
    {
        #region Klassen en delegates
        /// <summary>
        /// Snapshot of one header cell's text, colours, font, alignment, ellipsis, orientation and
        /// lock. SaveKopregel fills one per header row and RestoreKopregel writes them back.
        /// </summary>
        private class BCellBewaarEigenschappen
        {
            public string Text {get; set;}
            public System.Drawing.Color BackColor { get; set; }
            public System.Drawing.Color ForeColor { get; set; }
            public System.Drawing.Font Font { get; set; }
            public int HAlign { get; set; }
            public int VAlign { get; set; }
            public System.Drawing.StringTrimming Ellipses { get; set; }
            public int TextOrientation { get; set; }
            public bool Lock { get; set; }

        }

        /// <summary>
        /// Invoked by DoBGrid_MouseDown with the client coordinates of a right click, after the
        /// selection has been moved to the clicked cell, row or column.
        /// </summary>
        public delegate void RightMouseButtonClickDlgte(object sender, int x, int y);
        #endregion Klassen en delegates

        #region constants
        /// <summary>
        /// Model is chosen when the parent dialog is in EgsKen.Instellingen mode. It has zero
        /// header rows, and deleting a column only hides it. Opmaak draws header rows and removes
        /// deleted columns from the layout.
        /// </summary>
        private enum ESjabloon
        {
            Model=0,
            Opmaak=1,
        }
        #endregion constants

         #region private data
        /// <summary>
        /// Replaced as a new list on every SaveKopregel call and indexed per header row by
        /// RestoreKopregel. It is null until the first save.
        /// </summary>
        private IList<BCellBewaarEigenschappen> m_Kopregels;
        private readonly ESjabloon m_Sjabloon;
        private readonly BSjabloonDlg m_SjabloonDlgParent;
        /// <summary>
        /// Set by AantalRijenInstellen and possibly overridden by the layout's header-count
        /// property in TekenSjabloon. It stays 0 in Model mode, because both code paths only assign
        /// a non-zero value for Opmaak.
        /// </summary>
        private int m_SjbColHeaderRows;
        /// <summary>
        /// Only TekenSjabloonRijen reads this, so it must be set before TekenSjabloon to take
        /// effect. When it is null, fixed placeholder values are drawn instead.
        /// </summary>
        private IROTabel m_VoorbeeldTabel;
        /// <summary>
        /// Starts true, so TekenKolomEigenschappen skips header save and restore. It only turns
        /// false when a TekenSjabloon(true) call finishes.
        /// </summary>
        private bool m_AanHetInitialiseren = true;
        private RightMouseButtonClickDlgte m_RightMouseButtonClickDlgte;
        #endregion private data

        #region Constructor
        public BucSjabloonGrid(BSjabloonDlg parentSjabloonDlg)
        {
            InitializeComponent();

            _GebruikStyle = EGebruikStyles.Nooit;

            m_SjabloonDlgParent = parentSjabloonDlg;
            // The parent dialog's mode is read once here, and m_Sjabloon is readonly afterwards.
            if (m_SjabloonDlgParent.SjabloonMode == EgsKen.Instellingen)
            {
                m_Sjabloon = ESjabloon.Model;
            }
            else
            {
                m_Sjabloon = ESjabloon.Opmaak;
            }

            // Automatic row handling from the base grid is switched off for this grid.
            if (_AutoRegel)
            {
                _AutoRegel = false;
            }

            _Instellingen = EGridInstelling.Geen;

            BSetEditModePermanent(false);
        }
        #endregion Constructor

        #region public
        public int _SjbColHeaderRows
        {
            get { return m_SjbColHeaderRows; }
        }

        public IROTabel _VoorbeeldTabel
        {
            set { m_VoorbeeldTabel = value; }
        }

        public RightMouseButtonClickDlgte _RightMouseButtonClick
        {
            set { m_RightMouseButtonClickDlgte = value; }
        }

        /// <summary>
        /// Tekent een kolom op basis van de eigenschappen in de opmaak 
        /// </summary>
        /// <param name="kol">Kolom waarvan de eigenschappen overgenomen moeten worden. Dit is de index op de button balk</param>
        public void Tbd_HerTekenSjabloonKolom(int kol)
        {
            // Controleer of de kolom al bestaat
            BOpmaakKolom ok = this._Opmaak.GeefKolom(kol);

            // zet de eigenschappen op basis van een kolom-actie
            if (ok != null)
            {
                // Clearing the stored column action means the redraw below goes by the column's
                // own properties alone.
                ok._KolomActie = null; // BGRB_5008
            }

            TekenKolomEigenschappen(kol);
        }

        /// <summary>
        /// Werkt de grid en de opmaak bij vanuit de volgens de eigenschappen van de onderliggende opmaakkolom 
        /// </summary>
        /// <param name="kIndex">Het gridnr van de kolom</param>
        private void TekenKolomEigenschappen(int kIndex)
        {
            // Outside initialization, the header cells of the grid's current column are captured
            // here and written back after the column-wide properties (row -1) have been applied.
            // Those properties would otherwise also replace what the header rows show.
            if (!m_AanHetInitialiseren)
            {
                // Bewaar eerst linker kolom
                SaveKopregel(-1);
            }

            BOpmaakKolom ok = _Opmaak.GeefKolom(kIndex);

            // A column whose hidden flag is set is hidden. A column without the flag is not made
            // visible again here.
            BTGE_Boolean verborgen = ok._Eigenschappen.GeefGridEigenschap(EgsID.Misc_Verbergen) as BTGE_Boolean;
            if(verborgen != null && verborgen._Waarde)
            {
                BSetColVisible(kIndex, false);
            }
            BSetColWidth(kIndex, ok._Breedte);

            // Chooses the cell type for the whole column (row -1) from the datatype. Memo and any
            // other datatype fall to default and keep their current cell type.
            switch (ok._Datatype._Datatype)
            {
                case EDatatype.Double:
                    if (ok._Datatype._DoubleType == EDoubleType.Currency)
                    {
                        BSetCellTypeE(kIndex, -1, ECellType.Currency, true);

                        // eigen valuta symbool, dit is nodig voor een paar valuta symbolen die niet goed gehandeld worden
                        // reden is dat ze in de eerste plaats niet bij de currencies in het systeem zelf voorkomen
                        if (this._CurrencySymbol != null)
                        {
                            BSetTypeCurrencyShowSymbol(kIndex, -1, false);
                            BSetTypeCurrencySymbol(kIndex, -1, _CurrencySymbol);
                        }
                    }
                    else if(ok._Datatype._DoubleType == EDoubleType.Double_with_scientific)
                    {
                        BSetCellTypeE(kIndex, -1, ECellType.Number, true);
                    }
                    else
                    {
                        BSetCellTypeE(kIndex, -1, ECellType.Number, true);
                    }
                    break;
                case EDatatype.Integer:
                    // A caller-supplied delegate may build its own cell type for the column. Only
                    // when it is absent or returns false does the column get a plain number type
                    // with 0 decimals.
                    if (_MaakSpeciaalCelTypeDlgte != null && _MaakSpeciaalCelTypeDlgte(this, ok, kIndex, -1))
                    {
                    }
                    else
                    {
                        BSetCellTypeE(kIndex, -1, ECellType.Number, true);
                        BSetDecimals(kIndex, -1, 0);
                    }
                    break;
                case EDatatype.Tekst:
                    BSetCellTypeE(kIndex, -1, ECellType.Text, true);
                    break;
                case EDatatype.Datum:
                    BSetCellTypeE(kIndex, -1, ECellType.DateTime, true);
                    break;
                default:
                    break;
            }

            // May rename the column and relink it to a table column, so it must run before the
            // name is written.
            KolomNaamInstellen(ok);

            BSetText(kIndex, -1000, ok._Naam);

            if (ok._Eigenschappen != null)
            {
                foreach (BToegepasteGridEigenschap tge in ok._Eigenschappen)
                {
                    GridEigenschapToepassen(tge, kIndex, -1);

                    // With any authorisation other than Geen, a read-only or locked-formula
                    // property would also lock the header rows. They are unlocked again so header
                    // text stays editable.
                    if (this._Autorisatie != EAutorisatie.Geen)
                    {
                        if (tge._Id == EgsID.EGS_Cel_Alleen_Lezen || tge._Id == EgsID.Opmaak_SloteOpmaakFormules)
                        {
                            for (int i = 0; i < m_SjbColHeaderRows; i++)
                            {
                                BSetLock(kIndex, i, false);
                            }
                        }
                    }
                }
            }

            if (!m_AanHetInitialiseren)
            {
                // Herstel linker kolom
                RestoreKopregel(-1);
            }

            // In Opmaak mode each header row starts as an empty text cell and then gets its own
            // property set. For header row 1 that set is stored under key -999.
            if (m_Sjabloon == ESjabloon.Opmaak)
            {
                for (int i = 0; i < m_SjbColHeaderRows; i++)
                {
                    BSetCellTypeE(kIndex, i, ECellType.Text, false);
                    BSetText(kIndex, i, string.Empty);

                    BEgsVzl kopEigVzl = ok.GeefKopRegelEigenschappen(-1000 + i);
                    if (kopEigVzl != null)
                    {
                        // The alignment starts from the datatype default with vertical Center, and
                        // is overridden by any alignment property in the set. It is only written
                        // when it differs from what the cell already has.
                        ETypeHAlign hAlign = DefaultAlignment(ok._Datatype);
                        ETypeVAlign vAlign = ETypeVAlign.Center;

                        foreach (BToegepasteGridEigenschap tge in kopEigVzl)
                        {
                            GridEigenschapToepassen(tge, kIndex, i);
                            if(tge._Id == EgsID.CelTekst_TekstUitlijningH)
                            {
                                hAlign = (ETypeHAlign)((BTGE_Integer)tge)._Waarde;
                            }
                            else if(tge._Id == EgsID.CelTekst_TekstUitlijningV)
                            {
                                vAlign = (ETypeVAlign)((BTGE_Integer)tge)._Waarde;
                            }
                        }

                        if(BGetTypeHAlign(kIndex,i)!=(int)hAlign)
                        {
                            BSetTypeHAlign(kIndex, i, hAlign);
                        }

                        if(BGetTypeVAlign(kIndex, i) != (int)vAlign)
                        {
                            BSetTypeVAlign(kIndex, i, vAlign);
                        }
                    }

					// Header cells get normal character casing whatever the column's own cell type
					// set.
					BSetTypeEditCharCase(kIndex, i, (int)CharacterCasing.Normal);

				}
            }
        }

        /// <summary>
        /// Renames a column only when the parent reports 0 for this column under "naamkolommen" and
        /// the column has a non-empty Cel_NaamKolomInModel text. It then takes that text as its
        /// name, and the parent resolves the matching table column index. A missing or empty text
        /// leaves the column unchanged.
        /// </summary>
        private void KolomNaamInstellen(BOpmaakKolom ok)
        {
            // Als het een model tabel bijzonder betreft dan stel de kolomnaam in met de naam in de let op tabel
            // en stel de bijbehorende kolom nr. in.

            if (m_SjabloonDlgParent.TabelBijzondereKolom("naamkolommen", ok) == 0)
            {
                BTGE_Tekst kolomNaam = ok._Eigenschappen.GeefGridEigenschap(EgsID.Cel_NaamKolomInModel) as BTGE_Tekst;
                if (kolomNaam != null)
                {
                    String s = kolomNaam._Waarde;
                    if (!String.IsNullOrEmpty(s))
                    {
                        ok._Naam = s;

                        int tabeKolom = m_SjabloonDlgParent.GeefTabelKolomIndex(s);
                        ok._TabelKolomNr = tabeKolom;
                    }
                }
            }
        }

        /// <summary>
        /// Redraws without marking initialization, so TekenKolomEigenschappen saves and restores
        /// the current column's header cells.
        /// </summary>
        public void TekenSjabloon()
        {
            TekenSjabloon(false);
        }

        public void TekenSjabloon(bool aanHetInitialiseren)
        {
            // With no layout assigned, the grid is left exactly as it was.
            if (_Opmaak == null)
            {
                return;
            }

            try
            {
                // While this flag is true, header save and restore in TekenKolomEigenschappen is
                // skipped. The finally block clears it again, even when drawing throws.
                if (aanHetInitialiseren)
                {
                    m_AanHetInitialiseren = true;
                }

                BSetColumnHeaderRowHeight(0, 30);

                // Drawing is switched off here and switched back on near the end, once all cells
                // have been changed.
                Hertekenen(false);

                WisGegevens(true, false);
                WisSjabloonEigenschappen(); // BGRB_5312

                int aantalCols = _Opmaak.AantalKolommen();
                BSetColumnCount(aantalCols);

                #region Rij-instellingen
                // Must run before the property loop, because the header-count property handled in
                // that loop can override the count set here.
                AantalRijenInstellen();

                if (_Opmaak._Eigenschappen != null)
                {
                    foreach (BToegepasteGridEigenschap tge in _Opmaak._Eigenschappen)
                    {
                        switch (tge._Id)
                        {
                            // Only honoured in Opmaak mode. It replaces the header row count that
                            // AantalRijenInstellen derived.
                            case BL.Brink.EgsID.Sjabloon_AantalKopregelsInOpmaak:
                                if (m_Sjabloon != ESjabloon.Opmaak)
                                {
                                    break;
                                }

                                m_SjbColHeaderRows = ((BTGE_Integer)tge)._Waarde;
                                break;
                            // PDF page and rows-per-page settings are skipped, so they have no
                            // effect on the grid. Every other layout-wide property is applied to
                            // the whole grid (-1, -1).
                            case EgsID.Bestand_PDFInstellingen_VanPagina:
                                break;
                            case EgsID.Bestand_MaxAantalRijenPerPagina:
                                break;
                            default:
                                GridEigenschapToepassen(tge, -1, -1);
                                break;
                        }
                    }
                }

                // Each header row gets the default header colours and font and text orientation 0,
                // before column properties may change individual cells.
                for (int j = 0; j < m_SjbColHeaderRows; j++)
                {
                    BSetBackColor(-1, j, DefaultStyleCollection.HeaderDefault.BackColor);
                    BSetForeColor(-1, j, DefaultStyleCollection.HeaderDefault.ForeColor);
                    BSetFont(-1, j, DefaultStyleCollection.HeaderDefault.Font);

                    BSetTypeTextOrient(-1, j, 0x00);
                }
                #endregion Rij-instellingen

                #region Kolom-instellingen
                // BGRB_5007; omgedraaide lus om goede KolomActie volgorde te krijgen
                for (int g = aantalCols - 1; g >= 0; g--)
                {
                    // With 3 columns the order is 2, 1, 0.
                    TekenKolomEigenschappen(g);
                }

                for (int i = 0; i < m_SjbColHeaderRows; i++)
                {
                    // Every header row gets the same resource label in the row header. Row-kind
                    // rows get their own names later, in TekenSjabloonRijen.
                    BSetRijKopText(0, i, ProjectResources.BRB0658);
                }

                // The layout's own header-row property sets are applied across the full row (-1).
                // This happens after the columns have drawn their header cells.
                if (m_Sjabloon == ESjabloon.Opmaak) // BGRB_5009
                {
                    for (int i = 0; i < m_SjbColHeaderRows; i++)
                    {
                        BEgsVzl kopRegelVzl = _Opmaak.GeefKopRegelEigenschappen(-1000 + i);
                        if (kopRegelVzl != null)
                        {
                            foreach (BToegepasteGridEigenschap tge in kopRegelVzl)
                            {
                                GridEigenschapToepassen(tge, -1, i);
                            }
                        }
                    }
                }

                TekenSjabloonRijen();

                BSetTypeHAlign(-1000, -1, ETypeHAlign.Right);

                HertekenMeldingenNegeren();
                Hertekenen(true);

                // Clearing the locked-cell colours leaves locked cells with their normal colours.
                BSetLockBackColor(Color.Empty);
                BSetLockForeColor(Color.Empty);

                #endregion Kolom-instellingen

            }
            finally
            {
                if (aanHetInitialiseren)
                {
                    m_AanHetInitialiseren = false;
                }
            }
        }

        /// <summary>
        /// Sets the header row count and the grid row count. For example, Opmaak mode with no
        /// header property gives 1 header row, and 3 row kinds then give 4 rows. Model mode with 0
        /// row kinds still gets 1 row.
        /// </summary>
        private void AantalRijenInstellen()
        {
            int aantalKopregels = 0;
            if (m_Sjabloon == ESjabloon.Opmaak)
            {
                BTGE_Integer ag = _Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.Sjabloon_AantalKopregelsInOpmaak) as BTGE_Integer;
                aantalKopregels = ag == null ? 1 : ag._Waarde;
            }

            int aantalRijSoorten = _Opmaak.AantalRijSoorten();
            int aantalRows = Math.Max(1, aantalRijSoorten + aantalKopregels);

            // Minimaal 1 rij; bijv. wanneer een sjabloon voor meerjarenramingen niets bevat
            m_SjbColHeaderRows = aantalKopregels;
            BSetRowCount(aantalRows);
        }

        /// <summary>
        /// Header title properties become the cell's text. Every other property goes to the base
        /// grid, except visibility value 3, which is skipped.
        /// </summary>
        protected override void GridEigenschapToepassen(BToegepasteGridEigenschap tge, int kol, int rij)
        {
            switch (tge._Id)
            {
                case EgsID.Kopregelschermtitel:
                    BSetText(kol, rij, ((BTGE_Tekst)tge)._Waarde);
                    break;
                case EgsID.CelTekst_Zichtbaarheid:
                    if (((BTGE_Integer)tge)._Waarde == 3)
                    {
                        break; // Cell niet tekenen is in een sjabloon geen optie
                    }
                    base.GridEigenschapToepassen(tge, kol, rij);
                    break;
                default:
                    base.GridEigenschapToepassen(tge, kol, rij);
                    break;
            }
        }

        /// <summary>
        /// The first pass applies each row kind's row properties, its per-column overrides and its
        /// row header name. The second pass fills every column with sample values. With 2 header
        /// rows, row kind 0 sits on grid row 2.
        /// </summary>
        private void TekenSjabloonRijen()
        {
            // At least one pass runs even without row kinds. A null row kind is then simply
            // skipped.
            int aantalRijSoorten = Math.Max(1, _Opmaak.AantalRijSoorten());
            bool vanTabel;

            // rij-eigenschappen
            for (int g = 0; g < aantalRijSoorten; g++)
            {
                int row = g + m_SjbColHeaderRows;
                BOpmaakRijSoort ors = _Opmaak.GeefRijSoort(g);
                if (ors != null)
                {
                    // rij-eigenschappen
                    foreach (BToegepasteGridEigenschap tge in ors._Eigenschappen)
                    {
                        GridEigenschapToepassen(tge, -1, row);
                    }

                    // kolom-eigenschappen
                    foreach (int kolId in ors._Kolommen.Keys)
                    {
                        // Column ids that the layout cannot map to a grid column (index below 0)
                        // are ignored.
                        int grdKol = _Opmaak.GeefKolomIndex(kolId);
                        if (grdKol >= 0)
                        {
                            BEgsVzl kol_eigenschappen = ors.GeefKolomEigenschappen(kolId, false);
                            if (kol_eigenschappen != null)
                            {
                                foreach (BToegepasteGridEigenschap tge in kol_eigenschappen)
                                {
                                    GridEigenschapToepassen(tge, grdKol, row);
                                }
                            }
                        }
                    }
                    BSetRijKopText(0, row, ors._Naam);
                }
            }

            int aantalCols = _Opmaak.AantalKolommen();
            for (int i = 0; i < aantalCols; i++)
            {
                BOpmaakKolom ok = _Opmaak.GeefKolom(i);
                for (int j = 0; j < aantalRijSoorten; j++)
                {
                    int row = j + m_SjbColHeaderRows;
                    BOpmaakRijSoort ors = _Opmaak.GeefRijSoort(j);
                    if (ors != null)
                    {
                        // With a preview table, values are read by the column's table column
                        // number and the row kind index.
                        if (m_VoorbeeldTabel != null)
                        {
                            switch (ok._Datatype._Datatype)
                            {
                                case EDatatype.Double:
                                    double d = m_VoorbeeldTabel.VeldDouble(ok._TabelKolomNr, j, out vanTabel);
                                    // NaN and infinite values are replaced by 5.0 before the table
                                    // check.
                                    if (double.IsNaN(d) || double.IsInfinity(d))
                                    {
                                        d = 5.0;
                                    }
                                    // When vanTabel is set, continue moves to the next row kind
                                    // and leaves this cell untouched. The same holds for dates and
                                    // integers below.
                                    if (vanTabel)
                                    {
                                        continue;
                                    }
                                    BSetFloat(i, row, d);
                                    break;
                                case EDatatype.Datum:
                                    DateTime date = m_VoorbeeldTabel.VeldDatum(ok._TabelKolomNr, j, out vanTabel);
                                    if (vanTabel)
                                    {
                                        continue;
                                    }

                                    BSetValue(i, row, date);
                                    break;

                                case EDatatype.Tekst:
                                case EDatatype.Memo:
                                    // Text and memo values are written unconditionally, because no
                                    // vanTabel flag exists for them.
                                    String s = m_VoorbeeldTabel.VeldString(ok._TabelKolomNr,j);
                                    BSetText(i, row, s);
                                    break;

                                case EDatatype.Integer:
                                    int x = m_VoorbeeldTabel.VeldInteger(ok._TabelKolomNr, j, out vanTabel);
                                    if (vanTabel)
                                    {
                                        continue;
                                    }
                                    
                                    BSetValue(i, row, x);
                                    break;
                            }
                        }
                        else
                        {
                            // Without a preview table, fixed placeholders are used. Integers show
                            // 1 on even grid rows and 0 on odd ones. Text shows the row kind name
                            // cut to width/8 characters, so a 12-character name in a column of
                            // width 80 shows 10 characters.
                            if (ok._Datatype._Datatype == EDatatype.Double)
                            {
                                BSetFloat(i, row, -8.125);
                            }
                            else if (ok._Datatype._Datatype == EDatatype.Integer)
                            {
                                BSetValue(i, row, (row % 2) == 0 ? 1 : 0);
                            }
                            else if (ok._Datatype._Datatype == EDatatype.Datum)
                            {
                                BSetValue(i, row, DateTime.Today);
                            }
                            else
                            {
                                int aantalTekens = Math.Min(ors._Naam.Length, ok._Breedte / 8);
                                BSetText(i, row, ors._Naam.Substring(0, aantalTekens));
                            }
                        }
                    }

                }
            }

            BSetColWidth(-1000, 104);

            // Without authorisation, cell (-1, 0) is locked.
            if (this._Autorisatie == EAutorisatie.Geen)
            {
                BSetLock(-1, 0, true);
            }
        }

        /// <summary>
        /// Returns false so the caller's default handling proceeds when rows are selected, nothing
        /// is selected, a selection has no column range, or a selection starts past the last layout
        /// column. Selections processed before that point stay processed.
        /// </summary>
        public bool VerwijderKolommen()
        {
            if (BGetSelBlockRow(0) >= 0)
            {
                return false; // Rijen geselecteerd; ga verder met standaard gedrag
            }

            int aantalSelecties = BGetSelectionCount();
            if (aantalSelecties == 0)
            {
                return false;
            }

            _GekleurdeRij = -1;

            // Selections and the columns inside each are walked from last to first, so removing a
            // column does not shift the indices still to be handled.
            for (int z = aantalSelecties - 1; z >= 0; z--)
            {
                int c0, c1;
                c0 = -1;
                c1 = -1;

                BGetSelectedColumns(z, ref c0, ref c1);

                if (c1 == -1)
                {
                    return false;
                }

                int aantalKolommen = _Opmaak.AantalKolommen();

                if (c0 >= aantalKolommen)
                {
                    return false;
                }
                
                // Ranges are clipped to the layout. With 7 layout columns, a selection of 5..9
                // becomes 5..6: columns 6 and 5 are handled, and VerwijderGridKolommen(5, 2)
                // follows in Opmaak mode.
                if (c1 >= aantalKolommen)
                {
                    c1 = aantalKolommen - 1;
                }

                for (int i = c1; i >= c0; i--)
                {
                    // Model mode keeps the column in the layout but sets its hidden flag and hides
                    // it. Opmaak mode removes it from the layout and afterwards from the grid.
                    if (m_Sjabloon == ESjabloon.Model)
                    {
                        BOpmaakKolom ok = _Opmaak.GeefKolom(i);
                        if (ok != null)
                        {
                            ok._Eigenschappen.Wijzigen(EgsID.Misc_Verbergen, true);
                            BSetColVisible(i, false);
                        }
                    }
                    else
                    {
                        _Opmaak.KolomVerwijderen(i);
                    }
                }

                if (m_Sjabloon == ESjabloon.Opmaak)
                {
                    VerwijderGridKolommen(c0, c1 - c0 + 1);
                }
            }

            // After deleting, a single cell on the active column, row 0, is selected. The parent
            // is then refreshed and the selection cleared.
            BAddSelection(BGetActiveColumnIndex(), 0, 1, 1);

            m_SjabloonDlgParent.ToonPassief();
            BClearSelection();

            return true;
        }

        /// <summary>
        /// Model mode reveals an existing hidden column by name and makes it the active cell. It
        /// returns true only when that column has a grid index. Opmaak mode only adds the column to
        /// the layout. It returns false for an unknown table column or one already present, and
        /// DoBGrid_DragDrop adds the grid column afterwards.
        /// </summary>
        public bool ToevoegenKolom(string kolomNaam, int kolomNr)
        {
            switch (m_Sjabloon)
            {
                case ESjabloon.Model:
                    {
                        BOpmaakKolom ok = _Opmaak.GeefKolom(kolomNaam);
                        if (ok != null)
                        {
                            ok._Eigenschappen.Verwijderen(EgsID.Misc_Verbergen);
                            int grdColIndex = _Opmaak.GeefKolomIndex(kolomNaam);
                            if (grdColIndex >= 0)
                            {
                                BSetColVisible(grdColIndex, true);

                                int l = BGetActiveRowIndex();
                                BSetActiveCell(grdColIndex, l, true);
                                return true;
                            }
                        }
                    }
                    break;
                case ESjabloon.Opmaak:
                    {
                        int tabelKolom = m_SjabloonDlgParent.GeefTabelKolomIndex(kolomNaam);
                        if (tabelKolom < 0)
                        {
                            return false;
                        }

                        int opmaakKolom = _Opmaak.GeefKolomIndex(tabelKolom);
                        if (opmaakKolom >= 0)
                        {
                            return false; // Kolom bestaat al
                        }

                        SDatatype dt = m_SjabloonDlgParent.GeefTabelKolomDatatype(tabelKolom);
                        _Opmaak.MaakOpmaakKolom(tabelKolom, kolomNr, dt, kolomNaam, -1);

                        // A new numeric column gets totalling switched on. A non-numeric column
                        // gets its name stored as Cel_NaamKolomInModel, but only when the parent
                        // reports 0 for "naamkolommen" both without and with the column.
                        if (dt.IsNumeriek())
                        {
                            BOpmaakKolom ok = _Opmaak.GeefKolom(kolomNaam);
                            ok._Eigenschappen.Wijzigen(EgsID.Totaliseren_Gebruik, true);
                        }
                        else
                        {
                            if (m_SjabloonDlgParent.TabelBijzondereKolom("naamkolommen", null) == 0)
                            {
                                BOpmaakKolom ok = _Opmaak.GeefKolom(kolomNaam);

                                if (ok != null && m_SjabloonDlgParent.TabelBijzondereKolom("naamkolommen", ok) == 0)
                                {
                                    ok._Eigenschappen.Wijzigen(EgsID.Cel_NaamKolomInModel, kolomNaam);
                                }
                            }
                        }

                        return true;
                    }
            }
            return false;
        }


        /// <summary>
        /// Writes layout column names into the copied columns' row -1000, back to front. Target
        /// column tocol+n gets the name of layout column opmaakcol+n.
        /// </summary>
        protected override void TBDKopieerKolomKop(int fromcol, int tocol, int aantal, int opmaakcol, int aantalkopregels)
        {
            for (int vanzelf = aantal - 1; vanzelf >= 0; vanzelf--)
            {
                BOpmaakKolom ok = _Opmaak.GeefKolom(opmaakcol + vanzelf);

                BSetText(tocol + vanzelf, -1000, ok._Naam);
            }
        }

        /// <summary>
        /// Every cell counts as accessible, so navigation is never blocked by the base grid's
        /// accessibility check.
        /// </summary>
        public override bool IsCelToegankelijk(int newcol, int newrow)
        {
            return true;
        }

        #endregion public

        #region protected
        /// <summary>
        /// Left empty so the base grid changes no cell type or default value when editing starts.
        /// </summary>
        protected override void ZetEditCellType(int column, int row)
        {
            return;
        }

        protected override void ZetEditDefault(int column, int row)
        {
            return;
        }

        /// <summary>
        /// Returns early for a header row index other than -1. With 2 header rows, SRij 1 returns,
        /// while -1 or 5 saves the header cells of the grid's current column. The current row and
        /// column are put back afterwards.
        /// </summary>
        public void SaveKopregel(int SRij)
        {
            int lastrow = _SjbColHeaderRows;
            if (SRij != -1 && SRij < lastrow )
            {
                return;
            }
            int row = BGetRow();
            int col = BGetCol();

            m_Kopregels = new List<BCellBewaarEigenschappen>(_SjbColHeaderRows);
            for(int i=0;i<lastrow;i++)
            {
                BCellBewaarEigenschappen EigenschappenCell = new BCellBewaarEigenschappen();

                EigenschappenCell.Text = BGetText(col, i);
                EigenschappenCell.BackColor = BGetBackColor(col, i);
                EigenschappenCell.ForeColor = BGetForeColor(col, i);
                EigenschappenCell.Font = BGetFont(col, i);
                int hAlign = BGetTypeHAlign(col, i);
                
                // An alignment of 0 is replaced by the column datatype's default alignment, so the
                // restore writes a concrete alignment.
                if (hAlign == 0)
                {
                    BOpmaakKolom ok = _Opmaak.GeefKolom(col);
                    if (ok != null)
                    {
                        hAlign = (int)DefaultAlignment(ok._Datatype);
                    }
                }

                EigenschappenCell.HAlign = hAlign;
                EigenschappenCell.VAlign = BGetTypeVAlign(col, i);
                EigenschappenCell.Ellipses = BGetTypeEllipses(col, i);
                EigenschappenCell.TextOrientation = BGetTypeTextOrient(col, i);
                EigenschappenCell.Lock = BGetLock(col, i);

                m_Kopregels.Add(EigenschappenCell);
            }
            BSetRow(row);
            BSetCol(col);
        }

        /// <summary>
        /// Uses the same guard as SaveKopregel and needs a prior save with at least as many header
        /// rows, because m_Kopregels is indexed per header row. Each property is written only when
        /// it differs from the column-wide value at row -1.
        /// </summary>
        public void RestoreKopregel(int SRij)
        {
            int lastrow = _SjbColHeaderRows;
            if (SRij != -1 && SRij < lastrow)
            {
                return;
            }
            int row = BGetRow();
            int col = BGetCol();

            for (int i = 0; i < lastrow; i++)
            {
                int textOrientation = -1;
                // For the first column's first header row, the column-wide text orientation is
                // read first and written back at the end of that iteration.
                if (col == 0 && i == 0)
                {
                    textOrientation = BGetTypeTextOrient(col, -1);
                }

                BCellBewaarEigenschappen EigenschappenCell = m_Kopregels[i];

                BSetText(col, i, EigenschappenCell.Text);

                if (BGetBackColor(col, -1) != EigenschappenCell.BackColor)
                {
                    BSetBackColor(col, i, EigenschappenCell.BackColor);
                }

                if (BGetForeColor(col, -1) != EigenschappenCell.ForeColor)
                {
                    BSetForeColor(col, i, EigenschappenCell.ForeColor);
                }

                if (BGetFont(col, -1) != EigenschappenCell.Font)
                {
                    BSetFont(col, i, EigenschappenCell.Font);
                }

                if (BGetTypeHAlign(col, -1) != EigenschappenCell.HAlign)
                {
                    BSetTypeHAlign(col, i, (ETypeHAlign)EigenschappenCell.HAlign);
                }

                if (BGetTypeVAlign(col, -1) != EigenschappenCell.VAlign)
                {
                    BSetTypeVAlign(col, i, (ETypeVAlign)EigenschappenCell.VAlign);
                }

                if (BGetTypeEllipses(col, -1) != EigenschappenCell.Ellipses)
                {
                    BSetTypeEllipses(col, i, EigenschappenCell.Ellipses);
                }

                if (BGetTypeTextOrient(col, -1) != EigenschappenCell.TextOrientation)
                {
                    BSetTypeTextOrientKop(col, i, EigenschappenCell.TextOrientation);
                }


                if (col == 0 && i == 0 && textOrientation != -1)
                {
                    BSetTypeTextOrient(col, -1, textOrientation);
                }

                // The lock state is restored only when there is authorisation, which matches the
                // unlocking done in TekenKolomEigenschappen.
                if (this._Autorisatie != EAutorisatie.Geen && BGetLock(col, -1) != EigenschappenCell.Lock)
                {
                    BSetLock(col, i, EigenschappenCell.Lock);
                }
            }
            BSetRow(row);
            BSetCol(col);
        }


        /// <summary>
        /// Only header cells inside a layout column are stored. Their text becomes the header title
        /// property. An edit in column 3, header row 1 lands in that column's set with key -999.
        /// </summary>
        public override void DoBGrid_Change(int kIndex, int rIndex)
        {
            if (rIndex < 0 || rIndex >= m_SjbColHeaderRows || kIndex < 0 || kIndex >= _Opmaak.AantalKolommen())
            {
                return;
            }

            BOpmaakKolom ok = _Opmaak.GeefKolom(kIndex);
            int key = -1000 + rIndex;
            BEgsVzl eigVzl = ok.GeefKopRegelEigenschappen(key, true);
            String s = BGetText(kIndex, rIndex);
            eigVzl.Wijzigen(EgsID.Kopregelschermtitel, s);
        }
        /// <summary>
        /// A double click on a header cell in the row header column, or on a header cell without a
        /// layout column, is handled without asking the parent. Any other cell is passed to the
        /// parent's property editor. True is returned on every path.
        /// </summary>
        public override bool DoBGrid_DblClick(object sender, int kIndex, int rIndex)
        {
            if (rIndex >= 0 && rIndex < m_SjbColHeaderRows)
            {
                if (kIndex < 0)
                {
                    return true;
                }
                int key = -1000 + rIndex;

                BOpmaakKolom ok = _Opmaak.GeefKolom(kIndex);
                if (ok == null)
                {
                    return true;
                }
                BEgsVzl eigVzl = ok.GeefKopRegelEigenschappen(key, true);
                //Aanroep parent dialog om eigenschappen bij te werken.
            }
            if (m_SjabloonDlgParent != null)
            {
                m_SjabloonDlgParent.WijzigEigenschapSet(kIndex, rIndex);
            }
            return true;
        }
        /// <summary>
        /// Delete, Backspace and V are ignored without authorisation. Delete first tries to delete
        /// selected columns, and otherwise clears a header cell and stores the change. Other keys
        /// and non-header rows fall through to the base grid.
        /// </summary>
        public override void DoBGrid_KeyDown(KeyEventArgs e)
        {
            int row = BGetActiveRowIndex();

            switch (e.KeyCode)
            {
                case Keys.Delete:
                    if (this._Autorisatie == EAutorisatie.Geen)
                    {
                        return;
                    }
                    if (VerwijderKolommen())
                    {
                        return;
                    }
                    if (row < _SjbColHeaderRows)
                    {
                        BKeyDelete(false);
                        DoBGrid_Change(BGetActiveColumnIndex(), row);
                        return;
                    }
                    break; // delete key
                case Keys.Back:
                    {
                        if (this._Autorisatie == EAutorisatie.Geen)
                        {
                            return;
                        }
                        if (row < _SjbColHeaderRows)
                        {
                            BKeyBack(false);
                            return;
                        }
                    }
                    break; // back key
                // V without Ctrl is consumed here and never reaches the base grid. Ctrl+V only
                // pastes into header rows, followed by storing the change.
                case Keys.V:
                    if (this._Autorisatie == EAutorisatie.Geen)
                    {
                        return;
                    }
                    if (e.Control)              // ctrl-v
                    {
                        if (row >= _SjbColHeaderRows)
                        {
                            return;
                        }
                        BClipboardPaste();
                        DoBGrid_Change(BGetActiveColumnIndex(), row);
                        return;
                    }
                    return;
            }
            base.DoBGrid_KeyDown(e);

        }

        /// <summary>
        /// Left empty so clicks trigger no base-grid click handling.
        /// </summary>
        public override void DoBGrid_ClickEvent(object sender, int col, int row)
        {
        }
        /// <summary>
        /// Tests the control's current MouseButtons state rather than the button argument. A right
        /// click selects the clicked cell, the whole row from the row header, or the whole column
        /// from the column header. When both indices are negative nothing is selected, but the
        /// delegate is still called.
        /// </summary>
        public override void DoBGrid_MouseDown(object sender, System.Windows.Forms.MouseButtons button, int shift, int x, int y)
        {
            if ((MouseButtons & MouseButtons.Right) == MouseButtons.Right)
            {
                BClearSelection();

                int c=-1;
                int r=-1;
                BGetCellFromClientCoord(x, y, out c, out r);

                if (c >= 0 && r >= 0)
                {
                    BAddSelection(c, r, 1, 1);
                }
                else if (c < 0 && r >= 0)
                {
                    BAddSelection(-1, r, -1, 1);
                }
                else if (c >= 0 && r < 0)
                {
                    BAddSelection(c, -1, 1, -1);
                }

                if (m_RightMouseButtonClickDlgte != null)
                {
                    m_RightMouseButtonClickDlgte(sender, x, y);
                }
            }
        }
        public override void DoBGrid_MouseUp(object sender, System.Windows.Forms.MouseButtons button, int shift, int x, int y)
        {
            if (button == (MouseButtons)1)
            {
                this.Cursor = Cursors.Default;
            }
            // The parent's menu state follows the active cell after every mouse-up.
            m_SjabloonDlgParent.SetMenuStatus(BGetActiveColumnIndex(), BGetActiveRowIndex());
        }

        /// <summary>
        /// Synchroniseert de rij-eigenschappen van rIndex_1 t/m rIndex_2 met de onderliggende opmaak
        /// </summary>
        /// <param name="rIndex_1">van-rij</param>
        /// <param name="rIndex_2">tot-en met-rij</param>
        public override void DoBGrid_RowHeightChange(object sender, int rIndex_1, int rIndex_2)
        {
            // A negative start means all rows. Otherwise the two indices are put in order. Header
            // rows store their height under key -1000 plus the row; with 2 header rows, grid row 4
            // updates row kind 2.
            if (rIndex_1 < 0)
            {
                rIndex_1 = 0;
                rIndex_2 = BGetRowCount() - 1;
            }
            else
            {
                _statics.Ordenen(ref rIndex_1, ref rIndex_2);
            }

            for (int i = rIndex_1; i <= rIndex_2; i++)
            {
                if (i < m_SjbColHeaderRows)
                {
                    int key = -1000 + i;
                    _Opmaak.GeefKopRegelEigenschappen(key, true).Wijzigen(EgsID.Opmaak_RijHoogte, BGetRowHeight(i));
                }
                else
                {
                    int rijSoort = i - m_SjbColHeaderRows;
                    BOpmaakRijSoort ors = _Opmaak.GeefRijSoort(rijSoort);
                    if (ors != null)
                    {
                        ors._Eigenschappen.Wijzigen(EgsID.Opmaak_RijHoogte, BGetRowHeight(i));
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer no grid state is touched.
            if (WinformsExtensions.IsInDesignMode(this))
            {
                return;
            }

            OnKolEnter(BGetActiveColumnIndex());

            SetToetsenInDialog();

            // Without authorisation, columns and rows cannot be resized.
            if (this._Autorisatie == EAutorisatie.Geen)
            {
                BSetColumnSizeable(-1, false);
                BSetRowSizeable(-1, false);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // Commits a pending header edit of the active cell before focus leaves. DoBGrid_Change
            // itself ignores non-header cells.
            if (BGetColumnCount() > 0)
            {
                DoBGrid_Change(BGetActiveColumnIndex(), BGetActiveRowIndex());
            }

            base.OnLeave(e);
        }

        public override Boolean OnKolEnter(int kol)
        {
            Boolean f = base.OnKolEnter(kol);
            // On entering a column while on a header row, replace edit mode is turned off.
            if (f && BGetActiveRowIndex() < this._SjbColHeaderRows)
            {
                BSetEditModeReplace(false);
            }
            return f;
        }

        protected override Color MaakActieveKleur(Color color)
        {
            return color;
        }

        // begin drag events
        protected override void DoBGrid_DragOver(DragEventArgs e)
        {
            // Only string data can be dropped, and it is shown as a move.
            if( e.Data.GetDataPresent(typeof(String)) )
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        protected override void DoBGrid_DragDrop(DragEventArgs e)
        {
            if( e.Data.GetDataPresent(typeof(System.String)) )
            {
               // Drop coordinates arrive in screen terms and are converted to client coordinates
               // before the cell lookup.
               Point p = PointToClient(new Point(e.X, e.Y));
               int c;
               int r;


                BGetCellFromClientCoord(p.X, p.Y, out c, out r);
                // When the drop falls outside the cells, the point is pushed past the headers and
                // the frozen area and the lookup is repeated.
                if (c == -1 && r == -1) /*	Klantfeedback spreadsheet BGRB_5817 */
                {
                    int kopHoogte = BGetColHeaderHeight();
                    int kopBreedte = BGetRowHeaderWidth();
                    int bevrorenHoogte = BGetRowFrozenHeight();
                    int bevrorenBreedte = BGetColFrozenWidth();

                    if (p.Y <= kopHoogte)
                        p.Y = kopHoogte;

                    if (p.Y <= kopHoogte + bevrorenHoogte)
                        p.Y = kopHoogte + bevrorenHoogte;

                    if (p.X <= kopBreedte)
                    {
                        p.X = kopBreedte;
                    }

                    if (p.X <= kopBreedte + bevrorenBreedte)
                        p.X = kopBreedte + bevrorenBreedte + 1;

                    BGetCellFromClientCoord(p.X, p.Y, out c, out r);
                }
                // Each comma-separated name is offered to ToevoegenKolom at position c. Only
                // successful names advance c, so "A,B,C" dropped at column 4 with B already
                // present places A at 4 and C at 5, then calls BAddColumns(4, 2).
                String[] strArr = (e.Data.GetData(DataFormats.Text) as string).Split(',');
                int y=0;
                int startKol = c;
                foreach(String str in strArr)
                {
                    if (ToevoegenKolom(str,c))
                    {
                        y++;
                        if (c != -1)
                        {
                            c++;
                        }
                    }
                }
                // Grid columns are added and the parent refreshed only when at least one name was
                // accepted.
                if (y != 0)
                {
                    BAddColumns(startKol, y);
                    m_SjabloonDlgParent.ToonActief(false);
                    m_SjabloonDlgParent.ToonPassief();
                }
            }
        }


        #endregion protected

        #region IDisposable

        /// <summary>
        /// Disposes designer components, then lets the base grid release its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion IDisposable

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // BucSjabloonGrid
            // 
            this.Name = "BucSjabloonGrid";
        }

        #endregion
    }
}
