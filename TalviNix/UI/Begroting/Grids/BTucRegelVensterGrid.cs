/*
 * Shows a single budget line as a vertical two-column grid. Column 0 holds the field names, column
 * 1 holds their values, and each row's tag holds the table column number that row shows.
 * TekenRegelVensterOpmaak builds the rows from the line-window layout, setting cell types, locking
 * and visibility. TekenRegelVensterRegel then fills the values from row 0 of the grid's table. An
 * edited value is written back to that table in OnCelLeave, but only after UmcMiddelVraag and the
 * Taaktype check allow it; the owning BTucBegroting then refreshes. The context menu and the keys
 * toggle statuses, clear fields, move the main grid's active row, pick the shown fields through
 * the nested dialog and switch between fixed and floating decimals.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting.Grids;

public class BTucRegelVensterGrid : BucGrid
{
    /// <summary>
    /// Same layout object the base grid receives; OnCelEnter uses it to map a row's tag back to a
    /// layout column.
    /// </summary>
    private readonly BTabelOpmaak m_KantelOpmaak;

    /// <summary>
    /// Set from the checked state of the "Drijvende komma" tool; when true, numeric cells get 5
    /// free decimals instead of 2 fixed ones.
    /// </summary>
    private bool m_RegelVensterDrijvendeKomma;
    /// <summary>
    /// Owner of the layout whose columns become this grid's rows; the options dialog copies and
    /// saves its template.
    /// </summary>
    private readonly BTabelOpmaakUi m_RegelVensterOpmaakUi;
    /// <summary>
    /// Created in InitializeComponent; it owns the popup menu and the tools whose keys are the MNU_
    /// constants below.
    /// </summary>
    private UltraToolbarsManager m_ToolbarsManager;
    private readonly BTucBegroting m_TucBegroting;

    /// <summary>
    /// These keys are shared by InitializeComponent, MaakRegelVensterPopupMenu, the Tools lookup in
    /// cmBgrClcVnsDecimalen_Click and the dispatch in m_ToolbarsManager_ToolClick, so all of them
    /// must stay equal.
    /// </summary>
    private const string MNU_REGELVENSTER = "Regelvenster";
    private const string MNU_GEGEVENS = "Getoonde gegevens";
    private const string MNU_KOMMA = "Drijvende komma";
    private const string MNU_VORIGE = "Vorige regel";
    private const string MNU_VOLGENDE = "Volgende regel";

    private IContainer components;
    private readonly IIxtavoScaling _scaling = IoC.Resolve<IIxtavoScaling>();
    private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();

    /// <summary>
    /// Grid column that OnCelLeave reads for every datatype except Boolean, which reads the leaving
    /// column instead.
    /// </summary>
    public int _DataKolom
    {
        get => m_DataKolom;
        set => m_DataKolom = value;
    }

    private int m_DataKolom = 1;
    /// <summary>
    /// Direction used to sort the rows on the name column; it is toggled by clicking that column's
    /// header and passed on to the options dialog.
    /// </summary>
    private bool m_SortAscending = true;

    public BTucRegelVensterGrid(BTucBegroting tucbegroting, IROTabel tabel, bool tekenen, BTabelOpmaakUi kantelOpmaakUi)
        : base(tabel, kantelOpmaakUi._Opmaak, tekenen)
    {
        // Runs first because the popup menu set up below needs m_ToolbarsManager to exist.
        InitializeComponent();

        m_TucBegroting = tucbegroting;
        _GeefSpeciaalCelTypeDlgte = m_TucBegroting.GeefSpeciaalCelType;
        m_RegelVensterOpmaakUi = kantelOpmaakUi;
        m_KantelOpmaak = kantelOpmaakUi._Opmaak;

        // Row 0's height, scaled when scaling is on, becomes the height of every row, minus 3
        // pixels.
        BSetColumnCount(2);
        var hoogte = BGetRowHeight(0);
        if (_scaling.GebruikScaling)
        {
            hoogte = _scaling.ScaleHeight(hoogte);
        }

        BSetRowHeight(-1, hoogte - 3);

        _RegelBijHome = false; // Omdat de liggende grid Home ext. gevangen moet hebben

        BSetSelectionBlockOptions(ESelectionBlockOptions.Sheet | ESelectionBlockOptions.Columns);

        SuspendLayout();
        Name = "m_RegelVensterGrid";
        TabIndex = 9;
        _Instellingen = EGridInstelling.MaxTabelRegels;
        BSetRowHeadersShow(false);
        // Locks column 0 so the field names cannot be edited; only the value column is meant for
        // input.
        BSetLock(0, -1, true);
        BSetProtect(true);
        InitGrid();
        BSetEditModeReplace(true);
        ResumeLayout();

        // Hooks this window's own handlers into the base grid. The leave handler is added with +=,
        // so any handler already registered stays.
        _CelDubbelKlikDlgte = OnRegelVensterCelDubbelKlik;
        _BCelLeaveDlgte += OnRegelVensterCelLeave;
        _VerversenDlgte = OnRegelVensterVerversen;
        _BKeyDownDlgte = OnRegelVensterGrid_KeyDown;
        _BRegelBijDlgte = OnRegelVensterRegelBij;
        _BRegelUitDlgte = OnRegelVensterRegelUit;
        var iFilter = 0;
        // The stored window state decides whether the grid starts out visible.
        Visible = tucbegroting.LeesEnVerwerkVensterStatus("_REGELVENSTERGRID", ref iFilter, out _);
        VisibleChanged += RegelVensterGrid_VisibleChanged;
        MaakRegelVensterPopupMenu();
        // The grid's own two-column layout must exist before TekenRegelVensterOpmaak fills the
        // rows, because it sets the row count.
        MaakRegelVensterOpmaak();
        TekenRegelVensterOpmaak();

        // In iedere geval actieve kolom op 1 zetten.
        BSetActiveColumnIndex(1);

        BSorteerRijen(0, m_SortAscending);
    }

    /// <summary>
    /// A click on the header (row -1) of column 0 flips m_SortAscending and resorts the rows by
    /// field name. Other clicks only get the base handling.
    /// </summary>
    public override void DoBGrid_ClickEvent(object sender, int col, int row)
    {
        base.DoBGrid_ClickEvent(sender, col, row);
        if (col == 0 && row == -1)
        {
            m_SortAscending = !m_SortAscending;
            BSorteerRijen(0, m_SortAscending);
        }
    }

    /// <summary>
    /// The double-click is always reported as handled, even on headers, where the base handler is
    /// skipped.
    /// </summary>
    public override bool DoBGrid_DblClick(object sender, int kIndex, int rIndex)
    {
        // Niet op headers van de grid reageren
        if (kIndex >= 0 && rIndex >= 0)
        {
            base.DoBGrid_DblClick(sender, kIndex, rIndex);
        }

        return true;
    }

    public override void DoBGrid_KeyDown(KeyEventArgs e)
    {
        // Before Delete reaches the base handling, UmcMiddelVraag must allow changing the line; if
        // it refuses, the key is dropped. The row index may be -1 when the filter holds no line.
        if (e.KeyCode == Keys.Delete)
        {
            var rij = GeefTabelRijIndex();

            // Kijken of beginvensterstaat mag worden veranderd.
            if (!m_TucBegroting.UmcMiddelVraag(this, rij, -1)) return;
        }

        base.DoBGrid_KeyDown(e);
    }

    /// <summary>
    /// Empty override: calls to Tekenen on this grid draw nothing. Drawing goes through
    /// TekenRegelVensterOpmaak and TekenRegelVensterRegel instead.
    /// </summary>
    public override void Tekenen()
    {
    }

    /// <summary>
    /// Empty override: a new layout passed here is ignored, and _Opmaak keeps the one built in
    /// MaakRegelVensterOpmaak.
    /// </summary>
    public override void VervangOpmaak(BTabelOpmaak nieuweOpmaak)
    {
    }

    /// <summary>
    /// Builds the grid's own layout: a bold, read-only name column with a control-coloured
    /// background and a value column. Without scaling the widths are 112 (75 × 1.5, truncated) and
    /// 75. The row count then becomes the number of columns in the line-window layout, giving one
    /// row per field.
    /// </summary>
    private void MaakRegelVensterOpmaak()
    {
        var opmaak = new BTabelOpmaak(ProjectResources.TROpmaakRegelVenster);
        var dataBr = 75;
        if (_scaling.GebruikScaling)
        {
            dataBr = _scaling.ScaleWidth(dataBr);
        }

        // Kolom 0 (Gegeven) heeft een afwijkende lettertype
        opmaak.MaakOpmaakKolom(0, 0, new SDatatype(EDatatype.Tekst), ProjectResources.TRKolom, (int)(dataBr * 1.5));
        opmaak.MaakOpmaakKolom(0, 1, new SDatatype(EDatatype.Tekst), ProjectResources.TRInhoud, dataBr);
        var ok = opmaak.GeefKolom(0);
        ok._Eigenschappen.Wijzigen(EgsID.EGS_Cel_ReadOnlyTekstVet, true);
        ok._Eigenschappen.Wijzigen(EgsID.KleurRegelBackgroundKolom, SystemColors.Control);
        _Opmaak = opmaak;
        MaakOpmaakStyles(opmaak, false);
        TekenGridEigenschappen(true);
        BSetProtect(true);
        var nieuweOpmaak = m_RegelVensterOpmaakUi._Opmaak;
        BSetRowCount(nieuweOpmaak.AantalKolommen());
    }

    private void MaakRegelVensterPopupMenu()
    {
        // Attaches the "Regelvenster" popup menu from m_ToolbarsManager as this grid's context
        // menu.
        m_ToolbarsManager.SetContextMenuUltra(this, MNU_REGELVENSTER);
    }

    private void MenuItemLoggen(string naam)
    {
        // Records the menu choice under "BTucRegelVensterGrid.<name>" through the resolved
        // TelemetryClient.
        _telemetryClient.TrackMenuItem($"{nameof(BTucRegelVensterGrid)}.{naam}");
    }

    /// <summary>
    /// Lays out one row per layout column, applying cell type settings, locking and visibility. It
    /// runs at construction and again after the decimal setting or the field choice changes.
    /// </summary>
    private void TekenRegelVensterOpmaak()
    {
        SuspendLayout();
        var tabelOpmaak = m_RegelVensterOpmaakUi._Opmaak;

        var aantalKolommen = tabelOpmaak.AantalKolommen();
        BToegepasteGridEigenschap gridEigenschap;
        BNamedStyleCollection stijlen = MaakOpmaakStyles(tabelOpmaak, true);
        for (var k = 0; k < aantalKolommen; k++)
        {
            var opmaakKolom = tabelOpmaak.GeefKolom(k);
            // When redrawing, a row already tagged with this table column is reused. On the first
            // pass no tag matches, so row k is used. Either way, tag and name are written again
            // below.
            var rowIndex = BGetRowWithTag((BBegrotingsRegel.EGegeven)opmaakKolom._TabelKolomNr);
            if (rowIndex == -1)
            {
                rowIndex = k;
            }

            var ns = GeefStyle(opmaakKolom._StyleName);
            // The position of the column's named style within the style collection locates the
            // cell type adjusted below. Changing that cell type changes every cell using the
            // style.
            var i = stijlen.IndexOf(ns);
            ZetCellStyle(rowIndex, 1, opmaakKolom._StyleName);

            BSetText(0, rowIndex, opmaakKolom._Naam);
            BSetRowTag(rowIndex, (BBegrotingsRegel.EGegeven)opmaakKolom._TabelKolomNr);
            FarPoint.Win.Spread.CellType.ICellType ct = ((FarPoint.Win.Spread.StyleInfo)stijlen[i]).CellType;
            // The value cell's style is locked when the column's EGS_Cel_Alleen_Lezen property is
            // true, or when GegevenWijzigbaar returns false for the row index. Without either, the
            // lock is left unchanged.
            var doLock = true;
            gridEigenschap = opmaakKolom._Eigenschappen.GeefGridEigenschap(EgsID.EGS_Cel_Alleen_Lezen);
            if (gridEigenschap is BTGE_Boolean)
            {
                if (((BTGE_Boolean)gridEigenschap)._Waarde)
                {
                    doLock = false;
                }
            }

            if (!doLock || !BBegrotingsRegel.GegevenWijzigbaar(rowIndex))
            {
                ((GrapeCity.Spreadsheet.Win.BaseStyleInfo)ns).Locked = true;
            }

            switch (opmaakKolom._Datatype._Datatype)
            {
                case EDatatype.Double:
                {
                    // With floating decimals on, FixedPoint is false and 5 places are allowed;
                    // otherwise the value is shown with exactly 2 places. The currency type also
                    // hides the symbol and shows thousand separators.
                    var dp = m_RegelVensterDrijvendeKomma ? 5 : 2;
                    switch (opmaakKolom._Datatype._DoubleType)
                    {
                        case EDoubleType.Currency:
                            var ect = (BEditCurrencyCellType)ct;
                            ect.ShowCurrencySymbol = false;
                            ect.ShowSeparator = true;
                            ect.FixedPoint = !m_RegelVensterDrijvendeKomma;
                            ect.DecimalPlaces = dp;
                            break;
                        case EDoubleType.Percentage:
                            var pct = (BEditPercentCellType)ct;
                            pct.FixedPoint = !m_RegelVensterDrijvendeKomma;
                            pct.DecimalPlaces = dp;
                            break;
                        default:
                            var enct = (BEditNumberCellType)ct;
                            enct.FixedPoint = !m_RegelVensterDrijvendeKomma;
                            enct.DecimalPlaces = dp;
                            break;
                    }

                    break;
                }

                case EDatatype.Integer:
                    switch (ct)
                    {
                        // Picture cells are not numeric edit types and are left alone; every other
                        // integer cell is cast to a number type and gets 0 decimals.
                        case BPictureCellType:
                            break;
                        default:
                        {
                            ((BEditNumberCellType)ct).DecimalPlaces = 0;
                            break;
                        }
                    }

                    break;
                case EDatatype.Tekst:
                {
                    var etct = (BEditTextCellType)ct;
                    // A length of 0 means no maximum is set. Table column 17 is always shown in
                    // upper case, whatever casing the layout asks for.
                    if (opmaakKolom._Datatype._Lengte != 0)
                    {
                        etct.MaxLength = opmaakKolom._Datatype._Lengte;
                    }

                    if (opmaakKolom._TabelKolomNr == 17)
                    {
                        etct.CharacterCasing = CharacterCasing.Upper;
                    }
                    else
                    {
                        etct.CharacterCasing = (CharacterCasing)opmaakKolom.GeefCharacterCasing();
                    }

                    etct._Insluiten = opmaakKolom.GeefInsluiten();
                    etct._Uitsluiten = opmaakKolom.GeefUitsluiten();
                    etct._ToonPositie = opmaakKolom.HeeftToonPositie();
                    break;
                }

                case EDatatype.Boolean:
                case EDatatype.Datum:
                    break;
            }

            // A true EGS_Odata_VenstersoortArray property hides the row, a false one shows it.
            // Without the property, the row is made visible, so rows hidden earlier come back.
            var gevonden = opmaakKolom._Eigenschappen.GeefGridEigenschap(EgsID.EGS_Odata_VenstersoortArray);
            BTGE_Boolean gridEigenschapVenstersoortArray;
            if (gevonden is BTGE_Boolean)
            {
                gridEigenschapVenstersoortArray = (BTGE_Boolean)gevonden;
                BSetRowVisible(rowIndex, !gridEigenschapVenstersoortArray._Waarde);
            }
            else
            {
                if (!BGetRowVisible(rowIndex))
                {
                    BSetRowVisible(rowIndex, true);
                }
            }
        }

        BSorteerRijen(0, m_SortAscending);

        ResumeLayout();
    }

    /// <summary>
    /// Clears the field shown in row rij for the main grid's active line: Double fields get 0 and
    /// all others an empty string. The main grid's changed rows and this window are then redrawn.
    /// </summary>
    public void RegelVensterVeldLeegmaken(int rij)
    {
        var stamGrid = m_TucBegroting._UcGrid;
        // The row tag gives the table column number; the layout column showing it gives the
        // datatype.
        var tkntype = (int)BGetRowTag(rij);
        var actRijnr = stamGrid.BGetActiveRowIndex();

        if (m_RegelVensterOpmaakUi._Opmaak.FindKolom(tkntype)._Datatype._Datatype == EDatatype.Double)
        {
            m_TucBegroting._BegrotingUi.VeldDouble(tkntype, actRijnr, 0);
        }
        else
        {
            m_TucBegroting._BegrotingUi.VeldString(tkntype, actRijnr, string.Empty);
        }

        stamGrid.TekenGewijzigdeRijen();
        TekenRegelVensterRegel(actRijnr);
    }

    /// <summary>
    /// Commits a pending edit from outside the grid by ending edit mode and leaving the active
    /// cell. Without a pending edit nothing happens.
    /// </summary>
    public void RegelVensterGridBewaarCel()
    {
        if (_WijzigingInCel)
        {
            BSetEditMode(false);
            var k = BGetActiveColumnIndex();
            var r = BGetActiveRowIndex();
            OnCelLeave(k, r);
        }
    }

    /// <summary>
    /// Used by Enter: it always ends edit mode and leaves the value cell of rij. OnCelLeave only
    /// writes when a change is pending.
    /// </summary>
    private void RegelVensterGridBewaarCel(int rij)
    {
        BSetEditMode(false);
        OnCelLeave(1, rij);
    }

    /// <summary>
    /// When the grid becomes visible, the owner is told which row is active in the navigation or
    /// filter grid, depending on the mode, so the window can show it. In other modes row 0 is
    /// passed.
    /// </summary>
    private void RegelVensterGrid_VisibleChanged(object sender, EventArgs e)
    {
        if (Visible)
        {
            var rij = 0;
            switch (m_TucBegroting._Mode)
            {
                case BucTreeGrid.ETreeGridMode.Navigatie:
                    rij = m_TucBegroting._NavgrnGrid.BGetActiveRowIndex();
                    break;
                case BucTreeGrid.ETreeGridMode.Filter:
                    rij = m_TucBegroting._FilterGrid.BGetActiveRowIndex();
                    break;
            }

            m_TucBegroting.OnActieveRij(-1, rij);
        }
    }

    /// <summary>
    /// Fills the value column from row 0 of the grid's table. nieuwerij only selects the budget
    /// line whose row type decides which fields may be edited.
    /// </summary>
    public void TekenRegelVensterRegel(int nieuwerij)
    {
        var opmaak = m_RegelVensterOpmaakUi._Opmaak;
        MaakOpmaakStyles(opmaak, true);
        var tabel = _Tabel as IFCTabel;

        bool isAppel;
        var lezen = m_TucBegroting._BegrotingUi.AlleenLezen();

        IBegrotingsRegel? begrotingsRegel = null;
        // When nieuwerij is outside the line count, no budget line is found and every field below
        // is locked and shown in red.
        if (nieuwerij >= 0 && nieuwerij < m_TucBegroting._BegrotingUi.AantalRijen())
        {
            begrotingsRegel = m_TucBegroting._BegrotingUi.GeefBegrotingsRegel(nieuwerij);
        }

        // Walks the layout columns from last to first. Each value goes to the row tagged with its
        // table column, so the order does not affect placement.
        for (var k = opmaak.AantalKolommen() - 1; k >= 0; k--)
        {
            var opmaakKol = opmaak.GeefKolom(k);
            var tabelkolomNr = opmaakKol._TabelKolomNr;
            var rowIndex = BGetRowWithTag((BBegrotingsRegel.EGegeven)tabelkolomNr);
            ZetCellStyle(rowIndex, 1, opmaakKol._StyleName);
            var ns = GeefStyle(opmaakKol._StyleName);

            // A field can be edited only if its table column is not 1 and the line's row type
            // allows changing it. Even then it stays locked while the budget is read-only. Locked
            // fields are drawn in red, editable ones in black.
            if (tabelkolomNr != 1 && begrotingsRegel != null &&
                begrotingsRegel.GegevenVanRijsoortWijzigbaar(tabelkolomNr))
            {
                ((GrapeCity.Spreadsheet.Win.BaseStyleInfo)ns).Locked = lezen;
                ((GrapeCity.Spreadsheet.Win.BaseStyleInfo)ns).ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                ((GrapeCity.Spreadsheet.Win.BaseStyleInfo)ns).Locked = true;
                ((GrapeCity.Spreadsheet.Win.BaseStyleInfo)ns).ForeColor = System.Drawing.Color.Red;
            }

            switch (opmaakKol._Datatype._Datatype)
            {
                case EDatatype.Double:
                    var dble = tabel.VeldDouble(tabelkolomNr, 0, out isAppel);
                    // A Double is shown as an empty cell when isAppel is set or the value is 0;
                    // for example, a stored 0.0 shows as blank rather than "0,00".
                    if (isAppel || dble == 0)
                        BSetValue(1, rowIndex, null);
                    else
                        BSetFloat(1, rowIndex, dble);
                    break;
                case EDatatype.Integer:
                    BSetValue(1, rowIndex, tabel.VeldInteger(tabelkolomNr, 0, out _));
                    break;
                case EDatatype.Tekst:
                    try
                    {
                        BSetValue(1, rowIndex, tabel.VeldString(tabelkolomNr, 0));
                    }
                    catch (ArgumentException argex)
                    {
                        // If the cell rejects the text with an ArgumentException, the exception is
                        // logged and the text is written into the cell's model data instead.
                        _logger.LogExceptionWithMessage(argex);
                        BSetModelDataValue(1, rowIndex, tabel.VeldString(tabelkolomNr, 0));
                    }

                    break;
                case EDatatype.Datum:
                    var datum = tabel.VeldDatum(tabelkolomNr, 0, out isAppel);
                    if (isAppel)
                        BSetValue(1, rowIndex, null);
                    else
                        BSetValue(1, rowIndex, datum);
                    break;
                default:
                    BSetValue(1, rowIndex, tabel.VeldString(tabelkolomNr, 0));
                    break;
            }
        }
    }

    /// <summary>
    /// Does nothing while the budget is read-only. The main grid's active-row highlight is cleared
    /// first and set again after the change. Only Regelstatus_omschrijving redraws this window
    /// here; Actief changes the status only.
    /// </summary>
    private void StatusToggle(BBegrotingsRegel.EGegeven regelvensterGegeven)
    {
        if (m_TucBegroting._BegrotingUi._AlleenLezen) return;
        var myGrid = (BTucBegrotingGrid)m_TucBegroting._UcGrid;

        var myRijnr = myGrid.BGetActiveRowIndex();
        myGrid.ToonAktieveRijKleur(-1);
        switch (regelvensterGegeven)
        {
            case BBegrotingsRegel.EGegeven.Actief:
                m_TucBegroting.SetActiefStatus(myRijnr, -1, true);
                break;
            case BBegrotingsRegel.EGegeven.Regelstatus_omschrijving:
                m_TucBegroting.SetRegelStatus(null, myRijnr, -1, true);
                TekenRegelVensterRegel(myRijnr);
                break;
        }

        myGrid.ToonAktieveRijKleur(myRijnr);
    }

    /// <summary>
    /// Toggles the block status of the main grid's active line, with the same read-only check and
    /// highlight handling as StatusToggle, then redraws this window.
    /// </summary>
    private void BlokkeerStatusToggle()
    {
        if (m_TucBegroting._BegrotingUi._AlleenLezen) return;
        var myGrid = (BTucBegrotingGrid)m_TucBegroting._UcGrid;
        var myRijnr = myGrid.BGetActiveRowIndex();
        myGrid.ToonAktieveRijKleur(-1);
        m_TucBegroting.ToggleBlokkeerStatus(myRijnr);
        TekenRegelVensterRegel(myRijnr);
        myGrid.ToonAktieveRijKleur(myRijnr);
    }

    /// <summary>
    /// Shows the field-choice dialog on a copy of the layout template. On OK, the layout is redrawn
    /// and the template is saved as new (Id -1) or changed. After saving a new template, the layout
    /// is read in again before the final redraw.
    /// </summary>
    private void cmBgrClcVnsOpmWijz_Click(object sender, EventArgs e)
    {
        MenuItemLoggen(nameof(cmBgrClcVnsOpmWijz_Click));

        var ipSjabloon = m_RegelVensterOpmaakUi.KopieerOpmaakSjabloon(true);
        // Id -1 marks a template that has not been stored yet; it gets a default description
        // before it is shown or saved.
        if (ipSjabloon.Id == -1)
        {
            ipSjabloon.Omschrijving = ProjectResources.TRA015046;
        }

        using (var dlg = new RegelVensterItemsDlg(ipSjabloon.Opmaak, m_SortAscending))
        {
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                TekenRegelVensterOpmaak();
                var opgeslagen = false;
                var bewaardNaam = false;
                if (ipSjabloon.Id == -1)
                {
                    ipSjabloon.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
                    bewaardNaam = true;
                }
                else
                {
                    ipSjabloon.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
                }

                m_RegelVensterOpmaakUi.Opslaan(ipSjabloon, false, ref opgeslagen);
                if (opgeslagen)
                {
                    if (bewaardNaam)
                    {
                        m_RegelVensterOpmaakUi.Inlezen(m_TucBegroting._BegrotingUi, ProjectResources.TROpmaakRegelVenster, true);
                    }

                    TekenRegelVensterOpmaak();
                }
            }
        }
    }

    private void cmBgrClcVnsDecimalen_Click(object sender, EventArgs e)
    {
        MenuItemLoggen(nameof(cmBgrClcVnsDecimalen_Click));
        // Reads the root "Drijvende komma" state tool from the manager's Tools collection, which
        // holds the checked state, and redraws so the numeric cell types pick it up.
        m_RegelVensterDrijvendeKomma = ((StateButtonTool)m_ToolbarsManager.Tools[MNU_KOMMA]).Checked;
        TekenRegelVensterOpmaak();
    }

    /// <summary>
    /// Moves the main grid's active cell one row down, keeping its column, and centres it. On the
    /// last row nothing changes.
    /// </summary>
    private void cmBgrClcVnsVolgend_Click(object sender, EventArgs e)
    {
        MenuItemLoggen(nameof(cmBgrClcVnsVolgend_Click));
        var myGrid = m_TucBegroting._UcGrid;

        var rijIndex = myGrid.BGetActiveRowIndex();
        var actCol = myGrid.BGetActiveColumnIndex();
        if (rijIndex < myGrid.BGetRowCount() - 1)
        {
            rijIndex = rijIndex + 1;
            myGrid.ToonAktieveRijKleur(-1);
            myGrid.BSetActiveCell(actCol, rijIndex, true);
            myGrid.BShowActiveCell(EGridToonRij.Center);
            myGrid.ToonAktieveRijKleur(rijIndex);
        }
    }

    /// <summary>
    /// Moves the main grid's active cell one row up, keeping its column, and centres it. On row 0
    /// nothing changes.
    /// </summary>
    private void cmBgrClcVnsVorige_Click(object sender, EventArgs e)
    {
        MenuItemLoggen(nameof(cmBgrClcVnsVorige_Click));
        var myGrid = m_TucBegroting._UcGrid;

        var rijIndex = myGrid.BGetActiveRowIndex();
        var actCol = myGrid.BGetActiveColumnIndex();
        if (rijIndex > 0)
        {
            rijIndex = rijIndex - 1;
            myGrid.ToonAktieveRijKleur(-1);
            myGrid.BSetActiveCell(actCol, rijIndex, true);
            myGrid.BShowActiveCell(EGridToonRij.Center);
            myGrid.ToonAktieveRijKleur(rijIndex);
        }
    }

    /// <summary>
    /// Maps the row's tag to a column in m_KantelOpmaak and makes it the active column, so the base
    /// entry handling uses that field's settings. Tags with no layout column are skipped.
    /// </summary>
    public override bool OnCelEnter(int kolomNr, int rijNr)
    {
        if (m_KantelOpmaak != null)
        {
            var kolIndex = m_KantelOpmaak.GeefKolomIndex((int)BGetRowTag(rijNr));
            if (kolIndex >= 0)
            {
                _ActieveKolom = m_KantelOpmaak.GeefKolom(kolIndex);
                SetSelectOnEntry();
            }
        }

        return base.OnCelEnter(kolomNr, rijNr);
    }

    /// <summary>
    /// Retourneert het regelnummer in het basisbestand die het aktieve rij in de begrotingssheet vastlegt.  Is dit er geen, dan -1!
    /// </summary>
    private int GeefTabelRijIndex()
    {
        // The grid's table is cast to the line filter, and its first filtered entry is the line
        // number. For example, a filter of {12} gives 12, and an empty or null filter gives -1.
        var regelnummer = -1;

        var filter = ((BTucBegroting.BBegrRegelFilter)_Tabel).GeefFilter();
        if (filter != null && filter.Length > 0)
        {
            regelnummer = filter[0];
        }

        return regelnummer;
    }

    /// <summary>
    /// Writes an edited value back to row 0 of the table. It returns false to keep the cursor in
    /// the cell when UmcMiddelVraag or the leave handler refuses. When the grid lacks focus it
    /// returns true without writing, and the pending-edit flag stays set.
    /// </summary>
    public override bool OnCelLeave(int col, int row, bool gridFocus)
    {
        var rij = GeefTabelRijIndex();
        if (_WijzigingInCel && rij != -1)
        {
            // Kijken of beginvensterstaat mag worden veranderd.
            if (!m_TucBegroting.UmcMiddelVraag(this, rij, -1)) return false;
        }

        // The leave handler registered in the constructor, OnRegelVensterCelLeave, can refuse an
        // unknown Taaktype here, so the invalid value is never written.
        if (_BCelLeaveDlgte != null && !_BCelLeaveDlgte(col, row))
        {
            return false;
        }

        if (!gridFocus)
        {
            return true;
        }

        var tabkntype = (int)BGetRowTag(row);
        var dtype = _Tabel.KolomDatatype(tabkntype)._Datatype;
        var veranderingOpgeslagen = false;

        if (_Tabel != null && _Tabel is IFCTabel && _WijzigingInCel)
        {
            switch (dtype)
            {
                case EDatatype.Double:
                    // A Double value is taken as a double or a decimal; any other value, such as
                    // an empty cell, writes nothing.
                    var geval = BGetValue(m_DataKolom, row);
                    double gevald;
                    if (geval is double)
                    {
                        gevald = (double)geval;
                    }
                    else if (geval is decimal)
                    {
                        gevald = (double)(decimal)geval;
                    }
                    else
                    {
                        break;
                    }

                    veranderingOpgeslagen = ((IFCTabel)_Tabel).VeldDouble(tabkntype, 0, gevald);
                    break;
                case EDatatype.Datum:
                    var gevalDatum = BGetValue(m_DataKolom, row);
                    if (gevalDatum is DateTime)
                    {
                        var datumVerbinding = (DateTime)gevalDatum;
                        veranderingOpgeslagen = ((IFCTabel)_Tabel).VeldDatum(tabkntype, 0, datumVerbinding);
                    }

                    break;
                case EDatatype.Integer:
                {
                    var intValue = 0;
                    var isGeheelType = false;
                    var ingevoerdeWaarde = BGetValue(m_DataKolom, row);
                    // short, int and bool are accepted as integers, with true becoming 1 and false
                    // 0. Other values write nothing.
                    if (ingevoerdeWaarde is short)
                    {
                        isGeheelType = true;
                        intValue = Convert.ToInt32(ingevoerdeWaarde);
                    }
                    else if (ingevoerdeWaarde is int)
                    {
                        isGeheelType = true;
                        intValue = (int)ingevoerdeWaarde;
                    }
                    else if (ingevoerdeWaarde is bool)
                    {
                        isGeheelType = true;
                        intValue = (bool)ingevoerdeWaarde ? 1 : 0;
                    }

                    if (isGeheelType)
                    {
                        veranderingOpgeslagen = ((IFCTabel)_Tabel).VeldInteger(tabkntype, 0, intValue);
                    }

                    break;
                }
                case EDatatype.Tekst:
                {
                    // A null or non-string text is written as an empty string, and a text write
                    // always counts as a change.
                    var stringValue = BGetValue(m_DataKolom, row) as string;
                    if (stringValue == null)
                    {
                        stringValue = string.Empty;
                    }

                    ((IFCTabel)_Tabel).VeldString(tabkntype, 0, stringValue);
                    veranderingOpgeslagen = true;
                    break;
                }
                case EDatatype.Boolean:
                {
                    // Boolean reads from the leaving column rather than m_DataKolom; a non-bool
                    // value is written as false.
                    var objBool = BGetValue(col, row);
                    var boolValue = false;
                    if (objBool is bool)
                    {
                        boolValue = (bool)objBool;
                    }

                    veranderingOpgeslagen = ((IFCTabel)_Tabel).VeldBoolean(tabkntype, 0, boolValue);
                    break;
                }
            }

            // After a write, a full refresh runs through _VerversenDlgte, set in the constructor
            // to the owner's Verversen; without it, only the changed rows are redrawn. The pending
            // flag is cleared in both cases.
            if (veranderingOpgeslagen)
            {
                if (_VerversenDlgte != null)
                    _VerversenDlgte(ETeVerversen.Alles);
                else
                    TekenGewijzigdeRijen();
            }

            _WijzigingInCel = false;
        }

        return true;
    }

    /// <summary>
    /// Double-clicking the Actief or Regelstatus_omschrijving row toggles that status, and
    /// double-clicking IsBlokkade toggles the block status. Every double-click is reported as
    /// handled.
    /// </summary>
    private bool OnRegelVensterCelDubbelKlik(object? sender, int kol, int rij)
    {
        var waarde = (BBegrotingsRegel.EGegeven)BGetRowTag(rij);
        if (waarde is BBegrotingsRegel.EGegeven.Actief or BBegrotingsRegel.EGegeven.Regelstatus_omschrijving)
        {
            StatusToggle(waarde);
        }

        if (waarde == BBegrotingsRegel.EGegeven.IsBlokkade)
        {
            BlokkeerStatusToggle();
        }

        return true;
    }

    private bool OnRegelVensterCelLeave(int kol, int rij)
    {
        // Geregistreerd in de grid constructor op eventhandle _BCelLeave wanneer gestart wordt.

        var waarde = (BBegrotingsRegel.EGegeven)BGetRowTag(rij);
        if (kol == 1)
        {
            // The entered Taaktype must have an hourly wage in the budget. If it does not, a
            // warning is shown and the stored value from row 0 is put back.
            if (waarde == BBegrotingsRegel.EGegeven.Taaktype)
            {
                var waarde2 = BGetText(kol, rij);
                if (!m_TucBegroting._BegrotingUi._Begroting._REl._Uln.HeeftUurloon(waarde2))
                {
                    var waarschuwing = string.Format(ProjectResources.TRA015019991191, waarde2);
                    var titel = ProjectResources.TRA0150199911911;
                    MessageBox.Show(waarschuwing, titel);

                    var telSt = _Tabel.VeldString((int)waarde, 0);
                    BSetValue(1, rij, telSt);
                    // Eerder waarde alvast veranderen, want er is al een dialoog box getoond dat deze fout is.
                    return false;
                }
            }
        }

        return true;
    }

    private void OnRegelVensterVerversen(ETeVerversen verversen)
    {
        m_TucBegroting.Verversen(verversen);
    }

    /// <summary>
    /// Returns false for Delete, for Enter and for Back on a status row; all other keys return
    /// true. Space toggles the row's status and still returns true.
    /// </summary>
    private bool OnRegelVensterGrid_KeyDown(int kol, int rij, KeyEventArgs e)
    {
        var rij_gegevens = (BBegrotingsRegel.EGegeven)BGetRowTag(rij);
        var doToggle = rij_gegevens == BBegrotingsRegel.EGegeven.Actief || rij_gegevens == BBegrotingsRegel.EGegeven.Regelstatus_omschrijving;
        var doBlokkadeToggle = rij_gegevens == BBegrotingsRegel.EGegeven.IsBlokkade;

        var defaultKeyDownHandling = true;
        switch (e.KeyCode)
        {
            case Keys.Space:
                if (doToggle)
                    StatusToggle(rij_gegevens);
                if (doBlokkadeToggle)
                    BlokkeerStatusToggle();
                break;

            case Keys.Back:
                if (doToggle)
                {
                    defaultKeyDownHandling = false;
                }

                break;

            case Keys.Delete:
                // Delete clears the field only when its value cell is not locked.
                if (!BGetLock(1, rij))
                {
                    RegelVensterVeldLeegmaken(rij);
                }

                defaultKeyDownHandling = false;
                break;

            case Keys.Enter:
                // The cell is saved before the row changes. The search then moves to the next
                // visible row, wrapping to 0 past the end. For example, with rows 0–4, on row 2
                // with rows 3 and 4 hidden, it checks 3, then 4, then ends on 0.
                RegelVensterGridBewaarCel(rij);
                //Skip INVISIBLE ROWS
                rij++;
                if (rij > BGetRowCount() - 1)
                {
                    rij = 0;
                }
                else
                {
                    while (!BGetRowVisible(rij))
                    {
                        if (rij < BGetRowCount() - 1)
                        {
                            rij++;
                        }
                        else
                        {
                            rij = 0;
                            break;
                        }
                    }
                }

                BSetActiveRowIndex(rij);
                BShowActiveCell(EGridToonRij.Nearest);
                defaultKeyDownHandling = false;
                break;
        }

        return defaultKeyDownHandling;
    }

    /// <summary>
    /// After the main grid removes its line, the filter is set to the main grid's new active row
    /// and this window shows the first filtered line.
    /// </summary>
    private void OnRegelVensterRegelUit()
    {
        var myGrid = m_TucBegroting._UcGrid;
        myGrid._BRegelUitDlgte();
        m_TucBegroting._BegrRegelFilter.Filteren(myGrid.BGetActiveRowIndex());
        TekenRegelVensterRegel(m_TucBegroting._BegrRegelFilter.GeefFilter()[0]);
    }

    /// <param name="ervoor">Doorreiken naar de aanroepende routine.</param>
    private bool OnRegelVensterRegelBij(bool ervoor)
    {
        var myGrid = m_TucBegroting._UcGrid;
        var resultaat = myGrid._BRegelBijDlgte(ervoor);
        if (resultaat)
        {
            m_TucBegroting._BegrRegelFilter.Filteren(myGrid.BGetActiveRowIndex());
            TekenRegelVensterRegel(m_TucBegroting._BegrRegelFilter.GeefFilter()[0]);
        }

        return resultaat;
    }

    /// <summary>
    /// Deel van onderstaande overtreding van misplaatste funtionaliteit.  Tezamen met BTucBegrotingGrid.
    /// Doel: individuele menu's zichtbaar maken en onzichtbaar nadat de gebruikers van bovenliggend module
    /// scherm switchen, dus van website naar begrotingsvenster, en wanneer zij bepaalde hovers continu hernemen.
    /// 
    /// Wijst een het "Eerste antipattern"een van Refactoring For Software Design Smells daarbij naar: "Dispersed Coupling"
    /// dat wil zeggen dat hieronder een functie van de ouderobject aangeroepen wordt, terwijl de child-module niks van het
    /// geheel weet per ontwerp.
    /// Dit is geen SOLID ontwerp, want mede de TradRefChild wisselt internet/Begroting tov van de MenuKeyViews Begroting en Navigatie.
    /// </summary>
    protected override void BGridLostFocus()
    {
        // Outside a BTradRefChild parent, focus changes touch no menus; inside one, the
        // line-window menu functions are switched off on losing focus and on again on gaining it.
        if (m_TucBegroting.Parent is BTradRefChild tradRefChild)
        {
            tradRefChild.SetMenuFuncties(EViewKey.RegelVenster, false);
        }

        base.BGridLostFocus();
    }

    protected override void BGridGotFocus()
    {
        if (m_TucBegroting.Parent is BTradRefChild tradRefChild)
        {
            tradRefChild.SetMenuFuncties(EViewKey.RegelVenster, true);
        }

        base.BGridGotFocus();
    }

    private void m_ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
        // Dispatches on the tool key, so the popup copy and the root copy of each tool run the
        // same handler.
        if (e.Tool.Key != null)
        {
            var toolElement = e.Tool.Key;
            if (toolElement == MNU_GEGEVENS)
            {
                cmBgrClcVnsOpmWijz_Click(sender, new EventArgs());
            }
            else if (toolElement == MNU_KOMMA)
            {
                cmBgrClcVnsDecimalen_Click(sender, new EventArgs());
            }
            else if (toolElement == MNU_VORIGE)
            {
                cmBgrClcVnsVorige_Click(sender, new EventArgs());
            }
            else if (toolElement == MNU_VOLGENDE)
            {
                cmBgrClcVnsVolgend_Click(sender, new EventArgs());
            }
        }
    }

    #region Component Designer generated code

    /// <summary>
    /// Builds the toolbar manager with a "Regelvenster" popup holding four tools: fields, decimals,
    /// next and previous. It adds root tools with the same keys, where Shift+F6 is bound to
    /// previous and Shift+F5 to next, and wires ToolClick.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        var popupMenuTool1 = new PopupMenuTool(MNU_REGELVENSTER);
        var buttonTool1 = new ButtonTool(MNU_GEGEVENS);
        var stateButtonTool1 = new StateButtonTool(MNU_KOMMA, "");
        var buttonTool3 = new ButtonTool(MNU_VOLGENDE);
        var buttonTool2 = new ButtonTool(MNU_VORIGE);
        var buttonTool4 = new ButtonTool(MNU_GEGEVENS);
        var stateButtonTool2 = new StateButtonTool(MNU_KOMMA, "");
        var buttonTool5 = new ButtonTool(MNU_VORIGE);
        var buttonTool6 = new ButtonTool(MNU_VOLGENDE);
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucRegelVensterGrid));
        this.m_ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).BeginInit();
        this.SuspendLayout();
        // 
        // m_ToolbarsManager
        // 
        this.m_ToolbarsManager.DesignerFlags = 1;
        this.m_ToolbarsManager.DockWithinContainer = this;
        this.m_ToolbarsManager.ShowFullMenusDelay = 500;
        resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
        buttonTool3.InstanceProps.IsFirstInGroup = true;
        popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            stateButtonTool1,
            buttonTool3,
            buttonTool2});
        popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
        resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
        buttonTool4.ForceApplyResources = "SharedPropsInternal";
        resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool1.SharedPropsInternal");
        stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
        resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
        buttonTool5.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.ShiftF6;
        buttonTool5.ForceApplyResources = "SharedPropsInternal";
        resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
        buttonTool6.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.ShiftF5;
        buttonTool6.ForceApplyResources = "SharedPropsInternal";
        this.m_ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool4,
            stateButtonTool2,
            buttonTool5,
            buttonTool6});
        this.m_ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.m_ToolbarsManager_ToolClick);
        // 
        // BTucRegelVensterGrid
        // 
        resources.ApplyResources(this, "$this");
        this.Name = "BTucRegelVensterGrid";
        ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Dialog listing every layout column by name, sorted in the grid's direction. A checked item
    /// is a shown field; on OK, each unchecked field gets its hide property set.
    /// </summary>
    public class RegelVensterItemsDlg : BDialog
    {
        private readonly CheckedListBox m_Lb;
        private readonly BTabelOpmaak m_Opmaak;

        public RegelVensterItemsDlg(BTabelOpmaak opmaak, bool sortAscending)
        {
            m_Opmaak = opmaak;

            SuspendLayout();
            Text = ProjectResources.TRA015047;
            var cmOk = new Button();
            cmOk.Text = ProjectResources.TROK;
            var cmCancel = new Button();
            cmCancel.Text = ProjectResources.TRAnnuleren;
            // Buttons sit at the bottom right of a 300 × 600 window. The list fills the top down
            // to 10 pixels above the buttons.
            Size = new System.Drawing.Size(300, 600);
            var breedte = ClientSize.Width;
            var hoogte = ClientSize.Height;
            cmOk.Location = new System.Drawing.Point(breedte - cmOk.Width * 2 - 10, hoogte - cmOk.Height - 5);
            cmCancel.Location = new System.Drawing.Point(breedte - cmOk.Width - 5, hoogte - cmOk.Height - 5);
            m_Lb = new CheckedListBox();
            m_Lb.Size = new System.Drawing.Size(Width, hoogte - cmOk.Height - 5 - 5);
            m_Lb.Dock = DockStyle.Top;
            m_Lb.CheckOnClick = true;
            foreach (
                var brOpmaakKolom in sortAscending
                    ? opmaak.OpmaakKolommen.OrderBy(ok => ok._Naam)
                    : opmaak.OpmaakKolommen.OrderByDescending(ok => ok._Naam))
            {
                var bml = brOpmaakKolom._Eigenschappen.GeefGridEigenschap(EgsID.EGS_Odata_VenstersoortArray) as BTGE_Boolean;
                // A column is checked when it has no EGS_Odata_VenstersoortArray property or that
                // property is false.
                m_Lb.Items.Add(brOpmaakKolom._Naam, bml == null || !bml._Waarde);
            }

            cmOk.Click += cm_Ok_Click_RegelVensterItems;
            cmCancel.Click += Cm_Cancel_Click;
            AcceptButton = cmOk;
            CancelButton = cmCancel;
            Controls.Add(cmOk);
            Controls.Add(cmCancel);
            Controls.Add(m_Lb);
            ResumeLayout();
        }

        /// <summary>
        /// Writes the property only for names that still match a layout column, as true when
        /// unchecked and false when checked, before the base OK handling closes the dialog.
        /// </summary>
        private void cm_Ok_Click_RegelVensterItems(object sender, EventArgs e)
        {
            bool itemzichtbaar;
            foreach (string item in m_Lb.Items)
            {
                var opmaakKolom = m_Opmaak.GeefKolom(item);
                if (opmaakKolom != null)
                {
                    itemzichtbaar = !m_Lb.CheckedItems.Contains(item);
                    opmaakKolom._Eigenschappen.Wijzigen(EgsID.EGS_Odata_VenstersoortArray, itemzichtbaar);
                }
            }

            Cm_Ok_Click(sender, e);
        }
    }
}
