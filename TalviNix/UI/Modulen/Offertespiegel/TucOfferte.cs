/*
 * Builds and runs a two-pane offer screen: a split container holds an overview grid of parts
 * (onderdelen) in the top panel and a detail grid for one part (the spiegel) in the bottom panel.
 * The constructor creates the overview before the spiegel, because the spiegel grid is built
 * around the overview grid. Most actions go through the same steps: commit pending cell edits,
 * check the part code, reserve the part under the Windows user name before showing it, rebuild the
 * overview line list, then refresh. Both grids share the layout options that are read at startup
 * and written back by Sluiten, and they share the parent child window's edit menu and layout
 * combo.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Project;
using TalviNix.UI.Programma;
using LanraVan;
using Microsoft.ApplicationInsights;
using BOnderdeel = TalviNix.BL.BOnderdeel;
using BTabelOpmaak = TalviNix.BL.Brink.BTabelOpmaak;
using DependencyConfiguration = TalviNix.DependencyConfiguration;
using IOfferteVergelijkDbMSSQLServer = TalviNix.Data.MSSQL.Interfaces.IOfferteVergelijkDbMSSQLServer;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using VerversenDlgte = TalviNix.UI.Brink.VerversenDlgte;

namespace TalviNix.UI.Modulen.Offertespiegel;

public class TucOfferte : BucTitel
{
    /// <summary>
    /// All four services are resolved from the IoC container when the control is constructed, not
    /// passed in.
    /// </summary>
    private readonly IOfferteVergelijkDbMSSQLServer _offerteVergelijkDbMSSQLServer = DependencyConfiguration.IoC.Resolve<IOfferteVergelijkDbMSSQLServer>();

    private readonly IOfferteOverzicht _offerteOverzicht = DependencyConfiguration.IoC.Resolve<IOfferteOverzicht>();

    private readonly TelemetryClient _telemetryClient = DependencyConfiguration.IoC.Resolve<TelemetryClient>();

    private readonly IClipboardManager _clipboardManager = DependencyConfiguration.IoC.Resolve<IClipboardManager>();

    private const string c_OverzichtOpmaak = "Overzicht";

    private const string c_SpiegelOpmaak = "Spiegel";

    private readonly BTradProjectChild m_GridChild;

    /// <summary>
    /// Never reassigned, so ToggleSpiegelGrid always takes the Scherm branch.
    /// </summary>
    private readonly EToggleMode m_ToggleMode = EToggleMode.Scherm;

    private BTabelOpmaakUi? m_OverzichtOpmaakUi;

    private BucOverzichtGrid? m_UcOverzichtGrid;

    private BTabelOpmaakUi? m_SpiegelOpmaakUi;

    private BucSpiegelGrid? m_UcSpiegelGrid;

    private IContainer components = null!;

    private SplitContainer m_SplitContainer;

    public BucSpiegelGrid? _UcSpiegelGrid => m_UcSpiegelGrid;

    public BucOverzichtGrid? _UcOverzichtGrid => m_UcOverzichtGrid;

    /// <summary>
    /// InitializeComponent must run first because both Maak methods add their grids to panels of
    /// m_SplitContainer.
    /// </summary>
    public TucOfferte(BTradProjectChild gridChild)
    {
        m_GridChild = gridChild;
        InitializeComponent();
        MaakBucOverzicht();
        MaakBucSpiegel();
    }

    private void MaakBucOverzicht()
    {
        // The overview is read from the database before the overview table object is created.
        _offerteVergelijkDbMSSQLServer.LeesOfferteOverzicht();
        BOfferteOverzichtTabel bTabel = new BOfferteOverzichtTabel();
        m_OverzichtOpmaakUi = new BTabelOpmaakUi();
        string tabelSoort = bTabel.TabelSoort();
        // A saved layout name in the options overrides the table's default kind. Sluiten writes
        // the layout names back into these options.
        tabelSoort = _lanraVan.Option.Overzicht.Value ?? tabelSoort;
        BTabelOpmaak opmaak = m_OverzichtOpmaakUi.Inlezen(bTabel, tabelSoort, false);
        m_UcOverzichtGrid = new BucOverzichtGrid(this, bTabel, opmaak);
        m_UcOverzichtGrid.InitGrid();
        m_UcOverzichtGrid.Size = new System.Drawing.Size(200, 100);
        m_UcOverzichtGrid.Name = "OfferteOverzichtGrid";
        m_UcOverzichtGrid.BSetTypeCurrencySymbol(-1, -1, Valutateken());
        m_UcOverzichtGrid.TekenenMaakOpmaak();
        m_UcOverzichtGrid.BSetSelectionBlockOptions(BucGrid.ESelectionBlockOptions.Columns);
        m_UcOverzichtGrid.Dock = DockStyle.Fill;
        m_SplitContainer.Panel1.Controls.Add(m_UcOverzichtGrid);
        m_UcOverzichtGrid._VerversenDlgte += Verversen;
        m_UcOverzichtGrid.Enter += UcOverzichtGrid_Enter;
        m_UcOverzichtGrid.Leave += UcOverzichtGrid_Leave;
        // Registers the grid and its layout UI with the parent child window under the Overzicht
        // view key.
        m_GridChild.Toevoegen(m_UcOverzichtGrid, m_OverzichtOpmaakUi, this, EViewKey.Overzicht);
    }

    private void MaakBucSpiegel()
    {
        m_SpiegelOpmaakUi = new BTabelOpmaakUi();
        BOfferteSpiegelTabel bTabel = new BOfferteSpiegelTabel(null, null);
        string tabelSoort = bTabel.TabelSoort();
        tabelSoort = _lanraVan.Option.Spiegel.Value ?? tabelSoort;
        BTabelOpmaak opmaak = m_SpiegelOpmaakUi.Inlezen(bTabel, tabelSoort, false);
        // The spiegel grid is constructed with the overview grid, so MaakBucOverzicht must have
        // run already.
        m_UcSpiegelGrid = new BucSpiegelGrid(m_UcOverzichtGrid, bTabel, opmaak);
        m_UcSpiegelGrid.BSetTypeCurrencySymbol(-1, -1, Valutateken());
        m_UcSpiegelGrid._VerversenDlgte += Verversen;
        m_UcSpiegelGrid.Enter += UcSpiegelGrid_Enter;
        m_UcSpiegelGrid.Leave += UcSpiegelGrid_Leave;
        // The title control wraps the spiegel grid, and the title, not the grid, is what gets
        // added to Panel2.
        BucSpiegelTitel bucSpiegelTitel = new BucSpiegelTitel(m_UcSpiegelGrid);
        bucSpiegelTitel.BorderStyle = BorderStyle.Fixed3D;
        m_UcSpiegelGrid.Dock = DockStyle.Fill;
        bucSpiegelTitel.Dock = DockStyle.Fill;
        m_SplitContainer.Panel2.Controls.Add(bucSpiegelTitel);
        m_GridChild.Toevoegen(m_UcSpiegelGrid, m_SpiegelOpmaakUi, this, EViewKey.Spiegel);
        // Plain assignment, so it replaces any handler already set on this delegate.
        m_UcSpiegelGrid._KolKopDubbelKlikDlgte = UcSpiegelGrid_OnOpmaakWijzigen;
    }

    /// <summary>
    /// An empty project currency falls back to "EUR". If no currency is found, or it has no sign,
    /// the result is an empty string.
    /// </summary>
    private string Valutateken()
    {
        string vlt = m_GridChild._Project._Vlt;
        if (string.IsNullOrEmpty(vlt))
        {
            vlt = "EUR";
        }
        return BValuta.GeefValuta(vlt, bSignRecht: false)?._Teken ?? string.Empty;
    }

    /// <summary>
    /// With spiegel false, a new part is inserted before or after the active overview part and
    /// shown in the spiegel. With spiegel true, a row is added in the spiegel grid instead. Every
    /// path returns true.
    /// </summary>
    internal bool BwrRegelToevoegen(bool ervoor, bool spiegel)
    {
        bool result;
        if (!spiegel)
        {
            int kolom = -1;
            // -1 clears the active-row colour. It is set again for the new part's row once that
            // row has been made active.
            m_UcOverzichtGrid.ToonAktieveRijKleur(-1);
            BOnderdeel bOnderdeel = m_UcOverzichtGrid.GeefActiefOnderdeel(ref kolom);
            BOnderdeel bOnderdeel2 = BOnderdeel.NieuwOnderdeel();
            _offerteOverzicht.Toevoegen(bOnderdeel2, bOnderdeel, ervoor);
            BOfferteOverzichtTabel bOfferteOverzichtTabel = m_UcOverzichtGrid._Tabel as BOfferteOverzichtTabel;
            // Marks the table as changed and rebuilds its lines so the new part gets an overview
            // row.
            bOfferteOverzichtTabel.ZetGewijzigd();
            bOfferteOverzichtTabel.VulRegelLijst();
            ToonOnderdeel(bOnderdeel2);
            if (m_SplitContainer.Panel2Collapsed)
            {
                // Opens the spiegel pane if it is collapsed.
                ToggleSpiegelGrid(aan: true);
            }
            Verversen(ETeVerversen.TreeView);
            result = true;
            int kol = m_UcOverzichtGrid.ZetActiefOnderdeel(bOnderdeel2);
            m_UcOverzichtGrid.ToonAktieveRijKleur(kol);
            m_UcSpiegelGrid.Focus();
        }
        else
        {
            int activeRowIndex = m_UcSpiegelGrid.BGetActiveRowIndex();
            // Inserting before the first spiegel row (index 0) is refused with a message instead.
            if (ervoor && activeRowIndex == 0)
            {
                ToonMeldingStr(ProjectResources.TRA015119);
                result = true;
            }
            else
            {
                m_UcSpiegelGrid.RegelBij(ervoor);
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns true when there is no spiegel grid. Otherwise the code is valid only if the grid's
    /// check returns null.
    /// </summary>
    internal bool ControleerOnderdeelCode()
    {
        if (m_UcSpiegelGrid == null)
        {
            return true;
        }
        return m_UcSpiegelGrid.ControleerOnderdeelCode() == null;
    }

    /// <summary>
    /// Commits the pending cell edit of whichever grid has focus, checking the spiegel first.
    /// </summary>
    internal void ForceerBewaren()
    {
        if (m_UcSpiegelGrid.GridHeeftFocus())
        {
            m_UcSpiegelGrid.BewaarCel();
        }
        else if (m_UcOverzichtGrid.GridHeeftFocus())
        {
            m_UcOverzichtGrid.BewaarCel();
        }
    }

    internal void OnderdelenSorteren()
    {
        // After sorting, the overview line list is rebuilt, then both grids are redrawn.
        _offerteOverzicht.OnderdelenSorteren();
        ((BOfferteOverzichtTabel)m_UcOverzichtGrid._Tabel).VulRegelLijst();
        Verversen(ETeVerversen.Alles);
    }

    internal void OfferteSorteren()
    {
        // Does nothing when the spiegel shows no part.
        BOnderdeel bOnderdeel = ((BOfferteSpiegelTabel)m_UcSpiegelGrid._Tabel).GeefOnderdeel();
        if (bOnderdeel != null)
        {
            bOnderdeel.SorteerOffertes();
            ((BOfferteOverzichtTabel)m_UcOverzichtGrid._Tabel).VulRegelLijst();
            Verversen(ETeVerversen.Alles);
        }
    }

    /// <summary>
    /// Saves both grids. It stops early if the part code is invalid, and it reloads the overview
    /// only when the overview grid has focus.
    /// </summary>
    internal void Opslaan()
    {
        if (!ControleerOnderdeelCode())
        {
            return;
        }

        if (m_UcSpiegelGrid.GridHeeftFocus())
        {
            BOfferteSpiegelTabel bTabel = (BOfferteSpiegelTabel)m_UcSpiegelGrid._Tabel;
            BOnderdeel onderdeel = bTabel.GeefOnderdeel();
            // A part that is not new but is no longer in the database is marked deleted and its
            // rows reset, so the write below does not save edits for it, and the user is warned.
            if (!onderdeel._Nieuw && !_offerteVergelijkDbMSSQLServer.OnderdeelBestaat(onderdeel))
            {
                onderdeel.ZetMutatieStatus(BewaarItemMutatieStatus.Verwijderd);
                bTabel.ZetRijenOpOngewijzigd();
                string tekst = string.Format(ProjectResources.TRA015120, onderdeel._Code);
                MessageBox.Show(tekst, ProjectResources.TRO0002, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        _offerteVergelijkDbMSSQLServer.SchrijfOfferteOverzicht();
        BOfferteOverzichtTabel? bOfferteOverzichtTabel = m_UcOverzichtGrid._Tabel as BOfferteOverzichtTabel;
        if (bOfferteOverzichtTabel != null)
        {
            // Both tables are marked unchanged only after SchrijfOfferteOverzicht has run.
            bOfferteOverzichtTabel.ZetOngewijzigd();
        }
        BOfferteSpiegelTabel? bOfferteSpiegelTabel = m_UcSpiegelGrid._Tabel as BOfferteSpiegelTabel;
        if (bOfferteSpiegelTabel != null)
        {
            bOfferteSpiegelTabel.ZetOngewijzigd();
        }
        if (!m_UcOverzichtGrid.GridHeeftFocus())
        {
            return;
        }
        // Closes the connection, then rereads the overview and replaces the grid's table with a
        // fresh one.
        _offerteVergelijkDbMSSQLServer.Sluiten();
        _offerteOverzicht._PrjId = _offerteOverzicht._PrjId;
        _offerteVergelijkDbMSSQLServer.LeesOfferteOverzicht();
        BOfferteOverzichtTabel bOfferteOverzichtTabel2 = new BOfferteOverzichtTabel();
        m_UcOverzichtGrid._Tabel = bOfferteOverzichtTabel2;
        if (m_UcSpiegelGrid.GridHeeftFocus())
        {
            BOnderdeel bOnderdeel = bOfferteSpiegelTabel!.GeefOnderdeel();
            // A stored part (_Ondid not 0) is replaced by the freshly read copy. If it is still
            // present and not deleted, its specifications are cleared so they are read again.
            if (bOnderdeel!._Ondid != 0)
            {
                bOnderdeel = _offerteOverzicht.GeefOnderdeel(bOnderdeel._Ondid);
            }
            if (bOnderdeel != null && !bOnderdeel._Verwijderd)
            {
                bOnderdeel._SpecificatiesGelezen = BOnderdeel.ESpecificatieGelezen.Nee;
                bOnderdeel.VeegOnderdeelSpecificaties();
            }
            ToonOnderdeel(bOnderdeel);
        }
        if (m_UcOverzichtGrid.GridHeeftFocus())
        {
            int i = m_UcOverzichtGrid.BGetActiveRowIndex();
            m_UcOverzichtGrid.WisGegevens(false);
            m_UcOverzichtGrid.Tekenen();
            // Keeps the previous row within range. Example: active row 5 with 3 rows after
            // reloading gives Min(5, 3) = 3. With no active row (-1), num is -1 and no row is set.
            int num = Math.Min(i, m_UcOverzichtGrid.BGetRowCount());
            if (num >= 0)
            {
                m_UcOverzichtGrid.BSetActiveRowIndex(num);
            }
        }
    }

    /// <summary>
    /// Static, so it resolves its own database service. It does nothing for a null part or an empty
    /// user name.
    /// </summary>
    internal static void OnderdeelVrijgeven(BOnderdeel? onderdeel)
    {
        if (onderdeel != null)
        {
            string userName = Environment.UserName;
            if (!string.IsNullOrEmpty(userName))
            {
                DependencyConfiguration.IoC.Resolve<IOfferteVergelijkDbMSSQLServer>().OnderdeelVrijgeven(onderdeel, userName);
            }
        }
    }

    /// <summary>
    /// Returns false with a message when there is no user name. A new part is not in the database,
    /// so it needs no reservation.
    /// </summary>
    internal bool OnderdeelReserveren(BOnderdeel onderdeel)
    {
        string userName = Environment.UserName;
        if (string.IsNullOrEmpty(userName))
        {
            ToonMeldingStr(ProjectResources.TRA0142, ProjectResources.TRA0141);
            return false;
        }
        if (onderdeel._Nieuw)
        {
            return true;
        }
        string text = _offerteVergelijkDbMSSQLServer.OnderdeelReserveren(onderdeel, userName, forceren: false);
        // The call returns the name of the user holding the reservation. The part is refused only
        // when that name is not empty and differs from the current user, ignoring case, so "user"
        // and "USER" count as the same user.
        if (!string.IsNullOrEmpty(text) && string.Compare(userName, text, StringComparison.OrdinalIgnoreCase) != 0)
        {
            string tekst = string.Format(ProjectResources.TRA0143, text);
            ToonMeldingStr(tekst, ProjectResources.TRA0141);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns false for a null part or a failed reservation. In that case the spiegel keeps what
    /// it showed before.
    /// </summary>
    internal bool ToonOnderdeel(BOnderdeel? onderdeel)
    {
        if (onderdeel != null)
        {
            if (!OnderdeelReserveren(onderdeel))
            {
                return false;
            }
            m_UcSpiegelGrid!.ToonOnderdeel(onderdeel);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Commits edits and sorts first. An empty overview always collapses the spiegel and returns
    /// false. With aan set and an active part that can be reserved, the spiegel becomes the target.
    /// Otherwise the overview stays the target.
    /// </summary>
    public bool ToggleSpiegelGrid(bool aan)
    {
        ForceerBewaren();
        OfferteSorteren();
        if (m_UcOverzichtGrid._Tabel.AantalRijen() <= 0)
        {
            m_SplitContainer.Panel2Collapsed = true;
            return false;
        }
        bool flag = false;
        bool flag2 = false;
        BucGrid bucGrid = m_UcOverzichtGrid;
        if (aan)
        {
            int kol = -1;
            BOnderdeel bOnderdeel = m_UcOverzichtGrid.GeefActiefOnderdeel(ref kol);
            if (bOnderdeel != null)
            {
                if (!ToonOnderdeel(bOnderdeel))
                {
                    return false;
                }
                m_UcOverzichtGrid.BSetActiveRowIndex(kol);
                bucGrid = m_UcSpiegelGrid;
            }
        }
        else
        {
            // Hiding the spiegel is refused while its part code is invalid.
            if (!ControleerOnderdeelCode())
            {
                return false;
            }
            flag2 = true;
        }
        switch (m_ToggleMode)
        {
            case EToggleMode.Scherm:
                {
                    // In Scherm mode only one panel is visible. For example, aan true with an
                    // active part collapses Panel1 and hides the title, while aan false collapses
                    // Panel2 and shows the title.
                    bool flag3 = bucGrid == m_UcSpiegelGrid;
                    m_SplitContainer.Panel1Collapsed = flag3;
                    m_SplitContainer.Panel2Collapsed = !flag3;
                    ToonTitel(!flag3);
                    break;
                }
            case EToggleMode.Gesplitst:
                m_SplitContainer.Panel1Collapsed = flag;
                m_SplitContainer.Panel2Collapsed = flag2;
                break;
        }
        bucGrid.Focus();
        return true;
    }

    /// <summary>
    /// Releases the spiegel part, then stores both current layout names at "User" level, so the
    /// next construction reads them back.
    /// </summary>
    public void Sluiten()
    {
        if (m_UcSpiegelGrid.GridHeeftFocus())
        {
            m_UcSpiegelGrid.SpiegelVrijgeven();
        }
        _lanraVan.Option.Overzicht.SetValue(m_UcOverzichtGrid._Opmaak._Naam, "User");
        _lanraVan.Option.Spiegel.SetValue(m_UcSpiegelGrid._Opmaak._Naam, "User");
    }

    /// <summary>
    /// Commits the spiegel cell and validates it before collapsing the pane. The edit menu is then
    /// switched from the Spiegel view to the Overzicht view.
    /// </summary>
    public bool SpiegelGridSluiten()
    {
        m_UcSpiegelGrid.BewaarCel();
        if (!ControleerOnderdeelCode())
        {
            return false;
        }
        m_SplitContainer.Panel2Collapsed = true;
        m_GridChild.ZetBewerkMenu(enterControl: false, EViewKey.Spiegel);
        m_GridChild.ZetBewerkMenu(enterControl: true, EViewKey.Overzicht);
        OfferteSorteren();
        m_UcOverzichtGrid.Focus();
        ToonTitel(tonen: true);
        return true;
    }

    /// <summary>
    /// The view argument is ignored.
    /// </summary>
    public override void Verversen(ETeVerversen teVerversen, int view)
    {
        Verversen(teVerversen);
    }

    public override void Verversen(ETeVerversen teVerversen)
    {
        // Repaints both grids for TreeView and for the enum values 30 and 31 (the uint cast turns
        // values below 30 into large numbers). The base refresh runs in every case.
        if (teVerversen == ETeVerversen.TreeView || (uint)(teVerversen - 30) <= 1u)
        {
            m_UcOverzichtGrid.HerTekenOfferteGrid();
            m_UcSpiegelGrid.Tekenen();
        }
        base.Verversen(teVerversen);
    }

    public bool cm_SluitenClick()
    {
        _telemetryClient.TrackMenuItem("TucOfferte.cm_Sluiten_Click");
        return CmSluiten(this);
    }

    private bool CmSluiten(object sender)
    {
        return SpiegelGridSluiten();
    }

    private void UcOverzichtGrid_Leave(object? sender, EventArgs e)
    {
        m_GridChild.VulOpmakenCombo(false, m_OverzichtOpmaakUi);
        m_GridChild.ZetBewerkMenu(enterControl: false, EViewKey.Overzicht);
    }

    private void UcOverzichtGrid_Enter(object? sender, EventArgs e)
    {
        m_GridChild.VulOpmakenCombo(benter: true, m_OverzichtOpmaakUi);
        m_GridChild._UcInChild.SetActiefUc(EViewKey.Overzicht);
        m_GridChild.ZetBewerkMenu(enterControl: true, EViewKey.Overzicht);
    }

    private void UcSpiegelGrid_Leave(object? sender, EventArgs e)
    {
        m_GridChild.VulOpmakenCombo(false, m_SpiegelOpmaakUi);
        m_GridChild.ZetBewerkMenu(false, EViewKey.Spiegel);
    }

    private void UcSpiegelGrid_Enter(object? sender, EventArgs e)
    {
        m_GridChild.VulOpmakenCombo(benter: true, m_SpiegelOpmaakUi);
        m_GridChild._UcInChild.SetActiefUc(EViewKey.Spiegel);
        m_GridChild.ZetBewerkMenu(enterControl: true, EViewKey.Spiegel);
    }

    /// <summary>
    /// Maps the double-clicked column from the current layout to its index in the base layout by
    /// name. For example, a column at index 2 in the current layout that sits at index 5 in the
    /// base layout passes 5. Users without layout-editing rights get a message instead.
    /// </summary>
    public void UcSpiegelGrid_OnOpmaakWijzigen(object? sender, int kolom, int rij)
    {
        if (m_GridChild.GeefOpmaakWijzigenAutorisatie(BucBeheerModellen.ESjabloonBeheer.ProgrammaModel))
        {
            BOpmaakKolom bOpmaakKolom = m_UcSpiegelGrid._Opmaak.GeefKolom(kolom);
            int num = m_UcSpiegelGrid._BasisOpmaak.GeefKolomIndex(bOpmaakKolom._Naam);
            m_GridChild.InstellingenOpmaak(num, rij);
        }
        else
        {
            string tekst = ProjectResources.TRA015121;
            string caption = ProjectResources.TRA015122;
            ToonMeldingStr(tekst, caption);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Starts with Panel2 collapsed, so only the overview is visible until the spiegel is opened.
    /// </summary>
    private void InitializeComponent()
    {
        m_SplitContainer = new SplitContainer();
        m_SplitContainer.SuspendLayout();
        SuspendLayout();
        m_SplitContainer.Dock = DockStyle.Fill;
        m_SplitContainer.Location = new System.Drawing.Point(0, 0);
        m_SplitContainer.Name = "m_SplitContainer";
        m_SplitContainer.Orientation = Orientation.Vertical;
        m_SplitContainer.Panel2Collapsed = true;
        m_SplitContainer.Size = new System.Drawing.Size(568, 336);
        m_SplitContainer.SplitterDistance = 189;
        m_SplitContainer.TabIndex = 0;
        base.Controls.Add(m_SplitContainer);
        base.Name = "TucOfferte";
        m_SplitContainer.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Display modes for ToggleSpiegelGrid: Scherm shows one panel at a time, and Gesplitst sets
    /// each panel's collapse state on its own.
    /// </summary>
    private enum EToggleMode
    {
        Geen = 0,
        Scherm = 1,
        Gesplitst = 2
    }
}
