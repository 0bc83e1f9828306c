using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Programma.Services;
using TalviNix.UI.Spelling;
using Xunit;
using G = TalviNix.BL.BBegrotingsRegel.EGegeven;

namespace TalviNix.Tests;

/// <summary>
/// The bulk operations of the estimate window (BTradBewerk) with the settings as their dialogs
/// write them: merge, update from a reference, generate from an elements book, working estimate.
/// </summary>
public class BulkBewerkingenTests
{
    /// <summary>
    /// An estimate with the wage A at 40 and top elements (code) holding cost items (resource
    /// code, quantity, hour norm, material price).
    /// </summary>
    private static BBegroting Begroting(params (string Code, (string Code, double Hvh, double Norm, double Prijs)[] Posten)[] elementen)
    {
        var begroting = new BBegroting("Test", BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        begroting.GeefUurloonBVzl().ToevoegenUurloon(new BUurloonB("A", new BBedrag(begroting._VltId, 40.0), 0.0));
        int vorige = -1;
        foreach (var (code, posten) in elementen)
        {
            var element = vorige < 0 ? begroting.MaakElement(0, true) : begroting.MaakElement(vorige, false);
            vorige = begroting._Stu.ZoekElement(element._Id);
            begroting.WijzigStringBgrRegel(true, vorige, G.CclCde, code, null, out _);
            for (int i = 0; i < posten.Length; i++)
            {
                begroting.MaakKostenpostRegel(vorige + i, i == 0);
                int regel = vorige + i + 1;
                begroting.WijzigStringBgrRegel(true, regel, G.Middel, posten[i].Code, null, out _);
                begroting.WijzigDoubleBgrRegel(regel, G.Hoeveelheid, posten[i].Hvh);
                begroting.WijzigDoubleBgrRegel(regel, G.Uurnorm, posten[i].Norm);
                begroting.WijzigStringBgrRegel(true, regel, G.Uurloon_Code, "A", null, out _);
                begroting.WijzigDoubleBgrRegel(regel, G.Prijs, posten[i].Prijs);
            }
        }
        begroting.Rekenen(ERekendiepte.Alles);
        return begroting;
    }

    private static int Index(IBegroting begroting, string code) =>
        Enumerable.Range(1, begroting._Stu._Aantal - 1).First(i => begroting._Stu[i]._Regel!.GeefString(G.CclCde, false) == code);

    private static IBegrotingsRegel Regel(IBegroting begroting, string code) => begroting._Stu[Index(begroting, code)]._Regel!;

    private static double Totaal(IBegroting begroting) => begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde;

    /// <summary>
    /// Merging on the code column adds the quantities of lines with the same code and puts the
    /// reference's other lines under the element of the same code; the sort the merge then asks
    /// for (CmExtSorteerClick without its dialog) orders the elements ascending.
    /// </summary>
    [Fact]
    public void SamenvoegenTeltOpEnZetNieuweRegelsOnderHetElementMetDezelfdeCode()
    {
        var begroting = Begroting(("22", new[] { ("22.10", 2.0, 0.0, 100.0) }), ("21", new[] { ("21.10", 10.0, 0.5, 3.0) }));
        var referentie = Begroting(("21", new[] { ("21.10", 5.0, 0.6, 4.0), ("21.30", 2.0, 0.0, 50.0) }));
        var bewerk = new BTradBewerk(begroting);

        Assert.NotNull(bewerk.Samenvoegen(new decimal[] { 0 }, referentie, (int)G.CclCde, out int foutRegel, out _, out _));

        Assert.Equal(-1, foutRegel);
        Assert.Equal(15.0, Regel(begroting, "21.10").GeefDouble(G.Hoeveelheid, out _));
        Assert.Equal(begroting._Stu[Index(begroting, "21")]._Id, begroting._Stu[Index(begroting, "21.30")]._PrtId);

        var sorteerInstellingen = new[] { true, false, false, false, true, false, true, true };
        Assert.NotNull(bewerk.Sorteren(new BSelectie(0, begroting._Stu._Aantal), null!, sorteerInstellingen, "*", (int)G.CclCde));
        Assert.True(Index(begroting, "21") < Index(begroting, "22"));
    }

    /// <summary>
    /// The administrative sort (AdmiSorteer) first removes the elements and the rows that its
    /// previous run inserted (status TijdelijkDummy): two such rows next to each other both go.
    /// </summary>
    [Fact]
    public void AdmiSorterenVerwijdertAangrenzendeIngevoegdeRegels()
    {
        var begroting = Begroting(("21", new[] { ("21.10", 1.0, 0.0, 1.0), ("21.20", 1.0, 0.0, 1.0), ("21.30", 1.0, 0.0, 1.0) }));
        Regel(begroting, "21.10").WijzigRegelStatus(ERegelStatus.TijdelijkDummy);
        Regel(begroting, "21.20").WijzigRegelStatus(ERegelStatus.TijdelijkDummy);

        typeof(TalviNix.UI.Modulen.Admi.AdmiSorteer).GetMethod("VerwijderAlleElementEnCommentaarRegels", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)!
            .Invoke(null, new object?[] { begroting, null });

        Assert.Equal(new[] { "21.30" }, Enumerable.Range(1, begroting._Stu._Aantal - 1).Select(i => begroting._Stu[i]._Regel!.GeefString(G.CclCde, false)));
    }

    /// <summary>
    /// Updating from a reference with the price and hour norm checked: a line whose code matches
    /// (ignoring case, as the dialog's default) takes both; with the wage setting the reference's
    /// hourly wage of its wage code comes along. A line without a match stays.
    /// </summary>
    [Fact]
    public void ActualiserenNeemtDeAangevinkteKolommenOverVanDeRegelMetDezelfdeCode()
    {
        var begroting = Begroting(("21", new[] { ("m01", 10.0, 0.5, 3.0), ("m02", 4.0, 0.0, 25.0) }));
        var referentie = Begroting(("21", new[] { ("M01", 5.0, 0.6, 4.0) }));
        referentie.GeefUurloonBVzl().WijzigUurloon("A", 50.0);
        // As TradBegrActualiseerDlg fills them: 0 ignore case, 3 wages, 4 cost items.
        var instellingen = new[] { true, false, false, true, true, false, false };
        var kolommen = new List<int> { (int)G.Prijs, (int)G.Uurnorm, (int)G.Uurloon_Code };

        var opdracht = new BTradBewerk(begroting).Actualiseren(null, instellingen, kolommen, new List<int> { -1 }, string.Empty, referentie, (int)G.CclCde, false);

        Assert.NotNull(opdracht);
        Assert.Equal(4.0, Regel(begroting, "m01").GeefDouble(G.Prijs, out _));
        Assert.Equal(0.6, Regel(begroting, "m01").GeefDouble(G.Uurnorm, out _));
        Assert.Equal(25.0, Regel(begroting, "m02").GeefDouble(G.Prijs, out _));
        Assert.Equal(50.0, begroting.GeefUurloonBVzl().GeefBedrag("A"));
        Assert.Equal(10 * 0.6 * 50 + 10 * 4 + 4 * 25, Totaal(begroting), 6);
    }

    /// <summary>
    /// Generating the elements of level 1 on the code column: an empty element gets the lines of
    /// the reference element with its code; with overwrite the lines of a filled element are
    /// replaced and it takes the quantity of the reference element; an element the reference lacks
    /// stays as it was.
    /// </summary>
    [Fact]
    public void GenererenVultDeElementenVanHetNiveauUitHetElementenboek()
    {
        var begroting = Begroting(("21", new[] { ("21.10", 10.0, 0.5, 3.0) }), ("23", Array.Empty<(string, double, double, double)>()), ("24", new[] { ("24.10", 1.0, 0.0, 7.0) }));
        var referentie = Begroting(("21", new[] { ("21.30", 2.0, 0.0, 50.0) }), ("23", new[] { ("23.10", 30.0, 0.2, 2.0) }));
        referentie.WijzigDoubleBgrRegel(Index(referentie, "21"), G.Hoeveelheid, 3);
        // As TradBegrGenereerDlg fills them: 4 ignore case, 5 overwrite, 8 element quantities; the
        // level (1) and the code column.
        var instellingen = new bool[10];
        instellingen[4] = instellingen[5] = instellingen[8] = true;

        var opdracht = (BTradBewerk.BGenererenNieuw?)new BTradBewerk(begroting).Genereren(referentie, instellingen, new[] { 1, (int)G.CclCde }, string.Empty);

        Assert.False(opdracht!.OpdrachtOnderbroken);
        Assert.Equal(begroting._Stu[Index(begroting, "23")]._Id, begroting._Stu[Index(begroting, "23.10")]._PrtId);
        Assert.Equal(begroting._Stu[Index(begroting, "21")]._Id, begroting._Stu[Index(begroting, "21.30")]._PrtId);
        Assert.DoesNotContain(Enumerable.Range(1, begroting._Stu._Aantal - 1), i => begroting._Stu[i]._Regel!.GeefString(G.CclCde, false) == "21.10");
        Assert.Equal(3.0, Regel(begroting, "21").GeefDouble(G.Hoeveelheid, out _));
        Assert.Equal(7.0, Regel(begroting, "24.10").GeefDouble(G.Prijs, out _));
        Assert.Equal(100 + 30 * 0.2 * 40 + 30 * 2 + 7, Totaal(begroting), 6);
    }

    /// <summary>
    /// The working estimate with the dialog's defaults (split on file level, no surcharge
    /// processed) keeps every line; with the surcharge per cost kind into the norm and prices and
    /// the quantity surcharge into the quantity, the factors become 1 and the amounts stay.
    /// </summary>
    [Fact]
    public void WerkbegrotingVerwerktDeOpslagenZoAlsDeDialoogZeInstelt()
    {
        var begroting = Begroting(("21", new[] { ("21.10", 10.0, 0.5, 3.0), ("21.20", 4.0, 0.0, 25.0) }));
        begroting.WijzigDoubleBgrRegel(Index(begroting, "21.20"), G.Faktor, 1.1);
        begroting.WijzigDoubleBgrRegel(Index(begroting, "21.10"), G.FactorHoeveelheid, 1.05);
        begroting.Rekenen(ERekendiepte.Alles);
        double totaal = Totaal(begroting);
        var bewerk = new BTradBewerk(begroting);

        bewerk.Werkbegroting(new[] { true, true, false, false, true, false, false });
        Assert.Equal(0, bewerk.AantalGewijzigdeGegevens);
        Assert.Equal(10.0, Regel(begroting, "21.10").GeefDouble(G.Hoeveelheid, out _));

        bewerk.Werkbegroting(new[] { true, false, true, false, false, false, true });
        Assert.Equal(10.5, Regel(begroting, "21.10").GeefDouble(G.Hoeveelheid, out _), 6);
        Assert.Equal(1.0, Regel(begroting, "21.10").GeefDouble(G.FactorHoeveelheid, out _));
        Assert.Equal(27.5, Regel(begroting, "21.20").GeefDouble(G.Prijs, out _), 6);
        Assert.Equal(1.0, Regel(begroting, "21.20").GeefDouble(G.Faktor, out _));
        Assert.Equal(totaal, Totaal(begroting), 6);
    }

    /// <summary>
    /// The estimates made from the open one put every element under the top element: the code
    /// estimate groups the cost items by a column (here the specification code) under elements
    /// with the description of the reference element of that code; the resource estimate has an
    /// element per resource.
    /// </summary>
    [Fact]
    public void CodeEnMiddelenbegrotingZettenHunElementenOnderHetTopelement()
    {
        var begroting = Begroting(("21", new[] { ("21.10", 10.0, 0.5, 3.0), ("21.20", 4.0, 0.0, 25.0) }), ("22", new[] { ("22.10", 2.0, 0.0, 100.0) }));
        foreach (var (code, bestek) in new[] { ("21.10", "X1"), ("21.20", "X2"), ("22.10", "X1") })
            begroting.WijzigStringBgrRegel(true, Index(begroting, code), G.BSTCde, bestek, null, out _);
        var referentie = Begroting(("X1", Array.Empty<(string, double, double, double)>()));
        referentie.WijzigStringBgrRegel(true, Index(referentie, "X1"), G.Omschrijving, "Metselwerk", null, out _);

        var codebegroting = new BTradBewerk.BCodeBegroting(begroting._Stu.GeefAlleKostenposten(), referentie, begroting, BBegrotingsRegel.GeefKolomNaam((int)G.BSTCde)).MaakBegroting(true, true);
        var middelenbegroting = new BTradBewerk(begroting).MaakMiddelBgr(null, begroting._Mid._Lijst.ToList());

        foreach (var nieuw in new[] { codebegroting, middelenbegroting })
        {
            var elementen = Enumerable.Range(1, nieuw._Stu._Aantal - 1).Where(i => nieuw._Stu[i]._Tpe == EOnderbouwing.Element).ToList();
            Assert.All(elementen, i => Assert.Equal(nieuw._REl._Id, nieuw._Stu[i]._PrtId));
            Assert.Equal(nieuw == codebegroting ? 2 : 3, elementen.Count);
        }
        Assert.Equal("Metselwerk", Regel(codebegroting, "X1")._Omschrijving);
        Assert.Equal(Totaal(begroting), Totaal(codebegroting), 6);
    }

    /// <summary>
    /// The spelling check of an estimate window (its spelling document on the window's grid and
    /// the program's checker dialog): with correct descriptions it ends at the last line with
    /// nothing to show; a misspelt description ("Metselwrek") is found.
    /// </summary>
    [Fact]
    public void SpellingVindtDeVerkeerdGespeldeOmschrijving()
    {
        using var servers = new StartupTests.Servers();
        var map = Path.Combine(Path.GetTempPath(), "TalviNixSpelling_" + Guid.NewGuid().ToString("N"));
        using var programma = new StartupTests.Programma(map);
        var hoofdvenster = programma.Hoofdvenster;
        hoofdvenster.Form.Show();
        var begroting = Begroting(("21", new[] { ("21.10", 10.0, 0.5, 3.0) }));
        begroting.WijzigStringBgrRegel(true, 1, G.Omschrijving, "Metselwerk buitenmuur", null, out _);
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(begroting, map);
        db.OpslaanAls(true);
        db.Sluiten();
        Assert.True(IoC.Resolve<IOpenBestandService>().OpenTradBegroting(db.GeefLocatie(), false).succes);
        var venster = hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single();

        using (var dialoog = new BSpellCheckerDlg())
            Assert.False(dialoog.InitSpelling(BSpellChecker.EDocumentType.IFCTabel, new BTradBegrChild.BegrotingSpellingDocument(venster._ActieveGrid)));

        venster._BegrotingUi._Begroting.WijzigStringBgrRegel(true, 1, G.Omschrijving, "Metselwrek buitenmuur", null, out _);
        using (var dialoog = new BSpellCheckerDlg())
            Assert.True(dialoog.InitSpelling(BSpellChecker.EDocumentType.IFCTabel, new BTradBegrChild.BegrotingSpellingDocument(venster._ActieveGrid)));
    }
}
