/*
 * Shows the lines of the shared log service in the inherited list view and adds only lines it has
 * not shown yet, using a count of lines read and the log's version number. When that version
 * rises, the view reloads from the start. The context menu, the Delete key and toolbar buttons
 * clear the log after a confirmation or copy rows to the clipboard. Enter or a double click opens
 * the context of the selected line. Sorting on the time column compares tick values, and other
 * columns compare text without regard to case. GeefTabel exports the current column widths and
 * display order as a table.
 */
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TelemetryClientExtensions = TalviNix.Interfaces.Extensions.TelemetryClientExtensions;

namespace TalviNix.UI.Brink
{
    [ToolboxItem(true)]
    public partial class BucLogboek : BucListview
    {
        private const string CMNU_PU_LOGBOEK = "puLogboek";
        public const string CMNU_LEEGMAKEN = "Leegmaken";
        public const string CMNU_KOPIEREN = "Kopieren";
        private const int c_ColumnHeaderTijd_Index = 2;

        /// <summary>
        /// Number of log lines already turned into list items. MaakListViewItems starts reading at
        /// this index, and a full refresh sets it back to zero.
        /// </summary>
        private int m_LogboekRegelsGelezen;
        /// <summary>
        /// Log version seen at the last full reload. ToonLogboek forces a full reload when the
        /// service reports a higher version.
        /// </summary>
        private int m_LogboekVersie;
        private ColumnHeader m_ColumnHeaderProject;
        private ColumnHeader m_ColumnHeaderRegel;
        private ColumnHeader m_ColumnHeaderTijd;
        private ColumnHeader m_ColumnHeaderMelding;

        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
        private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();

        public BucLogboek() : base(null)
        {
            InitializeComponent();
            Init();
        }

        public BucLogboek(ContainerControl parent) : base(parent, "BucLogboek")
        {
            // Designer controls must exist before Init, because Init binds the context menu of
            // m_ToolbarsManager.
            InitializeComponent();
            Init();
        }

        /// <summary>
        ///Functie wordt aangeroepen bij het activeren van het Logboek-tabblad.
        /// </summary>
        private void BucLogboek_Enter(object sender, EventArgs e)
        {
            // OnLoad sets the sorter to null, so the first Enter after loading sets up sorting on
            // the time column.
            if (_ListView.ListViewItemSorter == null) // Om slepend sorteren te voorkomen!
            {
                SetSortColumn(c_ColumnHeaderTijd_Index);
                InstellenSorteerFunctie();
            }
        }

        private void BucLogboek_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    ZoekMeldingContext();
                    break;
                case Keys.Delete:
                    // Delete goes through the same confirmation dialog as the menu item.
                    OnLeegmaken(sender, e);
                    break;
            }
        }

        private void OnLeegmaken(object sender, EventArgs e)
        {
            TelemetryClientExtensions.TrackMenuItem(_telemetryClient, "BucLogboek.OnLeegmaken");
            // Button2 is the default, so pressing Enter in the dialog answers No. The log is
            // cleared only on an explicit Yes.
            if (DialogResult.Yes == MessageBox.Show(this, ProjectResources.BRB0650, ProjectResources.BRB0605, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
            {
                Leegmaken();
            }
        }

        // Bruto kopieroptie naar het klembord kaderend in Calculeren. 
        private void OnKopieren(object sender, EventArgs e)
        {
            TelemetryClientExtensions.TrackMenuItem(_telemetryClient, "BucLogboek.OnKopieren");
            if (_ListView.Items != null && _ListView.Items.Count > 0)
            {
                // With two or more rows selected, only those rows are copied. With zero or one row
                // selected, every row is copied.
                SchrijfNaarLogboek(_ListView.SelectedItems is {Count: > 1});
            }
        }

        private void OnListViewDoubleClick(object sender, EventArgs args)
        {
            ZoekMeldingContext();
        }

        public IROTabel GeefTabel()
        {
            // Integer division by 8, so the default widths 140, 70, 100 and 360 give 17, 8, 12 and
            // 45.
            BLogboekTabel logboekTabel = new BLogboekTabel
            {
                _ProjectLen = m_ColumnHeaderProject.Width / 8,
                _RegelNrLen = m_ColumnHeaderRegel.Width / 8,
                _TijdLen = m_ColumnHeaderTijd.Width / 8,
                _MeldingLen = m_ColumnHeaderMelding.Width / 8
            };

            // DisplayIndex reflects the current on-screen order, which can differ from the order
            // in which the columns were added.
            logboekTabel.KolomVolgorde(
                m_ColumnHeaderProject.DisplayIndex,
                m_ColumnHeaderRegel.DisplayIndex,
                m_ColumnHeaderTijd.DisplayIndex,
                m_ColumnHeaderMelding.DisplayIndex);

            return logboekTabel;
        }

        public void Init()
        {
            // At design time it returns before any headers, handlers or log lines are set up.
            if (this.IsInDesignMode())
            {
                return;
            }

            _bezigMetInitialiseren = true;
            Visible = false;
            Dock = DockStyle.Fill;
            // Taking the current version here keeps the first ToonLogboek from forcing a full
            // reload. With the counter at zero, that call still adds every existing line.
            m_LogboekVersie = _logboek.Versie;
            MaakHeaders();
            m_LogboekRegelsGelezen = 0;
            m_ToolbarsManager.SetContextMenuUltra(this, CMNU_PU_LOGBOEK);
            _ListView.Sorting = SortOrder.None;
            _ListView.KeyDown += BucLogboek_KeyDown;
            _ListView.DoubleClick += OnListViewDoubleClick;
            _ListView.MultiSelect = true;
            ToonLogboek(false);
            Enter += BucLogboek_Enter;
            _bezigMetInitialiseren = false;
        }

        protected override void InstellenSorteerFunctie()
        {
            base.InstellenSorteerFunctie();
            // Assigned after the base call, so this class's comparer is the value left in
            // _Comparer.
            _Comparer = ListViewItemComparer;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.IsInDesignMode())
            {
                return;
            }

            // Clearing the sorter after load is what lets the first Enter set up the default time
            // sort.
            _ListView.ListViewItemSorter = null;
        }

        public void Leegmaken()
        {
            // The read counter is left unchanged here. ToonLogboek resets it when it sees a higher
            // log version.
            _logboek.Leegmaken();
            _ListView.Items.Clear();
        }

        private void MaakHeaders()
        {
            m_ColumnHeaderProject = new ColumnHeader();
            m_ColumnHeaderRegel = new ColumnHeader();
            m_ColumnHeaderTijd = new ColumnHeader();
            m_ColumnHeaderMelding = new ColumnHeader();

            m_ColumnHeaderProject.Text = ProjectResources.BRB0383; // Project
            m_ColumnHeaderProject.Width = 140;
            m_ColumnHeaderRegel.Text = ProjectResources.BRB0652; // Regel
            m_ColumnHeaderRegel.Width = 70;
            m_ColumnHeaderTijd.Text = ProjectResources.BRB0653; // Tijd
            m_ColumnHeaderTijd.Width = 100;
            m_ColumnHeaderMelding.Text = ProjectResources.BRB0072; // Melding
            m_ColumnHeaderMelding.Width = 360;

            // The order of this list fixes the subitem indexes 0 to 3 used by MaakListViewItems,
            // SchrijfNaarLogboek and c_ColumnHeaderTijd_Index.
            _ListView.Columns.AddRange(new[]
            {
                m_ColumnHeaderProject,
                m_ColumnHeaderRegel,
                m_ColumnHeaderTijd,
                m_ColumnHeaderMelding
            });
        }


        /// <summary>
        /// Returns null when the list is null or holds no lines beyond the read count. Otherwise it
        /// returns one item per new line. For example, with 10 lines and 7 already read, it builds
        /// 3 items from indexes 7, 8 and 9. The caller advances the counter.
        /// </summary>
        private ListViewItem[] MaakListViewItems(List<BLogboekRegel> logboekRegels)
        {
            ListViewItem[] logboekItems = null;
            if (logboekRegels != null)
            {
                int aantalNieuw = logboekRegels.Count - m_LogboekRegelsGelezen;
                if (aantalNieuw > 0)
                {
                    logboekItems = new ListViewItem[aantalNieuw];
                    for (int i = 0; i < aantalNieuw; i++)
                    {
                        BLogboekRegel logboekRegel = logboekRegels[m_LogboekRegelsGelezen + i];

                        m_Attributen[0] = logboekRegel._Project;
                        // A line number of -1 leaves the line cell empty.
                        if (logboekRegel._RegelNummer == -1)
                        {
                            m_Attributen[1] = string.Empty;
                        }
                        else
                        {
                            // Right-aligned in six characters, so 42 becomes "    42".
                            m_Attributen[1] = $"{logboekRegel._RegelNummer,6:D}";
                        }

                        m_Attributen[2] = logboekRegel._Tijdstip;
                        m_Attributen[3] = logboekRegel._Melding;
                        ListViewItem listViewItem = new ListViewItem(m_Attributen);
                        // The Tag keeps the log line so the comparer can read its ticks and
                        // ZoekMeldingContext can read its context.
                        listViewItem.Tag = logboekRegel;
                        logboekItems[i] = listViewItem;
                    }
                }
            }

            return logboekItems;
        }


        private readonly string[] m_Attributen = new string[4];


        /// <summary>
        /// Each included row is written as its four cells followed by an end of line, and the whole
        /// text replaces the clipboard contents.
        /// </summary>
        private void SchrijfNaarLogboek(bool alleenSelectie)
        {
            BClipboardSchrijver clipboardSchrijver = new BClipboardSchrijver();
            for (int i = 0; i < _ListView.Items.Count; i++)
            {
                if (!alleenSelectie || _ListView.Items[i].Selected)
                {
                    clipboardSchrijver.SchrijfTekst(_ListView.Items[i].SubItems[0].Text);
                    clipboardSchrijver.SchrijfTekst(_ListView.Items[i].SubItems[1].Text);
                    clipboardSchrijver.SchrijfTekst(_ListView.Items[i].SubItems[2].Text);
                    clipboardSchrijver.SchrijfTekst(_ListView.Items[i].SubItems[3].Text);
                    clipboardSchrijver.SchrijfEindeRegel();
                }
            }

            Clipboard.SetText(clipboardSchrijver._Tekst);
        }

        public void ToonLogboek(bool totalrefresh)
        {
            using (new BZandloper())
            {
                ListView listView = _ListView;
                listView.BeginUpdate();

                // Remembers the first selected row so that the selection can be restored after new
                // items are added.
                int selectedIndex = -1;
                if (listView.SelectedIndices.Count > 0)
                {
                    selectedIndex = listView.SelectedIndices[0];
                }

                if (m_LogboekVersie < _logboek.Versie)
                {
                    // logboek is leeggemaakt, we beginnen vanaf het begin
                    totalrefresh = true;
                }

                List<BLogboekRegel> logboekRegels = _logboek.Regels;
                // A full refresh empties the view and the counter and takes the current version,
                // so every line is rebuilt from index 0.
                if (totalrefresh)
                {
                    m_LogboekVersie = _logboek.Versie;
                    listView.Items.Clear();
                    m_LogboekRegelsGelezen = 0;
                }

                ListViewItem[] listViewItems = MaakListViewItems(logboekRegels);
                if (listViewItems != null && listViewItems.Length > 0)
                {
                    listView.Items.AddRange(listViewItems);
                    // The counter advances by the number of items added, so the next call reads
                    // only the lines after these.
                    m_LogboekRegelsGelezen += listViewItems.Length;
                }

                // selectie goed zetten
                if (m_LogboekRegelsGelezen > 0)
                {
                    // If nothing was selected, or the old index lies past the end after a reload,
                    // the last line is selected. For example, with 5 lines and no selection, index
                    // 4 is chosen.
                    if (selectedIndex < 0 || selectedIndex >= m_LogboekRegelsGelezen)
                    {
                        selectedIndex = m_LogboekRegelsGelezen - 1;
                    }

                    listView.Items[selectedIndex].Selected = true;
                    listView.EnsureVisible(selectedIndex);
                }

                listView.EndUpdate();
            }
        }

        public void Verversen(BClient.EBeheerVerversen teVerversen)
        {
            // Every other refresh kind is ignored.
            if (teVerversen == BClient.EBeheerVerversen.logboek)
            {
                ToonLogboek(false);
            }
        }

        private void ZoekMeldingContext()
        {
            // Only the first selected row is used, and a search starts only when its context has a
            // document.
            if (_ListView.SelectedItems.Count > 0)
            {
                BLogboekRegel logboekRegel = _ListView.SelectedItems[0].Tag as BLogboekRegel;
                if (logboekRegel != null)
                {
                    BContext context = logboekRegel._Context;
                    if (context._HeeftDocument)
                    {
                        _client.ZoekContext(context);
                    }
                }
            }
        }

        private int ListViewItemComparer(int columnToSort, ListViewItem itemX, ListViewItem itemY)
        {
            // Sorteer op item

            string sortKeyX;
            string sortKeyY;

            // Returns the tick difference for the time column. For example, ticks 500 and 200 give
            // 300, so X sorts after Y.
            if (columnToSort == c_ColumnHeaderTijd_Index)
            {
                int ticksX = (itemX.Tag as BLogboekRegel)._Ticks;
                int ticksY = (itemY.Tag as BLogboekRegel)._Ticks;
                return ticksX - ticksY;
            }
            else
            {
                sortKeyX = itemX.SubItems[columnToSort].Text;
                sortKeyY = itemY.SubItems[columnToSort].Text;
                // The third argument makes the comparison ignore case.
                return string.Compare(sortKeyX, sortKeyY, true);
            }
        }

        private void m_ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key != null)
            {
                // The popup menu's buttons and the toolbar buttons share these keys, so both reach
                // the same handlers.
                switch (e.Tool.Key)
                {
                    case CMNU_LEEGMAKEN:
                        OnLeegmaken(sender, e);
                        break;
                    case CMNU_KOPIEREN:
                        OnKopieren(sender, e);
                        break;
                }
            }
        }
    }
}
