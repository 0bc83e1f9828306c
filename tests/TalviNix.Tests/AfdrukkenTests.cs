using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Begroting.Afdrukken;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma.Services;
using Xunit;
using G = TalviNix.BL.BBegrotingsRegel.EGegeven;

namespace TalviNix.Tests;

public class AfdrukkenTests
{
    /// <summary>
    /// The program started with its own registrations opens a .xtb in its estimate window; the
    /// estimate print (BPrintBegroting with the estimate part and the window's layout, as the print
    /// dialog hands it over, with the header/footer text chosen there) renders its first page on the
    /// shared print document: one page, no print messages, the header/footer text's page header
    /// (its rows counted as the header/footer window stores them) and the three lines'
    /// descriptions hold text. The window's standard layout prints the lines' code, description,
    /// quantity, unit, unit price and total, all on the page (no column is dropped with a warning).
    /// </summary>
    [Fact]
    public void BegrotingsafdrukTekentDeRegelsOpDeEerstePagina()
    {
        using var servers = new StartupTests.Servers();
        string map = Path.Combine(Path.GetTempPath(), "TalviNixAfdruk_" + Guid.NewGuid().ToString("N"));
        using var programma = new StartupTests.Programma(map);
        var hoofdvenster = programma.Hoofdvenster;
        hoofdvenster.Form.Show();
        var begroting = BegrotingTests.MaakBegroting();
        for (int i = 1; i < begroting._Stu._Aantal; i++)
            begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.Omschrijving, "Regel " + i, null, out _);
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(begroting, Path.Combine(map, "Begrotingen"));
        db.OpslaanAls(true);
        db.Sluiten();
        Assert.Equal((true, true), IoC.Resolve<IOpenBestandService>().OpenTradBegroting(db.GeefLocatie(), false));
        var begrotingUi = hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single()._BegrotingUi;

        var kopVoetBestand = IoC.Resolve<IKopVoetBestand>(BrinkDatabaseType.FileBased);
        var opmaakDb = IoC.Resolve<ITabelOpmaakDbMaker>().MaakTabelOpmaakDb(kopVoetBestand.MaakBestandsNaam("Kop1"), true, BrinkDatabaseType.FileBased);
        var kop = new BKopVoetTabel("Kop1");
        var sjabloon = opmaakDb.StandaardOpmaak(kop, BKopVoetUi.c_KopElkePagina, false);
        kop.RijToevoegen(0);
        kop.VeldString(0, 0, "Offerte");
        sjabloon.Opmaak._Eigenschappen.Wijzigen(EgsID.EGS_TABEL_AANTAL_RIJEN, kop.AantalRijen());
        kop.SchrijfTeksten(sjabloon.Opmaak);
        Assert.True(opmaakDb.SchrijfTabelOpmaakAls(sjabloon, false) > 0);

        BChild.MaakPrinterStatics();
        var afdruk = new BPrintBegroting(begrotingUi._Begroting, new BBegrotingTabel(begrotingUi._Begroting, begrotingUi._ViewNr), db.GeefLocatie(), hoofdvenster.Form, false)
        {
            PrintBegroting = true,
            OpmaakUi = BTabelOpmaakUi.MaakOpmaakUi(),
            _PrintDocument = BChild._PrintDocument,
            _PrintDialog = BChild._PrintDialog,
            _KopVoetBestandNaam = "Kop1",
        };
        var document = BChild._PrintDocument;
        document.BeginPrint += afdruk.BijBeginPrint;
        document.PrintPage += afdruk.BijPrintPage;
        var voorbeeld = new PreviewPrintController();
        document.PrintController = voorbeeld;
        document.Print();
        document.BeginPrint -= afdruk.BijBeginPrint;
        document.PrintPage -= afdruk.BijPrintPage;

        var paginas = voorbeeld.GetPreviewPageInfo();
        Assert.Single(paginas);
        Assert.Empty(afdruk._Meldingen);
        Assert.True(afdruk._PrintKopVoet.HeeftSectie(Sectie.KopPaginax, Graphics.FromImage(paginas[0].Image)));
        Assert.True(TekstRegels((Bitmap)paginas[0].Image) >= 1 + 3);
        Assert.Empty(programma.Meldingen);
        Assert.Equal(new[] { G.CclCde, G.Omschrijving, G.Hoeveelheid, G.Eenheid, G.Eenheidsprijs, G.BrutoTotaal },
            afdruk._Opmaak.OpmaakKolommen.Take(afdruk._AantalKolommen).Select(k => (G)k._TabelKolomNr).ToArray());
    }

    /// <summary>
    /// The print preview puts its preview controller on the shared print document; after the
    /// preview the document prints with the controller it had, so a print reaches the printer.
    /// The controller with a status dialog that the print dialog leaves after a print gets no
    /// page from the preview, which is drawn when it shows.
    /// </summary>
    [Fact]
    public void NaHetAfdrukvoorbeeldDruktHetDocumentWeerAf()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(Path.Combine(Path.GetTempPath(), "TalviNixVoorbeeld_" + Guid.NewGuid().ToString("N")));
        BChild.MaakPrinterStatics();
        var printer = new PreviewPrintController();
        var controller = BChild._PrintDocument.PrintController = new PrintControllerWithStatusDialog(printer);
        var voorbeeld = (PrintPreviewDialog)typeof(BChild).GetField("s_PrintPreviewDialog", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null);
        voorbeeld.Shown += (_, _) => voorbeeld.PrintPreviewControl.Refresh();

        BChild.Afdrukken(BPrintDoc.AfdrukType.Voorbeeld, null!, false);

        Assert.Same(controller, BChild._PrintDocument.PrintController);
        Assert.Empty(printer.GetPreviewPageInfo());
    }

    /// <summary>
    /// With a line's measurement sheet open in the estimate window (its model has no layouts yet),
    /// the estimate print preview opens its dialog (which the program's test run closes).
    /// </summary>
    [Fact]
    public void BegrotingsafdrukOpentMetEenGeopendeMeetstaat()
    {
        string map = Path.Combine(Path.GetTempPath(), "TalviNixAfdrukMeetstaat_" + Guid.NewGuid().ToString("N"));
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(map);
        var venster = MeetstaatTests.OpenBegroting(programma, map);
        IBegroting begroting = venster._BegrotingUi._Begroting;
        BMeetstaat meetstaat = begroting.MeetstaatToevoegen(MeetstaatTests.MaakVloerModel(), 3);
        typeof(BTradRefChild).GetMethod("MaakBucMeetstaat", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(venster, new object?[] { begroting._Stu[3]._Regel, meetstaat, null });

        venster.BstAfdrukken(BPrintDoc.AfdrukType.Voorbeeld, null!, false);

        Assert.StartsWith("Print begroting", Assert.Single(programma.Meldingen));
    }

    /// <summary>
    /// The print reads a line's passive flag from the line table's column 2 (c_KolomPassief) and
    /// then prints an X and leaves out its computed amounts: a switched-off line reads as passive,
    /// the line after it does not.
    /// </summary>
    [Fact]
    public void DeAfdrukLeestEenUitgeschakeldeRegelAlsPassief()
    {
        var begroting = BegrotingTests.MaakBegroting();
        begroting._Stu[2]._Regel._Actief = false;
        var afdruk = new BPrintBegroting(begroting, new BBegrotingTabel(begroting, EViewKey.Alles), string.Empty, null!, false);
        var isRegelPassief = typeof(BPrintBegroting).GetMethod("IsRegelPassief", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!;
        Assert.Equal(new object[] { true, false }, new[] { 1, 2 }.Select(rij => isRegelPassief.Invoke(afdruk, new object[] { rij })));
    }

    /// <summary>
    /// The control-code dialog as the print dialog opens it: the Plancode row header clicked twice
    /// clears the row beside it, one cell click clears Loccode's '.'; OK stores the grid and a new
    /// settings object, as the print reads it, leaves out exactly those values.
    /// </summary>
    [Fact]
    public void StuurcodesDialoogBewaartDeGekozenRijEnCel()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(Path.Combine(Path.GetTempPath(), "TalviNixStuurcodes_" + Guid.NewGuid().ToString("N")));
        using var dialoog = new BPrintBegrotingStuurcodesDlg();
        dialoog.Show();
        var knoppen = dialoog.Controls.OfType<System.Windows.Forms.Button>().ToDictionary(b => b.Name);
        knoppen["m_BtnPlancode"].PerformClick();
        knoppen["m_BtnPlancode"].PerformClick();
        knoppen["m_Btn97"].PerformClick();
        knoppen["btOk"].PerformClick();

        var instellingen = new BPrintBegrotingStuurcodesDlg.BPrintBegrotingStuurcodeInstellingen();
        instellingen.LeesAfdrukInstellingen();
        Assert.False(instellingen.WaardeAfdrukken("*", (int)BBegrotingsRegel.EGegeven.PlnCde));
        Assert.True(instellingen.WaardeAfdrukken("*", (int)BBegrotingsRegel.EGegeven.LocCde));
        Assert.False(instellingen.WaardeAfdrukken(".", (int)BBegrotingsRegel.EGegeven.LocCde));
        Assert.True(instellingen.WaardeAfdrukken(".", (int)BBegrotingsRegel.EGegeven.Stuurcode));
    }

    /// <summary>The bands of pixel rows that hold text: dark pixels that run across less than half the page (a rule runs across more).</summary>
    private static int TekstRegels(Bitmap pagina)
    {
        int regels = 0;
        bool inRegel = false;
        for (int y = 0; y < pagina.Height; y++)
        {
            int donker = 0;
            for (int x = 0; x < pagina.Width; x++)
                if (pagina.GetPixel(x, y).GetBrightness() < 0.4f)
                    donker++;
            bool tekst = donker > 0 && donker < pagina.Width / 2;
            if (tekst && !inRegel)
                regels++;
            inRegel = tekst;
        }
        return regels;
    }
}
