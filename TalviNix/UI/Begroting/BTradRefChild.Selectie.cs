/*
 * Partial class that lets the estimate child window turn grid selections into sets of structure
 * indices and act on them. Grid rows are mapped to structure indices through the active
 * IBegrotingTabel. In the normal view, ranges are widened so that collapsed elements are taken
 * whole; in the filter view, rows are mapped one at a time. The resulting BSelectie objects feed
 * the copy/cut path, the reselection of rows, and the advance reading of lines. The class also
 * opens or changes reference price books and runs their consistency checks, toggles contextual
 * ribbon tabs, and recalculates cost items after a currency change.
 */
namespace TalviNix.UI.Begroting;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Configuratie;
using Data;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using BL;
using BL.Brink;
using Brink;
using Controls;
using Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;
using Programma;
using UI.Brink;
using Valuta;

/// <summary>
/// TradRef Manier
/// </summary>
public partial class BTradRefChild : BGridChild, IBTradRefChild
{
    #region Methods

    /// <summary>
    /// Shows or hides one of two contextual ribbon tab groups and stores the new state in the
    /// matching visibility field. Showing acts only when the group is hidden, and it then selects
    /// the group's tab. Hiding acts only when the group is visible and the 2010 application menu is
    /// closed, and it then returns the ribbon to the start tab. For any other key the tab key stays
    /// null and neither field changes.
    /// </summary>
    internal void ZetContextueleTabsAanUit(string key, bool aan)
    {
        string tabKey = null;
        switch (key)
        {
            case "ContextualTabGroupStaart":
                tabKey = "RibbonTabStaart";
                m_ContextueleTabStaartVisible = aan;
                break;
            case "ContextualTabGroupMeten":
                tabKey = "RibbonTabMeten";
                m_ContextueleTabMetenVisible = aan;
                break;
        }
        // A null key matches no case, so the method returns here before it touches the ribbon.
        if (key == null)
        {
            return;
        }

        if (aan)
        {
            if (!BForm._client.ToolbarsManager.Ribbon.ContextualTabGroups[key].Visible)
            {
                BForm._client.ToolbarsManager.Ribbon.ContextualTabGroups[key].Visible = true;
                BForm._client.ToolbarsManager.Ribbon.SelectedTab =
                    BForm._client.ToolbarsManager.Ribbon.ContextualTabGroups[key].Tabs[tabKey];
            }
        }
        else
        {
            if (BForm._client.ToolbarsManager.Ribbon.ContextualTabGroups[key].Visible &&
                !BForm._client.ToolbarsManager.Ribbon.ApplicationMenu2010.IsOpen)
            {
                BForm._client.ToolbarsManager.Ribbon.ContextualTabGroups[key].Visible = false;
                BForm._client.ToolbarsManager.Ribbon.SelectedTab =
                    BForm._client.ToolbarsManager.Ribbon.Tabs["RibbonTabStart"];
            }
        }
    }

    /// <summary>
    /// De begroting is herberekend; het totaal wordt gekoppeld aan de bgrClientView: het kan gewijzigd in de begroting tussendoor dus vernieuwen/<br/>
    /// </summary>
    public void BegrotingBerekend()
    {
        // Without a loaded estimate UI there is nothing to total, so the status bar is left
        // unchanged.
        if (m_BegrotingUi != null)
        {
            StatusBarToonTotaal(TradClient.EStatusbarItem.TotaalActueel);
            StatusBarToonSubTotaal();
            StatusBarToonUren();
        }
    }

    private void StelElementenBoekEnPrijzenboekin()
    {
        // The element book and price book names come from the estimate's general data only when
        // the database is not SQL Server.
        if (!ConfiguratieHelper.IsSqlServerDatabase)
        {
            StelElementenBoekin();
            StelPrijzenboekin();
        }
    }

    private void StelElementenBoekin()
    {
        // The book name is taken from the general data value; when the data item is missing, the
        // name and existence fields keep their earlier values.
        BBegrotingsGegeven bgrGegeven = m_BegrotingUi._Begroting._Bgv.GeefBegrotingsGegeven("REFERENTIEELEMENTEN");
        if (bgrGegeven != null)
        {
            m_BegrotingUi._Begroting._ElementenBoekNaam = bgrGegeven._Wde;
            m_BegrotingUi._Begroting._BestaatElementenBoek = new BestandBestaat().Initialize(bgrGegeven._Wde, null);
        }
    }

    private void StelPrijzenboekin()
    {
        BBegrotingsGegeven bgrGegeven = m_BegrotingUi._Begroting._Bgv.GeefBegrotingsGegeven("REFERENTIEPRIJZEN");
        if (bgrGegeven != null)
        {
            m_BegrotingUi._Begroting._PrijzenBoekNaam = bgrGegeven._Wde;
            m_BegrotingUi._Begroting._BestaatPrijzenBoek = new BestandBestaat().Initialize(bgrGegeven._Wde, null);
        }

        // The supplier price book is named in the general data as well.
        bgrGegeven = m_BegrotingUi._Begroting._Bgv.GeefBegrotingsGegeven("REFERENTIELEVPRIJZEN");
        if (bgrGegeven != null)
        {
            m_BegrotingUi._Begroting._LevPrijzenBoekNaam = bgrGegeven._Wde;
        }
    }

    /// <summary>
    /// Het prijzenboek openen/>
    /// </summary>
    public bool OpenPrijzenboek(string prijzenboekNaam)
    {
        // The result is false when there is no estimate UI or no database; otherwise it is
        // whatever OpenPrijzenBoek returns.
        bool ok = m_BegrotingUi?._BegrotingDb != null && m_BegrotingUi._BegrotingDb
            .OpenPrijzenBoek(prijzenboekNaam);
        if (ok)
        {
            // The consistency check runs only after a successful open, and only when the database
            // supplies a check object for the price book.
            BegrotingConsistentieControle consistentieCtrl = m_BegrotingUi._BegrotingDb
                .GeefBegrotingMskControle(Data.BegrotingDb.ReferentiePrijzenboek.Prijzenboek);
            if (consistentieCtrl != null)
            {
                ControleerBgrConsistentie(consistentieCtrl);
            }
        }

        return ok;
    }

    public void WijzigPrijzenBoek(string prijzenboekNaam)
    {
        // The book is reopened, and therefore rechecked, only when the change itself reports
        // success.
        if (m_BegrotingUi._BegrotingDb.WijzigPrijzenBoek(prijzenboekNaam))
        {
            OpenPrijzenboek(prijzenboekNaam);
        }
    }

    /// <summary>
    /// Het prijzenboek openen/>
    /// </summary>
    public bool OpenLevPrijzenboek(string levPrijzenboekNaam)
    {
        // Same open-then-check sequence as OpenPrijzenboek, but for the supplier price book with
        // the Leveringsprogramma check, and without a null guard on the UI.
        if (!m_BegrotingUi._BegrotingDb.OpenLevPrijzenBoek(levPrijzenboekNaam))
        {
            return false;
        }

        BegrotingConsistentieControle consistentieCtrl = m_BegrotingUi._BegrotingDb
            .GeefBegrotingMskControle(Data.BegrotingDb.ReferentiePrijzenboek.Leveringsprogramma);
        if (consistentieCtrl != null)
        {
            ControleerBgrConsistentie(consistentieCtrl);
        }
        return true;
    }

    public void WijzigLevPrijzenboek(string levprijzenboekNaam)
    {
        // As in WijzigPrijzenBoek, the supplier book is reopened only when the change succeeds.
        if (m_BegrotingUi._BegrotingDb.WijzigLevPrijzenBoek(levprijzenboekNaam))
        {
            OpenLevPrijzenboek(levprijzenboekNaam);
        }
    }

    /// <summary>
    /// IsRefOnderdeelGeopend/>
    /// </summary>
    internal bool IsReferentieGeopend(string locatie)
    {
        // Returns true when the location belongs to the estimate itself, one of its two open price
        // databases, or one of the three static reference books. The checks run in that order and
        // stop at the first match. A null database returns false without consulting the static
        // books.
        IBegrotingDb bgrDb = m_BegrotingUi?._BegrotingDb;
        if (bgrDb == null)
        {
            return false;
        }
        //in de begroting
        if (bgrDb.HeeftLocatie(locatie))
        {
            return true;
        }

        //in prijzenboek
        if (bgrDb._PrijzenBoekDb != null && bgrDb._PrijzenBoekDb.HeeftLocatie(locatie))
        {
            return true;
        }

        //in Levprijzenboek
        if (bgrDb._LevPrijzenBoekDb != null && bgrDb._LevPrijzenBoekDb.HeeftLocatie(locatie))
        {
            return true;
        }

        //in ElementenBoek
        if (Elementenboek.HeeftRefBegroting(locatie))
        {
            return true;
        }

        //in Prijzenboek
        if (Prijzenboek.HeeftRefBegroting(locatie))
        {
            return true;
        }

        //in UnetoVNITijdnormen
        if (UnetoVNITijdnormenboek.HeeftRefBegroting(locatie))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ververst de filelock van de begroting/>
    /// </summary>
    internal void FileLockVerversen()
    {
        IBegrotingDb bgrDb = m_BegrotingUi._BegrotingDb;
        // The async lock refresh is run synchronously, so this call blocks until the refresh
        // finishes.
        _asyncHelper.RunSync(bgrDb.FileLockVerversenAsync);
    }

    /// <summary>
    /// Geeft het actieve regelnummer terug in deze begroting/>
    /// </summary>
    public int GeefActieveBegrotingsRegel()
    {
        BucGrid grid = null;

        // Picks the grid for the current view. In the classic view this is the filter grid or the
        // navigation grid, depending on the filter state. Any other view leaves the grid null,
        // which yields -1.
        switch (m_Onderwerp)
        {
            case EWeergave.Klassiek:
                if (_UcBegroting.IsFilterView())
                {
                    grid = _UcBegroting._FilterGrid;
                }
                else
                {
                    grid = _UcBegroting._NavgrnGrid;
                }

                break;
            case EWeergave.Begrotingblad:
                grid = _UcBegrotingBlad._BucGrid;
                break;
        }

        if (m_Onderwerp == EWeergave.Begrotingblad)
        {
            // In the estimate sheet the active grid row index is returned as it stands, without
            // any mapping to a structure index.
            if (grid != null && grid._Tabel is BBgrBladTabel)
            {
                int index = grid.BGetActiveRowIndex();
                return index;
            }
        }
        else
        {
            if (grid != null)
            {
                if (grid._Tabel is IBegrotingTabel tabel)
                {
                    // In the classic view the grid row is translated into a structure index,
                    // because rows and structure lines differ once elements are collapsed or
                    // filtered.
                    int index = grid.BGetActiveRowIndex();
                    int stuIndex = tabel.StuIndex(index);
                    return stuIndex;
                }
            }
        }

        return -1;
    }

    #region Selectie

    /// <summary>
    /// Geef een selectie van de rijen van het actieve grid/>
    /// Bij Ctrl-DC en button herberekenen (le99) worden alle regels herberekend,/>
    /// daarom wordt <paramref name="alleenZichtbareRegels"/> gebruikt. 
    /// GeefSelectieVanActieveGrid wordt nog in meerdere situaties gebruikt, deze kan je niet wijzigen.
    /// Alternatief: altijd  m_BegrotingUi._Stu[stuIndex]._Herberekenen = true zetten 
    /// of m_BegrotingUi._Stu.BdCompleteHerberekening = true bij DC en button herberekenen (le99).
    /// </summary>
    /// <returns>Selectie of null als er niet geselecteerd is</returns>
    public BSelectie GeefSelectieVanActieveGrid(bool alleenHeleRegels = true, bool alleenZichtbareRegels = false)
    {
        // Null is returned for a missing grid, a table that is not an estimate table, or an empty
        // table.
        BucGrid grid = _ActieveGrid;
        if (grid == null ||
            grid._Tabel is not IBegrotingTabel tabel ||
            grid._Tabel.AantalRijen() <= 0)
        {
            return null;
        }

        BSelectie selectie = null;
        int aantal = grid.BGetSelectionCount();
        if (aantal > 0)
        {
            bool isFilterView = false;
            if (_UcBegroting.IsFilterView())
            {
                isFilterView = true;
            }

            int begin = -1;
            int selType = -1;
            int eind = -1;
            int ipEind = -1;
            // Walks the grid selections from the last one back to the first. Each call overwrites
            // begin, eind and the type value through ref.
            while (aantal > 0)
            {
                grid.BGetSelection(--aantal, ref selType, ref begin, ref ipEind, ref eind);
                // When only whole rows are wanted, a selection with a type value of 0 or more is
                // skipped; only negative type values get through.
                if (selType >= 0 && alleenHeleRegels)
                {
                    continue;
                }

                // A begin of -1 stands for the whole grid, so the range becomes row 0 up to the
                // last row.
                if (begin == -1)
                {
                    begin = 0;
                    eind = grid.BGetRowCount() - 1;
                }

                if (selectie == null)
                {
                    selectie = new BSelectie();
                }

                // Filtered rows need not be adjacent in the structure, so each row is mapped and
                // added on its own instead of as one range.
                if (isFilterView)
                {
                    for (int i = begin; i <= eind; i++)
                    {
                        int stuIndex = tabel.StuIndex(i);
                        selectie.Toevoegen(stuIndex);
                    }
                }
                else
                {

                    int stuIndexVan = tabel.StuIndex(begin);
                    int stuIndexTot = tabel.StuIndex(eind);
                    // The end is first widened to cover a collapsed element. Example: rows 3..5
                    // map to structure 10..12, and 12 is a collapsed element whose EindeElement is
                    // 20. The end becomes 19, and the range added is 10 up to 20, with the end one
                    // past the last index.
                    if (!alleenZichtbareRegels)
                    {
                        stuIndexTot = BepaalSelectieEindeElement(stuIndexTot);
                        selectie.Toevoegen(stuIndexVan, stuIndexTot + 1);
                    }
                    else
                    {
                        // This alternative adds only visible lines plus the header of each
                        // collapsed element, so the hidden children are left out.
                        this.SelectieUitbreidenMetAlleenZichtbareRegels(tabel: tabel, stuIndex_1: stuIndexVan,
                            stuIndex_2: stuIndexTot, selectie: selectie);
                    }
                }
            }
        }

        //actieve rij mee nemen als niets geselecteerd is
        if (selectie == null && !alleenHeleRegels)
        {
            // With no usable selection and cell selections allowed, the active row alone becomes
            // the selection, mapped to its structure index.
            int rij = grid.BGetActiveRowIndex();
            int stuIndex = GeefBegrotingTabel().StuIndex(rij);
            selectie = new BSelectie(stuIndex, stuIndex + 1);
        }

        return selectie;
    }

    /// <summary>
    /// Selectie alleen met zichtbare regels uitbreiden en ingeklapte elementen met maar 1 stuRegel toevoegen/>
    /// </summary>
    /// <param name="tabel"></param>
    /// <param name="stuIndex_1"></param>
    /// <param name="stuIndex_2"></param>
    /// <param name="selectie"></param>
    private void SelectieUitbreidenMetAlleenZichtbareRegels(IBegrotingTabel tabel, int stuIndex_1, int stuIndex_2,
        BSelectie selectie)
    {
        IStructuur structuur = this.GeefBegroting()._Stu;

        // A line counts as a collapsed element only when it has a regel, is of Element type, and
        // carries the INGEKLAPT status.
        bool RegelIsIngeklaptElement(int stuIndex)
        {
            IBegrotingsRegel regel = structuur[stuIndex]._Regel;
            return regel != null && regel._OnderbouwingType == EOnderbouwing.Element &&
                   regel.HeeftStatus(ERegelStatus.INGEKLAPT);
        }

        for (int i = stuIndex_1; i <= stuIndex_2; i++)
        {
            selectie.Toevoegen(i);
            if (RegelIsIngeklaptElement(i))
            {
                i = structuur.EindeElement(i) - 1;
            }
        }
    }

    /// <summary>
    /// Geeft de selectie van het gevraagde grid. />
    /// </summary>
    protected override BSelectie GeefSelectie(BucGrid grid, bool heleRijen)
    {
        BSelectie selectie = null;
        // The measurement-sheet grid keeps its own selection, so it is returned from that control
        // and does not go through the row logic below.
        if (grid.GetType() == typeof(BucBegrMeetstaatGrid))
        {
            return m_UcMeetstaat.GeefGeselecteerdeRegels(true);
        }

        if (grid != null)
        {
            if (grid.BGetSelectionCount() > 0)
            {
                int begin;
                int eind;
                foreach (BCellRange bcoor in grid.BGetSelections())
                {
                    // Cell selections (start column 0 or higher) are ignored when whole rows are
                    // required.
                    if (bcoor._Kol1 >= 0 && heleRijen)
                    {
                        continue;
                    }

                    if (bcoor._Rij1 == -1)
                    {
                        begin = 0;
                        eind = grid.BGetRowCount() - 1;
                    }
                    else
                    {
                        begin = bcoor._Rij1;
                        eind = bcoor._Rij2;
                    }

                    // Unlike GeefSelectieVanActieveGrid, this selection holds grid row indices.
                    // The end is widened by going from row to structure index and back, via
                    // BepaalSelectieEinde.
                    eind = BepaalSelectieEinde(eind);

                    if (selectie == null)
                    {
                        selectie = new BSelectie();
                    }

                    // Ranges are added with an exclusive end, so the last selected row is eind + 1
                    // - 1.
                    selectie.Toevoegen(begin, eind + 1);
                }
            }

            //actieve rij mee nemen als niets geselecteerd is
            if (selectie == null && !heleRijen)
            {
                int rij = grid.BGetActiveRowIndex();
                selectie = new BSelectie(rij, rij + 1);
            }
        }

        return selectie;
    }

    /// <summary>
    /// Maps a row to its structure index, widens it to the end of a collapsed element, and maps it
    /// back to a row. Without an estimate table the row number is returned unchanged.
    /// </summary>
    protected override int BepaalSelectieEinde(int rijNr)
    {
        int selEinde = rijNr;
        IBegrotingTabel tabel = GeefBegrotingTabel();
        if (tabel != null)
        {
            int stuIndex = tabel.StuIndex(rijNr);
            int stuIndexEinde = BepaalSelectieEindeElement(stuIndex);
            selEinde = tabel.RijIndex(stuIndexEinde);
        }

        return selEinde;
    }

    /// <summary>
    /// For a collapsed line the end moves to the element's last line, which is EindeElement minus
    /// one. Otherwise the index is returned as it is. Example: index 12, collapsed, EindeElement
    /// 20, returns 19.
    /// </summary>
    private int BepaalSelectieEindeElement(int stuIndex)
    {
        int stuIndexEinde = stuIndex;
        IBegroting bgr = this.GeefBegroting();
        if (bgr != null)
        {
            //alle regels in het huidige element worden meegenomen/>
            if (bgr._Stu.LeesBegrotingsRegel(stuIndex)._Regel.HeeftStatus(ERegelStatus.INGEKLAPT))
            {
                stuIndexEinde = bgr._Stu.EindeElement(stuIndex) - 1;
            }
        }

        return stuIndexEinde;
    }

    /// <summary>
    /// Regels tussen 2 indices worden gelezen. De indices zijn zoals ze in de structuur staan./>
    /// </summary>
    private void LeesAlleRegels(int begin, int eind)
    {
        // Loads each structure line from begin through eind inclusive, while the hourglass cursor
        // is shown; nothing is read when the estimate has no rows.
        using (new BZandloper())
        {
            if (m_BegrotingUi.AantalRijen() > 0)
            {
                for (int reindex = begin; reindex <= eind; reindex++)
                {
                    m_BegrotingUi._Structuur.LeesBegrotingsRegel(reindex);
                }
            }
        }
    }

    /// <summary>
    /// Er worden zoveel mogelijk regels geselecteerd in het huidige filter/>
    /// </summary>
    protected void SelecteerBgrRegels(BSelectie selectie, bool voegSelT)
    {
        BucTreeGrid bucTree = this.GeefTreeGrid();
        if (bucTree != null)
        {
            BucGrid bucGrid = bucTree._UcGrid;
            if (bucGrid != null)
            {
                // Unless the selection is being added to the existing one, the grid selection is
                // cleared first.
                if (!voegSelT)
                {
                    bucGrid.BClearSelection();
                }

                //selecteer alle rijen
                selectie.Reset();
                while (selectie.GeefVolgendeRange(out int selStart, out int selEinde))
                {
                    //De InLijstRegels etc... Tabellen zijn van het type IBegrotingTabel.
                    int begin = this.GeefBegrotingTabel().RijIndex(selStart);
                    // A structure start with no row in the current view gives a negative row
                    // index, which is clamped to the first row.
                    if (begin < 0)
                    {
                        begin = 0;
                    }

                    // The end row is the last row before the exclusive structure end, plus one,
                    // and it is kept to at least one row. Example: start row 4 and last row 6 give
                    // eind 7, so 3 rows are selected.
                    int eind = this.GeefBegrotingTabel().LaatsteRijIndexVoor(selEinde) + 1;
                    if (eind <= begin)
                    {
                        eind = begin + 1;
                    }

                    // Each range is selected as whole rows: column -1 across all columns, with
                    // eind - begin rows starting at begin.
                    bucGrid.BAddSelection(-1, begin, bucGrid.BGetColumnCount(), eind - begin);
                    bucGrid.StatusBarToonSelectieRijen(this);
                }
            }
        }

        // Reading happens even without a tree grid. Each exclusive range end is turned into the
        // inclusive end that LeesAlleRegels expects.
        selectie.Reset();
        while (selectie.GeefVolgendeRange(out int selStart, out int selEinde))
        {
            //alle regels alvast inlezen
            LeesAlleRegels(selStart, selEinde - 1);
        }
    }

    /// <summary>
    /// Hier wordt de selectie gefilterd/>
    /// </summary>
    public void FilterSelectie(BSelectie selectie, EOnderbouwing type, bool verwijder)
    {
        IStructuur structuurLijst = m_BegrotingUi._Begroting._Stu;
        // Walks the selection from the back so that removing an entry does not shift the entries
        // not yet visited.
        for (int i = selectie.GeefAantal() - 1; i >= 0; i--)
        {
            int stuIndex = selectie[i];
            // With verwijder true, lines of the given type are dropped; with verwijder false, only
            // lines of that type are kept. Example: with type Kostenpost and verwijder false,
            // every non-Kostenpost line is removed.
            if (structuurLijst[stuIndex]._Tpe == type)
            {
                if (verwijder)
                {
                    selectie.Verwijder(stuIndex);
                }
            }
            else
            {
                if (!verwijder)
                {
                    selectie.Verwijder(stuIndex);
                }
            }
        }
    }

    /// <summary>
    /// Geef de STU-index van de ''s op shift-click in de FilterView/>
    /// </summary>
    public IList<int> GeefFilterRegels(bool heleRegels)
    {
        IList<int> list = null;
        // Works only in the classic filter view, and only when the tree grid's grid is the active
        // grid; otherwise null is returned.
        if (m_Onderwerp == EWeergave.Klassiek && _UcBegroting.IsFilterView())
        {
            BucTreeGrid bucTree = this.GeefTreeGrid();
            if (bucTree != null)
            {
                BucGrid bucGrid = bucTree._UcGrid;
                if (bucGrid != null && bucGrid == _ActieveGrid &&
                    bucGrid._Tabel is IBegrotingTabel tabel)
                {
                    int aantal = bucGrid.BGetSelectionCount();
                    if (aantal > 0)
                    {
                        int begin = -1;
                        int eind = -1;
                        int selType = -1;
                        int ipEind = -1;
                        while (aantal > 0)
                        {
                            bucGrid.BGetSelection(--aantal, ref selType, ref begin, ref ipEind, ref eind);
                            if (selType >= 0 && heleRegels)
                            {
                                continue;
                            }

                            if (begin == -1)
                            {
                                begin = 0;
                                eind = bucGrid.BGetRowCount() - 1;
                            }

                            if (list == null)
                            {
                                list = new List<int>();
                            }

                            for (int i = begin; i <= eind; i++)
                            {
                                int stuIndex = tabel.StuIndex(i);
                                // Structure indices are kept unique, because overlapping grid
                                // selections can map to the same line.
                                if (!list.Contains(stuIndex))
                                {
                                    list.Add(stuIndex);
                                }
                            }
                        }
                    }

                    //actieve rij mee nemen als niets geselecteerd is
                    if (list == null && !heleRegels)
                    {
                        int rij = bucGrid.BGetActiveRowIndex();
                        int stuIndex = tabel.StuIndex(rij);
                        // With nothing selected and cell selections allowed, the list holds just
                        // the active row's structure index.
                        list = new List<int> {stuIndex};
                    }
                }
            }
        }

        return list;
    }

    /// <summary>
    /// Geef de STU-index van de ''s op shift-click in de FilterView/>
    /// </summary>
    public BSelectie GeefSelectieFilterRegels(bool heleRegels)
    {
        // Same walk as GeefFilterRegels, but the structure indices are collected in a BSelectie
        // instead of a list.
        BSelectie selectie = null;
        if (m_Onderwerp == EWeergave.Klassiek && _UcBegroting.IsFilterView())
        {
            BucTreeGrid bucTree = this.GeefTreeGrid();
            if (bucTree != null)
            {
                BucGrid bucGrid = bucTree._UcGrid;
                if (bucGrid != null && bucGrid == _ActieveGrid &&
                    bucGrid._Tabel is IBegrotingTabel tabel)
                {
                    int aantal = bucGrid.BGetSelectionCount();
                    if (aantal > 0)
                    {
                        int begin = -1;
                        int eind = -1;
                        int selType = -1;
                        int ipEind = -1;
                        while (aantal > 0)
                        {
                            bucGrid.BGetSelection(--aantal, ref selType, ref begin, ref ipEind, ref eind);
                            if (selType >= 0 && heleRegels)
                            {
                                continue;
                            }

                            if (begin == -1)
                            {
                                begin = 0;
                                eind = bucGrid.BGetRowCount() - 1;
                            }

                            if (selectie == null)
                            {
                                selectie = new BSelectie();
                            }

                            for (int i = begin; i <= eind; i++)
                            {
                                int stuIndex = tabel.StuIndex(i);
                                selectie.Toevoegen(stuIndex);
                            }
                        }
                    }

                    //actieve rij mee nemen als niets geselecteerd is
                    if (selectie == null && !heleRegels)
                    {
                        int rij = bucGrid.BGetActiveRowIndex();
                        int stuIndex = tabel.StuIndex(rij);
                        selectie = new BSelectie();
                        selectie.Toevoegen(stuIndex);
                    }
                }
            }
        }

        return selectie;
    }

    #endregion

    internal void BasisValutaGewijzigd()
    {
        // Acts only when a currency view exists for this window and it is a BucValuta control.
        if (HeeftUc(EViewKey.Valuta))
        {
            object valUc = _UcInChild.GeefUc(EViewKey.Valuta);
            if (valUc is BucValuta bucValuta)
            {
                //basisvaluta wordt gekopieerd uit de begroting zodat meerdere instanties er gebruik van kunnen maken
                BValutaTabel valutaTabel = bucValuta._ValutaGrid._Tabel as BValutaTabel;
                // The base currency is replaced only when the table already holds one. The grid is
                // redrawn in either case.
                if ((valutaTabel != null) && (valutaTabel.BasisValuta != null))
                {
                    valutaTabel.BasisValuta = (BValutaDeco) m_BegrotingUi._Begroting._BasisValuta;
                }

                bucValuta._ValutaGrid.Tekenen();
            }
        }
    }

    internal bool HeeftMeerdereValuta()
    {
        return HeeftMeerdereValuta(m_BegrotingUi._Begroting, true);
    }

    internal bool HeeftMeerdereValuta(IBegroting begroting, bool melding)
    {
        // With melding true and several currencies present, a message naming the estimate is
        // shown; the result is returned either way.
        bool heeftMeerdereValuta = begroting.HeeftMeerdereValuta();
        if (heeftMeerdereValuta && melding)
        {
            string bericht = ProjectResources.TRA0036 + Environment.NewLine + ProjectResources.TRC912 + BStatics.c_Spatie +
                             begroting._Naam + BStatics.c_Spatie + ProjectResources.TRC913;
            ToonMeldingStr(bericht);
        }

        return heeftMeerdereValuta;
    }

    protected void ValutaGewijzigInTabel(int valutaId)
    {
        // -1 means no currency, so nothing is recalculated.
        if (valutaId == -1)
        {
            return;
        }

        IStructuur structuurLijst = m_BegrotingUi._Structuur;
        int stuIndex = -1;
        // Starting at -1, each call moves stuIndex forward to the next cost item and returns null
        // once there are none left.
        BKostenpost stuRegel = structuurLijst.GeefVolgendeBgrRegel(EOnderbouwing.Kostenpost, ref stuIndex) as BKostenpost;

        bool basisValuta =
            valutaId == ((BValutaDeco) m_BegrotingUi._Begroting._BasisValuta)._VltId; //alle andere kosten moeten herberekend worden.
        while (stuRegel != null)
        {
            // When the changed currency is the base currency, every cost item in another currency
            // is recalculated. Otherwise only the items in the changed currency are recalculated.
            if (basisValuta)
            {
                if (stuRegel._Middel._VltId != valutaId)
                {
                    stuRegel.Herberekenen();
                }

                stuRegel = structuurLijst.GeefVolgendeBgrRegel(EOnderbouwing.Kostenpost, ref stuIndex) as BKostenpost;
            }
            else
            {
                if (stuRegel._Middel._VltId == valutaId)
                {
                    stuRegel.Herberekenen();
                }

                stuRegel = structuurLijst.GeefVolgendeBgrRegel(EOnderbouwing.Kostenpost, ref stuIndex) as BKostenpost;
            }
        }

        // After the item recalculations the whole estimate is recomputed and the grid is
        // refreshed, so totals reflect the new rates.
        m_BegrotingUi._Begroting.Rekenen(ERekendiepte.Alles);
        m_UcBegroting.Verversen(ETeVerversen.Grid);
    }

    public static EWeergave GeefWeergave(EViewKey viewKey)
    {
        // Six view keys share the classic view. Both middle-book keys map to Middel, and any
        // unlisted key gives Onbekend.
        switch (viewKey)
        {
            case EViewKey.KlassiekGrid:
            case EViewKey.Nacalculatie:
            case EViewKey.Calculatie:
            case EViewKey.ReferentieBegroting:
            case EViewKey.ReferentieCalculatie:
            case EViewKey.VerrijkteGegevens:
                return EWeergave.Klassiek;
            case EViewKey.Meetstaat:
                return EWeergave.MeetstaatView;
            case EViewKey.Begrotingblad:
                return EWeergave.Begrotingblad;
            case EViewKey.Algemeen:
                return EWeergave.Algemeen;
            case EViewKey.Uurloon:
                return EWeergave.Uurloon;
            case EViewKey.Valuta:
                return EWeergave.Valuta;
            case EViewKey.Middelboek:
            case EViewKey.MiddelboekKoppel:
                return EWeergave.Middel;
            case EViewKey.ModelOpmaak:
                return EWeergave.ModelBeheer;
            case EViewKey.MeetstaatOpmaak:
                return EWeergave.MeetstaatBeheer;
            default:
                return EWeergave.Onbekend;
        }
    }

    private void KopieerNodeNaarClipboard(bool bdelete)
    {
        // Copies or cuts the whole element behind the active tree node. It stops when there is no
        // node, when the node's tag is not a structure line, or when the node is being edited and
        // the user declines.
        TreeNode actNode = ((BTucBegroting) _UcRechts)._UcTree.GeefActiviteitNode();
        if (actNode == null)
        {
            return;
        }

        if (actNode.Tag is not BStructuurRegel stuRegel)
        {
            return;
        }

        if (actNode.IsEditing && !BucDirTree.VraagNodePlakkenInEditMode(ProjectResources.TRA015055))
        {
            return;
        }

        // A read-only estimate can only be copied, so a cut request is turned into a copy.
        if (m_BegrotingUi._AlleenLezen)
        {
            bdelete = false;
        }

        int stuId = stuRegel._Id;
        IBegroting bgr = this.GeefBegroting();
        int indexVan = bgr._Stu.ZoekElement(stuId);
        // The range runs from the element's start to EindeElement, which serves as the exclusive
        // end, so the element and all its lines are included.
        int indexTot = bgr._Stu.EindeElement(indexVan);

        BSelectie selectie = new BSelectie(indexVan, indexTot);
        KopieerRijenNaarClipboard(bdelete, selectie, null);
    }


    /// <summary>
    /// Kopieert de geselecteerde regels naar het clipboard/>
    /// </summary>
    protected void KopieerRijenNaarClipboard(bool bdelete, BSelectie selectie, IList<int> lijst = null)
    {
        IBegroting bgr = _BegrotingUi._Begroting;
        try
        {
            // The flag stays set for the whole operation and is cleared in finally, even on early
            // return or error.
            m_ClipBoardVullen = true;
            if (selectie == null)
            {
                // Without a given selection, the whole-row selection of the active grid is used;
                // if there is none, nothing is copied.
                selectie = GeefSelectieVanActieveGrid(true);
            }

            if (selectie == null)
            {
                return;
            }

            using (new BZandloper())
            {
                BucGrid sourceGrid = _ActieveGrid;
                if (sourceGrid == null)
                {
                    return;
                }

                string textVersie = sourceGrid.GeefClipboardSelectieData();
                string bron = _BegrotingUi.Locatie();
                if (lijst == null)
                {
                    lijst = new List<int>();
                }

                // The selection is saved and its result is put on the clipboard under the
                // BBegrotingSelectie type name. Plain text and RTF versions are written alongside
                // it.
                int brTypVlg = new BBegrotingSelectie(bgr, selectie, lijst, bron).Bewaren(true);
                //ophalen gegevens uit sourcegrid en de gemaakte selectie.
                string rtfTabel = SchrijfRtfTabel(_UcBegroting._NavgrnGrid._Tabel, sourceGrid._Opmaak, selectie);

                m_ClipBoardVullen = true;
                string formaat = typeof(BBegrotingSelectie).ToString();
                _clipboardManager.Schrijven(
                    (DataFormats.StringFormat, textVersie),
                    (formaat, brTypVlg),
                    (DataFormats.Rtf, rtfTabel)
                );
                //regels verwijderen.
                if (bdelete)
                {
                    // Grouping makes the row deletions a single undoable command, which is closed
                    // after the loop under the cut caption.
                    bgr.GroepeerOpdrachten();
                    // The rows to delete come from GeefSelectieRijen, not from the copied
                    // structure selection.
                    BSelectie selPlain = GeefSelectieRijen(true);

                    selPlain.Reset();
                    int verwijderd = 0;
                    while (selPlain.GeefVolgendeRange(out int start, out int eind))
                    {
                        int aantal = eind - start;
                        int del = 0;

                        for (int j = 0; j < aantal; j++)
                        {
                            // Each deletion shifts the rows below it up, so the same row is
                            // deleted repeatedly and later ranges are offset by the rows already
                            // removed. Example: ranges 2..4 and 7..9 delete row 2 twice, then row
                            // 5 twice.
                            sourceGrid.BSetActiveRowIndex(start - verwijderd);
                            sourceGrid.ToonAktieveRijKleur(-1); //background weer weggooien
                            sourceGrid.RegelUit();
                            del++;
                        }

                        verwijderd += del;
                    }

                    bgr.GroepeerOpdrachten(GeefHuidigeContext(), ProjectResources.TRKnippenRijen);
                    sourceGrid.BClearSelection();
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
            // If the error happens while a command group is open, the group is closed and then
            // undone, which restores any rows that were already deleted.
            if (bgr._OpdrachtVzl.InGroepOpdracht())
            {
                bgr.GroepeerOpdrachten(GeefHuidigeContext(), ProjectResources.TRKnippenRijen);
                bgr._OpdrachtVzl.OngedaanMaken(1);
            }
        }
        finally
        {
            m_ClipBoardVullen = false;
        }
    }

    private string SchrijfRtfTabel(IROTabel tabel, BTabelOpmaak opmaak, BSelectie selectie)
    {
        RtfSchrijver schrijver = new RtfSchrijver();
        schrijver.MaakTabel(tabel, opmaak, selectie);
        return schrijver.RtfText();
    }


    /// <summary>
    /// The GeefBegroting functionaliteit/>
    /// </summary>
    public IBegroting GeefBegroting()
    {
        return m_BegrotingUi._Begroting;
    }

    /// <summary>
    /// Haalt de IBegrotingTabel op/>
    /// </summary>
    public IBegrotingTabel GeefBegrotingTabel()
    {
        BucTreeGrid bucTree = this.GeefTreeGrid();

        // The active tree grid's table takes precedence. In the classic view the fallback is the
        // filter grid or the navigation grid; any other case returns null.
        if (bucTree?._UcGrid != null)
        {
            return bucTree._UcGrid._Tabel as IBegrotingTabel;
        }

        if (m_Onderwerp == EWeergave.Klassiek && _UcBegroting != null)
        {
            BucGrid grid = _UcBegroting.IsFilterView() ? _UcBegroting._FilterGrid : _UcBegroting._NavgrnGrid;
            return grid?._Tabel as IBegrotingTabel;
        }

        return null;
    }

    /// <summary>
    /// Haal de ongefilterde begroting op ongeacht het geselecteerd veldtype. Dit wordt voor
    /// bijvoorbeeld nodig bij het realiseren van nieuwe gegevens, deze moet in alle situaties
    /// worden opgenomen./>
    /// </summary>
    protected BBegrotingUi GeefOngefilterdeTabel()
    {
        return m_BegrotingUi;
    }

    /// <summary>
    /// Geeft de structuurlijst van de begroting/>
    /// </summary>
    protected IStructuur GeefStuctuurLijst()
    {
        return this.GeefBegroting()._Stu;
    }

    /// <summary>
    /// Geeft het actieve usercontrol als treegrid/>
    /// </summary>
    protected BucTreeGrid GeefTreeGrid()
    {
        // Null when the active user control is not a tree grid.
        return _ActieveUserControl as BucTreeGrid;
    }

    /// <summary>
    /// Geeft het usercontrole bij een tabkeu./>
    /// </summary>
    private UserControl GeefUserControl(EViewKey viewKey)
    {
        return _UcInChild.GeefUc(viewKey);
    }

    /// <inheritdoc />
    public void MeetstatenGewijzigd()
    {
        const EViewKey viewKey = EViewKey.ModelOpmaak;
        // Marks the model layout view as changed, but only when that view exists and is of the
        // expected type.
        if (_UcInChild.GeefUc(viewKey) is BucBeheerMdlOpmMts bucMdlOpmMts)
        {
            bucMdlOpmMts._Gewijzigd = true;
        }
    }

    /// <inheritdoc />
    public void ToonMeetstaat(IBegrotingsRegel bgrRegel, BMeetstaat meetstaat, string opmaakNaam)
    {
        MaakBucMeetstaat(bgrRegel, meetstaat, opmaakNaam);
    }

    /// <summary>
    /// Controleer de inhoud van deze begroting op consistentie met een prijzenboek./>
    /// </summary>
    public void ControleerBgrConsistentie()
    {
        // Builds a check from the estimate, its database location and its read-only flag, and
        // passes it to the overload that does the checking.
        ControleerBgrConsistentie(new BegrotingConsistentieControle(m_BegrotingUi._Begroting,
            m_BegrotingUi._BegrotingDb.GeefLocatie(), m_BegrotingUi._AlleenLezen));
    }

    #endregion
}
