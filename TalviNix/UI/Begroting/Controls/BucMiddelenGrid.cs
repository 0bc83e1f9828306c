/*
 * A grid control that shows a Middelen table and keeps two layouts: a base layout and, when
 * m_VerschillenMode is not Geen, a difference layout derived from it whose extra columns have
 * table column numbers of 1000 or more. The constructor stores the base layout and passes it
 * through VervangOpmaak, then attaches the shared "Middelen popup menu"; Dispose detaches that
 * handler again. Focus and enter events update menus and the layout combo on the parent
 * BTradRefChild. Double-clicking a cell in the MiddelString2 column opens KiesValutaDlg. Changing
 * the active row rebinds _GebruikersGrid and updates the status bar pictures.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.Interfaces.Extensions;
using TalviNix.BL;
using TalviNix.BL.Brink;
using static TalviNix.BL.Constanten;
using TalviNix.UI.Brink;
using TalviNix.UI.Begroting.Dialogs;
using Microsoft.ApplicationInsights;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Extensions;

namespace TalviNix.UI.Begroting.Controls;

public class BucMiddelenGrid : BucGrid, IVervangOpmaakHandler
{
    /// <summary>
    /// The table being shown; the _Middelen setter assigns it and base _Tabel in one statement, so
    /// both refer to the same object.
    /// </summary>
    private BMiddelen m_Middelen;
    private readonly BTabelOpmaakUi m_TabelOpmaakUi;
    private readonly BTradRefChild m_TradRefChild;
    /// <summary>
    /// Starts at Geen; any other value makes VervangOpmaak derive a difference layout from each
    /// base layout it receives.
    /// </summary>
    private EVerschilMode m_VerschillenMode = EVerschilMode.Geen;
    /// <summary>
    /// Created on first use by MaakUurnormtypeCellType and reused on every later call to
    /// VervangOpmaakMiddelen.
    /// </summary>
    private BComboBoxCellType? m_UurnormtypeCellType;
    private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
    /// <summary>
    /// Holds the layout without difference columns, which DoBGrid_DblClick uses to map header
    /// clicks back.
    /// </summary>
    private BTabelOpmaak m_BasisOpmaak;

    public BucGebruikersGrid? _GebruikersGrid { get; set; }

    public BMiddelen _Middelen
    {
        set
        {
            _Tabel = m_Middelen = value;
        }
    }

    internal EVerschilMode _VerschillenMode
    {
        get
        {
            return m_VerschillenMode;
        }
        set
        {
            m_VerschillenMode = value;
        }
    }

    public BucMiddelenGrid(BTradRefChild tradrefchild, BMiddelen middelen, BTabelOpmaakUi tabelopmaakUi, bool tekenen)
        : base(middelen, tabelopmaakUi._Opmaak, tekenen)
    {
        m_TradRefChild = tradrefchild;
        m_Middelen = middelen;
        m_TabelOpmaakUi = tabelopmaakUi;
        // Set before VervangOpmaak, so a base layout exists even when the incoming layout already
        // has difference columns; VervangOpmaak then leaves this field unchanged.
        m_BasisOpmaak = tabelopmaakUi._Opmaak;
        VervangOpmaak(tabelopmaakUi._Opmaak);
        MaakPopupmenu();
    }

    protected override void Dispose(bool disposing)
    {
        // The handler is removed only when the tool exists, matching MaakPopupmenu, which
        // subscribes only then; otherwise the shared tool's event would keep a delegate to this
        // disposed grid.
        if (disposing && _client.ToolbarsManager.Tools.Exists("Middelen popup menu"))
        {
            ((PopupMenuTool)_client.ToolbarsManager.Tools["Middelen popup menu"])
                .BeforeToolDropdown -= PopupMenuTool_BeforeToolDropdown;
        }

        base.Dispose(disposing);
    }

    public void Sorteer(int gridKolomNr, int volgorde)
    {
        // The grid column index is turned into a table column number through the current layout; a
        // negative index is passed on as -1, as SorteerOpheffen does.
        int tabelKolom = gridKolomNr >= 0 ? _Opmaak.GeefKolom(gridKolomNr)._TabelKolomNr : -1;

        m_Middelen.Sorteer(tabelKolom, volgorde);
        TekenRijen();
    }

    public void SorteerOpheffen()
    {
        Sorteer(-1, 1);
    }

    private void KiesValuta()
    {
        // In read-only mode nothing happens, not even the refresh.
        if (!m_TradRefChild._BegrotingUi._AlleenLezen)
        {
            int row = BGetActiveRowIndex();
            int col = BGetActiveColumnIndex();

            using var dlg = new KiesValutaDlg(
                m_TradRefChild._BegrotingUi._Begroting.BegrotingsValuta,
                m_TradRefChild._BegrotingUi._Begroting._BasisValuta._Aanduiding);

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                m_Middelen.VeldString((int)Tabel_Middelen.MiddelString2, BGetActiveRowIndex(), dlg._Valuta._Teken);
            }

            // The refresh runs after the dialog whatever its result, including Cancel.
            m_TradRefChild._UcBgrMiddelen.Verversen(ETeVerversen.Alles);
        }
    }

    private void MaakUurnormtypeCellType()
    {
        if (m_UurnormtypeCellType == null)
        {
            m_UurnormtypeCellType = new BComboBoxCellType();
            // The combo holds exactly these five texts, in this order.
            m_UurnormtypeCellType.Items = new string[]
                            { BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_Vrij) ,
                            BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_BB),
                            BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_BL),
                            BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_NE),
                            BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_NR)};
        }
    }

    public void VervangOpmaakMiddelen()
    {
        // A negative index means the current layout has no UurnormType column, and then no cell
        // type is set.
        int uurnormtypeIx = _Opmaak.GeefKolomIndex((int)Tabel_Middelen.UurnormType);

        if (uurnormtypeIx >= 0)
        {
            MaakUurnormtypeCellType();
            BSetCellType(uurnormtypeIx, -1, m_UurnormtypeCellType);
        }
    }

    protected override void OnEnter(EventArgs e)
    {
        base.OnEnter(e);

        // Uses the grandparent control; when that is not a BTradRefChild, none of the updates
        // below run.
        BTradRefChild? parent = Parent.Parent as BTradRefChild;
        if (parent != null)
        {
            parent.VulOpmakenCombo(true, m_TabelOpmaakUi);
            parent._UcInChild.SetActiefUc(EViewKey.Middelen);
            // The difference toggle is shown checked for any mode other than Geen.
            parent.cm_BldVerschil.InitializeChecked(m_VerschillenMode != EVerschilMode.Geen);
            VervangOpmaakMiddelen();
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        if (this.IsInDesignMode())
        {
            return;
        }

        // The active-row callback is attached only outside the designer, because of the early
        // return above.
        _ActieveRijDlgte = OnActieveRij;

        if (!m_TradRefChild._BegrotingUi.AlleenLezen())
        {
            VervangOpmaakMiddelen();
            // _GebruikersGrid is dereferenced without a check, so it has to be assigned before
            // load when the budget is writable.
            _GebruikersGrid!.VervangOpmaakHandler = this;
        }
    }

    public override bool DoBGrid_DblClick(object sender, int kIndex, int rIndex)
    {
        // A negative index means a header was clicked. In difference mode the column index of a
        // column header is translated to the base layout first; in base mode, and for a row header
        // (no column), it is passed through as is.
        if (kIndex < 0 || rIndex < 0)
        {
            if (m_VerschillenMode != EVerschilMode.Geen && kIndex >= 0)
            {
                int tabelKolomNr = _Opmaak.GeefKolom(kIndex)._TabelKolomNr;

                // Example: a difference column with table number 1005 becomes 5, and kIndex
                // becomes the index of table column 5 in _BasisOpmaak.
                if (tabelKolomNr >= 1000)
                    tabelKolomNr -= 1000;

                // terugmappen naar de BasisOpmaak (aangepster opmaak voor deze begroting)
                kIndex = _BasisOpmaak.GeefKolomIndex(tabelKolomNr);
            }
        }

        // Opzoeken valuta en uurloon anders niet (meer) mogelijk
        if (kIndex >= 0 && _Opmaak.GeefKolom(kIndex)._TabelKolomNr == (int)Tabel_Middelen.MiddelString2 && rIndex >= 0)
        {
            KiesValuta();
        }

        // The base class receives the remapped column index.
        return base.DoBGrid_DblClick(sender, kIndex, rIndex);
    }

    private void OnActieveRij(int oudeRij, int nieuweRij)
    {
        if (_GebruikersGrid != null)
        {
            // The user grid is rebound to the usage data of the newly active row and redrawn.
            _GebruikersGrid._Tabel = m_Middelen.GeefMiddelenGebruik(nieuweRij);
            _GebruikersGrid.TekenRijen();
        }

        // toon stays false, so the long-text picture is hidden on each row change.
        bool toon = false;
        BMiddel middel = m_Middelen.GeefMiddel(nieuweRij);
        // The factor picture is shown when the row has _HeeftOpslag; the uurloon picture is shown
        // when it lacks _HeeftStdUurloon.
        bool toonFactor = middel._HeeftOpslag;
        bool toonUurloon = !middel._HeeftStdUurloon;

        m_TradRefChild.StatusBarPicToonLangtekst(toon);
        m_TradRefChild.StatusBarPicToonFactor(toonFactor);
        m_TradRefChild.StatusBarPicToonUurloon(toonUurloon);
    }

    protected override void BGridGotFocus()
    {
        if (FindForm() is BTradRefChild fm)
        {
            // Performs the same combo and active-view updates as OnEnter, but finds the form
            // through FindForm rather than Parent.Parent.
            fm.SetMenuFuncties(EViewKey.Middelen, true);
            fm.VulOpmakenCombo(true, m_TabelOpmaakUi);
            fm._UcInChild.SetActiefUc(EViewKey.Middelen);
        }

        base.BGridGotFocus();
    }

    private void MaakPopupmenu()
    {
        if (!_client.ToolbarsManager.Tools.Exists("Middelen popup menu"))
        {
            return;
        }

        _client.ToolbarsManager.SetContextMenuUltra(this, "Middelen popup menu");

        PopupMenuTool tool = (PopupMenuTool)_client.ToolbarsManager.Tools["Middelen popup menu"];
        tool.BeforeToolDropdown += PopupMenuTool_BeforeToolDropdown;
    }

    private void PopupMenuTool_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
    {
        // The popup tool is shared through _client's ToolbarsManager, so drop-downs raised for
        // other controls are ignored.
        if (e.SourceControl != this)
        {
            return;
        }

        ButtonTool sorteer1 = (ButtonTool)_client.ToolbarsManager.Tools["Filter Sorteer als 1e kolom"];
        ButtonTool sorteer2 = (ButtonTool)_client.ToolbarsManager.Tools["Filter Sorteer als 2e kolom"];
        ButtonTool sorteerNormaal = (ButtonTool)_client.ToolbarsManager.Tools["Middelen Sorteer normale volgorde"];

        // The three sort items are enabled only when _RowColSelect equals 1; any other value
        // disables all three.
        bool enabled = _RowColSelect == 1;

        sorteer1.SharedProps.Enabled = enabled;
        sorteer2.SharedProps.Enabled = enabled;
        sorteerNormaal.SharedProps.Enabled = enabled;
    }

    internal void CmSorteer1()
    {
        _telemetryClient.TrackEvent("BucMiddelenGrid.cm_Sorteer1_Click");

        int volgorde = 1;

        // Holding Control negates the value, so 1 becomes -1.
        if ((ModifierKeys & Keys.Control) != 0)
        {
            volgorde = -volgorde;
        }

        Sorteer(BGetActiveColumnIndex(), volgorde);
    }

    internal void CmSorteer2()
    {
        _telemetryClient.TrackEvent("BucMiddelenGrid.cm_Sorteer2_Click");

        // CmSorteer1 passes a magnitude of 1 and this method passes 2; Control gives -2.
        int volgorde = 2;

        if ((ModifierKeys & Keys.Control) != 0)
        {
            volgorde = -volgorde;
        }

        Sorteer(BGetActiveColumnIndex(), volgorde);
    }

    internal void CmKiesValuta(object sender)
    {
        _telemetryClient.TrackEvent("BucMiddelenGrid.cm_KiesValuta_Click");

        try
        {
            // Exceptions are logged and shown through _client, not rethrown.
            KiesValuta();
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
            this._client.ToonMenuExceptionMelding(sender, ex);
        }
    }

    internal void CmSorteerNormaal()
    {
        _telemetryClient.TrackEvent("BucMiddelenGrid.cm_SorteerNormaal_Click");

        // Calls m_Middelen.SorteerOpheffen directly rather than this class's SorteerOpheffen,
        // which goes through Sorteer(-1, 1).
        m_Middelen.SorteerOpheffen();
        TekenRijen();
    }

    public BTabelOpmaak _BasisOpmaak
    {
        get
        {
            return m_BasisOpmaak;
        }
    }

    public override void VervangOpmaak(BTabelOpmaak nieuweOpmaak)
    {
        bool isHetVerschilObject = false;

        // The scan stops at the first column numbered 1000 or more, which marks a layout that
        // already contains difference columns.
        for (int i = nieuweOpmaak.AantalKolommen() - 1; i >= 0; i--)
        {
            if (nieuweOpmaak.GeefKolom(i)._TabelKolomNr >= 1000)
            {
                isHetVerschilObject = true;
                break;
            }
        }

        // Only a base layout is stored and converted, so an existing difference layout is never
        // turned into a difference of a difference.
        if (!isHetVerschilObject)
        {
            m_BasisOpmaak = nieuweOpmaak;

            if (m_VerschillenMode != EVerschilMode.Geen)
            {
                // In difference mode, for example, a plain layout with column 5 is replaced by the
                // layout that BTabelOpmaak.MaakVerschilOpmaak derives, and that layout is the one
                // displayed.
                nieuweOpmaak = MaakVerschilOpmaak(nieuweOpmaak);
            }
        }

        base.VervangOpmaak(nieuweOpmaak);
    }

    private BTabelOpmaak MaakVerschilOpmaak(BTabelOpmaak nieuweOpmaak)
    {
        BTabelOpmaak opmaak = BTabelOpmaak.MaakVerschilOpmaak(nieuweOpmaak);
        // Styles are created on the derived layout before it is returned, so base.VervangOpmaak
        // receives it with its styles already made.
        MaakOpmaakStyles(opmaak, false);
        return opmaak;
    }
}
