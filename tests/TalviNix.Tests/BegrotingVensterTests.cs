using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.BL;
using TalviNix.BL.MetenInBim;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Begroting.BegrotingAlgemeneGegevens;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Beheer;
using TalviNix.UI.Bewerkingen;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The estimate window of the started program with its main window shown: new estimates made as
/// "Nieuw begroting" makes them (the standard base, opened as new). A message the program shows
/// meanwhile is kept and closed.
/// </summary>
public class BegrotingVensterTests
{
    private readonly string m_Map = Path.Combine(Path.GetTempPath(), "TalviNixVenster_" + Guid.NewGuid().ToString("N"));

    [Fact]
    public void EenTweedeNieuweBegrotingOpentZonderMelding()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var hoofdvenster = programma.Hoofdvenster;

        NieuweBegroting(hoofdvenster);
        NieuweBegroting(hoofdvenster);

        Assert.Empty(programma.Meldingen);
        Assert.Equal(2, hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Count());
    }

    /// <summary>
    /// The lines of an opened estimate, selected and copied in its window, are pasted into a new
    /// estimate that has no lines yet. "Alles selecteren" after a row selection replaces it, so
    /// the clipboard text holds each row once.
    /// </summary>
    [Fact]
    public void GekopieerdeRegelsWordenInEenLegeBegrotingGeplakt()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var hoofdvenster = programma.Hoofdvenster;
        var bron = OpenBegroting(hoofdvenster, BegrotingTests.MaakBegroting());
        bron._ActieveGrid.BSelectRow(1);
        bron.CmBwrSlcAllesSelecterenClick(this);
        bron.CmBwrSlcKopierenClick(this);
        Assert.Equal(bron._ActieveGrid.BGetRowCount(), Clipboard.GetText().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);

        var doel = NieuweBegroting(hoofdvenster);
        doel.CmBwrSlcPlakkenClick(this);

        Assert.Empty(programma.Meldingen);
        var regels = doel._BegrotingUi._Begroting._Stu;
        var bronRegels = bron._BegrotingUi._Begroting._Stu;
        Assert.Equal(bronRegels._Aantal, regels._Aantal);
        Assert.Equal(Enumerable.Range(1, bronRegels._Aantal - 1).Select(i => bronRegels[i]._Tpe), Enumerable.Range(1, regels._Aantal - 1).Select(i => regels[i]._Tpe));
    }

    /// <summary>
    /// Undo of a paste takes its row out of the grid and redo puts it back, so that the grid
    /// keeps one row per line; a new line before the first row is then added, and a paste still
    /// gives the line as it was copied.
    /// </summary>
    [Fact]
    public void OngedaanGemaaktPlakkenHaaltDeRegelUitHetGrid()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var venster = OpenBegroting(programma.Hoofdvenster, EenRegel());
        var grid = venster._ActieveGrid;
        var regels = venster._BegrotingUi._Begroting._Stu;
        venster.CmBwrSlcAllesSelecterenClick(this);
        venster.CmBwrSlcKopierenClick(this);
        grid.BSetActiveRowIndex(0);
        venster.CmBwrSlcPlakkenClick(this);
        Assert.Equal(3, regels._Aantal);

        venster.CmBwrOngedaanMakenClick(this);
        Assert.Equal(2, regels._Aantal);
        Assert.Equal(1, grid.BGetRowCount());

        venster.CmBwrOpnieuwUitvoerenClick(this);
        Assert.Equal(2, grid.BGetRowCount());

        grid.BSetActiveRowIndex(0);
        venster.CmBwrRglNieuwervoorClick(this);
        Assert.Equal(4, regels._Aantal);
        Assert.Equal(3, grid.BGetRowCount());

        // Pasted again: the copied line (2 units), not the new line now at its place.
        grid.BSetActiveRowIndex(0);
        venster.CmBwrSlcPlakkenClick(this);
        Assert.Equal(2.0, regels[2]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _));
        Assert.Empty(programma.Meldingen);
    }

    /// <summary>
    /// Lines copied from an estimate in another base currency are refused with a message, and
    /// the target's multi-year (MJOB) calculation, off while pasting, is on again afterwards.
    /// </summary>
    [Fact]
    public void PlakkenUitEenAndereBasisvalutaLaatMjobBerekenenAan()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var dollar = new BBegroting("Dollar", TalviNix.BL.Brink.BDocValuta.MaakValuta(null, 0, "USD", 1.0, "Dollar", "$", "20020101"), new BegrotingMaxIdBepaler());
        dollar.MaakKostenpostRegel(0, true);
        var bron = OpenBegroting(programma.Hoofdvenster, dollar);
        bron.CmBwrSlcAllesSelecterenClick(this);
        bron.CmBwrSlcKopierenClick(this);

        var venster = OpenBegroting(programma.Hoofdvenster, EenRegel());
        var onderhoud = venster._BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud;
        onderhoud._MJOBActiefBerekenen = true;
        venster.CmBwrSlcPlakkenClick(this);

        Assert.Single(programma.Meldingen);
        Assert.True(onderhoud._MJOBActiefBerekenen);
    }

    /// <summary>
    /// "Genereren" from a reference estimate in another base currency, chosen in its dialog, is
    /// refused with a message, and the window's changes are recorded for undo again afterwards.
    /// </summary>
    [Fact]
    public void GenererenUitEenAndereBasisvalutaLaatOngedaanMakenAan()
    {
        const BindingFlags np = BindingFlags.NonPublic | BindingFlags.Instance;
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var dollar = new BBegroting("Dollar", TalviNix.BL.Brink.BDocValuta.MaakValuta(null, 0, "USD", 1.0, "Dollar", "$", "20020101"), new BegrotingMaxIdBepaler());
        dollar.MaakElement(0, true);
        var referentie = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(dollar, Path.Combine(m_Map, "Referentiebegrotingen"));
        referentie.OpslaanAls(true);
        referentie.Sluiten();
        var venster = OpenBegroting(programma.Hoofdvenster, BegrotingTests.MaakBegroting());
        venster._BegrotingUi._Begroting._ElementenBoekNaam = referentie.GeefLocatie();

        // The dialog answered with OK (the reference is its default); every other dialog kept and closed.
        ((System.Windows.Forms.Timer)typeof(StartupTests.Programma).GetField("_dialogen", np)!.GetValue(programma)).Stop();
        var meldingen = new List<string>();
        using var dialogen = new System.Windows.Forms.Timer { Interval = 50 };
        dialogen.Tick += (_, _) =>
        {
            foreach (var dlg in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                if (dlg is TradBegrGenereerDlg)
                {
                    typeof(TradBegrGenereerDlg).GetMethod("ButOk_Click", np)!.Invoke(dlg, new object[] { dlg, EventArgs.Empty });
                }
                else
                {
                    meldingen.Add(dlg.Text);
                    dlg.Close();
                }
            }
        };
        dialogen.Start();

        venster.CmExtGenereerClick(this);

        Assert.Equal(new[] { TalviNix.UI.ProjectResources.TRA0150199911919110 }, meldingen);
        Assert.True(venster._BegrotingUi._Begroting._OpdrachtVzl._Registreren);
    }

    /// <summary>
    /// The link of an IXTAVO-Delen measurement (an application without a session here), asked for
    /// twice: each time reported, and the window still closes.
    /// </summary>
    [Fact]
    public void BimSyncZonderSessieHoudtLatereKlikkenEnSluitenHeel()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var venster = OpenBegroting(programma.Hoofdvenster, EenRegel());

        venster.CmBldBimSyncClick(EBimApplication.IxtavoDelen);
        venster.CmBldBimSyncClick(EBimApplication.IxtavoDelen);
        venster.Close();

        Assert.Equal(2, programma.Meldingen.Count);
        Assert.True(venster.IsDisposed);
    }

    /// <summary>
    /// A right click on a line that is not selected makes it the active line in place of the
    /// selected one, so "Selectie kopiëren" copies the clicked line.
    /// </summary>
    [Fact]
    public void RechtsklikOpEenAndereRegelKopieertDieRegel()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var begroting = BegrotingTests.MaakBegroting();
        begroting.WijzigStringBgrRegel(true, 2, BBegrotingsRegel.EGegeven.Omschrijving, "Stelwerk", null, out _);
        begroting.WijzigStringBgrRegel(true, 3, BBegrotingsRegel.EGegeven.Omschrijving, "Metselwerk", null, out _);
        var venster = OpenBegroting(programma.Hoofdvenster, begroting);
        var grid = venster._ActieveGrid;
        grid.BSelectRow(1);

        // Right click on the description of the next line (grid row 2), at a point the grid's hit test places there.
        int kol = grid._Opmaak!.GeefKolomIndex("Omschrijving");
        var punt = Enumerable.Range(0, 20000).Select(i => new System.Drawing.Point(i % 200 * 5, i / 200 * 5))
            .First(p => { grid.BGetCellFromClientCoord(p.X, p.Y, out int k, out int r); return k == kol && r == 2; });
        typeof(BucGrid).GetMethod("m_FPSpread_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(grid, new object?[] { null, new MouseEventArgs(MouseButtons.Right, 1, punt.X, punt.Y, 0) });
        venster.CmBwrSlcKopierenClick(this);

        Assert.Equal("Metselwerk", Clipboard.GetText());
    }

    /// <summary>
    /// A wage typed on the estimate's wage page for the hours of a code that has no wage yet
    /// (here the empty code) goes into the labour of the lines with that code and the total.
    /// </summary>
    [Fact]
    public void GetyptUurloonKomtInDeArbeidVanDeRegelsEnHetTotaal()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var venster = OpenBegroting(programma.Hoofdvenster, EenRegel());
        var grid = ((BTucBegrUurloon)venster.GeefControl(EViewKey.Uurloon))._BucGrid;

        // 40 typed in the wage column of the only row and the cell left.
        grid.BSetActiveCell(2, 0, false);
        grid.BSetValue(2, 0, 40.0);
        grid._WijzigingInCel = true;
        grid.BewaarCel(true);

        var begroting = venster._BegrotingUi._Begroting;
        Assert.Equal(60.0, ((BKostenpost)begroting._Stu[1]._Regel!).GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde, 6);
        Assert.Equal(60.0, begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
    }

    /// <summary>
    /// An element renamed in the structure tree with a code alone keeps its own description: the
    /// window looks the element up by its id, which is not its place in the structure.
    /// </summary>
    [Fact]
    public void ElementInDeBoomHernoemdMetAlleenEenCodeHoudtZijnOmschrijving()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var begroting = BegrotingTests.MaakBegroting();
        begroting.WijzigStringBgrRegel(true, 1, BBegrotingsRegel.EGegeven.Omschrijving, "Wanden", null, out _);
        begroting.WijzigStringBgrRegel(true, 2, BBegrotingsRegel.EGegeven.Omschrijving, "Metselwerk", null, out _);
        var venster = OpenBegroting(programma.Hoofdvenster, begroting);
        var boom = ((BTucBegroting)venster._UcBegroting)._UcTree.TreeView;
        var element = venster._BegrotingUi._Begroting._Stu[1];
        var node = boom.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Tag == element);

        // Rename (F2) on the element, "99" typed in its label, Enter.
        boom.SelectedNode = node;
        venster.CmBgrClcTvwHernoem_Click(this, EventArgs.Empty);
        boom.Controls.OfType<TextBox>().Single().Text = "99";
        node.EndEdit(false);

        Assert.Equal("99", element._Regel!._CclCde);
        Assert.Equal("Wanden", element._Regel._Omschrijving);
        Assert.Equal("99 Wanden", node.Text);
    }

    /// <summary>
    /// "Nieuwe regel" in the estimate's tail sheet (Begrotingsblad) opens the sheet's popup menu;
    /// the surcharge chosen in its submenu (pu_ops, ops) is added after the active line, and the
    /// sheet's grid shows it.
    /// </summary>
    [Fact]
    public void NieuweRegelInHetBegrotingsbladVoegtDeGekozenOpslagToe()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var tools = programma.Hoofdvenster.ToolbarsManager.Tools;
        var kind = OpenBegroting(programma.Hoofdvenster, BegrotingTests.MaakBegroting());
        ((StateButtonTool)tools["Begrotingsblad"]).Checked = true;
        typeof(UltraToolbarsManager).GetMethod("OnToolClick", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(programma.Hoofdvenster.ToolbarsManager, new object?[] { tools["Nieuwe regel"], null });

        // The menu items the stand-in shows for a tool, as a click on them.
        var items = typeof(ToolBase).GetProperty("Items", BindingFlags.Instance | BindingFlags.NonPublic)!;
        ((ToolStripMenuItem)((List<ToolStripItem>)items.GetValue(((PopupMenuTool)tools["Staart popup menu"]).Tools["pu_ops"])!).Single()).ShowDropDown();
        ((List<ToolStripItem>)items.GetValue(((PopupMenuTool)tools["pu_ops"]).Tools["ops"])!).Single().PerformClick();

        var grid = kind._UcBegrotingBlad._BucGrid;
        Assert.Equal(2, grid.BGetRowCount());
        Assert.Equal("%", grid.BGetSheetViewText((int)BBgrBladRegel.EBbdGegeven.RijSoort, 1));
        Assert.Equal("2", grid.BGetSheetViewText((int)BBgrBladRegel.EBbdGegeven.BbdRegelNr, 1));
        Assert.Empty(programma.Meldingen);
    }

    /// <summary>
    /// A budget named on the command line by its name alone, in the folder the program was
    /// started in (TalviNix.exe Nieuw1.xtb), opens as one named by its whole path.
    /// </summary>
    [Fact]
    public void BegrotingOpDeOpdrachtregelMetAlleenZijnNaamWordtGeopend()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(BegrotingTests.MaakBegroting(), Path.Combine(m_Map, "Begrotingen"));
        db.OpslaanAls(true);
        db.Sluiten();
        var werkmap = Environment.CurrentDirectory;
        Environment.CurrentDirectory = Path.GetDirectoryName(db.GeefLocatie())!;
        try
        {
            var verwerk = typeof(TradClient).GetMethod("VerwerkCommandLineArgs", BindingFlags.Instance | BindingFlags.NonPublic)!;
            Assert.True((bool)verwerk.Invoke(programma.Hoofdvenster.Form, new object[] { new[] { Path.GetFileName(db.GeefLocatie()) } })!);
        }
        finally
        {
            Environment.CurrentDirectory = werkmap;
        }
        Assert.Single(programma.Hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>());
    }

    /// <summary>
    /// "Opmaak wijzigen" edits the estimate's layout: a column deleted in the layout dialog and
    /// saved under a name is gone from the estimate's grid, whose columns keep their names.
    /// </summary>
    [Fact]
    public void KolomVerwijderdMetOpmaakWijzigenVerdwijntUitHetBegrotingsgrid()
    {
        const BindingFlags np = BindingFlags.NonPublic | BindingFlags.Instance;
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var kind = NieuweBegroting(programma.Hoofdvenster);
        ((System.Windows.Forms.Timer)typeof(StartupTests.Programma).GetField("_dialogen", np)!.GetValue(programma)).Stop();
        var gezien = new HashSet<Form>();
        using var dialogen = new System.Windows.Forms.Timer { Interval = 50 };
        dialogen.Tick += (_, _) =>
        {
            foreach (var dlg in Application.OpenForms.Cast<Form>().Where(f => f.Visible && gezien.Add(f)).ToList())
            {
                if (dlg is BOpmaakOpslaanDlg opslaan)
                {
                    opslaan._Naam = "Opm1";
                    opslaan.DialogResult = DialogResult.OK;
                }
                else if (dlg is BSjabloonDlg sjabloon)
                {
                    ((TalviNix.BL.Brink.BTabelOpmaak)typeof(BSjabloonDlg).GetField("_wijzigOpmaak", np)!.GetValue(sjabloon)).KolomVerwijderen(2);
                    sjabloon.BeginInvoke(() => typeof(BSjabloonDlg).GetMethod("SaveButton_Click", np)!.Invoke(sjabloon, new object[] { sjabloon, EventArgs.Empty }));
                }
            }
        };
        dialogen.Start();

        kind.InstellingenOpmaak(-1001, -1001);

        var kolommen = ((TalviNix.BL.Brink.BTabelOpmaak)kind._ActieveGrid._Opmaak).OpmaakKolommen.Select(k => k._Naam).ToList();
        Assert.Equal(new[] { "Code", "Stuurcode", "Afdrukstatus" }, kolommen.Take(3));
    }

    /// <summary>
    /// The options ticked in the general data ("Eigenschappen Algemene gegevens") of a new
    /// estimate, "Btw toepassen" and "Klantkorting toepassen" on the calculation page and
    /// "Begrotingsblad met begrotingsposten" on the estimate page, are stored, each once, and are
    /// ticked when the dialog opens again.
    /// </summary>
    [Fact]
    public void OptiesInDeAlgemeneGegevensWordenBewaard()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var kind = NieuweBegroting(programma.Hoofdvenster);
        var begroting = kind._BegrotingUi._Begroting;

        Assert.Equal(new[] { false, false, false }, OptiesAanvinken(kind));
        Assert.Equal(new[] { true, true, true }, new[] { begroting._BtwToepassen, begroting._KlantkortingToepassen, begroting._Bbd_BgrPostToepassen });
        Assert.Equal(new[] { true, true, true }, OptiesAanvinken(kind));
        Assert.Equal(3, begroting._OpdrachtVzl._AantalUitgevoerd);
    }

    /// <summary>
    /// The window's general data dialog, made as CmBstEgsAlgemeneGegevens makes it: the options
    /// as shown, then ticked before the dialog closes.
    /// </summary>
    private static bool[] OptiesAanvinken(BTradBegrChild kind)
    {
        using var dlg = new BBegrotingAlgemeneGegevensDlg(kind, false);
        dlg.Show(kind);
        object Pagina(string veld) => typeof(BBegrotingAlgemeneGegevensDlg).GetField(veld, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(dlg);
        var rekenmethodiek = (BTucAlgGegRekenmethodiek)Pagina("m_ucRekenmethodiek");
        var vakken = new[] { rekenmethodiek._chkBtwToepassen, rekenmethodiek._cbxKlantkorting, ((BTucAlgGegBegroting)Pagina("m_ucBegroting")).CbxBbdMetBp };
        var getoond = vakken.Select(vak => vak.Checked).ToArray();
        foreach (var vak in vakken)
        {
            vak.Checked = true;
        }
        dlg.Close();
        return getoond;
    }

    /// <summary>
    /// The estimate the tools work on (IActieveBegrotingContext, e.g. "Opslaan als") is the
    /// active window: after another window is brought to the front, after a window that is not
    /// the active one closes (as "Opslaan zonder valuta" closes its source after opening the copy),
    /// and after the active one closes.
    /// </summary>
    [Fact]
    public void DeGeregistreerdeBegrotingIsHetActieveVenster()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var context = IoC.Resolve<IActieveBegrotingContext>();
        var eerste = OpenBegroting(programma.Hoofdvenster, BegrotingTests.MaakBegroting());
        var tweede = BegrotingTests.MaakBegroting();
        tweede._Naam = "Tweede";
        var tweedeVenster = OpenBegroting(programma.Hoofdvenster, tweede);

        eerste.Activate();
        Assert.Same(eerste, context.TradRefChild);
        tweedeVenster.Close();
        Assert.Same(eerste, context.TradRefChild);

        // Side by side ("Vensters naast elkaar"), the active window that closes leaves the other
        // one as the main window's active window.
        var derde = BegrotingTests.MaakBegroting();
        derde._Naam = "Derde";
        var derdeVenster = OpenBegroting(programma.Hoofdvenster, derde);
        var tools = programma.Hoofdvenster.ToolbarsManager;
        typeof(UltraToolbarsManager).GetMethod("OnToolClick", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(tools, new object?[] { tools.Tools["Vensters naast elkaar"], null });
        derdeVenster.Close();
        Assert.Same(eerste, programma.Hoofdvenster._ActiefTradRefChild);
    }

    /// <summary>
    /// Text copied from a spreadsheet laid out as the grid's columns, pasted on a line of the
    /// estimate: a new line with the code, the quantity and the price of the text.
    /// </summary>
    [Fact]
    public void TekstMetGetallenWordtInDeBegrotingGeplakt()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var venster = OpenBegroting(programma.Hoofdvenster, BegrotingTests.MaakBegroting());
        var kolommen = ((TalviNix.BL.Brink.BTabelOpmaak)venster._ActieveGrid._Opmaak).OpmaakKolommen.Select(k => k._Naam);
        Clipboard.SetText(string.Join("\t", kolommen.Select(k => k switch { "Code" => "23", "Hoeveelheid" => "4", "Prijs" => "12", _ => "" })) + "\r\n");
        venster._ActieveGrid.BSetActiveRowIndex(2);

        venster.CmBwrSlcPlakkenClick(this);

        var regel = venster._BegrotingUi._Begroting._Stu.Lijst.Cast<BStructuurRegel>().Select(r => r._Regel).Single(r => r?._CclCde == "23")!;
        Assert.Equal(4.0, regel.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _));
        Assert.Equal(12.0, regel.GeefDouble(BBegrotingsRegel.EGegeven.Prijs, out _));
    }

    /// <summary>
    /// "Regel vastprijs" in the estimate's popup menu (Regel kenmerk), on an element of an
    /// estimate that applies fixed prices, gives the element the fixed-price status that its menu
    /// check and the file read; undo takes it off again.
    /// </summary>
    [Fact]
    public void RegelVastprijsInHetPopupmenuGeeftHetElementDeVastprijsStatus()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var venster = OpenBegroting(programma.Hoofdvenster, BegrotingTests.MaakBegroting());
        var begroting = venster._BegrotingUi._Begroting;
        begroting.WijzigVastPrijsToepassen(true);
        var element = begroting._Stu[1]._Regel!;
        venster._ActieveGrid.BSetActiveRowIndex(0);

        var tools = programma.Hoofdvenster.ToolbarsManager;
        var kenmerk = (PopupMenuTool)((PopupMenuTool)tools.Tools["Begroting popup menu"]).Tools["Regel kenmerk"];
        typeof(UltraToolbarsManager).GetMethod("OnToolClick", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(tools, new object?[] { kenmerk.Tools["Regel vastprijs"], null });
        Assert.True(element.HeeftStatus(ERegelStatus.Vastprijs));

        venster.CmBwrOngedaanMakenClick(this);
        Assert.False(element.HeeftStatus(ERegelStatus.Vastprijs));
        Assert.Empty(programma.Meldingen);
    }

    /// <summary>
    /// A row header double-clicked in the resources view while it shows the differences with the
    /// price book: there is no column to translate, so the double click goes through.
    /// </summary>
    [Fact]
    public void RijkopDubbelklikInDeMiddelenMetVerschillenGaatDoor()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var venster = OpenMetPrijzenboek(programma, EenRegel);
        var tools = programma.Hoofdvenster.ToolbarsManager.Tools;
        ((StateButtonTool)tools["Middelen"]).Checked = true;
        ((StateButtonTool)tools["Verschillen prijzenboek"]).Checked = true;
        var grid = (BucMiddelenGrid)venster._UcBgrMiddelen._MiddelGrid;
        Assert.NotEqual(grid._BasisOpmaak, grid._Opmaak);

        Assert.True(grid.DoBGrid_DblClick(grid, -1, 0));
        Assert.Empty(programma.Meldingen);
    }

    /// <summary>
    /// A row header double-clicked on an element in the estimate grid while it shows the
    /// differences with the price book folds the element in, as without the comparison.
    /// </summary>
    [Fact]
    public void RijkopDubbelklikOpEenElementMetVerschillenKlaptHetIn()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var venster = OpenMetPrijzenboek(programma, BegrotingTests.MaakBegroting);
        ((StateButtonTool)programma.Hoofdvenster.ToolbarsManager.Tools["Verschillen prijzenboek"]).Checked = true;
        var grid = venster._ActieveGrid;
        grid.BSetActiveRowIndex(0);

        grid.DoBGrid_DblClick(grid, -1, 0);

        Assert.True(venster._BegrotingUi._Begroting._Stu[1]._Regel!.HeeftStatus(ERegelStatus.INGEKLAPT));
        Assert.Equal(new[] { TalviNix.UI.ProjectResources.TRC911312 }, programma.Meldingen);
    }

    /// <summary>
    /// Delete on the description of the line window empties the line's description, also with a
    /// layout that lists the gross quantity (table column 5) before the description (4).
    /// </summary>
    [Fact]
    public void DeleteOpDeOmschrijvingInHetRegelvensterMaaktHaarLeeg()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var begroting = EenRegel();
        begroting.WijzigStringBgrRegel(true, 1, BBegrotingsRegel.EGegeven.Omschrijving, "Steen", null, out _);
        var venster = OpenBegroting(programma.Hoofdvenster, begroting);
        venster._ActieveGrid.BSetActiveRowIndex(0);
        ((StateButtonTool)programma.Hoofdvenster.ToolbarsManager.Tools["Regelvenster"]).Checked = true;
        var grid = venster._UcBegroting.MaakRegelVensterGrid();
        Assert.True(((TalviNix.BL.Brink.BTabelOpmaak)grid._Opmaak).KolommenVerplaatsen(5, 1, -1));

        grid.RegelVensterVeldLeegmaken(grid.BGetRowWithTag(BBegrotingsRegel.EGegeven.Omschrijving));

        Assert.Equal("", venster._BegrotingUi._Begroting._Stu[1]._Regel!.GeefString(BBegrotingsRegel.EGegeven.Omschrijving, false));
    }

    /// <summary>
    /// A mouse-up over the header of the project's budget grid, with no double click before it,
    /// gets the grid's own handling: the program's permanent edit mode is restored.
    /// </summary>
    [Fact]
    public void MuisOpInHetProjectgridZonderDubbelklikKrijgtDeGewoneAfhandeling()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var tabel = TalviNix.BL.BProjectBegrotingTabel.VoorbeeldTabel();
        using var grid = new TalviNix.UI.Modulen.Project.BTradProjectChild.TucProjectGrid(null!, tabel, new TalviNix.BL.Brink.BTabelOpmaak(tabel, "Test"), true);
        grid.BSetEditModePermanent(!BucGridEgsVerdeler._sProgEditModePermanent);

        grid.DoBGrid_MouseUp(grid, MouseButtons.Left, 0, 60, 2);

        Assert.Equal(BucGridEgsVerdeler._sProgEditModePermanent, grid.BGetEditModePermanent());
    }

    /// <summary>An estimate opened in its window, with a saved copy of itself as its price book.</summary>
    private BTradBegrChild OpenMetPrijzenboek(StartupTests.Programma programma, Func<BBegroting> maak)
    {
        var boek = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(maak(), m_Map);
        boek.OpslaanAls(true);
        boek.Sluiten();
        var begroting = maak();
        begroting.WijzigBgrRefPrz(string.Empty, boek.GeefLocatie());
        return OpenBegroting(programma.Hoofdvenster, begroting);
    }

    private StartupTests.Programma StartHoofdvenster()
    {
        var programma = new StartupTests.Programma(m_Map);
        programma.Hoofdvenster.Form.Show();
        return programma;
    }

    /// <summary>
    /// The estimate saved in the folder and opened in its window.
    /// </summary>
    private BTradBegrChild OpenBegroting(ITradClient hoofdvenster, BBegroting begroting)
    {
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(begroting, Path.Combine(m_Map, "Begrotingen"));
        db.OpslaanAls(true);
        db.Sluiten();
        Assert.True(IoC.Resolve<IOpenBestandService>().OpenTradBegroting(db.GeefLocatie(), false).geopend);
        return (BTradBegrChild)hoofdvenster.Form.ActiveMdiChild;
    }

    /// <summary>
    /// The grid's control-code dialog: an item that is the code alone is taken over on OK.
    /// </summary>
    [Fact]
    public void StuurcodeDialoogNeemtEenCodeVanEenTekenOver()
    {
        using var dialoog = new BStuurcodeDlg("A", new[] { "*", "A\tABCDEFHIJKLPWXYZ" });
        dialoog.Show();
        ((ListBox)dialoog.Controls.Find("m_ListBox", true).Single()).SelectedIndex = 0;
        dialoog._Ok.PerformClick();
        Assert.Equal("*", dialoog._ZoekCode);
    }

    /// <summary>
    /// The control code of a line is shown in its cell of the estimate grid.
    /// </summary>
    [Fact]
    public void DeStuurcodeVanEenRegelStaatInHetGrid()
    {
        using var servers = new StartupTests.Servers();
        using var programma = StartHoofdvenster();
        var begroting = EenRegel();
        begroting.WijzigStringBgrRegel(true, 1, BBegrotingsRegel.EGegeven.Stuurcode, "G", null, out _);
        var grid = OpenBegroting(programma.Hoofdvenster, begroting)._ActieveGrid;

        Assert.Equal("G", grid.BGetText(grid._Opmaak.GeefKolomIndex((int)BBegrotingsRegel.EGegeven.Stuurcode), 0));
    }

    /// <summary>
    /// An estimate with one cost item: 2 units at 0,75 hour, no wage code and no wage.
    /// </summary>
    private static BBegroting EenRegel()
    {
        var begroting = new BBegroting("Regel", BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        begroting.MaakKostenpostRegel(0, true);
        begroting.WijzigDoubleBgrRegel(1, BBegrotingsRegel.EGegeven.Hoeveelheid, 2);
        begroting.WijzigDoubleBgrRegel(1, BBegrotingsRegel.EGegeven.Uurnorm, 0.75);
        return begroting;
    }

    /// <summary>
    /// The steps of TradClient.MaakNieuweBegroting: the standard base as a new file, opened as new.
    /// </summary>
    internal static BTradBegrChild NieuweBegroting(ITradClient hoofdvenster)
    {
        var db = IoC.Resolve<ITradBasisDb>().MaakNieuweBegroting(null, true);
        db.Inlezen(false);
        db.Sluiten();
        Assert.True(IoC.Resolve<IOpenBestandService>().OpenTradBegroting(ref db, BGridChild.EBestandMode.Normaal | BGridChild.EBestandMode.Nieuw, laatZien: true));
        return (BTradBegrChild)hoofdvenster.Form.ActiveMdiChild;
    }
}
