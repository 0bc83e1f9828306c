/*
 * This part of the budget child window has three jobs. It runs the pre-checks that warn the user
 * and return true when something blocks an action, and it saves the budget as CUF XML. It also
 * drives the grid views: row-header colouring, switching between the navigator grid and the filter
 * grid, description search, the meetstaat pane, and restoring the foreground view after an
 * application-menu action. Finally, it handles commands that copy rows or resources to another
 * budget or to a new one. Most methods work through the same shared state: m_BegrotingUi for the
 * budget data, _UcBegroting and _UcInChild for the visible user controls, and _logboek, which is
 * pointed at this budget's location only while a check or dialog runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.BL;
using TalviNix.BL.Brink;
using static TalviNix.BL.BBegroting;
using TalviNix.BL.Exceptions;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.UI.Begroting.BegrotingAlgemeneGegevens;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Dialogs;
using System.Collections;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma.Services;
using Infragistics.Win.UltraWinDock;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;
using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Begroting
{
    public partial class BTradRefChild : BGridChild, IBTradRefChild
    {

        #region BSluiten

        /// <summary>
        /// Slaat actieve uc als CUF.xml op. Ten behoeve van integraties.
        /// </summary>
        private bool OpslaanAlsCufXml()
        {
            // Maak uurloon en viewnr zolang het nog kan
            BUurloonBVzl uurloon = m_BegrotingUi.GeefUurloonBVzl();
            EViewKey viewNr = m_BegrotingUi._ViewNr;

            // Only a Raw budget that has fixed quantities blocks the export. In that case the user
            // gets a warning, no file dialog is shown, and the method falls through to return
            // false.
            bool parameterlocatie = m_BegrotingUi._Begroting._Tpe == EBgrTpe.Raw
                && m_BegrotingUi._Begroting.BgrHeeftVasteHoeveelheden();
            // This variable also holds the error text from the catch blocks further down; when it
            // is still null after saving, no error box is shown.
            string meldingParameterLocatie = null;
            if (parameterlocatie)
            {
                // The warning is the two resource texts joined by a single space.
                meldingParameterLocatie = ProjectResources.TRD121991 + " " + ProjectResources.TRD121992;
                MessageBox.Show(this, meldingParameterLocatie, ProjectResources.TRD121993, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The suggested file name is the budget's _Naam plus the extension, so a budget
                // named "Brug" is offered as "Brug.xml".
                string filename = m_BegrotingUi._Begroting._Naam;
                string xmlExt = ".xml";

                // The dialog lives in a using block so it is disposed on every path. If the export
                // location is null, InitialDirectory falls back to an empty string.
                using (SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    AddExtension = true,
                    CheckPathExists = true,
                    DefaultExt = xmlExt,
                    Filter = "CUF XML formaat (*" + xmlExt + ")|*" + xmlExt,
                    InitialDirectory = _lanraVan.GetLocation(ApplicationLocation.Export) ?? string.Empty,
                    RestoreDirectory = true,
                    FileName = filename + xmlExt,
                    Title = ProjectResources.TRD121993
                })
                {
                    // Cancelling the dialog skips the save and any message, and the method returns
                    // false.
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        using (new BZandloper())
                        {
                            try
                            {
                                // Periodic refreshing and the reserve-copy service are switched
                                // off while the file is written. The finally block switches both
                                // back on for every outcome, including the successful return
                                // inside the try.
                                BClient.s_PeriodiekVerversen_IsAan = false;
                                _reserveKopieService.IsAan = false;
                                // The writer gets the uurloon and viewNr that were captured at the
                                // top of the method, not values read again at this point.
                                BstOplsAlsCufXml cufXmlOpslaan = new BstOplsAlsCufXml(
                                    saveFileDialog.FileName, GeefBegroting(), viewNr, uurloon);
                                cufXmlOpslaan.BewaarBestand();
                                return true;
                            }
                            catch (BlException blEx)
                            {
                                // The catch clauses run from most to least specific. A BlException
                                // message is shown as is, an IOException is replaced by a fixed
                                // resource text, and the general Exception must stay last or it
                                // would hide the other two.
                                _logger.LogExceptionWithMessage( blEx);
                                meldingParameterLocatie = blEx.Message;
                            }
                            catch (IOException exa)
                            {
                                _logger.LogExceptionWithMessage( exa);
                                meldingParameterLocatie = ProjectResources.TRD121994;
                            }
                            catch (Exception ex)
                            {
                                _logger.LogExceptionWithMessage(ex);
                                meldingParameterLocatie = ex.Message;
                            }
                            finally
                            {
                                BClient.s_PeriodiekVerversen_IsAan = true;
                                _reserveKopieService.IsAan = true;
                            }
                        }

                        // This box only appears after a failed save. Its text is TRD12198, a
                        // space, and then the captured message.
                        if (meldingParameterLocatie != null)
                        {
                            MessageBox.Show(
                                this,
                                ProjectResources.TRD12198 + BStatics.c_Spatie + meldingParameterLocatie,
                                ProjectResources.TRD121993,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }

                    }
                }
            }
            // Reached for the parameter-location warning, a cancelled dialog and a failed save;
            // only a completed save returns true.
            return false;
        }

        /// <summary>
        /// Walks every row of the structure and writes a logbook entry for each inactive
        /// BKostenpost that has a non-empty _VzpId. After the loop it shows one warning if any row
        /// was found, and returns whether one was found.
        /// </summary>
        private bool PassieveRegelsMetVzp()
        {
            bool passieveRegelMetVzpGevonden = false;
            using (new BZandloper())
            {
                // The logbook is pointed at this budget's location with the KlassiekGrid context
                // so that Toevoegen entries belong to it. Document is cleared again after the
                // loop.
                _logboek.Document = m_BegrotingUi._BegrotingDb.GeefLocatie();
                _logboek.ContextView = EViewKey.KlassiekGrid;

                IStructuur structuur = m_BegrotingUi._Structuur;
                int structuurAantal = structuur._Aantal;
                for (int i = 0; i < structuurAantal; i++)
                {
                    // The row is read before structuur[i]._Regel is used, so the row object is
                    // loaded when it is cast.
                    structuur.LeesBegrotingsRegel(i);
                    IBegrotingsRegel br = structuur[i]._Regel as IBegrotingsRegel;
                    // Rows that are not a BKostenpost become null here and are skipped by the null
                    // test.
                    BKostenpost kp = br as BKostenpost;
                    if (kp != null && !kp._Actief && !String.IsNullOrEmpty(kp._VzpId))
                    {
                        passieveRegelMetVzpGevonden = true;
                        // The entry records the budget name and the row index i, so the user can
                        // find each row.
                        _logboek.Toevoegen(m_BegrotingUi._Begroting._Naam, i, ProjectResources.TRE94);
                    }
                }
                _logboek.Document = null;
                if (passieveRegelMetVzpGevonden)
                {
                    MessageBox.Show(
                        ProjectResources.TRD1619191,
                        ProjectResources.TRA0065,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            return passieveRegelMetVzpGevonden;
        }

        /// <summary>
        /// Only a Raw budget can trigger this warning; any other type returns false without
        /// checking.
        /// </summary>
        private bool RawBegrotingMetBrutoVzpInRawStaart()
        {
            bool heeftBrutoVzpInRawStaart = false;
            IBegroting bgr = m_BegrotingUi._Begroting;
            if (bgr._Tpe == EBgrTpe.Raw)
            {
                // The check runs in a BContext built from the budget location with the
                // KlassiekGrid view.
                BContext context = new BContext(m_BegrotingUi.Locatie());
                context._View = EViewKey.KlassiekGrid;
                heeftBrutoVzpInRawStaart = bgr._RawInfo.HeeftBrutoVzpInRawStaart(bgr, context);
                if (heeftBrutoVzpInRawStaart)
                {
                    // The warning text is three resource strings, each on its own line.
                    MessageBox.Show(
                        $"{ProjectResources.TRA0066}{Environment.NewLine}{ProjectResources.TRA0064}{Environment.NewLine}{ProjectResources.TRB0008}",
                        ProjectResources.TRA0065,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            return heeftBrutoVzpInRawStaart;
        }

        /// <summary>
        /// Warns and returns true when _Bbd reports that the bruto total differs from the original
        /// total. That check fills meldingBstCelWaarde through ref, and this text heads the
        /// message. voorAfdrukken only selects the title and second line: the print-as-bruto texts,
        /// or TRA0065 and TRA0064.
        /// </summary>
        private bool BtwBegrotingMetOpslagInStaart(bool voorAfdrukken)
        {
            IBegroting bgr = m_BegrotingUi._Begroting;
            string meldingBstCelWaarde = String.Empty;
            if (!bgr._Bbd.TotaalBrutoBegrotingGelijkAanTotaalOorspronkelijkeBegroting(ref meldingBstCelWaarde))
            {
                string melding;
                string titel;

                if (voorAfdrukken)
                {
                    titel = ProjectResources.TRAfdrukkenAlsBrutoBgr;
                    melding = meldingBstCelWaarde + Environment.NewLine + ProjectResources.TRAfdrukkenAlsBrutoBgrNietMogelijk;
                }
                else
                {
                    titel = ProjectResources.TRA0065;
                    melding = meldingBstCelWaarde + Environment.NewLine + ProjectResources.TRA0064;
                }

                MessageBox.Show(
                            melding,
                            titel,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                return true;
            }
            return false;
        }
        /// <summary>
        /// Warns and returns true only when BTW is applied and _Bbd has a fixed amount or surcharge
        /// after BTW. voorAfdrukken selects the title and second line in the same way as the
        /// previous check.
        /// </summary>
        private bool TotaalVerschilt(bool voorAfdrukken)
        {
            IBegroting bgr = m_BegrotingUi._Begroting;
            if (bgr._BtwToepassen && bgr._Bbd.HeeftVastBedragofOpslagNaBtw())
            {
                string melding;
                string titel;

                if (voorAfdrukken)
                {
                    titel = ProjectResources.TRAfdrukkenAlsBrutoBgr;
                    melding = ProjectResources.TRE95 + Environment.NewLine + ProjectResources.TRAfdrukkenAlsBrutoBgrNietMogelijk;
                }
                else
                {
                    titel = ProjectResources.TRA0065;
                    melding = ProjectResources.TRE95 + Environment.NewLine + ProjectResources.TRA0064;
                }

                MessageBox.Show(melding,
                                titel,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false, without any message, as soon as a cost post without a bruto VZP has a
        /// bruto total other than zero. Otherwise it warns through the client and returns true.
        /// Example: posts A (has bruto VZP), B (none, total 0) and C (none, total 12.5) stop at C
        /// with false. A budget with no cost posts at all gets the warning.
        /// </summary>
        private bool BrutoBegrotingZonderNettoKostenpost(IBegroting bgr)
        {
            using (new BZandloper())
            {
                // kijk of er kostenposten zonder brutovz-percentage bestaan met een eind totaal <> 0
                int index = -1;
                // The index starts at -1 and is advanced by ref on each call. The loop ends when
                // no further Kostenpost is returned.
                BKostenpost kostenpost = bgr._Stu.GeefVolgendeBgrRegel(EOnderbouwing.Kostenpost, ref index) as BKostenpost;
                while (kostenpost != null)
                {
                    if (!kostenpost._HeeftBrutoVzp)
                    {
                        // This is an exact comparison with 0.0, so any non-zero bruto total,
                        // however small, ends the search.
                        if (kostenpost.GeefTotaalPrijs(EXto.Bruto).Waarde != 0.0)
                        {
                            return false;
                        }
                    }
                    kostenpost = bgr._Stu.GeefVolgendeBgrRegel(EOnderbouwing.Kostenpost, ref index) as BKostenpost;
                }
                string bericht = ProjectResources.TRE96;
                ((IClient)_client).ToonMelding(bericht, EMessageBoxIcon.Warning);
            }
            return true;
        }

        #endregion // BSluiten

        #region UI Events

        #region BSelecteren

        /// <summary>
        /// Returns the active grid's current row and turns the active-row colour off by passing -1.
        /// Without an active grid it returns -1 and changes nothing. Its result is meant to go to
        /// RijKopKleurAan.
        /// </summary>
        internal int RijKopKleurUit()
        {
            int rij = -1;
            BucGrid activeGrid = _ActieveGrid;
            if (activeGrid != null)
            {
                rij = activeGrid.BGetRow();
                activeGrid.ToonAktieveRijKleur(-1);
            }
            return rij;
        }

        internal void RijKopKleurAan(int rij)
        {
            BucGrid activeGrid = _ActieveGrid;
            if (activeGrid != null)
            {
                if (rij == -1)
                {
                    // A value of -1 means "use the active row", capped at the last row. For
                    // example, active index 7 in a 5-row table gives 4. An empty table gives -1
                    // again, which leaves the colour off.
                    rij = Math.Min(activeGrid.BGetActiveRowIndex(), activeGrid._Tabel.AantalRijen() - 1);
                }
                activeGrid.ToonAktieveRijKleur(rij);
            }
        }

        #endregion // BSelecteren

        #region BFilteren

        /// <summary>
        /// When filter mode is switched on, it builds the filter from the selected rows and the
        /// filter text, then swaps in the filter grid. When it is switched off, it resets the
        /// filter choice and returns to the navigator grid, tree state and detail layout. The
        /// return value is the result of Filteren, or true when nothing was filtered.
        /// </summary>
        protected override bool SetFilterMode()
        {
            bool ok = true;
            if (cm_InsFilterMode.Checked)
            {
                BSelectie bsl = GeefSelectieRijen(true);
                string tekst = cm_InsFilter.Value as string;
                // The "_Geen" entry counts as no filter text.
                if (tekst == BSelectieBestanden._Geen)
                {
                    tekst = string.Empty;
                }
                // With no selection and no text there is nothing to filter. The user gets a
                // message and the checkbox is unchecked, but the method still returns true.
                if (bsl == null && String.IsNullOrEmpty(tekst))
                {
                    ToonMeldingStr(ProjectResources.TRA002U1);
                    cm_InsFilterMode.Checked = false;
                    return ok;
                }
                ok = _UcBegroting.Filteren(bsl, tekst);
                if (ok)
                {
                    // The filter grid takes over the navigator grid's _Opmaak before it becomes
                    // the active grid and the FilterGrid view.
                    _UcBegroting._FilterGrid.VervangOpmaak(_UcBegroting._NavgrnGrid._Opmaak);
                    _UcBegroting.WisselBucGrid(_UcBegroting._FilterGrid);
                    _UcBegroting._FilterGrid.Visible = true;

                    WisselGrid(EViewKey.FilterGrid);

                    _UcBegroting.FilterView(true);
                    _UcInChild.SetActiefUc(EViewKey.FilterGrid);
                }
            }
            else
            {
                // Text and Tag are both set to _Geen. Value is only assigned when it differs from
                // _Geen.
                cm_InsFilter.Tag = cm_InsFilter.Text = BSelectieBestanden._Geen;
                if ((cm_InsFilter.Value as string) != BSelectieBestanden._Geen)
                {
                    cm_InsFilter.Value = BSelectieBestanden._Geen;
                }

                // Switching back happens in this order: the navigator grid becomes the BucGrid,
                // KlassiekGrid becomes the active control, then the selection, tree, filter flag
                // and full refresh are restored.
                _UcBegroting.WisselBucGrid(_UcBegroting._NavgrnGrid);

                _UcInChild.SetActiefUc(EViewKey.KlassiekGrid);
                _UcBegroting._NavgrnGrid.BClearSelection();
                HerstelTreeViewStatus(true);
                _UcBegroting.FilterView(false);
                _UcBegroting.Verversen(ETeVerversen.Alles);

                // The navigator grid gets the detail layout back before the search bar is shown
                // again for it with an empty term.
                _UcBegroting._NavgrnGrid.VervangOpmaak(_UcBegroting._DetailOpmaakUi._Opmaak);
                Zoeken.Tonen(_UcBegroting, _ActieveTabel, _UcBegroting._NavgrnGrid, true, string.Empty);
            }
            return ok;
        }

        #endregion // BFilteren

        #region BZoeken

        /// <summary>
        /// Finds the first element whose _Oms contains the term, ignoring case, and navigates to
        /// its index. For example, "muur" matches "Binnenmuur". Later matches are ignored, and a
        /// null or empty term returns without searching.
        /// </summary>
        public void ZoekElementOmschrijving(string zoekterm)
        {
            if (String.IsNullOrEmpty(zoekterm)) { return; }
            IBegroting bgr = m_BegrotingUi._Begroting;
            int index = -1;
            BElement element = bgr._Stu.GeefVolgendeBgrRegel(EOnderbouwing.Element, ref index) as BElement;
            while (element != null)
            {
                if (element._Oms.IndexOf(zoekterm, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    _UcBegroting.NavigeerNaarIndex(index);
                    break;
                }
                element = bgr._Stu.GeefVolgendeBgrRegel(EOnderbouwing.Element, ref index) as BElement;
            }
        }

        #endregion // BZoeken

        #region BMeetstaat

        /// <summary>
        /// Get de staat van het onderdeel Meetstaat
        /// </summary>
        public bool MeetstaatFloating()
        {
            // Checking IndexOf first avoids using the indexer for a pane key that is not in
            // ControlPanes. The method returns true only when the pane exists and its DockedState
            // is Docked.
            if (TradDockManager.ControlPanes.IndexOf(PANE_MEETSTAAT) >= 0)
            {
                if (TradDockManager.ControlPanes[PANE_MEETSTAAT].DockAreaPane.DockedState == DockedState.Docked)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing unless the active control is the meetstaat control.
        /// </summary>
        public void SluitMeetstaatVenster()
        {
            BucBegrMeetstaat ucMeetstaat = _ActieveUserControl as BucBegrMeetstaat;
            if (ucMeetstaat != null)
            {
                // The open cell is saved before the pane is switched off and the control is
                // disabled and hidden.
                BewaarCel();

                ZetPaneAanUit(PANE_MEETSTAAT, false);
                ucMeetstaat.Enabled = false;
                ucMeetstaat.Visible = false;
                ucMeetstaat.SluitMeetstaat();
                EViewKey viewKey = EViewKey.KlassiekGrid; // standaard begrotingsoverzicht tonen
                // The view that becomes active is KlassiekGrid, or FilterGrid while filtering is
                // on, so the user returns to the grid they came from.
                if (_UcBegroting.IsFilterView())       // tenzij filteren actief
                {
                    viewKey = EViewKey.FilterGrid;
                }
                _UcInChild.SetActiefUc(viewKey);
                // The active-row colour is shown again on the grid's current row; without an
                // active grid nothing is coloured.
                _ActieveGrid?.ToonAktieveRijKleur(_ActieveGrid.BGetActiveRowIndex());
            }
        }

        /// <summary>
        /// While the meetstaat relation display is on, it is refreshed for the active budget row;
        /// -1 means there is no row and nothing is refreshed. When the display is off, the
        /// status-bar message is cleared.
        /// </summary>
        private void WijzigToonMeetstaatRelatie()
        {
            if (_UcBegroting._ToonMeetstaatRelatie)
            {
                int rij = GeefActieveBegrotingsRegel();
                if (rij != -1)
                {
                    _UcBegroting.VerversMeetstaatRelatie(rij);
                }
            }
            else
            {
                _bucStatusbar.StatusbarMsg(string.Empty);
            }
        }

        #endregion BMeetstaat

        #region Weergave

        /// <summary>
        /// The cell is saved even when the view is Onbekend; the subject is switched and the title
        /// updated only for a known view. Any exception is logged and shown with the view as the
        /// context.
        /// </summary>
        internal void CmBeeldXClick(EWeergave weergave)
        {
            try
            {
                BewaarCel();
                if (weergave != EWeergave.Onbekend)
                {
                    WisselOnderwerp(weergave);
                    ToonTitel(weergave);
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage( ex);
                _client.ToonMenuExceptionMelding(weergave, ex);
            }
        }

        #region Vorige weergave

        /// <summary>
        /// Without an active control, or for any key other than the three listed, the result stays
        /// KlassiekGrid.
        /// </summary>
        internal EViewKey GeefActieveVoorMenuUc()
        {
            EViewKey viewKey = EViewKey.KlassiekGrid; // standaard begrotingsoverzicht tonen
            BUcInChild.BUcIdent ucident = _UcInChild.GeefActiefUc();
            if (ucident != null)
            {
                switch (ucident._Sleutel)
                {
                    // The views are kept under the keys they were added with (KlassiekGrid,
                    // Middelen, Begrotingblad).
                    case EViewKey.KlassiekGrid:
                    case EViewKey.Middelen:
                    case EViewKey.Begrotingblad:
                        viewKey = (EViewKey)ucident._Sleutel;
                        break;
                    default:
                        break;
                }
            }
            return viewKey;
        }

        /// <summary>
        /// Reactivates the control that matches m_VoorgrondWeergave and then calls
        /// ToonOnderwerp(false), unless the saved quick-menu view was restored. For Onbekend
        /// nothing happens. Any other value selects no control but still calls ToonOnderwerp.
        /// </summary>
        internal void HerstelVoorgrondWeergaveNaAchtermenuAktie()
        {
            bool showOnderwerp = true;
            if (m_VoorgrondWeergave != EWeergave.Onbekend)
            {
                switch (m_VoorgrondWeergave)
                {
                    case EWeergave.Klassiek:
                        // Dit betreft de Actuele vaste prijzen. Dit wordt wellicht ook via snelmenu 2010 getoond, 
                        // van daaruit kan echter niet meer worden teruggegaan naar de vaste prijzen overzicht-grid.
                        // Het terugtonen is nu alleen geregeld voor een paar situaties vanuit de musmenu. 
                        if (ViewKeyBeforeApplicationMenu2010Displayed == EViewKey.SnelmenuActuelePrijzen)
                        {
                            showOnderwerp = false; // onderwerp staat goed
                            _UcInChild.SetActiefUc(ViewKeyBeforeApplicationMenu2010Displayed);
                            // The saved key is reset to Geen so that it is only used for one
                            // restore.
                            ViewKeyBeforeApplicationMenu2010Displayed = EViewKey.Geen;
                        }
                        else
                        {
                            // While filtering is on, the filter grid is restored instead of the
                            // classic grid.
                            EViewKey viewKey = _UcBegroting.IsFilterView() ? EViewKey.FilterGrid : EViewKey.KlassiekGrid;
                            _UcInChild.SetActiefUc(viewKey);
                        }
                        break;
                    case EWeergave.Middel:
                        _UcInChild.SetActiefUc(EViewKey.Middelen);
                        break;
                    case EWeergave.Begrotingblad:
                        // Dit betreft de Prijspeil-grid. Dit wordt wellicht ook via snelmenu 2010 getoond, 
                        // van daaruit kan echter niet meer worden teruggegaan naar de prijspeil-grid.
                        // Het terugtonen is nu alleen geregeld voor een paar situaties vanuit de musmenu. 
                        if (ViewKeyBeforeApplicationMenu2010Displayed == EViewKey.SnelmenuActuelePrijzen)
                        {
                            showOnderwerp = false; // onderwerp staat goed
                            _UcInChild.SetActiefUc(ViewKeyBeforeApplicationMenu2010Displayed);
                            ViewKeyBeforeApplicationMenu2010Displayed = EViewKey.Geen;
                        }
                        else
                        {
                            _UcInChild.SetActiefUc(EViewKey.Prijspeil);
                        }
                        break;
                    default:
                        break;
                }
                if (showOnderwerp)
                {
                    ToonOnderwerp(false);
                }
            }
        }

        /// <summary>
        /// Chooses the same control as HerstelVoorgrondWeergaveNaAchtermenuAktie but never calls
        /// ToonOnderwerp.
        /// </summary>
        internal void HerstelVoorgrondWeergaveNaAchtermenuAktieMinimaal()
        {
            if (m_VoorgrondWeergave != EWeergave.Onbekend)
            {
                switch (m_VoorgrondWeergave)
                {
                    case EWeergave.Klassiek:
                        // Dit betreft de Actuele vaste prijzen. Dit wordt wellicht ook via snelmenu 2010 getoond, 
                        // van daaruit kan echter niet meer worden teruggegaan naar de vaste prijzen overzicht-grid.
                        // Het terugtonen is nu alleen geregeld voor een paar situaties vanuit de musmenu. 
                        if (ViewKeyBeforeApplicationMenu2010Displayed == EViewKey.SnelmenuActuelePrijzen)
                        {
                            _UcInChild.SetActiefUc(ViewKeyBeforeApplicationMenu2010Displayed);
                            ViewKeyBeforeApplicationMenu2010Displayed = EViewKey.Geen;
                        }
                        else if(_UcBegroting.IsFilterView())
                        {
                            _UcInChild.SetActiefUc(EViewKey.FilterGrid);
                        }
                        else
                        {
                            _UcInChild.SetActiefUc(EViewKey.KlassiekGrid);
                        }
                        break;
                    case EWeergave.Middel:
                        _UcInChild.SetActiefUc(EViewKey.Middelen);
                        break;
                    case EWeergave.Begrotingblad:
                        // Dit betreft de Prijspeil-grid. Dit wordt wellicht ook via snelmenu 2010 getoond, 
                        // van daaruit kan echter niet meer worden teruggegaan naar de prijspeil-grid.
                        // Het terugtonen is nu alleen geregeld voor een paar situaties vanuit de musmenu. 
                        if (ViewKeyBeforeApplicationMenu2010Displayed == EViewKey.SnelmenuActuelePrijzen)
                        {
                            _UcInChild.SetActiefUc(ViewKeyBeforeApplicationMenu2010Displayed);
                            ViewKeyBeforeApplicationMenu2010Displayed = EViewKey.Geen;
                        }
                        else
                        {
                            _UcInChild.SetActiefUc(EViewKey.Prijspeil);
                        }
                        break;
                    default:
                        break;
                }
            }
        }


        #endregion // Vorige weergave

        #endregion // Weergave

        #endregion // UI Events

        #region CommandEvents

        #region Begroting

        /// <summary>
        /// Bewerk Begrotingseigenschappen
        /// </summary>
        internal void CmBstEgsAlgemeneGegevens(bool vastEindtotaalFocus)
        {
            // The dialog reports option changes through OnBgrOptiesGewijzigd. The logbook is bound
            // to this budget while the dialog is open, and the finally block sets it back to no
            // document with the Logboek context, even after an exception or the return.
            try
            {
                using (BBegrotingAlgemeneGegevensDlg dlgAlgemeneGegevens = new BBegrotingAlgemeneGegevensDlg(this, vastEindtotaalFocus))
                {
                    dlgAlgemeneGegevens._BgrOptieGewijzigdDlgte = new BBegrotingAlgemeneGegevensDlg.BgrOptieGewijzigdDlgte(OnBgrOptiesGewijzigd);
                    _logboek.Document = m_BegrotingUi._BegrotingDb.GeefLocatie();
                    _logboek.ContextView = EViewKey.KlassiekGrid;
                    dlgAlgemeneGegevens.ShowDialog(this);
                    // This runs after the modal dialog closes, so the view that was in front
                    // before is reactivated without redrawing the subject.
                    HerstelVoorgrondWeergaveNaAchtermenuAktieMinimaal();
                }
                return;
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage( ex);
                _client.ToonMenuExceptionMelding(this, ex);
            }
            finally
            {
                _logboek.Document = null;
                _logboek.ContextView = EViewKey.Logboek;
            }

        }

        #endregion CmBstEgsAlgemeneGegevens

        #region BoomStruktuur
        /// <summary>
        /// The direct cast throws when _UcRechts is not a BTucBegroting; that exception is caught
        /// below and shown like any other. The activity node is collapsed and then selected.
        /// </summary>
        private void CmBgrClcTvwKlapinClick(object sender)
        {
            try
            {
                BTucBegroting ucBegroting = (BTucBegroting)_UcRechts;
                TreeNode actiNode = ucBegroting._UcTree.GeefActiviteitNode();
                if (actiNode != null)
                {
                    actiNode.Collapse();
                    ucBegroting._UcTree.TreeView.SelectedNode = actiNode;
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage( ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Like the collapse handler, except that the activity node and all its descendants are
        /// expanded.
        /// </summary>
        private void CmBgrClcTvwKlapuitClick(object sender)
        {
            try
            {
                BTucBegroting ucBegroting = (BTucBegroting)_UcRechts;
                TreeNode actiNode = ucBegroting._UcTree.GeefActiviteitNode();
                if (actiNode != null)
                {
                    actiNode.ExpandAll();
                    ucBegroting._UcTree.TreeView.SelectedNode = actiNode;
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage( ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Copies the tree node to the clipboard with argument false. Errors are logged and shown
        /// with the sender as the context.
        /// </summary>
        private void CmBgrClcTvwKopieerClick(object sender)
        {
            try
            {
                KopieerNodeNaarClipboard(false);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage( ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }
        #endregion //BoomStruktuur

        #endregion //Begroting

        #region Middelen

        #region Kopieren naar bestaande begroting/meetstaat

        /// <summary>
        /// Overgnomen selectie van begrotingsregels in andere begroting en meetstaat
        /// </summary>
        internal void OvernemenSelectieInAndereBegrotingClick(object sender)
        {
            // Shares the transfer logic with the paste handler; false means the current grid
            // selection is the source.
            OvernemenInAndereBegroting(sender, false);
        }

        /// <summary>
        /// Begrotingsregels plakken in andere begroting en meetstaat
        /// </summary>
        internal void PlakkenInAndereBegrotingClick(object sender)
        {
            // true means the source is the budget selection stored on the clipboard.
            OvernemenInAndereBegroting(sender, true);
        }

        /// <summary>
        /// Ends any cell edit, saving the cell unless the budget is read-only, and then runs only
        /// for the budget control. It builds a copy or paste command and hands it to
        /// OvernemenInAndereBegroting. A null command, from an empty selection or unusable
        /// clipboard data, ends the method without any action.
        /// </summary>
        private void OvernemenInAndereBegroting(object sender, bool clipboardPlakken)
        {
            try
            {
                // Edit mode is switched off in both cases, so a read-only budget drops the pending
                // edit instead of saving it.
                if (_ActieveGrid.BGetEditMode())
                {
                    if (!m_BegrotingUi.AlleenLezen())
                    {
                        BewaarCel();
                    }
                    _ActieveGrid.BSetEditMode(false);
                }

                if (!(_ActieveUserControl is BTucBegroting))
                {
                    return;
                }
                BOpdracht dbBoData = clipboardPlakken ? MaakUmcPlakOpdracht() : MaakKopieerOpdracht();
                if (dbBoData != null)
                {
                    OvernemenInAndereBegroting ooBo = new OvernemenInAndereBegroting(clipboardPlakken);
                    ooBo.Overnemen(this, dbBoData);
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage( ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// With no selection in the active grid there is nothing to copy and null is returned.
        /// </summary>
        private BOpdracht MaakKopieerOpdracht()
        {
            BSelectie sl = GeefSelectieVanActieveGrid(false, false);
            if (sl == null)
            {
                return null;
            }

            return new BKopieerBgrRegelsUMCRefAltF(GeefBegroting(), sl);
        }

        /// <summary>
        /// Two-step read: first the clipboard must hold data in the BBegrotingSelectie format, then
        /// an int id is read. A read error or id 0 gives null; otherwise the id is looked up as a
        /// budget selection.
        /// </summary>
        private BBegrotingSelectie LeesBegrotingSelectieUitClipboard()
        {
            int id;
            bool leesFout, metFormat;
            if (!_clipboardManager.HeeftDataMetFormat<BBegrotingSelectie>(out metFormat, false))
            {
                return null;
            }

            id = _clipboardManager.TryLezen<int, BBegrotingSelectie>(out leesFout, false);
            if (leesFout || id == 0)
            {
                return null;
            }

            return BBegrotingSelectie.GeefBegrotingSelectie(id);
        }

        /// <summary>
        /// Wraps the clipboard selection in a UMC reference paste command; null when the clipboard
        /// gives no selection.
        /// </summary>
        private BPlakBgrRegelsUMCRef MaakUmcPlakOpdracht()
        {
            BBegrotingSelectie bs = LeesBegrotingSelectieUitClipboard();
            if (bs == null)
            {
                return null;
            }

            return new BPlakBgrRegelsUMCRef(bs);
        }

        /// <summary>
        /// Same as the previous method, but the selection is wrapped in a plain BPlakBgrRegels
        /// command.
        /// </summary>
        private BPlakBgrRegels MaakPlakOpdracht()
        {
            BBegrotingSelectie bs = LeesBegrotingSelectieUitClipboard();
            if (bs == null)
            {
                return null;
            }

            return new BPlakBgrRegels(bs);
        }
        #endregion //Kopieren naar bestaande begroting/meetstaat

        #region Kopieer naar nieuwe code weergave

        /// <summary>
        /// A selection counts only with at least two rows. With one selected row, the option to use
        /// only the selection cannot apply, and all cost posts are used.
        /// </summary>
        internal void CmBgrKopieerNieuwCodeWeergaveClick(object sender)
        {
            BSelectie bsl = GeefSelectieVanActieveGrid(true, false);
            bool isselectie = (bsl != null && bsl.GeefAantal() >= 2);

            // The logbook count is taken before building, so new entries made while the budget is
            // created can be detected afterwards.
            int aantalMeldingenVoorVolgendeOpslag = _logboek.Aantal;

            IBegroting bgr = null;
            using (OpslAlsCodeBgrDlg ooCdBgrDlg = new OpslAlsCodeBgrDlg(isselectie))
            {
                if (ooCdBgrDlg.ShowDialog(this) == DialogResult.OK)
                {
                    IBegroting bgroud = m_BegrotingUi._Begroting;
                    // A budget with surcharge posts gets a logbook entry through its _Gezant
                    // before the cost posts are collected.
                    if (bgroud.BgrHeeftOpslagposten(0))
                    {
                        bgroud._Gezant.LogboekMelding(ProjectResources.TRA015072);
                    }
                    IList<BKostenpost> kpl;
                    if (isselectie && ooCdBgrDlg._AlleenSelectie)
                    {
                        kpl = bgroud._Stu.GeefSelectieKostenposten(bsl);
                    }
                    else
                    {
                        kpl = bgroud._Stu.GeefAlleKostenposten();
                    }
                    // Without a reference database no reference budget is passed to the builder.
                    IBegroting bgidnw = ooCdBgrDlg._RefDb == null ? null : ooCdBgrDlg._RefDb._Begroting;
                    BTradBewerk.BCodeBegroting ooCoBgr = new BTradBewerk.BCodeBegroting(kpl, bgidnw, bgroud, ooCdBgrDlg._VolgensCode);
                    bgr = ooCoBgr.MaakBegroting(ooCdBgrDlg._CmtstuurcodesOverslaan, ooCdBgrDlg._LegeCodesOverslaan);
                }
                // The reference is closed after OK and after cancel alike, while the dialog is
                // still in scope.
                AfsluitenReferentie(ooCdBgrDlg._RefDb, false);
            }

            // Nieuwe begroting tonen (let op alleen na <OK> uit dialoog)
            if (bgr != null)
            {
                // Reached only when OK produced a budget. It is opened through the client, and a
                // grown logbook count then triggers an extra message.
                _client.MaakNieuweBegrotingOpBasisVan(bgr);

                if (aantalMeldingenVoorVolgendeOpslag < this._logboek.Aantal)
                {
                    MessageBox.Show(ProjectResources.TRD16191910, ProjectResources.TRD1219);
                }
            }
        }
        #endregion //Kopieer naar nieuwe code weergave

        #region Overnemen middelen in nieuwe begroting
        /// <summary>
        /// After OK, a budget is built from the resources selected in m_BucBegrMiddel, the optional
        /// reference budget and the three element options from the dialog, and it is opened. The
        /// reference is closed after OK or cancel.
        /// </summary>
        private void OvernemenMiddelenInNieuweBegroting()
        {
            using (OpslAlsMidBgrDlg dlgOpslAlsMidBgr = new OpslAlsMidBgrDlg())
            {
                if (dlgOpslAlsMidBgr.ShowDialog(this) == DialogResult.OK)
                {
                    BTradBewerk tradBwrk = new BTradBewerk(GeefBegroting());
                    IBegroting bgID = null;
                    if (dlgOpslAlsMidBgr._BgrDb != null)
                    { bgID = dlgOpslAlsMidBgr._BgrDb._Begroting; }
                    List<BMiddel> midLst = m_BucBegrMiddel.GeefGeselecteerdeMiddelen();
                    var bgr = tradBwrk.MaakMiddelBgr(bgID, midLst, dlgOpslAlsMidBgr._EltUitRef,
                        dlgOpslAlsMidBgr._EltAlsCmt, dlgOpslAlsMidBgr._EltMidNietOvrnmn);
                    // Nieuwe begroting tonen
                    _client.MaakNieuweBegrotingOpBasisVan(bgr);
                }
                AfsluitenReferentie(dlgOpslAlsMidBgr._BgrDb, false);
            }
        }
        #endregion

        #region Overnemen begroting in nieuwe begroting

        private void OvernemenNaarNieuweBegroting(bool clipboardPlakken, bool filter)
        {
            // The copy starts without rows; the rows are added by the overload called below.
            var nieuweBegroting = GeefBegroting().KopierenExclusiefRegels();
            var activeerMjobContanteWaardeInvestering =
                nieuweBegroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
            //Bij kopiëren naar nieuwe begroting OF genereren directe staat de berekening inactiveren
            if (activeerMjobContanteWaardeInvestering)
            {
                nieuweBegroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;
            }

            // The copy is given VraagKopieerKoppeling to call when it needs a decision about
            // copying a link.
            nieuweBegroting.VraagKopieerKoppelingFunctie(VraagKopieerKoppeling);

            // Command registration stays off while the copy is filled and is only switched back on
            // after success.
            nieuweBegroting.RegistreerOpdrachten(false);
            // When the overload returns false, the copy is not handed to the client and its MJOB
            // setting stays off.
            if (OvernemenNaarNieuweBegroting(nieuweBegroting, clipboardPlakken, filter))
            {
                nieuweBegroting.RegistreerOpdrachten(true);
                _client.MaakNieuweBegrotingOpBasisVan(nieuweBegroting);
                // alleen bij directe staat is activeren bererking gewenst
                if (activeerMjobContanteWaardeInvestering)
                {
                    // The MJOB setting is switched back on and the calculation is run only after
                    // the copy has been opened.
                    nieuweBegroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen =
                        activeerMjobContanteWaardeInvestering;
                    nieuweBegroting.RekenenMjobContanteWaardeInvestering();
                }
            }
        }
        #endregion  //Overnemen begroting in nieuwe begroting
        #endregion Middelen
    }
}
