using System.Windows.Forms;
using CalculerenService;
using Infragistics.Win.UltraWinToolbars;
using Ixtavo.IBArtikelenService.Business.IBActualisator;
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
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The price actualisations of the supplier articles of an estimate against the stand-in of the
/// calculation web API (IB).
/// </summary>
public class ArtikelActualisatieTests
{
    /// <summary>
    /// The program started with its own registrations opens an estimate whose resources are IB
    /// articles (and one 2BA article); the IB actualisation (IBActualisatorRequestHandler with the
    /// program's writer) takes over the stand-in's net prices and counts the two changed lines.
    /// </summary>
    [Fact]
    public void IbPrijsActualiserenNeemtDeNettoprijzenVanDeArtikelserviceOver()
    {
        using var servers = new StartupTests.Servers();
        using var calculeren = new CalculerenServer(KostenbestandPaneelTests.VrijePoort(),
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "calculeren.json"), TextWriter.Null);
        calculeren.Start();
        var map = Path.Combine(Path.GetTempPath(), "TalviNixIb_" + Guid.NewGuid().ToString("N"));
        var hoofdvenster = StartupTests.Start(map);
        IoC.Resolve<ILanraVan>().CalculerenApi.ApiUrl.SetValue(new Uri(calculeren.Adres));
        hoofdvenster.Form.Show();

        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(MaakArtikelBegroting(), Path.Combine(map, "Begrotingen"));
        db.OpslaanAls(true);
        db.Sluiten();
        IoC.Resolve<IOpenBestandService>().OpenTradBegroting(db.GeefLocatie(), false);
        ((StateButtonTool)hoofdvenster.ToolbarsManager.Tools["Begrotingsblad"]).Checked = true;

        // As from the tool's click: the handler continues on the window's thread.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        var taak = IoC.Resolve<IMediator>().Send(new IBActualisatorRequest());
        while (!taak.IsCompleted)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        var antwoord = taak.Result;

        Assert.True(antwoord.IsSucceeded, antwoord.Error);
        Assert.Equal(2, antwoord.ModifiedRows);
        var middelen = hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single()._BegrotingUi._Begroting._Mid._Lijst;
        // Gross 9,80 less 20% (HOUT) and 32,40 less 15% (STEEN); the 2BA article is left alone.
        Assert.Equal(new[] { 7.84, 27.54, 3.90 }, middelen.Select(m => Math.Round(m._PrsMta, 2)));
        Assert.Equal(new DateTime(2026, 11, 1), middelen[0]._LevArtPrijsDatum);
        hoofdvenster.Form.Dispose();
    }

    /// <summary>
    /// An estimate with three cost items whose resources are supplier articles, priced in 2025:
    /// two IB articles and one 2BA article (supplier GLN and trade item id).
    /// </summary>
    private static BBegroting MaakArtikelBegroting()
    {
        var begroting = new BBegroting("Artikelen", BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        var element = begroting.MaakElement(0, true);
        int elt = begroting._Stu.ZoekElement(element._Id);
        var regels = new (string Ib, string Gln, string Artikel, double Prijs, double Korting)[]
        {
            ("IB100001", "8711111000001", "BN-4711", 8.10, 0.20),
            ("IB100002", "8711111000001", "BN-2210", 27.00, 0.15),
            ("", "8733333000003", "TGW-10021", 3.90, 0.25),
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
            ((BKostenpost)begroting._Stu[stu]._Regel!)._Middel._IBCode = regels[i].Ib;
        }
        begroting.Rekenen(ERekendiepte.Alles);
        return begroting;
    }
}
