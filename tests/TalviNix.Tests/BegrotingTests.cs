using TalviNix.BL;
using TalviNix.UI.Misc;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The estimate model: amounts calculated from its lines, and an undoable change of a line.
/// </summary>
public class BegrotingTests
{
    /// <summary>
    /// An estimate with one element holding two cost items: the wage 40 an hour, item 1 is 10
    /// units at 0,5 hour and material 3 per unit, item 2 is 4 units of material at 25. The tail
    /// sheet adds 10% on labour.
    /// </summary>
    internal static BBegroting MaakBegroting()
    {
        var begroting = new BBegroting("Test", BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        begroting.GeefUurloonBVzl().ToevoegenUurloon(new BUurloonB("A", new BBedrag(begroting._VltId, 40.0), 0.0));

        var element = begroting.MaakElement(0, true);
        int eltIndex = begroting._Stu.ZoekElement(element._Id);
        begroting.MaakKostenpostRegel(eltIndex, true);
        begroting.MaakKostenpostRegel(eltIndex + 1, false);

        begroting.WijzigDoubleBgrRegel(eltIndex + 1, BBegrotingsRegel.EGegeven.Hoeveelheid, 10);
        begroting.WijzigDoubleBgrRegel(eltIndex + 1, BBegrotingsRegel.EGegeven.Uurnorm, 0.5);
        begroting.WijzigStringBgrRegel(true, eltIndex + 1, BBegrotingsRegel.EGegeven.Uurloon_Code, "A", null, out _);
        begroting.WijzigDoubleBgrRegel(eltIndex + 1, BBegrotingsRegel.EGegeven.Prijs, 3);
        begroting.WijzigDoubleBgrRegel(eltIndex + 2, BBegrotingsRegel.EGegeven.Hoeveelheid, 4);
        begroting.WijzigDoubleBgrRegel(eltIndex + 2, BBegrotingsRegel.EGegeven.Prijs, 25);

        var staart = new BBegrotingBladSectie(BBegrotingBladSectie.c_TotaalSectieId);
        staart.ToevoegenOpVolgnummer(0, new BBgrBldFieTop(new BDblKst { [EKst.Arbeid] = 10.0 }));
        begroting._Bbd._Secties.Add(staart);

        begroting.Rekenen(ERekendiepte.Alles);
        return begroting;
    }

    [Fact]
    public void BegrotingRekentTotalenUitHaarRegels()
    {
        var begroting = MaakBegroting();
        var element = (BElement)begroting._Stu[1]._Regel!;

        // Item 1: 5 hours at 40 = 200 labour, 30 material; item 2: 100 material.
        Assert.Equal(200.0, element.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde, 6);
        Assert.Equal(130.0, element.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde, 6);
        Assert.Equal(330.0, element.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
        Assert.Equal(5.0, element._TotUur, 6);

        // The estimate: net as the top element, the tail 10% of labour, gross = net + tail.
        Assert.Equal(330.0, begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
        Assert.Equal(20.0, begroting.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde, 6);
        Assert.Equal(220.0, begroting.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde, 6);
        Assert.Equal(350.0, begroting._BgrBto.Waarde, 6);
        Assert.Equal(5.0, begroting._TotUur, 6);

        // The line's gross amount carries its share of the tail.
        var kostenpost = (BKostenpost)begroting._Stu[2]._Regel!;
        Assert.Equal(220.0, kostenpost.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde, 6);
    }

    [Fact]
    public void WijzigingVanEenRegelWordtOngedaanEnOpnieuwUitgevoerd()
    {
        var begroting = MaakBegroting();

        begroting.WijzigDoubleBgrRegel(3, BBegrotingsRegel.EGegeven.Hoeveelheid, 8);
        Assert.Equal(8.0, begroting._Stu[3]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);
        Assert.Equal(430.0, begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);

        begroting._OpdrachtVzl.OngedaanMaken(1);
        Assert.Equal(4.0, begroting._Stu[3]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);
        Assert.Equal(330.0, begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);

        begroting._OpdrachtVzl.OpnieuwUitvoeren(1);
        Assert.Equal(8.0, begroting._Stu[3]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);
        Assert.Equal(430.0, begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
    }

    /// <summary>
    /// The search pane (BucZoek) searches the estimate table for a word that is no number and lists
    /// each found line with its description.
    /// </summary>
    [Fact]
    public void ZoekenToontDeOmschrijvingVanDeGevondenRegel()
    {
        var begroting = MaakBegroting();
        begroting.WijzigStringBgrRegel(true, 2, BBegrotingsRegel.EGegeven.Omschrijving, "Stucwerk wanden", null, out _);
        var container = new BZoekVensterContainer(new BBegrotingTabel(begroting, EViewKey.Alles)) { Zoekgegeven = "wanden", GeenCijfers = true };

        new BZoekvenster(container).ZoekResultaat();

        var gevonden = Assert.Single(container.GevondenItems);
        Assert.Equal(1, gevonden.RijNr);
        Assert.Equal("Stucwerk wanden", gevonden.Omschrijving);
    }

    /// <summary>
    /// The general-data dialog stores the maintenance cost file and its MJOB parameters through
    /// WijzigKostenbestand/WijzigKostenbestandParameters; the estimate gives them back as properties.
    /// </summary>
    [Fact]
    public void KostenbestandEigenschappenWordenBewaardEnTeruggelezen()
    {
        var begroting = MaakBegroting();
        var id = Guid.NewGuid();
        var instelling = new TalviNix.BL.Brink.BBrinkKostenbestandEigenschappen(string.Empty, string.Empty, 2030)
        {
            _KostenbestandId = id, _Naam = "Onderhoud; 2030", _AltijdLaatsteVersie = true,
            _MJOBPeriode = 12, _MJOBIndex = 2.5, _ContanteWaardeKapitaalRente = 4.25,
        };

        begroting.WijzigKostenbestand(instelling._Identificatie, false);
        begroting.WijzigKostenbestandParameters(instelling._Onderhoud);

        var gelezen = begroting._BrinkKostenbestandEigenschappenOnderhoud;
        Assert.Equal(id, gelezen._KostenbestandId);
        Assert.Equal("Onderhoud; 2030", gelezen._Naam);
        Assert.True(gelezen._AltijdLaatsteVersie);
        Assert.Equal(12, gelezen._MJOBPeriode);
        Assert.Equal(2030, gelezen._MJOBOpleverJaar);
        Assert.Equal(2.5, gelezen._MJOBIndex);
        Assert.Equal(4.25, gelezen._ContanteWaardeKapitaalRente);
    }

    /// <summary>
    /// Changing the links of the lines with a question per change: a link the user declines keeps
    /// its text, the others are changed.
    /// </summary>
    [Fact]
    public void LinksWijzigenVraagtPerWijziging()
    {
        var begroting = MaakBegroting();
        begroting.WijzigStringBgrRegel(true, 2, BBegrotingsRegel.EGegeven.Url, "http://oud/a", null, out _);
        begroting.WijzigStringBgrRegel(true, 3, BBegrotingsRegel.EGegeven.Url, "http://oud/b", null, out _);

        int aantal = begroting.WijzigLinks("oud", "nieuw", (string oud, string nieuw, out bool stoppen) =>
        {
            stoppen = false;
            return !oud.EndsWith("a");
        });

        Assert.Equal(1, aantal);
        Assert.Equal("http://oud/a", begroting._Stu[2]._Regel!.GeefString(BBegrotingsRegel.EGegeven.Url, false));
        Assert.Equal("http://nieuw/b", begroting._Stu[3]._Regel!.GeefString(BBegrotingsRegel.EGegeven.Url, false));
    }

    [Fact]
    public void UurloonMakenIsEenOngedaanTeMakenOpdracht()
    {
        var begroting = MaakBegroting();
        var opdracht = new BMaakUlnRegel("ZZ", "Middelen", new BBedrag(begroting._VltId, 55.0), 0);

        Assert.True(begroting.OpdrachtUitvoeren(opdracht, true));
        Assert.Equal(55.0, begroting.GeefUurloonBVzl().GeefBedrag("ZZ"), 6);
        Assert.Equal("Middelen", begroting.GeefUurloonBVzl().GeefUurloonB("ZZ")!._Oms);

        opdracht.OngedaanMaken();
        Assert.False(begroting.GeefUurloonBVzl().HeeftUurloon("ZZ"));
    }
}
