using TalviNix.BL;
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.BrinkKostenbestand;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using Xunit;

namespace TalviNix.Tests;

public class KostenbestandKopierenInBegrotingTests
{
    /// <summary>
    /// The program started with its own registrations (sign-in, licence and cost database
    /// stand-ins) opens a .xtb in its estimate window; an activity of the cost database with its
    /// resources, taken in through the window's own copy path (KdbKopieerRegels: an estimate from
    /// the picked lines, its selection on the clipboard, pasted at the active row), adds the
    /// activity and its three resources to the estimate.
    /// </summary>
    [Fact]
    public void EenActiviteitUitHetKostenbestandKomtInDeBegroting()
    {
        using var servers = new StartupTests.Servers();
        using var server = KostenbestandPaneelTests.StartServer();

        var map = Path.Combine(Path.GetTempPath(), "TalviNixKdbKopie_" + Guid.NewGuid().ToString("N"));
        using var programma = new StartupTests.Programma(map, lanraVan => lanraVan.Kostenbestand.ApiUrl.SetValue(new Uri(server.Adres), "User"));
        var venster = OpenInVenster(programma, map, BegrotingTests.MaakBegroting());
        var begroting = venster._BegrotingUi._Begroting;
        int aantal = begroting._Stu._Aantal;

        var model = IoC.Resolve<IKostenModel>();
        var kb = model.KostenBestandenLezen().Single(k => k.kenmerk == EKenmerk.NieuwBouw);
        var activiteit = model.ActiviteitenLezen(kb.id, -1, 0, EStandaardFilter.Alle, "MW01", EFilterCode.Code, string.Empty, null, null).Entiteiten.Single();
        var regel = new BActiviteitEnOnderbouwing(activiteit) { Middelen = model.GeefOnderbouwingActiviteit(kb.id, activiteit.id) };
        venster.KdbKopieerRegels(new List<IKostenbestandRaadplegenItem> { regel }, true, true);

        Assert.Equal(aantal + 4, begroting._Stu._Aantal);
        var codes = Enumerable.Range(0, begroting._Stu._Aantal).Select(i => begroting._Stu[i]._Regel?._CclCde).ToList();
        int index = codes.IndexOf("MW01");
        Assert.Equal(EOnderbouwing.Element, begroting._Stu[index]._Tpe);
        Assert.Equal(new[] { "ARB01", "MAT01", "MAT02" }, codes.Skip(index + 1).Take(3));
        Assert.Empty(programma.Meldingen);
    }

    /// <summary>
    /// An element of the cost database with its activity taken in as one cost item (as the pane
    /// hands it: the activity with its resources, without underpinning) into an estimate without
    /// wages: the estimate gets the cost database's wage A of 48.5 and the element arrives at the
    /// stand-in's price, labour included (0.9 hour x 48.5 + 45.3 material).
    /// </summary>
    [Fact]
    public void HetUurloonVanHetKostenbestandKomtMetDeRegelsInDeBegroting()
    {
        using var servers = new StartupTests.Servers();
        using var server = KostenbestandPaneelTests.StartServer();

        var map = Path.Combine(Path.GetTempPath(), "TalviNixKdbUurloon_" + Guid.NewGuid().ToString("N"));
        using var programma = new StartupTests.Programma(map, lanraVan => lanraVan.Kostenbestand.ApiUrl.SetValue(new Uri(server.Adres), "User"));
        var zonderUurlonen = BegrotingTests.MaakBegroting();
        zonderUurlonen.GeefUurloonBVzl().VerwijderUurloon("A");
        var venster = OpenInVenster(programma, map, zonderUurlonen);
        var begroting = venster._BegrotingUi._Begroting;

        var model = IoC.Resolve<IKostenModel>();
        var kb = model.KostenBestandenLezen().Single(k => k.kenmerk == EKenmerk.NieuwBouw);
        var element = model.ElementenLezen(kb.id, -1, 0, EStandaardFilter.Alle, "21.10", EFilterCode.Code, string.Empty, null, null).Entiteiten.Single();
        var activiteiten = model.GeefOnderbouwingElement(kb.id, element.id)
            .Select(a => new BActiviteitEnOnderbouwing(a) { Middelen = model.GeefOnderbouwingActiviteit(kb.id, a.id) }).ToList();
        venster.KdbKopieerRegels(new List<IKostenbestandRaadplegenItem> { new BElementEnOnderbouwing { Element = element, Activiteiten = activiteiten } }, true, false);

        Assert.Equal(48.5, begroting.GeefUurloonBVzl().GeefUurloonB("A")!._Bdr.Waarde);
        int index = Enumerable.Range(0, begroting._Stu._Aantal).Single(i => begroting._Stu[i]._Regel?._CclCde == "21.10");
        var regel = (TalviNix.BL.BElement)begroting._Stu[index]._Regel;
        Assert.Equal(43.65, regel.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde, 6);
        Assert.Equal(88.95, regel.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
        Assert.Empty(programma.Meldingen);
    }

    /// <summary>The estimate saved as a .xtb and opened in the program's estimate window.</summary>
    private static BTradBegrChild OpenInVenster(StartupTests.Programma programma, string map, BBegroting begroting)
    {
        programma.Hoofdvenster.Form.Show();
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(begroting, Path.Combine(map, "Begrotingen"));
        db.OpslaanAls(true);
        db.Sluiten();
        Assert.Equal((true, true), IoC.Resolve<IOpenBestandService>().OpenTradBegroting(db.GeefLocatie(), false));
        return programma.Hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single();
    }
}
