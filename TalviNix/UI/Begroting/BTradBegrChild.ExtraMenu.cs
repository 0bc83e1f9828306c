/*
 * Runs the Extra-menu commands of a traditional budget form and links an embedded cost-database
 * panel to the budget. Most handlers first commit the cell being edited with BewaarCel and check
 * the current view and data. They then change the budget from GeefBegroting or the UI wrapper,
 * refresh the grid and give back the row-header highlight that RijKopKleurUit removed. Several
 * operations call RegistreerOpdrachten on the active table around the change when it implements
 * IHeeftOpdrachtVzl, and most handlers log exceptions and report them through the client. The
 * cost-database part builds per-module properties, hosts one BKostenBestandDlg in the KDBOnline
 * panel and sets static callbacks through which that dialog copies rows or writes codes back into
 * this budget.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting
{
    using TalviNix.UI.Programma;
    using TalviNix.UI.Begroting.Middelen;
    using TalviNix.UI.Begroting.Dialogs;
    using TalviNix.UI.Bewerkingen;
    using TalviNix.UI.Brink;
    using TalviNix.BL;
    using TalviNix.BL.Brink;
    using TalviNix.Data.Kostenbestand;
    using TalviNix.BL.BrinkKostenbestand;
    using TalviNix.Interfaces;
    using TalviNix.Interfaces.Extensions;

    /// <summary>
    /// Deel 2 van de formulier-klasse '<see cref="BTradBegrChild">BTradBegrChild</see>'.
    /// </summary>
    public partial class BTradBegrChild: BTradRefChild, IReserveKopie
    {
        #region Menu Extra

        /// <summary>
        /// Eventhandler voor het klikken van het item "Indexeren..." in het menu "Extra" van de traditionele begroting.
        /// </summary>
        /// <param name="sender">Standaard eventhandler-parameter.</param>
        public void CmExtIndexeerClick(object sender)
        {
            // The dialog and all budget work sit inside the try, so any failure is logged and
            // reported through the client instead of leaving the menu click.
            try
            {
                // Commits a pending cell edit so the structure check and the indexing both see the
                // latest entered value.
                BewaarCel();
                BL.IBegroting lBegroting = GeefBegroting();
                // When the structure holds exactly one entry, a warning captioned with the budget
                // name is shown and the dialog is never opened.
                if (lBegroting._Stu._Aantal == 1)
                {
                    MessageBox.Show(ProjectResources.TRA0150199911919111, m_BegrotingUi.BegrotingNaam(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The dialog gets the read-only state of the budget UI, and the using block
                // disposes it whether or not it was confirmed.
                using (Bewerkingen.TradBegrIndexeerDlg lDialoog = new Bewerkingen.TradBegrIndexeerDlg(this.m_BegrotingUi.AlleenLezen()))
                {
                    BSelectie lSelectie = GeefSelectieVanActieveGrid(true, false);

                    // The selection-only option is preset only when a selection exists and does
                    // not contain -1; a selection containing -1 leaves it off, so the whole budget
                    // is used.
                    lDialoog._AlleenSelectie = ((lSelectie != null) && !lSelectie.Bevat(-1));
                    if (lDialoog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Commits the cell again after the modal dialog closes, before the budget
                        // is changed.
                        BewaarCel();
                        // RijKopKleurUit returns the row whose header highlight it removed; that
                        // row is kept and passed back to RijKopKleurAan at the end, so the same
                        // row is highlighted again.
                        int lActieRegelTemp = this.RijKopKleurUit();
                        Cursor.Current = Cursors.WaitCursor;
                        this.Update(); 
                        // The progress value is reset to 0 and then set to 30 before the long
                        // indexing call, and set to -1 once indexing returns.
                        _bucStatusbar.UpdateValue(0);
                        _bucStatusbar.UpdateValue(30);
                        // When selection-only was cleared or no selection existed, a selection
                        // from 0 over all _Stu._Aantal entries is built; with 25 entries this is
                        // BSelectie(0, 25).
                        if (!lDialoog._AlleenSelectie || lSelectie == null)
                        {
                            lSelectie = new BSelectie(0, lBegroting._Stu._Aantal);
                        }

                        // A direct cast: an active table that is not an IFCTabel throws
                        // InvalidCastException, which the catch below logs and reports.
                        var lTabel = (IFCTabel)_ActieveTabel;
                        var lHeeftOpdrachtVzlForTabel = lTabel as IHeeftOpdrachtVzl;
                        var lHeeftOpdrachtVzlForBegroting = lTabel as IHeeftOpdrachtVzl;

                        if (lTabel is IHeeftOpdrachtVzl)
                        {
                            lHeeftOpdrachtVzlForBegroting.RegistreerOpdrachten(true);
                        }

                        // The third argument tells Indexeren whether the active table is the
                        // BBegrotingUi itself; a null command result takes the message branch
                        // below instead of the refresh.
                        BOpdracht lOpdracht = lBegroting.Indexeren(lSelectie, lTabel, _ActieveTabel is BBegrotingUi);
                        // With active MJOB calculation the present value is recalculated at once;
                        // otherwise it is only flagged as not current, and the MJOB recalculate
                        // command can update it later.
                        if (lBegroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen)
                        {
                            lBegroting.RekenenMjobContanteWaardeInvestering();
                        }
                        else
                        {
                            lBegroting._MjobContanteWaardeIsActueel = false;
                        }

                        _bucStatusbar.UpdateValue(-1);
                        // Only for a non-null command: the status bar shows the budget as changed,
                        // the command summary is cleared, everything is refreshed and the hourly
                        // wage is shown again.
                        if (null != lOpdracht)
                        {
                            StatusBarPicToonGewijzigd(true);
                            _OpdrachtVzl.Wissen(false);
                            Verversen(ETeVerversen.Alles);
                            StatusBarToonUurloon();
                        }
                        else
                        {
                            ToonMeldingStr(ProjectResources.TRA0150199911919112);
                        }
                        if (null != lHeeftOpdrachtVzlForTabel)
                        {
                            lHeeftOpdrachtVzlForTabel.RegistreerOpdrachten(true);
                        }
                        // Restores the header highlight of the row saved before indexing.
                        this.RijKopKleurAan(lActieRegelTemp);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Asks for a search and a replacement text, applies WijzigLinks to the whole budget and
        /// reports how many links changed.
        /// </summary>
        internal void CmExtLinksWijzigenClick(object sender)
        {
            try
            {
                this.BewaarCel();
                using (BTradBegrLinksWijzigenDlg frmLinksWijzigen = new BTradBegrLinksWijzigenDlg())
                {

                    if ((DialogResult.OK == frmLinksWijzigen.ShowDialog(this)))
                    {
                        BBegroting.WijzigenControlevraagDlgte lControlevraag = null;
                        // When the dialog's confirmation option is set, WijzigenControlevraag is
                        // passed as a delegate to WijzigLinks; otherwise null is passed.
                        if (frmLinksWijzigen._Controlevraag)
                        {
                            lControlevraag = WijzigenControlevraag;
                        }
                        int lAantalWijzigingen = 0;
                        // The BZandloper instance is disposed right after WijzigLinks returns, so
                        // its scope covers only that call.
                        using (new BZandloper())
                        {
                            lAantalWijzigingen = m_BegrotingUi._Begroting.WijzigLinks(frmLinksWijzigen._Zoektekst, frmLinksWijzigen._Vervangtekst, lControlevraag);
                        }

                        string lStrMedling;
                        // Zero and one changes each have their own text; for example, 7 changes
                        // build the prefix, a space, "7", a space and the suffix.
                        if (lAantalWijzigingen == 0)
                        {
                            lStrMedling = ProjectResources.TRA0150199911919113;
                        }
                        else if (lAantalWijzigingen == 1)
                        {
                            lStrMedling = ProjectResources.TRA0150199911919114;
                        }
                        else
                        {
                            lStrMedling = ProjectResources.TRA015019991191912 + BStatics.c_Spatie + lAantalWijzigingen + BStatics.c_Spatie + ProjectResources.TRA015019991191913;
                        }
                        // The message box uses the dialog's title as caption after the dialog has
                        // closed.
                        MessageBox.Show(this, lStrMedling, frmLinksWijzigen.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);                        
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Only in the classic view, and only when the active grid's table has no rows, a message
        /// is shown; nothing else is done here.
        /// </summary>
        internal void CmExtMidHuidigClick(object sender)
        {
            try
            {
                this.BewaarCel();
                if (m_Onderwerp == EWeergave.Klassiek)
                {
                    if (_ActieveGrid._Tabel.AantalRijen() <= 0)
                    {
                        this.ToonMeldingStr(ProjectResources.TRA002U);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Commits the cell and then closes the m_RefMiddelen object.
        /// </summary>
        internal void CmExtMidSluitenClick(object sender)
        {
            try
            {
                this.BewaarCel();
                m_RefMiddelen.Sluiten();
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Steps m_RefMiddelen forward from the active row, only in the classic view.
        /// </summary>
        internal void CmExtMidVolgendClick(object sender)
        {
            try
            {
                if (m_Onderwerp == EWeergave.Klassiek)
                {
                    this.BewaarCel();
                    // Budgets with _Umc set get a message and are not stepped.
                    if (_BegrotingUi._Begroting._Umc)
                    {
                        this.ToonMeldingStr(ProjectResources.TRA0028);
                        return;
                    }
                    else
                    {
                        // An empty grid table gets a message; a budget with more than one currency
                        // returns without stepping.
                        if (_ActieveGrid._Tabel.AantalRijen() <= 0)
                        {
                            this.ToonMeldingStr(ProjectResources.TRA002U);
                            return;
                        }
                        if (this.HeeftMeerdereValuta())
                        {
                            return;
                        }
                        // The returned row is discarded here, and the highlight is restored with
                        // -1 after the refresh.
                        this.RijKopKleurUit();
                        int lIndex = _ActieveGrid.BGetActiveRowIndex();
                        var lTabel = _ActieveTabel as IFCTabel;
                        // Volgend gets the active row index and the active table as IFCTabel; the
                        // 'as' cast gives null for any other table type.
                        m_RefMiddelen.Volgend(lIndex, lTabel);
                        // De datasource van de grid wordt naar de BBegrotingsData-klasse verwezen.
                        // De datasource is daardoor al bijgewerkt naar de waarden van de besteknota's.
                        this._UcBegroting.Verversen(ETeVerversen.Alles);
                        this.RijKopKleurAan(-1);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Works like the forward step with the same guards, but calls Voorgaand and uses a direct
        /// cast of the active table.
        /// </summary>
        internal void CmExtMidVorigClick(object sender)
        {
            try
            {
                if (m_Onderwerp == EWeergave.Klassiek)
                {
                    this.BewaarCel();
                    if (_BegrotingUi._Begroting._Umc)
                    {
                        this.ToonMeldingStr(ProjectResources.TRA0028);
                        return;
                    }
                    else
                    {
                        if (_ActieveGrid._Tabel.AantalRijen() <= 0)
                        {
                            this.ToonMeldingStr(ProjectResources.TRA002U);
                            return;
                        }
                        if (this.HeeftMeerdereValuta())
                        {
                            return;
                        }

                        this.RijKopKleurUit();
                        int lIndex = _ActieveGrid.BGetActiveRowIndex();
                        m_RefMiddelen.Voorgaand(lIndex, (IFCTabel)_ActieveTabel);
                        // De datasource van de grid wordt naar de BBegrotingsData-klasse verwezen.
                        // De datasource is daardoor al bijgewerkt naar de waarden van de besteknota's.
                        this._UcBegroting.Verversen(ETeVerversen.Alles);
                        this.RijKopKleurAan(-1);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Recalculates the MJOB present value on demand and refreshes only the grid; it updates
        /// the value that indexing only flags as not current when active calculation is off.
        /// </summary>
        internal void CmExtMJOBDoorrekenenClick(object sender)
        {
            try
            {
                this.BewaarCel();
                GeefBegroting().RekenenMjobContanteWaardeInvestering();
                this.Verversen(ETeVerversen.Grid);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Passes this form and the sender to the _samenvoegen object, which does the whole merge.
        /// </summary>
        internal void CmExtSamenvoegenClick(object sender)
        {
            _samenvoegen.SamenvoegenBegrotingen(this, sender);
        }

        /// <summary>
        /// Sorts rows in two modes: with toonDialog the column, settings and mask come from the
        /// sort dialog; without it the caller's column and a default settings array are used.
        /// </summary>
        internal void CmExtSorteerClick( object sender, bool toonDialog, int sorteerKolom, bool sorteerElement, bool sorteerKostenpost)
        {
            // Declared outside the try so the finally block can dispose it on every path,
            // including early returns and exceptions.
            TradBegrSorteerDlg lDialoog = null;
            try
            {
                this.BewaarCel();

                IFCTabel lTabel = _ActieveTabel as IFCTabel;
                // Without an IFCTabel active table or an active grid, the method returns silently.
                if ((null == lTabel) || (null == _ActieveGrid))
                {
                    return;
                }

                BOpmaakKolom lKolom = _ActieveGrid._ActieveKolom;
                BSelectie lSelectie = GeefSelectieVanActieveGrid(true, false);

                // Als de aanroep via de contextmenu is, dan wordt de kolom ook direct op de actieve cel ingesteld.
                if (toonDialog)
                {
                    // The dialog starts on the table column of the grid's active column, and
                    // selection-only is preset only for a selection without -1.
                    sorteerKolom = lKolom._TabelKolomNr;
                    // true als lSelectie != null en als de selectie niet alle rijen omvat.
                    lDialoog = new TradBegrSorteerDlg(sorteerKolom, lTabel, lSelectie != null) { _AlleenSelectie = lSelectie != null && !lSelectie.Bevat(-1) };
                }

                // Cancelling the dialog still marks the budget as changed in the status bar before
                // returning.
                if (toonDialog && (lDialoog == null || lDialoog.ShowDialog(this) != DialogResult.OK))
                {
                    StatusBarPicToonGewijzigd(true);
                    return;
                }
                this.BewaarCel();
                this.RijKopKleurUit();
                // Default settings for the no-dialog path; when exactly one of the two flags is
                // set, entry 0 is cleared and entry 2 (element) or entry 3 (cost post) is set, so
                // sorteerElement alone gives {false,false,true,false,true,false,true,true}; both
                // or neither keep the defaults.
                bool[] lInstellingen = new bool[] { true, false, false, false, true, false, true, true,};
                if (sorteerElement && !sorteerKostenpost)
                {
                    lInstellingen[0] = false;
                    lInstellingen[2] = true;
                }
                if (sorteerKostenpost && !sorteerElement)
                {
                    lInstellingen[0] = false;
                    lInstellingen[3] = true;
                }
                bool[] lDlgInstellingen;
                if (toonDialog)
                {
                    lDlgInstellingen = lDialoog.GeefDlgInstellingen();
                }
                else
                {
                    lDlgInstellingen = lInstellingen;
                }

                // Default mask for the no-dialog path; with the dialog, it and the sort column are
                // replaced by the dialog's values.
                string lMasker = "*****************************";
                if (toonDialog)
                {
                    lMasker = lDialoog._Masker;
                    sorteerKolom = lDialoog._SorteerKolom;
                    Cursor.Current = Cursors.WaitCursor;
                    this.Update();
                }

                var lBronBegroting = GeefBegroting();
                // The whole structure, from 0 over _Stu._Aantal entries, is sorted when the dialog
                // turned selection-only off or there is no selection.
                if ((toonDialog && !lDialoog._AlleenSelectie) || lSelectie == null)
                {
                    lSelectie = new BSelectie(0, lBronBegroting._Stu._Aantal);
                }
                BTradBewerk lTradBewerker = new BTradBewerk(lBronBegroting);

                // Registration is switched off for the sort and on again afterwards when the table
                // implements IHeeftOpdrachtVzl.
                var lFator = lTabel as IHeeftOpdrachtVzl;
                if (lFator is not null)
                {
                    lFator.RegistreerOpdrachten(false);
                }
                
                BOpdracht lOpdracht = lTradBewerker.Sorteren(lSelectie, lTabel, lDlgInstellingen, lMasker, sorteerKolom);

                if (lFator is not null)
                {
                    lFator.RegistreerOpdrachten(true);
                }

                // The command is tied to the current view number before the full refresh, the
                // header highlight with -1 and the fold-state update.
                lOpdracht.SetView(m_BegrotingUi._ViewNr);
                this.Verversen(ETeVerversen.Alles);
                this.RijKopKleurAan(-1);
                ZetInUitklapStatus();
                StatusBarPicToonGewijzigd(true);
            }
            catch (Exception e)
            {
                _logger.LogExceptionWithMessage(e);
                _client.ToonMenuExceptionMelding(sender, e);
            }
            finally
            {
                // Disposes the dialog if one was created, on success, early return or exception.
                lDialoog?.Dispose();
            }
        }

        /// <summary>
        /// Converts a traditional budget into an element budget unless it has a production factor
        /// or _Bbd_BgrPostToepassen is set; each of these blocks the conversion with a two-line
        /// message.
        /// </summary>
        internal void CmExtTraditioneel2ElementClick(object sender)
        {
            try
            {
                this.BewaarCel();
                BL.IBegroting lBronBegroting = GeefBegroting();
                if (lBronBegroting.HeeftProductieFactor())
                {
                    string lStr1 = ProjectResources.TRA0074;
                    string lStr2 = ProjectResources.TRA0075;
                    this.ToonMeldingStr(lStr1 + Environment.NewLine + lStr2);
                    return;
                }
                if (lBronBegroting._Bbd_BgrPostToepassen)
                {
                    string lStr1 = ProjectResources.TRA0076;
                    string lStr2 = ProjectResources.TRA0077;
                    this.ToonMeldingStr(lStr1 + Environment.NewLine + lStr2);
                    return;
                }
                int lActieRegelTemp = this.RijKopKleurUit();

                // The chained 'as' casts give null unless the active table is both an IFCTabel and
                // an IHeeftOpdrachtVzl, and registration is only switched for such a table.
                var lHeeftOpdrachtVzlForBegroting = _ActieveTabel as IFCTabel as IHeeftOpdrachtVzl;

                if (lHeeftOpdrachtVzlForBegroting is not null)
                {
                    lHeeftOpdrachtVzlForBegroting.RegistreerOpdrachten(false);
                }

                // BegrotingstypeGewijzigd runs after the conversion and before the full refresh,
                // while registration is still off.
                ExtTraditioneel2Element();
                BegrotingstypeGewijzigd();
                Verversen(ETeVerversen.Alles);

                if (lHeeftOpdrachtVzlForBegroting is not null)
                {
                    lHeeftOpdrachtVzlForBegroting.RegistreerOpdrachten(true);
                }
                RijKopKleurAan(lActieRegelTemp);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Shows or hides the elements search-tree pane; the visibility flag and the pane state are
        /// set before any focus handling.
        /// </summary>
        internal void CmExtZkbElementClick(bool aan)
        {
            try
            {
                ZoekboomElementenVisible = aan;
                ZetPaneAanUit(PANE_ELEMENTENBOEK, aan);
                if (aan)
                {
                    // When it is turned on, the current active control is registered with
                    // _focusControle before the tree is filled; when it is turned off,
                    // FocusInstellen is called.
                    _focusControle.BgrControlRegistreren(_ActieveControl);
                    PrijsElementZoekBoom(Dialogs.BPrijzenBoek.EZoekboomMode.Elementen);
                }
                else
                {
                    _focusControle.FocusInstellen();
                }

                return;
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                // There is no sender parameter here, so the form itself is passed to the exception
                // report.
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        /// <summary>
        /// Shows or hides the online cost-database pane and fills its search tree only when it is
        /// turned on; no focus handling is done.
        /// </summary>
        internal void CmExtZkbIxtavoKdbClick(bool aan)
        {
            try
            {
                KostenDatabaseOnlineVisible = aan;
                ZetPaneAanUit(PANE_KDBONLINE, aan);
                if (aan)
                {
                    KdbOnlineZoekboom();
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }

        /// <summary>
        /// Forwards the click to _UcBegroting's complementary-measurement handler, which does all
        /// the work.
        /// </summary>
        internal void CmDigitComplemetairClick(object sender)
        {
            try
            {
                // Het object voor complementaire handelingen benaderen.
                _UcBegroting.CmComplMetingClick(sender);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }
        #endregion

        #region Kostendabase
        /// <summary>
        /// Geeft de modulen terug die voor de gebruiker beschikbaar zijn.
        /// </summary>
        private EModule GeefBeschikbareModulen()
        {
            // Combines module flags from the licence provider: both licences give Nieuwbouw |
            // Onderhoud, and none leaves Geen.
            EModule lResult = EModule.Geen;

            if (_licenseProvider.HeeftModuleBrinkKb())
            {
                lResult = lResult | EModule.Nieuwbouw;

            }

            if (_licenseProvider.HeeftModuleOnderhoud())
            {
                lResult = lResult | EModule.Onderhoud;
            }

            return lResult;
        }

        /// <summary>
        /// Builds one entry for each module flag set in modules, each a new properties object made
        /// from the budget's stored identification for that module; Geen gives an empty dictionary.
        /// </summary>
        private Dictionary<EModule, BBrinkKostenbestandEigenschappen> GeefEigenschappenKostenBestanden(EModule modules)
        {
            Dictionary<EModule, BBrinkKostenbestandEigenschappen> eigenschappenKostenbestanden = new Dictionary<EModule, BBrinkKostenbestandEigenschappen>();
            IBegroting lBegroting = _BegrotingUi._Begroting;

            if ((modules & EModule.Nieuwbouw) != 0)
            {
                eigenschappenKostenbestanden.Add(EModule.Nieuwbouw, new BBrinkKostenbestandEigenschappen(lBegroting._KostenbestandEigenschappenNieuwbouw));
            }

            if ((modules & EModule.Onderhoud) != 0)
            {
                eigenschappenKostenbestanden.Add(EModule.Onderhoud, new BBrinkKostenbestandEigenschappen(lBegroting._KostenbestandEigenschappenOnderhoud));
            }

            return eigenschappenKostenbestanden;
        }

        /// <summary>
        /// Works out the search value and search field from the active row and column, writes the
        /// chosen cost-file identification back to the budget and shows the cost-database dialog in
        /// KDBOnline.
        /// </summary>
        private void ToonKostenDatabase(Dictionary<EModule, BBrinkKostenbestandEigenschappen> eigenschappenKostenBestanden, EModule modules, EModule activeModule)
        {
            int lActieRij = GeefActieveBegrotingsRegel();
            IBegroting lBegroting = _BegrotingUi._Begroting;

            IBegrotingsRegel lBR = lBegroting._Stu[lActieRij]._Regel;
            // These are static delegate fields, so each call points the dialog's callbacks at the
            // budget form that opened the database last.
            TalviNix.UI.BrinkKostenbestand.BKostenBestandDlg.SKdbKopieerRegelsDlgte = new TalviNix.UI.BrinkKostenbestand.KdbKopieerRegelsDlgte(KdbKopieerRegels);
            TalviNix.UI.BrinkKostenbestand.BKostenBestandDlg.SKdbWijzigKostenBestandDlgte = new TalviNix.UI.BrinkKostenbestand.KdbWijzigKostenBestandDlgte(KdbWijzigKostenBestand);
            TalviNix.UI.BrinkKostenbestand.BucKdbZoek.KdbZetOnderhoudscodeInBegrotingsRegelDlgte = new TalviNix.UI.BrinkKostenbestand.KdbZetOnderhoudscodeInBegrotingsRegelDlgte(KdbZetOnderhoudscodeInBegrotingsRegel);

            string lCclCde = lBR._CclCde;
            // The description is only taken for active rows above 0; row 0 gives an empty string.
            string lOms = lActieRij > 0 ? lBR._Omschrijving : string.Empty;
            string lZkWrd = string.Empty; ;

            if (eigenschappenKostenBestanden.Count > 0)
            {
                // When the dictionary is not empty, activeModule must be one of its keys, or the
                // indexer throws KeyNotFoundException.
                BBrinkKostenbestandEigenschappen lKostenbestandEigenschappen = eigenschappenKostenBestanden[activeModule];
                if (lKostenbestandEigenschappen._KostenbestandId != null)
                {

                    // The cost model decides whether the file is for maintenance, and the
                    // identification goes to the matching budget property.
                    bool lIsOnderhoud = _kostenModel.IsOnderhoud(lKostenbestandEigenschappen._KostenbestandId.Value);
                    if (lIsOnderhoud)
                    {
                        lBegroting._KostenbestandEigenschappenOnderhoud = lKostenbestandEigenschappen._Identificatie;
                    }
                    else
                    {
                        lBegroting._KostenbestandEigenschappenNieuwbouw = lKostenbestandEigenschappen._Identificatie;
                    }

                    // The maintenance code column is set to OndCde, so for a maintenance file the
                    // code comes from that field of the row instead of _CclCde.
                    lKostenbestandEigenschappen._OhdCodeKolom = (int)BBegrotingsRegel.EGegeven.OndCde;

                    if (lIsOnderhoud && lKostenbestandEigenschappen._OhdCodeKolom != -1)
                    {
                        lCclCde = lBR.GeefString((BBegrotingsRegel.EGegeven)lKostenbestandEigenschappen._OhdCodeKolom, true);
                    }
                }
            }

            string lWhichValue = string.Empty;
            BOpmaakKolom lKolom = _ActieveGrid._ActieveKolom;
            // With the Omschrijving column the field name is kept and the code is searched only
            // when the description is empty; the three code columns use fixed field names with
            // their own row values, and any other column uses the code.
            if (lKolom != null)
            {
                lWhichValue = lKolom._Naam;
                switch (lKolom._TabelKolomNr)
                {
                    case (int)BBegrotingsRegel.EGegeven.Omschrijving:
                        if (string.IsNullOrEmpty(lOms))
                        {
                            lZkWrd = lCclCde;
                        }
                        break;
                    case (int)BBegrotingsRegel.EGegeven.CclCde:
                        lWhichValue = "code";
                        lZkWrd = lCclCde;
                        // For example, the Stuurcode column with a filled value gives field
                        // "bestekcode", that value as search text and an empty description.
                        if (!string.IsNullOrEmpty(lZkWrd))
                        {
                            lOms = string.Empty;
                        }
                        break;
                    case (int)BBegrotingsRegel.EGegeven.Stuurcode:
                        lWhichValue = "bestekcode";
                        lZkWrd = lBR.GeefString(BBegrotingsRegel.EGegeven.Stuurcode, true);
                        if (!string.IsNullOrEmpty(lZkWrd))
                        {
                            lOms = string.Empty;
                        }
                        break;
                    case (int)BBegrotingsRegel.EGegeven.NevenOhdCde:
                        lWhichValue = "altcode";
                        lZkWrd = lBR.GeefString(BBegrotingsRegel.EGegeven.NevenOhdCde, true);
                        if (!string.IsNullOrEmpty(lZkWrd))
                        {
                            lOms = string.Empty;
                        }
                        break;
                    default:
                        lZkWrd = lCclCde;
                        if (!string.IsNullOrEmpty(lZkWrd))
                        {
                            lOms = string.Empty;
                        }
                        break;
                }
            }

            TalviNix.UI.BrinkKostenbestand.BKostenBestandDlg lKdb;
            // One dialog instance is kept: it is created and docked to fill the panel the first
            // time, and after that it is taken from Controls[0].
            if (KDBOnline.Controls.Count == 0)
            {
                lKdb = new TalviNix.UI.BrinkKostenbestand.BKostenBestandDlg();
                KDBOnline.Controls.Add(lKdb);
                lKdb.Dock = DockStyle.Fill;
            }
            else
            {
                lKdb = (TalviNix.UI.BrinkKostenbestand.BKostenBestandDlg)KDBOnline.Controls[0];
            }
            lKdb.ToonKostenBestand(lZkWrd, lWhichValue, lOms, eigenschappenKostenBestanden, modules, activeModule, lBegroting._VltAanduiding);
            KDBOnline.Show();
        }

        /// <summary>
        /// Called through the static SKdbWijzigKostenBestandDlgte delegate set when the cost
        /// database is shown; nieuwbouw tells which of the two stored cost files is replaced.
        /// </summary>
        public void KdbWijzigKostenBestand(string kbIdentificatie, bool nieuwbouw)
        {
            // Het kostenbestand wijzigen.
            m_BegrotingUi._Begroting.WijzigKostenbestand(kbIdentificatie, nieuwbouw);

            // Opnieuw aanzetten om de aan/uit-schakelaar te resetten.
            ZetContextMenufuncties(m_Onderwerp, true, false);
        }

        /// <summary>
        /// Vult de onderhoudscode in de geselecteerde begrotingsregel in, wanneer dit mogelijk is.
        /// </summary>
        public void KdbZetOnderhoudscodeInBegrotingsRegel(string onderhoudsCode)
        {
            // Writing the code is refused with a message outside the classic view or in a filtered
            // view.
            if (m_Onderwerp != EWeergave.Klassiek)
            {
                ToonMeldingStr(ProjectResources.TRK0001);
                return;
            }

            if (_UcBegroting.IsFilterView())
            {
                ToonMeldingStr(ProjectResources.TRK0002);
                return;
            }

            int lBgrRgl = this.GeefActieveBegrotingsRegel();
            // The target column comes from a fresh properties object built from the stored
            // maintenance identification, and VeldString writes the code into that field of the
            // active row.
            BBrinkKostenbestandEigenschappen lKostenbestandEigenschappen = new BBrinkKostenbestandEigenschappen(_BegrotingUi._Begroting._KostenbestandEigenschappenOnderhoud);

            _BegrotingUi.VeldString(onderhoudsCode, (BBegrotingsRegel.EGegeven)lKostenbestandEigenschappen._OhdCodeKolom, lBgrRgl);

            // Redraws the changed rows so the new code shows at once.
            _ActieveGrid.TekenGewijzigdeRijen();
        }

        /// <summary>
        /// Builds a temporary budget from the chosen cost-file rows, scales its quantities into the
        /// active context, stores its rows as a selection on the clipboard manager and pastes them
        /// under the matching element.
        /// </summary>
        public void KdbKopieerRegels(IList<IKostenbestandRaadplegenItem> kbRegels, bool inclusiefBovenbouw, bool inclusiefOnderbouwing)
        {
            // The active row is read before the view checks; both checks return before anything is
            // changed.
            int lActieRij = GeefActieveBegrotingsRegel();

            if (m_Onderwerp != EWeergave.Klassiek)
            {
                ToonMeldingStr(ProjectResources.TRK0001);
                return;
            }

            if (_UcBegroting.IsFilterView())
            {
                ToonMeldingStr(ProjectResources.TRK0002);
                return;
            }

            IBegroting lBegroting = m_BegrotingUi._Begroting;
            int lInvoegenVanaf = -1;

            BBrinkKostenbestandEigenschappen lKostenbestandEigenschappen = new BBrinkKostenbestandEigenschappen(lBegroting._KostenbestandEigenschappenNieuwbouw);

            // The temporary budget is built with the new-build cost-file properties, and
            // onderbouwing is included only when requested.
            BBegroting lBeg = _bBegrotingFactory.MaakBegroting("Brink kb", kbRegels, inclusiefOnderbouwing, lKostenbestandEigenschappen);

            bool lBovenBouwGeselecteerd = false;
            if (inclusiefBovenbouw)
            {
                // KbFilterClassificatieRegels reports whether superstructure rows were selected
                // and can set the insertion index through the ref parameter.
                lBovenBouwGeselecteerd = lBeg.KbFilterClassificatieRegels(lBegroting, kbRegels, ref lInvoegenVanaf);
            }

            // Vanaf deze index beginnen de regels die worden toegevoegd.
            int lNietElementIndex = 1;

            // With superstructure, the copy start moves past the last element with a negative
            // level; if entries 1 and 2 are such elements, the index becomes 3.
            if (lBovenBouwGeselecteerd)
            {
                lActieRij = lInvoegenVanaf;
                GaNaarStuIndex(lInvoegenVanaf);

                for (int i = 1; i < lBeg._Stu._Aantal; i++)
                {
                    if (lBeg._Stu[i]._Tpe == EOnderbouwing.Element && lBeg._Stu[i]._Niveau < 0)
                    {
                        lNietElementIndex = i + 1;
                    }
                }
            }

            // For non-Raw budgets the parent element's quantity, with 0 replaced by 1, supplies
            // lHvhOpname, which scales the copied elements.
            if (lBegroting._Tpe != EBgrTpe.Raw)
            {
                double lHvhOpname = 1.0;
                double lHvhUser = 1.0;
                int lPrtNr = 0;
                // When the active row's _Id is 1, or ZoekElement returns 0 or less, the parent
                // lookup is skipped and lHvhOpname stays 1.
                if (1 != lBegroting._Stu[lActieRij]._Id)
                {
                    lPrtNr = lBegroting._Stu.ZoekElement(lBegroting._Stu[lActieRij]._PrtId);
                }
                if (0 < lPrtNr)
                {
                    BElement lPrt = (BElement)lBegroting._Stu[lPrtNr]._Regel;
                    lPrt.WijzigHoeveelheid((0.0 == lPrt._Hvh) ? 1.0 : lPrt._Hvh, true);
                    lHvhOpname = lPrt._DrkHvh;
                }

                // Each element at a level above 0 gets its quantity times lHvhOpname, or 1 when
                // its quantity is 0; its _DrkHvh then scales the cost posts that follow until the
                // next element.
                for (int i = 1; i < lBeg._Stu._Aantal; i++)
                {
                    BStructuurRegel lSR = lBeg._Stu[i];
                    if (lSR._Niveau > 0)
                    {
                        switch (lSR._Tpe)
                        {
                            case EOnderbouwing.Element:
                                BElement lElmt = (BElement)lSR._Regel;
                                lElmt._BgrGezant = lBeg._Gezant;
                                // For example, lHvhOpname 2 and element quantity 5 give 10; if
                                // _DrkHvh is then 10, a following cost post with quantity 3
                                // becomes 30.
                                lElmt.WijzigHoeveelheid((0.0 == lElmt._Hvh) ? 1.0 : lElmt._Hvh * lHvhOpname, true);
                                lHvhUser = lElmt._DrkHvh;
                                break;
                            case EOnderbouwing.Kostenpost:
                                BKostenpost lKp = (BKostenpost)lSR._Regel;
                                lKp._BgrGezant = lBeg._Gezant;
                                lKp.WijzigHoeveelheid(lKp._Hvh * lHvhUser); // Gebruiken om te schalen.
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            else
            {
                // Raw budgets only replace a zero element quantity with 1; nothing is scaled and
                // cost posts are left unchanged.
                for (int i = 1; i < lBeg._Stu._Aantal; i++)
                {
                    BStructuurRegel lSR = lBeg._Stu[i];
                    if (lSR._Niveau > 0 && lSR._Tpe == EOnderbouwing.Element)
                    {
                        BElement lElmt = (BElement)lSR._Regel;
                        lElmt._BgrGezant = lBeg._Gezant;
                        lElmt.WijzigHoeveelheid(0.0 == lElmt._Hvh ? 1.0 : lElmt._Hvh, true);
                    }
                }
            }

            // Hiervoor moet de gemaakte (uit KB) begroting eerst opgerekend zijn.
            if ((lBegroting._Tpe != EBgrTpe.Raw) && lKostenbestandEigenschappen._ProductieFactorenToepassen)
            {
                // With production factors on, each cost post with a nonzero quantity moves that
                // quantity into its factor: quantity 4 becomes quantity 1 with factor 0.25; this
                // loop also checks entry 0.
                for (int i = 0; i < lBeg._Stu._Aantal; i++)
                {
                    if (lBeg._Stu[i]._Tpe == EOnderbouwing.Kostenpost)
                    {
                        BKostenpost lKp = lBeg._Stu[i]._Regel as BKostenpost;
                        if ((lKp != null) && (lKp._Hvh != 0))
                        {
                            double lProdFact = (lKp._Hvh != 0) ? (1 / lKp._Hvh) : 1;
                            lKp.WijzigHoeveelheid(1);
                            lKp.WijzigProductieFactor(lProdFact);
                        }
                    }
                }
            }

            // The selection runs from lNietElementIndex over the temporary structure;
            // Bewaren(true) returns the int that is written to the clipboard manager.
            BSelectie lSel = new BSelectie(lNietElementIndex, lBeg._Stu._Aantal);
            int lBgrSel = new BBegrotingSelectie(lBeg, lSel, null, "intern").Bewaren(true);

            if (!inclusiefBovenbouw)
            {
                // Without superstructure the insertion point comes from KbBepaalInvoegLocatie for
                // the active row; -1 keeps the active row.
                lInvoegenVanaf = lBegroting.KbBepaalInvoegLocatie(lActieRij, kbRegels);
            }

            _clipboardManager.Schrijven<BBegrotingSelectie>(lBgrSel);
            
            if (lInvoegenVanaf != -1)
            {
                lActieRij = lInvoegenVanaf;
                GaNaarStuIndex(lActieRij);
            }
            // Rows are pasted under the active row's own id when it is an element, and otherwise
            // under its parent's id.
            int lIndex = lBegroting._Stu[lActieRij]._Regel._Id;
            if (lBegroting._Stu[lActieRij]._Tpe != EOnderbouwing.Element)
            {
                lIndex = lBegroting._Stu[lActieRij]._PrtId;
            }
            KopieerRijenVanClipboard(lIndex, _ActieveGrid);
        }
        #endregion

        /// <summary>
        /// Shows or hides the means search-tree pane; the docked state is read after the pane has
        /// been switched.
        /// </summary>
        internal void CmExtZkbMiddelenClick(bool aan)
        {
            try
            {
                ZoekboomMiddelenVisible = aan;
                ZetPaneAanUit(PANE_MIDDELENBOEK, aan);

                DockedState lIsDocked = TradDockManager.ControlPanes[PANE_MIDDELENBOEK].DockedState;

                if (aan)
                {
                    // Focus registration and restoring happen only when the pane is docked, and
                    // the active grid, not the active control, is registered.
                    if (lIsDocked == DockedState.Docked)
                    {
                        _focusControle.BgrControlRegistreren(_ActieveGrid);
                    }

                    MiddelenZoekboom();
                }
                else
                {
                    if (lIsDocked == DockedState.Docked)
                    {
                        _focusControle.FocusInstellen();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
        }
    }
}
