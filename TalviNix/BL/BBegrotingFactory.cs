using TalviNix.BL.Brink;
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.UI.BrinkKostenbestand;

namespace TalviNix.BL;

/// <summary>
/// Builds an estimate from lines picked in the online cost database. Elements and handelingen
/// become elements (code, description, unit, quantity) nested as in the cost database, each with
/// its activities under it. An activity taken with its underpinning becomes an element with one
/// cost item per resource; otherwise (or when it has no resources) it becomes one cost item whose
/// resource carries the activity's hour norm and unit prices, with the wage code of its labour
/// resource. The estimate gets the cost database's wage of each wage code it uses.
/// </summary>
public class BBegrotingFactory : IBBegrotingFactory
{
    public BBegroting MaakBegroting(string naam, IList<IKostenbestandRaadplegenItem> kbRegels, bool inclusiefOnderbouwing,
        BBrinkKostenbestandEigenschappen kostenbestandEigenschappen)
    {
        var bgr = new BBegroting(naam, BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        bgr._KostenbestandEigenschappenNieuwbouw = kostenbestandEigenschappen?._Identificatie ?? string.Empty;
        bgr.RegistreerOpdrachten(false);
        foreach (var item in kbRegels ?? [])
        {
            Toevoegen(bgr, bgr._REl._Id, item, inclusiefOnderbouwing);
        }
        bgr.RegistreerOpdrachten(true);
        bgr.Rekenen(ERekendiepte.Alles);
        return bgr;
    }

    private static void Toevoegen(BBegroting bgr, int prtId, IKostenbestandRaadplegenItem item, bool onderbouwing)
    {
        switch (item)
        {
            case BElementEnOnderbouwing e:
                int eltId = Element(bgr, prtId, e.Element.code, e.Element.oms, e.Element.eenheid, e.Element.hoeveelheid);
                foreach (var a in e.Activiteiten ?? []) Toevoegen(bgr, eltId, a, onderbouwing);
                break;
            case BElementOnderhoudEnOnderbouwing e:
                int ohdId = Element(bgr, prtId, e.Element.code, e.Element.oms, e.Element.eenheid, e.Element.hoeveelheid);
                foreach (var h in e.Handelingen ?? []) Toevoegen(bgr, ohdId, h, onderbouwing);
                break;
            case BHandelingEnOnderbouwing h:
                int hdlId = Element(bgr, prtId, h.Handeling.code, h.Handeling.oms, h.Handeling.eenheid, h.Handeling.hoeveelheid);
                foreach (var a in h.Activiteiten ?? []) Toevoegen(bgr, hdlId, a, onderbouwing);
                break;
            case BActiviteitEnOnderbouwing a:
                var act = a.Activiteit;
                if (onderbouwing && a.Middelen?.Count > 0)
                {
                    int actId = Element(bgr, prtId, act.code, act.oms, act.eenheid, act.hoeveelheid);
                    foreach (var m in a.Middelen)
                    {
                        var middel = Middel(bgr, m.code, m.oms, m.eenheid, m.uurnorm, m.materiaal, m.materieel, m.onderaanneming);
                        middel._UlnCde = Uurloon(bgr, m);
                        middel._GtinArtCde = m.eancode ?? string.Empty;
                        Kostenpost(bgr, actId, middel, m.HvH, m.bestekcode, m.altcode);
                    }
                }
                else
                {
                    var middel = Middel(bgr, act.code, act.oms, act.eenheid, act.uurnorm, act.materiaal, act.materieel, act.onderaanneming);
                    middel._UlnCde = Uurloon(bgr, a.Middelen?.FirstOrDefault(m => m.uurnorm != 0 && !string.IsNullOrEmpty(m.uurlooncode)));
                    Kostenpost(bgr, prtId, middel, act.hoeveelheid, act.bestekcode, act.altcode);
                }
                break;
        }
    }

    /// <summary>A new element at the end of element prtId; returns its id.</summary>
    private static int Element(BBegroting bgr, int prtId, string code, string oms, string eenheid, decimal hoeveelheid)
    {
        var elt = new BElement(bgr.GeefVolgendId(), bgr._VltId, bgr.BegrotingsValuta)
        {
            _BgrGezant = bgr._Gezant,
            _CclCde = code ?? string.Empty,
            _Omschrijving = oms ?? string.Empty,
            _Enh = eenheid ?? string.Empty,
            _Hvh = (double)hoeveelheid
        };
        Invoegen(bgr, prtId, elt._Id, EOnderbouwing.Element, elt);
        return elt._Id;
    }

    private static BMiddel Middel(BBegroting bgr, string code, string oms, string eenheid, decimal uurnorm, decimal materiaal, decimal materieel, decimal onderaanneming)
    {
        var middel = new BMiddel(bgr.GeefVolgendId(), bgr._VltId)
        {
            _MidCde = code ?? string.Empty,
            _Oms = oms ?? string.Empty,
            _Enh = eenheid ?? string.Empty,
            _UurNrm = (double)uurnorm,
            _PrsMta = (double)materiaal,
            _PrsMte = (double)materieel,
            _PrsOda = (double)onderaanneming
        };
        middel.MiddelGewijzigdFunctie(bgr.MiddelGewijzigd);
        bgr._Mid._Lijst.Add(middel);
        return middel;
    }

    /// <summary>
    /// The wage code of a cost database resource; the estimate gets the resource's wage under that
    /// code when it has none of it (BMaakUlnRegel).
    /// </summary>
    private static string Uurloon(BBegroting bgr, TalviNix.Data.Kostenbestand.Models.BMiddel? m)
    {
        if (string.IsNullOrEmpty(m?.uurlooncode)) return string.Empty;
        bgr.OpdrachtUitvoeren(new BMaakUlnRegel(m!.uurlooncode, m.oms ?? string.Empty, new BBedrag(bgr._VltId, (double)m.uurloon), 0), false);
        return m.uurlooncode;
    }

    private static void Kostenpost(BBegroting bgr, int prtId, BMiddel middel, decimal hoeveelheid, string bestekcode, string altcode)
    {
        var kp = new BKostenpost(bgr.GeefVolgendId(), middel, bgr.BegrotingsValuta)
        {
            _BgrGezant = bgr._Gezant,
            _BstCde = bestekcode ?? string.Empty,
            _AltCde = altcode ?? string.Empty
        };
        kp.WijzigHoeveelheid((double)hoeveelheid);
        Invoegen(bgr, prtId, kp._Id, EOnderbouwing.Kostenpost, kp);
    }

    private static void Invoegen(BBegroting bgr, int prtId, int id, EOnderbouwing tpe, IBegrotingsRegel regel)
    {
        var sr = new BStructuurRegel(id, tpe, prtId);
        sr.SetRegel(regel);
        int waar = bgr._Stu.EindeElement(bgr._Stu.ZoekElement(prtId));
        bgr.OpdrachtUitvoeren(new BBegroting.BInvoegenRegels(waar, [sr], tpe == EOnderbouwing.Element ? "Element" : "Kostenpost"), false);
    }
}
