/*
 * Shows the print settings dialog for an estimate and moves those settings between the controls
 * and a BPrintBegroting object. The constructor loads each stored setting into a checkbox, radio
 * button or combo, then runs Init methods that fill the layout and header/footer lists, ask about
 * log entries and register the collapsible panels. CheckedChanged handlers keep dependent options
 * enabled or disabled as choices change, and Ok_Click writes the choices back into the same object
 * and saves the panel states per user. The nested BExpandPanelManager remembers each collapsible
 * panel's full height and moves the panels below it when one collapses or expands, acting on
 * clicks only after its _InitDone flag is set. Saved collapsed states are applied when the form
 * loads, and OnLoad then fits the form height to the screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using Infragistics.Win.Misc;
using LanraVan;

namespace TalviNix.UI.Begroting.Afdrukken {
    // klasse die het printproces regelt
    public class BPrintBegrotingDlg : BDialog {
        #region constanten
        /// <summary>
        /// Separator between template name and description in the layout combos. Ok_Click cuts the
        /// stored name off at its first occurrence, so a template name that itself contains this
        /// text would be stored only up to that point.
        /// </summary>
        internal const string c_OpmaakScheidingsTekst = "   ";
        #endregion

        #region velden
        /// <summary>
        /// Starts as a default object made in the constructor and is only replaced when the
        /// control-code dialog closes with OK. Ok_Click hands it to the print object.
        /// </summary>
        private BPrintBegrotingStuurcodesDlg.BPrintBegrotingStuurcodeInstellingen m_AfdrukStuurcodeInstellingen; // stuurcode instellingen object
        /// <summary>
        /// Supplies the starting value of every control and is changed in place. The Init methods,
        /// the watermark handler and Ok_Click all write to it, so there is no separate result
        /// object.
        /// </summary>
        private readonly BPrintBegroting m_PrintBegroting; // het print object
        /// <summary>
        /// Only read when choosing a printer. The printer type turns on a page range in the print
        /// dialog, and any other type turns it off.
        /// </summary>
        private readonly BPrintDoc.AfdrukType m_AfdrukType;
        /// <summary>
        /// Name of the layout that was open when the dialog started. Ok_Click stores it when the
        /// current-layout button is chosen, and it stays null when no layout interface was passed
        /// in.
        /// </summary>
        private string m_HuidigeOpmaakNaam;
        /// <summary>
        /// Same as the estimate layout name, but for the second layout combo. It is null when no
        /// second layout interface was passed.
        /// </summary>
        private string m_HuidigeOpmaakBbdNaam;
        /// <summary>
        /// When false, InitAtlMeldingen asks nothing, and the log checkbox keeps the unchecked
        /// state set in the constructor.
        /// </summary>
        private readonly bool m_ToonAchterlijkeLogboekMelding = true;

        /// <summary>
        /// Created at the end of the constructor. The expand handlers depend on it, and its
        /// _InitDone flag holds them back while saved states are restored.
        /// </summary>
        private BExpandPanelManager m_ExpandPanelManager;

        #endregion

        #region Constructor

        //instellingsdialoog printen van begroting
        public BPrintBegrotingDlg(BPrintBegroting printBegroting, IOpmaakUi opmaakUiBgr, IOpmaakUi opmaakUiBbd, bool toonAchterlijkeLogboekMelding, BPrintDoc.AfdrukType afdrukType) {
            // voeg code toe na aanroep van de oorspronkelijke InitializeComponent
            InitializeComponent();
            // Used unchanged when the user never confirms the control-code dialog, so Ok_Click
            // always has settings to pass on.
            m_AfdrukStuurcodeInstellingen = new BPrintBegrotingStuurcodesDlg.BPrintBegrotingStuurcodeInstellingen();
            // This checkbox only becomes usable through whitespace between chapters.
            m_cbxWitruimteHfstSubHfst.Enabled = false;

            // Assigned before InitAtlMeldingen, which reads it.
            m_ToonAchterlijkeLogboekMelding = toonAchterlijkeLogboekMelding;
            // Set before any Checked value is loaded. Changing a checkbox here raises its
            // CheckedChanged handler, and several of those handlers read the print object.
            m_PrintBegroting = printBegroting;
            m_AfdrukType = afdrukType;

            // The designer starts this box checked, so clearing it raises
            // BegrotingBlad_CheckedChanged and disables the sheet options. If the stored value is
            // true, the later assignment raises the handler again and enables them.
            m_ckBegrotingBlad.Checked = false;

            // The designer also starts this box checked, so Begroting_CheckedChanged only runs
            // when the stored value is false, and it then disables the estimate options.
            m_ckBegroting.Checked = printBegroting.PrintBegroting;
            m_ckUitlijnenPagina.Checked = printBegroting._PrintUitlijnenPagina;
            m_ckVoorblad.Checked = printBegroting._PrintVoorblad;
            m_ckHoofdstukPagina.Checked = printBegroting.PrintHoofdstukPagina;
            m_ckInclLangtekst.Checked = printBegroting.PrintInclLangtekst;
            m_ckRecapitulatie.Checked = printBegroting.PrintRecapitulatie;
            m_ckRecapitulatieBrutoHoev.Checked = printBegroting.RecapBrutoHoev;
            m_ckBgrBladPagina.Checked = printBegroting.PrintBgrBladPagina;
            // Cost-item tails need cost items to exist, and the general tail needs cost-item
            // tails. The order of these two lines matters because the second reads the first.
            m_ckBgrPostStaartjes.Checked = printBegroting.PrintBgrPostStaartjes && printBegroting.Begrotingsposten;
            m_ckGeneraalStaart.Checked = printBegroting.PrintGeneraalStaart && m_ckBgrPostStaartjes.Checked;
            m_ckBegrotingBlad.Checked = printBegroting.PrintBegrotingBlad;
            m_ckUrenoverzicht.Checked = printBegroting.PrintUrenoverzicht;
            m_ckValutaoverzicht.Checked = printBegroting.PrintValutaoverzicht;
            // The log box always starts unchecked. Only a yes answer in InitAtlMeldingen checks
            // it.
            m_ckLogboek.Checked = false;
            m_ckEenheidsprijs.Checked = printBegroting.PrintEenheidsprijs;
            m_ckGrafiek.Checked = printBegroting.PrintGrafiek;
            m_ckGeenPrijzen.Checked = printBegroting.PrintGeenPrijzen;
            // Set after the estimate checkbox is loaded, so at start-up this enabled state comes
            // from the cost-item flag even if the estimate handler set it earlier.
            m_cbxBgrPstHvhDoorreken.Enabled = printBegroting.BgrPst;
            // Recalculation is only offered and checked when the estimate has cost items.
            m_cbxBgrPstHvhDoorreken.Checked = printBegroting.BgrPst &&
                printBegroting.BgrPstHvhDoor;
            // Checking this radio button clears the current-layout button beside it. When the
            // stored value is false, the designer's choice of the current layout stays.
            m_rbAndereOpmaak.Checked = printBegroting.PrintAndereOpmaak;
            m_rbAndereOpmaakBBD.Checked = printBegroting.PrintAndereOpmaakBBD;
            m_cbxAfsluitElementNietAfdrukken.Checked = printBegroting.SluitElementRegelNietAfdrukken;
            m_cbxWitruimteHfstHfst.Checked = printBegroting.PrintWitRuimteHfstHfst;
            // Loaded even though the box starts disabled. Ok_Click only keeps it while the box is
            // enabled.
            m_cbxWitruimteHfstSubHfst.Checked = printBegroting.PrintWitRuimteHfstSubHfst;

            // Changing this box raises OnCheckedEnabledChanged, which enables the all-VAT-lines
            // option only while gross is checked.
            m_ckBrutobegroting.Checked = printBegroting.BrutoBegroting;
            m_ckBrutoAlleBtwRegels.Checked = printBegroting.BrutoAlleBtwRegels;

            // The recap level combo already holds its designer items at this point, so the stored
            // level can be mapped to an index.
            InitRecapitulatie();

            // Runs after both print checkboxes are loaded, because it decides from them whether
            // the stored watermark is kept.
            InitWatermerk();

            InitOpmakenBgr(opmaakUiBgr);
            // Without a second layout interface, this clears and disables the estimate sheet
            // checkbox and overrides the stored value loaded above.
            InitOpmakenBbd(opmaakUiBbd);

            InitKopVoetBestand();
            // May show a message box before the dialog itself is visible.
            InitAtlMeldingen();
            InitSelectie();
            InitDoorgerekend();
            InitUitlijnenPagina();

            // Runs after the radio buttons are loaded, so each combo is hidden exactly when its
            // current-layout button is checked.
            ZetOpmaakBgrComboStatus();
            ZetOpmaakBbdComboStatus();

            // Comes last so the panel statuses record the designer heights before anything is
            // collapsed.
            InitExpandPanelManager();
        }

        #endregion

        #region Methode

        #region Init
        private void InitRecapitulatie() {
            int c = m_cbRecapNiveau.Items.Count;
            int i = m_PrintBegroting.RecapNiveau;
            // The recap level is 1-based, while the combo index is 0-based. A stored level of 0, a
            // negative level or one above the item count selects the last item: with 8 items,
            // level 0 gives index 7.
            if (i <= 0 || i > c) {
                i = c;
            }
            // With an empty combo, c is 0, so i becomes 0 and the index is -1, which leaves the
            // combo without a selection.
            m_cbRecapNiveau.SelectedIndex = i - 1;
        }

        private void InitWatermerk() {
            // The watermark is only kept when the estimate or the estimate sheet is printed.
            // Otherwise it is reset to 0, meaning no watermark.
            if (m_ckBegrotingBlad.Checked || m_ckBegroting.Checked) {
                // Setting the index raises m_cbWatermerk_SelectedIndexChanged, which stores the
                // index and may already warn about a missing image file. The combo has three
                // items, so a stored value above 2 or below -1 makes this assignment throw.
                m_cbWatermerk.SelectedIndex = m_PrintBegroting.WatermerkInstelling;
                m_TxtWatermerk.Text = m_PrintBegroting.WatermerkTekst;
                // The value is written back from the combo, so the stored setting matches what the
                // combo actually accepted.
                m_PrintBegroting.WatermerkInstelling = m_cbWatermerk.SelectedIndex;
            }
            else {
                 // The chained assignment first sets the combo, which also raises the watermark
                 // handler, and then stores the same 0.
                 m_PrintBegroting.WatermerkInstelling = m_cbWatermerk.SelectedIndex = 0;
            }
        }

        private void InitOpmakenBgr(IOpmaakUi opmaakUi) {
            // Without an open layout, only the layout choice in the combo remains possible.
            if (opmaakUi == null) {
                    // deze dialoog kan worden opgestart zonder dat er iets geopend is; printen uit de hoofdlijst kan daarom ook
                m_rbAndereOpmaak.Enabled = false;
                m_rbHuidigeOpmaak.Enabled = false;
                return;
            }

            // Kept for Ok_Click, which stores it when the current layout stays selected.
            m_HuidigeOpmaakNaam = opmaakUi._Naam;

            int currentSelectionIndex;
            List<BOpmaakSjabloon> opmaken;
            // The stored name decides which entry is preselected. If that name is no longer in the
            // list, the first entry is used.
            currentSelectionIndex = OpmakenInCombobox(opmaakUi, m_cbOpmaken.Items, m_PrintBegroting.OpmaakBgrNaam, out opmaken);

            new BOpmaakComboSchilder(m_cbOpmaken, opmaken);

            // The index is only -1 when no template qualified. The combo then has no selection,
            // and Ok_Click stores an empty layout name if another layout is chosen.
            if (currentSelectionIndex >= 0) {
                m_cbOpmaken.SelectedIndex = currentSelectionIndex;
            }
        }

        private void InitUitlijnenPagina() {
            // Without page alignment, the scaling option is preselected so a choice exists when
            // the user turns alignment on. In that case Ok_Click stores the narrowing flag as
            // false.
            if (m_ckUitlijnenPagina.Checked) {
                if (m_PrintBegroting._PrintUitlijnenVersmallen) {
                    m_rbUitlijnenVersmallen.Checked = true;
                }
                else {
                    m_rbUitlijnenVerschalen.Checked = true;
                }
            } else {
                m_rbUitlijnenVerschalen.Checked = true;
            }
        }

        /// <summary>
        /// Initialiseert de opmaak waardes voor een combo box
        /// </summary>
        /// <param name="opmaakUi"></param>
        /// <param name="cbxItems"></param>
        /// <param name="selOpmaak"></param>
        /// <param name="opmaken"></param>
        /// <returns></returns>
        public static int OpmakenInCombobox(IOpmaakUi opmaakUi, ComboBox.ObjectCollection cbxItems, string selOpmaak, out List<BOpmaakSjabloon> opmaken) {
            // Fills cbxItems with the non-model templates sorted by name and returns the index to
            // select. The name match is exact, with the first item as fallback, and -1 only when
            // the list stays empty. Items are appended to any already present.
            IList<BOpmaakSjabloon> opmakenAll = opmaakUi.GeefTabelOpmaken(false);
            // Stays null, meaning no filtering, unless a database is available and at least one
            // template matches the configured category.
            string opmakenCategorie = null;
            Data.Interfaces.ITabelOpmaakDb db = null;

            // Only a BTabelOpmaakUi provides a layout database. Any other IOpmaakUi gets all
            // non-model templates without a category filter.
            if (opmaakUi is BTabelOpmaakUi tabelOpmaakUi) {
                db = tabelOpmaakUi.GeefOpmaakDb();
                if (db != null) {
                    // The category filter only applies when a category is configured and at least
                    // one template actually has it. Otherwise every template is shown, so the list
                    // never ends up empty because of the filter.
                    opmakenCategorie = IoC.Resolve<IOpmakenConfiguration>().CategorieAfdrukken.Value ?? string.Empty;
                    // An unset configuration value has become an empty string at this point, which
                    // skips the filter.
                    if (!string.IsNullOrEmpty(opmakenCategorie)) {
                        // Becomes true as soon as one non-model template's layout has exactly the
                        // configured category. The loop still reads every template.
                        bool t = false;
                        foreach (BOpmaakSjabloon sjabloon in opmakenAll) {
                            if (!sjabloon.IsModelSjabloon) {
                                // Each template's layout is read from the database here and again
                                // in the filtering loop below, so a set category costs two reads
                                // per template.
                                BTabelOpmaak tabelOpmaak = db.LeesTabelOpmaak(sjabloon);
                                if (tabelOpmaak != null && !string.IsNullOrEmpty(tabelOpmaak._Categorie) && tabelOpmaak._Categorie == opmakenCategorie) {
                                    t = true;
                                }
                            }
                        }
                        if (!t) {
                            opmakenCategorie = null;
                        }
                    }
                }
            }

            // Always assigned, even when no template qualifies, so callers get an empty list
            // rather than null.
            opmaken = new List<BOpmaakSjabloon>();
            foreach (BOpmaakSjabloon sjabloon in opmakenAll) {
                // Model templates are left out whether or not a category filter applies.
                if (!sjabloon.IsModelSjabloon) {
                    if (!string.IsNullOrEmpty(opmakenCategorie) && db != null) {
                        BTabelOpmaak tabelOpmaak = db.LeesTabelOpmaak(sjabloon);
                        // Templates without a category, or whose layout cannot be read, stay in
                        // the list even when filtering.
                        if (tabelOpmaak != null && !string.IsNullOrEmpty(tabelOpmaak._Categorie) && tabelOpmaak._Categorie != opmakenCategorie) {
                            continue;
                        }
                    }
                    opmaken.Add(sjabloon);
                }
            }
            // The sort runs before filling the combo, so combo indexes line up with the returned
            // list that BOpmaakComboSchilder draws from.
            opmaken.Sort((BOpmaakSjabloon a, BOpmaakSjabloon b) => a.Naam.CompareTo(b.Naam));

            int currentSelectionIndex = -1;

            foreach (BOpmaakSjabloon sjabloon in opmaken) {
                // Add returns the new item's position, and that position is what gets selected, so
                // the result stays right when the combo already held items.
                int index = cbxItems.Add(sjabloon.Naam + c_OpmaakScheidingsTekst + sjabloon.Omschrijving);
                // The match is ordinal and case-sensitive, unlike the header/footer file match.
                if (string.Compare(sjabloon.Naam, selOpmaak, StringComparison.Ordinal) == 0) {
                    currentSelectionIndex = index;
                }
            }
            // Example: templates A, B and C with a stored name of D give no match, so index 0 (A)
            // is returned. An empty combo returns -1.
            if (currentSelectionIndex == -1 && cbxItems.Count > 0) {
                currentSelectionIndex = 0;
            }

            return currentSelectionIndex;
        }

        private void InitOpmakenBbd(IOpmaakUi opmaakUi) {
            if (opmaakUi == null) {
                // Without a layout for this section, the section cannot be printed, and the stored
                // choice is switched off as well.
                m_PrintBegroting.PrintBegrotingBlad = false;
                m_rbAndereOpmaakBBD.Enabled = false;
                m_rbHuidigeOpmaakBBD.Enabled = false;
                // When the box was checked, clearing it raises BegrotingBlad_CheckedChanged, which
                // disables the sheet options before the box itself is disabled.
                m_ckBegrotingBlad.Checked = false;
                m_ckBegrotingBlad.Enabled = false;
                return;
            }

            // Kept for Ok_Click, like the estimate layout name.
            m_HuidigeOpmaakBbdNaam = opmaakUi._Naam;

            int currentSelectionIndex;
            List<BOpmaakSjabloon> opmaken;
            // Uses the same selection rules as the estimate layouts, with the stored second layout
            // name.
            currentSelectionIndex = OpmakenInCombobox(opmaakUi, m_cbOpmakenBBD.Items, m_PrintBegroting.OpmaakBbdNaam, out opmaken);

            new BOpmaakComboSchilder(m_cbOpmakenBBD, opmaken);

            if (currentSelectionIndex >= 0) {
                m_cbOpmakenBBD.SelectedIndex = currentSelectionIndex;
            }
        }

        private void InitKopVoetBestand() {
            // Index 0 is the "none" entry. It is the default selection and is stored as an empty
            // name in Ok_Click.
            m_cbKVB.Items.Add(ProjectResources.TRE6117);

            int currentSelectionIndex = 0;
            // The header/footer files are listed through the default database type's
            // implementation, which is resolved from the container.
            IDirectoryLijst idrLst = IoC.Resolve<Data.Interfaces.IKopVoetBestand>(ConfiguratieHelper.DefaultDatabaseType).MaakDirectoryLijst();
            // The list is refreshed before it is read so newly added files appear.
            idrLst.Verversen();
            {
                int n = idrLst.Aantal();
                // Entries are read by index, from 0 up to the count taken after the refresh.
                for (int i = 0; i < n; i++) {
                    string directoryNaam = idrLst.Naam(i);

                    if (IsBegrotingKopvoetbestand(directoryNaam)) {
                        // Each accepted file is appended after the none entry, so its combo index
                        // is its position among the accepted files plus one.
                        m_cbKVB.Items.Add(directoryNaam);
                        // The file name is matched case-insensitively against the stored one.
                        // Without a match, the "none" entry stays selected.
                        if (string.Compare(directoryNaam, m_PrintBegroting._KopVoetBestandNaam, StringComparison.OrdinalIgnoreCase) == 0) {
                            currentSelectionIndex = m_cbKVB.Items.Count - 1;
                        }
                    }
                }
            }
            // Example: with files A and B accepted and B stored, the index is 2. With no match,
            // the none entry at index 0 stays selected.
            m_cbKVB.SelectedIndex = currentSelectionIndex;
        }

        /// <summary>
        /// Two reserved header/footer files belong to other printouts and are left out of this
        /// list.
        /// </summary>
        private bool IsBegrotingKopvoetbestand(string kopVoetBestandNaam) {
            // Both names are compared without regard to case. Any other name, including an empty
            // one, counts as an estimate header/footer file.
            return (string.Compare(kopVoetBestandNaam, ProjectResources.TRA015020, StringComparison.OrdinalIgnoreCase) != 0 &&
                    string.Compare(kopVoetBestandNaam, ProjectResources.TROffertespiegel, StringComparison.OrdinalIgnoreCase) != 0);
        }

        private void InitAtlMeldingen() {
            // Only when asked by the caller: if there are log entries, the user is asked whether
            // to print the log. The log checkbox follows that answer and stays off when there are
            // no entries.
            if (m_ToonAchterlijkeLogboekMelding) {
                // Starts as No so that, without log entries, no question is shown and the checkbox
                // ends unchecked.
                DialogResult reactieJnGb = DialogResult.No;
                int meldingen = m_PrintBegroting.AantalLogboekMeldingen;
                if (meldingen > 0) {
                    // One entry uses the singular text. More entries format the count into the
                    // plural text, and the label shows it with a trailing space.
                    string s1 = (meldingen == 1) ? ProjectResources.TRMelding01 + BStatics.c_Spatie :
                        string.Format(ProjectResources.TRMelding03 + BStatics.c_Spatie, meldingen);
                    m_lblAtlMeldingen.Text = s1;
                    // The question is shown without an owner window while the dialog is still
                    // being constructed.
                    reactieJnGb = MessageBox.Show(((meldingen == 1)
                                                      ? ProjectResources.TREN0004
                                                      : string.Format(ProjectResources.TREN0003, meldingen)) + " " + ProjectResources.TRLboekAfdrukken, ProjectResources.TRLOGBOEK, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // The label turns red only when there are entries.
                    m_lblAtlMeldingen.ForeColor = Color.Red;
                }

                m_ckLogboek.Checked = reactieJnGb == DialogResult.Yes;
            }
        }

        private void InitSelectie() {
            // Printing a selection is checked by default when there is one, and can't be chosen
            // otherwise.
            if (m_PrintBegroting.HeeftSelectie) {
                m_ckSelectie.Checked = true;
            }
            else {
                m_ckSelectie.Enabled = false;
            }
        }

        private void InitDoorgerekend() {
            // Loaded first and kept even when the box is then disabled. Ok_Click only writes it
            // back while the estimate is printed.
            m_ckDoorgerekend.Checked = m_PrintBegroting.PrintDoorgerekend;
            if (!m_PrintBegroting.ElementenBgr) {
                m_ckDoorgerekend.Enabled = false;
            }
        }

        private void ZetPrinterNaam() {
            // The printer comes from the shared print dialog on BChild rather than from the print
            // object, so a printer chosen here stays on that shared dialog.
            string printerNaam = BChild._PrintDialog.PrinterSettings.PrinterName;
            if (BChild._PrintDialog.PrinterSettings.IsDefaultPrinter) {
                // The default printer gets the default text in brackets after its name.
                printerNaam = printerNaam + " (" + ProjectResources.TRStandaard + ")";
            }
            m_lblPrinterNaam.Text = printerNaam;
            // The printer label and the header label of the printer panel both show the same name.
            this.printerLabel.Text = $"{ProjectResources.TRPrinter}: {printerNaam}";
        }

        #endregion

        private void InitExpandPanelManager() {
            //Init, opmaken scherm voor inklapbare panels
            m_ExpandPanelManager = new BExpandPanelManager();

            // Expanded states are kept per user and default to expanded when nothing has been
            // saved yet.
            bool wrkBegrotingExp = _lanraVan.Print.BegrotingExpanded.Value ?? true; //default true
            bool wrkBegrotingWhatExp = _lanraVan.Print.BegrotingWhatExpanded.Value ?? true; //default true
            bool wrkBegrotingHowExp = _lanraVan.Print.BegrotingHowExpanded.Value ?? true; //default true

            bool wrkStaartExp = _lanraVan.Print.StaartExpanded.Value ?? true; //default true
            bool wrkPrinterExp = _lanraVan.Print.PrinterExpanded.Value ?? true; //default true
            bool wrkOptionsExp = _lanraVan.Print.OptionsExpanded.Value ?? true; //default true

            // Top-level entries all use the form as parent, so for them InstellenPanelStatus moves
            // nothing outside this list.
            List<BExpandPanelManager.BControlStatus> niveau1Controls = new List<BExpandPanelManager.BControlStatus>();
            // Entries without a header panel (null) are fixed sections that never collapse. The
            // order of this list must follow the vertical order of the panels on the form.
            BExpandPanelManager.BControlStatus statusOnderdelen = new BExpandPanelManager.BControlStatus(onderdelenGroupBox, null, this, true);
            BExpandPanelManager.BControlStatus statusAlgemeen = new BExpandPanelManager.BControlStatus(algemeenPanel, null, this, true);
            BExpandPanelManager.BControlStatus statusBegroting = new BExpandPanelManager.BControlStatus(begrotingPanel, begrotingControlPanel, this, wrkBegrotingExp);
            BExpandPanelManager.BControlStatus statusStaart = new BExpandPanelManager.BControlStatus(staartPanel, staartControlPanel, this, wrkStaartExp);
            BExpandPanelManager.BControlStatus statusOpties = new BExpandPanelManager.BControlStatus(optieGroupBox, null, this, true);
            BExpandPanelManager.BControlStatus statusPrinter = new BExpandPanelManager.BControlStatus(printerPanel, printerControlPanel, this, wrkPrinterExp);
            BExpandPanelManager.BControlStatus statusOpties2 = new BExpandPanelManager.BControlStatus(optiesPanel, optiesControlPanel, this, wrkOptionsExp);
            BExpandPanelManager.BControlStatus statusOKCancel = new BExpandPanelManager.BControlStatus(okCancelPanel, null, this, true);


            niveau1Controls.Add(statusOnderdelen);
            niveau1Controls.Add(statusAlgemeen);
            niveau1Controls.Add(statusBegroting);
            niveau1Controls.Add(statusStaart);
            niveau1Controls.Add(statusOpties);
            niveau1Controls.Add(statusPrinter);
            niveau1Controls.Add(statusOpties2);
            niveau1Controls.Add(statusOKCancel);


            // ToggleExpand uses this second list for level 2, and the manager applies it only
            // while the estimate panel is expanded.
            List<BExpandPanelManager.BControlStatus> niveau2Controls = new List<BExpandPanelManager.BControlStatus>();
            // The parent of these sub-panels is the estimate panel, not the form, so toggling them
            // also resizes that panel.
            BExpandPanelManager.BControlStatus statusBegrWatPanel = new BExpandPanelManager.BControlStatus(begrotingWatPanel, begrotingWatControlPanel, begrotingPanel, wrkBegrotingWhatExp);
            BExpandPanelManager.BControlStatus statusBegrHoePanel = new BExpandPanelManager.BControlStatus(begrotingHoePanel, begrotingHoeControlPanel, begrotingPanel, wrkBegrotingHowExp);
            niveau2Controls.Add(statusBegrWatPanel);
            niveau2Controls.Add(statusBegrHoePanel);

            // Both lists are handed over before any expand checkbox changes, although the handlers
            // would still return early at this point.
            m_ExpandPanelManager._TopLevelControls = niveau1Controls;
            m_ExpandPanelManager._BegrotingLevelControls = niveau2Controls;

            // Setting Checked fires the expand handlers, but they return early because _InitDone
            // is still false. Only the checkbox images change here; the heights are applied later
            // in InstellenPanelStatus when the form loads.
            if (!wrkOptionsExp) optiesExpand.Checked = true;
            if (!wrkStaartExp) staartExpand.Checked = true;
            if (!wrkBegrotingWhatExp) begrotingWatExpand.Checked = true;
            if (!wrkBegrotingHowExp) begrotingHoeExpand.Checked = true;
            if (!wrkBegrotingExp) begrotingExpand.Checked = true;
            if (!wrkPrinterExp) printerExpand.Checked = true;

            // From here on, clicks on the expand buttons really resize the panels.
            m_ExpandPanelManager._InitDone = true;
        }

        /// <summary>
        /// Called from the Load handler once the form is laid out. The freed height is taken off
        /// the form in one step.
        /// </summary>
        private void InstellenPanelStatus() {
            // The form shrinks by the height freed by panels that start out collapsed.
            Height -= m_ExpandPanelManager.InstellenPanelStatus(begrotingPanel);
        }

        /// <summary>
        /// Fits the form to the working area of its screen, then grows it up to the height the
        /// visible panels need, never beyond the screen height.
        /// </summary>
        private void ZetInitieleHoogte() {
            // The working area leaves out the taskbar, so the height is fitted to the space the
            // form can actually use on its screen.
            Rectangle screenArea = Screen.FromControl(this).WorkingArea;
            // First the form is cut back when the designer height does not fit the screen.
            if (screenArea.Height < Height) {
                Height = screenArea.Height;
            }
            // na toepassen van de niet zichtbare panels bepalen we de benodigde hoogte
            int fullScreenHeigth = screenArea.Height;
            // Measured after collapsed panels were shrunk, so it only counts the space the visible
            // content needs.
            int benodigdeHoogte = m_ExpandPanelManager.BerekenBenodigdeHoogte();

            // This is the height of the border and title bar. Example: a form height of 700 with a
            // client height of 661 gives 39, so 600 of content needs a form height of 639.
            int corrHoogte = Height - (ClientRectangle.Height);
            // Example: with a working height of 1000 and a border of 39, content needing 800 gives
            // a height of 839, and content needing 1100 caps the form at 1000. A form already as
            // high as the screen is left alone.
            if (Height < fullScreenHeigth) { // form kan uitbreiden
                if (ClientRectangle.Height < benodigdeHoogte) {
                    if (benodigdeHoogte + corrHoogte < fullScreenHeigth) {
                        Height = benodigdeHoogte + corrHoogte;
                    }
                    else {
                        Height = fullScreenHeigth;
                    }
                }
            }
        }

        /// <summary>
        /// Only shrinking is adjusted here. A positive correction leaves the form height unchanged.
        /// </summary>
        private void ZetNieuweHoogte(int correctie) {
            Rectangle screenArea = Screen.FromControl(this).WorkingArea;
            int fullScreenHeigth = screenArea.Height;

            if (correctie < 0) { // form kan in hoogte verminderen
                // correctie is negative here, so this subtracts: a form of 900 with -170 becomes
                // 730.
                Height += correctie;
                // The form never gets smaller than its preferred size, so the printer panel keeps
                // room, unless that size would exceed the screen.
                if (PreferredSize.Height > Height) {
                    // hoogte mag niet minder zijn dan minimum (printerpaneel mag niet ineen krimpen)
                    if (PreferredSize.Height < fullScreenHeigth) {
                        // Example: a preferred height of 760 and a form of 730 on a screen of 1000
                        // sets 760. With a preferred height of 1100, the smaller 730 stays.
                        Height = PreferredSize.Height;
                    }
                }
            }
        }

        /// <summary>
        /// The combo is both disabled and hidden while the current layout is used, and shown again
        /// when another layout is chosen.
        /// </summary>
        private void ZetOpmaakBgrComboStatus() {
            m_cbOpmaken.Enabled = !m_rbHuidigeOpmaak.Checked;
            m_cbOpmaken.Visible = !m_rbHuidigeOpmaak.Checked;
        }

        private void ZetOpmaakBbdComboStatus() {
            m_cbOpmakenBBD.Enabled = !m_rbHuidigeOpmaakBBD.Checked;
            m_cbOpmakenBBD.Visible = !m_rbHuidigeOpmaakBBD.Checked;
        }

        private void ZetUitlijnenStatus() {
            // With nothing page-based printed, page alignment is forced on and locked.
            if (!m_ckBegroting.Checked && !m_ckBegrotingBlad.Checked) {
                m_ckUitlijnenPagina.Checked = true;
                m_ckUitlijnenPagina.Enabled = false;
                m_rbUitlijnenVerschalen.Enabled = false;
                m_rbUitlijnenVersmallen.Enabled = false;
            } else {
                // Re-enabling does not change the Checked value set while it was locked, so
                // alignment stays on until the user clears it.
                m_ckUitlijnenPagina.Enabled = true;
                m_rbUitlijnenVerschalen.Enabled = true;
                m_rbUitlijnenVersmallen.Enabled = true;
            }

        }


        #endregion

        #region Event handlers
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer there is no print dialog or screen to work with.
            if (this.IsInDesignMode()) return;
            // Shows the printer currently set on the shared print dialog.
            ZetPrinterNaam();
            // The required height is summed from the current panel heights, so collapsed panels
            // should already be shrunk when this runs.
            ZetInitieleHoogte();
        }


        #region Checkbox handlers
        /// <summary>
        /// Turns the whole estimate group on or off with the estimate checkbox. It then refreshes
        /// the controls that also depend on other checkboxes.
        /// </summary>
        private void Begroting_CheckedChanged(object sender, EventArgs e) {
            // One chained assignment gives all these controls the estimate checkbox state.
            // Disabling m_ckBrutobegroting also raises OnCheckedEnabledChanged through its
            // EnabledChanged event.
            m_ckBrutobegroting.Enabled =
                m_Stuurcode.Enabled =
                m_ckInclLangtekst.Enabled =
                m_ckRecapitulatie.Enabled =
                m_ckHoofdstukPagina.Enabled =
                m_rbHuidigeOpmaak.Enabled =
                m_rbAndereOpmaak.Enabled =
                m_ckEenheidsprijs.Enabled =
                m_ckGeenPrijzen.Enabled =
                m_cbxWitruimteHfstHfst.Enabled =
                m_cbxAfsluitElementNietAfdrukken.Enabled =
                m_cbxBgrPstHvhDoorreken.Enabled = m_ckBegroting.Checked;

            // Whitespace between chapter and sub-chapter requires whitespace between chapters.
            m_cbxWitruimteHfstSubHfst.Enabled = m_cbxWitruimteHfstHfst.Checked && m_cbxWitruimteHfstHfst.Enabled;

            // Selection and recalculated values stay unavailable without a selection or element
            // estimate, even when the estimate is printed.
            m_ckSelectie.Enabled = m_ckBegroting.Checked && m_PrintBegroting.HeeftSelectie;
            // The combo is only usable when the other-layout button is both available and chosen.
            // Its visibility is handled separately in ZetOpmaakBgrComboStatus.
            m_cbOpmaken.Enabled = m_rbAndereOpmaak.Enabled && m_rbAndereOpmaak.Checked;
            // ook van het recapitulatie niveau kan de status veranderen
			m_cbRecapNiveau.Enabled = m_ckRecapitulatieBrutoHoev.Enabled = (m_ckRecapitulatie.Enabled && m_ckRecapitulatie.Checked);
            m_ckDoorgerekend.Enabled = m_ckBegroting.Checked && m_PrintBegroting.ElementenBgr;
            m_ckRecapitulatieBrutoHoev.Enabled = m_ckRecapitulatie.Enabled &&
                                                 m_ckRecapitulatie.Checked;

            // Page alignment depends on the estimate and the estimate sheet together, so both
            // handlers call this.
            ZetUitlijnenStatus();
        }

        /// <summary>
        /// Does for the estimate sheet controls what the estimate handler does for the estimate
        /// controls.
        /// </summary>
        private void BegrotingBlad_CheckedChanged(object sender, EventArgs e) {
            m_rbHuidigeOpmaakBBD.Enabled =
                m_rbAndereOpmaakBBD.Enabled = 
                m_ckBgrBladPagina.Enabled =
                    m_ckBegrotingBlad.Checked;
            // Cost-item tails need both the sheet and cost items in the estimate.
            m_ckBgrPostStaartjes.Enabled = m_ckBegrotingBlad.Checked && m_PrintBegroting.Begrotingsposten;
            // The general tail follows the tails box being both checked and enabled, so disabling
            // the tails also disables it.
            m_ckGeneraalStaart.Enabled = m_ckBgrPostStaartjes.Enabled && m_ckBgrPostStaartjes.Checked;
            // As with the estimate layouts, the combo is usable only when the other layout is
            // chosen.
            m_cbOpmakenBBD.Enabled = m_rbAndereOpmaakBBD.Enabled && m_rbAndereOpmaakBBD.Checked;

            ZetUitlijnenStatus();
        }

        private void BgrPostStaartjes_CheckedChanged(object sender, EventArgs e) {
            // Enabled only while the tails box is both checked and enabled. The general tail's own
            // Checked value is kept.
            m_ckGeneraalStaart.Enabled = m_ckBgrPostStaartjes.Enabled && m_ckBgrPostStaartjes.Checked;
        }

        /// <summary>
        /// Wired to the current-layout button's Click and to CheckedChanged of the other-layout and
        /// alignment radio buttons, so each of these refreshes the estimate layout combo.
        /// </summary>
        private void Opmaak_CheckedChanged(object sender, EventArgs e) {
            ZetOpmaakBgrComboStatus();
        }

        /// <summary>
        /// Only the other-layout button of the sheet raises this. Its CheckedChanged also fires
        /// when the button is cleared.
        /// </summary>
        private void OpmaakBBD_CheckedChanged(object sender, EventArgs e) {
            ZetOpmaakBbdComboStatus();
        }

        private void Recapitulatie_CheckedChanged(object sender, EventArgs e) {
            // The level combo and the gross-quantity option follow the recap checkbox directly.
            m_cbRecapNiveau.Enabled = m_ckRecapitulatie.Checked;
            m_ckRecapitulatieBrutoHoev.Enabled = m_ckRecapitulatie.Checked;
        }

        /// <summary>
        /// The OK button has DialogResult OK, so the dialog closes after this handler returns. The
        /// choices are kept only in the print object and in the user settings written here.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e) {
            // An expand checkbox that is checked means the panel is collapsed, so the inverse is
            // stored.
            _lanraVan.Print.BegrotingExpanded.SetValue(!begrotingExpand.Checked, "User");
            _lanraVan.Print.BegrotingWhatExpanded.SetValue(!begrotingWatExpand.Checked, "User");
            _lanraVan.Print.BegrotingHowExpanded.SetValue(!begrotingHoeExpand.Checked, "User");

            _lanraVan.Print.StaartExpanded.SetValue(!staartExpand.Checked, "User");
            _lanraVan.Print.PrinterExpanded.SetValue(!printerExpand.Checked, "User");
            _lanraVan.Print.OptionsExpanded.SetValue(!optiesExpand.Checked, "User");

            // algemene opties
            m_PrintBegroting._PrintUitlijnenPagina = m_ckUitlijnenPagina.Checked;
            // Stored whether or not page alignment is checked.
            m_PrintBegroting._PrintUitlijnenVersmallen = m_rbUitlijnenVersmallen.Checked;
            m_PrintBegroting._PrintVoorblad = m_ckVoorblad.Checked;
            m_PrintBegroting.PrintHoofdstukPagina = m_ckHoofdstukPagina.Checked;
            m_PrintBegroting.PrintInclLangtekst = m_ckInclLangtekst.Checked;
            m_PrintBegroting.PrintRecapitulatie = m_ckRecapitulatie.Checked;
            // begroting
            m_PrintBegroting.PrintBegroting = m_ckBegroting.Checked;
            m_PrintBegroting.PrintBgrBladPagina = m_ckBgrBladPagina.Checked;
            // Stored as checked even when the box is disabled, because disabling does not clear
            // it.
            m_PrintBegroting.PrintBgrPostStaartjes = m_ckBgrPostStaartjes.Checked;
            m_PrintBegroting.PrintGeneraalStaart = m_ckGeneraalStaart.Checked;
            // begroting details
            m_PrintBegroting.PrintBegrotingBlad = m_ckBegrotingBlad.Checked;
            m_PrintBegroting.PrintUrenoverzicht = m_ckUrenoverzicht.Checked;
            m_PrintBegroting.PrintValutaoverzicht = m_ckValutaoverzicht.Checked;
            m_PrintBegroting.PrintGrafiek = m_ckGrafiek.Checked;
            // Watermark index 1 means image and 2 means text. Index 0 sets neither.
            m_PrintBegroting.PrintWatermerkPlaatje = m_cbWatermerk.SelectedIndex == 1;
            m_PrintBegroting.PrintWatermerkTekst = m_cbWatermerk.SelectedIndex == 2;
            // The text is stored whatever watermark type is chosen.
            m_PrintBegroting.WatermerkTekst = m_TxtWatermerk.Text;

            m_PrintBegroting.BrutoBegroting = m_ckBrutobegroting.Checked;
            m_PrintBegroting.BrutoAlleBtwRegels = m_ckBrutoAlleBtwRegels.Checked;
            // True only when the user answered yes to the log question or checked the box.
            m_PrintBegroting.PrintLogboek = m_ckLogboek.Checked;
            m_PrintBegroting.PrintEenheidsprijs = m_ckEenheidsprijs.Checked;
            m_PrintBegroting.PrintGeenPrijzen = m_ckGeenPrijzen.Checked;
            m_PrintBegroting.BgrPstHvhDoor = m_cbxBgrPstHvhDoorreken.Checked;
            m_PrintBegroting.PrintAndereOpmaak = m_rbAndereOpmaak.Checked;
            m_PrintBegroting.PrintAndereOpmaakBBD = m_rbAndereOpmaakBBD.Checked;
            // Either the default from the constructor or the settings confirmed in the
            // control-code dialog.
            m_PrintBegroting.AfdrukStuurcodeInstellingen = m_AfdrukStuurcodeInstellingen;
            m_PrintBegroting.SluitElementRegelNietAfdrukken = m_cbxAfsluitElementNietAfdrukken.Checked;

            // Recap level, selection, recalculated values and whitespace are only written back
            // when the estimate itself is printed. Otherwise the previous values stay.
            if (m_ckBegroting.Checked) { // onderstaande opties zijn alleen belangrijk als de begroting zelf wordt afgedrukt
                // The index is turned back into a 1-based level: index 2 is stored as level 3.
                m_PrintBegroting.RecapNiveau = m_cbRecapNiveau.SelectedIndex + 1;
                m_PrintBegroting.RecapBrutoHoev = m_ckRecapitulatieBrutoHoev.Checked;
                // The selection is only applied when the box is checked. When it is unchecked, no
                // call is made.
                if (m_ckSelectie.Checked) {
                    m_PrintBegroting.PrintSelectie();
                }
                // Written only inside this block, so when the estimate is not printed a disabled
                // box never overwrites the stored value.
                m_PrintBegroting.PrintDoorgerekend = m_ckDoorgerekend.Checked;
                m_PrintBegroting.PrintWitRuimteHfstHfst = m_cbxWitruimteHfstHfst.Checked;
                // Whitespace between chapter and sub-chapter only counts while its checkbox is
                // enabled, which requires whitespace between chapters.
                m_PrintBegroting.PrintWitRuimteHfstSubHfst = m_cbxWitruimteHfstSubHfst.Enabled && m_cbxWitruimteHfstSubHfst.Checked;

            }
            // opmaakinstellingen
            if (m_rbHuidigeOpmaak.Checked) {
                // When the dialog was opened without a layout, this is null, because the radio
                // buttons are then disabled with the current layout still selected.
                m_PrintBegroting.OpmaakBgrNaam = m_HuidigeOpmaakNaam;
            } else {
                // Items are added as strings, so the cast yields the displayed text, or null when
                // nothing is selected.
                string selectedItemStr = m_cbOpmaken.SelectedItem as string;
                // Without a selected item the layout name becomes empty rather than null.
                if (string.IsNullOrEmpty(selectedItemStr)) {
                    m_PrintBegroting.OpmaakBgrNaam = string.Empty;
                } else {
                    // Items are shown as name + separator + description, so the name is cut off at
                    // the first separator: "A1   Standaard" becomes "A1". A name starting with the
                    // separator (index 0) or an item without a separator is used whole.
                    int index = selectedItemStr.IndexOf(c_OpmaakScheidingsTekst);
                    if (index > 0) {
                        m_PrintBegroting.OpmaakBgrNaam = selectedItemStr.Substring(0, index);
                    } else {
                        m_PrintBegroting.OpmaakBgrNaam = selectedItemStr;
                    }
                }
            }
            // Follows the same rules as the estimate layout, for the second layout combo.
            if (m_rbHuidigeOpmaakBBD.Checked) {
                m_PrintBegroting.OpmaakBbdNaam = m_HuidigeOpmaakBbdNaam;
            } else {
                string selectedItemStr = m_cbOpmakenBBD.SelectedItem as string;
                if (string.IsNullOrEmpty(selectedItemStr)) {
                    m_PrintBegroting.OpmaakBbdNaam = string.Empty;
                } else {
                    // The name is cut at the first separator, just like the estimate layout name.
                    int index = selectedItemStr.IndexOf(c_OpmaakScheidingsTekst);
                    if (index > 0) {
                        m_PrintBegroting.OpmaakBbdNaam = selectedItemStr.Substring(0, index);
                    } else {
                        m_PrintBegroting.OpmaakBbdNaam = selectedItemStr;
                    }
                }
            }

            // valuta overzicht is afhankelijk van selectie of volledige begroting
            if (m_PrintBegroting.PrintValutaoverzicht) {
                // Currency usage is computed here, after the selection choice is known.
                m_PrintBegroting.Begroting.BerekenValutaGebruik();
            }

            {
                // A missing selection also becomes an empty name.
                string directoryNaam = m_cbKVB.SelectedItem as string ?? string.Empty;
                // The "none" entry is stored as an empty name, so its display text never reaches
                // the print job.
                m_PrintBegroting._KopVoetBestandNaam = (directoryNaam == ProjectResources.TRE6117 ? string.Empty : directoryNaam);
            }
        }

        /// <summary>
        /// Checking the selection box disables and clears the currency overview. Clearing the
        /// selection box only re-enables the overview box without checking it again.
        /// </summary>
        private void m_ckSelectie_CheckedChanged(object sender, EventArgs e) {
            // A selection rules out the currency overview; it is unchecked so no stale choice is
            // passed on.
            m_ckValutaoverzicht.Enabled = !m_ckSelectie.Checked;
            if (!m_ckValutaoverzicht.Enabled) {
                m_ckValutaoverzicht.Checked = false;
            }
        }

        private void m_cbxWitruimteHfstHfst_CheckedChanged(object sender, EventArgs e) {
            // Follows only the chapter whitespace box. The estimate handler also takes that box's
            // Enabled state into account.
            m_cbxWitruimteHfstSubHfst.Enabled = m_cbxWitruimteHfstHfst.Checked;
        }

        private void m_Stuurcode_Click(object sender, EventArgs e) {
            // The control-code dialog is disposed when the block ends, after its settings have
            // been taken over.
            using (BPrintBegrotingStuurcodesDlg dlg = new BPrintBegrotingStuurcodesDlg()) {
                DialogResult dlgResult = dlg.ShowDialog(this);
                if (dlgResult == DialogResult.OK) {
                    // The control-code settings only change when the user confirms with OK.
                    m_AfdrukStuurcodeInstellingen = dlg._AfdrukStuurcodeInstellingen;
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs on the form's Load event, after the constructor has set _InitDone, so applying
        /// saved panel states resizes the panels directly in the manager.
        /// </summary>
        private void BPrintBegrotingDlg_Load(object sender, EventArgs e) {
            // The alignment radio buttons follow the alignment checkbox through data binding, so
            // they are enabled only while it is checked.
            m_rbUitlijnenVerschalen.DataBindings.Add(c_PropertyEnabled, m_ckUitlijnenPagina, c_MemberChecked);
            m_rbUitlijnenVersmallen.DataBindings.Add(c_PropertyEnabled, m_ckUitlijnenPagina, c_MemberChecked);
            // Shrinks the panels that start collapsed and takes their freed height off the form.
            InstellenPanelStatus();
        }

        private void m_cbWatermerk_SelectedIndexChanged(object sender, EventArgs e) {
            // Only wired to m_cbWatermerk, so the sender is always that combo.
            ComboBox combo = (ComboBox)sender;

            // Stored at once, so the watermark type is already on the print object even if the
            // dialog is cancelled.
            m_PrintBegroting.WatermerkInstelling = combo.SelectedIndex;

            if (m_PrintBegroting.WatermerkInstelling == 1)
            {
                      // The image is looked up by a fixed name in the standard files location.
                      var location = _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden);
                      // An image in the media folder in either jpg or png counts. A missing image
                      // only gives a warning; the choice is kept.
                      if (!File.Exists(location + @"\Watermerk.jpg") && !File.Exists(location + @"\Watermerk.png"))
                      {
                    // This is only a warning: index 1 stays selected and is stored as an image
                    // watermark on OK.
                    _client.ToonMelding(ProjectResources.TRA0150115, EMessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Wired to CheckedChanged of the closing-element checkbox, so unchecking it enables the
        /// unit price box again.
        /// </summary>
        private void m_cbxAfsluitElementNietAfdrukken_CheckedChanged(object sender, EventArgs e) {
            // Leaving out the closing element line disables the unit price option.
            m_ckEenheidsprijs.Enabled = !m_cbxAfsluitElementNietAfdrukken.Checked;
        }

        /// <summary>
        /// Wired to the expand checkbox's CheckedChanged. Checked means collapsed, and the manager
        /// flips its own state to match.
        /// </summary>
        private void begrotingExpand_Click(object sender, EventArgs e) {
            if (!m_ExpandPanelManager._InitDone) return;
            // Level 1 looks the panel up in the top-level list.
            int diff = m_ExpandPanelManager.ToggleExpand(begrotingPanel, 1);
            // diff is positive when collapsing, so the form shrinks by it.
            ZetNieuweHoogte(-diff);
        }

        private void begrotingWatExpand_Click(object sender, EventArgs e) {
            if (!m_ExpandPanelManager._InitDone) return;
            // Level 2 looks the panel up in the sub-panel list. The manager also moves the
            // top-level panels below the estimate panel.
            int diff = m_ExpandPanelManager.ToggleExpand(begrotingWatPanel, 2);
            // A sub-panel lives inside the estimate panel, so that panel shrinks or grows by the
            // same amount.
            begrotingPanel.Height -= diff;
            // The form height is only reduced. Growing leaves the form as it is.
            ZetNieuweHoogte(-diff);
        }

        private void begrotingHoeExpand_Click(object sender, EventArgs e) {
            if (!m_ExpandPanelManager._InitDone) return;
            // Follows the same steps as the other sub-panel.
            int diff = m_ExpandPanelManager.ToggleExpand(begrotingHoePanel, 2);
            begrotingPanel.Height -= diff;
            ZetNieuweHoogte(-diff);
        }

        private void staartExpand_Click(object sender, EventArgs e) {
            if (!m_ExpandPanelManager._InitDone) return;
            // For a top-level panel, the manager moves the panels below it and the form then
            // shrinks by the same amount.
            int diff = m_ExpandPanelManager.ToggleExpand(staartPanel, 1);
            ZetNieuweHoogte(-diff);
        }

        private void optiesExpand_Click(object sender, EventArgs e) {
            if (!m_ExpandPanelManager._InitDone) return;
            // Handled the same way as the tail panel, with the options panel at level 1.
            int diff = m_ExpandPanelManager.ToggleExpand(optiesPanel, 1);
            ZetNieuweHoogte(-diff);
        }

        /// <summary>
        /// Wired to CheckedChanged like the other expand handlers.
        /// </summary>
        private void printerExpand_CheckedChanged(object sender, EventArgs e) {
            if (!m_ExpandPanelManager._InitDone) return;
            int diff = m_ExpandPanelManager.ToggleExpand(printerPanel, 1);
            ZetNieuweHoogte(-diff);
        }

        private void printerKiesPrinter_Click(object sender, EventArgs e) {
            // The page range is only switched on once. An existing range setting is left as it is.
            if (m_AfdrukType == BPrintDoc.AfdrukType.Printer) {
                // A page range of 1–9999 is only offered for the estimate printout. Other
                // printouts turn the page range off.
                if (!BChild._PrintDialog.AllowSomePages) {
                    BChild._PrintDialog.AllowSomePages = true;
                    // The range 1 to 9999 is set as both the allowed limits and the default
                    // selection, so the user starts with all pages.
                    BChild._PrintDialog.PrinterSettings.FromPage = BChild._PrintDialog.PrinterSettings.MinimumPage = 1;
                    BChild._PrintDialog.PrinterSettings.ToPage = BChild._PrintDialog.PrinterSettings.MaximumPage = 9999;
                }
            } else {
                if (BChild._PrintDialog.AllowSomePages) {
                    BChild._PrintDialog.AllowSomePages = false;
                }
            }

            // Shown with this dialog as owner. The printer choice stays in the shared print
            // dialog's settings.
            DialogResult dlgResult = BChild._PrintDialog.ShowDialog(this);

            if (dlgResult == DialogResult.OK) {
                // The labels are only refreshed after OK.
                ZetPrinterNaam();
            }
        }
        #endregion

        /// <summary>
        /// Wired to both CheckedChanged and EnabledChanged of the gross estimate box, so disabling
        /// the estimate group also disables the all-VAT-lines option.
        /// </summary>
        private void OnCheckedEnabledChanged(object sender, EventArgs e) {
            // Gross for all VAT lines needs the gross estimate both checked and enabled.
            m_ckBrutoAlleBtwRegels.Enabled = m_ckBrutobegroting.Checked && m_ckBrutobegroting.Enabled;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer components before the base class disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Holds the designer components disposed in Dispose, and is null when the designer created
        /// none.
        /// </summary>
        private System.ComponentModel.Container components;



        private System.Windows.Forms.CheckBox m_ckUitlijnenPagina;
        /// <summary>
        /// Closes the dialog with Cancel. No handler is attached, so only values written during
        /// setup or by the watermark handler reach the print object.
        /// </summary>
        private System.Windows.Forms.Button m_pbAnnuleren;
        /// <summary>
        /// Its DialogResult closes the dialog after Ok_Click has stored the choices.
        /// </summary>
        private System.Windows.Forms.Button m_pbOk;
        private System.Windows.Forms.CheckBox m_ckInclLangtekst;
        private System.Windows.Forms.CheckBox m_ckHoofdstukPagina;
        private System.Windows.Forms.CheckBox m_ckBegrotingBlad;
        private System.Windows.Forms.CheckBox m_ckBgrBladPagina;
        private System.Windows.Forms.CheckBox m_ckUrenoverzicht;
        private System.Windows.Forms.CheckBox m_ckValutaoverzicht;
        private System.Windows.Forms.CheckBox m_ckLogboek;
        private System.Windows.Forms.RadioButton m_rbHuidigeOpmaak;
        private System.Windows.Forms.RadioButton m_rbAndereOpmaak;
        private System.Windows.Forms.ComboBox m_cbOpmaken;
        private System.Windows.Forms.CheckBox m_ckEenheidsprijs;
        private System.Windows.Forms.CheckBox m_ckGeenPrijzen;
        private System.Windows.Forms.CheckBox m_ckVoorblad;
        private System.Windows.Forms.CheckBox m_ckBegroting;
        private System.Windows.Forms.Label m_lbKopVoetBestand;
        private System.Windows.Forms.ComboBox m_cbKVB;
        private System.Windows.Forms.RadioButton m_rbHuidigeOpmaakBBD;
        private System.Windows.Forms.RadioButton m_rbAndereOpmaakBBD;
        private System.Windows.Forms.ComboBox m_cbOpmakenBBD;
        private System.Windows.Forms.CheckBox m_ckRecapitulatie;
        /// <summary>
        /// Filled with eight designer items. InitRecapitulatie maps the stored recap level to
        /// these.
        /// </summary>
        private System.Windows.Forms.ComboBox m_cbRecapNiveau;
        private System.Windows.Forms.Label m_lbRecapNiveau;
        private System.Windows.Forms.Label m_lblAtlMeldingen;
        private System.Windows.Forms.CheckBox m_ckSelectie;
        private System.Windows.Forms.CheckBox m_ckDoorgerekend;
        private System.Windows.Forms.CheckBox m_cbxBgrPstHvhDoorreken;
        private UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label m_lblPrinterNaam;
        private System.Windows.Forms.Button m_Stuurcode;
        private System.Windows.Forms.CheckBox m_ckGrafiek;
        private System.Windows.Forms.TextBox m_TxtWatermerk;
        /// <summary>
        /// Has three designer items: none, image and text, at indexes 0, 1 and 2.
        /// </summary>
        private System.Windows.Forms.ComboBox m_cbWatermerk;
        private System.Windows.Forms.Label mlbl_WatermerkTekst;
        private System.Windows.Forms.Label mlbl_WatermerkInst;
        private System.Windows.Forms.CheckBox m_cbxAfsluitElementNietAfdrukken;
        private System.Windows.Forms.RadioButton m_rbUitlijnenVersmallen;
        private System.Windows.Forms.RadioButton m_rbUitlijnenVerschalen;
        private Infragistics.Win.Misc.UltraPanel printerControlPanel;
        private Infragistics.Win.Misc.UltraLabel printerLabel;
        private Infragistics.Win.Misc.UltraPanel printerPanel;
        private Infragistics.Win.Misc.UltraButton printerKiesPrinter;
        private Infragistics.Win.Misc.UltraPanel algemeenPanel;
        private Infragistics.Win.Misc.UltraGroupBox onderdelenGroupBox;
        private Infragistics.Win.Misc.UltraPanel begrotingPanel;
        private Infragistics.Win.Misc.UltraPanel begrotingControlPanel;
        private Infragistics.Win.Misc.UltraPanel staartPanel;
        private Infragistics.Win.Misc.UltraPanel staartControlPanel;
        private Infragistics.Win.Misc.UltraGroupBox optieGroupBox;
        private Infragistics.Win.Misc.UltraPanel optiesPanel;
        private Infragistics.Win.Misc.UltraPanel optiesControlPanel;
        private Infragistics.Win.Misc.UltraLabel optiesLabel;
        private Infragistics.Win.Misc.UltraPanel begrotingWatPanel;
        private Infragistics.Win.Misc.UltraPanel begrotingWatControlPanel;
        private Infragistics.Win.Misc.UltraLabel begrotingWatLabel;
        private Infragistics.Win.Misc.UltraPanel begrotingHoePanel;
        private Infragistics.Win.Misc.UltraPanel begrotingHoeControlPanel;
        private Infragistics.Win.Misc.UltraLabel begrotingHoeLabel;
        private System.Windows.Forms.CheckBox m_ckBrutobegroting;
        /// <summary>
        /// Checked means the panel is collapsed.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor begrotingExpand;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor begrotingWatExpand;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor staartExpand;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor printerExpand;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor optiesExpand;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor begrotingHoeExpand;
        private System.Windows.Forms.CheckBox m_ckRecapitulatieBrutoHoev;
        private System.Windows.Forms.CheckBox m_cbxWitruimteHfstSubHfst;
        private System.Windows.Forms.CheckBox m_cbxWitruimteHfstHfst;
        private Infragistics.Win.Misc.UltraPanel okCancelPanel;
        private System.Windows.Forms.CheckBox m_ckBrutoAlleBtwRegels;
        private System.Windows.Forms.CheckBox m_ckBgrPostStaartjes;
        private System.Windows.Forms.CheckBox m_ckGeneraalStaart;

        /// <summary>
        /// In this designer code, the initial Checked values are set before the event handlers are
        /// attached, so setting them does not run the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BPrintBegrotingDlg));
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            this.printerControlPanel = new Infragistics.Win.Misc.UltraPanel();
            this.printerExpand = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.printerLabel = new Infragistics.Win.Misc.UltraLabel();
            this.printerPanel = new Infragistics.Win.Misc.UltraPanel();
            this.printerKiesPrinter = new Infragistics.Win.Misc.UltraButton();
            this.m_lblPrinterNaam = new System.Windows.Forms.Label();
            this.algemeenPanel = new Infragistics.Win.Misc.UltraPanel();
            this.m_ckVoorblad = new System.Windows.Forms.CheckBox();
            this.m_ckUrenoverzicht = new System.Windows.Forms.CheckBox();
            this.m_ckValutaoverzicht = new System.Windows.Forms.CheckBox();
            this.m_ckLogboek = new System.Windows.Forms.CheckBox();
            this.m_ckGrafiek = new System.Windows.Forms.CheckBox();
            this.begrotingPanel = new Infragistics.Win.Misc.UltraPanel();
            this.begrotingHoePanel = new Infragistics.Win.Misc.UltraPanel();
            this.m_cbxWitruimteHfstSubHfst = new System.Windows.Forms.CheckBox();
            this.m_cbxWitruimteHfstHfst = new System.Windows.Forms.CheckBox();
            this.m_cbxAfsluitElementNietAfdrukken = new System.Windows.Forms.CheckBox();
            this.m_ckEenheidsprijs = new System.Windows.Forms.CheckBox();
            this.begrotingHoeControlPanel = new Infragistics.Win.Misc.UltraPanel();
            this.begrotingHoeExpand = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.begrotingHoeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.m_ckGeenPrijzen = new System.Windows.Forms.CheckBox();
            this.m_ckHoofdstukPagina = new System.Windows.Forms.CheckBox();
            this.m_rbHuidigeOpmaak = new System.Windows.Forms.RadioButton();
            this.m_rbAndereOpmaak = new System.Windows.Forms.RadioButton();
            this.m_cbOpmaken = new System.Windows.Forms.ComboBox();
            this.begrotingWatPanel = new Infragistics.Win.Misc.UltraPanel();
            this.m_ckRecapitulatieBrutoHoev = new System.Windows.Forms.CheckBox();
            this.m_ckBrutoAlleBtwRegels = new System.Windows.Forms.CheckBox();
            this.m_ckBrutobegroting = new System.Windows.Forms.CheckBox();
            this.m_cbxBgrPstHvhDoorreken = new System.Windows.Forms.CheckBox();
            this.m_Stuurcode = new System.Windows.Forms.Button();
            this.begrotingWatControlPanel = new Infragistics.Win.Misc.UltraPanel();
            this.begrotingWatExpand = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.begrotingWatLabel = new Infragistics.Win.Misc.UltraLabel();
            this.m_ckRecapitulatie = new System.Windows.Forms.CheckBox();
            this.m_ckSelectie = new System.Windows.Forms.CheckBox();
            this.m_ckDoorgerekend = new System.Windows.Forms.CheckBox();
            this.m_ckInclLangtekst = new System.Windows.Forms.CheckBox();
            this.m_lbRecapNiveau = new System.Windows.Forms.Label();
            this.m_cbRecapNiveau = new System.Windows.Forms.ComboBox();
            this.begrotingControlPanel = new Infragistics.Win.Misc.UltraPanel();
            this.begrotingExpand = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.m_lblAtlMeldingen = new System.Windows.Forms.Label();
            this.m_ckBegroting = new System.Windows.Forms.CheckBox();
            this.staartPanel = new Infragistics.Win.Misc.UltraPanel();
            this.staartControlPanel = new Infragistics.Win.Misc.UltraPanel();
            this.staartExpand = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.m_ckBegrotingBlad = new System.Windows.Forms.CheckBox();
            this.m_rbHuidigeOpmaakBBD = new System.Windows.Forms.RadioButton();
            this.m_rbAndereOpmaakBBD = new System.Windows.Forms.RadioButton();
            this.m_ckGeneraalStaart = new System.Windows.Forms.CheckBox();
            this.m_ckBgrPostStaartjes = new System.Windows.Forms.CheckBox();
            this.m_ckBgrBladPagina = new System.Windows.Forms.CheckBox();
            this.m_cbOpmakenBBD = new System.Windows.Forms.ComboBox();
            this.optiesPanel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.m_rbUitlijnenVerschalen = new System.Windows.Forms.RadioButton();
            this.m_rbUitlijnenVersmallen = new System.Windows.Forms.RadioButton();
            this.mlbl_WatermerkTekst = new System.Windows.Forms.Label();
            this.optiesControlPanel = new Infragistics.Win.Misc.UltraPanel();
            this.optiesExpand = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.optiesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.mlbl_WatermerkInst = new System.Windows.Forms.Label();
            this.m_cbWatermerk = new System.Windows.Forms.ComboBox();
            this.m_lbKopVoetBestand = new System.Windows.Forms.Label();
            this.m_TxtWatermerk = new System.Windows.Forms.TextBox();
            this.m_cbKVB = new System.Windows.Forms.ComboBox();
            this.m_ckUitlijnenPagina = new System.Windows.Forms.CheckBox();
            this.okCancelPanel = new Infragistics.Win.Misc.UltraPanel();
            this.m_pbAnnuleren = new System.Windows.Forms.Button();
            this.m_pbOk = new System.Windows.Forms.Button();
            this.onderdelenGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.optieGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.printerControlPanel.ClientArea.SuspendLayout();
            this.printerControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printerExpand)).BeginInit();
            this.printerPanel.ClientArea.SuspendLayout();
            this.printerPanel.SuspendLayout();
            this.algemeenPanel.ClientArea.SuspendLayout();
            this.algemeenPanel.SuspendLayout();
            this.begrotingPanel.ClientArea.SuspendLayout();
            this.begrotingPanel.SuspendLayout();
            this.begrotingHoePanel.ClientArea.SuspendLayout();
            this.begrotingHoePanel.SuspendLayout();
            this.begrotingHoeControlPanel.ClientArea.SuspendLayout();
            this.begrotingHoeControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.begrotingHoeExpand)).BeginInit();
            this.begrotingWatPanel.ClientArea.SuspendLayout();
            this.begrotingWatPanel.SuspendLayout();
            this.begrotingWatControlPanel.ClientArea.SuspendLayout();
            this.begrotingWatControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.begrotingWatExpand)).BeginInit();
            this.begrotingControlPanel.ClientArea.SuspendLayout();
            this.begrotingControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.begrotingExpand)).BeginInit();
            this.staartPanel.ClientArea.SuspendLayout();
            this.staartPanel.SuspendLayout();
            this.staartControlPanel.ClientArea.SuspendLayout();
            this.staartControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staartExpand)).BeginInit();
            this.optiesPanel.ClientArea.SuspendLayout();
            this.optiesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.optiesControlPanel.ClientArea.SuspendLayout();
            this.optiesControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optiesExpand)).BeginInit();
            this.okCancelPanel.ClientArea.SuspendLayout();
            this.okCancelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onderdelenGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optieGroupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // printerControlPanel
            // 
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(appearance20, "appearance20");
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            appearance20.ForceApplyResources = "|FontData";
            this.printerControlPanel.Appearance = appearance20;
            resources.ApplyResources(this.printerControlPanel, "printerControlPanel");
            // 
            // printerControlPanel.ClientArea
            // 
            this.printerControlPanel.ClientArea.Controls.Add(this.printerExpand);
            this.printerControlPanel.ClientArea.Controls.Add(this.printerLabel);
            this.printerControlPanel.Name = "printerControlPanel";
            this.printerControlPanel.UseAppStyling = false;
            // 
            // printerExpand
            // 
            resources.ApplyResources(this.printerExpand, "printerExpand");
            appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance21.Image = global::TalviNix.UI.Properties.Resources.Alles_inklappen_16x16;
            resources.ApplyResources(appearance21, "appearance21");
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            appearance21.ForceApplyResources = "|FontData";
            this.printerExpand.Appearance = appearance21;
            this.printerExpand.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.printerExpand.BackColorInternal = System.Drawing.SystemColors.ControlLightLight;
            this.printerExpand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Standalone;
            appearance22.Image = global::TalviNix.UI.Properties.Resources.Alles_uitklappen_16x16;
            resources.ApplyResources(appearance22, "appearance22");
            resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
            appearance22.ForceApplyResources = "|FontData";
            this.printerExpand.CheckedAppearance = appearance22;
            this.printerExpand.Name = "printerExpand";
            this.printerExpand.Style = Infragistics.Win.EditCheckStyle.Image;
            this.printerExpand.UseAppStyling = false;
            this.printerExpand.CheckedChanged += new System.EventHandler(this.printerExpand_CheckedChanged);
            // 
            // printerLabel
            // 
            resources.ApplyResources(this.printerLabel, "printerLabel");
            this.printerLabel.Name = "printerLabel";
            // 
            // printerPanel
            // 
            this.printerPanel.ClientArea.Controls.Add(this.printerKiesPrinter);
            this.printerPanel.ClientArea.Controls.Add(this.printerControlPanel);
            this.printerPanel.ClientArea.Controls.Add(this.m_lblPrinterNaam);
            resources.ApplyResources(this.printerPanel, "printerPanel");
            this.printerPanel.Name = "printerPanel";
            // 
            // printerKiesPrinter
            // 
            resources.ApplyResources(this.printerKiesPrinter, "printerKiesPrinter");
            this.printerKiesPrinter.Name = "printerKiesPrinter";
            this.printerKiesPrinter.Click += new System.EventHandler(this.printerKiesPrinter_Click);
            // 
            // m_lblPrinterNaam
            // 
            resources.ApplyResources(this.m_lblPrinterNaam, "m_lblPrinterNaam");
            this.m_lblPrinterNaam.Name = "m_lblPrinterNaam";
            // 
            // algemeenPanel
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "|FontData";
            this.algemeenPanel.Appearance = appearance1;
            resources.ApplyResources(this.algemeenPanel, "algemeenPanel");
            // 
            // algemeenPanel.ClientArea
            // 
            this.algemeenPanel.ClientArea.Controls.Add(this.m_ckVoorblad);
            this.algemeenPanel.ClientArea.Controls.Add(this.m_ckUrenoverzicht);
            this.algemeenPanel.ClientArea.Controls.Add(this.m_ckValutaoverzicht);
            this.algemeenPanel.ClientArea.Controls.Add(this.m_ckLogboek);
            this.algemeenPanel.ClientArea.Controls.Add(this.m_ckGrafiek);
            this.algemeenPanel.Name = "algemeenPanel";
            this.algemeenPanel.UseAppStyling = false;
            // 
            // m_ckVoorblad
            // 
            resources.ApplyResources(this.m_ckVoorblad, "m_ckVoorblad");
            this.m_ckVoorblad.Name = "m_ckVoorblad";
            // 
            // m_ckUrenoverzicht
            // 
            resources.ApplyResources(this.m_ckUrenoverzicht, "m_ckUrenoverzicht");
            this.m_ckUrenoverzicht.Name = "m_ckUrenoverzicht";
            // 
            // m_ckValutaoverzicht
            // 
            resources.ApplyResources(this.m_ckValutaoverzicht, "m_ckValutaoverzicht");
            this.m_ckValutaoverzicht.Name = "m_ckValutaoverzicht";
            // 
            // m_ckLogboek
            // 
            resources.ApplyResources(this.m_ckLogboek, "m_ckLogboek");
            this.m_ckLogboek.Name = "m_ckLogboek";
            // 
            // m_ckGrafiek
            // 
            resources.ApplyResources(this.m_ckGrafiek, "m_ckGrafiek");
            this.m_ckGrafiek.Name = "m_ckGrafiek";
            // 
            // begrotingPanel
            // 
            this.begrotingPanel.ClientArea.Controls.Add(this.begrotingHoePanel);
            this.begrotingPanel.ClientArea.Controls.Add(this.begrotingWatPanel);
            this.begrotingPanel.ClientArea.Controls.Add(this.begrotingControlPanel);
            resources.ApplyResources(this.begrotingPanel, "begrotingPanel");
            this.begrotingPanel.Name = "begrotingPanel";
            // 
            // begrotingHoePanel
            // 
            resources.ApplyResources(this.begrotingHoePanel, "begrotingHoePanel");
            // 
            // begrotingHoePanel.ClientArea
            // 
            this.begrotingHoePanel.ClientArea.Controls.Add(this.m_cbxWitruimteHfstSubHfst);
            this.begrotingHoePanel.ClientArea.Controls.Add(this.m_cbxWitruimteHfstHfst);
            this.begrotingHoePanel.ClientArea.Controls.Add(this.m_cbxAfsluitElementNietAfdrukken);
            this.begrotingHoePanel.ClientArea.Controls.Add(this.m_ckEenheidsprijs);
            this.begrotingHoePanel.ClientArea.Controls.Add(this.begrotingHoeControlPanel);
            this.begrotingHoePanel.ClientArea.Controls.Add(this.m_ckGeenPrijzen);
            this.begrotingHoePanel.ClientArea.Controls.Add(this.m_ckHoofdstukPagina);
            this.begrotingHoePanel.ClientArea.Controls.Add(this.m_rbHuidigeOpmaak);
            this.begrotingHoePanel.ClientArea.Controls.Add(this.m_rbAndereOpmaak);
            this.begrotingHoePanel.ClientArea.Controls.Add(this.m_cbOpmaken);
            this.begrotingHoePanel.Name = "begrotingHoePanel";
            // 
            // m_cbxWitruimteHfstSubHfst
            // 
            resources.ApplyResources(this.m_cbxWitruimteHfstSubHfst, "m_cbxWitruimteHfstSubHfst");
            this.m_cbxWitruimteHfstSubHfst.Name = "m_cbxWitruimteHfstSubHfst";
            this.m_cbxWitruimteHfstSubHfst.UseVisualStyleBackColor = true;
            // 
            // m_cbxWitruimteHfstHfst
            // 
            resources.ApplyResources(this.m_cbxWitruimteHfstHfst, "m_cbxWitruimteHfstHfst");
            this.m_cbxWitruimteHfstHfst.Name = "m_cbxWitruimteHfstHfst";
            this.m_cbxWitruimteHfstHfst.UseVisualStyleBackColor = true;
            this.m_cbxWitruimteHfstHfst.CheckedChanged += new System.EventHandler(this.m_cbxWitruimteHfstHfst_CheckedChanged);
            // 
            // m_cbxAfsluitElementNietAfdrukken
            // 
            resources.ApplyResources(this.m_cbxAfsluitElementNietAfdrukken, "m_cbxAfsluitElementNietAfdrukken");
            this.m_cbxAfsluitElementNietAfdrukken.Name = "m_cbxAfsluitElementNietAfdrukken";
            this.m_cbxAfsluitElementNietAfdrukken.UseVisualStyleBackColor = true;
            this.m_cbxAfsluitElementNietAfdrukken.CheckedChanged += new System.EventHandler(this.m_cbxAfsluitElementNietAfdrukken_CheckedChanged);
            // 
            // m_ckEenheidsprijs
            // 
            resources.ApplyResources(this.m_ckEenheidsprijs, "m_ckEenheidsprijs");
            this.m_ckEenheidsprijs.Name = "m_ckEenheidsprijs";
            // 
            // begrotingHoeControlPanel
            // 
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "|FontData";
            this.begrotingHoeControlPanel.Appearance = appearance4;
            resources.ApplyResources(this.begrotingHoeControlPanel, "begrotingHoeControlPanel");
            // 
            // begrotingHoeControlPanel.ClientArea
            // 
            this.begrotingHoeControlPanel.ClientArea.Controls.Add(this.begrotingHoeExpand);
            this.begrotingHoeControlPanel.ClientArea.Controls.Add(this.begrotingHoeLabel);
            this.begrotingHoeControlPanel.Name = "begrotingHoeControlPanel";
            this.begrotingHoeControlPanel.UseAppStyling = false;
            // 
            // begrotingHoeExpand
            // 
            resources.ApplyResources(this.begrotingHoeExpand, "begrotingHoeExpand");
            appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance23.Image = global::TalviNix.UI.Properties.Resources.Alles_inklappen_16x16;
            resources.ApplyResources(appearance23, "appearance23");
            resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
            appearance23.ForceApplyResources = "|FontData";
            this.begrotingHoeExpand.Appearance = appearance23;
            this.begrotingHoeExpand.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.begrotingHoeExpand.BackColorInternal = System.Drawing.SystemColors.ControlLightLight;
            this.begrotingHoeExpand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Standalone;
            appearance24.Image = global::TalviNix.UI.Properties.Resources.Alles_uitklappen_16x16;
            resources.ApplyResources(appearance24, "appearance24");
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            appearance24.ForceApplyResources = "|FontData";
            this.begrotingHoeExpand.CheckedAppearance = appearance24;
            this.begrotingHoeExpand.Name = "begrotingHoeExpand";
            this.begrotingHoeExpand.Style = Infragistics.Win.EditCheckStyle.Image;
            this.begrotingHoeExpand.UseAppStyling = false;
            this.begrotingHoeExpand.CheckedChanged += new System.EventHandler(this.begrotingHoeExpand_Click);
            // 
            // begrotingHoeLabel
            // 
            resources.ApplyResources(this.begrotingHoeLabel, "begrotingHoeLabel");
            this.begrotingHoeLabel.Name = "begrotingHoeLabel";
            // 
            // m_ckGeenPrijzen
            // 
            resources.ApplyResources(this.m_ckGeenPrijzen, "m_ckGeenPrijzen");
            this.m_ckGeenPrijzen.Name = "m_ckGeenPrijzen";
            // 
            // m_ckHoofdstukPagina
            // 
            resources.ApplyResources(this.m_ckHoofdstukPagina, "m_ckHoofdstukPagina");
            this.m_ckHoofdstukPagina.Name = "m_ckHoofdstukPagina";
            // 
            // m_rbHuidigeOpmaak
            // 
            resources.ApplyResources(this.m_rbHuidigeOpmaak, "m_rbHuidigeOpmaak");
            this.m_rbHuidigeOpmaak.Checked = true;
            this.m_rbHuidigeOpmaak.Name = "m_rbHuidigeOpmaak";
            this.m_rbHuidigeOpmaak.TabStop = true;
            this.m_rbHuidigeOpmaak.Click += new System.EventHandler(this.Opmaak_CheckedChanged);
            // 
            // m_rbAndereOpmaak
            // 
            resources.ApplyResources(this.m_rbAndereOpmaak, "m_rbAndereOpmaak");
            this.m_rbAndereOpmaak.Name = "m_rbAndereOpmaak";
            this.m_rbAndereOpmaak.CheckedChanged += new System.EventHandler(this.Opmaak_CheckedChanged);
            // 
            // m_cbOpmaken
            // 
            resources.ApplyResources(this.m_cbOpmaken, "m_cbOpmaken");
            this.m_cbOpmaken.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbOpmaken.Name = "m_cbOpmaken";
            // 
            // begrotingWatPanel
            // 
            resources.ApplyResources(this.begrotingWatPanel, "begrotingWatPanel");
            // 
            // begrotingWatPanel.ClientArea
            // 
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_ckRecapitulatieBrutoHoev);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_ckBrutoAlleBtwRegels);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_ckBrutobegroting);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_cbxBgrPstHvhDoorreken);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_Stuurcode);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.begrotingWatControlPanel);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_ckRecapitulatie);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_ckSelectie);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_ckDoorgerekend);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_ckInclLangtekst);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_lbRecapNiveau);
            this.begrotingWatPanel.ClientArea.Controls.Add(this.m_cbRecapNiveau);
            this.begrotingWatPanel.Name = "begrotingWatPanel";
            // 
            // m_ckRecapitulatieBrutoHoev
            // 
            resources.ApplyResources(this.m_ckRecapitulatieBrutoHoev, "m_ckRecapitulatieBrutoHoev");
            this.m_ckRecapitulatieBrutoHoev.Name = "m_ckRecapitulatieBrutoHoev";
            // 
            // m_ckBrutoAlleBtwRegels
            // 
            resources.ApplyResources(this.m_ckBrutoAlleBtwRegels, "m_ckBrutoAlleBtwRegels");
            this.m_ckBrutoAlleBtwRegels.Name = "m_ckBrutoAlleBtwRegels";
            // 
            // m_ckBrutobegroting
            // 
            resources.ApplyResources(this.m_ckBrutobegroting, "m_ckBrutobegroting");
            this.m_ckBrutobegroting.Name = "m_ckBrutobegroting";
            this.m_ckBrutobegroting.CheckedChanged += OnCheckedEnabledChanged;
            this.m_ckBrutobegroting.EnabledChanged += OnCheckedEnabledChanged;
            // 
            // m_cbxBgrPstHvhDoorreken
            // 
            resources.ApplyResources(this.m_cbxBgrPstHvhDoorreken, "m_cbxBgrPstHvhDoorreken");
            this.m_cbxBgrPstHvhDoorreken.Name = "m_cbxBgrPstHvhDoorreken";
            this.m_cbxBgrPstHvhDoorreken.UseVisualStyleBackColor = true;
            // 
            // m_Stuurcode
            // 
            resources.ApplyResources(this.m_Stuurcode, "m_Stuurcode");
            this.m_Stuurcode.Name = "m_Stuurcode";
            this.m_Stuurcode.UseVisualStyleBackColor = true;
            this.m_Stuurcode.Click += new System.EventHandler(this.m_Stuurcode_Click);
            // 
            // begrotingWatControlPanel
            // 
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "|FontData";
            this.begrotingWatControlPanel.Appearance = appearance5;
            resources.ApplyResources(this.begrotingWatControlPanel, "begrotingWatControlPanel");
            // 
            // begrotingWatControlPanel.ClientArea
            // 
            this.begrotingWatControlPanel.ClientArea.Controls.Add(this.begrotingWatExpand);
            this.begrotingWatControlPanel.ClientArea.Controls.Add(this.begrotingWatLabel);
            this.begrotingWatControlPanel.Name = "begrotingWatControlPanel";
            this.begrotingWatControlPanel.UseAppStyling = false;
            // 
            // begrotingWatExpand
            // 
            resources.ApplyResources(this.begrotingWatExpand, "begrotingWatExpand");
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.Image = global::TalviNix.UI.Properties.Resources.Alles_inklappen_16x16;
            resources.ApplyResources(appearance25, "appearance25");
            resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
            appearance25.ForceApplyResources = "|FontData";
            this.begrotingWatExpand.Appearance = appearance25;
            this.begrotingWatExpand.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.begrotingWatExpand.BackColorInternal = System.Drawing.SystemColors.ControlLightLight;
            this.begrotingWatExpand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Standalone;
            appearance26.Image = global::TalviNix.UI.Properties.Resources.Alles_uitklappen_16x16;
            resources.ApplyResources(appearance26, "appearance26");
            resources.ApplyResources(appearance26.FontData, "appearance26.FontData");
            appearance26.ForceApplyResources = "|FontData";
            this.begrotingWatExpand.CheckedAppearance = appearance26;
            this.begrotingWatExpand.Name = "begrotingWatExpand";
            this.begrotingWatExpand.Style = Infragistics.Win.EditCheckStyle.Image;
            this.begrotingWatExpand.UseAppStyling = false;
            this.begrotingWatExpand.CheckedChanged += new System.EventHandler(this.begrotingWatExpand_Click);
            // 
            // begrotingWatLabel
            // 
            resources.ApplyResources(this.begrotingWatLabel, "begrotingWatLabel");
            this.begrotingWatLabel.Name = "begrotingWatLabel";
            // 
            // m_ckRecapitulatie
            // 
            resources.ApplyResources(this.m_ckRecapitulatie, "m_ckRecapitulatie");
            this.m_ckRecapitulatie.Name = "m_ckRecapitulatie";
            this.m_ckRecapitulatie.CheckedChanged += new System.EventHandler(this.Recapitulatie_CheckedChanged);
            // 
            // m_ckSelectie
            // 
            resources.ApplyResources(this.m_ckSelectie, "m_ckSelectie");
            this.m_ckSelectie.Name = "m_ckSelectie";
            this.m_ckSelectie.CheckedChanged += new System.EventHandler(this.m_ckSelectie_CheckedChanged);
            // 
            // m_ckDoorgerekend
            // 
            resources.ApplyResources(this.m_ckDoorgerekend, "m_ckDoorgerekend");
            this.m_ckDoorgerekend.Name = "m_ckDoorgerekend";
            // 
            // m_ckInclLangtekst
            // 
            resources.ApplyResources(this.m_ckInclLangtekst, "m_ckInclLangtekst");
            this.m_ckInclLangtekst.Name = "m_ckInclLangtekst";
            // 
            // m_lbRecapNiveau
            // 
            resources.ApplyResources(this.m_lbRecapNiveau, "m_lbRecapNiveau");
            this.m_lbRecapNiveau.Name = "m_lbRecapNiveau";
            // 
            // m_cbRecapNiveau
            // 
            this.m_cbRecapNiveau.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_cbRecapNiveau, "m_cbRecapNiveau");
            this.m_cbRecapNiveau.Items.AddRange(new object[] {
            resources.GetString("m_cbRecapNiveau.Items"),
            resources.GetString("m_cbRecapNiveau.Items1"),
            resources.GetString("m_cbRecapNiveau.Items2"),
            resources.GetString("m_cbRecapNiveau.Items3"),
            resources.GetString("m_cbRecapNiveau.Items4"),
            resources.GetString("m_cbRecapNiveau.Items5"),
            resources.GetString("m_cbRecapNiveau.Items6"),
            resources.GetString("m_cbRecapNiveau.Items7")});
            this.m_cbRecapNiveau.Name = "m_cbRecapNiveau";
            // 
            // begrotingControlPanel
            // 
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "|FontData";
            this.begrotingControlPanel.Appearance = appearance8;
            resources.ApplyResources(this.begrotingControlPanel, "begrotingControlPanel");
            // 
            // begrotingControlPanel.ClientArea
            // 
            this.begrotingControlPanel.ClientArea.Controls.Add(this.begrotingExpand);
            this.begrotingControlPanel.ClientArea.Controls.Add(this.m_lblAtlMeldingen);
            this.begrotingControlPanel.ClientArea.Controls.Add(this.m_ckBegroting);
            this.begrotingControlPanel.Name = "begrotingControlPanel";
            this.begrotingControlPanel.UseAppStyling = false;
            // 
            // begrotingExpand
            // 
            resources.ApplyResources(this.begrotingExpand, "begrotingExpand");
            appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance27.Image = global::TalviNix.UI.Properties.Resources.Alles_inklappen_16x16;
            resources.ApplyResources(appearance27, "appearance27");
            resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
            appearance27.ForceApplyResources = "|FontData";
            this.begrotingExpand.Appearance = appearance27;
            this.begrotingExpand.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.begrotingExpand.BackColorInternal = System.Drawing.SystemColors.ControlLightLight;
            this.begrotingExpand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Standalone;
            appearance28.Image = global::TalviNix.UI.Properties.Resources.Alles_uitklappen_16x16;
            resources.ApplyResources(appearance28, "appearance28");
            resources.ApplyResources(appearance28.FontData, "appearance28.FontData");
            appearance28.ForceApplyResources = "|FontData";
            this.begrotingExpand.CheckedAppearance = appearance28;
            this.begrotingExpand.Name = "begrotingExpand";
            this.begrotingExpand.Style = Infragistics.Win.EditCheckStyle.Image;
            this.begrotingExpand.UseAppStyling = false;
            this.begrotingExpand.CheckedChanged += new System.EventHandler(this.begrotingExpand_Click);
            // 
            // m_lblAtlMeldingen
            // 
            resources.ApplyResources(this.m_lblAtlMeldingen, "m_lblAtlMeldingen");
            this.m_lblAtlMeldingen.Name = "m_lblAtlMeldingen";
            // 
            // m_ckBegroting
            // 
            resources.ApplyResources(this.m_ckBegroting, "m_ckBegroting");
            this.m_ckBegroting.Checked = true;
            this.m_ckBegroting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ckBegroting.Name = "m_ckBegroting";
            this.m_ckBegroting.CheckedChanged += new System.EventHandler(this.Begroting_CheckedChanged);
            // 
            // staartPanel
            // 
            this.staartPanel.ClientArea.Controls.Add(this.staartControlPanel);
            this.staartPanel.ClientArea.Controls.Add(this.m_rbHuidigeOpmaakBBD);
            this.staartPanel.ClientArea.Controls.Add(this.m_rbAndereOpmaakBBD);
            this.staartPanel.ClientArea.Controls.Add(this.m_ckGeneraalStaart);
            this.staartPanel.ClientArea.Controls.Add(this.m_ckBgrPostStaartjes);
            this.staartPanel.ClientArea.Controls.Add(this.m_ckBgrBladPagina);
            this.staartPanel.ClientArea.Controls.Add(this.m_cbOpmakenBBD);
            resources.ApplyResources(this.staartPanel, "staartPanel");
            this.staartPanel.Name = "staartPanel";
            // 
            // staartControlPanel
            // 
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "|FontData";
            this.staartControlPanel.Appearance = appearance11;
            // 
            // staartControlPanel.ClientArea
            // 
            this.staartControlPanel.ClientArea.Controls.Add(this.staartExpand);
            this.staartControlPanel.ClientArea.Controls.Add(this.m_ckBegrotingBlad);
            resources.ApplyResources(this.staartControlPanel, "staartControlPanel");
            this.staartControlPanel.Name = "staartControlPanel";
            this.staartControlPanel.UseAppStyling = false;
            // 
            // staartExpand
            // 
            resources.ApplyResources(this.staartExpand, "staartExpand");
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.Image = global::TalviNix.UI.Properties.Resources.Alles_inklappen_16x16;
            resources.ApplyResources(appearance29, "appearance29");
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            appearance29.ForceApplyResources = "|FontData";
            this.staartExpand.Appearance = appearance29;
            this.staartExpand.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.staartExpand.BackColorInternal = System.Drawing.SystemColors.ControlLightLight;
            this.staartExpand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Standalone;
            appearance30.Image = global::TalviNix.UI.Properties.Resources.Alles_uitklappen_16x16;
            resources.ApplyResources(appearance30, "appearance30");
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            appearance30.ForceApplyResources = "|FontData";
            this.staartExpand.CheckedAppearance = appearance30;
            this.staartExpand.Name = "staartExpand";
            this.staartExpand.Style = Infragistics.Win.EditCheckStyle.Image;
            this.staartExpand.UseAppStyling = false;
            this.staartExpand.CheckedChanged += new System.EventHandler(this.staartExpand_Click);
            // 
            // m_ckBegrotingBlad
            // 
            resources.ApplyResources(this.m_ckBegrotingBlad, "m_ckBegrotingBlad");
            this.m_ckBegrotingBlad.Checked = true;
            this.m_ckBegrotingBlad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ckBegrotingBlad.Name = "m_ckBegrotingBlad";
            this.m_ckBegrotingBlad.CheckedChanged += new System.EventHandler(this.BegrotingBlad_CheckedChanged);
            // 
            // m_rbHuidigeOpmaakBBD
            // 
            resources.ApplyResources(this.m_rbHuidigeOpmaakBBD, "m_rbHuidigeOpmaakBBD");
            this.m_rbHuidigeOpmaakBBD.Checked = true;
            this.m_rbHuidigeOpmaakBBD.Name = "m_rbHuidigeOpmaakBBD";
            this.m_rbHuidigeOpmaakBBD.TabStop = true;
            // 
            // m_rbAndereOpmaakBBD
            // 
            resources.ApplyResources(this.m_rbAndereOpmaakBBD, "m_rbAndereOpmaakBBD");
            this.m_rbAndereOpmaakBBD.Name = "m_rbAndereOpmaakBBD";
            this.m_rbAndereOpmaakBBD.CheckedChanged += new System.EventHandler(this.OpmaakBBD_CheckedChanged);
            // 
            // m_ckGeneraalStaart
            // 
            resources.ApplyResources(this.m_ckGeneraalStaart, "m_ckGeneraalStaart");
            this.m_ckGeneraalStaart.Name = "m_ckGeneraalStaart";
            // 
            // m_ckBgrPostStaartjes
            // 
            resources.ApplyResources(this.m_ckBgrPostStaartjes, "m_ckBgrPostStaartjes");
            this.m_ckBgrPostStaartjes.Name = "m_ckBgrPostStaartjes";
            this.m_ckBgrPostStaartjes.CheckedChanged += new System.EventHandler(this.BgrPostStaartjes_CheckedChanged);
            // 
            // m_ckBgrBladPagina
            // 
            resources.ApplyResources(this.m_ckBgrBladPagina, "m_ckBgrBladPagina");
            this.m_ckBgrBladPagina.Name = "m_ckBgrBladPagina";
            // 
            // m_cbOpmakenBBD
            // 
            resources.ApplyResources(this.m_cbOpmakenBBD, "m_cbOpmakenBBD");
            this.m_cbOpmakenBBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbOpmakenBBD.Name = "m_cbOpmakenBBD";
            // 
            // optiesPanel
            // 
            this.optiesPanel.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.optiesPanel.ClientArea.Controls.Add(this.mlbl_WatermerkTekst);
            this.optiesPanel.ClientArea.Controls.Add(this.optiesControlPanel);
            this.optiesPanel.ClientArea.Controls.Add(this.mlbl_WatermerkInst);
            this.optiesPanel.ClientArea.Controls.Add(this.m_cbWatermerk);
            this.optiesPanel.ClientArea.Controls.Add(this.m_lbKopVoetBestand);
            this.optiesPanel.ClientArea.Controls.Add(this.m_TxtWatermerk);
            this.optiesPanel.ClientArea.Controls.Add(this.m_cbKVB);
            this.optiesPanel.ClientArea.Controls.Add(this.m_ckUitlijnenPagina);
            resources.ApplyResources(this.optiesPanel, "optiesPanel");
            this.optiesPanel.Name = "optiesPanel";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBox1.Controls.Add(this.m_rbUitlijnenVerschalen);
            this.ultraGroupBox1.Controls.Add(this.m_rbUitlijnenVersmallen);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // m_rbUitlijnenVerschalen
            // 
            resources.ApplyResources(this.m_rbUitlijnenVerschalen, "m_rbUitlijnenVerschalen");
            this.m_rbUitlijnenVerschalen.Name = "m_rbUitlijnenVerschalen";
            this.m_rbUitlijnenVerschalen.CheckedChanged += new System.EventHandler(this.Opmaak_CheckedChanged);
            // 
            // m_rbUitlijnenVersmallen
            // 
            resources.ApplyResources(this.m_rbUitlijnenVersmallen, "m_rbUitlijnenVersmallen");
            this.m_rbUitlijnenVersmallen.Name = "m_rbUitlijnenVersmallen";
            this.m_rbUitlijnenVersmallen.CheckedChanged += new System.EventHandler(this.Opmaak_CheckedChanged);
            // 
            // mlbl_WatermerkTekst
            // 
            resources.ApplyResources(this.mlbl_WatermerkTekst, "mlbl_WatermerkTekst");
            this.mlbl_WatermerkTekst.Name = "mlbl_WatermerkTekst";
            // 
            // optiesControlPanel
            // 
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(appearance14, "appearance14");
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            appearance14.ForceApplyResources = "|FontData";
            this.optiesControlPanel.Appearance = appearance14;
            resources.ApplyResources(this.optiesControlPanel, "optiesControlPanel");
            // 
            // optiesControlPanel.ClientArea
            // 
            this.optiesControlPanel.ClientArea.Controls.Add(this.optiesExpand);
            this.optiesControlPanel.ClientArea.Controls.Add(this.optiesLabel);
            this.optiesControlPanel.Name = "optiesControlPanel";
            this.optiesControlPanel.UseAppStyling = false;
            // 
            // optiesExpand
            // 
            resources.ApplyResources(this.optiesExpand, "optiesExpand");
            appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance31.Image = global::TalviNix.UI.Properties.Resources.Alles_inklappen_16x16;
            resources.ApplyResources(appearance31, "appearance31");
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            appearance31.ForceApplyResources = "|FontData";
            this.optiesExpand.Appearance = appearance31;
            this.optiesExpand.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optiesExpand.BackColorInternal = System.Drawing.SystemColors.ControlLightLight;
            this.optiesExpand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Standalone;
            appearance32.Image = global::TalviNix.UI.Properties.Resources.Alles_uitklappen_16x16;
            resources.ApplyResources(appearance32, "appearance32");
            resources.ApplyResources(appearance32.FontData, "appearance32.FontData");
            appearance32.ForceApplyResources = "|FontData";
            this.optiesExpand.CheckedAppearance = appearance32;
            this.optiesExpand.Name = "optiesExpand";
            this.optiesExpand.Style = Infragistics.Win.EditCheckStyle.Image;
            this.optiesExpand.UseAppStyling = false;
            this.optiesExpand.CheckedChanged += new System.EventHandler(this.optiesExpand_Click);
            // 
            // optiesLabel
            // 
            resources.ApplyResources(this.optiesLabel, "optiesLabel");
            this.optiesLabel.Name = "optiesLabel";
            // 
            // mlbl_WatermerkInst
            // 
            resources.ApplyResources(this.mlbl_WatermerkInst, "mlbl_WatermerkInst");
            this.mlbl_WatermerkInst.Name = "mlbl_WatermerkInst";
            // 
            // m_cbWatermerk
            // 
            resources.ApplyResources(this.m_cbWatermerk, "m_cbWatermerk");
            this.m_cbWatermerk.FormattingEnabled = true;
            this.m_cbWatermerk.Items.AddRange(new object[] {
            resources.GetString("m_cbWatermerk.Items"),
            resources.GetString("m_cbWatermerk.Items1"),
            resources.GetString("m_cbWatermerk.Items2")});
            this.m_cbWatermerk.Name = "m_cbWatermerk";
            this.m_cbWatermerk.SelectedIndexChanged += new System.EventHandler(this.m_cbWatermerk_SelectedIndexChanged);
            // 
            // m_lbKopVoetBestand
            // 
            resources.ApplyResources(this.m_lbKopVoetBestand, "m_lbKopVoetBestand");
            this.m_lbKopVoetBestand.Name = "m_lbKopVoetBestand";
            // 
            // m_TxtWatermerk
            // 
            resources.ApplyResources(this.m_TxtWatermerk, "m_TxtWatermerk");
            this.m_TxtWatermerk.Name = "m_TxtWatermerk";
            // 
            // m_cbKVB
            // 
            resources.ApplyResources(this.m_cbKVB, "m_cbKVB");
            this.m_cbKVB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbKVB.Name = "m_cbKVB";
            // 
            // m_ckUitlijnenPagina
            // 
            resources.ApplyResources(this.m_ckUitlijnenPagina, "m_ckUitlijnenPagina");
            this.m_ckUitlijnenPagina.Name = "m_ckUitlijnenPagina";
            // 
            // okCancelPanel
            // 
            this.okCancelPanel.ClientArea.Controls.Add(this.m_pbAnnuleren);
            this.okCancelPanel.ClientArea.Controls.Add(this.m_pbOk);
            resources.ApplyResources(this.okCancelPanel, "okCancelPanel");
            this.okCancelPanel.Name = "okCancelPanel";
            // 
            // m_pbAnnuleren
            // 
            resources.ApplyResources(this.m_pbAnnuleren, "m_pbAnnuleren");
            this.m_pbAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_pbAnnuleren.Name = "m_pbAnnuleren";
            // 
            // m_pbOk
            // 
            resources.ApplyResources(this.m_pbOk, "m_pbOk");
            this.m_pbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_pbOk.Name = "m_pbOk";
            this.m_pbOk.Click += new System.EventHandler(this.Ok_Click);
            // 
            // onderdelenGroupBox
            // 
            this.onderdelenGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            resources.ApplyResources(this.onderdelenGroupBox, "onderdelenGroupBox");
            this.onderdelenGroupBox.Name = "onderdelenGroupBox";
            // 
            // optieGroupBox
            // 
            this.optieGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            resources.ApplyResources(this.optieGroupBox, "optieGroupBox");
            this.optieGroupBox.Name = "optieGroupBox";
            // 
            // BPrintBegrotingDlg
            // 
            this.AcceptButton = this.m_pbOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_pbAnnuleren;
            this.Controls.Add(this.okCancelPanel);
            this.Controls.Add(this.optiesPanel);
            this.Controls.Add(this.optieGroupBox);
            this.Controls.Add(this.staartPanel);
            this.Controls.Add(this.begrotingPanel);
            this.Controls.Add(this.onderdelenGroupBox);
            this.Controls.Add(this.algemeenPanel);
            this.Controls.Add(this.printerPanel);
            this.Name = "BPrintBegrotingDlg";
            this.Load += new System.EventHandler(this.BPrintBegrotingDlg_Load);
            this.printerControlPanel.ClientArea.ResumeLayout(false);
            this.printerControlPanel.ClientArea.PerformLayout();
            this.printerControlPanel.ResumeLayout(false);
            this.printerControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printerExpand)).EndInit();
            this.printerPanel.ClientArea.ResumeLayout(false);
            this.printerPanel.ClientArea.PerformLayout();
            this.printerPanel.ResumeLayout(false);
            this.algemeenPanel.ClientArea.ResumeLayout(false);
            this.algemeenPanel.ClientArea.PerformLayout();
            this.algemeenPanel.ResumeLayout(false);
            this.algemeenPanel.PerformLayout();
            this.begrotingPanel.ClientArea.ResumeLayout(false);
            this.begrotingPanel.ClientArea.PerformLayout();
            this.begrotingPanel.ResumeLayout(false);
            this.begrotingHoePanel.ClientArea.ResumeLayout(false);
            this.begrotingHoePanel.ClientArea.PerformLayout();
            this.begrotingHoePanel.ResumeLayout(false);
            this.begrotingHoePanel.PerformLayout();
            this.begrotingHoeControlPanel.ClientArea.ResumeLayout(false);
            this.begrotingHoeControlPanel.ClientArea.PerformLayout();
            this.begrotingHoeControlPanel.ResumeLayout(false);
            this.begrotingHoeControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.begrotingHoeExpand)).EndInit();
            this.begrotingWatPanel.ClientArea.ResumeLayout(false);
            this.begrotingWatPanel.ClientArea.PerformLayout();
            this.begrotingWatPanel.ResumeLayout(false);
            this.begrotingWatControlPanel.ClientArea.ResumeLayout(false);
            this.begrotingWatControlPanel.ClientArea.PerformLayout();
            this.begrotingWatControlPanel.ResumeLayout(false);
            this.begrotingWatControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.begrotingWatExpand)).EndInit();
            this.begrotingControlPanel.ClientArea.ResumeLayout(false);
            this.begrotingControlPanel.ClientArea.PerformLayout();
            this.begrotingControlPanel.ResumeLayout(false);
            this.begrotingControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.begrotingExpand)).EndInit();
            this.staartPanel.ClientArea.ResumeLayout(false);
            this.staartPanel.ClientArea.PerformLayout();
            this.staartPanel.ResumeLayout(false);
            this.staartControlPanel.ClientArea.ResumeLayout(false);
            this.staartControlPanel.ClientArea.PerformLayout();
            this.staartControlPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.staartExpand)).EndInit();
            this.optiesPanel.ClientArea.ResumeLayout(false);
            this.optiesPanel.ClientArea.PerformLayout();
            this.optiesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.optiesControlPanel.ClientArea.ResumeLayout(false);
            this.optiesControlPanel.ClientArea.PerformLayout();
            this.optiesControlPanel.ResumeLayout(false);
            this.optiesControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optiesExpand)).EndInit();
            this.okCancelPanel.ClientArea.ResumeLayout(false);
            this.okCancelPanel.ClientArea.PerformLayout();
            this.okCancelPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.onderdelenGroupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optieGroupBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region private class

        /// <summary>
        /// Keeps the height and position of the collapsible panels consistent. Collapsing a panel
        /// shrinks it to its header panel and moves everything below it up.
        /// </summary>
        private class BExpandPanelManager {

            // lokale class om de status van de panels bij te houden
            internal class BControlStatus {
                /// <summary>
                /// The panel whose height changes when it collapses.
                /// </summary>
                private readonly Control m_Control; // het control zelf
                /// <summary>
                /// The header panel that stays visible when collapsed. It is null for fixed
                /// sections.
                /// </summary>
                private readonly Control m_ControlPanel; // het controlpanel van het control
                /// <summary>
                /// Either the form or the estimate panel. An UltraPanel parent is resized together
                /// with the panel.
                /// </summary>
                private readonly Control m_ParentControl; // het parent control van het control
                /// <summary>
                /// Flipped by ToggleExpand before the heights are changed.
                /// </summary>
                private bool m_Expanded; // expanded of collapsed
                /// <summary>
                /// Fixed at construction. False would hide the panel completely in
                /// InstellenPanelStatus.
                /// </summary>
                private readonly bool m_Visible; // zichtbaar of niet
                /// <summary>
                /// Full height, recorded at construction and used to restore the panel on expand.
                /// </summary>
                private int m_ExpandedHoogte; // oorspronkelijke hoogte

                public Control _Control {
                    get { return m_Control; }
                }

                public Control _ControlPanel {
                    get { return m_ControlPanel; }
                }

                public bool _Expanded {
                    get { return m_Expanded; }
                    set { m_Expanded = value; }
                }

                public Control _ParentControl {
                    get { return m_ParentControl; }
                }

                public bool _Visible {
                    get { return m_Visible; }
                }

                public int _ExpandedHoogte {
                    get { return m_ExpandedHoogte; }
                    set { m_ExpandedHoogte = value; }
                }
                /// <summary>
                /// The visible flag defaults to true, and every status built in
                /// InitExpandPanelManager relies on that default.
                /// </summary>
                public BControlStatus(Control control, Control controlPanel, Control parentControl, bool expanded, bool visible = true) {
                    m_Control = control;
                    m_ControlPanel = controlPanel;
                    m_ParentControl = parentControl;
                    m_Expanded = expanded;
                    m_Visible = visible;
                    // The height at construction is taken as the expanded height. Statuses must
                    // therefore be built before any panel is collapsed, or the collapsed height
                    // would be remembered as the full height.
                    m_ExpandedHoogte = m_Control.Height;
                }

            }

            /// <summary>
            /// Replaced by the list from InitExpandPanelManager. The empty starting list only
            /// matters before that.
            /// </summary>
            private List<BControlStatus> m_TopLevelControls = new List<BControlStatus>();
            private List<BControlStatus> m_BegrotingLevelControls = new List<BControlStatus>();

            #region public properties
            public List<BControlStatus> _TopLevelControls {
                get { return m_TopLevelControls; }
                set { m_TopLevelControls = value; }
            }

            public List<BControlStatus> _BegrotingLevelControls {
                get { return m_BegrotingLevelControls; }
                set { m_BegrotingLevelControls = value; }
            }

            /// <summary>
            /// False while saved states are restored, so the expand handlers do nothing. It is set
            /// to true at the end of InitExpandPanelManager.
            /// </summary>
            public bool _InitDone { get; set; }
            #endregion

            #region constructor
            public BExpandPanelManager() {

            }
            #endregion

            #region private/internal methods

            /// <summary>
            /// Moves every panel after startControl up by diff (down when diff is negative). The
            /// list order must match the vertical order on screen, because only entries after
            /// startControl are moved.
            /// </summary>
            internal void VerplaatsPanels(BControlStatus startControl, List<BControlStatus> controlCollectie, int diff) {
                // Entries up to and including startControl stay in place.
                bool startControlFound = false;
                foreach (BControlStatus controlStatus in controlCollectie) {
                    // The flag is set after this check, so startControl itself is never moved.
                    if (startControlFound) {
                        // Only the Y coordinate changes. X stays as placed in the designer.
                        controlStatus._Control.Location = new Point(controlStatus._Control.Location.X, controlStatus._Control.Location.Y - diff);
                    }
                    // Compared by reference, so a startControl that is not in the list moves
                    // nothing.
                    if (controlStatus == startControl) {
                        startControlFound = true;
                    }
                }
            }

            /// <summary>
            /// Applies the stored collapsed or hidden state once the form is laid out, and returns
            /// the total height freed. Sub-panels are only handled when their parent is expanded,
            /// because a collapsed parent already hides them.
            /// </summary>
            internal int InstellenPanelStatus(UltraPanel begrotingPanel) {
                // Example: a collapsed tail panel of 180 with a header of 30 frees 150, and a
                // collapsed sub-panel freeing 100 brings the total to 250.
                int correctie = 0;

                // eerst bepalen we de hoogte van alle niet zichtbare panels op het hoogste niveau
                correctie += InstellenPanelStatus(m_TopLevelControls, 1);

                // Verder bepalen we de hoogte van alle niet zichtbare panels op het tweede niveau
                BControlStatus statusBegrotingPanel = m_TopLevelControls.Find(c => c._Control == begrotingPanel);
                // A missing estimate panel status also skips the sub-panels.
                if (statusBegrotingPanel != null && statusBegrotingPanel._Expanded) {
                    correctie += InstellenPanelStatus(m_BegrotingLevelControls, 2);
                }
                return correctie;
            }

            /// <summary>
            /// For each hidden or collapsed panel, this shrinks it and moves the panels below it
            /// up. The freed heights are summed into the return value.
            /// </summary>
            internal int InstellenPanelStatus(List<BControlStatus> controlCollection, int niveau) {
                int correctie = 0;

                foreach (BControlStatus controlStatus in controlCollection) {
                    // Reset for each panel so the parent adjustment below uses only this panel's
                    // freed height, which is 0 for an expanded panel.
                    int deltaPanel = 0;
                    // Invisible panels free their full height. Collapsed panels free only the part
                    // below their header.
                    if (!controlStatus._Visible) {
                        // A hidden panel frees its whole height, and every panel after it moves up
                        // by that much.
                        deltaPanel = controlStatus._Control.Height;
                        controlStatus._Control.Visible = false;
                        // onderliggende panels omhoog schuiven
                        VerplaatsPanels(controlStatus, controlCollection, deltaPanel);

                        correctie += deltaPanel;
                    } else if (!controlStatus._Expanded) {
                        Control control = controlStatus._Control;
                        // A panel without a header panel cannot be collapsed, so it keeps its
                        // height even when marked collapsed.
                        if (controlStatus._ControlPanel != null) {
                            // Example: a full height of 200 with a header of 30 frees 170 and
                            // leaves the header showing.
                            deltaPanel = controlStatus._ExpandedHoogte - controlStatus._ControlPanel.Height;
                            control.Height = controlStatus._ControlPanel.Height;
                            // onderliggende panels omhoog schuiven
                            VerplaatsPanels(controlStatus, controlCollection, deltaPanel);

                            correctie += deltaPanel;
                        }
                    }
                    // afhankelijk van het niveau kunnen er aanpassingen voor parents plaatsvinden
                    if (controlStatus._ParentControl is UltraPanel) {
                        // This lookup only searches the top-level list, so any UltraPanel used as
                        // a parent must be registered there.
                        BControlStatus parentControlstatus = m_TopLevelControls.Find(c => c._Control == controlStatus._ParentControl);
                        if (parentControlstatus._Expanded) {
                            // The parent's own height shrinks by the same amount, and the
                            // top-level panels after it move up.
                            controlStatus._ParentControl.Height -= deltaPanel;
                            // alle volgende panels moeten omhoog geschoven worden
                            VerplaatsPanels(parentControlstatus, m_TopLevelControls, deltaPanel);
                        }
                    }
                }
                return correctie;
            }

            /// <summary>
            /// Flips one panel between expanded and collapsed and returns how much the content
            /// shrank. The value is positive on collapse and negative on expand, so callers pass
            /// -diff to grow or shrink the form.
            /// </summary>
            internal int ToggleExpand(Control control, int niveau) {
                int correctie = 0;

                // status van het panel bepalen en zo ja, dan aanpassen
                List<BControlStatus> controlCollection = (niveau == 1) ? m_TopLevelControls : m_BegrotingLevelControls;
                BControlStatus controlStatus = controlCollection.Find(c => c._Control == control);
                // An unregistered control gives 0, so callers change nothing.
                if (controlStatus != null) {
                    // Flipped first, so the branch below handles the new state.
                    controlStatus._Expanded = !controlStatus._Expanded;
                    int hoogte = 0;
                    if (controlStatus._Expanded) {
                        // Example: expanded height 200, header panel 30. Collapsing gives 200 - 30
                        // = 170, expanding gives 30 - 200 = -170.
                        correctie = controlStatus._ControlPanel.Height - controlStatus._ExpandedHoogte;
                        hoogte = controlStatus._ExpandedHoogte;
                    } else {
                        // Collapsing uses the current height, which also covers a parent that was
                        // already reduced for collapsed sub-panels.
                        correctie = controlStatus._Control.Height - controlStatus._ControlPanel.Height;
                        hoogte = controlStatus._ControlPanel.Height;
                    }
                    // A height of zero would hide the header panel too, so the panel is only
                    // resized when there is something left to show.
                    if (hoogte > 0) {
                        // When the estimate panel is expanded again, its sub-panels that are still
                        // collapsed keep their header height. The returned correction and the new
                        // height are reduced by what those sub-panels no longer take up.
                        if (niveau == 1 && controlStatus._Expanded && (controlStatus._Control == m_BegrotingLevelControls[0]._ParentControl)) {
                            int index = 0;
                            foreach (BControlStatus begrotingLevelControl in m_BegrotingLevelControls) {
                                if (!begrotingLevelControl._Expanded) {
                                    // Example: the estimate panel expands from 30 to 400, giving
                                    // -370. A collapsed sub-panel of 150 with a header of 25 takes
                                    // 125 less, so correctie becomes -245 and the new height 275.
                                    int consistentie = begrotingLevelControl._ExpandedHoogte - begrotingLevelControl._ControlPanel.Height;
                                    correctie += consistentie;
                                    hoogte -= consistentie;
                                    begrotingLevelControl._Control.Height = begrotingLevelControl._ControlPanel.Height;
                                    if (index > 0) {
                                        // The gap between two neighbouring sub-panels is measured
                                        // on their current positions, before the panel is moved.
                                        int tussenruimte = m_BegrotingLevelControls[index]._Control.Top - m_BegrotingLevelControls[index - 1]._Control.Bottom - 1;
                                        VerplaatsPanels(m_BegrotingLevelControls[0], m_BegrotingLevelControls, tussenruimte);
                                    }
                                }
                                index++;
                            }
                        }
                        // Applied after the sub-panel correction, so the parent opens only as far
                        // as its collapsed sub-panels allow.
                        controlStatus._Control.Height = hoogte;

                        // verplaats de panels van level niveau
                        VerplaatsPanels(controlStatus, controlCollection, correctie);
                    }
                    // Sub-panels sit inside a top-level panel, so the top-level panels below that
                    // parent also have to move by the same amount.
                    if (niveau != 1 && niveau == 2) {
                        // verplaats de panels van bovenliggend niveau
                        BControlStatus tweedeControlStatus = m_TopLevelControls.Find(c => c._Control == controlStatus._ParentControl);
                        // Moves the top-level panels after the parent by the same amount, so the
                        // form's sections stay stacked without gaps.
                        VerplaatsPanels(tweedeControlStatus, m_TopLevelControls, correctie);
                    }
                }
                // Positive after collapsing, negative after expanding, and 0 when the control is
                // not registered.
                return correctie;
            }

            /// <summary>
            /// Measured over top-level panels only, because sub-panels are already included in
            /// their parent's height.
            /// </summary>
            internal int BerekenBenodigdeHoogte() {
                int hoogte = 0;
                // Each top-level panel's current height counts: collapsed panels at their header
                // height, fixed panels in full.
                foreach (BControlStatus controlStatus in m_TopLevelControls) {
                    hoogte += controlStatus._Control.Height;
                }
                // The panel heights are summed and a fixed 63 is added on top, so panels totalling
                // 600 give a required client height of 663.
                return hoogte + (8 + 21 + 7 + 25 + 2);
            }
            #endregion

        }

        #endregion
    }

}
