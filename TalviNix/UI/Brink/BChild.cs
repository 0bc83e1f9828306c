/*
 * Base MDI child form that gives every window shared printing, a recent-files history, message
 * boxes and function authorisation. OnLoad puts the window's file name at the top of the client's
 * history list, authorises its functions, builds an optional right-hand user control and
 * subscribes to configuration changes; OnClosing removes that subscription again. One
 * PrintDocument and its print, page-setup and preview dialogs are shared by all windows:
 * MaakPrinterStatics creates them once and loads the saved margins and orientation, and
 * BewaarPrinterInstellingen writes them back. Afdrukken is the single print path and handles
 * preview, printing and page counting. The nested BUcInChild keeps the window's user controls by
 * view key, tracks which one is active and lays out the visible ones.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Extensions;
using TalviNix.Interfaces.Extensions;
using TalviNix.Configuratie.Interfaces;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.UI.Extensions;
using TalviNix.Interfaces;
using TalviNix.DependencyConfiguration;
using LanraVan.Interfaces;
using LanraVan;

namespace TalviNix.UI.Brink
{
    public partial class BChild : BForm, IAutorisatie
    {
        /// <summary>
        /// Shared by all child windows; window names are extended with their title only while this
        /// equals c_TestCompleteGebruiken.
        /// </summary>
        private static int s_GebruikTestCompleteNamen = c_TestCompleteOnbepaald;

        [Browsable(false)]
        public BOpdrachtVzl _OpdrachtVzl { get; set; }
        public enum EInstelling { Allen, Dock, Visible, Size, ColumnSize }
        /// <summary>
        /// The values are 0 to 3, and OnSizeChanged ORs them together, so a window that was both
        /// minimized (1) and maximized (2) ends up at IsGeMaximizedEnGeminimized (3).
        /// </summary>
        private enum ESluitWindowState { IsNormaal, IsGeMinimized, IsGeMaximized, IsGeMaximizedEnGeminimized }
        private const int c_TestCompleteOnbepaald = -1;
        private const int c_TestCompleteGeen = -2;
        private const int c_TestCompleteGebruiken = 1;
        /// <summary>
        /// Only gains bits in OnSizeChanged and is read in OnClosing; returning to the Normal state
        /// does not reset it.
        /// </summary>
        private ESluitWindowState m_SluitWindowState;
        private BUcInChild m_UcInChild;
        private Control m_FocusControl;
        /// <summary>
        /// These four are static, so every child window shares one document and one set of dialogs;
        /// all four stay null until MaakPrinterStatics runs.
        /// </summary>
        private static PrintDocument s_PrintDocument;
        private static PrintDialog s_PrintDialog;
        private static PageSetupDialog s_PageSetupDialog;
        private static BPrintPreviewDialog s_PrintPreviewDialog;

        /// <summary>
        /// Resolved from the IoC container once for each window when it is constructed.
        /// </summary>
        protected readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();

        protected readonly ILogger<BChild> _logger = IoC.ResolveLogger<BChild>();

        protected readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();

        [Browsable(false)]
        public static PrintDocument _PrintDocument
        {
            // Returns null until MaakPrinterStatics has run.
            get { return s_PrintDocument; }
        }

        [Browsable(false)]
        public static System.Windows.Forms.PrintDialog _PrintDialog
        {
            get { return s_PrintDialog; }
        }

        private UserControl m_UcRechts;

        [Browsable(false)]
        public UserControl _UcRechts
        {
            get { return m_UcRechts; }
            set { m_UcRechts = value; }
        }

        [Browsable(false)]
        public BUcInChild _UcInChild
        {
            get { return m_UcInChild; }
            set { m_UcInChild = value; }
        }

        [Browsable(false)]
        protected Control _FocusControl
        {
            get { return m_FocusControl; }
            set { m_FocusControl = value; }
        }

        /// <summary>
        /// Protected, so only derived windows can be created.
        /// </summary>
        protected BChild()
        {
            InitializeComponent();
        }


        // De 'helper' klasse
        public class BUcInChild : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<BChild.BUcInChild.BUcIdent>
        {
            /// <summary>
            /// Pairs a user control with the view key it was registered under.
            /// </summary>
            public class BUcIdent
            {
                private readonly UserControl m_UserControl;
                private readonly EViewKey m_Sleutel;

                public UserControl _UserControl { get { return m_UserControl; } }
                public EViewKey _Sleutel { get { return m_Sleutel; } }

                public BUcIdent(UserControl userControl, EViewKey sleutel)
                {
                    m_UserControl = userControl;
                    m_Sleutel = sleutel;
                }

                /// <summary>
                /// Het bestand waaruit de weergave haar regels toont: het begrotingsblad is de
                /// begroting zelf (BGR); de andere weergaven hebben geen eigen bestandsbron.
                /// </summary>
                public EBestandsType? _Bron => m_Sleutel == EViewKey.Begrotingblad ? EBestandsType.BGR : null;
            }

            /// <summary>
            /// Starts false, so the first call to HorizontaalVerticaalSchikken places the views
            /// side by side.
            /// </summary>
            private bool m_NaastElkaar;

            /// <summary>
            /// Index into m_Vzl of the active view; -1 means that no view is active.
            /// </summary>
            private int m_ActiefUc = -1;
            private readonly System.Collections.Generic.IList<BUcIdent> m_Vzl;

            protected int _ActiefUc { get { return m_ActiefUc; } }
            protected System.Collections.Generic.IList<BUcIdent> _Vzl { get { return m_Vzl; } }

            public BUcInChild()
            {
                m_Vzl = new System.Collections.Generic.List<BUcIdent>();
            }

            public void Toevoegen(UserControl usercontrol, EViewKey sleutel)
            {
                // Duplicate keys are not rejected; lookups by key then return the first match,
                // while SetActiefUc picks the last one.
                m_Vzl.Add(new BUcIdent(usercontrol, sleutel));
            }

            public BUcIdent GeefActiefUc()
            {
                // An index outside the list, including the initial -1, gives a placeholder with a
                // null control and the key value -1 instead of throwing.
                if (m_ActiefUc < 0 || m_ActiefUc >= m_Vzl.Count)
                {
                    return new BUcIdent(null, (EViewKey)(int)(-1));
                }
                return this.m_Vzl[m_ActiefUc];
            }

            public bool HeeftUc(EViewKey sleutel)
            {
                foreach (BUcIdent uc in m_Vzl)
                {
                    if (uc._Sleutel == sleutel) return true;
                }
                return false;
            }

            public UserControl GeefUc(EViewKey sleutel)
            {
                foreach (BUcIdent uc in m_Vzl)
                {
                    if (uc._Sleutel == sleutel) return uc._UserControl;
                }
                return null;
            }

            public void SetActiefUc(EViewKey sleutel)
            {
                // The key value -1 is the placeholder that GeefActiefUc returns; it clears the
                // active index, and the search below then finds no match.
                if (sleutel == (EViewKey)(int)(-1))
                {
                    m_ActiefUc = -1;
                }
                // Searches from the end, so the most recently added view with this key becomes
                // active. A key that is not found leaves the active index unchanged.
                for (int i = m_Vzl.Count - 1; i >= 0; i--)
                {
                    if (m_Vzl[i]._Sleutel == sleutel)
                    {
                        m_ActiefUc = i;
                        return;
                    }
                }
            }

            /// <summary>
            /// Zet de zichtbare weergaven naast elkaar en bij de volgende keer weer onder elkaar.
            /// </summary>
            public void HorizontaalVerticaalSchikken()
            {
                m_NaastElkaar = !m_NaastElkaar;
                Schikken(m_NaastElkaar ? DockStyle.Left : DockStyle.Top);
            }

            /// <summary>
            /// Zet de zichtbare weergaven onder elkaar.
            /// </summary>
            public void SchikkenOebo()
            {
                m_NaastElkaar = false;
                Schikken(DockStyle.Top);
            }

            /// <summary>
            /// Verdeelt de ruimte gelijk over de zichtbare weergaven; de laatste vult de rest.
            /// </summary>
            private void Schikken(DockStyle dock)
            {
                var zichtbaar = new System.Collections.Generic.List<UserControl>();
                foreach (BUcIdent uc in m_Vzl)
                {
                    if (uc._UserControl != null && uc._UserControl.Visible)
                    {
                        zichtbaar.Add(uc._UserControl);
                    }
                }

                // Layout needs at least two visible views that already have a parent whose size
                // can be divided.
                if (zichtbaar.Count < 2 || zichtbaar[0].Parent == null)
                {
                    return;
                }

                var ruimte = zichtbaar[0].Parent.ClientSize;
                // Integer division: for a client height of 610 and three views with DockStyle.Top,
                // each of the first two gets 203 and the last one fills the remaining 204.
                int deel = (dock == DockStyle.Left ? ruimte.Width : ruimte.Height) / zichtbaar.Count;
                for (int i = 0; i < zichtbaar.Count - 1; i++)
                {
                    zichtbaar[i].Dock = dock;
                    if (dock == DockStyle.Left)
                    {
                        zichtbaar[i].Width = deel;
                    }
                    else
                    {
                        zichtbaar[i].Height = deel;
                    }
                }

                // The last view fills the remaining space. BringToFront puts it first in the
                // z-order, and WinForms docks controls in reverse z-order, so it is laid out after
                // the fixed-size views.
                zichtbaar[zichtbaar.Count - 1].Dock = DockStyle.Fill;
                zichtbaar[zichtbaar.Count - 1].BringToFront();
            }

            #region IEnumerable Members

            public System.Collections.IEnumerator GetEnumerator()
            {
                // Both enumerators hand out the list's own enumerator in the order the views were
                // added.
                return m_Vzl.GetEnumerator();
            }

            #endregion

            #region IEnumerable<BUcIdent> Members

            System.Collections.Generic.IEnumerator<BUcIdent> System.Collections.Generic.IEnumerable<BUcIdent>.GetEnumerator()
            {
                return m_Vzl.GetEnumerator();
            }

            #endregion
        }

        /// <summary>
        /// Hook for derived windows; they assign _UcRechts here, and OnLoad docks it to fill the
        /// form.
        /// </summary>
        public virtual void MaakUcRechts(bool btitel)
        {
        }

        /// <summary>
        /// Base version returns null, which makes ToevoegenAanHistorieLijst do nothing.
        /// </summary>
        protected virtual String GeefVolledigeHistNaam(bool testdefext)
        {
            return null;
        }

        public static uint MessageBeep(int uType)
        {
            return (User32.BInteropMessageBeep(uType));
        }

        /// <summary>
        /// Returns true when the extension of naam occurs anywhere in the configured extension
        /// list. For example, "plan.bgr" against ".BGR;.LST" gives ".bgr", which IndexOf finds
        /// after lowercasing.
        /// </summary>
        public static bool TestDefExt(String naam, String defdefext)
        {
            // The configured option takes priority; defdefext is used only when it is null.
            string defext = IoC.Resolve<IOptionConfiguration>().HistBstLijstExt.Value;
            if (defext == null)
            {
                defext = defdefext;
            }

            // A name without an extension gives an empty string, and IndexOf of an empty string is
            // 0, so such names also return true.
            string ext = Path.GetExtension(naam);
            String defextlc = defext.ToLower(System.Globalization.CultureInfo.CurrentCulture);
            ext = ext.ToLower(System.Globalization.CultureInfo.CurrentCulture);
            // Is het aangegeven bestand een onderdeel van lijst met volledige namen
            if (defextlc.IndexOf(ext) != -1)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Rebuilds the client's recent-files list with this window's name first, no duplicates
        /// (case-insensitive) and at most maxHistAantal entries.
        /// </summary>
        public virtual void ToevoegenAanHistorieLijst()
        {
            // Passing true lets the derived window check the name against the default extension
            // list.
            String histNaam = GeefVolledigeHistNaam(true);
            if (string.IsNullOrEmpty(histNaam)) return;


            ListTool histLijst = _client.GeefMruLijst();
            if (histLijst == null) return;

            // An unset maximum defaults to 10; zero or a negative value turns history off.
            int maxHistAantal = _lanraVan.HistBstLijstMax.Value ?? 10;
            if (maxHistAantal <= 0) return;

            // Example with maximum 3, existing list [a, b, c] and new name b: vzl starts as [b], a
            // is added, b is skipped, c is added, and the count reaches 3, so the result is [b, a,
            // c].
            System.Collections.Generic.List<string> vzl = new System.Collections.Generic.List<string>(); // verzameling voor nieuw aan te maken historie lijst
            vzl.Add(histNaam);                                       // de meeste actuele toevoegen
            foreach (ListToolItem item in histLijst.ListToolItems)  // en alle ouden,
            {
                if (string.Compare(item.Key, histNaam, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    vzl.Add(item.Key);
                }
                // zolang geen string gelijk aan nieuwe en
                // de maximum niet wordt overschreden.
                if (vzl.Count >= maxHistAantal)
                    break;
            }



            // Veel werk maar het is de enige manier!
            histLijst.ListToolItems.Clear();
            // The position number increases only when the client actually created the item, so
            // numbering stays continuous when an item is rejected.
            int icount = 1;
            foreach (String naam in vzl)
            {
                if (_client.MaakHistorieToolItem(histLijst, naam, icount))
                    icount++;
            }


            // Makes the list visible after it is filled, even if it was hidden because it was
            // empty before.
            histLijst.SharedProps.Visible = true;
        }

        /// <summary>
        /// Shown modally with this form as owner and the application name as caption.
        /// </summary>
        public void ToonMeldingStr(String message)
        {
            MessageBox.Show(this, message, _lanraVan.GeefApplicatieNaam(), System.Windows.Forms.MessageBoxButtons.OK,
                                                  System.Windows.Forms.MessageBoxIcon.Warning);
        }

        public void ToonPositieveMelding(String text)
        {
            ToonPositieveMelding(text, _lanraVan.GeefApplicatieNaam());
        }
        public void ToonPositieveMelding(String text, String caption)
        {
            MessageBox.Show(this, text, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                                  System.Windows.Forms.MessageBoxIcon.Information);
        }

        public void ToonErrorMelding(String msg)
        {
            ToonErrorMelding(msg, _lanraVan.GeefApplicatieNaam());
        }
        public void ToonErrorMelding(String text, String caption)
        {
            MessageBox.Show(this, text, caption, System.Windows.Forms.MessageBoxButtons.OK,
                                                  System.Windows.Forms.MessageBoxIcon.Error);
        }
        /// <summary>
        /// Base windows never match a context; derived windows override this.
        /// </summary>
        public virtual bool ZoekContext(BContext context) { return false; }

        /// <summary>
        /// Requires _UcInChild to be assigned first; the control becomes part of the form and is
        /// also registered under its key.
        /// </summary>
        protected void Toevoegen(UserControl userControl, EViewKey sleutel)
        {
            Controls.Add(userControl);
            _UcInChild.Toevoegen(userControl, sleutel);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // In the designer only the base load runs, with no history, authorisation or
            // configuration subscription.
            if (this.IsInDesignMode())
            {
                base.OnLoad(e);
                return;
            }
            // The history is updated before the base OnLoad, and authorisation runs after it.
            ToevoegenAanHistorieLijst();
            base.OnLoad(e);
            if (_applicatie.AutorisatieInGebruik)
                Authoriseer();


            // Cleared first, so only a control assigned during this MaakUcRechts call is added to
            // the form.
            m_UcRechts = null;
            MaakUcRechts(true);
            if (m_UcRechts != null)
            {
                m_UcRechts.Dock = DockStyle.Fill;
                Controls.Add(m_UcRechts);
            }


            // Er kan op elk gewenst moment een configuratie event gemeld worden.
            _lanraVan.ValueChanged += OnConfigurationChanged;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Appends the title to the form name when they differ.
            if (s_GebruikTestCompleteNamen == c_TestCompleteGebruiken) //bij Testautomatisering
            {
                if (this.Name != this.Text)
                {
                    this.Name += this.Text; //indien titel dinamisch wordt veranderd (toonverbeteringfilter) dan voegt dit een nieuwe key toe aan TestComplete en dat is stug
                }
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Activating a window moves its file to the top of the history again.
            ToevoegenAanHistorieLijst();

            // Gives focus back to the control a derived window chose, but only if that control
            // does not already have it.
            if (_FocusControl != null)
            {
                if (!_FocusControl.Focused)
                {
                    _FocusControl.Focus();
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Only when the window was both minimized and maximized during its life, other MDI
            // children are open and it is maximized now, is it set back to Normal before closing.
            if (m_SluitWindowState == ESluitWindowState.IsGeMaximizedEnGeminimized)
                if (_client.MdiChildren.Length > 1)
                    if (WindowState == FormWindowState.Maximized)
                        WindowState = FormWindowState.Normal;
            // Undoes the subscription made in OnLoad, so the closed form no longer receives
            // configuration events.
            _lanraVan.ValueChanged -= OnConfigurationChanged;

            base.OnClosing(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Records every minimized or maximized state the window has been in; OnClosing reads
            // the accumulated value.
            switch (this.WindowState)
            {
                case FormWindowState.Minimized:
                    m_SluitWindowState |= ESluitWindowState.IsGeMinimized;
                    break;
                case FormWindowState.Maximized:
                    m_SluitWindowState |= ESluitWindowState.IsGeMaximized;
                    break;
            }
            if (_UcRechts != null)
            {
                // A control docked as Fill sizes itself; any other docking is resized here to the
                // client area.
                if (_UcRechts.Dock != DockStyle.Fill)
                {
                    // BTabControle houdt scrolleisten ook bij...
                    int scrollWidth = 0;
                    _UcRechts.Width = ClientRectangle.Width;
                    _UcRechts.Height = ClientRectangle.Height - scrollWidth;
                }
            }
        }

        /// <summary>
        /// Empty on purpose; derived windows override it to react to configuration changes.
        /// </summary>
        protected virtual void OnConfigurationChanged(object sender, ConfigurationItemChangedEventArgs e)
        {
            // Een MDI Child doet niets met een eventuele wijziging van de configuratie
        }

        #region SHARED FUNCTIES

        /// <summary>
        /// Runs its body only once, guarded by s_PrintDocument. All three dialogs are bound to the
        /// same PrintDocument, so page settings made in one are used by the others.
        /// </summary>
        public static void MaakPrinterStatics()
        {
            if (s_PrintDocument == null)
            {
                s_PrintDocument = new PrintDocument();
                s_PrintDocument.DocumentName = "Oranje boven";
                s_PrintDialog = new System.Windows.Forms.PrintDialog();
                s_PageSetupDialog = new System.Windows.Forms.PageSetupDialog();
                s_PrintPreviewDialog = new BPrintPreviewDialog();

                // De PrintDialog bevat de mogelijkheid om paginareeksen af
                // te drukken. Deze property geeft de benodigde knoppen.
                s_PrintDialog.UseEXDialog = true;

                // When the preview dialog is inside a form, that form takes the main window's icon
                // and opens centred on its parent.
                Form form = s_PrintPreviewDialog.FindForm();
                if (form != null)
                {
                    form.Icon = _client.Form.Icon;
                    form.StartPosition = FormStartPosition.CenterParent;
                }
                s_PrintDialog.Document = s_PrintDocument;
                s_PageSetupDialog.Document = s_PrintDocument;
                s_PrintPreviewDialog.Document = s_PrintDocument;

                // Loads the saved margins and orientation into the shared page settings.
                GetDefaultPrinterConfiguration();
            }
        }

        /// <summary>
        /// Static variant for callers without a window. In demo mode only the preview runs and
        /// printing is silently skipped. No parent is passed, so the print dialog has no owner.
        /// </summary>
        public static void AlgAfdrukken(BPrintDoc.AfdrukType afdrukType, BPrintDoc printDoc, bool bepaalcontext)
        {
            var app = IoC.Resolve<IApplicatie>();
            // De D000 is een doorloopbare demo
            // Die moet wel het hele netelige gebeuren van Afdrukken kunnen gebruiken
            if (!app.Demo || afdrukType == BPrintDoc.AfdrukType.Voorbeeld)
            {
                MaakPrinterStatics();
                if (afdrukType == BPrintDoc.AfdrukType.Voorbeeld)
                {
                    s_PrintPreviewDialog.DemoFunctionaliteit(app.Demo);
                }
                Afdrukken(afdrukType, printDoc, bepaalcontext);
            }
        }

        /// <summary>
        /// Instance variant with the same demo rule, but it goes through the virtual
        /// DoeBstAfdrukken so derived windows can extend the output.
        /// </summary>
        public void BstAfdrukken(BPrintDoc.AfdrukType afdrukType, BPrintDoc printDoc, bool bepaalcontext)
        {
            // De D000 is een doorloopbare demo
            // Die moet wel het hele netelige gebeuren van Afdrukken kunnen gebruiken
            if (!_applicatie.Demo || afdrukType == BPrintDoc.AfdrukType.Voorbeeld)
            {
                MaakPrinterStatics();
                if (afdrukType == BPrintDoc.AfdrukType.Voorbeeld)
                {
                    s_PrintPreviewDialog.DemoFunctionaliteit(_applicatie.Demo);
                }

                DoeBstAfdrukken(afdrukType, printDoc, bepaalcontext);
            }
        }

        /// <summary>
        /// Requires MaakPrinterStatics to have run, because every branch uses the static document
        /// and dialogs.
        /// </summary>
        public static void Afdrukken(BPrintDoc.AfdrukType afdrukType, BPrintDoc printDoc, bool bepaalcontext, bool toonPrinterDialog = true, Control parent = null)
        {
            if (afdrukType == BPrintDoc.AfdrukType.Voorbeeld)
            {
                // Tells the print document that this run starts as a preview.
                if (printDoc != null)
                    printDoc._StartPrintModeIsPreview = true;
                s_PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
                // The preview renders into its own controller only when the document's controller
                // has no status dialog; the print dialog leaves one after a print, and the preview
                // would then send its pages to the printer and show none, so it starts from a plain
                // controller. It leaves its own controller on the shared document, where the next
                // print would render into it, so the controller is put back.
                PrintController printController = s_PrintDocument.PrintController;
                s_PrintDocument.PrintController = new StandardPrintController();
                s_PrintPreviewDialog.ShowDialog();
                s_PrintDocument.PrintController = printController;
                // The header/footer structure is disposed after the preview closes.
                if (printDoc != null)
                    if (printDoc._PrintKopVoet != null)
                        printDoc._PrintKopVoet.Dispose();
            }
            else if (afdrukType == BPrintDoc.AfdrukType.Printer)
            {
                // Deze programmafunctionaleit is bewust geblokkeerd voor de demo
                if (toonPrinterDialog)
                {
                    // The page range 1 to 9999 is set only the first time; later calls keep
                    // whatever range the user chose in the dialog.
                    if (!s_PrintDialog.AllowSomePages)
                    {
                        s_PrintDialog.AllowSomePages = true;
                        s_PrintDialog.PrinterSettings.FromPage = s_PrintDialog.PrinterSettings.MinimumPage = 1;
                        s_PrintDialog.PrinterSettings.ToPage = s_PrintDialog.PrinterSettings.MaximumPage = 9999;
                    }
                }

                // When toonPrinterDialog is false, the short-circuit prints at once without asking
                // the user.
                if (!toonPrinterDialog || s_PrintDialog.ShowDialog(parent) == DialogResult.OK)
                {
                    try
                    {
                        s_PrintDocument.Print();
                    }
                    catch (System.Exception ex)
                    {
                        // Print errors are logged and shown as a warning, not rethrown, so the
                        // caller continues as if printing finished.
                        IoC.ResolveLogger<BChild>().LogError(ex, "{message}", ex.Message);
                        string titel = IoC.Resolve<IApplicatie>().Naam;
                        MessageBox.Show(
                           string.Format(ProjectResources.BRB0061, ex.Message)
                           , titel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        // Runs after both success and failure: the header/footer is disposed and
                        // BZandloper.Einde is called.
                        printDoc?._PrintKopVoet?.Dispose();
                        BZandloper.Einde();
                    }
                }
            }
            else if (afdrukType == BPrintDoc.AfdrukType.BepalingAantalPaginas)
            {
                // This branch dereferences printDoc, so a null printDoc is not allowed here. The
                // page count comes from a dry run on a copy of the header/footer structure, and
                // the finally block restores everything.
                PrintController pcsaved = s_PrintDocument.PrintController;   // bewaar de huidige controller
                BPrintKopVoet printKopVoetSaved = printDoc._PrintKopVoet;    // bewaar huidige structuur
                BPrintKopVoet printKopVoet = null; // Gebruikt voor de paginabepaling

                BPrintDoc.BPrintDocToestand toestand = printDoc.BewaarToestand();
                try
                {
                    PreviewPrintController printpvController = null;
                    s_PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
                    // The _PrintVoorblad flag is switched off for the counting run and switched
                    // back on only after the count succeeds.
                    bool bvoorbladsaved = printDoc._PrintVoorblad;
                    if (bvoorbladsaved)
                        printDoc._PrintVoorblad = false;

                    // A PreviewPrintController renders the pages in memory instead of sending them
                    // to the printer; the number of rendered pages becomes _AantalPaginas.
                    printpvController = new PreviewPrintController();           // maak nieuwe controller
                    s_PrintDocument.PrintController = printpvController;        // vervang de huidige controller

                    // kopieer de kop-voetstructuur
                    printKopVoet = new BPrintKopVoet(printDoc._PrintKopVoet);
                    // The images are moved into the copy for the dry run and are handed back to
                    // the saved structure in the finally block.
                    printKopVoet.AfbeeldingenOvernemen(printDoc._PrintKopVoet);
                    printDoc._PrintKopVoet = printKopVoet;                      // vervang de huidige structuur

                    s_PrintDocument.Print();
                    // Only the copy is disposed; the original is put back in finally.
                    printDoc._PrintKopVoet?.Dispose();

                    printDoc._AantalPaginas = printpvController.GetPreviewPageInfo().Length;
                    if (bvoorbladsaved)
                        printDoc._PrintVoorblad = true;
                }
                finally
                {
                    // Restored even if Print throws, so later previews and prints use the saved
                    // controller, document state and header/footer.
                    s_PrintDocument.PrintController = pcsaved;
                    printDoc.HerstelToestand(toestand);

                    printKopVoetSaved.AfbeeldingenOvernemen(printKopVoet);
                    printDoc._PrintKopVoet = printKopVoetSaved;
                }
            }
        }

        /// <summary>
        /// De DoeBstAfdrukken is een virtual procedure die wordt opgeroepen vanuit
        /// BstAfdrukken. Normaal wordt gewoon de functie Afdrukken aangeroepen.
        /// Indien de afgedrukte informatie uitgebreid moet worden met informatie van buiten
        /// de bestelling, kan deze procedure worden overruled.
        /// </summary>
        /// <param name="afdrukType">Printer, Voorbeeld, BepalingAantalPaginas</param>
        /// <param name="printDoc">functie om afdruk te genereren</param>
        /// <param name="bepaalcontext">bepaal de context van de afdruk</param>
        protected virtual void DoeBstAfdrukken(BPrintDoc.AfdrukType afdrukType, BPrintDoc printDoc, bool bepaalcontext)
        {
            // Passes this window as the owner of the print dialog.
            Afdrukken(afdrukType, printDoc, bepaalcontext, true, this);
        }

        public static void DoePaginaInstelling(System.Windows.Forms.IWin32Window owner)
        {
            MaakPrinterStatics();
            var marges = s_PageSetupDialog.PageSettings.Margins;
            // True when the current culture does not write dates month first, for example a
            // culture that formats the maximum date as "31-12-9999".
            if (DateTime.MaxValue.ToString().Substring(0, 5) != "12/31")
            {
                //omrekenen van honderdsten inch naar tienden mm
                var Aanpassing = new System.Drawing.Printing.Margins(254 * marges.Left / 100, 254 * marges.Right
                                / 100, 254 * marges.Top / 100, 254 * marges.Bottom / 100);
                s_PageSetupDialog.PageSettings.Margins = Aanpassing;
            }

            // On cancel the margin object read before the conversion is put back.
            if (DialogResult.OK != s_PageSetupDialog.ShowDialog(owner))
            {
                // zet de margins terug op de oude waarden
                s_PageSetupDialog.PageSettings.Margins = marges;
            }
            // Saved whether the dialog was confirmed or cancelled.
            BewaarPrinterInstellingen();
        }

        /// <summary>
        /// A failure while printing is logged and reported by the client for this menu item instead
        /// of being thrown to the event loop.
        /// </summary>
        private void CmBstAfdrukkenClick(object sender)
        {
            try
            {
                BstAfdrukken(BPrintDoc.AfdrukType.Printer, null, true);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        private void CmBstAfdrukvoorbeeldClick(object sender)
        {
            try
            {
                BstAfdrukken(BPrintDoc.AfdrukType.Voorbeeld, null, true);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        private void CmBstSluitenClick(object sender)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// The menu handlers record a telemetry event first and then call the protected-by-try
        /// variants above.
        /// </summary>
        private void cm_BstAfdrukken_Click(object sender, System.EventArgs e)
        {
            _telemetryClient.TrackMenuItem("BChild.cm_BstAfdrukken_Click");
            CmBstAfdrukkenClick(sender);
        }

        private void cm_BstAfdrukvoorbeeld_Click(object sender, System.EventArgs e)
        {
            _telemetryClient.TrackMenuItem("BChild.cm_BstAfdrukvoorbeeld_Click");
            CmBstAfdrukvoorbeeldClick(sender);
        }

        private void cm_BstSluiten_Click(object sender, System.EventArgs e)
        {
            _telemetryClient.TrackMenuItem("BChild.cm_BstSluiten_Click");
            CmBstSluitenClick(sender);
        }

        /// <summary>
        /// Saves the printer settings only when the shared print objects were ever created.
        /// </summary>
        public static void Exit()
        {
            if (s_PrintDocument != null)
            {
                BewaarPrinterInstellingen();
            }
        }

        /// <summary>
        /// Each configured value that is null falls back to what the page-setup dialog already
        /// holds.
        /// </summary>
        private static void GetDefaultPrinterConfiguration()
        {
            var configuration = IoC.Resolve<IPrintConfiguration>();

            var margins = s_PageSetupDialog.PageSettings.Margins;

            int left = configuration.MarginLeft.Value ?? margins.Left;
            int top = configuration.MarginTop.Value ?? margins.Top;
            int right = configuration.MarginRight.Value ?? margins.Right;
            int bottom = configuration.MarginBottom.Value ?? margins.Bottom;

            // The Margins constructor takes left, right, top, bottom, which is a different order
            // from the variables read above.
            s_PageSetupDialog.PageSettings.Margins = new Margins(left, right, top, bottom);
            bool landscape = configuration.IsLandscape.Value ?? s_PageSetupDialog.PageSettings.Landscape;
            s_PageSetupDialog.PageSettings.Landscape = landscape;
        }

        /// <summary>
        /// Writes all four margins and the orientation back to the configuration under the level
        /// name "User".
        /// </summary>
        private static void BewaarPrinterInstellingen()
        {
            IPrintConfiguration configuration = IoC.Resolve<IPrintConfiguration>();
            Margins margins = s_PageSetupDialog.PageSettings.Margins;
            const string user = "User";

            configuration.MarginLeft.SetValue(margins.Left, user);
            configuration.MarginTop.SetValue(margins.Top, user);
            configuration.MarginRight.SetValue(margins.Right, user);
            configuration.MarginBottom.SetValue(margins.Bottom, user);
            configuration.IsLandscape.SetValue(s_PageSetupDialog.PageSettings.Landscape, user);
        }

        /// <summary>
        /// A tool is enabled and visible only when the function has Modify authorisation; the
        /// authorisation object is kept in the tool's Tag.
        /// </summary>
        protected static void ZetAutorisatieStatus(ToolBase tool, BFunctieAutorisatie funcauth)
        {
            if (tool != null)
            {
                bool autorisatieinvloeden = funcauth._Autorisatie == EFunctieAutorisatie.Modify;
                tool.SharedProps.Enabled = autorisatieinvloeden;
                tool.SharedProps.Visible = autorisatieinvloeden;
                tool.Tag = funcauth;
            }
        }

        #endregion

        #region IAUTORISATIE

        /// <summary>
        /// Updates the list entry in place with the result from the application and returns that
        /// same object; the index must be within _FunctieVzl.
        /// </summary>
        public BFunctieAutorisatie AuthoriseerFunctie(int index)
        {
            BFunctieAutorisatie funcauth = _FunctieVzl[index];
            funcauth._Autorisatie = _applicatie.AutoriseerFunctie((int)funcauth._FunctieId);
            return funcauth;
        }

        /// <summary>
        /// Null until InitFunctieVzl runs; Authoriseer creates it on first use.
        /// </summary>
        protected System.Collections.Generic.IList<BFunctieAutorisatie> m_FunctieVzl;

        [Browsable(false)]
        public System.Collections.Generic.IList<BFunctieAutorisatie> _FunctieVzl => m_FunctieVzl;

        /// <summary>
        /// Base windows authorise only the program function; overrides add their own functions.
        /// </summary>
        public virtual void InitFunctieVzl()
        {
            m_FunctieVzl = new System.Collections.Generic.List<BFunctieAutorisatie>();
            m_FunctieVzl.Add(new BFunctieAutorisatie(EBrinkFunctie.Programma));
        }

        /// <summary>
        /// Authorises each function in the list and always returns true; OnLoad calls it only when
        /// authorisation is in use.
        /// </summary>
        public virtual bool Authoriseer()
        {
            if (m_FunctieVzl == null)
            {
                InitFunctieVzl();
            }
            if (m_FunctieVzl != null)
            {
                for (int i = 0; i < m_FunctieVzl.Count; i++)
                {
                    AuthoriseerFunctie(i);
                }
            }
            return true;
        }
        #endregion
    }
}
