/*
 * Menu command handlers for the budget child window: they change line levels, toggle whether a
 * column can be edited, export to .zsx, convert text files, open the resource file, run the minute
 * calculator, update columns from a reference budget and compress a flat Educom list into a
 * measurement list. Most handlers first call BewaarCel so that a pending cell edit is committed
 * before the model changes. Errors are logged through _logger and shown through
 * _client.ToonMenuExceptionMelding. Record-lock and timeout exceptions from SQL Server writes are
 * shown as a plain message instead. Bulk edits switch command registration or grid redrawing off
 * first and switch them back on at the end.
 */
using FarPoint.Win.Spread;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data.Exceptions;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Middelen;
using TalviNix.UI.Bewerkingen;
using TalviNix.UI.Brink;
using TalviNix.UI.Licentie;
using TalviNix.UI.Programma;
using Infragistics.Win;
using Infragistics.Win.SupportDialogs;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting
{
    public partial class BTradBegrChild : BTradRefChild, IReserveKopie
    {
        /// <summary>
        /// Demotes the current line. When the tree view has focus, the activity node's Tag is
        /// passed on as an Alt+Right key press in the tree. Otherwise the grid either moves a
        /// selected column or changes the level of the active budget line.
        /// </summary>
        internal void CmBgrRegeldemoverenClick(object sender)
        {
            try
            {
                // The null-conditional check covers a missing tree control, so the grid branch
                // runs when there is no tree.
                if (_UcBegroting._UcTree?.TreeView != null &&
                    _UcBegroting._UcTree.TreeView.Focused)
                {
                    var node = _UcBegroting._UcTree.GeefActiviteitNode();
                    var key = node.Tag;
                    _UcBegroting.OnAltKeyPressedInTreeview(Keys.Right, key);
                }
                else
                {
                    var grid = _ActieveGrid;
                    // A block selection whose first block reports row -1 is handled as a column
                    // selection. The arrow key then goes to VerplaatsOpmaakKolom, and line levels
                    // are left alone.
                    if (grid.BIsBlockSelected() && grid.BGetSelectionCount() > 0 && grid.BGetSelBlockRow(0) == -1)
                    {
                        // Keeps Alt in the synthetic key only when the user is holding it now.
                        // Control.ModifierKeys & Keys.Alt is either Alt or None.
                        KeyEventArgs e = new KeyEventArgs(Keys.Right | (Control.ModifierKeys & Keys.Alt));
                        grid.VerplaatsOpmaakKolom(e);
                    }
                    else
                    {
                        // Commits the edited cell before the level change, so the change works on
                        // stored data.
                        BewaarCel();
                        if (_ActieveGrid.GridHeeftFocus())
                        {
                            // true asks WijzigNiveauBgrRegel to move the line one level deeper.
                            // The promote handler passes false.
                            _UcBegroting.WijzigNiveauBgrRegel(true);
                        }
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
        /// Mirror of the demote handler with Keys.Left and false. The tree, column-selection and
        /// grid branches are the same.
        /// </summary>
        internal void CmBgrRegelpromoverenClick(object sender)
        {
            try
            {
                if (_UcBegroting._UcTree?.TreeView != null &&
                    _UcBegroting._UcTree.TreeView.Focused)
                {
                    var node = _UcBegroting._UcTree.GeefActiviteitNode();
                    var key = node.Tag;
                    _UcBegroting.OnAltKeyPressedInTreeview(Keys.Left, key);
                }
                else
                {
                    var grid = _ActieveGrid;
                    // Same column-selection test as in the demote handler. A column block is moved
                    // left instead of the line level changing.
                    if (grid.BIsBlockSelected() && grid.BGetSelectionCount() > 0 && grid.BGetSelBlockRow(0) == -1)
                    {
                        KeyEventArgs e = new KeyEventArgs(Keys.Left | (Control.ModifierKeys & Keys.Alt));
                        grid.VerplaatsOpmaakKolom(e);
                    }
                    else
                    {
                        BewaarCel();
                        if (_ActieveGrid.GridHeeftFocus())
                        {
                            _UcBegroting.WijzigNiveauBgrRegel(false);
                        }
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
        /// Wijzigt de kolom die actief is bij onderhouden.
        /// </summary>
        public void CmBgrKolomwijzigbaarClick(object sender)
        {
            // Only the budget data fields listed in the switch can have their editable flag
            // toggled. Any other active column only turns the menu state off.
            try
            {
                BewaarCel();
                // BewaarCel runs first and has no grid check, so an absent grid ends the command
                // only after the commit.
                if (_ActieveGrid == null)
                {
                    return;
                }
                // The active column's table column number is used both as an EGegeven value and as
                // the index into m_KolomWijzigbaar. Both must therefore use the same numbering.
                int kolIndx = _ActieveGrid._ActieveKolom._TabelKolomNr;

                // Example: when the active column is Hoeveelheid and m_KolomWijzigbaar at that
                // index is false, ZetBgrKolomwijzigbaar is called with true, so a second click
                // switches it back.
                switch ((BBegrotingsRegel.EGegeven)kolIndx)
                {
                    case BBegrotingsRegel.EGegeven.Equ_AansluitbedragEp: // aansluitwaarde
                    case BBegrotingsRegel.EGegeven.Var_Parameter1: // hoofdvariabele
                    case BBegrotingsRegel.EGegeven.Eenheidsprijs: // eenheidsprijs
                    case BBegrotingsRegel.EGegeven.Equ_EenheidsprijsExclBtwEp: // eenheidsprijs excl btw
                    case BBegrotingsRegel.EGegeven.Equ_NieuwbouwbedragEp:
                    case BBegrotingsRegel.EGegeven.Equ_NieuwbouwbedragExclBtwEp:
                    case BBegrotingsRegel.EGegeven.Equ_VervangingsbedragEp: // vervangingsprijs
                    //KostenbestandExtensie
                    case BBegrotingsRegel.EGegeven.Hoeveelheid:
                    case BBegrotingsRegel.EGegeven.BrnPrijsEp:
                    case BBegrotingsRegel.EGegeven.BrnBedragEp:

                    case BBegrotingsRegel.EGegeven.BrnNBPrijsEp:
                    case BBegrotingsRegel.EGegeven.BrnNBBedragEp:
                    case BBegrotingsRegel.EGegeven.BrnVBPrijsEp:
                    case BBegrotingsRegel.EGegeven.BrnVBBedragEp:
                        // de gegeven te wijzigen
                        ZetBgrKolomwijzigbaar(_ActieveGrid, !m_KolomWijzigbaar[kolIndx], (BBegrotingsRegel.EGegeven)kolIndx);
                        break;
                    // Columns outside the list get their "column editable" menu item set to false
                    // instead of being toggled.
                    default:
                        // geen wijzigen
                        SetKolomWijzigbaarMenuStatus((BBegrotingsRegel.EGegeven)kolIndx, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Slaat actieve begroting op bij als zelfstandig bestand (.zsx).
        /// </summary>
        internal void CmOpslaanAlsZsx(object sender)
        {
            try
            {
                // Commits the edited cell before the budget type is checked and the export runs.
                BewaarCel();
                //--- alleen een meetstaat
                if (m_BegrotingUi._Begroting._Tpe != EBgrTpe.Raw)
                {
                    _ = MessageBox.Show(ProjectResources.TRD191711, ProjectResources.TRD191712,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //--- basis
                using SaveFileDialog dlg = new SaveFileDialog();
                // Starts in the configured export location. A null location becomes an empty
                // string, which leaves the folder choice to the dialog.
                dlg.InitialDirectory = _lanraVan.GetLocation(ApplicationLocation.Export) ?? string.Empty;
                dlg.DefaultExt = ".zsx";
                // The filter is built as "<description> (*.zsx)|*.zsx", so only .zsx files are
                // listed.
                dlg.Filter = string.Format(ProjectResources.TRD191713 + " (*{0})|*{0}", ".zsx");
                dlg.Title = ProjectResources.TRD191712;
                dlg.OverwritePrompt = true;
                // The budget name is offered as the default file name.
                dlg.FileName = _BegrotingUi._Begroting._Naam;
                //--- verwerken
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The converter is created with the Educom raw file type and the customer's
                    // Crownummer from _crmService. It writes only when validation passes.
                    BConvVanRaw convVanRaw = new BConvVanRaw(m_BegrotingUi._Begroting, string.Empty, BConvVanRaw.ERawBestandType.Educom)
                    {
                        _Crownummer = _crmService.KlantCrownummer
                    };
                    // ValideerRaw checks the budget against its database location. When it fails,
                    // the user sees a message box and no file is written.
                    if (BRawInfo.ValideerRaw(m_BegrotingUi._Begroting, m_BegrotingUi._BegrotingDb.GeefLocatie()))
                    {
                        convVanRaw.MaakZSX(dlg.FileName);
                    }
                    else
                    {
                        _ = MessageBox.Show(ProjectResources.TRD191714);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                // Lock and timeout errors while writing to SQL Server show only their message. All
                // other exceptions take the general menu exception path.
                if (ex is RecordlockBijSchrijvenNaarSqlServerException || ex is TimeoutVerlopenBijSchrijvenNaarSqlServerException)
                {
                    ToonMeldingStr(ex.Message);
                }
                else
                {
                    _client.ToonMenuExceptionMelding(sender, ex);
                }
            }
        }

        /// <summary>
        /// Runs the text-file conversion. When maintenance is licensed and the budget has a
        /// maintenance cost file, it switches MJOB calculation off during the conversion and
        /// restores it afterwards.
        /// </summary>
        public override void CmBstCnvVanTekstbestandClick(object sender)
        {
            var begroting = GeefBegroting();
            // Both a licensed maintenance module and a maintenance cost file are needed. Without
            // either, the conversion runs directly at the end.
            if (_licenseProvider.HeeftModuleOnderhoud() && begroting.HeeftKostenbestandOnderhoud())
            {
                _bucStatusbar.StatusbarMsg(ProjectResources.TRD191715);
                // Remembers whether MJOB calculation was active, so it can be restored after the
                // conversion.
                var mjobRekenen = begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
                if (mjobRekenen)
                {
                    begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;
                }
                begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;
                // The conversion runs while MJOB calculation is off, so it is not repeated for
                // each converted line.
                ConversieVanTekstbestandClick(sender);

                // When MJOB calculation was on, it is switched back on and the present value of
                // the investment is calculated once. Changed grid rows are then redrawn.
                if (mjobRekenen)
                {
                    _bucStatusbar.StatusbarMsg(ProjectResources.TRD191716);
                    begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = mjobRekenen;
                    begroting.RekenenMjobContanteWaardeInvestering();
                    _ActieveGrid.TekenGewijzigdeRijen();
                }
                else
                {
                    // When MJOB calculation was off, the present value is only marked as out of
                    // date, because no recalculation happens here.
                    begroting._MjobContanteWaardeIsActueel = false;
                }
                // Clears the status bar message that was set before the conversion.
                _bucStatusbar.StatusbarMsg(string.Empty);

                return;
            }

            ConversieVanTekstbestandClick(sender);
        }

        /// <summary>
        /// Opens the resource file in m_RefMiddelen, unless the budget has _Umc set, in which case
        /// a message is shown and nothing opens.
        /// </summary>
        internal void CmBstOpnMiddelenbestandClick(object sender)
        {
            try
            {
                BewaarCel();
                if (_BegrotingUi._Begroting._Umc)
                {
                    ToonMeldingStr(ProjectResources.TRA0028); // geen middelen inbouwen / update bij gemengd inkomende begroting
                    return;
                }
                // Opens the resource file reference with argument true.
                m_RefMiddelen.Open(true);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Opens the minute calculator for the hour norm of the active row. It writes the new value
        /// either to the resource or to the budget line, depending on the current view.
        /// </summary>
        internal void CmBwrMinutenCalculatorClick(object sender)
        {
            try
            {
                BewaarCel();
                var grid = _ActieveGrid;
                // An empty grid has no active row, so the command stops.
                if (grid.BGetRowCount() <= 0)
                {
                    return;
                }

                // The row index is read from the grid that is active at this point, and the same
                // index is used after a possible switch to the navigation grid.
                int rnr = grid.BGetActiveRowIndex();
                // In the resource view the norm is stored as field 4 of the resource and written
                // with VeldDouble. It does not go through a budget line command.
                if (m_Onderwerp == EWeergave.Middel)
                {
                    var mid = m_BegrotingUi._Begroting._Mid;
                    var oldUur = mid.GeefMiddel(rnr)._UurNrm;
                    if (ToonMinutenCalculator(oldUur, out var newUur))
                    {
                        // A cancelled or invalid calculation gives NaN. NaN and an unchanged value
                        // are both ignored, so nothing is written.
                        if (!double.IsNaN(newUur) && newUur != oldUur)
                        {
                            BewaarCel();
                            Cursor.Current = Cursors.WaitCursor;
                            mid.VeldDouble(4, rnr, newUur); // normuur 4
                            grid.TekenGewijzigdeRijen();
                        }
                    }
                }
                else
                {
                    //--- actieve is hier afhankelijk van de weergave, maar bij middelweergave nooit de normuur wijzigen
                    if (m_Onderwerp == EWeergave.Klassiek && grid != _UcBegroting._NavgrnGrid)
                    {
                        // In the classic view the redraw goes to the navigation grid, whatever
                        // grid was active.
                        grid = _UcBegroting._NavgrnGrid;
                    }
                    if (grid == null)
                    {
                        return;
                    }
                    var tabel = GeefBegrotingTabel();
                    var rij = tabel.GeefBegrotingsRegel(rnr);
                    // Stops with a message when the row does not exist or its row type does not
                    // allow editing the Uurnorm field.
                    if (rij == null || !rij.GegevenVanRijsoortWijzigbaar((int)BBegrotingsRegel.EGegeven.Uurnorm))
                    {
                        ToonMeldingStr(ProjectResources.TRD19173); // normuur is niet wijzibaar
                        return;
                    }
                    var prvNorm = rij.GeefDouble(BBegrotingsRegel.EGegeven.Uurnorm, out var resultaatNull);
                    // An empty hour norm has no starting value for the calculator, so the command
                    // ends silently.
                    if (resultaatNull)
                    {
                        return;
                    }
                    if (ToonMinutenCalculator(prvNorm, out var nieuweNorm))
                    {
                        if (!double.IsNaN(nieuweNorm) && nieuweNorm != prvNorm)
                        {
                            using (new BZandloper())
                            {
                                BewaarCel();
                                // The grid row number is converted to the structure index, because
                                // WijzigDoubleBgrRegel works on structure rows.
                                int stuRegnr = tabel.StuIndex(rnr);
                                BOpdracht opdracht = GeefBegroting().WijzigDoubleBgrRegel(stuRegnr, BBegrotingsRegel.EGegeven.Uurnorm,
                                    nieuweNorm, false);
                                // A null command means nothing was changed. The view, redraw and
                                // active-row refresh run only for a real change.
                                if (opdracht != null)
                                {
                                    opdracht.SetView(GeefHuidigeContext());
                                    grid.TekenGewijzigdeRijen();
                                    // -1 as the first argument together with the row index
                                    // refreshes only the current row.
                                    _UcBegroting.OnActieveRij(-1, rnr); // alleen controle actuele rijen
                                }
                            }
                        }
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
        /// Actualiseert toegevoegde kolommen met gegevens uit andere begroting(en)
        /// </summary>
        public void CmExtActualiseerClick(object sender)
        {
            // The dialog is declared outside the try block so that finally can always close its
            // reference budget and dispose it, also after an exception or an early return.
            TradBegrActualiseerDlg? dlg = null;
            try
            {
                // Budgets that calculate in more than one currency cannot be updated, so the
                // command stops before the dialog opens.
                if (HeeftMeerdereValuta()) // als actieve begroting in verschillende valutaas rekent is het niet toegestaan te actualiseren
                {
                    return;
                }
                BewaarCel();
                IBegroting begroting = GeefBegroting();
                IFCTabel? tabel = _ActieveTabel as IFCTabel;

                List<int> actualiseerKolIndexen, vglKolIndexen;
                int sorteerkol = 0;
                // The active grid's selection decides whether the dialog offers the "selection
                // only" option.
                BSelectie? selectie = GeefSelectieVanActieveGrid(true, false);
                dlg = new TradBegrActualiseerDlg(m_BegrotingUi._Begroting, tabel, selectie != null);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    BewaarCel();
                    using BZandloper zandloper = new BZandloper();
                    // The row header colouring is switched off for the update. Its previous state
                    // is kept in dieMetIsIn and restored with RijKopKleurAan at the end.
                    int dieMetIsIn = RijKopKleurUit();
                    bool[] bInstells = dlg.GeefDlgInstellingen();
                    actualiseerKolIndexen = dlg.ActualiseerKolomIndexes;
                    vglKolIndexen = dlg.VergelijkingsKolomIndexes;
                    string masker = dlg.Masker;
                    sorteerkol = dlg.SorteerKolom;
                    IBegroting refBgr = dlg.ReferentieBegroting._Begroting;

                    // valuta en gelijkheid controleren
                    if (m_BegrotingUi._Begroting._BasisValuta._Aanduiding != refBgr._BasisValuta._Aanduiding)
                    {
                        ToonMeldingStr(ProjectResources.TRD19174);
                        return;
                    }
                    if (HeeftMeerdereValuta(refBgr, true)) // controleren of de referentie niet in verschillende valuta'as rekenen
                    {
                        return;
                    }

                    // Without "selection only", the selection covers structure rows 0 up to the
                    // structure count, which is the whole budget.
                    if (dlg.AlleenSelectie == false)
                    {
                        selectie = new BSelectie(0, begroting._Stu._Aantal);
                    }
                    // BTradBewerk gets the database location as its document before the update
                    // runs.
                    BTradBewerk tbb = new BTradBewerk(begroting) { Document = m_BegrotingUi._BegrotingDb.GeefLocatie() };

                    // Command registration on the table is paused while the update runs and
                    // switched back on afterwards, whatever the result.
                    if (tabel is IHeeftOpdrachtVzl ohiov)
                        ohiov.RegistreerOpdrachten(false);
                    // A non-null result means the update was carried out. Only then are the
                    // modified flag and the completion message shown.
                    if (tbb.Actualiseren(selectie, bInstells, actualiseerKolIndexen, vglKolIndexen, masker, refBgr,
                        sorteerkol, false) != null)
                    {
                        StatusBarPicToonGewijzigd(true);
                        ToonMeldingStr(ProjectResources.TRD19175); // actualiseren gereed
                        // When the update changed extra data, the hourly wage in the status bar is
                        // refreshed too.
                        if (tbb.AantalExtraGewijzigdeGegevens > 0)
                        {
                            StatusBarToonUurloon();
                        }
                    }
                    if (tabel is IHeeftOpdrachtVzl ohiov2)
                        ohiov2.RegistreerOpdrachten(true);
                    // _OpdrachtVzl is cleared after the update, and the whole view is then
                    // refreshed.
                    _OpdrachtVzl.Wissen(false);
                    Verversen(ETeVerversen.Alles);
                    RijKopKleurAan(dieMetIsIn);
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                if (ex is RecordlockBijSchrijvenNaarSqlServerException || ex is TimeoutVerlopenBijSchrijvenNaarSqlServerException)
                {
                    ToonMeldingStr(ex.Message);
                }
                else
                {
                    _client.ToonMenuExceptionMelding(sender, ex);
                }
            }
            finally
            {
                if (dlg != null)
                {
                    AfsluitenReferentie(dlg.ReferentieBegroting, false);
                    dlg.Dispose();
                }
            }
        }

        /// <summary>
        /// Converts a flat list to a an EducomView user format meetstaat
        /// </summary>
        internal void CmExtAdmComprimeerClick(object sender)
        {
            // Turns a flat list with Educom order numbers into a measurement list. It removes
            // section rows, groups cost posts by their order number into section rows, merges runs
            // with the same number into one post and normalises each post to one piece.
            BBegrotingUi? begrotingUi = m_BegrotingUi;

            // Command registration stays off for the whole conversion and is switched back on only
            // at the end or on the early return.
            begrotingUi?.RegistreerOpdrachten(false);

            IBegroting begroting = GeefBegroting();

            IStructuur structuur = begroting._Stu;
            // Structure lines are loaded first, and each line is then read again before its _Regel
            // is used.
            _ = structuur.LeesStructuurRegels();

            //--- [0] is er op z'n minst 1 Educom regel met een positienummer
            bool educomDetected = false;
            // Looks for the first cost post with a non-empty BSTCde order number. The loop stops
            // at the first match.
            for (int i = 0; !educomDetected && i < begroting._Stu._Aantal; i++)
            {
                _ = structuur.LeesBegrotingsRegel(i);
                IBegrotingsRegel reg = structuur[i]._Regel;
                if (reg._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    string bestelnummerP = reg.GeefString(BBegrotingsRegel.EGegeven.BSTCde, true).Trim();
                    if (!string.IsNullOrEmpty(bestelnummerP))
                    {
                        educomDetected = true;
                        break;
                    }
                }
            }

            // Without any order number the data is not Educom, so a problem is reported and
            // registration is switched back on.
            if (!educomDetected)
            {
                MeldProbleem(ProjectResources.TRD19176, "ixtavo-Trad");
                begrotingUi?.RegistreerOpdrachten(true);
                return;
            }

            // [1] maak een uurloon aan voor de post 1 uur en de hele winsteenheid
            BBedrag mediaanUurloon = begroting.GeefXtoKst(EXto.Netto, EKst.Arbeid);
            var scalar = mediaanUurloon.Waarde;
            var totaalUren = begroting._TotUur;
            var nwPrisUur = scalar / totaalUren;
            var oud_Uloon = begrotingUi.GeefUurloonBVzl();
            oud_Uloon.Begroting = begrotingUi._Begroting;
            // An existing c_UurloonZZ wage code is removed before a new one is created under the
            // same code with the computed price.
            if (oud_Uloon.HeeftUurloon(c_UurloonZZ))
            {
                oud_Uloon.VerwijderUurloon(c_UurloonZZ);
            }

            string omschrMid = ProjectResources.TRA015056;
            BBedrag nieuwPris = new BBedrag(oud_Uloon._Vlt, nwPrisUur);
            BMaakUlnRegel maakUloon = new BMaakUlnRegel(c_UurloonZZ, omschrMid, nieuwPris, 0);
            // The new wage line is created through OpdrachtUitvoeren with true.
            _ = m_BegrotingUi._Begroting.OpdrachtUitvoeren(maakUloon, true);

            _ActieveGrid.Hertekenen(false);

            // [2] alle onderafdelingsregels verwijderen
            for (int i = 0; i < 3; i++)
            {
                //--- we moeten 3x vegen, omdat halverwege soms nog regeltjes tussendoor zitten
                for (int rij = 1; rij < begroting._Stu._Aantal; rij++)
                {
                    _ = structuur.LeesBegrotingsRegel(rij);
                    IBegrotingsRegel reg = structuur[rij]._Regel;
                    // Element lines are deleted during a forward walk. Each deletion moves the
                    // next line onto the current index, and the loop then steps past it. That is
                    // why the sweep runs three times. Row 0 is never checked.
                    if (reg._OnderbouwingType == EOnderbouwing.Element)
                    {
                        _ = begroting.VerwijderBegrotingsRegel(rij, EBgrRegelVerwijderen.Normaal);
                    }
                }
            }
            // Redrawing goes back on after the bulk deletions, and the grid is refreshed.
            _ActieveGrid.Hertekenen(true);
            Verversen(ETeVerversen.Grid);

            // Finds the first remaining Element line, or the first cost post with an order number.
            // The new section row is inserted before it. The value stays -1 when neither exists.
            int eersteKP = -1;
            for (int rij = 1; rij < begroting._Stu._Aantal; rij++)
            {
                _ = structuur.LeesBegrotingsRegel(rij);
                IBegrotingsRegel reg = structuur[rij]._Regel;
                if (reg._OnderbouwingType == EOnderbouwing.Element)
                {
                    eersteKP = rij;
                    break;
                }
                else if (reg._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    string bestelnummerK = reg.GeefString(BBegrotingsRegel.EGegeven.BSTCde, true).Trim();
                    if (!string.IsNullOrEmpty(bestelnummerK))
                    {
                        eersteKP = rij;
                        break;
                    }
                }
            }

            // de navigatieboom bijwerken
            int tableRij = begrotingUi.RijIndex(eersteKP);
            _ActieveGrid.BSetActiveRowIndex(tableRij);
            // A line is added before the first post and converted to an Element, so it becomes a
            // section row. A second line is added at the structure count to mark the end.
            BwrRegelToevoegen(ervoor: true);
            OmzettenRijsoort(EOnderbouwing.Element); // maken onderafdelings rijen
            int admEindRij = begroting._Stu._Aantal;
            _ActieveGrid.BSetActiveRowIndex(admEindRij);
            BwrRegelToevoegen(ervoor: false); // om het einde te markeren

            //--- [3] alle bestelnummers over zetten naar de positie
            string prvCode = string.Empty;
            // Walks the posts. A post with Inkoop status supplies its Positie as the current code.
            // Every following post gets its CclCde cleared and its Positie set to that code, or to
            // its own order number when no code has been seen yet.
            for (int rij = eersteKP; rij < begroting._Stu._Aantal; rij++)
            {
                _ = structuur.LeesBegrotingsRegel(rij);
                IBegrotingsRegel reg = structuur[rij]._Regel;
                if (reg._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    string bestelnummer = reg.GeefString(BBegrotingsRegel.EGegeven.BSTCde, true).Trim();
                    if (((BKostenpost)reg).HeeftStatus(ERegelStatus.Inkoop)) // de ANB is de betreffende Educom post
                    {
                        prvCode = reg.GeefString(BBegrotingsRegel.EGegeven.Positie, true).Trim();
                    }
                    else
                    {
                        _ = begroting.WijzigStringBgrRegel(true, rij, BBegrotingsRegel.EGegeven.CclCde, string.Empty, null, out bool resultaatGelijk);
                        if (string.IsNullOrEmpty(prvCode))
                        {
                            prvCode = bestelnummer;
                        }
                        _ = reg.WijzigString(BBegrotingsRegel.EGegeven.Positie, prvCode, out bool melding);
                    }
                }
            }

            // de position nummers verwijderen (moeten een voor een vanwege macro wijzigingen)
            _ActieveGrid.Hertekenen(false);
            // Cost posts with Inkoop status are removed in Proef mode, after their position codes
            // have been passed on.
            for (int rij = eersteKP; rij < begroting._Stu._Aantal; rij++)
            {
                _ = structuur.LeesBegrotingsRegel(rij);
                IBegrotingsRegel reg = structuur[rij]._Regel;
                if (reg._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    if (((BKostenpost)reg).HeeftStatus(ERegelStatus.Inkoop))// de ANB is de betreffende Educom post
                    {
                        _ = begroting.VerwijderBegrotingsRegel(rij, EBgrRegelVerwijderen.Proef);
                    }
                }
            }

            // eerste posts weer samenvoegen indien de bestelnummers gelijk zijn
            string prvCodeEcom = string.Empty;
            double totalMat = 0;
            double totalLon = 0; // optellen totalen
            double totalLoo = 0;
            double totalMec = 0;
            int prvPstIndx = -1;
            // Adds up totals per run of consecutive posts that share an order number. When the
            // number changes, the totals are written onto the last post of the previous run and
            // then reset to zero.
            for (int rij = eersteKP; rij < begroting._Stu._Aantal; rij++)
            {
                _ = structuur.LeesBegrotingsRegel(rij);
                TalviNix.BL.BStructuurRegel strRij = structuur[rij];
                IBegrotingsRegel reg = strRij._Regel;
                IBegrotingsRegel pstReg = strRij._Regel;
                if (prvPstIndx > -1)
                {
                    // pstReg points to the last post seen, which is the post that receives the
                    // totals when the order number changes.
                    pstReg = structuur[prvPstIndx]._Regel;
                }
                if (reg._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    string codeEnkel = reg.GeefString(BBegrotingsRegel.EGegeven.BSTCde, true).Trim();
                    if (!string.IsNullOrEmpty(prvCodeEcom))
                    {
                        if (codeEnkel != prvCodeEcom)
                        {
                            // CclCde of the receiving post is set to its index while the totals
                            // are written, and cleared again afterwards.
                            _ = begroting.WijzigStringBgrRegel(true, prvPstIndx, BBegrotingsRegel.EGegeven.CclCde, prvPstIndx.ToString(), null, out bool melding);
                            _ = pstReg.WijzigDouble(BBegrotingsRegel.EGegeven.Uurnorm, totalMat);
                            _ = pstReg.WijzigDouble(BBegrotingsRegel.EGegeven.BrnLoonInhoud, totalLon);
                            // Material content and weight are set to zero, and the summed values
                            // go into the other fields.
                            _ = pstReg.WijzigDouble(BBegrotingsRegel.EGegeven.BrnMateriaalInhoud, 0);
                            _ = pstReg.WijzigDouble(BBegrotingsRegel.EGegeven.Gewicht, 0);
                            _ = pstReg.WijzigDouble(BBegrotingsRegel.EGegeven.BrnEnergieInhoud, totalLoo);
                            _ = pstReg.WijzigDouble(BBegrotingsRegel.EGegeven.BrnMechaniseerbaarLoonInhoud, totalMec);
                            _ = begroting.WijzigStringBgrRegel(true, prvPstIndx, BBegrotingsRegel.EGegeven.CclCde, string.Empty, null, out melding);

                            // totalen op nul zetten
                            totalMat = 0;
                            totalLon = 0;
                            totalLoo = 0;
                            totalMec = 0;
                        }
                    }

                    // Stored percentages are fractions added to 1. A value of 0.1 gives a factor
                    // of 1.1.
                    double matPerc = 1 + reg.GeefDouble(BBegrotingsRegel.EGegeven.Equ_MateriaalPercentageEp, out _);
                    double lonPerc = 1 + reg.GeefDouble(BBegrotingsRegel.EGegeven.Equ_LoonPercentageEp, out _);
                    double looPerc = 1 + reg.GeefDouble(BBegrotingsRegel.EGegeven.Equ_LeveringDoorderdenPercentageEp, out _);
                    double mecPerc = 1 + reg.GeefDouble(BBegrotingsRegel.EGegeven.Equ_MechaniseerbaarLoonPercentageEp, out _);
                    double algPerc = 1 + reg.GeefDouble(BBegrotingsRegel.EGegeven.Equ_AlgemeenPercentageEp, out _);

                    // Example: quantity 2, general 0.05, hour norm 3 and material 0.1 give totPerc
                    // = 1.05 × 2 = 2.1 and totMat = 1.1 × 2.1 × 3 = 6.93.
                    double totPerc = algPerc * reg.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _);
                    double totMat = matPerc * totPerc * reg.GeefDouble(BBegrotingsRegel.EGegeven.Uurnorm, out _);
                    double totLon = lonPerc * totPerc * reg.GeefDouble(BBegrotingsRegel.EGegeven.BrnLoonInhoud, out _);
                    double totLoo = looPerc * totPerc * reg.GeefDouble(BBegrotingsRegel.EGegeven.BrnEnergieInhoud, out _);
                    double totMec = mecPerc * totPerc * reg.GeefDouble(BBegrotingsRegel.EGegeven.BrnMechaniseerbaarLoonInhoud, out _);

                    totalMat += totMat;
                    totalLon += totLon;
                    totalLoo += totLoo;
                    totalMec += totMec;

                    prvPstIndx = rij;
                    prvCodeEcom = codeEnkel;
                }
            }

            // Repeats until a full pass deletes nothing. In each run of posts with the same
            // BSTCde, every post except the last is deleted. The last post is the one that
            // received the totals.
            bool itemVerwijderd = true;
            while (itemVerwijderd)
            {
                string prvCodeCal = string.Empty;
                int prvItemIndx = -1;
                itemVerwijderd = false;
                for (int rij = eersteKP; rij < begroting._Stu._Aantal; rij++)
                {
                    _ = structuur.LeesBegrotingsRegel(rij);
                    IBegrotingsRegel reg = structuur[rij]._Regel;
                    if (reg._OnderbouwingType == EOnderbouwing.Kostenpost)
                    {
                        string codeCalc = reg.GeefString(BBegrotingsRegel.EGegeven.BSTCde, true).Trim();
                        if (!string.IsNullOrEmpty(prvCodeCal))
                        {
                            if (codeCalc == prvCodeCal)
                            {
                                itemVerwijderd = true;
                                _ = begroting.VerwijderBegrotingsRegel(prvItemIndx, EBgrRegelVerwijderen.Proef);
                            }
                        }
                        prvItemIndx = rij;
                        prvCodeCal = codeCalc;
                    }
                }
            }

            //--- table-indexen ophalen, dus niet de begrotingsindex
            int begin = begrotingUi.RijIndex(1);
            var admEinderec = begrotingUi.RijIndex(begroting._Stu._Aantal + 1);

            BSelectie selectieGeheel = new BSelectie(begin, admEinderec);

            //--- ontkoppelen
            _ = m_BegrotingUi._Begroting.MeetstaatOntkoppelen(selectieGeheel, toonMelding: true, isMeetstaat: true);

            // Normalises every remaining cost post. Quantity becomes 1, the unit becomes PST, all
            // percentages become 0 and the dimension is cleared. CclCde holds the row index while
            // these edits run.
            for (int rij = eersteKP; rij < begroting._Stu._Aantal; rij++)
            {
                _ = structuur.LeesBegrotingsRegel(rij);
                IBegrotingsRegel reg = structuur[rij]._Regel;
                if (reg._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    // hoeveelheid en aantal op 1, eenheid op stuk en percentages op 0 zetten
                    _ = begroting.WijzigStringBgrRegel(true, rij, BBegrotingsRegel.EGegeven.CclCde, rij.ToString(), null, out bool melding);
                    _ = reg.WijzigDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, 1);
                    _ = begroting.WijzigStringBgrRegel(true, rij, BBegrotingsRegel.EGegeven.Eenheid, "PST", null, out melding);
                    _ = reg.WijzigDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, 1);
                    _ = reg.WijzigDouble(BBegrotingsRegel.EGegeven.Equ_MateriaalPercentageEp, 0);
                    _ = reg.WijzigDouble(BBegrotingsRegel.EGegeven.Equ_LoonPercentageEp, 0);
                    _ = reg.WijzigDouble(BBegrotingsRegel.EGegeven.Equ_LeveringDoorderdenPercentageEp, 0);
                    _ = reg.WijzigDouble(BBegrotingsRegel.EGegeven.Equ_MechaniseerbaarLoonPercentageEp, 0);
                    _ = reg.WijzigDouble(BBegrotingsRegel.EGegeven.Equ_AlgemeenPercentageEp, 0);
                    _ = reg.WijzigString(BBegrotingsRegel.EGegeven.Dimensie, string.Empty, out melding);
                    // Posts with a positive hour norm get the c_UurloonZZ wage code and the
                    // computed hourly price. All others get an empty code and a labour amount of
                    // 0.
                    if (reg.GeefDouble(BBegrotingsRegel.EGegeven.Uurnorm, out _) > 0)
                    {
                        _ = begroting.WijzigStringBgrRegel(true, rij, BBegrotingsRegel.EGegeven.Uurloon_Code, c_UurloonZZ, null, out melding);
                        _ = reg.WijzigDouble(BBegrotingsRegel.EGegeven.BrnLoonBedragInEenheid_ExclBtw, nwPrisUur);
                    }
                    else
                    {
                        _ = begroting.WijzigStringBgrRegel(true, rij, BBegrotingsRegel.EGegeven.Uurloon_Code, string.Empty, null, out melding);
                        _ = reg.WijzigDouble(BBegrotingsRegel.EGegeven.BrnLoonBedragInEenheid_ExclBtw, 0);
                    }
                    _ = begroting.WijzigStringBgrRegel(true, rij, BBegrotingsRegel.EGegeven.CclCde, string.Empty, null, out melding);
                }
            }

            // laatste regel verwijderen
            var laatsteRegel = begroting._Stu._Aantal - 1;
            // Removes the last structure line, then redraws, refreshes the grid and clears
            // _OpdrachtVzl.
            _ = begroting.VerwijderBegrotingsRegel(laatsteRegel, EBgrRegelVerwijderen.Proef);
            _ActieveGrid.Hertekenen(true);

            Verversen(ETeVerversen.Grid); // diverse rijen verwijderd
            _OpdrachtVzl.Wissen(false);

            begrotingUi?.RegistreerOpdrachten(true);

            // With registration back on, the budget is recalculated through the normal recalculate
            // command.
            CmBgrDoorrekenenClick(sender);
        }
    }
}
