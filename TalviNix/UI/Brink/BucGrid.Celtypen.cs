/*
 * Part of the grid control that turns table formatting into FarPoint Spread cell types and named
 * styles, and keeps the sheet in step with its data table when rows are added, removed, sorted or
 * searched. Row changes go to the table first (as IFCTabel), and the sheet is only changed when
 * the table accepts them. Each change runs between Hertekenen(false) and Hertekenen(true), which
 * nest through a counter in BHertekenen so that layout is suspended once and resumed once.
 * Afterwards the row count, changed rows, the active-row colour and the _VerversenDlgte callback
 * are refreshed. InitializeComponent creates the spread and its single sheet and wires every
 * spread event to its handler.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using GrapeCity.Spreadsheet.Win;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using static TalviNix.Interfaces.Extensions.LoggerExtensions;

namespace TalviNix.UI.Brink
{
    /// <summary>Grid-control</summary>
    public partial class BucGrid : BUserControl
    {
        /// <summary>
        /// Resolved once from the IoC container when the type is first used, and shared by every
        /// grid instance.
        /// </summary>
        protected static readonly IBStatics _statics = IoC.Resolve<IBStatics>();
        #region members //////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Pairs a cell's original cell type with the verdeler section it belongs to. A new
        /// instance starts in the Kol section until something sets another one.
        /// </summary>
        private class BOrgCellType
        {
            public ICellType _CellOrgCellType { get; set; }

            public BucFPGridEgsVerdeler.ESectie _CellTypeSectie { get; set; }

            public BOrgCellType()
            {
                _CellTypeSectie = BucFPGridEgsVerdeler.ESectie.Kol; // default sectie
            }
        }

        /// <summary>
        /// Row tag that only records whether the row has been drawn.
        /// </summary>
        private class BRowTag
        {
            private bool m_Getekend;

            public bool _Getekend
            {
                get { return m_Getekend; }
                set { m_Getekend = value; }
            }

            public BRowTag(bool getekend)
            {
                m_Getekend = getekend;
            }
        }
        #endregion

        #region methods //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Puts the named style back on a row that was coloured as the active row. Nothing happens
        /// when no active-row style was saved, when the row is not the coloured row, or when the
        /// row index is past the last sheet row.
        /// </summary>
        private void ActieveRegelStyleUit(int rij)
        {
            // de opgeslagen regel-style terug zetten
            if (m_ActieveRegelStyle == null)
            {
                return;
            }

            // de parent van de m_ActieveRegelStyle mag niet worden gebruikt; niet mogelijk, wordt weggepoetst door onderstaande zetRegelStyle
            if (_GekleurdeRij == rij && rij < m_SheetView.RowCount)
            {
                string sStyleName = m_ActieveRegelStyle.Parent;

                // Falls back to the style of the row's kind in the formatting (m_Opmaak). If
                // neither source gives a name, the row keeps its current style.
                if (string.IsNullOrEmpty(sStyleName))
                {
                    // de Parent wordt niet meegenomen bij het kopieren van de ActieveRegelStyle
                    // dus weer opnieuw bepalen en indien mogelijk gebruiken
                    BOpmaakRijSoort? ors = m_Opmaak.GeefRijSoort(m_Tabel.RijSoort(rij));

                    if (ors != null)
                    {
                        sStyleName = ors._StyleName;
                    }
                }

                if (!string.IsNullOrEmpty(sStyleName))
                {
                    ZetRijStyle(rij, sStyleName);
                }
            }
        }
        /// <summary>
        /// Inserts one row before or after the active row. It returns false, and leaves the sheet
        /// untouched, when a table is set but is not an IFCTabel or refuses the insert. With no
        /// table set, only the sheet gets the row.
        /// </summary>
        public virtual bool OnRegelBij(bool ervoor) //vanaf WinForms 5.1, vraagt om een override door c# code indien nodig
        {
            int kolom = m_SheetView.ActiveColumnIndex;
            bool bToonRij = (m_Instellingen & EGridInstelling.ToonActieveRegel) == EGridInstelling.ToonActieveRegel;
            bool isEmpty = (m_SheetView.RowCount == 0);
            int rij = 0;
            int FixRij = 0;
            // On an empty sheet the row is always added at index 0 and ervoor is forced to false,
            // so the active cell is then moved onto the new row.
            if (isEmpty) // er is nog geen rij om oboven toe te voegen
            {
                ervoor = false;
            }
            else
            {
                rij = m_SheetView.ActiveRowIndex;
                // Example: active row 3 gives FixRij 4 when inserting after and FixRij 3 when
                // inserting before.
                FixRij = rij + ((!ervoor) ? 1 : 0);
            }

            if (m_Tabel != null)
            {
                if (m_Tabel is not IFCTabel db || !db.RijToevoegen(rij, ervoor)) //No 2 line added no need to refresh
                {
                    return false;
                }
            }

            ToonDefaultTekst(FixRij);
            // Suspends layout. The early return above comes before this call, so a refused insert
            // never leaves the suspend counter raised.
            Hertekenen(false);

            if(bToonRij && !isEmpty)
                ToonAktieveRijKleur(-1); //Colurr the selected row again if exist
            
            BSetChangeMade(true);

            //SpecificEdit
            m_SheetView.Rows.Add(FixRij, 1);

            // Row-count bookkeeping and redrawing of changed rows happen after the sheet row
            // exists, so both see the new count.
            AantalRijenGewijzigd();

            TekenGewijzigdeRijen();

            // Only an insert after the active row moves the active cell, and it moves onto the new
            // row.
            if (!ervoor)
            {
                m_SheetView.SetActiveCell(FixRij, kolom);
            }

            if (bToonRij)
                ToonAktieveRijKleur(FixRij);

            if (_VerversenDlgte != null)
            {
                _VerversenDlgte.Invoke(ETeVerversen.AllesBehalveGrid);
            }

            // Balances the Hertekenen(false) above. Layout resumes only when the nesting counter
            // falls back to zero.
            Hertekenen(true); //vanaf 5.2.89.0, met unlock 21-11
            return true;
        }

        /// <summary>
        /// Removes the active row, first from the table and then from the sheet. It stops without
        /// change on an empty sheet, or when a table is set that is not an IFCTabel or refuses the
        /// removal.
        /// </summary>
        protected virtual void OnRegelUit()
        {
            if (m_SheetView.RowCount < 1)
            {
                return;
            }
            int FixRij = m_SheetView.ActiveRowIndex;

            if (m_Tabel != null)
            {
                if (m_Tabel is not IFCTabel db || !db.RijVerwijderen(FixRij))
                {
                    return; // geen rijen meer verwijderen
                }
            }

            Hertekenen(false);

            var kolom = m_SheetView.ActiveColumnIndex;
            var edit = m_FPSpread.EditMode;

            //SpecificEdit
            if (edit)
            {
                m_FPSpread.EditMode = false;
            }

            m_SheetView.Rows.Remove(FixRij, 1);

            // NB: het aantal wordt voordat de tabel verversd wordt geadministreerd
            // omdat het in de Kostenbestandsbevragingstabel bij refresh wordt gebruikt
            // verder wordt het in de portefeuille gebruikt
            AantalRijenGewijzigd();

            BSetChangeMade(true);

            if ((m_FPSpread.EditMode != edit) &&
                (m_SheetView.Rows.Count > 0))
            {
                m_FPSpread.EditMode = edit;
            }

            // het verversen om zo'n rij waarvan de selectiecheckbox al select=true heeft
            // hierop zetten, niet direct na elke toevoeging want als je begint met teveel rijen
            // dan duurt het een centje.
            // de grid loopt hier niet mee want de selectiecheckboxes komen en gaan onbenut.
            if (_VerversenDlgte != null)
            {
                _VerversenDlgte.Invoke(ETeVerversen.AllesBehalveGrid);
            }

            TekenGewijzigdeRijen();

            // Example: with 5 rows, removing index 4 leaves RowCount 4, equal to FixRij, so the
            // active cell moves up to row 3. Removing row 0 of a single-row sheet leaves FixRij at
            // 0.
            if ((FixRij > 0) && (m_SheetView.RowCount == FixRij))
            {
                // wanneer de laatste rij wordt verwijderd
                // dan niet de actieve cel achter de laaste rij zetten
                FixRij--;
                m_SheetView.SetActiveCell(FixRij, kolom);
            }

            // The highlight is cleared with -1 and then set on the row that is now active.
            if ((m_Instellingen & EGridInstelling.ToonActieveRegel) == EGridInstelling.ToonActieveRegel)
            {
                ToonAktieveRijKleur(-1);
                ToonAktieveRijKleur(FixRij);
            }

            Hertekenen(true); //vanaf 5.2.89.0, met unlock 21-11
        }

        /// <summary>
        /// Empty virtual hook for subclasses that react to configuration changes.
        /// </summary>
        protected virtual void OnConfigurationValueChanged(object sender, LanraVan.Interfaces.ConfigurationItemChangedEventArgs e)
        {
            // whet already has been or needs to be handled is contained in the EventArgs
            // of ask the control at hand directly
        }

        /// <summary>
        /// Sorteert de rijen van de grid op de waarde in de kolom
        /// </summary>
        /// <param name="kolomIndex">Kolom waarop gesorteerd moet worden</param>
        public bool BSorteerRijen(int kolomIndex, bool ascending)
        {
            // The third argument is passed as true. The result is what SortRows reports.
            return m_SheetView.SortRows(kolomIndex, ascending, true);
        }
        /// <summary>
        /// Sorts every row or every column with the keys built up in m_SortInfo through
        /// BSetSortKey. Any other enum value sorts nothing and returns false, though the row count
        /// is still refreshed.
        /// </summary>
        public bool BSort(EGridSortBy sortby)
        {
            bool geslaagd = false;

            switch (sortby)
            {
                case EGridSortBy.Rows:
                    geslaagd = m_SheetView.SortRows(0, (m_SheetView.RowCount), m_SortInfo);
                    break;
                case EGridSortBy.Columns:
                    geslaagd = m_SheetView.SortColumns(0, m_SheetView.ColumnCount, m_SortInfo);
                    break;
            }
            AantalRijenGewijzigd();//Fix Colors
            return geslaagd;
        }

        /// <summary>
        /// Two-step protocol: first call with volgno -1 to allocate waarde key slots, then call
        /// once for each slot 0..waarde-1 with the column and direction. A volgno outside that
        /// range throws from the array index.
        /// </summary>
        public void BSetSortKey(short volgno, int waarde, bool ascending)
        {
            if (volgno == -1)
            {
                // bij specificatie van volgno -1 wordt geïnitialiseerd.
                m_SortInfo = new SortInfo[waarde];

                return;
            }

            m_SortInfo[volgno] = new SortInfo(waarde, ascending);
        }

        /// <summary>
        /// Changes the direction of every key already in m_SortInfo. The array must have been
        /// allocated with BSetSortKey(-1, n) first.
        /// </summary>
        public void BSetSortKeyOrder(bool ascending)
        {
            foreach (SortInfo sortInfo in m_SortInfo)
            {
                sortInfo.Ascending = ascending;
            }
        }

        public void BAutoSort(int kol, bool ascending, bool showindicator)
        {
            m_SheetView.AutoSortColumn(kol, ascending, showindicator);
        }

        /// <summary>Zoekt in kolom 'kol' de volgende rij celwaarde met <c>text</c></summary>
        /// <param name="kol">Grid kolom om in te zoeken</param>
        /// <param name="startrij">Begin van het zoekbereik (inclusief)</param>
        /// <param name="eindrij">Eind van het zoekbereik (inclusief)</param>
        /// <param name="text">Te zoeken tekst</param>
        /// <returns>Rij index indien gevonden; -1 als niet gevonden</returns>
        public int BSearchCol(int kol, int startrij, int eindrij, string text, EGridSearchVlag searchflags)
        {
            // zoek alle rijen in deze kolom, kolom to keys
            int row = -1;
            int col = -1;
            bool CaseSensitive = ((searchflags & EGridSearchVlag.CaseSensitive) == EGridSearchVlag.CaseSensitive);
            bool entireSheet = false;
            bool searchBackWards = false;

            // An end row of -1 widens the search to the grid's row count.
            if (eindrij == -1)
            {
                eindrij = this.BGetRowCount();
            }

            // Search is limited to the one column kol, from startrij to eindrij. It runs forward
            // only, is not limited to the whole sheet, and is case-sensitive only when the
            // CaseSensitive flag is set.
            m_FPSpread.Search(0, text, CaseSensitive, false, entireSheet, searchBackWards, startrij, kol, eindrij, kol, ref row, ref col);
            return row;
        }

        /// <summary>
        /// Returns the active cell's text, unless the cell is being edited in a GeneralEditor with
        /// a selection, in which case it returns only the selected part.
        /// </summary>
        public string GeselecteerdeTekstInCel()
        {
            string geselecteerd = m_SheetView.ActiveCell.Text;
            if (this.BGetEditMode())
            {
                if (BGetEditingControl() is GeneralEditor ge && ge.SelectionLength > 0)
                {
                    geselecteerd = ge.SelectedText;
                }
            }
            return geselecteerd;
        }

        protected internal BNamedStyle GeefStyle(string styleName)
        {
            // The cast throws when the found named style is not a BNamedStyle.
            return (BNamedStyle)m_SheetView.NamedStyles.Find(styleName);
        }

        /// <summary>
        /// Builds the cell type for one formatted column from its data type. Boolean, Integer,
        /// Double and Tekst first ask _GeefSpeciaalCelTypeDlgte and use its result if it is not
        /// null. Datum always gets a DateTime type. Any other data type returns null.
        /// </summary>
        protected ICellType MaakCellType(BOpmaakKolom ok)
        {
            int bijzondereKolom = -1;

            // EDT: inspringing aanbrengen
            if ((!(m_Tabel is BGefilterdeTabel)) && (m_Tabel is IBijzondereTabel it))
            {
                // inspringing bepalen
                bijzondereKolom = it.BijzondereKolom("inspringen", ok._TabelKolomNr);
            }

            ICellType? cellType = null;

            switch (ok._Datatype._Datatype)
            {
                case EDatatype.Boolean:
                    // specifiek
                    if (_GeefSpeciaalCelTypeDlgte != null)
                    {
                        cellType = _GeefSpeciaalCelTypeDlgte(ok);
                    }

                    // normaal
                    if (cellType == null)
                    {
                        // Booleans are shown as whole numbers, with 0 decimals.
                        NumberCellType cct = m_Verdeler.MaakCellType(ECellType.Number) as NumberCellType;
                        cct.DecimalPlaces = 0;
                        cellType = cct;
                    }
                    break;

                case EDatatype.Integer:
                    // specifiek
                    if (_GeefSpeciaalCelTypeDlgte != null)
                    {
                        cellType = _GeefSpeciaalCelTypeDlgte(ok);
                    }

                    // normaal
                    if (cellType == null)
                    {
                        NumberCellType cct = m_Verdeler.MaakCellType(ECellType.Number) as NumberCellType;
                        cct.DecimalPlaces = 0;
                        cellType = cct;
                    }
                    break;

                case EDatatype.Double:
                    // specifiek
                    if (_GeefSpeciaalCelTypeDlgte != null)
                    {
                        cellType = _GeefSpeciaalCelTypeDlgte(ok);
                    }

                    // normaal
                    if (cellType == null)
                    {
                        // bepalen type van het eerste getal
                        EDoubleType type = ok._Datatype._DoubleType;

                        // A Double of Integer type whose G_DIGITS property is a BTGE_Integer with
                        // value 13 is built as a percentage instead.
                        if (type == EDoubleType.Integer)
                        {
                            // kan ook percentage zijn,
                            BToegepasteGridEigenschap tge = ok._Eigenschappen.GeefGridEigenschap(EgsID.G_DIGITS) as BToegepasteGridEigenschap;


                            if (tge != null)
                            {
                                BTGE_Integer tgeI = tge as BTGE_Integer;

                                if (tgeI != null && tgeI._Waarde == 13)
                                {
                                    type = EDoubleType.Percentage;
                                }
                            }
                        }

                        // bouwen celtype
                        if (type == EDoubleType.Currency)
                        {
                            CurrencyCellType cct = m_Verdeler.MaakCellType(ECellType.Currency) as CurrencyCellType;
                            // When a currency symbol is set, it is stored on the cell type but its
                            // display is turned off.
                            if (m_CurrencySymbol != null)
                            {
                                cct.CurrencySymbol = m_CurrencySymbol;
                                cct.ShowCurrencySymbol = false;
                            }
                            // 2 decimals are only a fallback. When the column carries its own
                            // decimals property, the verdeler-made cell type keeps its own
                            // setting. The percentage and number branches below follow the same
                            // rule.
                            if (ok._Eigenschappen.GeefGridEigenschap(EgsID.G_DOUBLE_AANTALDECIMALEN) == null)
                            {
                                cct.DecimalPlaces = 2;
                            }
                            cellType = cct;
                        }
                        else if (type == EDoubleType.Percentage)
                        {
                            PercentCellType pct = m_Verdeler.MaakCellType(ECellType.Percent) as PercentCellType;
                            if (ok._Eigenschappen.GeefGridEigenschap(EgsID.G_PERCENTAGE_AANTALDECIMALEN) == null)
                            {
                                pct.DecimalPlaces = 2;
                            }
                            cellType = pct;
                        }
                        else
                        {
                            NumberCellType nct = m_Verdeler.MaakCellType(ECellType.Number) as NumberCellType;
                            if (ok._Eigenschappen.GeefGridEigenschap(EgsID.G_NUMBER_AANTALDECIMALEN) == null)
                            {
                                nct.DecimalPlaces = 2;
                            }
                            cellType = nct;
                        }
                    }
                    break;

                case EDatatype.Datum:
                    {
                        cellType = m_Verdeler.MaakCellType(ECellType.DateTime) as DateTimeCellType;
                    }
                    break;

                case EDatatype.Tekst:
                    {
                        // specifiek
                        if (_GeefSpeciaalCelTypeDlgte != null)
                        {
                            cellType = _GeefSpeciaalCelTypeDlgte(ok);
                        }

                        // normaal
                        if (cellType == null)
                        {
                            // Text cells take one of three forms, in this order: a masked edit
                            // when a TypePicMask property exists, an indented tree-text cell when
                            // indentation applies, and otherwise a plain text cell.
                            int bijzondereInspringing = 0;
                            // Indentation needs both the special column and the
                            // PagTextNivoInspringen property. It is then 5 pixels, unless
                            // PagTextInspringPixels gives its own value.
                            if ((bijzondereKolom != -1) &&  // kolom moet aanwezig zijn en...
                                (ok._Eigenschappen.GeefGridEigenschap(EgsID.PagTextNivoInspringen) != null))
                            {
                                bijzondereInspringing = 5; // default.
                                BTGE_Integer? rii = ok._Eigenschappen.GeefGridEigenschap(EgsID.PagTextInspringPixels) as BTGE_Integer;
                                if (rii != null)
                                {
                                    bijzondereInspringing = rii._Waarde;
                                }
                            }

                            var maskEg = ok._Eigenschappen.GeefGridEigenschap(EgsID.TypePicMask) as BTGE_Tekst;

                            if (maskEg != null)
                            {
                                // Edit mask
                                cellType = m_Verdeler.MaakCellType(ECellType.Masked);
                                BEditMaskCellType? emct = cellType as BEditMaskCellType;
                                if (emct != null)
                                {
                                    emct._Inspringing = bijzondereInspringing;
                                    // The mask string is used both for editing and for display.
                                    emct._EditMasker = maskEg._Waarde;
                                    emct._ToonMasker = maskEg._Waarde;
                                }
                            }
                            else if (bijzondereInspringing != 0)
                            {
                                // Streepjescelltype
                                BEditTreeTextCellType sct = m_Verdeler.MaakCellType(ECellType.TreeText) as BEditTreeTextCellType;
                                sct._Inspringing = bijzondereInspringing;
                                cellType = sct;

                                // A length of 0 means no limit is set, and the cell type keeps its
                                // default MaxLength.
                                if (ok._Datatype._Lengte != 0)
                                {
                                    sct.MaxLength = ok._Datatype._Lengte;
                                }
                            }
                            else
                            {
                                // normale editcell
                                BEditTextCellType textCellType = m_Verdeler.MaakCellType(ECellType.Text) as BEditTextCellType;

                                // EDT: met zorg, want er is tevens sprake van inspringen
                                if (IsStuurcode(ok))
                                {
                                    textCellType._IsStuurcode = true;
                                    int stuurcodeLengte = GeefDefaultStuurcodeLengte();
                                    textCellType.MaxLength = stuurcodeLengte;
                                }
                                else
                                {
                                    if (ok._Datatype._Lengte != 0)
                                    {
                                        textCellType.MaxLength = ok._Datatype._Lengte;
                                    }
                                }

                                cellType = textCellType;
                            }
                            break;
                        }

                        break;
                    }
            }
            return cellType;
        }

        /// <summary>
        /// A column counts as a control code only when its declared length is 1 and its name equals
        /// the text form of EDatatype.Stuurcode. Both conditions must hold.
        /// </summary>
        private bool IsStuurcode(BOpmaakKolom ok)
        {
            bool isStuurcode = false;

            if (ok._Datatype._Lengte == 1)
            {
                string sStuurcode = SDatatype.AlsTekst(EDatatype.Stuurcode);

                if (ok._Naam == sStuurcode)
                {
                    isStuurcode = true;
                }
            }
            return isStuurcode;
        }

        /// <summary>
        /// Virtual, so subclasses can allow longer control codes. The base value is 1.
        /// </summary>
        public virtual int GeefDefaultStuurcodeLengte()
        {
            return 1;
        }

        /// <summary>Wijzig eerst de EGS waarde aan de betreffende style</summary>
        public bool WijzigStyle(EgsID stijlEgs, string stijlNaam, object egsWaarde)
        {
            // Only the row background-colour property with a Color value is handled. It returns
            // true only when the style exists and its colour actually changed, and false for every
            // other property or value.
            if (stijlEgs == EgsID.KleurRegelBackgroundKolom && egsWaarde is System.Drawing.Color kleur)
            {
                BNamedStyle? stijl = this.GeefStyle(stijlNaam);
                if (stijl != null && stijl.BackColor != kleur)
                {
                    stijl.BackColor = kleur;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region styles ///////////////////////////////////////////////////////////////////////////

        /// <summary> Bouwt de styles voor de grid van de gegeven opmaak </summary>
        public virtual BNamedStyleCollection MaakOpmaakStyles(BTabelOpmaak opmaak, bool merge)
        {
            // Convenience overload for callers that do not need the converter object back.
            BOpmaakNaarStyles? opmaakNaarStyle = null;
            return MaakOpmaakStyles(opmaak, merge, ref opmaakNaarStyle);
        }

        /// <summary> Bouwt de styles voor de grid van de gegeven opmaak </summary>
        public virtual BNamedStyleCollection MaakOpmaakStyles(BTabelOpmaak opmaak, bool merge, ref BOpmaakNaarStyles? opmaakNaarStyle)
        {
            // The sheet's own named-style collection is filled in place. Without merge it is
            // cleared first, so the styles of any earlier formatting are dropped.
            var stijlen = (BNamedStyleCollection)m_SheetView.NamedStyles;

            if (!merge)
            {
                stijlen.Clear();
            }

            KolomNamenInstellen(opmaak);

            // The converter does all its work in its constructor, so the collection is filled by
            // the time the next line reads it.
            opmaakNaarStyle = new BOpmaakNaarStyles(this, opmaak, m_FPSpread.Font, stijlen, merge);

            if (opmaak != null)
            {
                string defaultStyleName = opmaak.GeefStyleName();

                NamedStyle style = opmaakNaarStyle._NamedStyles.Find(defaultStyleName);
                // When the formatting names a default style that the conversion did not produce,
                // the sheet keeps its previous default style.
                if (style != null)
                {
                    m_SheetView.DefaultStyle = style;
                }
            }

            // Runs last, after the named styles and the default style are in place.
            MaakActieveRegelStyle();

            return (BNamedStyleCollection)m_SheetView.NamedStyles;
        }
        #endregion

        #region events ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Wraps the spread event in the grid's own event-args type and passes it to the registered
        /// delegate, if there is one.
        /// </summary>
        private void m_FPSpread_DragFillBlockCompleted(object sender, DragFillBlockCompletedEventArgs e)
        {
            if (_DragFillBlockCompletedDlgte != null)
            {
                _DragFillBlockCompletedDlgte(new BucGrid.BDragFillBlockCompletedEventArgs(e));
            }
        }
        #endregion

        #region onderdelen ///////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Creates the spread with one sheet, sets its appearance defaults and attaches every
        /// spread and sheet event handler. All handlers are attached here once, so they stay
        /// attached for the life of the control.
        /// </summary>
        private void InitializeComponent()
        {
            m_FPSpread = new FarPoint.Win.Spread.FpSpread();
            m_SheetView = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(m_FPSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_SheetView)).BeginInit();
            SuspendLayout();
            // 
            // FPSpread
            // 
            m_FPSpread.AccessibleDescription = "m_FPSpread, Sheet1, Row 0, Column 0";
            m_FPSpread.AutoClipboard = false;
            m_FPSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            m_FPSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            m_FPSpread.Location = new System.Drawing.Point(0, 0);
            m_FPSpread.Name = "m_FPSpread";
            m_FPSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            m_SheetView});
            m_FPSpread.Size = new System.Drawing.Size(270, 277);
            m_FPSpread.TabIndex = 0;
            m_FPSpread.TabStop = false;
            m_FPSpread.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            m_FPSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            m_FPSpread.EditModeOn += new System.EventHandler(m_FPSpread_EditModeOn);
            m_FPSpread.EditModeOff += new System.EventHandler(m_FPSpread_EditModeOff);
            m_FPSpread.RowHeightChanged += new FarPoint.Win.Spread.RowHeightChangedEventHandler(m_FPSpread_RowHeightChanged);
            m_FPSpread.ColumnWidthChanged += new FarPoint.Win.Spread.ColumnWidthChangedEventHandler(m_FPSpread_ColumnWidthChanged);
            m_FPSpread.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(m_FPSpread_SelectionChanged);
            m_FPSpread.SelectionChanging += new FarPoint.Win.Spread.SelectionChangingEventHandler(m_FPSpread_SelectionChanging);
            m_FPSpread.Change += new FarPoint.Win.Spread.ChangeEventHandler(m_FPSpread_Change);
            m_FPSpread.DragDrop += new System.Windows.Forms.DragEventHandler(m_FPSpread_DragDrop);
            m_FPSpread.DragOver += new System.Windows.Forms.DragEventHandler(m_FPSpread_DragOver);
            m_FPSpread.DragFillBlockCompleted += new FarPoint.Win.Spread.DragFillBlockCompletedEventHandler(m_FPSpread_DragFillBlockCompleted);
            m_FPSpread.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(m_FPSpread_LeaveCell);
            m_FPSpread.TextTipFetch += new FarPoint.Win.Spread.TextTipFetchEventHandler(m_FPSpread_TextTipFetch);
            m_FPSpread.Click += new System.EventHandler(m_FPSpread_Click);
            m_FPSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(m_FPSpread_CellClick);
            m_FPSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(m_FPSpread_CellDoubleClick);
            m_FPSpread.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(m_FPSpread_ComboCloseUp);
            m_FPSpread.ComboDropDown += new FarPoint.Win.Spread.EditorNotifyEventHandler(m_FPSpread_ComboDropDown);
            m_FPSpread.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(m_FPSpread_ComboSelChange);
            m_FPSpread.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(m_FPSpread_EditChange);
            m_FPSpread.TopChange += new FarPoint.Win.Spread.TopChangeEventHandler(m_FPSpread_TopChange);
            m_FPSpread.LeftChange += new FarPoint.Win.Spread.LeftChangeEventHandler(FPSpread_LeftChange);
            m_FPSpread.UserZooming += new FarPoint.Win.Spread.UserZoomingEventHandler(m_FPSpread_UserZooming);
            m_FPSpread.AutoSortingColumn += new FarPoint.Win.Spread.AutoSortingColumnEventHandler(m_FPSpread_AutoSortingColumn);
            m_FPSpread.AutoSortedColumn += new FarPoint.Win.Spread.AutoSortedColumnEventHandler(m_FPSpread_AutoSortedColumn);
            m_FPSpread.DoubleClick += new System.EventHandler(m_FPSpread_DoubleClick);
            m_FPSpread.Enter += new System.EventHandler(m_FPSpread_Enter);
            m_FPSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(m_FPSpread_KeyDown);
            m_FPSpread.KeyUp += new System.Windows.Forms.KeyEventHandler(m_FPSpread_KeyUp);
            m_FPSpread.Leave += new System.EventHandler(m_FPSpread_Leave);
            m_FPSpread.MouseDown += new System.Windows.Forms.MouseEventHandler(m_FPSpread_MouseDown);
            m_FPSpread.MouseMove += new System.Windows.Forms.MouseEventHandler(m_FPSpread_MouseMove);
            m_FPSpread.MouseUp += new System.Windows.Forms.MouseEventHandler(m_FPSpread_MouseUp);
            m_FPSpread.Paint += new System.Windows.Forms.PaintEventHandler(m_FPSpread_Paint);
            // 
            // SheetView
            // 
            m_SheetView.Reset();
            m_SheetView.SheetName = "Sheet1";
            m_SheetView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            m_SheetView.AutoGenerateColumns = false;
            m_SheetView.ColumnFooter.DefaultStyle.BackColor = Color.Empty;
            m_SheetView.ColumnFooter.DefaultStyle.ForeColor = Color.Empty;
            m_SheetView.ColumnFooter.DefaultStyle.Locked = false;
            m_SheetView.ColumnFooterSheetCornerStyle.BackColor = Color.Empty;
            m_SheetView.ColumnFooterSheetCornerStyle.ForeColor = Color.Empty;
            m_SheetView.ColumnFooterSheetCornerStyle.Locked = false;
            m_SheetView.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            m_SheetView.ColumnHeader.DefaultStyle.BackColor = Color.Empty;
            m_SheetView.ColumnHeader.DefaultStyle.ForeColor = Color.Empty;
            m_SheetView.ColumnHeader.DefaultStyle.Locked = false;
            m_SheetView.DefaultStyle.BackColor = Color.Empty;
            m_SheetView.DefaultStyle.ForeColor = Color.Empty;
            m_SheetView.DefaultStyle.Locked = false;
            m_SheetView.FilterBar.DefaultStyle.BackColor = Color.Empty;
            m_SheetView.FilterBar.DefaultStyle.ForeColor = Color.Empty;
            m_SheetView.FilterBar.DefaultStyle.Locked = false;
            m_SheetView.FilterBarHeaderStyle.BackColor = Color.Empty;
            m_SheetView.FilterBarHeaderStyle.ForeColor = Color.Empty;
            m_SheetView.FilterBarHeaderStyle.Locked = false;
            m_SheetView.RowHeader.DefaultStyle.BackColor = Color.Empty;
            m_SheetView.RowHeader.DefaultStyle.ForeColor = Color.Empty;
            m_SheetView.RowHeader.DefaultStyle.Locked = false;
            m_SheetView.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
            m_SheetView.SheetCornerStyle.BackColor = Color.Empty;
            m_SheetView.SheetCornerStyle.ForeColor = Color.Empty;
            m_SheetView.SheetCornerStyle.Locked = false;
            m_SheetView.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            m_SheetView.RowChanged += m_SheetView_RowChanged;
            // 
            // BucGrid
            // 
            this.m_SheetView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(m_FPSpread);
            Name = "BucGrid";
            Size = new System.Drawing.Size(270, 277);
            ((System.ComponentModel.ISupportInitialize)(m_FPSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_SheetView)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Nesting counter around suspending and resuming the spread's layout. Example: false,
        /// false, true, true makes the counter go 1, 2, 1, 0. Layout is suspended only on the first
        /// call and resumed only on the last.
        /// </summary>
        private class BHertekenen
        {
            private int m_Teller;
            /// <summary>
            /// A message recorded with ZetMelding while layout is suspended is shown once, when the
            /// outermost resume happens, and is then cleared.
            /// </summary>
            private BHertekenen.EMelding m_MeldingNummer;
            private readonly FarPoint.Win.Spread.FpSpread m_FPSpread;
            private readonly ITradClient _client = IoC.Resolve<ITradClient>();
            private readonly ILogger<BHertekenen> _logger = IoC.ResolveLogger<BHertekenen>();
            public enum EMelding
            {
                Geen,
                GetalTeGroot
            }
            public BHertekenen(FarPoint.Win.Spread.FpSpread spread)
            {
                m_FPSpread = spread;
            }

            public void Hertekenen(bool tekenen)
            {
                try
                {
                    if ((m_Teller == 0) && (!tekenen))
                    {
                        m_FPSpread.SuspendLayout();
                    }
                    // The counter changes even when SuspendLayout or ResumeLayout is not called,
                    // so every false call needs a matching true call.
                    m_Teller += tekenen ? -1 : +1;
                    if ((m_Teller == 0) && tekenen)
                    {
                        m_FPSpread.ResumeLayout();
                        if (m_MeldingNummer != EMelding.Geen)
                        {
                            ToonMelding();
                            m_MeldingNummer = EMelding.Geen;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogExceptionWithMessage(ex);
                }
            }

            public void ToonMelding()
            {
                switch (m_MeldingNummer)
                {
                    case BHertekenen.EMelding.GetalTeGroot:
                        // The resource text is formatted with a newline as its argument. For Geen,
                        // nothing is shown.
                        string sMelding = String.Format(ProjectResources.BRB0649, System.Environment.NewLine);

                        _client.ToonMelding(sMelding);
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Only stores the message. Showing it waits for the layout counter to return to zero
            /// in Hertekenen.
            /// </summary>
            public void ZetMelding(BHertekenen.EMelding meldingNummer)
            {
                m_MeldingNummer = meldingNummer;
            }
        }

        public partial class BOpmaakNaarStyles
        {
            private readonly BucGrid m_Grid;
            private readonly BTabelOpmaak? m_Opmaak;
            private Font? m_DefaultFont;
            private BNamedStyle? m_DefaultStyle;
            private readonly BNamedStyleCollection? m_NamedStyles;
            private readonly bool m_Merge;

            public BNamedStyleCollection _NamedStyles
            {
                get
                {
                    return m_NamedStyles;
                }
            }

            public BOpmaakNaarStyles(BucGrid grid, BTabelOpmaak? opmaak, Font defaultFont, BNamedStyleCollection? styles, bool merge)
            {
                m_Grid = grid;
                m_Opmaak = opmaak;
                m_DefaultFont = defaultFont;
                // With no collection given, a new empty one is used, so _NamedStyles is not null
                // after construction.
                m_NamedStyles = styles ?? new BNamedStyleCollection();
                m_Merge = merge;
                // Conversion runs right away, so a new instance already holds the converted
                // styles, and no separate call is needed.
                OmzettenNaarStyles();
            }
        }
        #endregion
    }
}
