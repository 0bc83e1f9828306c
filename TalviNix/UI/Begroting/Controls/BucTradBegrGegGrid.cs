/*
 * A budget-data grid built on BucGrid that shows the active, print and measurement columns as
 * image cells taken from the image lists of the BTradRefChild passed in. It turns double-clicks
 * and the space key on those columns into status changes on that child's budget control. The
 * constructor stores the child, registers GeefSpeciaalCelType as the delegate for choosing a
 * column's cell type, and hooks header text substitution. MaakOpmaakStyles adds the status styles,
 * the header image styles and six shaded element-row variants. Most members dereference
 * m_TradRefChild, so the grid is meant to be built through the constructor that receives it.
 */
using System.Drawing;
using TalviNix.Interfaces;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using FarPoint.Win.Spread.CellType;

namespace TalviNix.UI.Begroting.Controls
{
    /// <summary>
    /// Het grid van het tradionele begrotingsgegevensform.
    /// </summary>
    public class BucTradBegrGegGrid : BucGrid
    {

        #region members
        /// <summary>
        /// Source of the image lists, the budget control (_UcBegroting) and the budget UI that the
        /// cell types, styles and status toggles use; set only by the parameterised constructor.
        /// </summary>
        protected BTradRefChild m_TradRefChild;

        /// <summary>
        /// Style names registered in MaakOpmaakStyles; being public constants, other code can
        /// assign the same styles to cells by name.
        /// </summary>
        public const string c_StylePassiefBedrag = "PassiefBedrag";
        public const string c_StyleTotMetFaktoren = "TotMetFaktoren";

        #endregion

        /// <summary>
        /// Leaves m_TradRefChild null and registers no cell-type delegate, so the status and image
        /// features do not work on an instance made this way.
        /// </summary>
        public BucTradBegrGegGrid()
        {
        }

        #region constructor(s)
        /// <summary>
        /// Passes false as the third base argument, next to the table and its layout.
        /// </summary>
        public BucTradBegrGegGrid(
            BTradRefChild tradRefChild,
            IROTabel tabel, BTabelOpmaak opmaak) : base(tabel, opmaak, false)
        {
            this.m_TradRefChild = tradRefChild;
            // Registering this delegate lets the base grid ask this class for each column's cell
            // type through GeefSpeciaalCelType.
            _GeefSpeciaalCelTypeDlgte = new Grid_GeefSpeciaalCelTypeDlgte(GeefSpeciaalCelType);
            // Header text substitution is hooked up only when both the child and its budget UI
            // exist; otherwise the headers keep their layout text.
            if (tradRefChild != null)
            {
                BBegrotingTabel begrUi = tradRefChild._BegrotingUi;
                if (begrUi != null)
                    KolomkoptekstAanpassing(new Grid_KolomkoptekstAanpassenDlgte(begrUi.TekstSubstitueren));
            }
        }
        #endregion
        #region protected methods
        /// <summary>
        /// Maak (eventueel) een afwijkend celtype voor de betreffende cel.
        /// </summary>
        /// <param name="grid">Het grid waarin deze cel voorkomt.</param>
        /// <param name="ok">De opmaakkolom met de gegevens van deze kolom.</param>
        /// <param name="kIndex">Het kolomnummer.</param>
        /// <param name="rIndex">Het rijnummer.</param>
        /// <returns>True, wanneer het (specifieke) type van deze cel is vastgesteld.</returns>
        protected bool MaakSpeciaalCelType(BucGrid grid, BOpmaakKolom ok, int kIndex, int rIndex)
        {
            // Chooses the image list by the table column number of the layout column; each matched
            // branch returns true so the caller keeps the cell type set here.
            if (ok._TabelKolomNr == BTradRefChild.cACT_MODUS) // Actief.
            {
                // The enum value passed with the image list is a cast integer, the same one
                // MaakOpmaakStyles passes for this column's header style.
                MaakPictureBoxCellType(kIndex, rIndex, m_TradRefChild._ilActModus,
                    (int)BOnderbouwing.ESoort.GRBcomp);
                return true;
            }
            else if (ok._TabelKolomNr == BTradRefChild.cAFD_MODUS) // Afdruk.
            {
                MaakPictureBoxCellType(kIndex, rIndex, m_TradRefChild._ilAfdModus,
                    (int)BOnderbouwing.ESoort.Bedrag);
                return true;
            }
            else if (ok._TabelKolomNr == BTradRefChild.cMETEN) // Meetstaatberekening.
            {
                MaakPictureBoxCellType(kIndex, rIndex, m_TradRefChild._ilMeten,
                    (int)BRegelMeten.ESoort.Getal);
                return true;
            }
            // Any other column keeps the type the caller would give it otherwise.
            return false;
        }

        /// <summary>
        /// Geef (eventueel) een afwijkend celtype voor de celinhoud.
        /// </summary>
        /// <param name="ok">De opmaakkolom met de gegevens van deze kolom.</param>
        /// <returns>Het celtype van deze kolom danwel null.</returns>
        protected ICellType GeefSpeciaalCelType(BOpmaakKolom ok)
        {
            // Stays null for unmatched columns, which tells the caller to use the default cell
            // type.
            ICellType ct = null;
            switch (ok._TabelKolomNr)
            {
                // Only this case uses a cell type not built from an image list.
                case BTradRefChild.cBESCHIKBAARHEIDSSTATUS: // Beschikbaarheidsstatus ontwerp/voorstel
                    ct = GeefBeschikbaarheidsStatusCellType();
                    System.Diagnostics.Debug.Assert(ct != null);
                    break;
                // Column 1088 is treated exactly like the auto-mode column and gets the
                // active-mode images.
                case BTradRefChild.cCJ_AUTOMODUS:
                case 1088:
                    ct = GeefPictureBoxCellType(m_TradRefChild._ilActModus);
                    System.Diagnostics.Debug.Assert(ct != null);
                    break;
                // Each screen column is paired with its print variant (the _AFDR constant), so
                // both show the same image list.
                case BTradRefChild.cACT_MODUS:
                case BTradRefChild.cACT_MODUS_AFDR: // Actief
                    ct = GeefPictureBoxCellType(m_TradRefChild._ilActModus);
                    System.Diagnostics.Debug.Assert(ct != null);
                    break;
                case BTradRefChild.cAFD_MODUS:
                case BTradRefChild.cAFD_MODUS_AFDR: // Afdruk
                    ct = GeefPictureBoxCellType(m_TradRefChild._ilAfdModus);
                    System.Diagnostics.Debug.Assert(ct != null);
                    break;
                case BTradRefChild.cMETEN:
                case BTradRefChild.cMETEN_AFDR: // Meetstaatberekening
                    ct = GeefPictureBoxCellType(m_TradRefChild._ilMeten);
                    System.Diagnostics.Debug.Assert(ct != null);
                    break;
            }
            return ct;
        }

        /// <summary>
        /// Geef de begrotingsregel die hoort bij het opgegeven (gesorteerde) rijnummer.
        /// </summary>
        /// <param name="rijNr">Het (gesorteerde) rijnummer.</param>
        /// <returns>Die regel.</returns>
        protected virtual IBegrotingsRegel GeefBegrotingsRegel(int rijNr)
        {
            // Row numbers arrive in sorted grid order; only the filtered table needs them
            // translated before the budget is asked.
            if (_Tabel is BGefilterdeTabel)
            {
                int begrotingsRegelNr = ((BGefilterdeTabel)_Tabel).GeefFilter()[rijNr];
                return m_TradRefChild._BegrotingUi.GeefBegrotingsRegel(begrotingsRegelNr);
            }
            else if (_Tabel is BMiddelenGebruik)
            {
                return ((BMiddelenGebruik)_Tabel).GeefBegrotingsRegel(rijNr);
            }
            else if (_Tabel is BBegrotingUi)
            {
                return ((BBegrotingUi)_Tabel).GeefBegrotingsRegel(rijNr);
            }
            // Any other table type yields null, so callers must handle a missing line.
            return null;
        }
        #endregion protected methods
        #region overriden stuff
        protected override void OnRegelUit()
        {
            base.OnRegelUit();
        }

        public override int GeefDefaultStuurcodeLengte()
        {
            return 2;
        }

        public override bool DoBGrid_DblClick(object sender, int kIndex, int rIndex)
        {
            // Header clicks (negative index) and read-only tables get the base behaviour, and true
            // is returned with no status change.
            if (kIndex < 0 || rIndex < 0 || (_Tabel is IFCTabel && ((IFCTabel)_Tabel).AlleenLezen()))
            {
                base.DoBGrid_DblClick(sender, kIndex, rIndex);
                return true;
            }
            // A locked column swallows the double-click: true is returned and nothing changes.
            if (BGetLock(kIndex, -1))
            {
                return true;
            }
            BOpmaakKolom ko = _Opmaak.GeefKolom(kIndex);
            // Double-clicks on table columns 17 and 18 are consumed without any action.
            if (ko._TabelKolomNr == 18 ||
                ko._TabelKolomNr == 17)
            {
                return true;
            }
            if (ko._TabelKolomNr == BTradRefChild.cACT_MODUS)
            {
                // The active-row colour is cleared before the status change and set again after
                // it, so the row is repainted with its new status.
                ToonAktieveRijKleur(-1);
                m_TradRefChild._UcBegroting.SetActiefStatus(rIndex, -1, true);
                ToonAktieveRijKleur(rIndex);
            }
            else if (ko._TabelKolomNr == BTradRefChild.cCJ_AUTOMODUS)
            {
                ToonAktieveRijKleur(-1);
                m_TradRefChild._UcBegroting.ToggleBlokkeerStatus(rIndex);
                ToonAktieveRijKleur(rIndex);
            }
            else if (ko._TabelKolomNr == BTradRefChild.cAFD_MODUS)
            {
                ToonAktieveRijKleur(-1);
                // A filtered table needs the sorted-row translation of GeefBegrotingsRegel;
                // otherwise the line is fetched directly from the child's budget table.
                IBegrotingsRegel ibgr = _Tabel is BGefilterdeTabel ? GeefBegrotingsRegel(rIndex) : m_TradRefChild.GeefBegrotingTabel().GeefBegrotingsRegel(rIndex);
                // Only surcharge lines cycle through print markers; every other kind just toggles
                // its line status.
                if (ibgr._OnderbouwingType == TalviNix.BL.EOnderbouwing.Opslagpost)
                {
                    // The new marker is written to the line the child reports as active, not
                    // looked up from rIndex.
                    int bkNr = m_TradRefChild.GeefActieveBegrotingsRegel();
                    string nieuwAfdrukstatus = ibgr.GeefString(BBegrotingsRegel.EGegeven.AfdrukStatus, true);
                    // The print marker cycles ',' to '.' to '-' to none; for example a line
                    // showing ',' gets '.' written and its rows redrawn.
                    switch (nieuwAfdrukstatus)
                    {
                        case ",":
                            nieuwAfdrukstatus = ".";
                            break;
                        case ".":
                            nieuwAfdrukstatus = "-";
                            break;
                        case "-":
                            // A null marker skips the write below; the line status is toggled
                            // instead.
                            nieuwAfdrukstatus = null;
                            m_TradRefChild._UcBegroting.SetRegelStatus(null, rIndex, -1, true);
                            break;
                        default:
                            // A line without a marker that is set to not print is toggled back,
                            // and the marker read above is kept; any other line starts the cycle
                            // at ','.
                            if (ibgr._AfdrukStatus == ERegelStatus.NIET_AFDRUKKEN)
                            {
                                m_TradRefChild._UcBegroting.SetRegelStatus(null, rIndex, -1, true);
                                break;
                            }
                            nieuwAfdrukstatus = ",";
                            break;
                    }
                    if (nieuwAfdrukstatus != null)
                    {
                        bool isOk;
                        // The success flag is not examined afterwards; repainting the rows and
                        // refreshing the line window follow in any case.
                        m_TradRefChild._BegrotingUi._Begroting.WijzigStringBgrRegel(true, bkNr,
                            BBegrotingsRegel.EGegeven.AfdrukStatus, nieuwAfdrukstatus,
                            null,
                            out isOk);
                        TekenGewijzigdeRijen();
                        m_TradRefChild._UcBegroting.RegelVensterVerversen(rIndex);
                    }
                }
                else
                {
                    m_TradRefChild._UcBegroting.SetRegelStatus(null, rIndex, -1, true);
                }
                ToonAktieveRijKleur(rIndex);
            }
            else
            {
                base.DoBGrid_DblClick(sender, kIndex, rIndex);
            }
            return true;
        }

        public override void DoBGrid_KeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            // Key releases are ignored on a locked active column and on read-only tables, and the
            // base handler is then skipped as well.
            if (BGetLock(BGetActiveColumnIndex(), -1))
            {
                return;
            }
            if ((_Tabel is IFCTabel && ((IFCTabel)_Tabel).AlleenLezen()))
            {
                return;
            }
            // Space toggles the same three statuses a double-click does, except that a surcharge
            // line's print column is toggled directly with no marker cycle.
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                int kIndex = BGetActiveColumnIndex();
                int rIndex = BGetActiveRowIndex();
                BOpmaakKolom ko = _Opmaak.GeefKolom(kIndex);
                if (ko._TabelKolomNr == BTradRefChild.cACT_MODUS)
                {
                    ToonAktieveRijKleur(-1);
                    m_TradRefChild._UcBegroting.SetActiefStatus(rIndex, -1, true);
                    ToonAktieveRijKleur(rIndex);
                }
                else if (ko._TabelKolomNr == BTradRefChild.cAFD_MODUS)
                {
                    ToonAktieveRijKleur(-1);
                    m_TradRefChild._UcBegroting.SetRegelStatus(null, rIndex, -1, true);
                    ToonAktieveRijKleur(rIndex);
                }
                else if (ko._TabelKolomNr == BTradRefChild.cCJ_AUTOMODUS)
                {
                    ToonAktieveRijKleur(-1);
                    m_TradRefChild._UcBegroting.ToggleBlokkeerStatus(rIndex);
                    ToonAktieveRijKleur(rIndex);
                }
            }
            // Reached for every key that passes the two checks above, space included, so base key
            // handling still runs.
            base.DoBGrid_KeyUp(e);
        }

        public override BNamedStyleCollection MaakOpmaakStyles(BTabelOpmaak opmaak, bool merge)
        {
            BucGrid.BOpmaakNaarStyles opmaakStyler = null;
            // The base call fills opmaakStyler through the ref parameter; the element-row variants
            // further down depend on it.
            BNamedStyleCollection nsc = base.MaakOpmaakStyles(opmaak, merge, ref opmaakStyler);
            if (opmaak != null)
            {
                // The status styles are added only when a layout is given; when opmaak is null the
                // base styles are returned unchanged.
                StyleToevoegen("NietActief").BackColor = BTucBegroting._sNietActiefKleur;
                StyleToevoegen("NietAfdrukken").BackColor = BTucBegroting._sNietAfdrukkenKleur;
                StyleToevoegen(c_StyleTotMetFaktoren).BackColor = Color.PaleTurquoise;
                StyleToevoegen(c_StylePassiefBedrag).ForeColor = Color.DarkGray;
                // Each image column, screen or print variant, gets a header style showing the
                // image chosen by the same enum value used for its cells.
                for (int kNr = 0; kNr < opmaak.AantalKolommen(); kNr++)
                {
                    BOpmaakKolom ok = opmaak.GeefKolom(kNr);
                    switch (ok._TabelKolomNr)
                    {
                        case BTradRefChild.cACT_MODUS:
                        case BTradRefChild.cACT_MODUS_AFDR:
                            MaakPictureBoxKopStyle(ok, m_TradRefChild._ilActModus,
                                (int)BOnderbouwing.ESoort.GRBcomp, nsc);
                            break;
                        case BTradRefChild.cAFD_MODUS:
                        case BTradRefChild.cAFD_MODUS_AFDR:
                            MaakPictureBoxKopStyle(ok, m_TradRefChild._ilAfdModus,
                                (int)BOnderbouwing.ESoort.Bedrag, nsc);
                            break;
                        case BTradRefChild.cMETEN:
                        case BTradRefChild.cMETEN_AFDR:
                            MaakPictureBoxKopStyle(ok, m_TradRefChild._ilMeten,
                                (int)BRegelMeten.ESoort.Getal, nsc);
                            break;
                        default:
                            break;
                    }
                }
                // Shaded variants are built only when both the "RElement" style and the layout row
                // kind 'E' exist.
                BNamedStyle nsRElement = nsc.Find("RElement") as BNamedStyle;
                BOpmaakRijSoort ors_el = opmaak.GeefRijSoort('E');
                if (nsRElement != null && ors_el != null)
                {
                    bool inkleuren = true;
                    Color elementKleurMuteren = nsRElement.BackColor;
                    // An empty or white element colour gives nothing to shade, so the variants are
                    // created with their default back colour.
                    if (elementKleurMuteren == Color.Empty || elementKleurMuteren.ToArgb() == Color.White.ToArgb())
                    {
                        inkleuren = false;
                    }
                    float brightness = 1;
                    float step = 0;
                    if (inkleuren)
                    {
                        brightness = elementKleurMuteren.GetBrightness();
                        step = BucGrid.BOpmaakNaarStyles.BepaalVariantStap(elementKleurMuteren);
                    }
                    // Levels 5 to 10 make six variants, and brightness grows by step before each
                    // one, so level 5 gets base+step and level 10 base+6×step.
                    for (int i = 5; i <= 10; i++)
                    {
                        if (inkleuren)
                        {
                            brightness += step;
                        }
                        BNamedStyle ns = opmaakStyler.MaakRijStyleVariant(ors_el, i);
                        if (inkleuren)
                        {
                            ns.BackColor = BucGrid.BOpmaakNaarStyles.BepaalVariantKleur(elementKleurMuteren, brightness);
                        }
                    }
                }
            }
            return nsc;
        }
        #endregion
    }
}
