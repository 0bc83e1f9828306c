/*
 * Handles the extra menu commands of the budget subform: administrative sorting and recoding,
 * adding and removing alternatives, recalculating quantities, compressing, checking unique codes,
 * converting element budgets to traditional ones, generating from a reference budget and adjusting
 * time norms. Most handlers follow one pattern. They call BewaarCel, then RijKopKleurUit, whose
 * result is later handed to RijKopKleurAan. They switch command registration off on the active
 * view and run a BTradBewerk operation that yields a BOpdracht or null. A non-null result empties
 * _OpdrachtVzl, and the handler then turns registration back on, refreshes and reports a count.
 * Exceptions in the handlers with a try block are logged through _logger and then reported through
 * _client, or through ToonMeldingStr for record-lock and timeout write errors.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.BL.EvenaarCommando.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Bewerkingen;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Admi;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting
{
    /// <summary>
    ///   Subform begroting. Bevat alles wat niet media-specifiek is.
    /// </summary>
    public partial class BTradBegrChild : BTradRefChild, IReserveKopie
    {
        /// <summary>
        /// De sorteerrelacie ook aanpassen aas de administratieve codering wordt gewijzigd.
        /// </summary>
        internal void CmExtAdmSorteerClick(object sender)
        {
            try
            {
                // Reads m_BegrotingUi once, so both RegistreerOpdrachten calls go to the same
                // object. When it is null, both calls are skipped and the sort still runs.
                var rijLockBegrotingsUi = m_BegrotingUi;
                rijLockBegrotingsUi?.RegistreerOpdrachten(false);
                // Sorting runs while registration is off, and _OpdrachtVzl is emptied afterwards.
                // Registration is switched back on only after both steps.
                new AdmiSorteer(GeefBegroting(), this).Sorteer();
                _OpdrachtVzl.Wissen();
                rijLockBegrotingsUi?.RegistreerOpdrachten(true);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Element budgets are refused with a warning. For other budgets, the code dialog is shown
        /// repeatedly until a reference budget opens and the working-budget step returns OK.
        /// Cancel, an empty code or a failed open ends the method without recoding. bestandsNiveau
        /// is only passed through to CmBstOpaWerkbegrotingClick.
        /// </summary>
        internal void CmExtAdmSplNiveauClick(object sender, bool bestandsNiveau)
        {
            try
            {
                if (m_BegrotingUi._Begroting._Tpe == EBgrTpe.Element)
                {
                    MessageBox.Show(
                        ProjectResources.TRD19177,
                        ProjectResources.TRD19178,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                string admicode = string.Empty;
                string nieuweWps = string.Empty;
                IBegrotingDb refBegr;

                // The loop repeats only when CmBstOpaWerkbegrotingClick returns something other
                // than OK, which shows the code dialog again. The break is the only exit that
                // reaches AdmiCoderen.
                while (true)
                {
                    (DialogResult result, string sAdmicode, string sWps) = DoAdmicodeDlg();
                    admicode = sAdmicode;
                    nieuweWps = sWps;
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(admicode))
                    {
                        return;
                    }

                    var fouttekst = string.Empty;
                    // Failure is signalled by a null result, which is handled below. The text
                    // placed in fouttekst is not shown; the user sees the fixed warning instead.
                    refBegr = _begrotingFactory.GeefBegrotingNoException(admicode, true, out fouttekst);
                    if (refBegr == null)
                    {
                        MessageBox.Show(ProjectResources.TRD19179, ProjectResources.TRD191791, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (CmBstOpaWerkbegrotingClick(sender, false, bestandsNiveau, _applicatie.Demo) ==
                        DialogResult.OK)
                    {
                        break;
                    }
                }

                // Uses the reference budget and the WPS value from the last round of the loop, the
                // one that ended in OK.
                AdmiCoderen(refBegr, nieuweWps);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Adds alternatives to the grid selection, or to the whole structure when there is none.
        /// Nothing is cleared, refreshed or reported when AltToevoegen returns null.
        /// </summary>
        internal void CmExtAltToevoegenClick(object sender)
        {
            try
            {
                BewaarCel();
                var aantaltxt = string.Empty;

                // The value returned here must be passed back to RijKopKleurAan after the edit, so
                // row-header colouring returns to the state it had before.
                int rijKopKleurChecksom = RijKopKleurUit();

                var begroting = GeefBegroting();
                var tradView = _ActieveTabel as IFCTabel;
                var selectie = GeefSelectieVanActieveGrid();
                // Without a grid selection, the range from 0 to _Stu._Aantal is used. For example,
                // 40 structure rows give the selection 0 to 40, which covers every row.
                if (selectie == null)
                {
                    selectie = new BSelectie(0, begroting._Stu._Aantal);
                }

                (tradView as IHeeftOpdrachtVzl)?.RegistreerOpdrachten(false);

                // A fresh BTradBewerk per click. Its AantalGewijzigdeGegevens describes only this
                // operation and drives the refresh and the message.
                var bewerker = new BTradBewerk(begroting);
                var opdracht = bewerker.AltToevoegen(selectie);
                if (opdracht != null)
                {
                    // The count text is taken while registration is still off. _OpdrachtVzl is
                    // emptied only when an operation was produced.
                    aantaltxt = bewerker.AantalGewijzigdeGegevens.ToString();
                    _OpdrachtVzl.Wissen();
                }

                (tradView as IHeeftOpdrachtVzl)?.RegistreerOpdrachten(true);

                RijKopKleurAan(rijKopKleurChecksom);

                if (opdracht != null)
                {
                    // A full refresh happens only when something changed. The message is still
                    // shown when the count is 0.
                    if (bewerker.AantalGewijzigdeGegevens != 0)
                    {
                        Verversen(ETeVerversen.Alles);
                    }

                    // A count of exactly 1 picks TREN0006. Any other count, including 0, picks
                    // TREN0005. The count text is the format argument.
                    ToonMeldingStr(string.Format(
                        bewerker.AantalGewijzigdeGegevens == 1 ?
                            ProjectResources.TREN0006 :
                            ProjectResources.TREN0005,
                        aantaltxt));
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Works in two passes on the same selection. A first AltVerwijderen call with
        /// EAltVerw.Tellen yields a count in AantalGewijzigdeGegevens. That count decides whether
        /// the user is asked, and which mode the second call uses.
        /// </summary>
        internal void CmExtAltVerwijderenClick(object sender)
        {
            try
            {
                BewaarCel();
                var aantaltxt = string.Empty;
                var niveautxt = string.Empty;
                var nivpltxt = string.Empty;

                // Saved so the header colouring can be restored after registration is switched
                // back on.
                int rijKopKleurChecksom = RijKopKleurUit();

                var begroting = GeefBegroting();
                var tradView = _ActieveTabel as IFCTabel;
                var selectie = GeefSelectieVanActieveGrid();
                if (selectie == null)
                {
                    selectie = new BSelectie(0, begroting._Stu._Aantal);
                }

                (tradView as IHeeftOpdrachtVzl)?.RegistreerOpdrachten(false);

                var bewerker = new BTradBewerk(begroting);
                BOpdracht? opdracht = bewerker.AltVerwijderen(EAltVerw.Tellen, selectie);
                var aantal = bewerker.AantalGewijzigdeGegevens;
                // With a positive count, the user chooses. Yes runs EAltVerw.Verwijderen, No runs
                // EAltVerw.NullenInvullen, and Cancel keeps the opdracht returned by the Tellen
                // pass.
                if (aantal > 0)
                {
                    var titel = _applicatie.Naam;
                    DialogResult result = MessageBox.Show(
                        ProjectResources.TRD1917961 + BStatics.c_Spatie + aantal +
                        BStatics.c_Spatie + ProjectResources.TRD19179611 +
                        Environment.NewLine + Environment.NewLine +
                        ProjectResources.TRD19179612 + Environment.NewLine + Environment.NewLine +
                        ProjectResources.TRD19179613 + Environment.NewLine +
                        ProjectResources.TRD19179614,
                        titel,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        opdracht = bewerker.AltVerwijderen(EAltVerw.Verwijderen, selectie);
                    }
                    else if (result == DialogResult.No)
                    {
                        opdracht = bewerker.AltVerwijderen(EAltVerw.NullenInvullen, selectie);
                    }
                }
                else if (aantal == 0)
                {
                    opdracht = bewerker.AltVerwijderen(EAltVerw.NullenInvullen, selectie);
                }

                if (opdracht != null)
                {
                    aantaltxt = bewerker.AantalGewijzigdeGegevens.ToString();
                    // Picks the singular or plural resource pair. Each part is padded with spaces
                    // so the pieces join cleanly. For example, a count of 3 gives TRD191796, "
                    // TRD191795 ", "3", " TRD191793 ", TRD19179615 and ".".
                    bool isEnkelvoudig = bewerker.AantalGewijzigdeGegevens == 1;

                    niveautxt = isEnkelvoudig
                        ? BStatics.c_Spatie + ProjectResources.TRD191792 + BStatics.c_Spatie
                        : BStatics.c_Spatie + ProjectResources.TRD191793 + BStatics.c_Spatie;
                    nivpltxt = isEnkelvoudig
                        ? BStatics.c_Spatie + ProjectResources.TRD191794 + BStatics.c_Spatie
                        : BStatics.c_Spatie + ProjectResources.TRD191795 + BStatics.c_Spatie;

                    // Emptied only after the final mode produced a non-null opdracht.
                    _OpdrachtVzl.Wissen();
                }

                (tradView as IHeeftOpdrachtVzl)?.RegistreerOpdrachten(true);

                RijKopKleurAan(rijKopKleurChecksom);

                if (opdracht != null)
                {
                    if (bewerker.AantalGewijzigdeGegevens != 0)
                    {
                        // As with adding, the grid is refreshed only for a non-zero count, while
                        // the message is shown for any non-null opdracht.
                        Verversen(ETeVerversen.Alles);
                    }

                    ToonMeldingStr(
                        ProjectResources.TRD191796 + nivpltxt + aantaltxt +
                        niveautxt + ProjectResources.TRD19179615 + ".");
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Recalculates quantities only for Traditioneel or Raw budgets that have
        /// _Bbd_BgrPostToepassen set. Every other case shows a message, which is also written to
        /// _logboek.
        /// </summary>
        internal void CmExtBgrPstDoorrekenClick(object sender)
        {
            try
            {
                BewaarCel();

                IBegroting begroting = _BegrotingUi._Begroting;

                // Both the budget type and the flag must hold. An Element budget with the flag set
                // still falls to the else branch.
                if ((begroting._Tpe == EBgrTpe.Traditioneel || begroting._Tpe == EBgrTpe.Raw) &&
                    begroting._Bbd_BgrPostToepassen)
                {
                    string meldingTekst = ProjectResources.TRA0150199911917;
                    string meldingTitel = _applicatie.Naam;
                    // The OKCancel dialog gives the user a last chance to stop before quantities
                    // are overwritten. Cancel returns with nothing changed.
                    var result = MessageBox.Show(meldingTekst, meldingTitel, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                    if (result == DialogResult.OK)
                    {
                        var rijLockBegrotingsUi = m_BegrotingUi;
                        rijLockBegrotingsUi?.RegistreerOpdrachten(false);

                        // The quantity update uses the HoeveelheidZoAlsIngevoerd method. The full
                        // Rekenen pass then follows while registration is still off, so neither
                        // step is registered.
                        new BTradBewerk.BHoeveelhedenDoorrekenen(begroting, BTradBewerk.BHoeveelhedenDoorrekenen.EMethode.HoeveelheidZoAlsIngevoerd).Uitvoeren(this);

                        // Voer rekenen uit, ten gevolge van de wijzigingen hoeveelheden.
                        begroting.Rekenen(ERekendiepte.Alles);

                        rijLockBegrotingsUi?.RegistreerOpdrachten(true);

                        // Only the grid of _UcBegroting is refreshed here, not the whole view.
                        _UcBegroting.Verversen(ETeVerversen.Grid);
                    }
                }
                else
                {
                    string meldingStr0 = BStatics.c_Spatie + ProjectResources.TRD19179616;
                    string meldingStr1 = ProjectResources.TRD19179617;
                    MessageBox.Show(meldingStr0, meldingStr1, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The log entry uses _client.Text as its source and puts the title before the
                    // message text.
                    _logboek.Toevoegen(_client.Text, meldingStr1 + meldingStr0);
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// opdracht and aantaltxt live outside the try, so the finally block can refresh and report
        /// even when a later step throws.
        /// </summary>
        internal void CmExtComprimeerClick(object sender)
        {
            BOpdracht? opdracht = null;
            string? aantaltxt = null;

            try
            {
                // Compression is refused for budgets with several currencies, budgets with
                // _Bbd_BgrPostToepassen, and budgets for which GebruiktProdFact is true.
                if (HeeftMeerdereValuta())
                {
                    return;
                }
                IBegroting begroting = GeefBegroting();
                if (begroting._Bbd_BgrPostToepassen)
                {
                    MessageBox.Show(
                        ProjectResources.TRA0150199911918,
                        ProjectResources.TRA0150199911919,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                if (begroting.GebruiktProdFact())
                {
                    MessageBox.Show(ProjectResources.TRA01501999119110,
                        ProjectResources.TRA01501999119111,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                var tradView = _ActieveTabel as IFCTabel;
                // The dialog is disposed by the using block, and all work happens only when it
                // returns OK.
                using (var dlg = new TradBegrComprimeerDlg(tradView, begroting._Umc))
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Element budgets are first converted with DoElement2Traditioneel. Other
                        // budgets only get a wait cursor and a BewaarCel.
                        if (begroting._Tpe == EBgrTpe.Element)
                        {
                            DoElement2Traditioneel();
                        }
                        else
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            BewaarCel();
                        }

                        // The value returned here is not stored. The finally block calls
                        // RijKopKleurAan(0), and only when an opdracht was produced.
                        RijKopKleurUit();

                        var instellingen = dlg.GeefDlgInstellingen();
                        var sorteerInstellingen = dlg.GeefDlgSortInstellingen();

                        (tradView as IHeeftOpdrachtVzl)?.RegistreerOpdrachten(false);


                        var bewerker = new BTradBewerk(begroting);
                        opdracht = bewerker.Comprimeren(
                            instellingen,
                            sorteerInstellingen);

                        // The title is redrawn whether or not compression produced an opdracht.
                        ToonTitel();
                        if (opdracht != null)
                        {
                            StatusBarPicToonGewijzigd(true);
                            aantaltxt = bewerker.AantalGewijzigdeGegevens.ToString();
                            _OpdrachtVzl.Wissen();

                            // A count of 1 picks TREN0008, and any other count picks TREN0007,
                            // formatted with the count.
                            aantaltxt = string.Format(
                                bewerker.AantalGewijzigdeGegevens == 1 ? ProjectResources.TREN0008 : ProjectResources.TREN0007, aantaltxt);

                            // When data changed and at least one structure row has type
                            // Commentaar, TRA01501999119113 is appended to the message.
                            if (bewerker.AantalGewijzigdeGegevens > 0 &&
                                begroting._Stu.Lijst.Cast<BStructuurRegel>()
                                    .Where(structuurRegel => structuurRegel._Tpe == EOnderbouwing.Commentaar)
                                    .Any())
                            {
                                aantaltxt += ProjectResources.TRA01501999119113;
                            }
                        }
                        (tradView as IHeeftOpdrachtVzl)?.RegistreerOpdrachten(true);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                // Record-lock and timeout errors from writing to SQL Server show only their
                // message through ToonMeldingStr. Every other exception goes to the menu exception
                // handler of _client.
                if (ex is Data.Exceptions.RecordlockBijSchrijvenNaarSqlServerException ||
                    ex is Data.Exceptions.TimeoutVerlopenBijSchrijvenNaarSqlServerException)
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
                // Runs even after an exception that follows a successful Comprimeren. It refreshes
                // everything, restores header colouring with 0, puts row 0 in focus and then shows
                // any collected message.
                if (opdracht != null)
                {
                    Verversen(ETeVerversen.Alles);
                    RijKopKleurAan(0);
                    _ActieveGrid.BSetActiveRowIndex(0);
                    _ActieveGrid.BShowActiveCell();
                }
                if (!string.IsNullOrEmpty(aantaltxt))
                {
                    ToonMeldingStr(aantaltxt);
                }
            }
        }

        /// <summary>
        /// There is no try block here, so any exception reaches the caller. The structure rows are
        /// loaded before UniekGecodeerd runs. _logboek is pointed at this budget's location and the
        /// Structuur view so later log lines refer to them.
        /// </summary>
        internal void CmExtControleUniekeCodeClick()
        {
            IBegroting begroting = GeefBegroting();
            IStructuur structuur = begroting._Stu;
            structuur.LeesStructuurRegels();

            _logboek.Document = m_BegrotingUi._BegrotingDb.GeefLocatie();
            _logboek.ContextView = EViewKey.Structuur;

            // Fills fouttabel with the codes that were flagged and fouten with a second list of
            // codes, and the two are compared per row below. An empty fouttabel leads to the
            // information message in the else branch.
            begroting._Mid.UniekGecodeerd(out var fouten, maxAantalFouten: 1, out var fouttabel);

            if (fouttabel.Count > 0)
            {
                string meldingTekst = ProjectResources.TRA01501999119114;
                MessageBoxIcon meldingIcoon = MessageBoxIcon.Warning;
                // When fouttabel has entries but fouten is empty, the message switches to
                // TRA01501999119115 with an information icon instead of a warning.
                if (fouten.Count == 0)
                {
                    meldingTekst = ProjectResources.TRA01501999119115;
                    meldingIcoon = MessageBoxIcon.Information;
                }

                MessageBox.Show(
                   meldingTekst,
                   ProjectResources.TRE28,
                   MessageBoxButtons.OK,
                   meldingIcoon);

                // Starts at index 1, so row 0 is never checked. Each row is loaded with
                // LeesBegrotingsRegel before its _Regel is read.
                for (int rijIndex = 1; rijIndex < structuur._Aantal; rijIndex++)
                {
                    structuur.LeesBegrotingsRegel(rijIndex);
                    IBegrotingsRegel begrotingsRegel = structuur[rijIndex]._Regel;

                    // The trimmed Hoofdbewerking text of the row is compared exactly, case
                    // included, with the entries of fouttabel and fouten.
                    String hoofdbewerking = begrotingsRegel.GeefString(BBegrotingsRegel.EGegeven.Hoofdbewerking, true).Trim();
                    // At most one log line is written per row, because of the break after the
                    // first fouttabel match. The cost grows with rows times fouttabel entries
                    // times fouten entries.
                    foreach (String regel in fouttabel)
                    {
                        if (regel == hoofdbewerking)
                        {
                            bool wasDubbel = false;
                            if (fouten.Count > 0)
                            {
                                foreach (String fout in fouten)
                                {
                                    if (fout == hoofdbewerking)
                                    {
                                        wasDubbel = true;
                                        break;
                                    }
                                }
                            }

                            // A code found in fouttabel but not in fouten is logged with
                            // TRA01501999119116. A code also found in fouten is logged with
                            // TRA01501999119118, in both cases against its own row.
                            if (!wasDubbel)
                            {
                                begroting._Gezant.LogboekMelding(
                                    begrotingsRegel,
                                    ProjectResources.TRA0150122105 + BStatics.c_Spatie + hoofdbewerking + BStatics.c_Spatie + ProjectResources.TRA01501999119116);
                            }
                            else
                            {
                                begroting._Gezant.LogboekMelding(
                                    begrotingsRegel,
                                    ProjectResources.TRA0150122105 + BStatics.c_Spatie + hoofdbewerking + BStatics.c_Spatie + ProjectResources.TRA01501999119118);
                            }
                            break;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(
                    ProjectResources.TRA01501999119119,
                    ProjectResources.TRA01501999119120,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Converts the budget type, reports the type change and refreshes everything while
        /// registration is off. The header colouring state saved at the start is then restored.
        /// </summary>
        internal void CmExtElement2TraditioneelClick(object sender)
        {
            try
            {
                BewaarCel();
                int chksumRegelKop = RijKopKleurUit();

                (((_ActieveTabel as IFCTabel) as IHeeftOpdrachtVzl)!)?.RegistreerOpdrachten(false);
                ExtElement2Traditioneel();
                // Called after the conversion and before the refresh, so the refresh sees the new
                // budget type.
                BegrotingstypeGewijzigd();
                Verversen(ETeVerversen.Alles);
                (((_ActieveTabel as IFCTabel) as IHeeftOpdrachtVzl)!)?.RegistreerOpdrachten(true);

                RijKopKleurAan(chksumRegelKop);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                if (ex is Data.Exceptions.RecordlockBijSchrijvenNaarSqlServerException ||
                    ex is Data.Exceptions.TimeoutVerlopenBijSchrijvenNaarSqlServerException)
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
        /// Generates rows from a reference budget chosen in a dialog. The copy-link setting is read
        /// by the call with -1, changed to koppelmodus during generation, and given back in finally
        /// on every exit path. That path covers the early returns and exceptions.
        /// </summary>
        internal void CmExtGenereerClick(object sender)
        {
            string? foutmelding = null;
            TradBegrGenereerDlg? dlg = null;

            int checksumEnableEvents = BMeetstaat.WijzigKopieerKoppelingExtern(-1);
            try
            {
                if (HeeftMeerdereValuta())
                {
                    return;
                }
                IBegroting begroting = GeefBegroting();

                var tradView = (IFCTabel)_ActieveTabel;

                bool[] instellingen;
                int[] nivmapping;

                var selectie = new BSelectie(0, begroting._Stu._Aantal);
                // Stops with a warning when the highest element level over the whole structure is
                // 0.
                if (begroting.GeefHoogsteElNiveau(selectie) == 0)
                {
                    MessageBox.Show(
                        ProjectResources.TRA01501999119191,
                        m_BegrotingUi.BegrotingNaam(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                // The bewerker is created before the dialog, but its count is read only after
                // Genereren.
                BTradBewerk bewerker = new(begroting);
                string? melding = null;

                // Stored in the outer dlg so finally can close its reference budget and dispose
                // it, even after a Cancel or an early return.
                dlg = new TradBegrGenereerDlg(tradView, begroting, selectie != null);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    instellingen = dlg.GeefDlgInstellingen();
                    nivmapping = dlg.GeefDlgNivInstellingen();
                    IBegroting begroting2 = dlg._RefBgr._Begroting;
                    // The reference budget is refused when it has several currencies, or when its
                    // base currency Aanduiding differs from that of this budget.
                    if (HeeftMeerdereValuta(begroting2, true))
                    {
                        return;
                    }
                    if (begroting2._BasisValuta._Aanduiding != _BegrotingUi._Begroting._BasisValuta._Aanduiding)
                    {
                        MessageBox.Show(
                            ProjectResources.TRA015019991191911,
                            ProjectResources.TRA0150199911919110,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }

                    (tradView as IHeeftOpdrachtVzl)?.RegistreerOpdrachten(false);
                    Cursor.Current = Cursors.WaitCursor;

                    var pRefMeetstaat = dlg._RefBgr;
                    if (pRefMeetstaat != null)
                    {
                        // The reference budget is checked for consistency before any data is taken
                        // from it.
                        ControleerBgrConsistentie(new(pRefMeetstaat._Begroting, pRefMeetstaat.GeefLocatie(), true));
                    }

                    string? zoekpattern = dlg._Masker;

                    if (!dlg._AlleenSelectie)
                    {
                        selectie = new BSelectie(0, begroting._Stu._Aantal);
                    }

                    // The tenth entry of the dialog settings chooses between MeetstaatAnders and
                    // MeetstaatKopieeren as the copy-link mode for Genereren.
                    var koppelmodus = instellingen[9] ?
                        BMeetstaat.EKopieerKoppeling.MeetstaatAnders : BMeetstaat.EKopieerKoppeling.MeetstaatKopieeren;

                    BMeetstaat.WijzigKopieerKoppelingExtern((int)koppelmodus);
                    _OpdrachtVzl.Wissen(true);

                    // When the MJOB calculation flag is set, it is switched off for the duration
                    // of Genereren and set back afterwards. When generation finished without
                    // interruption, RekenenMjobContanteWaardeInvestering then runs once.
                    bool stpActiefJuistBerekenen = _BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
                    if (stpActiefJuistBerekenen)
                    {
                        _BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;
                    }

                    BOpdracht? opdracht = bewerker.Genereren(
                        begroting2,
                        instellingen,
                        nivmapping,
                        zoekpattern);

                    (tradView as IHeeftOpdrachtVzl)?.RegistreerOpdrachten(true);

                    if (stpActiefJuistBerekenen)
                    {
                        _BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = stpActiefJuistBerekenen;
                    }

                    if (opdracht != null)
                    {
                        // The result is cast to BTradBewerk.BGenererenNieuw. An interrupted run
                        // only builds a message and skips the clear and the refresh.
                        if (((BTradBewerk.BGenererenNieuw)opdracht).OpdrachtOnderbroken)
                        {
                            melding = ProjectResources.TRA0090 + " " + ProjectResources.BRA009;
                        }
                        else
                        {
                            string aantaltxt = bewerker.AantalGewijzigdeGegevens.ToString();
                            _OpdrachtVzl.Wissen();

                            if (_BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen)
                            {
                                _BegrotingUi._Begroting.RekenenMjobContanteWaardeInvestering();
                            }

                            _ActieveGrid.BSetActiveRowIndex(0);
                            Verversen(ETeVerversen.Alles);
                            // A count of 1 picks TREN0010, and any other count picks TREN0009.
                            melding = string.Format(
                                bewerker.AantalGewijzigdeGegevens == 1 ? ProjectResources.TREN0010 : ProjectResources.TREN0009, aantaltxt);
                        }
                    }
                }
                // Runs after both OK and Cancel of the dialog. The early returns skip it.
                ZetInUitklapStatus();

                if (!string.IsNullOrEmpty(melding))
                {
                    ToonMeldingStr(melding);
                }
            }
            catch (BlException blEx)
            {
                _logger.LogExceptionWithMessage(blEx);
                // A BlException is not shown at once. Its message is kept and shown in a plain
                // MessageBox at the end of finally, after the cleanup.
                foutmelding = blEx.Message;
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                if (ex is Data.Exceptions.RecordlockBijSchrijvenNaarSqlServerException ||
                    ex is Data.Exceptions.TimeoutVerlopenBijSchrijvenNaarSqlServerException)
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
                BMeetstaat.WijzigKopieerKoppelingExtern(checksumEnableEvents);

                if (dlg != null)
                {
                    // The reference budget opened by the dialog is closed before the dialog is
                    // disposed.
                    AfsluitenReferentie(dlg._RefBgr, false);
                    dlg.Dispose();
                }
                if (foutmelding != null)
                {
                    MessageBox.Show(foutmelding);
                }
            }
        }

        /// <summary>
        /// Pas de opgegeven tijdnorm(en) aan in de begroting
        /// </summary>
        public void CmVNItijdnormenAanpassenClick(string toolKey)
        {
            // Uneto_Vrij is the default, and a toolKey that matches no case keeps it. A null or
            // empty toolKey does nothing at all.
            var uurNormType = EUurnrmtpe.Uneto_Vrij;

            if (!string.IsNullOrEmpty(toolKey))
            {
                switch (toolKey)
                {
                    case "Uneto Vrij":
                        uurNormType = EUurnrmtpe.Uneto_Vrij;
                        break;
                    case "Uneto-BB":
                        uurNormType = EUurnrmtpe.Uneto_BB;
                        break;
                    case "Uneto-BL":
                        uurNormType = EUurnrmtpe.Uneto_BL;
                        break;
                    case "Uneto-NE":
                        uurNormType = EUurnrmtpe.Uneto_NE;
                        break;
                    case "Uneto-NR":
                        uurNormType = EUurnrmtpe.Uneto_NR;
                        break;
                }

                var begroting = GeefBegroting();

                // Redrawing is suspended until Hertekenen(true). Only the grid is refreshed
                // afterwards, and only when norms changed.
                _ActieveGrid.Hertekenen(false);
                // The context carries the location, view number and active row. It is set on the
                // budget and also passed to VNITijdnormenAanpassen.
                BContext context = new(m_BegrotingUi._BegrotingDb.GeefLocatie())
                {
                    _View = m_BegrotingUi._ViewNr
                };

                var regelnr = GeefActieveBegrotingsRegel();
                context._RegelNummer = regelnr;

                begroting._Context = context;

                var selectie = GeefSelectieVanActieveGrid();
                // Without a grid selection, only the active row is adjusted. For example, active
                // row 7 gives the selection 7 to 8.
                if (selectie == null)
                {
                    selectie = new BSelectie(regelnr, regelnr + 1);
                }

                // The boolean result decides whether _OpdrachtVzl is emptied and the grid
                // refreshed.
                bool aangepast = BMiddel.VNITijdnormenAanpassen(begroting, selectie, uurNormType, context);

                if (aangepast)
                {
                    _OpdrachtVzl.Wissen();
                }

                _ActieveGrid.Hertekenen(true);

                if (aangepast)
                {
                    Verversen(ETeVerversen.Grid);
                }
            }
        }
    }
}
