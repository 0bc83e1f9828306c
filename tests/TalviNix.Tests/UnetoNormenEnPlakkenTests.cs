/*
 * Tests build small estimates with one helper and check four features: copying UNETO-VNI hour
 * norms from a reference estimate (with undo), applying a chosen norm kind to a selection, giving
 * a pasted cost item whose resource is missing from the source's resource list its own resource,
 * and writing a grid selection as a Word table. Each test builds fresh estimates, so no state is
 * shared between tests.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Office;
using TalviNix.UI.Begroting;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// UNETO-VNI hour norms of resources, the correction of loose cost items when pasting and the
/// Word table of a grid selection.
/// </summary>
public class UnetoNormenEnPlakkenTests
{
    /// <summary>
    /// Builds an estimate with one element and one cost item right after it, which the tests read
    /// at index 1 and index 2. The cost item gets quantity 10 and hour norm 1. The resource code
    /// and BB norm are set directly on the resource.
    /// </summary>
    private static BBegroting MaakBegroting(string naam, string middelCode, double uurnormBB)
    {
        var begroting = new BBegroting(naam, BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        var element = begroting.MaakElement(0, true);
        // The new cost item is addressed by row index, so the element's position in _Stu is looked
        // up first; the cost item lands at eltIndex + 1.
        int eltIndex = begroting._Stu.ZoekElement(element._Id);
        begroting.MaakKostenpostRegel(eltIndex, true);
        begroting.WijzigDoubleBgrRegel(eltIndex + 1, BBegrotingsRegel.EGegeven.Hoeveelheid, 10);
        begroting.WijzigDoubleBgrRegel(eltIndex + 1, BBegrotingsRegel.EGegeven.Uurnorm, 1);
        var middel = ((BKostenpost)begroting._Stu[eltIndex + 1]._Regel!)._Middel;
        middel._MidCde = middelCode;
        middel._Untnrmbb = uurnormBB;
        // A full recalculation is needed because the resource fields were assigned directly, so
        // derived values such as hours reflect them.
        begroting.Rekenen(ERekendiepte.Alles);
        return begroting;
    }

    [Fact]
    public void AanvullenUnetoVNINormenNeemtDeNormenVanDeReferentieOver()
    {
        var referentie = MaakBegroting("Ref", "M1", 0.5);
        var doel = MaakBegroting("Doel", "M1", 0);
        var middel = ((BKostenpost)doel._Stu[2]._Regel!)._Middel;

        // The reference's M1 resource has BB norm 0.5 and the target's has 0; filling row range
        // 2..2 copies 0.5, so hours become 10 × 0.5 = 5.
        doel.AanvullenUnetoVNINormen(2, 2, referentie, EUurnrmtpe.Uneto_BB);
        Assert.Equal(0.5, middel._Untnrmbb);
        Assert.Equal(EUurnrmtpe.Uneto_BB, middel._Uurnrmtpe);
        Assert.Equal(5.0, doel._Stu[2]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Uren, out _), 6);

        // A single undo step restores norm 0 and kind Uneto_Vrij, so the fill was recorded as one
        // command.
        doel._OpdrachtVzl.OngedaanMaken(1);
        Assert.Equal(0.0, middel._Untnrmbb);
        Assert.Equal(EUurnrmtpe.Uneto_Vrij, middel._Uurnrmtpe);
    }

    [Fact]
    public void VNITijdnormenAanpassenZetAlleenMiddelenMetDieNorm()
    {
        var begroting = MaakBegroting("Bgr", "M1", 2);
        var context = new BContext();
        // BB norm 2 times quantity 10 gives 20 hours; true means something changed.
        Assert.True(BMiddel.VNITijdnormenAanpassen(begroting, new BSelectie(1, 2), EUurnrmtpe.Uneto_BB, context));
        Assert.Equal(20.0, begroting._Stu[2]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Uren, out _), 6);
        // No BL norm: the resource keeps its kind; the same kind again changes nothing.
        Assert.False(BMiddel.VNITijdnormenAanpassen(begroting, new BSelectie(1, 2), EUurnrmtpe.Uneto_BL, context));
        Assert.False(BMiddel.VNITijdnormenAanpassen(begroting, new BSelectie(1, 2), EUurnrmtpe.Uneto_BB, context));
    }

    [Fact]
    public void PlakkenGeeftEenLosseKostenpostEenEigenMiddel()
    {
        var bron = MaakBegroting("Bron", "M1", 0);
        var doel = MaakBegroting("Doel", "M2", 0);
        var los = (BKostenpost)bron._Stu[2]._Regel!;
        // Removing the resource from the source's list leaves the cost item loose.
        bron._Mid._Lijst.Remove(los._Middel);
        int aantalMiddelen = doel._Mid._Lijst.Count;

        // The source element's selection carries its cost item; StuIndexDoel sets the row in the
        // target where the paste goes.
        var plakken = new BBegroting.BPlakBgrRegels(((BElement)bron._Stu[1]._Regel!).MaakBegrotingSelectie()) { StuIndexDoel = 1 };
        Assert.True(doel.PlakBegrotingsRegels(plakken));

        // Exactly one corrected item is reported, with the row where it landed. It keeps code M1
        // but gets a new resource, which is added to the target's list.
        var (regelNr, kostenpost) = Assert.Single(plakken._GecorrigeerdeLosseKostenPosten);
        Assert.Same(kostenpost, doel._Stu[regelNr]._Regel);
        Assert.Equal("M1", kostenpost._CclCde);
        Assert.NotSame(los._Middel, kostenpost._Middel);
        Assert.Equal(aantalMiddelen + 1, doel._Mid._Lijst.Count);
    }

    [Fact]
    public void NieuwDocumentZonderSjabloonKrijgtDeTabelVanDeSelectie()
    {
        var begroting = MaakBegroting("Bgr", "M1", 0);
        var tabel = new BBegrotingTabel(begroting, EViewKey.KlassiekGrid);
        var opmaak = new BTabelOpmaak("Test");
        opmaak.KolomToevoegen(new BOpmaakKolom((int)BBegrotingsRegel.EGegeven.CclCde, BBegrotingsRegel.GeefDatatype(0), "Code"));
        string map = BegrotingDocument.GeefLegeTempFolder();

        // No template is passed; the table is built from the selection with the one-column layout
        // above, so the expected rows are the header and the cost item's code.
        var document = BegrotingDocument.MaakNieuwDocument(begroting, map, null, new IxtavoWordTabel(new BSelectie(2, 3), tabel, opmaak));

        using var gelezen = WordprocessingDocument.Open(document.BewaarLocatie!, false);
        var rijen = gelezen.MainDocumentPart!.Document.Body!.Descendants<TableRow>().Select(r => r.InnerText).ToList();
        Assert.Equal(new[] { "Code", "M1" }, rijen);
    }
}
