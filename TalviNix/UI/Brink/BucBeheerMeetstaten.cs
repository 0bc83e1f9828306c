/*
 * Shows a list of BMeetstaat sheets with model name, description and two link counts, and offers a
 * context menu to open, rename, update descriptions, delete selected sheets or delete sheets with
 * no links. Rows are rebuilt from m_Meetstaten by Verversen, filtered by m_ModelId, and each row's
 * Tag holds its sheet so handlers and GeefGeselecteerdeMeetstaten can map rows back to objects.
 * Changes run through m_MeetstaatDocument, and batch actions are bracketed by GroepeerOpdrachten()
 * and GroepeerOpdrachten(text) in a finally block. After a change, a static counter shared by all
 * instances is increased; each full refresh copies it into the instance field so callers can
 * compare the two.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.BL.Brink;
using TalviNix.UI.Programma;
using TalviNix.DependencyConfiguration;
using Microsoft.ApplicationInsights;
using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Brink {
    /// <summary>
    /// Summary description for BucBeheerMeetstaten.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class BucBeheerMeetstaten : BucListview {
        /// <summary>
        /// Resolved from the container when the control is built; used only to show the message
        /// returned by a failed single delete.
        /// </summary>
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        /// <summary>
        /// Each menu handler records its own fixed name through this client before doing any work.
        /// </summary>
        private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();

        /// <summary>
        /// eMeetstaatBeheer
        /// </summary>
        public enum EMeetstaatBeheer {
            /// <summary>
            /// Meetstaat beheer vanuit het modelgegeven
            /// </summary>
            VanuitModel = 1,

            /// <summary>
            /// Meetstaat beheer vanuit het meetstaatgegeven
            /// </summary>
            VanuitMeetstaat = 2,
        }

        // Standaard collectienaam van de Button tools
        private const string CMNU_BEHEER = "Beheer";
        /// <summary>
        /// These keys must equal the keys of the button tools created in InitializeComponent,
        /// because the ToolClick switch and MaakPopupMenu look tools up by them.
        /// </summary>
        private const string CMNU_OPENEN = "Openen";
        private const string CMNU_HERNOEMEN = "Hernoemen";
        private const string CMNU_OMSCHRIJVING = "Omschrijving";
        private const string CMNU_VERWIJDEREN = "Verwijderen";
        /// <summary>
        /// The tool key is "Verwijder"; it starts the removal of every listed sheet whose first
        /// link count is empty.
        /// </summary>
        private const string CMNU_VERWIJDER_ONGEBRUIKTE_MEETSTATEN = "Verwijder";

        #region subitemnummers
        /// <summary>
        /// Sub-item 1 holds the description; index 0 (this value minus one) holds the model name,
        /// as VerversMeetstaat uses.
        /// </summary>
        private const int c_SubItemNr_MeetstaatOmschrijving = 1;
        /// <summary>
        /// Sub-item 2 is the first count column and 3 the second; the delete handlers treat empty
        /// trimmed text in column 2 as a sheet without links.
        /// </summary>
        private const int c_SubItemNr_AantalKoppelingen = 2;
        #endregion

        #region velden

        /// <summary>
        /// Holds the caller's list reference and is replaced by Verversen(meetstaten, modelId);
        /// when null, a refresh leaves the view empty.
        /// </summary>
        private IList<BMeetstaat> m_Meetstaten;
        /// <summary>
        /// Set once in the constructor; the handlers check it for null before issuing commands.
        /// </summary>
        private readonly IMeetstaatDocument m_MeetstaatDocument;
        /// <summary>
        /// Starts at 0, so every model is shown until a Verversen overload sets a filter; it also
        /// chooses the confirmation text in cmVerwOngebruikt_Click.
        /// </summary>
        private int m_ModelId;                    // if <=0, dan alle modellen

        /// <summary>
        /// Snapshot of s_MeetstaatModelVersie taken at the end of each full refresh.
        /// </summary>
        private int m_MeetstaatModelVersie;

        /// <summary>
        /// Meetstaatmodelversie: wordt aan het begin op 1 gezet, bij iedere wijziging wordt het nr verhoogd.
        /// </summary>
        public int _MeetstaatModelVersie {
            // Returns the snapshot from the last refresh; if it differs from
            // GeefMeetstaatModelVersie, some instance has changed the list since then.
            get {
                return m_MeetstaatModelVersie;
            }
        }

        /// <summary>
        /// Verwijder meetstaat handler
        /// </summary>
        public IVerwijderMeetstaatHandler VerwijderMeetstaatHandler { get; set; }

        /// <summary>
        /// Created in InitializeComponent with its ToolClick wired to m_ToolbarsManager_ToolClick;
        /// MaakPopupMenu attaches its "Beheer" popup as this control's context menu.
        /// </summary>
        private UltraToolbarsManager m_ToolbarsManager;
        private Infragistics.Win.Misc.UltraPanel BucTitel_Fill_Panel;
        private UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _BucTitel_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Owns the toolbars manager, which is created with this container, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Voeg een statische variabele toe om de versie bij te houden
        private static int s_MeetstaatModelVersie = 1;

        #endregion

        #region constructoren
        /// <summary>
        /// BucBeheerMeetstaten.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="meetstaatDocument"></param>
        /// <param name="meetstaten"></param>
        /// <param name="indialog"></param>
        /// <param name="alleenLezen"></param>
        public BucBeheerMeetstaten(ContainerControl parent, IMeetstaatDocument meetstaatDocument, IList<BMeetstaat> meetstaten, bool indialog, bool alleenLezen)
            : base(parent) {
            // Must run before Init, because MaakPopupMenu uses the toolbars manager created here.
            InitializeComponent();

            m_MeetstaatDocument = meetstaatDocument;
            m_Meetstaten = meetstaten;

            // Init adds the columns and the menu only; no rows are added here.
            Init(indialog, alleenLezen);
        }
        #endregion

        #region methoden
        /// <summary>
        /// In dialog mode only the columns are made: no context menu, and the title and
        /// product-name flag keep their base values.
        /// </summary>
        void Init(bool indialog, bool alleenLezen) {
            MaakKolommen();

            if (!indialog) {
                // The menu is built even when read-only; only the changing tools are disabled.
                MaakPopupMenu(alleenLezen);

                // als het geen zelfstandige beheerlijst is, dan den titel aanpassen
                _Titel = string.Format(ProjectResources.BRB0511, m_MeetstaatDocument._DocumentSoortLidwoord);
                _ToonProductNaam = false;
            }
        }

        /// <summary>
        /// Column order model, description, count, count must match the four-element array filled
        /// in Verversen and the sub-item constants 1, 2 and 2+1.
        /// </summary>
        void MaakKolommen() {
            ColumnHeader ch1 = new ColumnHeader();
            ch1.Text = ProjectResources.BRB0227; /*Model*/
            ch1.Width = 100;

            ColumnHeader ch2 = new ColumnHeader();
            ch2.Text = ProjectResources.BRB0353; /*Omschrijving */
            ch2.Width = 400;

            ColumnHeader ch3 = new ColumnHeader();
            ch3.Text = ProjectResources.BRB0512/*Koppelingen*/;
            ch3.Width = 70;
            // Right alignment works together with the left padding Verversen adds to the count
            // texts.
            ch3.TextAlign = HorizontalAlignment.Right;

            ColumnHeader ch4 = new ColumnHeader();
            ch4.Text = ProjectResources.BRB0513; /*Kopp.(I)*/
            ch4.Width = 70;
            ch4.TextAlign = HorizontalAlignment.Right;

            _ListView.Columns.AddRange(new ColumnHeader[] { ch1, ch2, ch3, ch4 });
        }

        /// <summary>
        /// Verversen.
        /// </summary>
        /// <param name="meetstaten"></param>
        /// <param name="modelId"></param>
        public void Verversen(IList<BMeetstaat> meetstaten, int modelId) {
            // Both the list and the filter are replaced before the full refresh.
            m_ModelId = modelId;
            m_Meetstaten = meetstaten;

            Verversen(ETeVerversen.Alles);
        }

        /// <summary>
        /// Verversen.
        /// </summary>
        /// <param name="modelId"></param>
        public void Verversen(int modelId) {
            // Keeps the current list and changes only the model filter before the full refresh.
            m_ModelId = modelId;

            Verversen(ETeVerversen.Alles);
        }

        /// <summary>
        /// Verversen.
        /// </summary>
        /// <param name="teVerversen"></param>
        /// <param name="view"></param>
        public override void Verversen(ETeVerversen teVerversen, int view) {
            //int view wordt niet gebruikt
            Verversen(teVerversen);
        }

        /// <summary>
        /// Verversen.
        /// </summary>
        /// <param name="teVerversen"></param>
        public override void Verversen(ETeVerversen teVerversen) {
            // onthoud de huidig geselecteerde index
            int focusedIndex = (_ListView.FocusedItem != null) ? _ListView.FocusedItem.Index : -1;

            // Cleared before the null check, so a null list still ends with an empty view.
            _ListView.Items.Clear();

            if (m_Meetstaten == null) {
                return;
            }

            // Reused for every row, since each ListViewItem builds its own sub-items from the
            // array's strings.
            string[] sa = new string[4];
            ListViewItem lvi;
            // Starts at 1, so the padding pass only runs when some count has two or more digits.
            int maxLengte = 1;
            List<ListViewItem> items = new List<ListViewItem>();

            // alle meetstaten tonen
            foreach (BMeetstaat meetstaat in m_Meetstaten) {
                // A model id of zero or less shows every sheet, as noted on m_ModelId.
                if (m_ModelId <= 0 || meetstaat._Model._ModelId == m_ModelId) {
                    int overige;
                    // The return value fills the first count column and the out value the second.
                    int n = meetstaat._MeetstaatDocument.GeefAantalKoppelingen(meetstaat, out overige);

                    sa[0] = meetstaat._Model._Naam;
                    sa[1] = meetstaat._Omschrijving;
                    // Counts of zero or less become empty text, which the delete handlers read as
                    // "no links".
                    sa[2] = n > 0 ? n.ToString() : string.Empty;
                    sa[3] = overige > 0 ? overige.ToString() : string.Empty;

                    // Example: counts 7 and 12 give maxLengte 2, so the padding pass turns "7"
                    // into " 7" and an empty count into "  ".
                    if (maxLengte < sa[2].Length) maxLengte = sa[2].Length;
                    if (maxLengte < sa[3].Length) maxLengte = sa[3].Length;

                    lvi = new ListViewItem(sa);
                    lvi.ImageIndex = 0;
                    lvi.Tag = meetstaat;
                    items.Add(lvi);
                }
            }
            // All rows are added in one AddRange call after the loop.
            _ListView.Items.AddRange(items.ToArray());

            if (maxLengte > 1) {
                // Spaties toevoegen t.b.v. gerechts uitlijnen kms
                String s;
                foreach (ListViewItem item in _ListView.Items) {
                    s = item.SubItems[c_SubItemNr_AantalKoppelingen].Text;
                    // An empty count becomes only spaces, which the delete handlers still see as
                    // empty after Trim.
                    item.SubItems[c_SubItemNr_AantalKoppelingen].Text = s.PadLeft(maxLengte);
                    s = item.SubItems[c_SubItemNr_AantalKoppelingen + 1].Text;
                    item.SubItems[c_SubItemNr_AantalKoppelingen + 1].Text = s.PadLeft(maxLengte);
                }
            }

            // selecteer het huidig geselecteerde item weer (indien mogelijk)
            if (focusedIndex != -1 && focusedIndex < _ListView.Items.Count) {
                // Focus is restored by position, not by sheet, so if rows were added or removed
                // another sheet may get the focus.
                _ListView.Items[focusedIndex].Focused = true;
                _ListView.Items[focusedIndex].Selected = true;
            }

            // set MeetstaatModelversie
            m_MeetstaatModelVersie = s_MeetstaatModelVersie; // Kopieer de statische waarde naar de veldvariabele

        }

        /// <summary>
        /// VerversMeetstaat.
        /// </summary>
        /// <param name="meetstaat"></param>
        public void VerversMeetstaat(BMeetstaat meetstaat) {
            // Finds the row by reference equality between its Tag and the given sheet.
            foreach (ListViewItem item in _ListView.Items) {
                BMeetstaat m = item.Tag as BMeetstaat;
                if (m == meetstaat) {
                    int nrKoppelingModel, nrKoppelingIxtavo;
                    nrKoppelingModel = m._MeetstaatDocument.GeefAantalKoppelingen(m, out nrKoppelingIxtavo);
                    // The width comes from the row's current text, so padding keeps the width of
                    // the last full refresh; with width 2 a new count of 123 stays "123" because
                    // PadLeft never shortens.
                    int maxLengte = item.SubItems[c_SubItemNr_AantalKoppelingen].Text.Length;

                    // Index 0 is the model name column.
                    item.SubItems[c_SubItemNr_MeetstaatOmschrijving - 1].Text = m._Model._Naam;
                    item.SubItems[c_SubItemNr_MeetstaatOmschrijving].Text = m._Omschrijving;

                    // Spaties toevoegen t.b.v. gerechts uitlijnen kms
                    string s = nrKoppelingModel > 0 ? nrKoppelingModel.ToString() : string.Empty;
                    item.SubItems[c_SubItemNr_AantalKoppelingen].Text = s.PadLeft(maxLengte);
                    string a = nrKoppelingIxtavo > 0 ? nrKoppelingIxtavo.ToString() : string.Empty;
                    item.SubItems[c_SubItemNr_AantalKoppelingen + 1].Text = a.PadLeft(maxLengte);
                    // Only the first matching row is updated; without a match nothing changes.
                    return;
                }
            }
        }

        /// <summary>
        /// Increases the counter shared by all instances but not this instance's snapshot; after a
        /// rename, which refreshes first and then calls this, the snapshot is one behind until the
        /// next refresh.
        /// </summary>
        private static void MeetstaatLijstGewijzigd() {
            s_MeetstaatModelVersie++;
        }

        /// <summary>
        /// GeefGeselecteerdeMeetstaten.
        /// </summary>
        /// <returns></returns>
        public IList<BMeetstaat> GeefGeselecteerdeMeetstaten() {
            // Collects the Tag of each selected row in list order; rows without a BMeetstaat tag
            // are skipped, and nothing selected gives an empty list.
            List<BMeetstaat> tekenreeksen = new List<BMeetstaat>();
            foreach (ListViewItem item in _ListView.SelectedItems) {
                BMeetstaat m = item.Tag as BMeetstaat;
                if (m != null)
                    tekenreeksen.Add(m);
            }
            return tekenreeksen;
        }

        /// <summary>
        /// GeefMeetstaatModelVersie.
        /// </summary>
        /// <returns></returns>
        public static int GeefMeetstaatModelVersie() {
            // Static, so it reports changes made through any instance.
            return s_MeetstaatModelVersie;
        }

        #endregion

        #region toolbars
        void MaakPopupMenu(bool alleenLezen) {
            // Attaches the "Beheer" popup as this control's context menu.
            m_ToolbarsManager.SetContextMenuUltra(this, CMNU_BEHEER);

            // Openen stays enabled in read-only mode; only the four changing tools follow
            // alleenLezen.
            m_ToolbarsManager.Tools[CMNU_HERNOEMEN].SharedProps.Enabled = !alleenLezen;
            m_ToolbarsManager.Tools[CMNU_OMSCHRIJVING].SharedProps.Enabled = !alleenLezen;
            m_ToolbarsManager.Tools[CMNU_VERWIJDEREN].SharedProps.Enabled = !alleenLezen;
            m_ToolbarsManager.Tools[CMNU_VERWIJDER_ONGEBRUIKTE_MEETSTATEN].SharedProps.Enabled = !alleenLezen;
        }

        /// <summary>
        /// Dispatches on the tool key; keys not listed are ignored.
        /// </summary>
        void m_ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {

            if (e.Tool.Key != null) {
                switch (e.Tool.Key) {
                    case CMNU_OPENEN:
                        cmOpenen_Click(sender, new EventArgs());
                        break;

                    case CMNU_HERNOEMEN: {
                            cmHernoemen_Click(sender, new EventArgs());
                            break;
                        }

                    case CMNU_OMSCHRIJVING: {
                            cmDocumentTitel_Click(sender, new EventArgs());
                            break;
                        }

                    case CMNU_VERWIJDEREN: {
                            cmVerwijderen_Click(sender, new EventArgs());
                            break;
                        }

                    case CMNU_VERWIJDER_ONGEBRUIKTE_MEETSTATEN: {
                            cmVerwOngebruikt_Click(sender, new EventArgs());
                            break;
                        }
                }
            }
        }
        #region toolbar events

        void cmHernoemen_Click(object sender, EventArgs e) {
            _telemetryClient.TrackMenuItem("BucBeheerMeetstaten.cmHernoemen_Click");

            if (m_MeetstaatDocument != null) {
                ListViewItem lvi = _ListView.FocusedItem;
                if (lvi != null) {
                    // The focus index is taken before the refresh and restored by GaNaarItem
                    // afterwards.
                    int i = GeefFocusIndex();
                    BMeetstaat meetstaat = lvi.Tag as BMeetstaat;
                    if (meetstaat != null) {
                        using (BHernoemMeetstaatDlg dlg = new BHernoemMeetstaatDlg(meetstaat._Omschrijving)) {
                            if (dlg.ShowDialog(this) == DialogResult.OK) {
                                // The rename runs as a command on the document rather than by
                                // setting the description directly.
                                BMeetstaatOpdracht_Hernoemen gh = new BMeetstaatOpdracht_Hernoemen(meetstaat, dlg._NieuweOmschrijving);
                                m_MeetstaatDocument.OpdrachtUitvoeren(gh);

                                // The full refresh rebuilds all rows so the new description is
                                // shown.
                                Verversen(ETeVerversen.Alles);

                                MeetstaatLijstGewijzigd();
                                GaNaarItem(i);
                            }
                        }
                    }
                }
            }
        }

        void cmOpenen_Click(object sender, EventArgs e) {
            _telemetryClient.TrackMenuItem("BucBeheerMeetstaten.cmOpenen_Click");

            // Runs the default-action delegate of the base list instead of its own open logic.
            m_ListviewDefaultAktieDlgte(sender, e);
        }

        void cmDocumentTitel_Click(object sender, EventArgs e) {
            _telemetryClient.TrackMenuItem("BucBeheerMeetstaten.cmDocumentTitel_Click");

            // Runs only when there are sheets, a document and at least one visible row.
            if (m_Meetstaten.Count > 0 && m_MeetstaatDocument != null && _ListView.Items.Count > 0) {
                // Zonder tussenkomst van de gebruiker alle meetstaten dan wel de geselecteerde meetstaten controleren op wijzigingen 
                // in documentomschrijving.
                // Hiervoor is de volgende vraag aan de gebruiker gesteld: "Wilt u alleen de meetstaten die geselecteerd zijn behandelen"

                string titel = string.Format(ProjectResources.BRB0517, m_MeetstaatDocument._DocumentSoortLidwoord);
                string vraag = Environment.NewLine + ProjectResources.BRB0518;
                BYesAllNoCancelDlg dlg = new BYesAllNoCancelDlg();
                // The dialog is set up with button texts for "selected" and "all", and the focus
                // goes to the "all" button.
                dlg.ZetMessageBoxStyle(-1, 130);

                dlg._Titel = titel;
                dlg._Msg1 = vraag;
                dlg.ZetZichtbaar(2, false);
                dlg.ZetTekst(0, ProjectResources.BRB0519, 100);//Geselecteerde*
                dlg.ZetTekst(1, ProjectResources.BRB0803, 150);//Alles aanpassen
                dlg.ZetPositie(1, 0);  //default naar de alles-knop
                DialogResult aanpassing = dlg.ShowDialog(this);
                if (aanpassing != DialogResult.Cancel) {
                    try {
                        // Opens a command group; the finally block closes it with the title even
                        // if an update throws.
                        m_MeetstaatDocument.GroepeerOpdrachten();

                        foreach (ListViewItem item in _ListView.Items) {

                            // A Yes result handles every row; any other result that is not Cancel
                            // handles only selected rows.
                            if (aanpassing == DialogResult.Yes || item.Selected) {
                                BMeetstaat meetstaat = item.Tag as BMeetstaat;
                                if (meetstaat != null) {
                                    // Only rows for which the document reports a change get their
                                    // description cell updated; counts are not refreshed.
                                    if (m_MeetstaatDocument.MeetstaatOmschrijving(meetstaat))
                                        item.SubItems[c_SubItemNr_MeetstaatOmschrijving].Text = meetstaat._Omschrijving;
                                }
                            }
                        }

                        // The counter is increased even when no description changed.
                        MeetstaatLijstGewijzigd();

                    } finally {
                        m_MeetstaatDocument.GroepeerOpdrachten(titel);
                    }
                }
            }
        }

        void cmVerwOngebruikt_Click(object sender, EventArgs e) {
            _telemetryClient.TrackMenuItem("BucBeheerMeetstaten.cmVerwOngebruikt_Click");

            if (m_Meetstaten.Count > 0 && m_MeetstaatDocument != null) {
                // The message depends on whether a model filter is active.
                string msgText = m_ModelId > 0 ? ProjectResources.BRB0521 : ProjectResources.BRB0522;

                string caption = ProjectResources.BRB0520;
                if (DialogResult.Yes == MessageBox.Show(this, msgText, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
                    bool meetstaatVerwijderd = false;
                    try {
                        m_MeetstaatDocument.GroepeerOpdrachten();

                        foreach (ListViewItem item in _ListView.Items) {
                            // Candidates are rows with an empty first count column; the second
                            // count column is not checked.
                            if (item.SubItems[c_SubItemNr_AantalKoppelingen].Text.Trim().Length == 0) {
                                BMeetstaat meetstaat = item.Tag as BMeetstaat;

                                // The handler is told before the removal is tried, even if the
                                // removal then fails.
                                VerwijderMeetstaatHandler?.VerwijderMeetstaat(meetstaat);

                                // A null result means the sheet was removed; in this loop a
                                // non-null result is ignored.
                                string s = m_MeetstaatDocument.MeetstaatVerwijderen(meetstaat);
                                if (s == null) {
                                    meetstaatVerwijderd = true;
                                }
                            }
                        }

                    } finally {
                        // Closes the command group opened above, using the caption as its name.
                        m_MeetstaatDocument.GroepeerOpdrachten(caption);
                    }
                    // The view is refreshed only when at least one removal succeeded, and the
                    // first row then gets focus.
                    if (meetstaatVerwijderd) {
                        Verversen(ETeVerversen.Alles);
                        GaNaarItem(0);

                        MeetstaatLijstGewijzigd();
                    }
                }
            }
        }

        void cmVerwijderen_Click(object sender, EventArgs e) {
            _telemetryClient.TrackMenuItem("BucBeheerMeetstaten.cmVerwijderen_Click");

            if (m_MeetstaatDocument != null) {
                int aantalGeselecteerd = _ListView.SelectedItems.Count;
                // With more than one selected row, the batch path runs; with one or none, the
                // focused row is used.
                if (aantalGeselecteerd > 1) {
                    string caption = string.Format(ProjectResources.BRB0523, aantalGeselecteerd.ToString());
                    string msgText = string.Format(ProjectResources.BRB0524, aantalGeselecteerd.ToString());

                    if (DialogResult.Yes == MessageBox.Show(this, msgText, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
                        int n = 0;
                        try {
                            m_MeetstaatDocument.GroepeerOpdrachten();

                            // Walks backwards so that RemoveAt(i) does not shift rows still to be
                            // visited.
                            for (int i = _ListView.Items.Count - 1; i >= 0; i--) {
                                ListViewItem item = _ListView.Items[i];
                                // Selected rows with a non-empty link count are skipped and later
                                // counted as not removed.
                                if (item.Selected && item.SubItems[c_SubItemNr_AantalKoppelingen].Text.Trim().Length == 0) {
                                    BMeetstaat meetstaat = item.Tag as BMeetstaat;

                                    VerwijderMeetstaatHandler?.VerwijderMeetstaat(meetstaat);

                                    string s = m_MeetstaatDocument.MeetstaatVerwijderen(meetstaat);
                                    if (s == null) {
                                        n++;
                                        _ListView.Items.RemoveAt(i);
                                    }
                                }
                            }

                            // The counter is increased even when n is 0.
                            MeetstaatLijstGewijzigd();

                        } finally {
                            m_MeetstaatDocument.GroepeerOpdrachten(caption);
                        }

                        // Example: 5 selected and 3 removed gives a message reporting 2 rows not
                        // removed.
                        if (n < aantalGeselecteerd) {
                            int aantal = aantalGeselecteerd - n;
                            MessageBox.Show(this, string.Format(ProjectResources.BRB0525, aantal.ToString()), caption, MessageBoxButtons.OK);
                        }
                    }
                } else {

                    // The single path uses the focused row and tries the removal without checking
                    // its link count.
                    ListViewItem lvi = _ListView.FocusedItem;
                    if (lvi != null) {
                        BMeetstaat meetstaat = lvi.Tag as BMeetstaat;
                        if (meetstaat != null) {

                            VerwijderMeetstaatHandler?.VerwijderMeetstaat(meetstaat);

                            string s = m_MeetstaatDocument.MeetstaatVerwijderen(meetstaat);
                            if (s == null) {
                                // The index is taken before the refresh and clamped to the new
                                // last row; removing index 3 of 4 rows leaves 3 rows, so m becomes
                                // 2.
                                int m = lvi.Index;
                                Verversen(ETeVerversen.Alles);
                                if (m >= _ListView.Items.Count) m = _ListView.Items.Count - 1;
                                if (m >= 0) {
                                    _ListView.Items[m].Focused = true;
                                    _ListView.Items[m].Selected = true;
                                }

                                MeetstaatLijstGewijzigd();
                            } else {

                                // A non-null result is a message shown to the user, and the view
                                // is left unchanged.
                                _client.ToonMelding(s);
                            }
                        }
                    }
                }
            }
        }

        #endregion
        #endregion

        #region overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Disposing the container also disposes the toolbars manager created with it.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ontwerper

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucBeheerMeetstaten));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Beheer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Openen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hernoemen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Omschrijving");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Verwijderen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Verwijder");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Openen");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hernoemen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Omschrijving");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Verwijderen");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Verwijder");
            this.BucTitel_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.m_ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BucTitel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucTitel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucTitel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BucTitel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.BucTitel_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // BucTitel_Fill_Panel
            // 
            resources.ApplyResources(this.BucTitel_Fill_Panel, "BucTitel_Fill_Panel");
            // 
            // BucTitel_Fill_Panel.ClientArea
            // 
            resources.ApplyResources(this.BucTitel_Fill_Panel.ClientArea, "BucTitel_Fill_Panel.ClientArea");
            this.BucTitel_Fill_Panel.Name = "BucTitel_Fill_Panel";
            // 
            // m_ToolbarsManager
            // 
            this.m_ToolbarsManager.DesignerFlags = 1;
            this.m_ToolbarsManager.DockWithinContainer = this;
            this.m_ToolbarsManager.ShowFullMenusDelay = 500;
            resources.ApplyResources(((Infragistics.Win.UltraWinToolbars.ToolBase)(popupMenuTool1)).SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool9)).InstanceProps.IsFirstInGroup = true;
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool11)).InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            ((Infragistics.Shared.SubObjectBase)(popupMenuTool1)).ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance1, "appearance1");
            ((Infragistics.Shared.SubObjectBase)(appearance1)).ForceApplyResources = "";
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(buttonTool15.SharedPropsInternal)).AppearancesLarge.Appearance = appearance1;
            resources.ApplyResources(appearance2, "appearance2");
            ((Infragistics.Shared.SubObjectBase)(appearance2)).ForceApplyResources = "";
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(buttonTool15.SharedPropsInternal)).AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool15)).SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            ((Infragistics.Shared.SubObjectBase)(buttonTool15)).ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool16)).SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool16)).SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
            ((Infragistics.Shared.SubObjectBase)(buttonTool16)).ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool17)).SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            ((Infragistics.Shared.SubObjectBase)(buttonTool17)).ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance3, "appearance3");
            ((Infragistics.Shared.SubObjectBase)(appearance3)).ForceApplyResources = "";
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(buttonTool18.SharedPropsInternal)).AppearancesLarge.Appearance = appearance3;
            resources.ApplyResources(appearance4, "appearance4");
            ((Infragistics.Shared.SubObjectBase)(appearance4)).ForceApplyResources = "";
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)(buttonTool18.SharedPropsInternal)).AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool18)).SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool18)).SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
            ((Infragistics.Shared.SubObjectBase)(buttonTool18)).ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool20)).SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            ((Infragistics.Shared.SubObjectBase)(buttonTool20)).ForceApplyResources = "SharedPropsInternal";
            this.m_ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool20});
            this.m_ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.m_ToolbarsManager_ToolClick);
            // 
            // _BucTitel_Toolbars_Dock_Area_Top
            // 
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Top, "_BucTitel_Toolbars_Dock_Area_Top");
            this._BucTitel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BucTitel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BucTitel_Toolbars_Dock_Area_Top.Name = "_BucTitel_Toolbars_Dock_Area_Top";
            this._BucTitel_Toolbars_Dock_Area_Top.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucTitel_Toolbars_Dock_Area_Bottom
            // 
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Bottom, "_BucTitel_Toolbars_Dock_Area_Bottom");
            this._BucTitel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BucTitel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BucTitel_Toolbars_Dock_Area_Bottom.Name = "_BucTitel_Toolbars_Dock_Area_Bottom";
            this._BucTitel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucTitel_Toolbars_Dock_Area_Left
            // 
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Left, "_BucTitel_Toolbars_Dock_Area_Left");
            this._BucTitel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BucTitel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BucTitel_Toolbars_Dock_Area_Left.Name = "_BucTitel_Toolbars_Dock_Area_Left";
            this._BucTitel_Toolbars_Dock_Area_Left.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // _BucTitel_Toolbars_Dock_Area_Right
            // 
            resources.ApplyResources(this._BucTitel_Toolbars_Dock_Area_Right, "_BucTitel_Toolbars_Dock_Area_Right");
            this._BucTitel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BucTitel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BucTitel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BucTitel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BucTitel_Toolbars_Dock_Area_Right.Name = "_BucTitel_Toolbars_Dock_Area_Right";
            this._BucTitel_Toolbars_Dock_Area_Right.ToolbarsManager = this.m_ToolbarsManager;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.BucTitel_Fill_Panel);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BucTitel_Toolbars_Dock_Area_Top);
            this.Name = "BucBeheerMeetstaten";
            this.BucTitel_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion ontwerper
    }

}
