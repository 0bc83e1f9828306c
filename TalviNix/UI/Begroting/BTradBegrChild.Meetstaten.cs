/*
 * Handles the child window's menu commands for measurement sheets, the price and time-norm
 * search-tree panes, the 2BA browser pane and update, the digitizer dialogs and backup copies.
 * Most command handlers follow one pattern. They commit the pending cell edit with BewaarCel,
 * branch on the type of the active user control or grid, call into the budget model through
 * m_BegrotingUi._Begroting, then recalculate and refresh the grids. In most of them a failure is
 * logged and shown through the client's menu exception message rather than thrown. The
 * IReserveKopie members share two fields: MaakReserveKopie stores the budget state in
 * m_ToestandLRK and resets the age counter m_LeeftijdLRK, which VerhoogLeeftijdLRK raises and
 * IsGewijzigdSindsLRK compares against.
 */
using Infragistics.Win;
using TalviNix.BL;
using TalviNix.Business;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.Data.MSSQL;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Dialogs;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Bewerkingen;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using Ixtavo.DownloadDataFiles;
using Ixtavo.ErpIntegration;
using TalviNix.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace TalviNix.UI.Begroting;

// ====================================================================================================
// ====================================================================================================
// ====================================================================================================

public partial class BTradBegrChild : BTradRefChild, IReserveKopie
{
    // ====================================================================================================

    internal void CmExtZkbPrijzenClick(bool aan)
    {
        try
        {
            // The visibility flag and the pane are both set from aan. Turning the pane on fills
            // the search tree in price mode, and turning it off hands focus back through the focus
            // manager.
            ZoekboomPrijzenVisible = aan;
            ZetPaneAanUit(PANE_PRIJZENBOEK, aan);
            if (aan)
                this.PrijsElementZoekBoom(BPrijzenBoek.EZoekboomMode.Prijzen);
            else
                _focusControle.FocusInstellen();
        }
        catch (Exception exc)
        {
            // A failure is logged and reported to the user instead of leaving the menu handler;
            // the other handlers below catch failures the same way.
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(this, exc);
        }
    }


    // ====================================================================================================

    // ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

    internal void CmMtnHernoemenClick(object sender) {
        try {
            // The cell being edited is committed before renaming. Renaming only happens when the
            // measurement sheet control is the active control.
            BewaarCel();
            if (_ActieveUserControl is BucBegrMeetstaat)
                _UcMeetstaat.Hernoemen();
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(sender, exc);
        }
    }

    // ====================================================================================================

    // ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

    internal async Task CmInv2BAClick(bool aan)
    {
        try
        {
            // The flag and pane are set before the browser is touched. When turning on, the
            // browser gets a context built from the active grid cell, and the method then awaits
            // the browser's first screen.
            Browser2BAVisible = aan;
            ZetPaneAanUit(PANE_WEBBROWSER_2BA, aan);

            if (aan)
            {
                // The context passed here is null when there is no active grid, no budget table or
                // no active row.
                WebBrowser2ba.InstellenIxtavoContext(Maak2BAIxtavoContext());
                await WebBrowser2ba.ToonEersteScherm();
            }
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(this, exc);
        }
    }

    /// <summary>
    /// Builds the 2BA search context from the active budget grid cell. It returns null when there
    /// is no active grid, its table is not a budget table, or no row is active. Only the listed
    /// table columns supply a query, and any other column gives a context whose Query is an empty
    /// string.
    /// </summary>
    private Ixtavo2baContext? Maak2BAIxtavoContext()
    {
        var actieveGrid = _ActieveGrid;
        if (actieveGrid == null)
            return null;

        if (actieveGrid._Tabel is not IBegrotingTabel)
            return null;

        IROTabel landTabel = actieveGrid._Tabel;
        if (landTabel == null)
            return null;

        var activeRowIndex = actieveGrid.BGetActiveRowIndex();

        // Grid active row index < 0 kan voorkomen bij het openen van een begroting uit een andere begroting.
        if (activeRowIndex < 0)
            return null;

        string query = string.Empty;
        var kolomNr = _ActieveGrid._ActieveKolom._TabelKolomNr;
        switch (kolomNr)
        {
            case 0:
            case 4:
            case 21:
            case 60:
            case 61:
            case 62:
            case 87:
            case 88:
            case 89:
                // For example, with the active cell in table column 21 of row 3, Query becomes the
                // string stored at column 21, row 3.
                query = landTabel.VeldString(kolomNr, activeRowIndex);
                break;
        }

        return new Ixtavo2baContext()
        {
            Query = query
        };
    }

    /// <summary>
    /// Starts the 2BA installation update as background work. If the 2BA session is not logged in,
    /// one re-login is tried; if that fails, a message is shown and nothing starts.
    /// </summary>
    internal void CmInstallatieActualiseren2BAClick()
    {
        try
        {
            if (!_ixtavo2BaAutorisatie.IsIngelogd)
            {
                if (!_ixtavo2BaAutorisatie.OpnieuwInloggen())
                {
                    ToonMeldingStr(ProjectResources.TRD1917971);
                    return;
                }
            }

            // The update object gets both the budget and the location string of its database.
            var landDb = m_BegrotingUi._BegrotingDb.GeefLocatie();
            var actualiseerWerk = new Ixtavo2baActualiseren(m_BegrotingUi._Begroting, landDb);
            // Completion comes back through CmInstallatieActualiseren2BAGereed, which is
            // registered before the work is handed to the background bureau.
            actualiseerWerk._WerkgereedMelder = new BAchtergrondwerkBureau.MeldWerkGereedDlgte(CmInstallatieActualiseren2BAGereed);
            BAchtergrondwerkBureau.WerkUitvoeren(actualiseerWerk);
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(this, exc);
        }
    }

    /// <summary>
    /// Runs when the background work finishes and ignores work of any other type. The checks are
    /// ordered so that a run that made changes refreshes the grid and shows the change message even
    /// if it was also aborted. Otherwise the aborted outcome and the no-change outcome each get
    /// their own message.
    /// </summary>
    private void CmInstallatieActualiseren2BAGereed(IAchtergrondwerk werk)
    {
        if (werk is Ixtavo2baActualiseren ixtavo2Ba)
        {
            string str;
            if (ixtavo2Ba._Wijzigingen)
            {
                Verversen(ETeVerversen.Grid);
                str = ProjectResources.TRC18;
            }
            else if (ixtavo2Ba._Afgebroken)
            {
                str = ProjectResources.TRC19;
            }
            else
            {
                str = ProjectResources.TRC2;
            }
            // A message is shown only when the chosen resource text is not null or empty.
            if (!string.IsNullOrEmpty(str))
                ToonMeldingStr(str);
        }
    }

    // ====================================================================================================

    // ====================================================================================================

    internal void CmUnetoVNITijdnormenboekClick(bool aan)
    {
        try
        {
            // This pane reuses the supplier-prices visibility flag and the LeverancierPrijzen
            // search mode.
            ZoekboomLevPrijzenVisible = aan;
            ZetPaneAanUit(PANE_UNETO_VNI_TIJDNORMENBOEK, aan);
            if (aan)
            {
                // The active grid is registered with the focus manager before the tree is built.
                // The off branch calls FocusInstellen on that same manager.
                _focusControle.BgrControlRegistreren(_ActieveGrid);
                this.PrijsElementZoekBoom(BPrijzenBoek.EZoekboomMode.LeverancierPrijzen);
            }
            else
                _focusControle.FocusInstellen();
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(this, exc);
        }
    }

    // ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

    internal void CmMtnHerstellenClick(object sender) {
        try {
            // Committing the pending cell applies only to the budget grid control and the sheet
            // control. The budget sheet (begrotingblad) control restores its own links in the last
            // branch.
            if (_ActieveUserControl is BTucBegroting or BucBegrMeetstaat) {
                BewaarCel();
                UserControl actUc = _ActieveUserControl;
                if (actUc is BTucBegroting) {
                    var grid = _ActieveGrid;
                    // A missing grid or an empty table shows a message and stops before anything
                    // is changed.
                    if (grid == null || grid._Tabel.AantalRijen() <= 0 ) {
                        ToonMeldingStr(ProjectResources.TRA002U);
                        return;
                    }
                    var rij = grid.BGetActiveRowIndex();
                    // The active-row highlight is cleared with -1 while the model changes, and put
                    // back on the remembered row index afterwards.
                    grid.ToonAktieveRijKleur(-1);
                    // The selection of the active grid decides which budget rows get their sheet
                    // restored. A full recalculation follows before changed rows are redrawn.
                    var gesel = GeefSelectieVanActieveGrid(false, false);
                    m_BegrotingUi._Begroting.MeetstaatHerstellen(gesel);

                    m_BegrotingUi._Begroting.Rekenen(ERekendiepte.Alles);
                    grid.TekenGewijzigdeRijen();
                    grid.ToonAktieveRijKleur(rij);
                    // The sheet relation view is refreshed for the active budget row; the
                    // null-conditional skips this when _UcBegroting is null.
                    _UcBegroting?.VerversMeetstaatRelatie(GeefActieveBegrotingsRegel());
                }
                else if (actUc is BucBegrMeetstaat bucmstd) {
                    var mstStd = bucmstd.Meetstaat;
                    if (mstStd != null) {
                        // With the sheet control active, only the sheet it shows is restored,
                        // recalculated and redrawn; a null sheet does nothing.
                        m_BegrotingUi._Begroting.MeetstaatHerstellen(mstStd);
                        m_BegrotingUi._Begroting.Rekenen(ERekendiepte.Alles);
                        _UcBegroting?.Verversen(ETeVerversen.Grid);
                    }
                }
            }
            else if (_ActieveUserControl is BTucBegrotingblad bTucBd) {
                bTucBd.MeetstaatKoppelingenHerstellen();
            }
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(sender, exc);
        }
    }

	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

    internal void CmMtnKiesMeetstaatClick(object sender) {
        try
        {
            BewaarCel();
            // Choosing a sheet applies to the active budget row; the budget sheet control handles
            // the command itself in the else branch.
            if (_ActieveUserControl is BTucBegroting) {
                if (m_BegrotingUi == null || _UcBegroting == null)
                    return;
                if (_ActieveGrid == null || _ActieveGrid._Tabel.AantalRijen() <= 0) {
                    ToonMeldingStr(ProjectResources.TRA002U);
                    return;
                }

                var begroting = _BegrotingUi._Begroting;
                var regelNr = GeefActieveBegrotingsRegel();
                var rgl = begroting._Stu[regelNr]._Regel;
                // A row whose foundation type is Opslagpost cannot get a sheet, so a message is
                // shown instead.
                if (rgl._OnderbouwingType == EOnderbouwing.Opslagpost) {
                    ToonMeldingStr(ProjectResources.TRD19179711);
                    return;
                }

                using (BToonMeetstatenDlg dlg = new (_BegrotingUi._Begroting._Meetstaten, m_BegrotingUi._Begroting)) {
                    // A sheet is linked only when the dialog returns OK and a sheet was chosen;
                    // the using block disposes the dialog in every case.
                    if (dlg.ShowDialog(this) == DialogResult.OK && dlg._Meetstaat != null) {
                        // De gekozen meetstaat inlezen
                        begroting.LeesMeetstaat(dlg._Meetstaat);
                        // The chosen sheet is read into the budget before it is linked to the row
                        // number. The grid is refreshed before the sheet is opened, so the opened
                        // view sees the new link.
                        begroting.MeetstaatKoppelen(dlg._Meetstaat, regelNr);
                        _ActieveGrid.ToonAktieveRijKleur(-1);
                        _UcBegroting.Verversen(ETeVerversen.Grid);
                        this.OpenMeetstaat();
                    }
                }
            }
            else
                (_ActieveUserControl as BTucBegrotingblad)?.ToonMeetstaat(this);
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(sender, exc);
        }
    }

	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

    internal void CmMtnSorterenClick(object sender) {
        try {
            // Sorts the rows of the open sheet on the active column. Row 0 of the sheet is treated
            // as its header row. The active data row is kept as an object, so the cursor can
            // follow it to its new position after the sort.
            if (_UcMeetstaat != null) {
                var mst = _UcMeetstaat.Meetstaat;
                var tabel = _ActieveTabel as IFCTabel;
                var grid = _ActieveGrid;
                var kolom = grid._ActieveKolom;
                var kolmNr = kolom._TabelKolomNr;
                var rij = grid.BGetActiveRowIndex();
                var mstRgl = mst._Regels[rij];
                var mstRglKop = mst._Regels[0];
                // Columns with a table number below 3 are refused with a warning, except the
                // column whose name equals the description resource text.
                if (kolmNr < 3 && kolom._Naam != ProjectResources.TROmschrijving) {
                    MessageBox.Show(ProjectResources.TRC20, ProjectResources.TRC21, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                BBegrotingUi? begrotingUi;
                var cel = mstRglKop.GeefCel(kolmNr);
                var actieveGel = GeefSelectieRijen(true);
                // The header cell's data type decides the path. Text and number columns are
                // sortable; any other type leaves the method after the dialog without sorting.
                var isTekst = cel._Datatype == EMeetstaatDatatype.DatatypeTekst;
                var zijnRijennogActief = actieveGel != null;

                using (TradBegrSorteerDlg dlg = new (kolmNr, tabel, zijnRijennogActief, isTekst)) {
                    // Sorting is limited to the selection only when rows are selected and the
                    // selection does not contain -1.
                    dlg._AlleenSelectie = actieveGel != null && ! actieveGel.Bevat(-1);
                    if (dlg.ShowDialog(this) == DialogResult.OK) {
                        if (isTekst) {
                            var s = cel._Tekst;
                            mst.VeldString(kolmNr, 0, "zzzz"); // De titel naar achteren sorteren zodat bij omgekeerd sorteren de titel aan het eind komt
                            mst.VeldString(kolmNr, 0, s); // De titel boven aan de meetstaat plaatsen bij het sorteren
                        }
                        else if (cel._Datatype == EMeetstaatDatatype.DatatypeGetal) {
                            double v = cel._Getal;
                            mst.VeldDouble(kolmNr, 0, 999); // De titel naar achteren sorteren zodat bij omgekeerd sorteren de titel aan het eind komt
                            mst.VeldDouble(kolmNr, 0, v); // De titel boven aan de meetstaat plaatsen bij het sorteren
                        }
                        else
                            return;

                        begrotingUi = m_BegrotingUi;
                        // Command registration is switched off during the sort and back on at the
                        // end. The command collection is cleared just before it is switched back
                        // on.
                        begrotingUi?.RegistreerOpdrachten(false);
                        bool[] vlaggen = dlg.GeefDlgInstellingen();
                        String masker = dlg._Masker;
                        // The dialog may pick another sort column, so kolmNr is replaced by the
                        // dialog's choice.
                        kolmNr = dlg._SorteerKolom;
                        // The selection is passed only when the dialog kept the selection-only
                        // option; otherwise null is passed.
                        BSelectie dlgSelectie = dlg._AlleenSelectie ? actieveGel : null;
                        // Index 7 of the dialog flags is "ascending" and index 4 is "condense";
                        // these positions must match the order the dialog returns.
                        bool omgekeerd = !vlaggen[7];
                        bool verdichten = vlaggen[4];
                        BMeetstaat.SorteerMeetstaat(mst, kolmNr, dlgSelectie, masker, omgekeerd, verdichten);
                        // After sorting, the sheet is recalculated, its data is written back to
                        // the active budget row, and all views are refreshed.
                        mst.Rekenen();
                        var regelNr = GeefActieveBegrotingsRegel();
                        var regel = m_BegrotingUi._Begroting._Stu[regelNr]._Regel;
                        VerversMeetstaatData(regel, mst, mst._Opmaak);
                        Verversen(ETeVerversen.Alles);
                        // The cursor goes back to the original column if the grid layout still
                        // shows it. The row is the new index of the remembered row, or the old
                        // index if that row is no longer in the sheet. For example, a row at index
                        // 5 that sorts to index 2 is selected at 2.
                        int prefCol = grid._Opmaak.GeefKolomIndex(kolom._TabelKolomNr);
                        if (prefCol >= 0) {
                            int newRow = mst._Regels.IndexOf(mstRgl);
                            if (newRow < 0)
                                newRow = rij;
                            grid.BSetActiveCell(prefCol, newRow, true);
                            grid.BShowActiveCell(EGridToonRij.Nearest);
                        }
                        _OpdrachtVzl.Wissen(false);
                        begrotingUi?.RegistreerOpdrachten(true);
                    }
                }
            }
         }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(sender, exc);
        }
    }


    // ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

    internal void CmMtnTitelClick(object sender) {
        try {
            // The pending cell is committed before DocTitelOvernemen runs, and only when the sheet
            // control is active.
            BewaarCel();
            if (_ActieveUserControl is BucBegrMeetstaat)
                _UcMeetstaat.DocTitelOvernemen();
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(sender, exc);
        }
    }

    // ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

    internal void CmMtnVerbrekenClick(object sender) {
        try
        {
            BewaarCel();
            // Unlinks sheets from the selected budget rows after a yes/no question; the budget
            // sheet control handles the command itself in the else branch.
            if (_ActieveUserControl is BTucBegroting) {
                if (m_BegrotingUi == null || _UcBegroting == null)
                    return;
                var grid = _ActieveGrid;
                if (grid == null || grid._Tabel.AantalRijen() <= 0) {
                    ToonMeldingStr(ProjectResources.TRA002U);
                    return;
                }
                var activeRowNr = grid.BGetActiveRowIndex();
                grid.ToonAktieveRijKleur(-1);

                var gesel = GeefSelectieVanActieveGrid(false, false);
                // A null selection counts as zero rows, and zero rows means no question and no
                // change.
                int geslAantal = gesel?.GeefAantal() ?? 0;
                if (gesel != null && geslAantal > 0) {
                    // The count fills the message, and an "s" is added for more than one row. For
                    // example, 3 rows give 3 and "s", while 1 row gives no suffix.
                    var tekst = string.Format(ProjectResources.TRM0001, geslAantal, geslAantal > 1 ? "s" : string.Empty);
                    var caption = _applicatie.Naam;
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult antwoord = MessageBox.Show(tekst, caption, buttons, MessageBoxIcon.Question);
                    if (antwoord == DialogResult.Yes) {
                        // The licence checks for the measuring and digitizer modules are passed to
                        // the model along with the selection.
                        var ixtavoMet5License = _licenseProvider.HeeftModuleMeten();
                        var ixtavoDi5License = _licenseProvider.HeeftModuleDigit();
                        m_BegrotingUi._Begroting.MeetstaatOntkoppelen(gesel, ixtavoMet5License, ixtavoDi5License);
                        // The sheet control's active link is cleared, if that control exists.
                        _UcMeetstaat?.WijzigActieveKoppeling(null, false);
                        _UcBegroting.Verversen(ETeVerversen.Alles);
                        grid.ToonAktieveRijKleur(activeRowNr);
                    }
                }
            }
            else
                (_ActieveUserControl as BTucBegrotingblad)?.MeetstaatKoppelingenVerbreken();
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(sender, exc);
        }
    }


	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

    internal void CmVerplaatsRegels(bool omhoog) {
        // Moves rows in whichever grid is active. The budget navigation grid delegates to its
        // control, the sheet grid swaps the active row with a neighbour, and any other grid is
        // ignored.
        if (_ActieveGrid == _UcBegroting._NavgrnGrid)
            _UcBegroting.VerplaatsRegels(omhoog);
        else if (_ActieveGrid == _UcMeetstaat.GegGrid) {
            var bucGrid = (BucBegrMeetstaatGrid) _UcMeetstaat.GegGrid;
            // VerwisselRijen gets the inverse of omhoog, so moving up passes false.
            bucGrid.VerwisselRijen(bucGrid.BGetActiveRowIndex(), !omhoog);
        }
    }

    /// <summary>
    /// Gereedschapsmodus op gewenste uurloon zetten
    /// </summary>
    internal void CmKiesUurloon()
    {
        // Only a budget grid handles this; any other active grid ignores the command.
        if (_ActieveGrid is BTucBegrotingGrid begrotingGrid)
            begrotingGrid.CmKiesUurloonClick(this);
    }

    /// <summary>
    /// Gereedschapsmodus op selectieve tijdnormcode zetten
    /// </summary>
    internal void CmKiesCode()
    {
        if (_ActieveGrid is BTucBegrotingGrid begrotingGrid)
            begrotingGrid.CmKiesCodeClick(this);
    }

    internal void CmBgrClcTvwHernoem_Click(object sender, EventArgs e)
    {
        // Each _Click wrapper logs its menu item name before calling the matching handler with the
        // sender.
        MenuItemLoggen("cm_BgrClcTvwHernoem_Click");
        CmBgrClcTvwHernoemClick(sender);
    }

    internal void CmBgrClcTvwNieuw_Click(object? sender, EventArgs? e)
    {
        MenuItemLoggen("cm_BgrClcTvwNieuw_Click");
        CmBgrClcTvwNieuwClick(sender);
    }

    internal void CmBgrClcTvwPlakken_Click(object? sender, EventArgs? e)
    {
        MenuItemLoggen("cm_BgrClcTvwPlakken_Click");
        CmBgrClcTvwPlakkenClick(sender);
    }

    internal void CmBgrClcTvwTussenuit_Click(object sender, EventArgs e)
    {
        MenuItemLoggen("cm_BgrClcTvwTussenuit_Click");
        CmBgrClcTvwTussenuitClick(sender);
    }

    internal void CmBgrClcTvwVerwijder_Click(object? sender, EventArgs? e)
    {
        MenuItemLoggen("cm_BgrClcTvwVerwijder_Click");
        CmBgrClcTvwVerwijderClick(sender);
    }

    public string GeefOnderwerp()
    {
        // SQL Server databases use one resource text for the backup subject, and file databases
        // use another.
        return ConfiguratieHelper.IsSqlServerDatabase ? ProjectResources.TRtussenopslag : ProjectResources.TRreservekopie;
    }

    /// <summary>
    /// Makes a backup copy unless overslaan is true. In both cases the age counter drops to 0 and
    /// the status bar is cleared. Skipping therefore resets the age without storing a new state.
    /// </summary>
    public void MaakReserveKopie(bool overslaan)
    {
        // The BZandloper instance lives for the whole method and is disposed when it returns.
        using var _ = new BZandloper();
        var onderwerp = GeefOnderwerp();
        if (!overslaan)
        {
            _bucStatusbar.StatusbarMsg(string.Format(ProjectResources.TRA015062, _statics.InitCap(onderwerp), m_BegrotingUi.BegrotingNaam()));

            // The window state is saved before the copy is written.
            BewaarVensterStatus();

            // A new budget on SQL Server goes through the server save-as path in binary mode
            // without closing. m_BestandMode is passed by ref and may change, and the window title
            // is redrawn afterwards.
            if (ConfiguratieHelper.IsSqlServerDatabase && (m_BestandMode & EBestandMode.Nieuw) != 0)
            {
                var bgrOpslaan = new BgrOpslaan { Mode = EBgrOpslaan.BgrBin, Sluiten = false };
                BForm._client.OpslaanAlsBegrotingServer(ProjectResources.TRA0089, bgrOpslaan, m_BegrotingUi._BegrotingDb, ref m_BestandMode);
                ToonWindowTitel();
            }
            else
            {
                // Any other case lets the budget layer write the copy under the original
                // identification.
                m_BegrotingUi.MaakReserveKopie(GeefReservekopieOrigIdentificatie());
            }

            // The budget state is recorded so that IsGewijzigdSindsLRK can compare against it.
            m_ToestandLRK = m_BegrotingUi._Begroting.GeefToestand();
        }
        m_LeeftijdLRK = 0;
        _bucStatusbar.StatusbarMsg(string.Empty);
    }

    public int GeefLeeftijdLRK()
    {
        return m_LeeftijdLRK;
    }

    public bool IsGewijzigdSindsLRK()
    {
        // Returns false when no budget is loaded. Otherwise it returns true when the current state
        // differs from the one recorded at the last copy.
        return m_BegrotingUi != null && m_ToestandLRK != m_BegrotingUi._Begroting.GeefToestand();
    }

    public void VerhoogLeeftijdLRK()
    {
        // For example, after a copy the age is 0, and three calls raise it to 3 until the next
        // MaakReserveKopie.
        m_LeeftijdLRK++;
    }

    public string GeefReserveKopie()
    {
        return m_BegrotingUi._BegrotingDb.GeefReservekopie();
    }

    // D.m.v. een dummy locatie is het mogelijk om al vroeg in het opstartproces een reserve-kopie te maken.
    // De reserve-kopie kan dan worden verwijderd/verplaatst tijdens het recoveryproces bij een crash.
    public string GeefOrigBestand()
    {
        // Only a budget not in new mode reports its database location. A new budget, or one whose
        // location is null, gets a space followed by a resource text.
        if ((m_BestandMode & EBestandMode.Nieuw) == 0)
        {
            var locatie = m_BegrotingUi._BegrotingDb.GeefLocatie();
            if (locatie != null)
                return locatie;
        }

        return BStatics.c_Spatie + ProjectResources.TRA015012227;
    }

    public string GeefReservekopieOrigIdentificatie()
    {
        // A null identification from the database layer is replaced in the same way, with a space
        // followed by a resource text.
        var identificatie = m_BegrotingUi._BegrotingDb.GeefReservekopieOrigIdentificatie();
        if (identificatie != null)
            return identificatie;

        return BStatics.c_Spatie + ProjectResources.TRD19179712;
    }

    // ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

	// ====================================================================================================

    internal void CmDigitizerHoogteClick(object sender)
    {
        // Nothing happens when no digitizer form is open.
        if (BForm._client._DigitizerForm == null)
            return;

        try
        {
            MenuItemLoggen("cm_DigitizerHoogte_Click");
            BewaarCel();
            using (BDigitHoogteDlg dlg = new() )
            {
                // The height dialog is owned by the digitizer form.
                dlg.ShowDialog(BForm._client._DigitizerForm);
                // The measured object is read right after the dialog closes, before any key is
                // sent.
                var go = BForm._client._DigitizerForm._GOMeting;
                // A pending post action is replayed as one key press to the focused control, and
                // SendWait waits until the key is processed. The action is then reset to Geen, so
                // it fires only once.
                switch (m_PostActie)
                {
                    case EPostActie.Op:
                        SendKeys.SendWait("{UP}");
                        break;
                    case EPostActie.Neer:
                        SendKeys.SendWait("{DOWN}");
                        break;
                    case EPostActie.Links:
                        SendKeys.SendWait("{LEFT}");
                        break;
                    case EPostActie.Rechts:
                        SendKeys.SendWait("{RIGHT}");
                        break;
                    case EPostActie.RegelBij:
                        SendKeys.SendWait("{F9}");
                        break;
                }
                m_PostActie = EPostActie.Geen;
                // The measured object is drawn on the digitizer before the form is reset.
                BForm._client._DigitizerForm._BucDigitizer.TekenGo(go);
                BForm._client._DigitizerForm.Reset(1);
            }
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(sender, exc);
        }
    }

    #region Object met schaal wijzigen

    internal void CmDigitSchaalClick(object sender)
    {
        // The scale dialog needs an open digitizer form; it is built with that form and shown with
        // it as owner.
        if (BForm._client._DigitizerForm == null)
            return;

        try
        {
            MenuItemLoggen("cm_DigitSchaal_Click");
            var frmDigit = BForm._client._DigitizerForm;
            BewaarCel();
            using (BDigitSchaalDlg dlg = new (frmDigit))
                dlg.ShowDialog(frmDigit);
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(sender, exc);
        }
    }

    #endregion

    internal void CmDigitOverzicht_Click(object sender, EventArgs e)
    {
        try
        {
            MenuItemLoggen("cm_DigitOverzicht_Click");
            BewaarCel();
            // The overview dialog is owned by this window and does not check for an open digitizer
            // form.
            using (BDigitizerOverzicht dlg = new())
                dlg.ShowDialog(this);
        }
        catch (Exception exc)
        {
            _logger.LogExceptionWithMessage(exc);
            BForm._client.ToonMenuExceptionMelding(sender, exc);
        }
    }

    public BMetingKoppeling MaakMetingKoppeling(EMetingRegelSoort rglSoort, int mstId, int goId, int rglId, int klmId)
    {
        // Delegates to the budget's database layer and passes the row kind and the four ids
        // unchanged.
        return _BegrotingUi._BegrotingDb.MaakMetingKoppeling(rglSoort, mstId, goId, rglId, klmId);
    }

    public override void DigitVerwerkWaarde(BGrafischObject sender, BDigiEventArgs dea)
    {
        // Forwards to the four-argument overload with -1 for both extra arguments.
        DigitVerwerkWaarde(sender, dea, -1, -1);
    }
}
