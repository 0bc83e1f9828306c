using System.Net;
using System.Windows.Forms;
using CalculerenService;
using Infragistics.Win.UltraWinToolbars;
using Ixtavo.IBArtikelenService.Business.IBActualisator;
using Ixtavo.IBArtikelenService.Business.IBArtikelImporter;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Programma.Services;
using TweeBAService;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The price actualisations of the supplier articles of an estimate against the stand-ins of the
/// calculation web API (IB) and the 2BA services.
/// </summary>
public class ArtikelActualisatieTests
{
    /// <summary>
    /// The program started with its own registrations opens an estimate with supplier articles;
    /// two IB articles of the stand-in, priced in 2025, are inserted as the article page hands them
    /// over (IBArtikelImporterRequest with the program's writer) with the element's row active, and
    /// become its first lines without overwriting its lines. The IB actualisation
    /// (IBActualisatorRequestHandler) takes over the stand-in's net prices for those two lines and
    /// counts them; the lines without an IB code keep their prices.
    /// </summary>
    [Fact]
    public void IbPrijsActualiserenNeemtDeNettoprijzenVanDeArtikelserviceOver()
    {
        using var servers = new StartupTests.Servers();
        using var calculeren = new CalculerenServer(KostenbestandPaneelTests.VrijePoort(),
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "calculeren.json"), TextWriter.Null);
        calculeren.Start();
        var map = Path.Combine(Path.GetTempPath(), "TalviNixIb_" + Guid.NewGuid().ToString("N"));
        using var programma = new StartupTests.Programma(map);
        var hoofdvenster = programma.Hoofdvenster;
        IoC.Resolve<ILanraVan>().CalculerenApi.ApiUrl.SetValue(new Uri(calculeren.Adres));
        hoofdvenster.Form.Show();

        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(MaakArtikelBegroting(), Path.Combine(map, "Begrotingen"));
        db.OpslaanAls(true);
        db.Sluiten();
        IoC.Resolve<IOpenBestandService>().OpenTradBegroting(db.GeefLocatie(), false);
        var venster = hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single();
        // On the element's row, as the user selects it before choosing the articles.
        venster._ActieveGrid.BSetActiveRowIndex(0);
        var mediator = IoC.Resolve<IMediator>();
        Assert.True(mediator.Send(new IBArtikelImporterRequest("[" +
            "{IbCode:'IB100001',Description:'Vuren balk',SupplierGLN:'8711111000001',SupplierArticleCode:'BN-4711',SupplierArticleLastUpdate:'2025-06-01',Quantity:10,NetPrice:8.10,AvailabilityStatus:1}," +
            "{IbCode:'IB100002',Description:'Kalkzandsteen',SupplierGLN:'8711111000001',SupplierArticleCode:'BN-2210',SupplierArticleLastUpdate:'2025-06-01',Quantity:10,NetPrice:27.00,AvailabilityStatus:1}]")).Result.IsSucceeded);
        ((StateButtonTool)hoofdvenster.ToolbarsManager.Tools["Begrotingsblad"]).Checked = true;

        // As from the tool's click: the handler continues on the window's thread.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var taak = mediator.Send(new IBActualisatorRequest());
        while (!taak.IsCompleted)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        var antwoord = taak.Result;

        Assert.True(antwoord.IsSucceeded, antwoord.Error);
        Assert.Equal(2, antwoord.ModifiedRows);
        var middelen = venster._BegrotingUi._Begroting._Mid._Lijst;
        // Gross 9,80 less 20% (HOUT) and 32,40 less 15% (STEEN) for the inserted articles.
        Assert.Equal(new[] { 8.10, 27.00, 3.90, 7.84, 27.54 }, middelen.Select(m => Math.Round(m._PrsMta, 2)));
        Assert.Equal(new DateTime(2026, 11, 1), middelen[3]._LevArtPrijsDatum);
        Assert.Empty(programma.Meldingen);
    }

    /// <summary>
    /// Signed in with 2BA as the 2BA browser does (the sign-in page returns with a code), the 2BA
    /// actualisation (Ixtavo2baActualiseren with the 2BA client) takes over the stand-in's gross
    /// price per use unit and the net price with the resource's discount; the IB articles, which 2BA
    /// does not know, keep their prices.
    /// </summary>
    [Fact]
    public void Actualiseren2baNeemtDePrijzenVan2baOver()
    {
        using var aanmelden = new TweeBAAanmeldServer(KostenbestandPaneelTests.VrijePoort(), TextWriter.Null);
        using var server = new TweeBAServer(KostenbestandPaneelTests.VrijePoort(),
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tweeba.json"), aanmelden, TextWriter.Null);
        aanmelden.Start();
        server.Start();
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNix2ba_" + Guid.NewGuid().ToString("N")));
        manager.LanraVan.Ixtavo2BA.UnifeedUrl.SetValue(new Uri(server.Adres));
        manager.LanraVan.Ixtavo2BA.ApiUrl.SetValue(new Uri(server.Adres + "api/"));
        manager.LanraVan.Ixtavo2BA.AutorisatieUrl.SetValue(new Uri(aanmelden.Adres));
        IoC.Init(TalviNix.UI.Program.RegistreerDiensten(new ServiceCollection(), manager, Array.Empty<string>()));

        var autorisatie = IoC.Resolve<I2BAAutorisatie>();
        Assert.False(autorisatie.OpnieuwInloggen());
        var verzoek = (HttpWebRequest)WebRequest.Create(autorisatie.GeefKoppelUrl());
        verzoek.AllowAutoRedirect = false;
        using (var terug = (HttpWebResponse)verzoek.GetResponse())
        {
            autorisatie.Inloggen(terug.Headers["Location"].Split(new[] { "?code=" }, StringSplitOptions.None)[1]);
        }
        Assert.True(autorisatie.IsIngelogd);

        var begroting = MaakArtikelBegroting();
        var werk = new Ixtavo2baActualiseren(begroting, "Artikelen.xtb");
        werk.Uitvoeren(begroting);

        Assert.True(werk._Wijzigingen);
        // 58,00 per box of 10 gives 5,80 a piece, less the resource's 25%.
        Assert.Equal(new[] { 8.10, 27.00, 4.35 }, begroting._Mid._Lijst.Select(m => Math.Round(m._PrsMta, 2)));
        Assert.Equal(5.80, begroting._Mid._Lijst[2]._LevBrutoMateriaalPrijs, 6);
        Assert.True(autorisatie.OpnieuwInloggen());
    }

    /// <summary>
    /// An estimate with three cost items whose resources are supplier articles, priced in 2025:
    /// two of an IB supplier and one 2BA article (supplier GLN and trade item id).
    /// </summary>
    private static BBegroting MaakArtikelBegroting()
    {
        var begroting = new BBegroting("Artikelen", BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        var element = begroting.MaakElement(0, true);
        int elt = begroting._Stu.ZoekElement(element._Id);
        var regels = new (string Gln, string Artikel, double Prijs, double Korting)[]
        {
            ("8711111000001", "BN-4711", 8.10, 0.20),
            ("8711111000001", "BN-2210", 27.00, 0.15),
            ("8733333000003", "TGW-10021", 3.90, 0.25),
        };
        for (int i = 0; i < regels.Length; i++)
        {
            begroting.MaakKostenpostRegel(elt + i, i == 0);
            int stu = elt + i + 1;
            begroting.WijzigDoubleBgrRegel(stu, BBegrotingsRegel.EGegeven.Hoeveelheid, 10);
            begroting.WijzigStringBgrRegel(true, stu, BBegrotingsRegel.EGegeven.LeverancierGLN, regels[i].Gln, null, out _);
            begroting.WijzigStringBgrRegel(true, stu, BBegrotingsRegel.EGegeven.LeverancierArtikelcode, regels[i].Artikel, null, out _);
            begroting.WijzigDoubleBgrRegel(stu, BBegrotingsRegel.EGegeven.NettoPrijs, regels[i].Prijs);
            begroting.WijzigDoubleBgrRegel(stu, BBegrotingsRegel.EGegeven.Korting, regels[i].Korting);
            begroting.WijzigDatumBgrRegel(stu, BBegrotingsRegel.EGegeven.PrijswijzigingsDatum, new DateTime(2025, 6, 1));
        }
        begroting.Rekenen(ERekendiepte.Alles);
        return begroting;
    }
}
