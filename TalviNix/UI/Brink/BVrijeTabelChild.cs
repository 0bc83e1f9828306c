/*
 * Opens one free table file for editing in a grid child window and leaves the original file alone
 * until a save. The constructor copies the table into a unique temp directory, opens that copy
 * through a journalled FoxPro database and wraps it in VrijeTabelFoxPro; the grid built by
 * MaakBucGrid edits this copy. Opslaan writes the copy to another temp file and copies that, with
 * its index, back over the original. Closing the window closes the table and the database and
 * deletes the working copy. Whole-row selections go over the clipboard in a custom text format of
 * lines that start with vtb. An optional reserve copy of the original is kept under the
 * AdviesContext location until the form closes.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data.FoxPro;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;

namespace TalviNix.UI.Brink;

public partial class BVrijeTabelChild : BGridChild
{
    private readonly Data.Interfaces.IFileUtilities _fileUtilities = IoC.Resolve<Data.Interfaces.IFileUtilities>();
    readonly IClipboardManager _clipboardManager = IoC.Resolve<IClipboardManager>();
    readonly IBrinkDatabaseFoxPro m_DatabaseFoxPro;
    VrijeTabelFoxPro m_VrijeTabelFoxPro;
    readonly string m_Pad;
    readonly string m_Locatie;
    readonly string m_TabelNaam;
    /// <summary>
    /// Temp directory of the working table; Opslaan reassigns it to the directory of each save
    /// copy.
    /// </summary>
    string m_TempDir;
    readonly string m_WerkTabel;
    /// <summary>
    /// Set once a reserve copy has been written, so that AfsluitenForm knows to delete it.
    /// </summary>
    bool m_ResKopie;

    [Obsolete("Is niet Obsolete: Constructor toegevoegd om de designer te laden, mag niet gebruikt worden voor andere redenen", error: true)]
    protected BVrijeTabelChild()
    {

    }

    public BVrijeTabelChild(string pad)
    {
        InitializeComponent();

        m_Pad = pad;
        m_Locatie = Path.GetDirectoryName(pad);
        m_TabelNaam = Path.GetFileNameWithoutExtension(pad);
        _Ident = m_Pad;

        // The working copy gets a unique temp name and its own directory, which comes back through
        // m_TempDir.
        m_WerkTabel = _fileUtilities.MaakUniekTempBestand(m_TabelNaam, out m_TempDir);
        // The index is not copied. The return value tells whether the original has one, and a
        // table with an index is opened read-only below.
        bool indexBestaat = BrinkTabelFoxPro.Kopieren(m_Locatie, m_TabelNaam, m_TempDir, m_WerkTabel, kopieerIndex: false);

        var databaseFoxProFactory = IoC.Resolve<IBrinkDatabaseFactoryFoxPro>();
        m_DatabaseFoxPro = (IBrinkDatabaseFoxPro)databaseFoxProFactory.CreateBrinkDatabase(m_TempDir, EnableJournalling: true);
        m_DatabaseFoxPro.Openen();

        // The access value passed to the table depends on whether an index exists: 2 with an
        // index, 4 without.
        int bints = indexBestaat ? 2 : 4;
        BrinkTabelFoxPro bt = new BrinkTabelFoxPro(m_DatabaseFoxPro, m_WerkTabel, btoegang: bints);
        m_VrijeTabelFoxPro = new VrijeTabelFoxPro(bt, m_TabelNaam);
        if(indexBestaat)
            m_VrijeTabelFoxPro._AlleenLezen = true;
    }

    #region Overrides
    /// <inheritdoc />
    public override void CmBstNoodkopieClick(object sender)
    {
        if (!string.IsNullOrEmpty(m_Pad))
        {
            // An empty path means no AdviesContext location is set, and that case gets a warning
            // instead.
            string resKopie = GeefResKopiePad();
            if (!string.IsNullOrEmpty(resKopie))
            {
                // File.Copy without overwrite throws when the target exists, so an older reserve
                // copy is removed first.
                if (File.Exists(resKopie))
                    File.Delete(resKopie);	//eerst weghalen

                //reserve kopie van de originele tabel
                File.Copy(m_Pad, resKopie);
                m_ResKopie = true; //markeren
            }
            else
            {
                MessageBox.Show(ProjectResources.BRB0738, ProjectResources.BRB0011, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    public override void MaakUcRechts(bool btitel)
    {
        // The grid can only be built while the table is open; after Opruimen the field is null.
        if (m_VrijeTabelFoxPro != null)
            MaakBucGrid();
    }

    protected override bool AfsluitenForm()
    {
        // A read-only table has nothing to save, so no question is asked and false is returned.
        if (m_VrijeTabelFoxPro.AlleenLezen())
            return false;

        // The question text differs for a changed and an unchanged table, but the answer is
        // handled the same way.
        string vraagbericht = m_VrijeTabelFoxPro.IsGewijzigd()	? ProjectResources.BRB0237 : ProjectResources.BRB0742;//Wijzigingen opslaan voor X? \n
        DialogResult dr = MessageBox.Show(this, vraagbericht, m_Pad, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        // Only Cancel returns true; Yes saves first, and both Yes and No return false.
        bool bafsluiten = false;
        switch (dr)
        {
            case DialogResult.Cancel:
                bafsluiten = true;
                break;
            case DialogResult.Yes:	//Opslaan, maar afsluiten nog even uitstellen
                Opslaan();
                break;
            case DialogResult.No:	//Weet je zeker dat je niks wilt opslaan? \nWijzigingen gaan verloren...
                break;
        }
        // The reserve copy is kept when Cancel was chosen and deleted in every other case.
        if (!bafsluiten && m_ResKopie)
            VerwijderReserveKopie();

        return bafsluiten;
    }

    protected override void DoeBstAfdrukken(BPrintDoc.AfdrukType afdrukType, BPrintDoc printDoc, bool bepaalcontext)
    {
        _PrintDocument.DocumentName = m_TabelNaam;

        // The printDoc argument is replaced by a new document built on the table, with the path as
        // header and document name and with the active layout name.
        printDoc = new BPrintDoc(m_VrijeTabelFoxPro, this, false);
        printDoc._PrintUitlijnenPagina = true;
        printDoc._PrintDialog = _PrintDialog;
        printDoc._StandaardKopRegel = m_Pad;
        IOpmaakUi opmaak = _ActieveOpmaak;
        printDoc._OpmaakNaam = opmaak._Naam;
        printDoc._Document = m_Pad;

        // The handlers are attached only for the base print call and removed after it, so repeated
        // prints do not add them twice.
        var beginPrint = new PrintEventHandler(printDoc.BijBeginPrint);
        var printPage = new PrintPageEventHandler(printDoc.BijPrintPage);
        _PrintDocument.BeginPrint += beginPrint;
        _PrintDocument.PrintPage += printPage;
        printDoc._ValutaTeken = NumberFormatInfo.CurrentInfo.CurrencySymbol;	//gebruik gewoon de venster instelling
        base.DoeBstAfdrukken(afdrukType, printDoc, bepaalcontext);
        _PrintDocument.BeginPrint -= beginPrint;
        _PrintDocument.PrintPage -= printPage;
    }

    protected override string GeefVolledigeHistNaam(bool testdefext)
    {
        bool bmelding = true;
        // The result is the path prefixed with D; null comes back only when testdefext is set and
        // TestDefExt returns false.
        if (testdefext)
            bmelding = TestDefExt(m_Pad, _applicatie.HistorieStandaardExtensie);
        if (bmelding)
            return "D" + m_Pad;
        return null;
    }

    protected override void SlcKopierenNaarClipboard(bool verwijderen)
    {
        using (_ = new BZandloper())    //de zandloper hier, anders plakt de loper
        {
            var grid = _ActieveGrid;
            if (grid == null)
                return;
            // The plain text of the grid selection is always written; the custom format is added
            // below only for whole rows.
            var cfStandaard = grid.GeefClipboardSelectieData();

            //custom formaat
            var selectie = GeefGeselecteerdeRegels();
            // The custom format is written only when whole rows are selected. Otherwise only the
            // plain text is put on the clipboard.
            if (selectie.GeefAantal() > 0)
            {
                var cfCustom = GeefVrijeTabelData(selectie);

                _clipboardManager.Schrijven((typeof(string).ToString(), cfStandaard), ("BVrijeTabel", cfCustom));

                // RegelUit is called GeefAantal() times, each time only while the grid has focus.
                if (verwijderen)    //regels uit de database gooien
                    for (int i = 0; i < selectie.GeefAantal(); i++)
                        if (grid != null && grid.GridHeeftFocus())
                            grid.RegelUit();
            }
            else
            {
                _clipboardManager.Schrijven((typeof(string).ToString(), cfStandaard));
            }
        }
    }

    protected override void SlcKopierenVanClipboard()
    {
        var grid = _ActieveGrid;
        int rij = grid.BGetActiveRowIndex();

        using (_ = new BZandloper())
        {
            // TryLezen reads the custom BVrijeTabel format; when clipboardIsLeeg is set, the paste
            // ends at once.
            string clipDing = _clipboardManager.TryLezen<string>("BVrijeTabel", out var clipboardIsLeeg);

            if (clipboardIsLeeg)
                return;

            // Custom text is read line by line from the active row. Each line that starts with vtb
            // is inserted as a new row at the next index, and reading stops at the first line that
            // does not.
            if (!string.IsNullOrEmpty(clipDing))
            {
                var cl = new BClipboardLezer(clipDing);
                int ri = rij;
                while (cl.LeesNieuweRegel() && cl.BegintMet("vtb"))
                {
                    LeesClipboardRegel(cl, ri);
                    ri++;
                }
                // OpmakenGewijzigd(false) is called once, after all rows have been inserted.
                OpmakenGewijzigd(false);
            }
            else
            {
                //gewone grid paste
                bool lPlakken = grid._ClipboardPlakken;
                try
                {
                    grid._ClipboardPlakken = true;
                    grid.BClipboardPaste();
                }
                finally
                {
                    grid._ClipboardPlakken = lPlakken;
                }
            }
        } // _
    }

    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);

        // The menu is set up read-only unless the active table is an IFCTabel that is not
        // read-only.
        bool lezen = _ActieveTabel is not IFCTabel t || t.AlleenLezen();

        InitialiseerHoofdMenu(lezen);
    }

    protected override void OnClosed(EventArgs e)
    {
        // The table, the database and the working copy are released before the window position is
        // saved and the base closes the form.
        Opruimen();

        BewaarFormLocatie(false);
        base.OnClosed(e);
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // Designer loads stop here, before the table or the grid are touched.
        if (this.IsInDesignMode())
            return;

        Size = new Size(200, 100);

        if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            return;

        //tabel    
        Text = m_Pad;

        //ucs        
        MaakBucGrid();
        // MaakBucGrid registers the grid under F1, so that view is shown first.
        WisselGrid(EViewKey.F1);
        InstellenFormLocatie(false);

        // A table opened with an index is read-only, and the user is warned once on load.
        if (m_VrijeTabelFoxPro.AlleenLezen())
            MessageBox.Show(this, ProjectResources.BRB0740, string.Format(ProjectResources.BRB0741, m_Pad), MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
    #endregion Overrides

    #region Opschonen
    /// <summary>
    /// Builds the reserve copy path from the file name of m_Pad under the AdviesContext location.
    /// The path is upper-cased, the character before .DBF is dropped and ~.BAK is appended.
    /// Example: m_Pad C:\data\klant.dbf with location C:\sys gives C:\SYS\KLANT.DBF; .DBF is at 12,
    /// so Substring(0, 11) is C:\SYS\KLAN, and the result is C:\SYS\KLAN~.BAK. Returns an empty
    /// string when no location is set.
    /// </summary>
    string GeefResKopiePad()
    {
        string resKopie = string.Empty;
        string ixtavoSystemenMap = _lanraVan.GetLocation(ApplicationLocation.AdviesContext) ?? string.Empty;
        if (ixtavoSystemenMap.Length > 0)
        {
            int pos = m_Pad.LastIndexOf('\\') + 1;
            int l = m_Pad.Length - pos;
            string tabel = m_Pad.Substring(pos, l);
            string pad = (ixtavoSystemenMap + @"\" + tabel).ToUpper();
            pos = pad.IndexOf(".DBF");
            resKopie = pad.Substring(0, pos - 1) + "~.BAK";
        }
        return resKopie;
    }

    void VerwijderReserveKopie()
    {
        string resKopie = GeefResKopiePad();
        if (File.Exists(resKopie))
            File.Delete(resKopie);
        // Resetting the flag keeps a later close from trying to delete the copy again.
        m_ResKopie = false;	//voor de volgende keer als form closed wordt
    }

    /// <summary>
    /// The table is closed before the database that holds it, and only then is the working table
    /// file deleted.
    /// </summary>
    void Opruimen()
    {
        m_VrijeTabelFoxPro?.Sluiten();
        m_VrijeTabelFoxPro = null;
        m_DatabaseFoxPro.Sluiten();

        BrinkTabelFoxPro.Verwijderen(m_TempDir, m_WerkTabel);
    }
    #endregion Opschonen

    #region Opslaan
    /// <summary>
    /// Saves by writing the open table into a fresh temp file through a new database, then copying
    /// that file, with its index, over the original under its own name. m_TempDir is set to the new
    /// directory. On failure a message is shown and the original is not overwritten. The temp file
    /// is deleted in both cases.
    /// </summary>
    protected override void Opslaan()
    {
        //nieuwe tempdir
        string nieuwWerk = _fileUtilities.MaakUniekTempBestand(m_TabelNaam, out m_TempDir);

        var databaseFactory = IoC.Resolve<IBrinkDatabaseFactoryFoxPro>();
        var nieuwDatabaseFoxPro = (IBrinkDatabaseFoxPro)databaseFactory.CreateBrinkDatabase(m_TempDir, EnableJournalling: true);

        bool bsucces = m_VrijeTabelFoxPro.OpslaanAls(nieuwDatabaseFoxPro, nieuwWerk);
        if (!bsucces)
            MessageBox.Show(this, ProjectResources.BRB0739, m_Pad);
        else //kopieren
            BrinkTabelFoxPro.Kopieren(m_TempDir, nieuwWerk, m_Locatie, m_TabelNaam, kopieerIndex: true);

        BrinkTabelFoxPro.Verwijderen(m_TempDir, nieuwWerk);
    }
    #endregion Opslaan

    #region Clipboard
    /// <summary>
    /// The range is half-open: beginRegel is included, eindeRegel is not. Tekst, Double and
    /// Integer columns are written as values, and every other type is written as text, so each
    /// column keeps its place in the line.
    /// </summary>
    void GeefData(int beginRegel, int eindeRegel, BClipboardSchrijver cs)
    {
        var tabel = (VrijeTabelFoxPro)_ActieveGrid._Tabel;
        for (int i = beginRegel; i < eindeRegel; i++)
        {
            // Each row starts with the vtb marker that the paste side checks for.
            cs.SchrijfTekst("vtb");
            int aantalKolommen = tabel.AantalKolommen();
            for (int j = 0; j < aantalKolommen; j++)
            {
                EDatatype dat = tabel.KolomDatatype(j)._Datatype;
                if (dat == EDatatype.Tekst)
                {
                    string s = tabel.VeldString(j, i);
                    cs.SchrijfTekst(s);
                }
                if (dat == EDatatype.Double)
                {
                    double d = tabel.VeldDouble(j, i, out bool bleeg);
                    cs.SchrijfDouble(d);
                }
                if (dat == EDatatype.Integer)
                {
                    int iget = tabel.VeldInteger(j, i, out bool bleeg);
                    cs.SchrijfInt(iget);
                }
                if (dat != EDatatype.Tekst && dat != EDatatype.Double && dat != EDatatype.Integer)
                    cs.SchrijfTekst(tabel.VeldString(j, i));
            }
            cs.SchrijfEindeRegel();
        }
    }

    /// <summary>
    /// Collects only whole-row selections (mincol below 0) into half-open ranges, and skips cell
    /// and column selections. Selections are read from the last to the first.
    /// </summary>
    BSelectie GeefGeselecteerdeRegels()
    {
        var selectie = new BSelectie();
        //kijk naar de selectie van de grid
        var grid = _ActieveGrid;
        int aantSel = grid.BGetSelectionCount();
        if (aantSel > 0)
        {
            int maxRegel = grid.BGetRowCount();
            int minrij = -1;
            int mincol = -1;
            int maxrij = -1;
            int maxcol = -1;
            while (aantSel > 0)
            {
                grid.BGetSelection(--aantSel, ref mincol, ref minrij, ref maxcol, ref maxrij);   // Alleen het rijbereik is bruikbaar, rest is overbodig
                if (mincol < 0)					//helemaal geselecteerd
                {
                    // A whole-sheet selection has no row bounds and becomes rows 0 to the row
                    // count minus 1.
                    if (minrij == -1)				//heel gebeel
                    {
                        minrij = 0;
                        maxrij = maxRegel - 1;
                    }
                    // Example: rows 3 to 5 selected give Toevoegen(3, 6); a whole sheet of 10 rows
                    // gives Toevoegen(0, 10).
                    selectie.Toevoegen(minrij, maxrij + 1);	//omzetten naar inclusief exclusief
                }
            }
        }
        return selectie;
    }

    string GeefVrijeTabelData(BSelectie selectie)
    {
        var cs = new BClipboardSchrijver();
        // Reset restarts the range iteration, so every stored range is written.
        selectie.Reset();
        while (selectie.GeefVolgendeRange(out int begin, out int eind))
            GeefData(begin, eind, cs);
        return cs._Tekst;
    }

    /// <summary>
    /// Inserts an empty row at rij and fills it column by column. The reader counts columns from 1
    /// and the table from 0, so reader column 1 goes to table column 0. Each value is tried as
    /// text, then as a double, then as an integer, each next try only when the table setter returns
    /// false. An integer of -1 is not written.
    /// </summary>
    void LeesClipboardRegel(BClipboardLezer cl, int rij)
    {
        var tabel = (VrijeTabelFoxPro)_ActieveGrid._Tabel;
        int plakcol = 1;
        tabel.RijToevoegen(rij, true);
        while (plakcol <= tabel.AantalKolommen())
        {
            string s = cl.LeesTekst(plakcol);
            if (!tabel.VeldString(plakcol - 1, rij, s))
            {
                double d = cl.LeesGetal(plakcol);
                if (!tabel.VeldDouble(plakcol - 1, rij, d))
                {
                    int i = cl.LeesInt(plakcol);
                    if (i != -1)
                        tabel.VeldInteger(plakcol - 1, rij, i);
                }
            }
            plakcol++;
        }
    }
    #endregion Clipboard

    #region UCGrids

    /// <summary>
    /// Reads the layout for the table name, builds the grid on it, and registers the grid and the
    /// layout under F1 as the right-hand control.
    /// </summary>
    void MaakBucGrid()
    {
        // de opmaak object
        var opmaakui = new BTabelOpmaakUi();
        var bto = opmaakui.Inlezen(m_VrijeTabelFoxPro, m_TabelNaam, verplichtenaam: false);

        BucGrid ucGrid = new BucGrid(m_VrijeTabelFoxPro, bto);
        ucGrid.InitGrid();
        ucGrid.Name = "m_UcGrid";

        // Opmaakui toevoegen
        Toevoegen(ucGrid, opmaakui, ucGrid, EViewKey.F1);

        // Verwijs naar de rechter ucGrid
        _UcRechts = ucGrid;

        var splitter1 = new Splitter();
        splitter1.BackColor = SystemColors.Control;
        // The splitter is disabled, so it only shows a divider and cannot be dragged.
        splitter1.Enabled = false;
        Controls.Add(splitter1);
        splitter1.BringToFront();


        ((Control)_UcRechts).Dock = DockStyle.Fill;
        ((Control)_UcRechts).BringToFront();
    }

    #endregion UCGrids
}
