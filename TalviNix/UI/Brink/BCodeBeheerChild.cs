/*
 * Hosts the code-list editor for one code kind. MaakUcRechts builds a BCodeWijzigTabel and a
 * BZoekGrid over it. Later actions such as save, paste and replace rebuild the table through
 * MaakZoekGrid but keep the same grid control. Toolbar clicks arrive in ToolClickCodelijst and go
 * to the clipboard, replace and search-pane handlers. Copy writes plain grid text plus a
 * row-by-row "BCodeTabel" format built from whole-row selections, and paste prefers that format
 * before falling back to the grid's own paste. A docked pane keyed "ZoekCodelijst" opens and
 * closes with the search toolbar button and with form activation.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;

using Infragistics.Win;
namespace TalviNix.UI.Brink;

public class BCodeBeheerChild : BGridChild
{
    /// <summary>
    /// Grid for the code list; whenever it gains focus it calls SetMenuFuncties(true), which
    /// enables the code-list ribbon tools and disables the keys in GridNegeerMenuFuncties.
    /// </summary>
    public class BZoekGrid : BucGrid
    {
        public BZoekGrid(IROTabel tabel, BTabelOpmaak opmaak)
            : base(tabel, opmaak)
        {

        }

        protected override void BGridGotFocus()
        {
            base.BGridGotFocus();

            SetMenuFuncties(true);
        }
    }

    /// <summary>
    /// Field initializers run before the constructor body, so both services are resolved even when
    /// the constructor returns early in designer mode.
    /// </summary>
    private readonly ICodeBeheer _codeBeheer = IoC.Resolve<ICodeBeheer>();
    private readonly IClipboardManager _clipboardManager = IoC.Resolve<IClipboardManager>();

    /// <summary>
    /// Created by the first MaakZoekGrid call and then kept; later calls only give it a new table.
    /// </summary>
    private BZoekGrid m_ZoekGrid;
    /// <summary>
    /// Replaced by a fresh table on every MaakZoekGrid call; Opslaan, AfsluitenForm, printing, code
    /// checking and search all read the code kind from it.
    /// </summary>
    private BCodeWijzigTabel m_ZoekTabel;
    /// <summary>
    /// Code kind from the constructor, passed to every new BCodeWijzigTabel; it stays null when the
    /// form is built in designer mode.
    /// </summary>
    private readonly string m_CodeSoort;
    /// <summary>
    /// When true, activating the form reopens the search pane and deactivating it closes the pane.
    /// </summary>
    private bool m_ZoekenZichtbaar;

    #region Menu-opties
    /// <summary>
    /// Passed to SetContextMenuUltra in OnLoad; the other constants are tool keys compared with
    /// e.Tool.Key in ToolClickCodelijst.
    /// </summary>
    private const string CMNU_WIJZIGEN_CODEBEHEER_POPUPMENU = "Wijzigen Codebeheer Popupmenu";
    private const string MNU_BWRKLMVERVANG = "Vervangen";
    private const string MNU_BWRSLCKOPIEREN = "Selectie kopiëren";
    private const string MNU_BWRSLCKNIPPEN = "Selectie knippen";
    private const string MNU_BWRSLCPLAKKEN = "Selectie plakken";
    private const string MNU_BWRWERKBALKZOEK = "Werkbalk zoek";

    /// <summary>
    /// Tool keys that SetMenuFuncties sets to the opposite of its mode, so they are disabled while
    /// the code grid is active; Browsable(false) keeps the list out of the designer property grid.
    /// </summary>
    [Browsable(false)]
    public static List<string> GridNegeerMenuFuncties { get; } =
    [
        "Nieuwe regel speciaal", "Kopieer naar begroting", "Kopieer naar nieuwe begroting",
        "Overnemen in andere begroting", "Overnemen in nieuwe begroting", "Selecteer element"
    ];
    #endregion

    private System.ComponentModel.IContainer components;
    internal Infragistics.Win.UltraWinDock.UltraDockManager TradDockManager;
    internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _BGridChildUnpinnedTabAreaRight;
    internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _BGridChildUnpinnedTabAreaLeft;
    internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _BGridChildUnpinnedTabAreaBottom;
    internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _BGridChildUnpinnedTabAreaTop;
    internal Infragistics.Win.UltraWinDock.AutoHideControl _BGridChildAutoHideControl;
    private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
    private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;

    /// <summary>
    /// In designer mode the constructor stops after InitializeComponent, so neither the title nor
    /// the code kind is set.
    /// </summary>
    public BCodeBeheerChild(string codesoort)
    {
        InitializeComponent();

        if (this.IsInDesignMode())
        {
            return;
        }

        Text = _codeBeheer.Naam + ": " + codesoort;
        m_CodeSoort = codesoort;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (this.IsInDesignMode())
        {
            return;
        }

        // m_ZoekTabel must already exist here, as it is only assigned in MaakZoekGrid; empty
        // filter values show all rows, and the search pane starts closed.
        m_ZoekTabel.Filteren(string.Empty, string.Empty, string.Empty);
        ZetPaneZoekAanUit(false);

        BForm._client.ToolbarsManager.SetContextMenuUltra(this, CMNU_WIJZIGEN_CODEBEHEER_POPUPMENU);
    }

    #region Events
    /// <summary>
    /// Als het form geactiveerd wordt, kan er wel van service gebruikt worden gemaakt.
    /// </summary>
    /// <param name="e">Toegevoegde parameter bij functieaanroep.</param>
    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);
        // The toolbar is shared through BForm._client, so the code-list menu state is applied
        // again on every activation.
        SetMenuFuncties(true);

        if (m_ZoekenZichtbaar)
        {
            // CmBwrWerkbalkZoekClick returns without touching the pane when the active grid has no
            // active row.
            CmBwrWerkbalkZoekClick(true);
        }

        VerversStatusBalk(true);
    }

    /// <summary>
    /// Als het form gede-activeerd wordt, kan er geen gebruik meer gemaakt worden van service.
    /// </summary>
    /// <param name="e">Toegevoegde parameter bij functieaanroep.</param>
    protected override void OnDeactivate(EventArgs e)
    {
        base.OnDeactivate(e);
        if (m_ZoekenZichtbaar)
        {
            // Mirrors OnActivated: the pane is closed on deactivation, under the same active-row
            // check.
            CmBwrWerkbalkZoekClick(false);
        }

        VerversStatusBalk(false);
    }

    /// <summary>
    /// Event handler van het <see cref="UltraDockManager"/>.
    /// <para>Wanneer een <see cref="DockableControlPane"/> gesloten wordt,
    /// wordt met deze event handler gecontroleerd of de menuoptie aangepast moet worden.</para></summary>
    /// <param name="sender">De aanroepende instantie.</param>
    /// <param name="e"><see cref="ControlPaneEventArgs"/>.</param>
    private void TradDockManager_PaneDeactivate(object sender, ControlPaneEventArgs e)
    {
        // Only a pane that is actually closed is handled; deactivating a pane that stays open is
        // ignored.
        if (!e.Pane.Closed)
        {
            return;
        }

        ZetPaneZoekAanUit(false);
        // The search toolbar button is unchecked so that it matches the closed pane.
        StateButtonTool mnuZoek = (StateButtonTool)(BForm._client.ToolbarsManager.Tools[MNU_BWRWERKBALKZOEK]);
        if (mnuZoek != null)
        {
            mnuZoek.Checked = false;
        }
    }
    #endregion

    protected override void Opslaan()
    {
        // The list is looked up by the kind of the current table and written only when
        // HeefWijzigingen reports changes; the grid is rebuilt unsorted in both cases.
        BCodeLijst ingelezenLijst = _codeBeheer.GeefCodeLijst(m_ZoekTabel._CodeLijst._Soort, false);
        if (ingelezenLijst.HeefWijzigingen())
        {
            _codeBeheer.Opslaan(ingelezenLijst);
        }

        MaakZoekGrid(false);
    }

    protected override bool AfsluitenForm()
    {
        BCodeLijst ingelezenLijst = _codeBeheer.GeefCodeLijst(m_ZoekTabel._CodeLijst._Soort, false);
        if (ingelezenLijst.HeefWijzigingen())
        {
            DialogResult dr = MessageBox.Show(this, 
                ProjectResources.BRB0237,
                ProjectResources.BRCodebeheer,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

            // Cancel returns true and leaves the list untouched. No discards the changes with
            // Reset, and Yes saves and then resets; both return false without calling the base.
            // Without changes the list is still reset before the base decides.
            switch (dr)
            {
                case DialogResult.Cancel:
                    return true;
                case DialogResult.No:
                    _codeBeheer.Reset(ingelezenLijst);
                    return false;
                case DialogResult.Yes:
                    _codeBeheer.Opslaan(ingelezenLijst);
                    _codeBeheer.Reset(ingelezenLijst);
                    return false;
                  
            }
        }

        _codeBeheer.Reset(ingelezenLijst);
        return base.AfsluitenForm();
    }

    private void MaakZoekGrid(bool sorteer)
    {
        // Each call builds a new table for m_CodeSoort and reads its layout; sorteer is true only
        // on the MaakUcRechts path.
        m_ZoekTabel = new BCodeWijzigTabel(m_CodeSoort, true, sorteer);
        IOpmaakUi mgr = BTabelOpmaakUi.MaakOpmaakUi();
        const string geenWaarde = "";
        // The layout name is the configured code-list setting, "Codelijst" when that setting is
        // null, and the fixed name "cds" when it is empty.
        string codelijst = this._lanraVan.Opmaken.CodeLijst.Value ?? "Codelijst";
        const string paneZoekCodelijstNaam = "cds";
        string codeOpmaakNaam = geenWaarde != codelijst ? codelijst : paneZoekCodelijstNaam;
        BTabelOpmaak opmaak = mgr.Inlezen(m_ZoekTabel, codeOpmaakNaam, false);
        // On the first call the grid is created, sized to the table's row count, registered under
        // EViewKey.NietToegekend and set to fill the right side. On later calls only its table is
        // swapped, so registration and docking stay in place.
        if (m_ZoekGrid == null)
        {
            m_ZoekGrid = new BZoekGrid(m_ZoekTabel, opmaak);
            m_ZoekGrid.InitGrid();
            m_ZoekGrid.BSetRowCount(m_ZoekTabel.AantalRijen());
            m_ZoekGrid.BSetRowHeadersShow(true);
            m_ZoekGrid._Opmaak = opmaak;
            m_ZoekGrid.Name = "m_ZoekGrid";
            Toevoegen(m_ZoekGrid, mgr, m_ZoekGrid, EViewKey.NietToegekend);
            _UcRechts = m_ZoekGrid;
            _UcRechts.Dock = DockStyle.Fill;
        }
        else
        {
            m_ZoekGrid._Tabel = m_ZoekTabel;
        }

        // Both paths end by activating the view registered under NietToegekend.
        _UcInChild.SetActiefUc(EViewKey.NietToegekend);
    }

    public override void MaakUcRechts(bool btitel)
    {
        // The initial build, and the only caller in this class that asks for a sorted table.
        MaakZoekGrid(true);
    }

    protected override void DoeBstAfdrukken(BPrintDoc.AfdrukType afdrukType, BPrintDoc printDoc, bool bepaalcontext)
    {
        // The document name, the default header line and the document all use the code kind of the
        // current table.
        _PrintDocument.DocumentName = m_ZoekTabel._CodeLijst._Soort;

        // The printDoc passed in is replaced by one built over the current table.
        printDoc = new BPrintDoc(m_ZoekTabel, this, false);
        printDoc._PrintUitlijnenPagina = true;
        printDoc._PrintDialog = _PrintDialog;
        printDoc._StandaardKopRegel = m_ZoekTabel._CodeLijst._Soort;
        IOpmaakUi mgr = _ActieveOpmaak;
        printDoc._OpmaakNaam = mgr._Naam;
        printDoc._Document = m_ZoekTabel._CodeLijst._Soort;
        var dex = new System.Drawing.Printing.PrintEventHandler(printDoc.BijBeginPrint);
        var eex = new System.Drawing.Printing.PrintPageEventHandler(printDoc.BijPrintPage);

        // The handlers stay attached only for the base print call and are removed afterwards, so
        // repeated prints do not stack duplicate handlers.
        _PrintDocument.BeginPrint += dex;
        _PrintDocument.PrintPage += eex;

        // The currency symbol comes from the current thread culture.
        printDoc._ValutaTeken = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol;

        base.DoeBstAfdrukken(afdrukType, printDoc, bepaalcontext);

        _PrintDocument.BeginPrint -= dex;
        _PrintDocument.PrintPage -= eex;
    }

    private void VerversStatusBalk(bool activate)
    {
    }

    #region Menufuncties
    /// <summary><see cref="BChild"/>.</summary>
    public void ToolClickCodelijst(object sender, ToolClickEventArgs e)
    {
        // Keys not listed here are ignored. Any exception is logged and reported through the
        // client instead of reaching the toolbar.
        try
        {
            if (e.Tool.Key != null)
            {
                switch (e.Tool.Key)
                {
                    case MNU_BWRKLMVERVANG:
                        KolomVervang();
                        break;
                    case MNU_BWRSLCKOPIEREN:
                        SelectieKopieren(false);
                        break;
                    case MNU_BWRSLCKNIPPEN:
                        SelectieKopieren(true);
                        break;
                    case MNU_BWRSLCPLAKKEN:
                        SelectiePlakken();
                        break;
                    case MNU_BWRWERKBALKZOEK:
                        // The Checked state of the state button decides whether the pane opens or
                        // closes.
                        CmBwrWerkbalkZoekClick(((StateButtonTool)e.Tool).Checked);
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
            BForm._client.ToonMenuExceptionMelding(sender, ex);
        }
    }

    /// <value> Zet de menufuncties aan/uit afhankelijk van de waarde van mode.</value>
    /// <param name="mode"> Indien <b>true</b> wordt de functie aangeschakeld. Bij <b>false</b> wordt deze uitgeschakeld.</param>
    public static void SetMenuFuncties(bool mode)
    {
        // Schakel niet in combinatie met grid toegestane memu-structuur.
        foreach (RibbonGroup g in BForm._client.ToolbarsManager.Ribbon.Tabs[@"RibbonTabCodelijst"].Groups)
        {
            // Every tool in every group of the RibbonTabCodelijst tab is enabled first, whatever
            // the mode.
            foreach (ToolBase t in g.Tools)
            {
                t.ZetMenuoptieAanUit(true, true);
            }
        }
        // The ignore list is then set to !mode. For example, SetMenuFuncties(true) leaves
        // "Selecteer element" disabled, and SetMenuFuncties(false) enables it again.
        BForm._client.ToolbarsManager.ZetMenuoptiesAanUit(GridNegeerMenuFuncties, !mode, !mode);
    }

    #region Clipboard menu-opties.
    /// <summary>
    /// Zet de regel van een tabel naar clipboard voor het knippen/kopieëren.
    /// <para>Deze functie komt uit BCodeBeheerUc.</para>
    /// </summary>
    /// <param name="beginRegel">De eerste rij voor het knippen/kopieren.</param>
    /// <param name="eindeRegel">De laatste rij voor het knippen/kopieren.</param>
    private void GeefData(int beginRegel, int eindeRegel, BClipboardSchrijver cs)
    {
        // The active grid must hold a BCodeWijzigTabel for this cast. beginRegel is inclusive and
        // eindeRegel exclusive, so the range (3,6) writes rows 3, 4 and 5. Each row starts with
        // the "ctb" marker, then one value per Tekst, Double or Integer column in column order,
        // then a line end; columns of other types add nothing.
        BCodeWijzigTabel tabel = (BCodeWijzigTabel)_ActieveGrid._Tabel;

        for (int i = beginRegel; i < eindeRegel; i++)
        {
            cs.SchrijfTekst("ctb");
            int kolm = tabel.AantalKolommen();
            for (int j = 0; j < kolm; j++)
            {
                if (tabel.KolomDatatype(j)._Datatype == EDatatype.Tekst)
                {
                    string waarde = tabel.VeldString(j, i);
                    cs.SchrijfTekst(waarde);
                }
                if (tabel.KolomDatatype(j)._Datatype == EDatatype.Double)
                {
                    bool nul;
                    double waarde = tabel.VeldDouble(j, i, out nul);
                    cs.SchrijfDouble(waarde);
                }
                if (tabel.KolomDatatype(j)._Datatype == EDatatype.Integer)
                {
                    bool nul;
                    int waarde = tabel.VeldInteger(j, i, out nul);
                    cs.SchrijfInt(waarde);
                }
            }
            cs.SchrijfEindeRegel();
        }
    }

    /// <summary>
    /// Geef de selectie.
    /// <para>Deze functie komt uit BCodeBeheerUc.</para>
    /// </summary>
    /// <returns>BSelectie.</returns>
    private BSelectie GeefGeselecteerdeRegels()
    {
        // Only selections whose begin column is negative, meaning whole rows, are collected; cell
        // ranges are skipped. Selections are read from the last index down to 0.
        BSelectie selectie = new BSelectie();

        BucGrid grid = _ActieveGrid;
        int selCount = grid.BGetSelectionCount();
        if (selCount > 0)
        {
            int rows = grid.BGetRowCount();
            int beginRij = -1;
            int beginKolm = -1;
            int eindeRij = -1;
            int eindeKolm = -1;
            while (selCount > 0)
            {
                grid.BGetSelection(--selCount, ref beginKolm, ref beginRij, ref eindeKolm, ref eindeRij);
                if (beginKolm < 0)
                {
                    // A begin row of -1 means every row, so the range becomes 0 to rows-1.
                    if (beginRij == -1)
                    {
                        beginRij = 0;
                        eindeRij = rows - 1;
                    }
                    // The end is stored exclusive: rows 2 to 4 become (2,5), which GeefData reads
                    // as rows 2, 3 and 4.
                    selectie.Toevoegen(beginRij, eindeRij + 1);
                }
            }
        }

        return selectie;
    }

    /// <summary>
    /// Veelal hulpfunctie van andere functies. Geeft de regels van de selectie als clipboardtekst.
    /// </summary>
    private string GeefTabelData(BSelectie selectie)
    {
        BClipboardSchrijver cs = new BClipboardSchrijver();
        // Reset rewinds the selection so every range is written into the same writer, in the order
        // GeefVolgendeRange returns them.
        selectie.Reset();
        int beginRij;
        int eindeRij;

        while (selectie.GeefVolgendeRange(out beginRij, out eindeRij))
        {
            GeefData(beginRij, eindeRij, cs);
        }

        return cs._Tekst;
    }

    /// <summary>
    /// Lees tekst uit clipboard.
    /// </summary>
    private void LeesClipboardRegel(BClipboardLezer cl, int rij)
    {
        BCodeWijzigTabel tabel = (BCodeWijzigTabel)_ActieveGrid._Tabel;
        // Reader columns count from 1 and table columns from 0, hence kolm - 1; a new row is
        // inserted at rij before any field is set.
        int kolm = 1;
        tabel.RijToevoegen(rij, true);
        for (; kolm <= tabel.AantalKolommen(); kolm++)
        {
            // Each field is tried as text, then as double, then as integer, and each setter is
            // tried only when the one before it refuses the value; an integer of -1 is not
            // written.
            string tekstWaarde = cl.LeesTekst(kolm);
            if (!tabel.VeldString(kolm - 1, rij, tekstWaarde))
            {
                // Dit object is nog niet geinitialiseerd / of mag hier de waarde niet
                // hebben.
                double getalWaarde = cl.LeesGetal(kolm);
                if (!tabel.VeldDouble(kolm - 1, rij, getalWaarde))
                {
                    // Dit object is nog niet geinitialiseerd / of mag hier de waarde niet
                    // hebben.
                    int intWaarde = cl.LeesInt(kolm);
                    if (intWaarde != -1)
                        tabel.VeldInteger(kolm - 1, rij, intWaarde);
                }
            }
        }
    }

    /// <summary>
    /// <para>Deze functie komt uit BCodeBeheerUc.</para>
    /// </summary>
    private void SelectieKopieren(bool verwijderen)
    {
        using (BZandloper zl = new BZandloper())
        {
            BucGrid grid = _ActieveGrid;
            // Without an active grid nothing is copied.
            if (grid == null)
            {
                return;
            }
            // Both the grid's own text and the code table format go on the clipboard. When no
            // whole rows are selected, only the grid's own text is written.
            string tekst = grid.GeefClipboardSelectieData();
            BSelectie selectie = GeefGeselecteerdeRegels();
            if (selectie.GeefAantal() > 0)
            {
                string tabelTekst = GeefTabelData(selectie);
                // The grid text is stored under the string type name and the row data under
                // "BCodeTabel", the format SelectiePlakken reads back.
                _clipboardManager.Schrijven((typeof(string).ToString(), tekst), ("BCodeTabel", tabelTekst));
                if (verwijderen)
                {
                    BucGrid gridNodePane = grid;
                    int sel_count = selectie.GeefAantal();
                    // For cut, RegelUit is called GeefAantal times, and each call happens only
                    // while the grid has focus.
                    for (int i = 0; i < sel_count; i++)
                    {
                        if ((gridNodePane != null) && (gridNodePane.GridHeeftFocus()))
                        {
                            gridNodePane.RegelUit();
                        }
                    }
                }
            }
            else
            {
                _clipboardManager.Schrijven((typeof(string).ToString(), tekst));
            }
        }
    }

    protected void SelectiePlakken()
    {
        BucGrid grid = _ActieveGrid;
        // The active row is the paste target; pasted rows are inserted from there downward.
        int wrnr = grid.BGetActiveRowIndex();
        using (BZandloper zl = new BZandloper())
        {
            string tekstCbs;
            bool leeg;
            // The custom format is tried first; when the reader reports it empty, the method
            // returns before the grid is rebuilt.
            tekstCbs = _clipboardManager.TryLezen<string>("BCodeTabel", out leeg, false);
            if (leeg)
            {
                return;
            }
            if (!string.IsNullOrEmpty(tekstCbs))
            {
                BClipboardLezer cl = new BClipboardLezer(tekstCbs);
                int rij_index = wrnr;

                // Lines are read until one no longer starts with the "ctb" marker that GeefData
                // writes, so other text after the rows ends the paste.
                while (cl.LeesNieuweRegel())
                {
                    if (!cl.BegintMet("ctb"))
                    {
                        break;
                    }

                    LeesClipboardRegel(cl, rij_index);
                    rij_index++;
                }

                OpmakenGewijzigd(false);
            }
            else
            {
                // Without code-table text the grid's own paste runs with _ClipboardPlakken set,
                // and the finally block restores the earlier flag even if the paste throws.
                bool saveIsClipboardPlakken = grid._ClipboardPlakken;
                try
                {
                    grid._ClipboardPlakken = true;
                    grid.BClipboardPaste();
                }
                finally
                {
                    grid._ClipboardPlakken = saveIsClipboardPlakken;
                }
            }
        }

        // Rebuilds the table so the grid shows the data after the paste.
        MaakZoekGrid(false);
    }
    #endregion
    #endregion

    /// <summary>Controleert de codes van de codelijst.</summary>
    public override void CmBwrKlmControleerCodes(object sender)
    {
        // The name "cds" plus the code kind is the same one ZoekContext compares against; it is
        // cleared once the check has run.
        _logboek.Document = "cds" + m_ZoekTabel._CodeLijst._Soort;
        base.CmBwrKlmControleerCodes(sender);
        _logboek.Document = null;
    }

    /// <summary>
    /// <br>Versie <b>7.32</b></br>
    /// </summary>
    /// <param name="aan"> Geeft aan of de functie werkbalk zoeken wordt gestart.</param>
    public override void CmBwrWerkbalkZoekClick(bool aan)
    {
        BucGrid grid = _ActieveGrid;

        int row = grid.BGetActiveRowIndex();
        // With no active row the pane is left as it is.
        if (row == -1)
        {
            return;
        }

        string zoektekst = grid.BGetText(grid.BGetActiveColumnIndex(), row);

        ZetPaneZoekAanUit(aan);
    }

    /// <summary>
    /// Deze subroutine zet de pane Codebeheer Zoeken aan of uit. 
    /// </summary>
    /// <param name="aan">Bepaalt de subroutine bij aan of uit</param>
    private void ZetPaneZoekAanUit(bool aan)
    {
        // Nothing happens when the dock manager has no panes, or lacks the "ZoekCodelijst" pane
        // created in InitializeComponent.
        if (TradDockManager.ControlPanes.Count <= 0)
        {
            return;
        }

        DockableControlPane pane = TradDockManager.ControlPanes[@"ZoekCodelijst"];
        if (pane == null)
        {
            return;
        }
        // Hiding only closes a pane that is open.
        if (!aan)
        {
            if (!pane.Closed)
            {
                pane.Close();
            }
            return;
        }
        // The pinned state is read before Show, so an unpinned pane goes back to auto-hide after
        // reopening; a pane that is already open is left unchanged.
        bool unpinned = pane.Pinned == false;
        if (pane.Closed)
        {
            pane.Show();
            if (unpinned)
            {
                pane.Unpin();
            }
            pane.Activate();
        }
    }

    /// <summary>
    /// Verzorgt dat er op de informatie paragraaf in het codebeheer gezocht kan worden.
    /// </summary>
    /// <param name="context">De zoekcontext.</param>
    /// <returns><b>True</b> indien de zoekopdracht in het document is uitgeoefend.</returns>
    public override bool ZoekContext(BContext context)
    {
        // The && short-circuits, so the base search runs only for the log document of this code
        // kind.
        return context._Document == "cds" + m_ZoekTabel._CodeLijst._Soort && base.ZoekContext(context);
    }

    #region Vervangen
    /// <summary>
    /// Voer de functie kolm vervang uit.
    /// </summary>
    private void KolomVervang()
    {
        // After the replace, the grid is rebuilt from a fresh table and its filter is cleared so
        // all rows show.
        CmBwrKlmVervangClick(this);

        // Ververs het grid.
        MaakZoekGrid(false);

        // Resetten zoekcriterium (filter).
        m_ZoekTabel.Filteren(string.Empty, string.Empty, string.Empty);
    }
    #endregion

    public override void InitFunctieVzl()
    {
        //Reset - zodat code opnieuw wordt ingelezen.
        m_FunctieVzl = null;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Designer
    /// <summary>
    /// Designer layout: a dock manager hosted by this form, with one left-docked pane keyed
    /// "ZoekCodelijst" whose PaneDeactivate event is wired to TradDockManager_PaneDeactivate.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BCodeBeheerChild));
        Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("b31f2fea-b93a-4f78-a9ce-1367305e1097"));
        Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("4743b4a8-74ce-4ad5-9266-cbc2f9b574fc"), new System.Guid("b31f2fea-b93a-4f78-a9ce-1367305e1097"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
        this.TradDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
        this._BGridChildUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._BGridChildUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._BGridChildUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._BGridChildUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._BGridChildAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
        this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
        this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
        ((System.ComponentModel.ISupportInitialize)(this.TradDockManager)).BeginInit();
        this.windowDockingArea1.SuspendLayout();
        this.dockableWindow1.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_ImageList16x16
        // 
        resources.ApplyResources(this.m_ImageList16x16, "m_ImageList16x16");
        // 
        // m_ImageList32x32
        // 
        resources.ApplyResources(this.m_ImageList32x32, "m_ImageList32x32");
        // 
        // TradDockManager
        // 
        this.TradDockManager.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.Fast;
        this.TradDockManager.AutoHideDelay = 100;
        this.TradDockManager.CompressUnpinnedTabs = false;
        dockAreaPane1.FloatingLocation = new System.Drawing.Point(-1020, 224);
        dockableControlPane1.Key = "ZoekCodelijst";
        dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 200, 552);
        dockableControlPane1.Size = new System.Drawing.Size(100, 100);
        resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
        dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
        dockAreaPane1.Size = new System.Drawing.Size(257, 450);
        resources.ApplyResources(dockAreaPane1, "dockAreaPane1");
        this.TradDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
        this.TradDockManager.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.TabGroup;
        this.TradDockManager.HostControl = this;
        this.TradDockManager.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
        this.TradDockManager.PaneDeactivate += new Infragistics.Win.UltraWinDock.ControlPaneEventHandler(this.TradDockManager_PaneDeactivate);
        // 
        // _BGridChildUnpinnedTabAreaLeft
        // 
        resources.ApplyResources(this._BGridChildUnpinnedTabAreaLeft, "_BGridChildUnpinnedTabAreaLeft");
        this._BGridChildUnpinnedTabAreaLeft.Name = "_BGridChildUnpinnedTabAreaLeft";
        this._BGridChildUnpinnedTabAreaLeft.Owner = this.TradDockManager;
        this._BGridChildUnpinnedTabAreaLeft.UseWaitCursor = true;
        // 
        // _BGridChildUnpinnedTabAreaRight
        // 
        resources.ApplyResources(this._BGridChildUnpinnedTabAreaRight, "_BGridChildUnpinnedTabAreaRight");
        this._BGridChildUnpinnedTabAreaRight.Name = "_BGridChildUnpinnedTabAreaRight";
        this._BGridChildUnpinnedTabAreaRight.Owner = this.TradDockManager;
        this._BGridChildUnpinnedTabAreaRight.UseWaitCursor = true;
        // 
        // _BGridChildUnpinnedTabAreaTop
        // 
        resources.ApplyResources(this._BGridChildUnpinnedTabAreaTop, "_BGridChildUnpinnedTabAreaTop");
        this._BGridChildUnpinnedTabAreaTop.Name = "_BGridChildUnpinnedTabAreaTop";
        this._BGridChildUnpinnedTabAreaTop.Owner = this.TradDockManager;
        this._BGridChildUnpinnedTabAreaTop.UseWaitCursor = true;
        // 
        // _BGridChildUnpinnedTabAreaBottom
        // 
        resources.ApplyResources(this._BGridChildUnpinnedTabAreaBottom, "_BGridChildUnpinnedTabAreaBottom");
        this._BGridChildUnpinnedTabAreaBottom.Name = "_BGridChildUnpinnedTabAreaBottom";
        this._BGridChildUnpinnedTabAreaBottom.Owner = this.TradDockManager;
        this._BGridChildUnpinnedTabAreaBottom.UseWaitCursor = true;
        // 
        // _BGridChildAutoHideControl
        // 
        resources.ApplyResources(this._BGridChildAutoHideControl, "_BGridChildAutoHideControl");
        this._BGridChildAutoHideControl.Name = "_BGridChildAutoHideControl";
        this._BGridChildAutoHideControl.Owner = this.TradDockManager;
        this._BGridChildAutoHideControl.UseWaitCursor = true;
        // 
        // windowDockingArea1
        // 
        resources.ApplyResources(this.windowDockingArea1, "windowDockingArea1");
        this.windowDockingArea1.Controls.Add(this.dockableWindow1);
        this.windowDockingArea1.Name = "windowDockingArea1";
        this.windowDockingArea1.Owner = this.TradDockManager;
        // 
        // dockableWindow1
        // 
        resources.ApplyResources(this.dockableWindow1, "dockableWindow1");
        this.dockableWindow1.Name = "dockableWindow1";
        this.dockableWindow1.Owner = this.TradDockManager;
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this._BGridChildAutoHideControl);
        this.Controls.Add(this._BGridChildUnpinnedTabAreaTop);
        this.Controls.Add(this._BGridChildUnpinnedTabAreaBottom);
        this.Controls.Add(this._BGridChildUnpinnedTabAreaLeft);
        this.Controls.Add(this._BGridChildUnpinnedTabAreaRight);
        this.Name = "BCodeBeheerChild";
        this.UseWaitCursor = true;
        ((System.ComponentModel.ISupportInitialize)(this.TradDockManager)).EndInit();
        this.windowDockingArea1.ResumeLayout(false);
        this.dockableWindow1.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}
