using System.Reflection;
using FarPoint.Win.Spread;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma.Services;
using Xunit;

namespace TalviNix.Tests;

public class MeetstaatTests
{
    internal static BMeetstaatModel MaakVloerModel()
    {
        var model = new BMeetstaatModel(1, "Vloeren", "Vloeroppervlak", string.Empty, string.Empty, 0, string.Empty, "2024-01-01 00:00:00");
        model.KolomToevoegen(new BMeetstaatTekstKolom("Omschrijving"));
        model.KolomToevoegen(new BMeetstaatGetalKolom("Lengte"));
        model.KolomToevoegen(new BMeetstaatGetalKolom("Breedte"));
        var oppervlakte = new BMeetstaatGetalKolom(0, "Oppervlakte", "Lengte*Breedte*Factor")
        {
            _MeetstaatRekenen = EMeetstaatRekenen.meetstaatDirectRekenen
        };
        model.KolomToevoegen(oppervlakte);
        model.StandaardGekoppeldeKolom(oppervlakte);
        Assert.Null(model.VariabeleToevoegen(new BMeetstaatModelVariabele("Factor", "Correctie", 1.0)));
        return model;
    }

    [Fact]
    public void MeetstaatTeltDeBerekendeRegelsOp()
    {
        BMeetstaatModel model = MaakVloerModel();
        var meetstaat = new BMeetstaat(model, true);
        int lengte = meetstaat.KolomIndex("Lengte");
        int breedte = meetstaat.KolomIndex("Breedte");
        int oppervlakte = meetstaat.KolomIndex("Oppervlakte");

        int rij1 = meetstaat.RijToevoegen(0);
        meetstaat.VeldDouble(lengte, rij1, 4.0);
        meetstaat.VeldDouble(breedte, rij1, 2.5);

        int rij2 = meetstaat.RijToevoegen(rij1);
        meetstaat.VeldString(lengte, rij2, "3");
        meetstaat.VeldDouble(breedte, rij2, 2.0);

        // A comment row and a crossed-out row do not count.
        int commentaar = meetstaat.RijToevoegen(rij2);
        meetstaat.VeldString(BMeetstaat.COLNR_STUURCODE, commentaar, "*");
        meetstaat.VeldDouble(lengte, commentaar, 100.0);
        meetstaat.VeldDouble(breedte, commentaar, 100.0);
        int doorgestreept = meetstaat.RijToevoegen(commentaar);
        meetstaat.VeldDouble(lengte, doorgestreept, 10.0);
        meetstaat.VeldDouble(breedte, doorgestreept, 10.0);
        meetstaat.VeldInteger(BMeetstaat.COLNR_ACTIEF, doorgestreept, 1);

        Assert.Equal(10.0, meetstaat.VeldDouble(oppervlakte, rij1, out _), 6);
        Assert.Equal(6.0, meetstaat.VeldDouble(oppervlakte, rij2, out _), 6);
        Assert.Equal(16.0, meetstaat.GeefTotaal(oppervlakte), 6);
        Assert.Equal(16.0, meetstaat._Hoeveelheid, 6);
        // The sheet ends with its totals row, as the sheet print reads it.
        int totaalRegel = meetstaat.AantalRijen() - 1;
        Assert.Equal(4, totaalRegel);
        Assert.Equal('T', ((IROTabel)meetstaat).RijSoort(totaalRegel));
        Assert.Equal(16.0, meetstaat.VeldDouble(oppervlakte, totaalRegel, out _), 6);

        // A changed variable changes every computed row.
        model._Variabelen[0]._Waarde = 2.0;
        meetstaat.Rekenen();
        Assert.Equal(32.0, meetstaat._Hoeveelheid, 6);

        // What is stored reads back to the same sheet.
        var gelezen = new BMeetstaat(model, false);
        gelezen.LezenCpt(meetstaat.SchrijvenCpt());
        Assert.Equal(string.Empty, gelezen._LeesResultaat);
        Assert.Equal(meetstaat.AantalRijen(), gelezen.AantalRijen());
        Assert.Equal(32.0, gelezen._Hoeveelheid, 6);
    }

    /// <summary>
    /// The first row of a new sheet on a line of an open budget, typed in the sheet window's grid
    /// as a typed cell is stored, counts: the sheet and its line get its quantity.
    /// </summary>
    [Fact]
    public void EersteRegelGetyptInHetMeetstaatvensterTeltMee()
    {
        string map = Path.Combine(Path.GetTempPath(), "TalviNixMeetstaat_" + Guid.NewGuid().ToString("N"));
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(map);
        var venster = OpenBegroting(programma, map);
        IBegroting begroting = venster._BegrotingUi._Begroting;

        // As "Kies meetstaatmodel" does behind the licence check: the new sheet, its first row, the sheet window.
        BMeetstaat meetstaat = begroting.MeetstaatToevoegen(MaakVloerModel(), 3);
        meetstaat.RijToevoegen(0);
        ToonMeetstaat(venster, meetstaat);
        BucBegrMeetstaatGrid grid = venster._UcMeetstaat.GegGrid;
        var spread = (FpSpread)typeof(BucGrid).GetField("m_FPSpread", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.GetValue(grid)!;
        foreach ((string kolom, string tekst) in new[] { ("Lengte", "4"), ("Breedte", "3") })
        {
            grid.BSetActiveCell(grid._Opmaak.GeefKolomIndex(meetstaat.KolomIndex(kolom)), 0, false);
            spread.EditMode = true;
            spread.EditingControl!.Text = tekst;
            spread.EditMode = false;
            grid.BewaarCel(true);
        }

        Assert.Equal(12.0, meetstaat._Hoeveelheid, 6);
        Assert.Equal(12.0, begroting._Stu[3]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);
    }

    /// <summary>
    /// "Hyperlink tonen" with the sheet window's grid active shows the link of the sheet's active row.
    /// </summary>
    [Fact]
    public void HyperlinkVanDeMeetstaatregelWordtGetoond()
    {
        string map = Path.Combine(Path.GetTempPath(), "TalviNixMeetstaat_" + Guid.NewGuid().ToString("N"));
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(map);
        var venster = OpenBegroting(programma, map);
        IBegroting begroting = venster._BegrotingUi._Begroting;
        BMeetstaat meetstaat = begroting.MeetstaatToevoegen(MaakVloerModel(), 3);
        meetstaat.GeefRegel(meetstaat.RijToevoegen(0))!._Url = "https://example.com/vloer";
        ToonMeetstaat(venster, meetstaat);
        venster._UcMeetstaat.BGridGotFocus(venster._UcMeetstaat.GegGrid);
        venster._UcMeetstaat.GegGrid.BSetActiveRowIndex(0);

        venster.CmBldHyperlinkTonenClick(this);

        Assert.Equal("https://example.com/vloer", venster.WebViewerKoppeling.Url);
    }

    /// <summary>
    /// "Sorteren" in the sheet window, confirmed with the dialog's default "Oplopend", sorts the
    /// rows ascending on the active column.
    /// </summary>
    [Fact]
    public void MeetstaatSorterenOplopendSorteertOplopend()
    {
        string map = Path.Combine(Path.GetTempPath(), "TalviNixMeetstaat_" + Guid.NewGuid().ToString("N"));
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(map);
        var venster = OpenBegroting(programma, map);
        IBegroting begroting = venster._BegrotingUi._Begroting;
        BMeetstaat meetstaat = begroting.MeetstaatToevoegen(MaakVloerModel(), 3);
        int lengte = meetstaat.KolomIndex("Lengte");
        foreach (double waarde in new[] { 2.0, 3.0, 1.0 })
            meetstaat.VeldDouble(lengte, meetstaat.RijToevoegen(meetstaat.AantalRijen() - 2), waarde);
        ToonMeetstaat(venster, meetstaat);
        BucBegrMeetstaatGrid grid = venster._UcMeetstaat.GegGrid;
        venster._UcMeetstaat.BGridGotFocus(grid);
        grid.BSetActiveCell(grid._Opmaak.GeefKolomIndex(lengte), 0, false);
        grid.BAddSelection(-1, 0, -1, 3);
        ((System.Windows.Forms.Timer)typeof(StartupTests.Programma).GetField("_dialogen", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.GetValue(programma)).Stop();
        using var ok = new System.Windows.Forms.Timer { Interval = 50 };
        ok.Tick += (_, _) => System.Windows.Forms.Application.OpenForms.OfType<TalviNix.UI.Bewerkingen.TradBegrSorteerDlg>().ToList().ForEach(dlg => dlg.AcceptButton.PerformClick());
        ok.Start();

        venster.CmMtnSorterenClick(this);

        Assert.Equal(new[] { 1.0, 2.0, 3.0 }, Enumerable.Range(0, 3).Select(r => meetstaat.VeldDouble(lengte, r, out _)));
    }

    /// <summary>
    /// A sheet added on a line gives the line its quantity when the budget calculates: the sheet's
    /// quantity, or the linked cell once a cell is linked; the budget's totals follow.
    /// </summary>
    [Fact]
    public void GekoppeldeRegelKrijgtDeHoeveelheidVanZijnMeetstaat()
    {
        BBegroting begroting = BegrotingTests.MaakBegroting();
        BMeetstaat meetstaat = begroting.MeetstaatToevoegen(MaakVloerModel(), 3);
        int rij = meetstaat.RijToevoegen(0);
        var tabel = (IFCTabel)meetstaat;
        tabel.VeldDouble(meetstaat.KolomIndex("Lengte"), rij, 4.0);
        tabel.VeldDouble(meetstaat.KolomIndex("Breedte"), rij, 2.5);

        begroting.Rekenen(ERekendiepte.Alles);
        Assert.Equal(10.0, begroting._Stu[3]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);
        Assert.Equal(480.0, begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);

        BMeetstaatRegel regel = meetstaat.GeefRegel(rij)!;
        regel._Id = meetstaat.MaakRegelId();
        begroting.MeetstaatKoppelen(meetstaat, 3, meetstaat._Model._Kolommen[meetstaat.KolomIndex("Lengte")]._Id, regel._Id);
        begroting.Rekenen(ERekendiepte.Alles);
        Assert.Equal(4.0, begroting._Stu[3]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);
        Assert.Single(begroting._MeetstaatKoppelingen);
    }

    /// <summary>
    /// Adding a sheet and removing an unlinked one are undoable; undoing the add gives the line its
    /// quantity back. A linked sheet is not removed.
    /// </summary>
    [Fact]
    public void MeetstaatToevoegenEnVerwijderenWordenOngedaanGemaakt()
    {
        BBegroting begroting = BegrotingTests.MaakBegroting();
        BMeetstaatModel model = MaakVloerModel();
        BMeetstaat eerste = begroting.MeetstaatToevoegen(model, 3);
        begroting.Rekenen(ERekendiepte.Alles);
        Assert.Equal(0.0, begroting._Stu[3]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);
        Assert.NotNull(begroting.MeetstaatVerwijderen(eerste));

        begroting._OpdrachtVzl.OngedaanMaken(1);
        Assert.Empty(begroting._Meetstaten);
        Assert.Equal(0, begroting._Stu[3]._Regel!._MstKid);
        Assert.Equal(4.0, begroting._Stu[3]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);

        begroting._OpdrachtVzl.OpnieuwUitvoeren(1);
        Assert.Same(eerste, begroting.GeefMeetstaat(begroting._Stu[3]._Regel!));

        // A second sheet on the line leaves the first one unlinked, so it can be removed.
        begroting.MeetstaatToevoegen(model, 3);
        Assert.Null(begroting.MeetstaatVerwijderen(eerste));
        Assert.DoesNotContain(eerste, begroting._Meetstaten);
        begroting._OpdrachtVzl.OngedaanMaken(1);
        Assert.Contains(eerste, begroting._Meetstaten);

        // Once the line's link is broken off, its sheet is no longer linked and can be removed.
        BMeetstaat tweede = begroting.GeefMeetstaat(begroting._Stu[3]._Regel!)!;
        Assert.True(begroting.MeetstaatOntkoppelen(new BSelectie(3, 4), false, true));
        Assert.Null(begroting.MeetstaatVerwijderen(tweede));
        // Undone, the sheet comes back with its link, which the line can take up again.
        begroting._OpdrachtVzl.OngedaanMaken(1);
        begroting.MeetstaatHerstellen(new BSelectie(3, 4));
        Assert.Same(tweede, begroting.GeefMeetstaat(begroting._Stu[3]._Regel!));
    }

    [Fact]
    public void OpmaakLeestTerugWatZeSchrijft()
    {
        var opmaak = new BTabelOpmaak("Standaard");
        opmaak._Eigenschappen.Wijzigen(EgsID.KleurRegelBackgroundKolom, System.Drawing.Color.FromArgb(unchecked((int)0xfffa8072)));
        opmaak._Categorie = "Calculatie";
        BOpmaakKolom kolom = opmaak.MaakOpmaakKolom(3, -1, default, "Hoeveelheid", 120);
        kolom._Eigenschappen.Wijzigen(EgsID.G_DOUBLE_AANTALDECIMALEN, 2);
        kolom.GeefKopRegelEigenschappen(-1000, true).Wijzigen(EgsID.Kopregelschermtitel, "Hvh");
        opmaak.GeefRijSoort('K')._Eigenschappen.Wijzigen(EgsID.FontBold, true);

        var gelezen = new BTabelOpmaak("Standaard");
        foreach ((EgsID id, int rij, int kol, string waarde) in opmaak.GeefEigenschappen(false))
        {
            gelezen.VerwerkEigenschap(BToegepasteGridEigenschap.MaakTGE(id, waarde), kol, rij);
        }

        Assert.False(opmaak.IsGewijzigd(gelezen));
        Assert.Equal("fffa8072", ((BTGE_Kleur)gelezen._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom)!)._Waarde.Name);
        Assert.Equal("Calculatie", gelezen._Categorie);
        BOpmaakKolom gelezenKolom = gelezen.FindKolom(3)!;
        Assert.Equal(120, gelezenKolom._Breedte);
        Assert.Equal(2, gelezenKolom._Eigenschappen.AantalDecimalen(0));
        Assert.Equal("Hvh", gelezenKolom.GeefKopRegelEigenschappen(-1000).GeefGridEigenschap(EgsID.Kopregelschermtitel)!.GeefStringWaarde());
        Assert.True(((BTGE_Boolean)gelezen.GeefRijSoort('K')._Eigenschappen.GeefGridEigenschap(EgsID.FontBold)!)._Waarde);
    }

    /// <summary>
    /// The properties of a sheet column, opened on the sheet's grid as the layout dialog opens
    /// them (Kolom), with the column's cell type set as stored.
    /// </summary>
    private static BSjabloonEgsOpmaakDlg KolomEigenschappen(string naam, ECellType celType, out BOpmaakKolom kolom)
    {
        IoC.Init(TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixCel_" + Guid.NewGuid().ToString("N"))), Array.Empty<string>()));
        var meetstaat = new BMeetstaat(MaakVloerModel(), true);
        var grid = new BucGrid(meetstaat);
        int kol = grid._Opmaak!.GeefKolomIndex(meetstaat.KolomIndex(naam));
        grid.BSetCol(kol);
        kolom = grid._Opmaak.GeefKolom(kol);
        kolom._Eigenschappen.Wijzigen(EgsID.EgsEgsCelType, (int)celType);
        var dlg = new BSjabloonEgsOpmaakDlg(grid, EgsCat.KolomProperties, EgsKen.Kolom, "Kolom", null!, meetstaat);
        dlg.Show();
        return dlg;
    }

    /// <summary>
    /// Leaving the cell type list of a column whose type the list does not hold (a check box),
    /// so that no type in it is focused, changes nothing.
    /// </summary>
    [Fact]
    public void CeltypelijstZonderGekozenTypeVerlaten()
    {
        using var dlg = KolomEigenschappen("Omschrijving", ECellType.CheckBox, out var kolom);
        typeof(BSjabloonEgsOpmaakDlg).GetMethod("tb_CellType_Layout", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(dlg, new object?[] { dlg, null });
        typeof(BSjabloonEgsOpmaakDlg).GetMethod("m_Cellv_Type_Leave", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(dlg, new object[] { dlg, EventArgs.Empty });
        Assert.Equal((int)ECellType.CheckBox, ((BTGE_Integer)kolom._Eigenschappen.GeefGridEigenschap(EgsID.EgsEgsCelType)!)._Waarde);
    }

    /// <summary>
    /// The currency, number and percent pages of a column that allows 2 decimals, with a stored
    /// decimal count of 4, show 2 decimals and take the user's next change.
    /// </summary>
    [Fact]
    public void DecimalenBovenHetToegestaneAantalTonenHetMaximum()
    {
        using var dlg = KolomEigenschappen("Lengte", ECellType.Number, out var kolom);
        kolom._Eigenschappen.Wijzigen(EgsID.EgsCellTypeMaxDecimals, 2);
        foreach ((string pagina, string spinner) in new[] { ("Valuta", "m_CelValud_TypeCurrencyDecPlaces"), ("Getal", "m_CelGetud_TypeNumberDecPlaces"), ("Percentage", "m_CelPerud_TypePercentDecPlaces") })
        {
            kolom._Eigenschappen.Wijzigen(EgsID.EgsCellTypeDecimalCount, 4);
            typeof(BSjabloonEgsOpmaakDlg).GetMethod("m_Celtp_" + pagina + "_Layout", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(dlg, new object?[] { dlg, null });
            var decimalen = (System.Windows.Forms.NumericUpDown)typeof(BSjabloonEgsOpmaakDlg).GetField(spinner, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(dlg)!;
            Assert.Equal(2, decimalen.Value);
            decimalen.Value = 1;
            Assert.Equal(1, ((BTGE_Integer)kolom._Eigenschappen.GeefGridEigenschap(EgsID.EgsCellTypeDecimalCount)!)._Waarde);
        }
    }

    /// <summary>
    /// Upper case unticked in the column dialog of a sheet model whose text column converts to
    /// upper case, and saved: the column no longer converts.
    /// </summary>
    [Fact]
    public void HoofdlettersUitgevinktInDeKolomdialoogWordenBewaard()
    {
        IoC.Init(TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixKol_" + Guid.NewGuid().ToString("N"))), Array.Empty<string>()));
        BMeetstaatModel model = MaakVloerModel();
        var kolom = (BMeetstaatTekstKolom)model._Kolommen.Single(k => k._Naam == "Omschrijving");
        kolom._MeetstaatTekstConversie = EMeetstaatTekstConversie.ConversieAlleenHoofdletters;
        using var dlg = new BSjabloonMdlKolDlg(model, kolom, false);
        dlg.Show();
        ((System.Windows.Forms.CheckBox)typeof(BSjabloonMdlKolDlg).GetField("m_TxtcbHoofdletters", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(dlg)!).Checked = false;
        Assert.True((bool)typeof(BSjabloonMdlKolDlg).GetMethod("BewaarWijzigingen", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(dlg, null)!);
        Assert.Equal(EMeetstaatTekstConversie.ConversiePlaatsTekst, kolom._MeetstaatTekstConversie);
    }

    /// <summary>The sheet of line 3 in the estimate window's sheet pane, as "Kies meetstaatmodel" shows it.</summary>
    private static void ToonMeetstaat(BTradBegrChild venster, BMeetstaat meetstaat) =>
        typeof(BTradRefChild).GetMethod("MaakBucMeetstaat", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(venster, new object?[] { venster._BegrotingUi._Begroting._Stu[3]._Regel, meetstaat, null });

    /// <summary>The test budget, saved in the program's folder and opened in its window as the program opens a file.</summary>
    internal static BTradBegrChild OpenBegroting(StartupTests.Programma programma, string map)
    {
        programma.Hoofdvenster.Form.Show();
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(BegrotingTests.MaakBegroting(), Path.Combine(map, "Begrotingen"));
        db.OpslaanAls(true);
        db.Sluiten();
        Assert.True(IoC.Resolve<IOpenBestandService>().OpenTradBegroting(db.GeefLocatie(), false).geopend);
        return programma.Hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single();
    }
}
