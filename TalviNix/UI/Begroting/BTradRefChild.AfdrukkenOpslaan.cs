/*
 * Handles recalculation, printing and saving for the budget child window. Option and configuration
 * changes are mapped to grid redraws, status bar updates or a full recalculation. A print request
 * goes to measurement-statement, filter or budget printing. Budget printing builds or reuses a
 * print object, recalculates to collect log counts, builds the layout, shows a dialog and checks
 * the result. It then attaches the print object's handlers to the shared print document only while
 * printing, optionally working on a gross copy of the budget. Saving writes through the budget
 * database and pauses periodic refresh and the backup-copy service until a finally block turns
 * them back on.
 */
using System.Diagnostics;
using System.Drawing.Printing;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.BL.MetenInBim;
using TalviNix.Configuratie;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Afdrukken;
using TalviNix.UI.Begroting.BegrotingAlgemeneGegevens;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Beheer;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Meten;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using LanraVan;
using LanraVan.Interfaces;
using Ixtavo.DownloadDataFiles;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting;

public partial class BTradRefChild : BGridChild, IBTradRefChild, IUserInterface, IMetingenContainer, IBimKoppelingProvider, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
{
    /// <summary>
    /// optie is a flags value, so several changes can arrive in one call. The klantkorting bit is
    /// checked separately from the other bits, but BgrMiddelElement is only looked at when none of
    /// the three display bits is set.
    /// </summary>
    private void OnBgrOptiesGewijzigd(EBgrOptieGewijzigd optie)
    {
        if ((optie & (EBgrOptieGewijzigd.BgrNiveauTekens | EBgrOptieGewijzigd.BgrValuta | EBgrOptieGewijzigd.RekenMethodiek)) != 0)
        {
            // These flags have an effect only when the right-hand pane is a BTucBegroting;
            // otherwise nothing is redrawn.
            if (_UcRechts is BTucBegroting bTucBegroting)
            {
                if ((optie & EBgrOptieGewijzigd.BgrValuta) != 0)
                {
                    IBegroting begroting = GeefBegroting();
                    if (begroting != null)
                    {
                        // The new base-currency sign is passed to the grids before the status bar
                        // and the row redraw below, so the redrawn rows use the new sign.
                        BDocValuta basisValuta = begroting._BasisValuta;
                        ((BGridsInChild)_UcInChild).ValutaTekenGewijzigd(basisValuta._Teken);
                        StatusBarToonValuta();
                    }
                }
                bTucBegroting._UcGrid.TekenRijen();
            }
        }
        else if ((optie & EBgrOptieGewijzigd.BgrMiddelElement) != 0)
        {
            // Reached only when optie has none of BgrNiveauTekens, BgrValuta or RekenMethodiek. A
            // change that carries BgrValuta and BgrMiddelElement together does not refresh this
            // name.
            StatusBarToonMiddelElementNaam();
        }
        if ((optie & EBgrOptieGewijzigd.BgrKlantkortingToepassen) != 0)
        {
            // Applying the customer discount changes computed amounts, so the whole budget is
            // recalculated before the grid refresh. The context menu update is forced so its items
            // match the new state.
            m_BegrotingUi._Begroting.Rekenen(ERekendiepte.Alles);
            Verversen(ETeVerversen.Grid);
            ZetContextMenufuncties(m_Onderwerp, aan: true, forceren: true);
        }
    }

    protected override void OnConfigurationChanged(object sender, ConfigurationItemChangedEventArgs e)
    {
        base.OnConfigurationChanged(sender, e);
        // Only settings whose name starts with "Meetstaat." go past the base handling here.
        if (e.Name.StartsWith("Meetstaat."))
        {
            BMeetstaat.KopieerKoppeling_InstellingenGewijzigd();
            // Only a value equal to true turns the relation display on; any other value turns it
            // off.
            _UcBegroting._ToonMeetstaatRelatie = _lanraVan.Meetstaat.RelatieAltijdTonen.Value == true;
            WijzigToonMeetstaatRelatie();
        }
    }

    /// <summary>
    /// Recalculates the whole budget and reports which log entries it produced. eersteMelding is
    /// the log count after the start entry is written, and atlMeldingen is the number of entries
    /// added during Rekenen. Example: 10 entries, the start entry makes 11, so eersteMelding is 11;
    /// if Rekenen logs 3 more, atlMeldingen is 3. The closing entry is written after counting and
    /// is not included.
    /// </summary>
    internal void BgrDoorrekenen(bool melden, out int atlMeldingen, out int eersteMelding, bool verversen)
    {
        using (new BZandloper())
        {
            // While Document holds the budget location, new log entries are tied to this file. It
            // is cleared again right after the calculation.
            _logboek.Document = m_BegrotingUi._BegrotingDb.GeefLocatie();
            _logboek.ContextView = EViewKey.KlassiekGrid;
            IBegroting begroting = GeefBegroting();
            _logboek.Toevoegen(begroting._Naam, 1, ProjectResources.TRE11);
            eersteMelding = _logboek.Aantal;
            begroting.Rekenen(ERekendiepte.Alles);
            atlMeldingen = _logboek.Aantal - eersteMelding;
            // The second argument is the last index of the structure, which is -1 for an empty
            // structure.
            _logboek.Toevoegen(begroting._Naam, begroting._Stu._Aantal - 1, ProjectResources.TRE12);
            _logboek.Document = null;
            if (melden)
            {
                // Picks the message by count: 0 gives TRE13, 1 gives TRE14, and any other count
                // gives TRE15, the number and TRE16, for example "TRE15 3 TRE16" for 3.
                string arg = ((atlMeldingen != 0) ? ((atlMeldingen != 1) ? (ProjectResources.TRE15 + BStatics.c_Spatie + atlMeldingen.ToString() + BStatics.c_Spatie + ProjectResources.TRE16) : ProjectResources.TRE14) : ProjectResources.TRE13);
                MessageBox.Show(this, ProjectResources.TRD191796 + BStatics.c_Spatie + arg + BStatics.c_Spatie + ProjectResources.TRE17, ProjectResources.TRE18);
            }
            // Only a budget grid redraws its changed rows; other active grids are left as they
            // are.
            if (verversen && _ActieveGrid != null && _ActieveGrid is BTucBegrotingGrid)
            {
                _ActieveGrid.TekenGewijzigdeRijen();
            }
            _logboek.ContextView = EViewKey.Geen;
        }
    }

    /// <summary>
    /// Saves the budget under a new name, with a dialog title chosen by titelnr. A value not listed
    /// in the switch leaves the title empty. Only Admicodes switches to the Admicodes save mode,
    /// while AdmicodesSorted and AdmicodesCompr keep Normaal mode and get only their own title. The
    /// window is never closed afterwards.
    /// </summary>
    private bool BstOpaNieuweBegroting(EBegrTitel titelnr)
    {
        // A pending cell edit is stored first, except in read-only mode.
        if (!_BegrotingUi._AlleenLezen)
        {
            BewaarCel();
        }
        string titel = string.Empty;
        switch (titelnr)
        {
            case EBegrTitel.Nieuw:
                titel = ProjectResources.TRnieuwe_begroting;
                break;
            case EBegrTitel.Werkbegroting:
                titel = ProjectResources.TRwerkbegroting;
                break;
            case EBegrTitel.Admicodes:
                titel = ProjectResources.TRA015068;
                break;
            case EBegrTitel.AdmicodesSorted:
                titel = ProjectResources.TRA015069;
                break;
            case EBegrTitel.AdmicodesCompr:
                titel = ProjectResources.TRA015070;
                break;
        }
        // The title is the application name, a space, the chosen title, a space and the
        // lower-cased save text.
        string opslaanMetAlsTitel = $"{_applicatie.Naam}{BStatics.c_Spatie}{titel}{BStatics.c_Spatie}{ProjectResources.TROpslaan.ToLower()}";
        BgrOpslaan bgrOpslaan = new BgrOpslaan
        {
            Mode = EBgrOpslaan.Normaal,
            Sluiten = false
        };
        if (EBegrTitel.Admicodes == titelnr)
        {
            bgrOpslaan.Mode = EBgrOpslaan.Admicodes;
        }
        return OpslaanAlsBegroting(opslaanMetAlsTitel, bgrOpslaan);
    }

    /// <summary>
    /// Asks whether to save an unsaved budget. It returns false only when the user cancels. Yes
    /// saves through CmBstOpslaanClick and then returns true. No, or a budget with no changes,
    /// returns true without saving.
    /// </summary>
    protected bool ControleerOudeBgr(object sender)
    {
        if (GeefBegroting().IsGewijzigd())
        {
            string naam = _applicatie.Naam;
            DialogResult dialogResult = MessageBox.Show(ProjectResources.TRE9 + ProjectResources.TRE91 + BStatics.c_Spatie + ProjectResources.TRE92 + BStatics.c_Spatie + ProjectResources.TRE93, naam, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Cancel)
            {
                return false;
            }
            if (dialogResult == DialogResult.Yes)
            {
                CmBstOpslaanClick(sender);
            }
        }
        return true;
    }

    public override void CmBwrKlmControleerCodes(object sender)
    {
        // The delegate lets the base code check turn each log entry into a position through the
        // ZetLogboekContext override below. Document ties the entries to this budget's location
        // during the base call.
        _BRegelAliasDlgte = new BRegelAliasDlgte(ZetLogboekContext);
        _logboek.Document = m_BegrotingUi._BegrotingDb.GeefLocatie();
        base.CmBwrKlmControleerCodes(sender);
        _logboek.Document = null;
    }

    /// <summary>
    /// Fills in the extra number of a log context for the current view and returns it. In the
    /// filter view the row is mapped to its structure index. On a measurement statement the letter
    /// 'm' and the statement id are set. In the middle view the index of the first cost item that
    /// uses that middle is set. If no cost item matches, _ExtraNummer keeps its incoming value.
    /// </summary>
    protected override int ZetLogboekContext(BContext context)
    {
        BucGrid bucGrid = null;
        if (m_Onderwerp == EWeergave.Klassiek)
        {
            // In the classic view the filter grid is used while the filter view is active,
            // otherwise the navigation grid. bucGrid stays null in every other view.
            bucGrid = ((!_UcBegroting.IsFilterView()) ? _UcBegroting._NavgrnGrid : _UcBegroting._FilterGrid);
        }
        IBegrotingTabel begrotingTabel = null;
        if (bucGrid != null)
        {
            begrotingTabel = bucGrid._Tabel as IBegrotingTabel;
        }
        switch (m_Onderwerp)
        {
            case EWeergave.Klassiek:
                if (_UcBegroting.IsFilterView())
                {
                    if (begrotingTabel != null)
                    {
                        // StuIndex has to read _RegelNummer before it is incremented on the next
                        // line.
                        context._ExtraNummer = begrotingTabel.StuIndex(context._RegelNummer);
                        context._RegelNummer++;
                    }
                }
                else if (_ActieveGrid._Tabel is BMeetstaat bMeetstaat)
                {
                    context._ExtraLetter = 'm';
                    context._ExtraNummer = bMeetstaat._Id;
                    context._RegelNummer++;
                }
                else
                {
                    context._ExtraNummer = base.ZetLogboekContext(context);
                }
                break;
            case EWeergave.Middel:
            {
                IStructuur stu = m_BegrotingUi._Begroting._Stu;
                BMiddel bMiddel = m_BegrotingUi._Begroting._Mid.GeefMiddel(context._RegelNummer);
                // Linear scan over the structure that stops at the first cost item whose middle
                // has the same id.
                for (int i = 0; i < stu._Aantal; i++)
                {
                    if (stu[i]._Tpe == EOnderbouwing.Kostenpost && ((BKostenpost)stu[i]._Regel)._Middel._Id == bMiddel._Id)
                    {
                        context._ExtraNummer = i;
                        break;
                    }
                }
                break;
            }
            default:
                context._ExtraNummer = base.ZetLogboekContext(context);
                break;
        }
        return context._ExtraNummer;
    }

    /// <summary>
    /// Routes a print request and, for budgets, runs the whole dialog and print sequence. Only
    /// BlException is caught here; its message is shown after the dialog has been disposed. Any
    /// other exception leaves the method after the finally block.
    /// </summary>
    protected override void DoeBstAfdrukken(BPrintDoc.AfdrukType afdrukType, BPrintDoc printDoc, bool bepaalcontext)
    {
        BDialog bDialog = null;
        string foutmelding = null;
        try
        {
            if (bepaalcontext)
            {
                // With bepaalcontext the active view key decides. Keys not listed here fall
                // through to filter or budget printing.
                switch (_ActieveSleutel)
                {
                    case EViewKey.Meetstaat:
                    case EViewKey.BeheerMtsBgr:
                        MeetstaatAfdrukken(afdrukType);
                        return;
                    case EViewKey.BeheerModelMts:
                        if (_ActieveUserControl is BTucBeheerMdlOpmMts bTucBeheerMdlOpmMts)
                        {
                            // When the measurement list, or its list view, has focus, the
                            // statement is printed; otherwise the models are reported.
                            if (bTucBeheerMdlOpmMts._BucBeheerMeetstaten.Focused || bTucBeheerMdlOpmMts._BucBeheerMeetstaten._ListView.Focused)
                            {
                                MeetstaatAfdrukken(afdrukType);
                            }
                            else
                            {
                                bTucBeheerMdlOpmMts._BucBeheerModellen.Rapporteren();
                            }
                        }
                        return;
                }
            }
            else if (printDoc is BPrintMeetstaat printMeetstaat)
            {
                DoeMstAfdrukken(afdrukType, printMeetstaat);
                return;
            }
            // The filter view is printed only when no print document was passed in.
            if (m_Onderwerp == EWeergave.Klassiek && _UcBegroting.IsFilterView() && printDoc == null)
            {
                FilterAfdrukken(afdrukType);
                return;
            }
            BChild._PrintDocument.DocumentName = m_BegrotingUi.BegrotingNaam();
            bool isRaw = false;
            BPrintBegroting bPrintBegroting = null;
            // A raw inschrijfstaat is also a BPrintBegroting, so it is tested first; otherwise the
            // next test would also match it and isRaw would stay false.
            if (printDoc is BPrintRawInschrijfstaat rawInschrijfstaat)
            {
                bPrintBegroting = rawInschrijfstaat;
                isRaw = true;
            }
            if (bPrintBegroting == null && printDoc is BPrintBegroting printBegrotingDoc)
            {
                bPrintBegroting = printBegrotingDoc;
                isRaw = false;
            }
            // With no usable print document, a new one is built from the current view, the
            // difference toggle and the active grid's selection.
            if (bPrintBegroting == null)
            {
                bool toonVerschillen = false;
                toonVerschillen = cm_BldVerschil.Checked;
                BBegrotingTabel begrotingTabel = new BBegrotingTabel(m_BegrotingUi._Begroting, m_BegrotingUi._ViewNr);
                bPrintBegroting = new BPrintBegroting(m_BegrotingUi._Begroting, begrotingTabel, m_BegrotingUi._BegrotingDb.GeefLocatie(), this, toonVerschillen);
                isRaw = false;
                bPrintBegroting.Selectie = GeefSelectieVanActieveGrid();
                if (m_BegrotingUi._Begroting._Tpe == EBgrTpe.Traditioneel)
                {
                    bPrintBegroting.ElementenBgr = true;
                }
            }
            bPrintBegroting._PrintDialog = BChild._PrintDialog;
            // Recalculation happens before the dialog, so the print object can carry the number of
            // log entries and the index of the first one.
            BgrDoorrekenen(melden: false, out var atlMeldingen, out var eersteMelding, verversen: true);
            bPrintBegroting.AantalLogboekMeldingen = atlMeldingen;
            bPrintBegroting.IndexLogboekMelding = eersteMelding;
            IOpmaakUi opmaak = GeefOpmaak(EViewKey.KlassiekGrid);
            // A new layout object is filled by name: "RAW" for the raw statement, otherwise the
            // name of the classic grid's layout.
            IOpmaakUi opmaakUi = BTabelOpmaakUi.MaakOpmaakUi();
            bPrintBegroting.OpmaakUi = opmaakUi;
            if (isRaw)
            {
                // If raw validation fails, the method stops with a message. No dialog has been
                // created yet at this point.
                if (!BRawInfo.ValideerRaw(m_BegrotingUi._Begroting, m_BegrotingUi._BegrotingDb.GeefLocatie()))
                {
                    MessageBox.Show(ProjectResources.TRD1218);
                    return;
                }
                opmaakUi.Inlezen(m_BegrotingUi, "RAW", false);
                bDialog = new BPrintRawInschrijfstaatDlg(bPrintBegroting as BPrintRawInschrijfstaat, afdrukType);
            }
            else
            {
                opmaakUi.Inlezen(m_BegrotingUi, opmaak._Naam, false);
                bPrintBegroting.OpmaakUiBbd = MaakOpmaakUiBbd();
                // The measurement layout comes from the Meetstaat grid when one exists, otherwise
                // from the OpmaakUiBbd just built.
                IOpmaakUi opmaakUiMeetstaat = ((!HeeftGrid(EViewKey.Meetstaat)) ? bPrintBegroting.OpmaakUiBbd : GeefOpmaak(EViewKey.Meetstaat));
                bDialog = new BPrintBegrotingDlg(bPrintBegroting, opmaakUi, opmaakUiMeetstaat, bPrintBegroting.ToonDialoogVenster, afdrukType);
            }
            if (afdrukType == BPrintDoc.AfdrukType.Voorbeeld)
            {
                bDialog.Text += " " + ProjectResources.TRA015071;
            }
            bPrintBegroting._PrintDocument = BChild._PrintDocument;
            // When ToonDialoogVenster is false the dialog is created but not shown, and printing
            // goes ahead at once.
            if (!bPrintBegroting.ToonDialoogVenster || bDialog.ShowDialog(this) == DialogResult.OK)
            {
                int margeLinks = BChild._PrintDocument.DefaultPageSettings.Margins.Left;
                int margeOnder = BChild._PrintDocument.DefaultPageSettings.Margins.Bottom;
                int margeRechts = BChild._PrintDocument.DefaultPageSettings.Margins.Right;
                int margeBoven = BChild._PrintDocument.DefaultPageSettings.Margins.Top;
                // Negative bottom and right margins are clamped to zero, so a bottom of -5 becomes
                // 0. Left and top are written back unchanged.
                if (margeOnder < 0)
                {
                    margeOnder = 0;
                }
                if (margeRechts < 0)
                {
                    margeRechts = 0;
                }
                BChild._PrintDocument.DefaultPageSettings.Margins.Left = margeLinks;
                BChild._PrintDocument.DefaultPageSettings.Margins.Bottom = margeOnder;
                BChild._PrintDocument.DefaultPageSettings.Margins.Right = margeRechts;
                BChild._PrintDocument.DefaultPageSettings.Margins.Top = margeBoven;
                bPrintBegroting._PrintDocument = BChild._PrintDocument;
                // OpmaakUiBbd is built again after the dialog has closed.
                bPrintBegroting.OpmaakUiBbd = MaakOpmaakUiBbd();
                // For a gross budget, printing stops here when BtwBegrotingMetOpslagInStaart
                // returns true, unless a raw inschrijfstaat is being printed.
                if (bPrintBegroting.BrutoBegroting && BtwBegrotingMetOpslagInStaart(voorAfdrukken: true) && !bPrintBegroting.PrintRawInschrijfstaat)
                {
                    return;
                }
                // The print options are stored and the handlers attached only when the column
                // check passes.
                if (ValidateEenheidsprijsInLettersColumn(bPrintBegroting))
                {
                    bPrintBegroting.BewaarPrintOpties();
                    // The delegates are kept in locals so the same handlers that are added can be
                    // removed afterwards.
                    PrintEventHandler beginPrint = bPrintBegroting.BijBeginPrint;
                    PrintPageEventHandler printPage = bPrintBegroting.BijPrintPage;
                    QueryPageSettingsEventHandler queryPageSettings = bPrintBegroting.OnQueryPageSettings;
                    BChild._PrintDocument.BeginPrint += beginPrint;
                    BChild._PrintDocument.PrintPage += printPage;
                    BChild._PrintDocument.QueryPageSettings += queryPageSettings;
                    try
                    {
                        BegrotingAfdrukken(afdrukType, bPrintBegroting);
                    }
                    finally
                    {
                        // These unsubscribes are in a finally block, so the handlers are detached
                        // even when BegrotingAfdrukken lets an exception escape.
                        BChild._PrintDocument.BeginPrint -= beginPrint;
                        BChild._PrintDocument.PrintPage -= printPage;
                        BChild._PrintDocument.QueryPageSettings -= queryPageSettings;
                    }
                }
                // Opruimen runs after printing and also after a failed column check.
                bPrintBegroting.Opruimen();
            }
        }
        catch (BlException ex)
        {
            _logger.LogExceptionWithMessage(ex);
            foutmelding = ex.Message;
        }
        finally
        {
            bDialog?.Dispose();
            if (foutmelding != null)
            {
                // The caption is the application name followed by TRA015071 and a space.
                string caption = _applicatie.Naam + ProjectResources.TRA015071 + BStatics.c_Spatie;
                MessageBox.Show(this, ProjectResources.TRPrintAlsBrutoStop + BStatics.c_Spatie + foutmelding, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }

    /// <summary>
    /// Returns false, after a warning, when the base currency code is not "EUR" and the print
    /// layout contains the column that FindKolom(86) finds. Otherwise it returns true.
    /// </summary>
    private bool ValidateEenheidsprijsInLettersColumn(BPrintBegroting printBegroting)
    {
        bool isEuro = GeefBegroting()._BasisValuta._Aanduiding == "EUR";
        bool heeftLetterKolom = printBegroting.OpmaakUi._Opmaak.FindKolom(86) != null;
        if (!isEuro && heeftLetterKolom)
        {
            MessageBox.Show("De Eenheidsprijs in letterschrift kolom kan alleen in combinatie met de Euro valuta worden gebruikt", "Afdrukken", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Prints the budget, first swapping in a gross copy when gross printing is asked for. The open
    /// budget itself is never converted. The currency sign always comes from the open budget. Any
    /// exception during the actual print is logged and shown as a message rather than rethrown.
    /// </summary>
    private void BegrotingAfdrukken(BPrintDoc.AfdrukType afdrukType, BPrintBegroting printBegroting)
    {
        IBegroting begroting = GeefBegroting();
        // Gross conversion is skipped when printing from the middelstaat or a raw inschrijfstaat.
        if (printBegroting.BrutoBegroting && !printBegroting.IsPrintVanuitMiddelstaat && !printBegroting.PrintRawInschrijfstaat)
        {
            if (BrutoBegrotingZonderNettoKostenpost(begroting))
            {
                return;
            }
            if (KanNietOmgezetWordenNaarBruto(begroting))
            {
                MeldKanNietVerwerktWordenAlsBruto(ProjectResources.TRPrintAlsBrutoFout, ProjectResources.TRPrintAlsBrutoStop);
                return;
            }
            // The conversion runs on a copy, and the print object is then switched to that copy
            // with a table built on the current view number.
            IBegroting brutoBegroting = BBegroting.MaakKopie(begroting);
            BgrOpslaan bgrOpslaan = new BgrOpslaan
            {
                Mode = EBgrOpslaan.VolledigeBegroting,
                PrijzenAanpassen = true,
                Sluiten = true
            };
            brutoBegroting.MaakBrutoBegroting(bgrOpslaan, printBegroting.BrutoAlleBtwRegels);
            BBegrotingTabel printTabel = new BBegrotingTabel(brutoBegroting, m_BegrotingUi._ViewNr);
            printBegroting.WijzigBegroting(brutoBegroting, printTabel);
        }
        BDocValuta basisValuta = begroting._BasisValuta;
        printBegroting._ValutaTeken = basisValuta._Teken;
        // m_printBegroting is set before the check below, so it points at this print object even
        // when nothing is printed.
        m_printBegroting = printBegroting;
        if (m_printBegroting.GeenPrintOnderdelen)
        {
            ToonMeldingStr(ProjectResources.TRD1619);
            return;
        }
        try
        {
            // The last flag passed to Afdrukken is true only for Printer output when no dialog is
            // shown.
            bool isPrintPrinter = afdrukType == BPrintDoc.AfdrukType.Printer;
            if (isPrintPrinter && printBegroting.ToonDialoogVenster)
            {
                isPrintPrinter = false;
            }
            BChild.Afdrukken(afdrukType, printBegroting, false, isPrintPrinter, this);
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
            ToonMeldingStr(ProjectResources.TRD16191);
        }
    }

    /// <summary>
    /// Opslaan bij de begrotingen die openstaan met Bestand/Opslaan.
    /// </summary>
    public override void DoeBstOpslaan(object sender)
    {
        // A pending cell edit is stored before anything else. New or read-only budgets go through
        // save-as, get added to the history list and have the window title refreshed. Others are
        // written to their database. Periodic refresh and the backup-copy service are switched off
        // only around the database write. The finally block switches them back on and calls
        // BZandloper.Einde on every path, including the early return and an error.
        BewaarCel();
        try
        {
            // Either flag alone is enough to send the save through the save-as path.
            if ((m_BestandMode & (EBestandMode.Nieuw | EBestandMode.AlleenLezen)) != 0)
            {
                CmBstOpaNieuweBegrotingClick(sender, _applicatie.Demo);
                ToevoegenAanHistorieLijst();
                ToonWindowTitel();
                return;
            }
            using (new BZandloper())
            {
                IBegrotingDb begrotingDb = m_BegrotingUi._BegrotingDb;
                StatusBarToonTotaal(TradClient.EStatusbarItem.TotaalOud);
                BClient.s_PeriodiekVerversen_IsAan = false;
                _reserveKopieService.IsAan = false;
                // A failed Opslaan only shows a message; the last-budget setting below is still
                // updated.
                if (!begrotingDb.Opslaan())
                {
                    ((IClient)BForm._client).ToonMelding(ProjectResources.TRA0144);
                }
                if (m_Onderwerp == EWeergave.MeetstaatBeheer || m_Onderwerp == EWeergave.ModelBeheer)
                {
                    (_ActieveUserControl as BucTitel)?.Verversen(ETeVerversen.Alles);
                }
                // The last location is stored in the SQL Server setting or in the plain setting,
                // depending on the database type.
                if (ConfiguratieHelper.IsSqlServerDatabase)
                {
                    _lanraVan.Sql.LastBegroting.SetValue(begrotingDb.GeefLocatie(), "User");
                }
                else
                {
                    _lanraVan.LastBegroting.SetValue(begrotingDb.GeefLocatie(), "User");
                }
                _voortgangsBalk.ZetVoortgangsBalkOpNul();
                _bucStatusbar.StatusbarMsg(string.Empty);
            }
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
            // These three exception types show their own message at Error level. Any other
            // exception is reported as a failure of the save menu action.
            if (ex is RecordlockBijSchrijvenNaarSqlServerException || ex is TimeoutVerlopenBijSchrijvenNaarSqlServerException || ex is GetalTeGrootException)
            {
                ((IClient)BForm._client).ToonMelding(ex.Message, TraceLevel.Error);
            }
            else
            {
                BForm._client.ToonMenuExceptionMelding(ProjectResources.TROpslaan, ex);
            }
        }
        finally
        {
            BClient.s_PeriodiekVerversen_IsAan = true;
            _reserveKopieService.IsAan = true;
            BZandloper.Einde();
        }
    }
}
