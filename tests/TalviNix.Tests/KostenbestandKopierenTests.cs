/*
 * KbRegels builds one picked cost database element, code 21, with activity A1 and resource M1. The
 * first test turns these lines into an estimate and checks its rows. It then filters them against
 * a target that already holds element 21 and checks the insert place. The second test initialises
 * IoC with settings and rounding, sets the index dialog, raises material prices by 10 percent and
 * undoes this.
 */
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.BrinkKostenbestand;
using Kb = TalviNix.Data.Kostenbestand.Models;
using Xunit;

namespace TalviNix.Tests;

public class KostenbestandKopierenTests
{
    private static IList<IKostenbestandRaadplegenItem> KbRegels()
    {
        // The activity quantity of 2 does not multiply the resource: the cost item keeps 60, as
        // asserted below.
        var activiteit = new BActiviteitEnOnderbouwing(new Kb.BActiviteit { code = "A1", oms = "Metselen", eenheid = "m2", hoeveelheid = 2 });
        activiteit.Middelen.Add(new Kb.BMiddel { code = "M1", oms = "Steen", eenheid = "st", hoeveelheid = 60, materiaal = 0.5m, uurnorm = 0.01m });
        return new List<IKostenbestandRaadplegenItem>
        {
            new BElementEnOnderbouwing
            {
                Element = new Kb.BElement { code = "21", oms = "Buitenwanden", eenheid = "m2", hoeveelheid = 1 },
                Activiteiten = new List<BActiviteitEnOnderbouwing> { activiteit }
            }
        };
    }

    /// <summary>
    /// Picked cost database lines become an estimate (element, activity element, cost item of the
    /// resource); the element the target already has is filtered out and gives the insert place.
    /// </summary>
    [Fact]
    public void KbRegelsWordenEenBegrotingMetInvoegLocatie()
    {
        var regels = KbRegels();
        var kb = new BBegrotingFactory().MaakBegroting("Brink kb", regels, true, new BBrinkKostenbestandEigenschappen(string.Empty));
        // Four rows result; rows 1 to 3 are the element, the activity element and the cost item,
        // with the cost item at level 3.
        Assert.Equal(4, kb._Stu._Aantal);
        Assert.Equal("21", kb._Stu[1]._Regel!._CclCde);
        Assert.Equal("A1", kb._Stu[2]._Regel!._CclCde);
        var kp = Assert.IsType<BKostenpost>(kb._Stu[3]._Regel);
        Assert.Equal(60.0, kp._Hvh, 6);
        Assert.Equal(0.5, kp._Middel._PrsMta, 6);
        Assert.Equal(3, kb._Stu[3]._Niveau);

        var doel = BegrotingTests.MaakBegroting();
        // An element added at the target's last row gets code 21, so it matches the picked
        // element.
        var elt = doel.MaakElement(doel._Stu._Aantal - 1, false);
        elt._CclCde = "21";
        int eltIndex = doel._Stu.ZoekElement(elt._Id);
        int invoegen = -1;
        // The filter returns true, sets invoegen to the matching element's row and marks kb row 1
        // with level -1.
        Assert.True(kb.KbFilterClassificatieRegels(doel, regels, ref invoegen));
        Assert.Equal(eltIndex, invoegen);
        Assert.Equal(-1, kb._Stu[1]._Niveau);
        Assert.Equal(eltIndex, doel.KbBepaalInvoegLocatie(1, regels));
        // Asking from the element's own row gives -1.
        Assert.Equal(-1, doel.KbBepaalInvoegLocatie(eltIndex, regels));
    }

    /// <summary>Indexing raises the material price of the selected cost items by the dialog's percentage; undo puts it back.</summary>
    [Fact]
    public void IndexerenVerhoogtPrijzen()
    {
        var manager = new LanraVanManager(Path.Combine(Path.GetTempPath(), "TalviNixIdx_" + Guid.NewGuid().ToString("N")));
        var services = new ServiceCollection().AddLogging();
        services.AddSingleton(manager.LanraVan);
        services.AddSingleton<IBAfronden, BAfronden>();
        IoC.Init(services);
        var index = manager.LanraVan.Dialog.Index;
        index.FieldNumber.SetValue(99, "User");
        index.Materiaal.SetValue(10.0, "User");
        // With material 10 percent and 2 decimals, 3.0 × 1.10 gives 3.3.
        index.RoundDecimals.SetValue(2, "User");

        var begroting = BegrotingTests.MaakBegroting();
        var tabel = new BBegrotingTabel(begroting, EViewKey.Alles);
        var kp = (BKostenpost)begroting._Stu[2]._Regel!;
        Assert.Equal(3.0, kp._Middel._PrsMta, 6);

        // All table rows are selected; the returned command is what OngedaanMaken undoes.
        var opdracht = begroting.Indexeren(new BSelectie(0, tabel.AantalRijen()), tabel, true);
        Assert.NotNull(opdracht);
        Assert.Equal(3.3, kp._Middel._PrsMta, 6);
        opdracht!.OngedaanMaken();
        Assert.Equal(3.0, kp._Middel._PrsMta, 6);
    }
}
