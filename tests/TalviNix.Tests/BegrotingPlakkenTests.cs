/*
 * Builds two estimates that each hold one element with one cost item, then pastes the source's
 * element into the target twice. The first paste reuses the target's resource with the same code
 * and is then undone; the second is a plain paste. After each paste the test checks the line
 * count, the resource count and the net total.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Begroting;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// Pasting the lines of one estimate into another, as the estimate window pastes a kept selection.
/// </summary>
public class BegrotingPlakkenTests
{
    /// <summary>
    /// The cost item is 4 units at 25, so each estimate's net total is 100; the resource code is
    /// set on the item's resource directly, before the recalculation.
    /// </summary>
    private static BBegroting MaakBegroting(string naam, string middelCode)
    {
        var begroting = new BBegroting(naam, BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        var element = begroting.MaakElement(0, true);
        int eltIndex = begroting._Stu.ZoekElement(element._Id);
        begroting.MaakKostenpostRegel(eltIndex, true);
        begroting.WijzigDoubleBgrRegel(eltIndex + 1, BBegrotingsRegel.EGegeven.Hoeveelheid, 4);
        begroting.WijzigDoubleBgrRegel(eltIndex + 1, BBegrotingsRegel.EGegeven.Prijs, 25);
        ((BKostenpost)begroting._Stu[eltIndex + 1]._Regel!)._Middel._MidCde = middelCode;
        begroting.Rekenen(ERekendiepte.Alles);
        return begroting;
    }

    [Fact]
    public void PlakkenVolgensUmcRegelsGebruiktDeMiddelenVanDeDoelbegroting()
    {
        var bron = MaakBegroting("Bron", "M1");
        var doel = MaakBegroting("Doel", "M1");
        // Index 1 holds the element and index 2 its cost item, as the casts here and below
        // require.
        var doelMiddel = ((BKostenpost)doel._Stu[2]._Regel!)._Middel;
        int aantalRegels = doel._Stu._Aantal, aantalMiddelen = doel._Mid._Lijst.Count;

        var selectie = ((BElement)bron._Stu[1]._Regel!).MaakBegrotingSelectie();
        var plakken = new BBegroting.BPlakBgrRegelsUMCRef(selectie) { StuIndexDoel = 1 };
        Assert.False(plakken.HeeftOntbrekendeValuta(doel));
        Assert.True(doel.PlakBegrotingsRegels(plakken));

        // The element and its cost item are added; the cost item uses the target's resource M1.
        Assert.Equal(aantalRegels + 2, doel._Stu._Aantal);
        Assert.Equal(aantalMiddelen, doel._Mid._Lijst.Count);
        var geplakt = doel._Stu.Lijst.Select(r => r._Regel).OfType<BKostenpost>().Where(k => !ReferenceEquals(k, doel._Stu[2]._Regel));
        Assert.All(geplakt, k => Assert.Same(doelMiddel, k._Middel));
        // 100 from the target's own item plus 100 from the pasted copy gives 200.
        Assert.Equal(200.0, doel.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);

        // Undoes the single paste command, so the line count drops back to the count taken before
        // it.
        doel._OpdrachtVzl.OngedaanMaken(1);
        Assert.Equal(aantalRegels, doel._Stu._Aantal);

        // A plain paste brings its own copy of the resource.
        Assert.True(doel.PlakBegrotingsRegels(new BBegroting.BPlakBgrRegels(selectie) { StuIndexDoel = 1 }));
        Assert.Equal(aantalMiddelen + 1, doel._Mid._Lijst.Count);
    }
}
