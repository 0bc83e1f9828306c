/*
 * Shows a measurement-sheet (meetstaat) table in a spreadsheet grid and keeps its special columns
 * consistent. Table column 0 holds the stuurcode, column 1 the print flag and column 2 the active
 * flag; columns 1 and 2 are drawn as picture cells, and cumulative number columns get a formula
 * editor. Double-click, Space and Delete toggle the flags through ToggleActiefAfdrukken, which
 * also rewrites the stuurcode, while edits to the stuurcode flow back into the flags through
 * GegGridCelLeave and StuurCodeGewijzigd. Each toggle or stuurcode change is wrapped in
 * GroepeerOpdrachten calls so that it becomes one undo step. The owning BucBegrMeetstaat supplies
 * image lists, the model, the Meetstaat table and focus handling, and the grid keeps an empty last
 * row that the cursor is moved off after row inserts and deletes.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Infragistics.Win.UltraWinToolbars;

using TalviNix.BL.Brink;
using TalviNix.Interfaces;

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Hidden from the designer toolbox. Grid-to-table column mapping always goes through _Opmaak,
    /// because grid column indices differ from table column numbers (_TabelKolomNr).
    /// </summary>
    [ToolboxItem(false)]
    public class BucBegrMeetstaatGrid : BucGrid
    {
        /// <summary>
        /// Owner set once in the constructor; almost every method reads its Meetstaat,
        /// MeetstaatModel or image lists, so it must not be null for those paths.
        /// </summary>
        public BucBegrMeetstaat BucBegrMeetstaat { get; }

        /// <summary>
        /// Forwards the owner's measurement-completion toolbar tool.
        /// </summary>
        public ToolBase ComplMeting => BucBegrMeetstaat.ComplMeting;

        #region Properties

        /// <summary>
        /// Null-safe: yields null when there is no owner, which GeefSpeciaalCelType checks before
        /// indexing the model's columns.
        /// </summary>
        private IMeetstaatModel MeetstaatModel
        {
            get { return BucBegrMeetstaat?.MeetstaatModel; }
        }

        #endregion Properties

        #region Constructie en de-constructie

        public BucBegrMeetstaatGrid(BucBegrMeetstaat bucBegrMeetstaat, IROTabel tabel, BTabelOpmaak opmaak, bool tekenen)
            : base(tabel, opmaak, tekenen)
        {
            BucBegrMeetstaat = bucBegrMeetstaat;

            // Only installs this grid's cell-type callback when no delegate is set yet, so a
            // delegate assigned earlier is kept.
            if (_GeefSpeciaalCelTypeDlgte == null)
            {
                _GeefSpeciaalCelTypeDlgte = GeefSpeciaalCelType;
            }

            // Two row-header columns, with the automatic row text shown in the first one.
            BSetRowHeaderColumnCount(2);
            BSetRowHeaderAutoTextIndex(0);
            BSetColWidth(-1000, 16);  // 16 px
            BSetColWidth(-1001, 35);  // 35 px
        }
        #endregion Constructie en de-constructie
        #region Code

        /// <summary>
        /// Keeps the cursor off the trailing empty row. With 5 grid rows and row 4 active, row 3
        /// becomes active and highlighted; with only the empty row present (rc 0), the highlight is
        /// just cleared. Math.Max turns a missing active column (-1) into column 0.
        /// </summary>
        private void ControleerOpLaatsteRegel()
        {
            if (BGetActiveRowIndex() == (BGetRowCount() - 1))
            {
                // Naar de regel boven de lege regel wanneer actieve cel op de lege regel staat
                int actCol = Math.Max(0, BGetActiveColumnIndex());
                int rc = BGetRowCount() - 1;

                if (rc > 0)
                {
                    BSetActiveCell(actCol, rc - 1, true);
                    ToonAktieveRijKleur(rc - 1);
                }
                else
                {
                    ToonAktieveRijKleur(-1);
                }
            }
        }

        /// <summary>
        /// Meetstaat-specifieke opmaak van cellen.
        /// </summary>
        /// <param name="ok">BOpmaakKolom</param>
        protected ICellType GeefSpeciaalCelType(BOpmaakKolom ok)
        {
            // Stays null for ordinary columns, which signals that the default cell type should be
            // used.
            ICellType celType = null;

            switch (ok._TabelKolomNr)
            {
                case 1:
                    // Afdruk-kolom
                    celType = GeefPictureBoxCellType(BucBegrMeetstaat.IlAfdruken);
                    break;

                case 2:
                    // Kruisje
                    celType = GeefPictureBoxCellType(BucBegrMeetstaat.IlActief);
                    break;

                default:
                    IMeetstaatModel model = MeetstaatModel;

                    // Guards the index into the model's column list, since opmaak columns may
                    // refer to table columns the model does not describe.
                    if (model != null && ok._TabelKolomNr < model._Kolommen.Count)
                    {
                        // Only cumulative number columns get a number cell whose editor request is
                        // routed to OnGetEditorCelformule for formula editing.
                        if (model._Kolommen[ok._TabelKolomNr] is BMeetstaatGetalKolom kol && kol._MeetstaatRekenen == EMeetstaatRekenen.meetstaatCummulatieveWaarde)
                        {
                            var edit = new BEditNumberCellType(this)
                            {
                                _OnGetEditor = OnGetEditorCelformule
                            };

                            // Falls back to 2 decimals only when the column has no fixed-decimals
                            // property of its own.
                            if (ok._Eigenschappen.GeefGridEigenschap(EgsID.gsVASTEDECIMALEN) == null)
                            {
                                edit.DecimalPlaces = 2;
                            }

                            celType = edit;
                        }
                    }
                    break;
            }

            return celType;
        }

        /// <summary>
        /// Editor callback for cumulative columns: maps the active grid column back to its table
        /// column and asks the owner to edit the cell formula for the current row.
        /// </summary>
        private void OnGetEditorCelformule(object sender)
        {
            if (sender is not BEditNumberCellType)
            {
                return;
            }

            int kIndex = BGetActiveColumnIndex();
            BOpmaakKolom ok = _Opmaak.GeefKolom(kIndex);
            
            if (ok == null)
            {
                return;
            }

            BucBegrMeetstaat.WijzigCelformule(ok._TabelKolomNr, kIndex, GeefRijNummer());
        }

        private int GeefRijNummer()
        {
            int rIndex;
            // Checks the runtime type name as a string; in that case the active grid row is not a
            // sheet row, so the owner supplies the total row's row number instead.
            if (_Tabel.GetType().Name == "BTotaalRegelFilter")
            {
                rIndex = BucBegrMeetstaat.GeefRegelNummerTotaalRegel();
            }
            else
            {
                rIndex = BGetActiveRowIndex();
            }

            return rIndex;
        }

        /// <summary>
        /// Maakt een stylecollectie aan volgens het opgegeven tabelopmaak. Als er al een stylecollectie in de tabel aanwezig is,
        /// dan wordt deze overschreven.
        /// </summary>
        /// <param name="opmaak">BTabelOpmaak</param>
        /// <param name="merge">True-->wijzigingen merge; False-->hele collectie wordt vervangen</param>
        /// <returns>BNamedStyleCollection</returns>
        public override BNamedStyleCollection MaakOpmaakStyles(BTabelOpmaak opmaak, bool merge)
        {
            // Runs the base style building first, then adds picture header styles for columns 1
            // and 2 and, for Normal double columns, 5 decimals, limits of 99999999999.99998 and
            // -9999999999.99999 and each property's column action.
            BNamedStyleCollection colle = base.MaakOpmaakStyles(opmaak, merge);

            for (int c = 0; c < opmaak.AantalKolommen(); ++c)
            {
                BOpmaakKolom ok = opmaak.GeefKolom(c);

                switch (ok._TabelKolomNr)
                {
                    case 1:
                        MaakPictureBoxKopStyle(ok, BucBegrMeetstaat.IlAfdruken, 2, colle);
                        break;

                    case 2:
                        MaakPictureBoxKopStyle(ok, BucBegrMeetstaat.IlActief, 2, colle);
                        break;

                    default:
                        if (ok._Datatype._DoubleType == EDoubleType.Normaal)
                        {
                            BTGE_Integer dec = new BTGE_Integer(new SGridEigenschap(EgsID.G_DOUBLE_AANTALDECIMALEN), 5);
                            BTGE_Double max = new BTGE_Double(new SGridEigenschap(EgsID.GetalMaximum), 99999999999.99998);
                            BTGE_Double min = new BTGE_Double(new SGridEigenschap(EgsID.GetalMinimum), -9999999999.99999);

                            ok._Eigenschappen.Toevoegen(dec); ok.MaakKolomActie(dec);
                            ok._Eigenschappen.Toevoegen(max); ok.MaakKolomActie(max);
                            ok._Eigenschappen.Toevoegen(min); ok.MaakKolomActie(min);

                            // The input-revision property is only added with value 2 when the
                            // column has no integer property of that id yet, so an existing
                            // setting is kept.
                            if (ok._Eigenschappen.GeefGridEigenschap(EgsID.gsINVOERHERZIEN) is not BTGE_Integer hz)
                            {
                                hz = new BTGE_Integer(new SGridEigenschap(EgsID.gsINVOERHERZIEN), 2);
                                ok._Eigenschappen.Toevoegen(hz);
                                ok.MaakKolomActie(hz);
                            }
                        }
                        break;
                }
            }

            return colle;
        }

        /// <summary>
        /// Maakt, indien van toepassing, meetstaat-specifieke celtypes aan. 
        /// </summary>
        /// <param name="grid">BucGrid; Het aan te passen grid.</param>
        /// <param name="ok">BOpmaakKolom</param>
        /// <param name="kIndex">Int; Kolomindex in het grid</param>
        /// <param name="rIndex">Int; Rijindex in het grid</param>
        /// <returns>True als opmaak is aangepast, anders False.</returns>
        public bool MaakSpeciaalCelType(BucGrid grid, BOpmaakKolom ok, int kIndex, int rIndex)
        {
            // Works on the grid passed in, not necessarily this one; returns true only for the
            // print and active columns so the caller knows the cell was formatted here.
            bool speciaalType = false;

            switch (ok._TabelKolomNr)
            {
                case 2:
                    // Kruisje
                    grid.MaakPictureBoxCellType(kIndex, rIndex, BucBegrMeetstaat.IlActief, 1);
                    speciaalType = true;
                    break;

                case 1:
                    // Afdrukken
                    grid.MaakPictureBoxCellType(kIndex, rIndex, BucBegrMeetstaat.IlAfdruken, 1);
                    speciaalType = true;
                    break;
            }

            return speciaalType; // geen speciaal celtype voor de rest
        }

        /// <summary>
        /// Set clear the current measurement from the Dwg.
        /// </summary>
        private void NieuweMeting()
        {
            // No-op when no digitizer form is open.
            _client._DigitizerForm?.NieuweMeting();
        }

        /// <summary>
        /// Updates the active (table column 2) and repeat (table column 1) flags of a row after its
        /// stuurcode changed from oud to nieuw. Both codes are trimmed and null counts as empty, so
        /// "." and " . " are equal and nothing happens. The rules run in order and a later rule can
        /// overwrite an earlier one's write.
        /// </summary>
        public void StuurCodeGewijzigd(int col, int row, string stuurcodeNieuw, string stuurcodeOud)
        {
            string nieuw = stuurcodeNieuw?.Trim() ?? string.Empty;
            string oud = stuurcodeOud?.Trim() ?? string.Empty;

            if (nieuw == oud)
            {
                return;
            }

            const string KEURTEKENS = ".,";
            IFCTabel tabel = (IFCTabel)_Tabel;

            // Nieuwe stuurcode is commentaar

            if (BMeetstaat.IsCommentaarStuurcode(nieuw))
            {
                // Oude stuurcode was leeg of ook commentaar
                if (oud.Length == 0 || BMeetstaat.IsCommentaarStuurcode(oud))
                {
                    tabel.VeldInteger(2, row, 1); // actief = true

                    if (nieuw == "-")
                    {
                        tabel.VeldInteger(1, row, 1); // herhalen = true
                    }
                }
            }

            // Switching away from a comment code clears both flags.
            if (nieuw.Length == 0 || !BMeetstaat.IsCommentaarStuurcode(nieuw))
            {
                // Oude stuurcode was commentaar

                if (BMeetstaat.IsCommentaarStuurcode(oud))
                {
                    tabel.VeldInteger(1, row, 0); // herhalen = false
                    tabel.VeldInteger(2, row, 0); // actief = false
                }
            }

            // Nieuwe stuurcode is '.' of ','
            if (KEURTEKENS.Contains(nieuw, StringComparison.CurrentCulture) && oud == "-")
            {
                tabel.VeldInteger(1, row, 0); // herhalen = false
            }

            // Oude stuurcode was '.' of ','
            if (KEURTEKENS.Contains(oud, StringComparison.CurrentCulture) && nieuw == "-")
            {
                tabel.VeldInteger(1, row, 1); // herhalen = true
            }

            // Opmaakrij r+1 moet eventueel inspringen.

            BOpmaakKolom ok = _Opmaak.GeefKolom(col);
            // Only an edit in the stuurcode column can change the indentation of the following
            // opmaak row.
            if (ok._TabelKolomNr == 0) // stuurcode
            {
                int opmaakRijNr = row + 1; // Alleen ná van 
                int dataRijNr = row;       // waarde mag inspringen.

                // With 10 sheet rows aantalMeetstaatregels is 9, so only data rows 0 to 8 update
                // the indentation of opmaak row row + 1.
                int aantalMeetstaatregels = BucBegrMeetstaat.Meetstaat.AantalRijen() - 1;
                if (dataRijNr < aantalMeetstaatregels)
                {
                    char rijSoort = ((IROTabel)BucBegrMeetstaat.Meetstaat).RijSoort(dataRijNr);
                    IntrekkenOpmaakRij(opmaakRijNr, rijSoort);
                }
            }
        }

        /// <summary>
        /// For the print, active and stuurcode columns the source row's stuurcode is copied instead
        /// of the raw value, and GegGridCelLeave is run in forced mode so the flags are derived
        /// from that code; other columns use the base copy.
        /// </summary>
        public override void KopieerVeldVanRij(int tabelkolindex, int tabelcurrijindex, int tabelvanrijindex, int vanafCursorPos, bool skipnext)
        {
            if (tabelkolindex is BMeetstaat.COLNR_AFDRUKKEN or BMeetstaat.COLNR_ACTIEF or BMeetstaat.COLNR_STUURCODE)
            {
                int kIndex = _Opmaak.GeefKolomIndex(tabelkolindex);
                BMeetstaat mtst = _Tabel as BMeetstaat;

                if (mtst != null)
                {
                    string stuurcode = mtst.VeldString(BMeetstaat.COLNR_STUURCODE, tabelvanrijindex);

                    int actiefVanRij =
                        mtst.VeldInteger(BMeetstaat.COLNR_ACTIEF, tabelvanrijindex, out _);
                    int afdrukkenVanRij =
                        mtst.VeldInteger(BMeetstaat.COLNR_AFDRUKKEN, tabelvanrijindex, out _);

                    int actiefBinRij =
                        mtst.VeldInteger(BMeetstaat.COLNR_ACTIEF, tabelcurrijindex, out _);
                    int afdrukkenBinRij =
                        mtst.VeldInteger(BMeetstaat.COLNR_AFDRUKKEN, tabelcurrijindex, out _);

                    bool vulnaar = true;
                    if (tabelkolindex == BMeetstaat.COLNR_ACTIEF)
                    {
                        // Active column: nothing is copied when both rows already agree; if the
                        // print flags differ and the source row prints, "." is written instead of
                        // the source code.
                        if (actiefVanRij == actiefBinRij) vulnaar = false;
                        else if (afdrukkenVanRij != afdrukkenBinRij && afdrukkenVanRij != 0) stuurcode = ".";
                    }
                    else if (tabelkolindex == BMeetstaat.COLNR_AFDRUKKEN)
                    {
                        // Print column: equal flags mean no copy; a non-printing source row yields
                        // ".".
                        if (afdrukkenVanRij == afdrukkenBinRij) vulnaar = false;
                        else if (afdrukkenVanRij == 0) stuurcode = ".";
                    }

                    if (vulnaar)
                    {
                        if (BGetText(kIndex, tabelcurrijindex) != stuurcode)
                        {
                            BSetText(kIndex, tabelcurrijindex, stuurcode);
                        }

                        // Passing the stuurcode makes GegGridCelLeave force stuurcode handling on
                        // the stuurcode column, even though kIndex may be the flag column.
                        GegGridCelLeave(mtst, kIndex, tabelcurrijindex, true, stuurcode, tabelcurrijindex);
                    }

                    // Moves on to the next column only when the column is not pinned and the
                    // global copy-next option is on.
                    if (!_KolomVast && BucGridEgsVerdeler._sProgFntKopieRubriekNext)
                    {
                        GaNaarVolgendeKolom(kIndex, tabelcurrijindex, false);
                    }
                }
            }
            else
            {
                // Cumulative columns carry a formula string, which is copied in the table itself
                // before the base copy runs.
                BMeetstaatGetalKolom mkol = this.BucBegrMeetstaat.MeetstaatModel._Kolommen[tabelkolindex] as BMeetstaatGetalKolom;

                if (mkol != null && mkol._MeetstaatRekenen == EMeetstaatRekenen.meetstaatCummulatieveWaarde)
                {
                    BMeetstaat mst = this.BucBegrMeetstaat.Meetstaat;
                    string formule = mst.VeldString(tabelkolindex, tabelvanrijindex);
                    mst.VeldString(tabelkolindex, tabelcurrijindex, formule);
                }

                base.KopieerVeldVanRij(tabelkolindex, tabelcurrijindex, tabelvanrijindex, vanafCursorPos, skipnext);
            }
        }
        
        /// <summary>
        /// Always reports the double-click as handled. Header clicks (negative indices) and
        /// read-only tables go straight to the base behaviour.
        /// </summary>
        public override bool DoBGrid_DblClick(object sender, int kIndex, int rIndex)
        {
            if (kIndex < 0 || rIndex < 0 || _Tabel is IFCTabel tabel && tabel.AlleenLezen())
            {
                base.DoBGrid_DblClick(sender, kIndex, rIndex);
                return true;
            }

            // A locked column swallows the double-click without any action.
            if (BGetLock(kIndex, -1)) return true;
            int tkIndex = _Opmaak.GeefKolom(kIndex)._TabelKolomNr;
            switch (tkIndex)
            {
                case 1: ToggleAfdrukken(rIndex, false, ProjectResources.BRB0430); break;
                case 2: ToggleActief(rIndex, false, ProjectResources.BRB0429); break;
                default: base.DoBGrid_DblClick(sender, kIndex, rIndex); break;
            }

            return true;
        }

        /// <summary>
        /// Flips the given flag column between 0 and 1 and writes the stuurcode that matches the
        /// new state: active on gives ".", active off " ", print on "-", print off ".". Other
        /// column numbers and non-BMeetstaat tables are ignored.
        /// </summary>
        public void ToggleActiefAfdrukken(int tabelKolomNr, int rijNr)
        { // tabelKolomNr is kolom voor toggelen (actief of afdrukken)
            if (tabelKolomNr != BMeetstaat.COLNR_ACTIEF && tabelKolomNr != BMeetstaat.COLNR_AFDRUKKEN) return;
            if (!(_Tabel is BMeetstaat mtst)) return;

            // The row highlight is cleared during the change and reapplied to rijNr at the end.
            ToonAktieveRijKleur(-1);

            int actiefOud = ((IROTabel)mtst).VeldInteger(BMeetstaat.COLNR_ACTIEF, rijNr, out bool isnull);
            // A null active value marks a deleted row, which is left untouched.
            if (isnull) return; // niets doen, rij is gedelete-d

            int oldactief = mtst.VeldInteger(tabelKolomNr, rijNr, out _);
            // Everything after this only happens when the flag write succeeds.
            if (((IFCTabel)mtst).VeldInteger(tabelKolomNr, rijNr, oldactief == 0 ? 1 : 0))
            { // oldactief == 0 -> toggle naar 1 (=actief)
                string stuurcode;
                if (tabelKolomNr == BMeetstaat.COLNR_ACTIEF)
                {
                    if (oldactief == 0)
                    {
                        stuurcode = ".";
                    }
                    else
                    {
                        stuurcode = " ";
                    }
                }
                else
                {
                    if (oldactief == 0)
                    {
                        stuurcode = "-";
                    }
                    else
                    {
                        stuurcode = ".";
                    }
                }

                mtst.VeldString(BMeetstaat.COLNR_STUURCODE, rijNr, stuurcode);

                // When the active value differs from its value before the toggle, the whole view
                // is refreshed; otherwise only the changed rows are redrawn.
                if (actiefOud != mtst.VeldInteger(BMeetstaat.COLNR_ACTIEF, rijNr, out _) && _VerversenDlgte != null)
                { // Geheel verversen is namelijk EIS bij verplaatsen meetstaatrgels
                    _VerversenDlgte(ETeVerversen.Alles);
                }
                else
                {
                    TekenGewijzigdeRijen();
                }
            }

            ToonAktieveRijKleur(rijNr);
        }

        /// <summary>
        /// Locked columns and read-only tables ignore key-ups entirely. Space on a flag column
        /// toggles it and returns before the base handler, so the key is not processed twice.
        /// </summary>
        public override void DoBGrid_KeyUp(KeyEventArgs e)
        {
            if (BGetLock(BGetActiveColumnIndex(), -1)) return;
            if (_Tabel is IFCTabel tbl && tbl.AlleenLezen()) return;
            if (e.KeyCode == Keys.Space)
            {
                int kIndex = BGetActiveColumnIndex();
                int rIndex = BGetActiveRowIndex();

                switch (_Opmaak.GeefKolom(kIndex)._TabelKolomNr)
                {
                    case 1: ToggleAfdrukken(rIndex, false, ProjectResources.BRB0432); return;
                    case 2: ToggleActief(rIndex, false, ProjectResources.BRB0431); return;
                }
            }
            base.DoBGrid_KeyUp(e);
        }

        /// <summary>
        /// With alleenUit set, as for the Delete key, an already inactive row is left alone, so
        /// Delete can only switch the flag off. The first GroepeerOpdrachten call closes earlier
        /// commands; the second bundles this toggle under titel and the view number as one undo
        /// step.
        /// </summary>
        private void ToggleActief(int rIndex, bool alleenUit, string titel)
        {
            if (alleenUit && _Tabel.VeldInteger(BMeetstaat.COLNR_ACTIEF, rIndex, out _) == 0) return;
            IMeetstaatDocument doc = this.BucBegrMeetstaat.Meetstaat._MeetstaatDocument;
            doc.GroepeerOpdrachten(); // eerdere opdrachten worden afgesloten
            ToggleActiefAfdrukken(BMeetstaat.COLNR_ACTIEF, rIndex);
            doc.GroepeerOpdrachten(this.BucBegrMeetstaat.Meetstaat._ViewNr, titel);
        }

        /// <summary>
        /// Same pattern as ToggleActief, applied to the print flag.
        /// </summary>
        private void ToggleAfdrukken(int rIndex, bool alleenUit, string titel)
        {
            if (alleenUit && _Tabel.VeldInteger(BMeetstaat.COLNR_AFDRUKKEN, rIndex, out _) == 0) return;
            IMeetstaatDocument doc = this.BucBegrMeetstaat.Meetstaat._MeetstaatDocument;
            doc.GroepeerOpdrachten(); // eerdere opdrachten worden afgesloten
            ToggleActiefAfdrukken(BMeetstaat.COLNR_AFDRUKKEN, rIndex);
            doc.GroepeerOpdrachten(this.BucBegrMeetstaat.Meetstaat._ViewNr, titel);
        }

        public void ToggleActief()
        {
            ToggleActief(BGetActiveRowIndex(), false, ProjectResources.BRB0429);
        }

        public void ToggleAfdrukken()
        {
            ToggleAfdrukken(BGetActiveRowIndex(), false, ProjectResources.BRB0430);
        }

        /// <summary>
        /// Delete on a flag column can only clear it; Alt+Up/Down swaps the active row with its
        /// neighbour. The base handler always runs afterwards, for shortcuts such as Ctrl+S.
        /// </summary>
        public override void DoBGrid_KeyDown(KeyEventArgs e)
        {
            int rIndex = BGetActiveRowIndex();

            if (e.KeyCode == Keys.Delete)
            {
                int kIndex = BGetActiveColumnIndex();
                switch (_Opmaak.GeefKolom(kIndex)._TabelKolomNr)
                {
                    case 0: break;
                    case 1:
                        ToggleAfdrukken(rIndex, true, ProjectResources.BRB0434);
                        break;

                    case 2:
                        ToggleActief(rIndex, true, ProjectResources.BRB0433);
                        break;
                }
            }

            if (e.Alt)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    VerwisselRijen(rIndex, e.KeyCode == Keys.Down);
                }
            }

            base.DoBGrid_KeyDown(e); // als ctrl-s, etc.
        }

        /// <summary>
        /// maxrow excludes the trailing empty row: with 6 grid rows it is 4, so row 3 moving down
        /// becomes 4 while row 4 stays. Rows at either end leave origrow equal to row and nothing
        /// happens.
        /// </summary>
        public void VerwisselRijen(int row, bool omlaag)
        {
            int origrow = row;
            int maxrow = BGetRowCount() - 2; // Dit stopt op de regel boven lege regel

            if (omlaag && row < maxrow)
            {
                row += 1;
            }
            else if (!omlaag && row > 0)
            {
                row -= 1;
            }

            if (origrow != row)
            {
                // After the table swap the grid is wiped and redrawn, the cursor follows the moved
                // row, the whole view is refreshed and the active cell is scrolled into view.
                BucBegrMeetstaat.Meetstaat.RijVerwisselen(origrow, row);
                WisGegevens(false, false);
                Tekenen();
                BSetActiveRowIndex(row);
                _VerversenDlgte?.Invoke(ETeVerversen.Alles);
                BucBegrMeetstaat.GegGrid.BShowActiveCell(EGridToonRij.Nearest);
            }
        }

        /// <summary>
        /// The measurement link is only checked once the control handle exists. A single-space
        /// stuurcode is emptied on entry when the column has no selection list, so the user starts
        /// from empty text.
        /// </summary>
        public override bool OnCelEnter(int kolomNr, int rijNr)
        {
            if (Created)
            {
                TestNieuwMeting(kolomNr, rijNr);
            }

            BOpmaakKolom ok = _Opmaak.GeefKolom(kolomNr);
            if (ok._TabelKolomNr == 0)
            { // stuurcode
                if (!ok.HeeftSelecteren() && BGetText(kolomNr, rijNr) == " ") BSetText(kolomNr, rijNr, "");
            }

            return base.OnCelEnter(kolomNr, rijNr);
        }

        /// <summary>
        /// Compares the digitizer's current measurement link (column, sheet id, row id, row kind)
        /// with the entered cell; any difference clears the measurement in the drawing. Without a
        /// digitizer form or link nothing happens.
        /// </summary>
        private void TestNieuwMeting(int kol, int rij)
        {
            if (_client._DigitizerForm is null)
            {
                return;
            }

            BMetingKoppeling koppeling = BDigitizerForm.GeefMetingKoppeling();
            
            if (koppeling == null)
            {
                return;
            }

            BOpmaakKolom ok = _Opmaak.GeefKolom(kol);
            BMeetstaatRegel mr = BucBegrMeetstaat.Meetstaat.GeefRegel(rij, false);

            if (ok == null)
            {
                return;
            }
            int kolsoort = ok._TabelKolomNr;
            int mstid = BucBegrMeetstaat.Meetstaat._Id;
            int regelid = mr._Id;
            EMetingRegelSoort mrsoort = EMetingRegelSoort.Meetstaat;

            if (koppeling._KolomId != kolsoort || koppeling._MstId != mstid || koppeling._RegelId != regelid || koppeling._RegelSoort != mrsoort)
            {
                NieuweMeting();
            }
        }

        /// <summary>
        /// WijzigingInCel is a normal user edit; the Forceer modes make GegGridCelLeave treat a
        /// stuurcode passed by code as the new stuurcode even if the cell was not edited.
        /// </summary>
        private enum EWijzigMode
        {
            WijzigingInCel = 0,
            ForceerStkCommentaar = 1,
            ForceerStkInvoer = 2,
            ForceerStkElement = 3,
        }

        /// <summary>
        /// Translates the grid row to a sheet row: a BMeetstaat uses the same index, a filtered
        /// table maps through its filter, e.g. filter [3,7,9] and grid row 1 give sheet row 7. Any
        /// other table, or a row outside the filter, goes to the base handler.
        /// </summary>
        public override bool OnCelLeave(int col, int row, bool gridFocus)
        {
            if (_Tabel is BMeetstaat mtst)
            {
                return GegGridCelLeave(mtst, col, row, gridFocus, null, row);
            }

            if (_Tabel is BGefilterdeTabel gft)
            {
                mtst = gft._BronTabel as BMeetstaat;
                int[] filter = gft.GeefFilter();
                if (mtst != null && filter != null && filter.Length > row)
                {
                    return GegGridCelLeave(mtst, col, row, gridFocus, null, filter[row]);
                }
            }

            return base.OnCelLeave(col, row, gridFocus);
        }

        /// <summary>
        /// row is the grid row and rijNr the sheet row. A non-null stuurcode selects a Forceer
        /// mode; a stuurcode matching none of the three tests leaves the mode at WijzigingInCel.
        /// </summary>
        private bool GegGridCelLeave(BMeetstaat mtst, int col, int row, bool gridFocus, string stuurcode, int rijNr)
        {
            EWijzigMode wijzigmode = EWijzigMode.WijzigingInCel;
            bool groepeerOpdr = false;

            if (stuurcode != null)
            {
                if (BMeetstaat.IsCommentaarStuurcode(stuurcode))
                {
                    wijzigmode = EWijzigMode.ForceerStkCommentaar;
                }
                else if (" " == stuurcode)
                {
                    wijzigmode = EWijzigMode.ForceerStkInvoer;
                }
                else if (BMeetstaat.IsElementStuurcode(stuurcode))
                {
                    wijzigmode = EWijzigMode.ForceerStkElement;
                }
            }

            int nwcol = col;
            // Stuurcode handling runs only when the cell was edited or a mode is forced.
            if (_WijzigingInCel || wijzigmode != EWijzigMode.WijzigingInCel)
            {
                BOpmaakKolom ok = _Opmaak.GeefKolom(col);
                int tkIndex = ok._TabelKolomNr;

                if (wijzigmode != EWijzigMode.WijzigingInCel || tkIndex == 0)
                {
                    // In a forced mode the work is redirected to the grid column showing the
                    // stuurcode; when that column is not shown (-1), tkIndex keeps its value.
                    if (wijzigmode != EWijzigMode.WijzigingInCel)
                    {
                        // Controle tijdens code uitvoeren
                        int metStkCol = _Opmaak.GeefKolomIndex(0);

                        if (metStkCol != -1)
                        {
                            tkIndex = 0;
                            nwcol = metStkCol;
                        }
                    }

                    if (tkIndex == 0) // stuurcode
                    {
                        string nieuw = string.Empty;
                        // ForceerStkInvoer leaves nieuw empty, so a forced " " is handled as an
                        // empty code.
                        switch (wijzigmode)
                        {
                            case EWijzigMode.WijzigingInCel:
                                nieuw = (string)BGetValue(col, row);
                                break;

                            case EWijzigMode.ForceerStkCommentaar:
                            case EWijzigMode.ForceerStkElement:
                                nieuw = stuurcode;
                                break;

                            default: break;
                        }

                        BMeetstaatRegel mr = mtst.GeefRegel(rijNr, false);

                        // Niet wijzigen indien nieuwe tekst een automatische tekst is.
                        if (!string.IsNullOrEmpty(nieuw) && " ?.&+#*T,-".IndexOf(nieuw[0]) < 0 || nieuw == "T" && wijzigmode == EWijzigMode.WijzigingInCel)
                        {
                            BSetValue(col, row, mr._Stuurkode);
                            return true;
                        }

                        // Remembers whether a command group was opened, so that after the base
                        // leave the changes are grouped under one undo title.
                        groepeerOpdr = mtst._MeetstaatDocument.GroepeerOpdrachten();
                        string oud = mr._Stuurkode;
                        StuurCodeGewijzigd(nwcol, row, nieuw, oud);

                        if (stuurcode != null)
                        {
                            _WijzigingInCel = true; // Cel komt net in beeld; cel al elders gemaakt
                        }
                    }
                }
            }

            // In forced mode the base leave runs on the stuurcode column, not on the column the
            // user left.
            bool retval = base.OnCelLeave(nwcol, row, gridFocus);

            if (groepeerOpdr)
            {
                BucBegrMeetstaat.GroepeerOpdrachten(ProjectResources.BRB0439);
            }

            return retval;
        }

        /// <summary>
        /// With only the empty row present, the active-row colour and font are reset before
        /// inserting; after a successful insert the cursor is moved off the empty row.
        /// </summary>
        public override bool OnRegelBij(bool ervoor)
        {
            if (BGetRowCount() == 1)
            {
                BSetActiveRowBackColor(System.Drawing.Color.Empty);
                BSetActiveRowFont(null);
            }
            bool retval = base.OnRegelBij(ervoor);

            if (retval)
            {
                ControleerOpLaatsteRegel();
            }

            return retval;
        }

        /// <summary>
        /// Entering the grid always clears the current digitizer measurement.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            NieuweMeting();
        }

        /// <summary>
        /// Asks the sheet whether the active row may be deleted; a non-empty message is shown as a
        /// warning and the delete is cancelled. After a delete the cursor is moved off the empty
        /// row.
        /// </summary>
        protected override void OnRegelUit()
        {
            int index = BGetActiveRowIndex();
            BSelectie sel = new BSelectie(index, index + 1);

            string message = BMeetstaatOpdracht_RijenVerwijderen.KanMeetstaatregelsVerwijderen(BucBegrMeetstaat.Meetstaat, sel);
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(message, ProjectResources.BRB0808, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            base.OnRegelUit();
            ControleerOpLaatsteRegel();
        }

        protected override void BGridGotFocus()
        {
            // Focus handling is delegated to the owner, passing this grid.
            BucBegrMeetstaat.BGridGotFocus(this);
        }

        protected override void BGridLostFocus()
        {
            BucBegrMeetstaat.BGridLostFocus(this);
            // A pending cell edit is saved when focus leaves, passing whether the cell was
            // changed.
            BewaarCel(_WijzigingInCel);
        }

        #endregion Code
    }
}
