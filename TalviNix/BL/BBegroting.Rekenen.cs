using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

public partial class BBegroting
{
    /// <summary>
    /// Calculates the estimate. Every cost item gets its hours and net amounts from its resource;
    /// every surcharge line its amount over the lines before it under the same element; every
    /// element the sum of the lines under it, per cost kind, with its hours per wage code and its
    /// collection posts. The net totals of the top element are the net amounts of the estimate;
    /// the tail sheet adds the tail per cost kind, and the gross amounts of the estimate and of
    /// every line are the net amounts with their share of that tail. With Velden only the lines
    /// themselves are calculated.
    /// </summary>
    public void Rekenen(ERekendiepte diepte)
    {
        // Every calculation may change shown values: views compare this version with theirs.
        _Versie++;
        if (m_Stu._Aantal == 0) return;
        m_Stu.LeesStructuurRegels();
        var lijst = m_Stu.Lijst;

        // The lines under each element, in order.
        var kinderen = new Dictionary<int, List<int>>();
        for (int i = 1; i < lijst.Count; i++)
        {
            if (!kinderen.TryGetValue(lijst[i]._PrtId, out var l)) kinderen[lijst[i]._PrtId] = l = new List<int>();
            l.Add(i);
        }

        // A line linked with a measurement sheet (a positive link id) takes its quantity from it,
        // once the sheet's rows are read.
        foreach (var r in lijst)
            if (r._Regel is { _MstKid: > 0 } regel && GeefMeetstaat(regel, out var koppeling) is { _Leeg: false } meetstaat)
                regel.WijzigDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, meetstaat.GeefWaarde(koppeling!));

        var gebruikt = new HashSet<BMiddel>();
        foreach (var r in lijst)
            if (r._Regel is BKostenpost k)
            {
                k.Herberekenen();
                if (k._Middel != null) gebruikt.Add(k._Middel);
            }
        // A resource no cost item uses any more is removed from the store when the estimate is saved.
        foreach (var m in _Mid._Lijst) m._Verwijderd = !gebruikt.Contains(m);
        if (diepte == ERekendiepte.Velden) return;

        RekenElement(0, kinderen);

        var rel = _REl;
        var netto = new BXtoKst(_VltId, BegrotingsValuta);
        netto.KopieerVan(rel._XtoKst);
        BDblKst staart = _Bbd.BerekenStaart(netto);

        // The estimate: net per cost kind, the tail, and gross = net + tail.
        double nettoTot = 0, staartTot = 0;
        for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++)
        {
            double n = rel._XtoKst[EXto.Netto, k].Waarde;
            m_XtoKst[EXto.Netto, k].Waarde = n;
            m_XtoKst[EXto.Bruto, k].Waarde = _AfgerondRekenen.RondTotaal(n + staart[k]);
            nettoTot += n;
            staartTot += staart[k];
        }
        m_XtoKst[EXto.Netto, EKst.Staart].Waarde = staartTot;
        m_XtoKst[EXto.Bruto, EKst.Staart].Waarde = staartTot;
        m_XtoKst[EXto.Netto, EKst.Totaal].Waarde = nettoTot;
        m_XtoKst[EXto.Bruto, EKst.Totaal].Waarde = _AfgerondRekenen.RondTotaal(nettoTot + staartTot);

        // Gross amounts of the lines: their net amounts raised by the tail share of their kind.
        var factor = new double[(int)EKst.kolomKosten];
        for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++)
        {
            double n = rel._XtoKst[EXto.Netto, k].Waarde;
            factor[(int)k] = n == 0 ? 1.0 : 1.0 + staart[k] / n;
        }
        foreach (var r in lijst)
        {
            BXtoKst? x = r._Regel switch
            {
                BElement e => e._XtoKst,
                BKostenpost kp => kp._XtoKst,
                _ => null
            };
            if (x == null) continue;
            double tot = 0;
            for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++)
            {
                double b = x[EXto.Netto, k].Waarde * factor[(int)k];
                x[EXto.Bruto, k].Waarde = b;
                tot += b;
            }
            x[EXto.Bruto, EKst.Staart].Waarde = tot - x[EXto.Netto, EKst.Totaal].Waarde;
            x[EXto.Bruto, EKst.Totaal].Waarde = tot;
            BerekenBtwGrondslag(r._Regel, x);
        }
        foreach (var r in lijst)
        {
            r._Herberekenen = false;
            if (r._Regel is BElement e) e._MoetRekenen = false;
        }
        m_MoetRekenen = false;
        m_Stu.BdCompleteHerberekening = false;
        BegrotingBerekendHandler?.BegrotingBerekend();
    }

    /// <summary>Sums the lines under the element at index into it (recursively for sub-elements).</summary>
    private void RekenElement(int index, Dictionary<int, List<int>> kinderen)
    {
        var regel = m_Stu.Lijst[index];
        if (regel._Regel is not BElement element) return;
        var som = new BXtoKst(_VltId, BegrotingsValuta);
        var grondslag = new BXtoKst(_VltId, BegrotingsValuta);
        double uren = 0;
        element._Vzp.Wissen();
        if (!element._UurloonIngelezen || element._Uln is not BUurloonBVzl) element._Uln.UrenWissen();

        if (kinderen.TryGetValue(regel._Id, out var lijst))
        {
            foreach (int i in lijst)
            {
                var kind = m_Stu.Lijst[i]._Regel;
                if (kind == null || !kind._Actief) continue;
                switch (kind)
                {
                    case BElement sub:
                        RekenElement(i, kinderen);
                        som.Optellen(sub._XtoKst);
                        grondslag.Optellen(sub._XtoKst);
                        uren += sub._TotUur;
                        foreach (var u in sub._Uln._Vzl) element._Uln.OptellenUren(u._UlnCde, u._TotUur);
                        foreach (var v in sub._Vzp._Vzl) element._Vzp.Optellen(v._Id, v._XtoKst, v._TotUur, _VltId, BegrotingsValuta);
                        break;
                    case BKostenpost kp:
                        som.Optellen(kp._XtoKst);
                        grondslag.Optellen(kp._XtoKst);
                        uren += kp._Uur;
                        element._Uln.OptellenUren(kp._UlnCde, kp._Uur);
                        if (!string.IsNullOrEmpty(kp._VzpId))
                            element._Vzp.Optellen(kp._VzpId.Trim(), kp._XtoKst, kp._Uur, _VltId, BegrotingsValuta);
                        break;
                    case BOpslagpost op:
                        op.Herberekenen(grondslag);
                        som.Optellen(op._XtoKstIntern);
                        if (op._IsSubtotaalOpslag) grondslag.Optellen(op._XtoKstIntern);
                        break;
                }
            }
        }

        if (element._VastPrijs && element._Hvh != 0 && element._EnhPrs != 0)
        {
            // A fixed unit price keeps the element total at quantity x unit price; the amounts of
            // the lines under it are scaled to that total.
            double tot = som[EXto.Netto, EKst.Totaal].Waarde;
            double doel = element._Hvh * element._EnhPrs;
            if (tot != 0)
            {
                var geschaald = new BXtoKst(_VltId, BegrotingsValuta);
                geschaald.Optellen(som, doel / tot);
                som = geschaald;
            }
        }

        double mult = element._Multipliciteit == 0 ? 1.0 : element._Multipliciteit;
        if (mult != 1.0)
        {
            var keer = new BXtoKst(_VltId, BegrotingsValuta);
            keer.Optellen(som, mult);
            som = keer;
            uren *= mult;
        }
        for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++)
            som[EXto.Netto, k].Waarde = _AfgerondRekenen.RondTotaal(som[EXto.Netto, k].Waarde);
        som[EXto.Netto, EKst.Totaal].Waarde =
            som[EXto.Netto, EKst.Arbeid].Waarde + som[EXto.Netto, EKst.Materiaal].Waarde + som[EXto.Netto, EKst.Materieel].Waarde + som[EXto.Netto, EKst.Onderaanneming].Waarde;
        element.ZetXtoKst(som);
        element._TotUur = uren;
        if (!element._VastPrijs) element._EnhPrs = element._Hvh == 0 ? 0.0 : som[EXto.Netto, EKst.Totaal].Waarde / (element._Hvh * mult);
    }

    /// <summary>
    /// The VAT bases of a line: each cost kind of a cost item goes to the high or low base after
    /// its VAT code ("L" low, "G" none, anything else high); elements sum their lines.
    /// </summary>
    private void BerekenBtwGrondslag(IBegrotingsRegel? regel, BXtoKst x)
    {
        for (EKst k = EKst.Arbeid; k <= EKst.Totaal; k++)
        {
            x[EXto.BtwGrondslagHoog, k].Waarde = 0;
            x[EXto.BtwGrondslagLaag, k].Waarde = 0;
        }
        if (regel is BKostenpost kp)
        {
            string[] codes = { kp._BtwArbeid, kp._BtwMateriaal, kp._BtwMaterieel, kp._BtwOnderaann };
            for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++)
            {
                string c = (codes[(int)k] ?? string.Empty).Trim().ToUpperInvariant();
                if (c == "G") continue;
                EXto rij = c == "L" ? EXto.BtwGrondslagLaag : EXto.BtwGrondslagHoog;
                x[rij, k].Waarde = x[EXto.Bruto, k].Waarde;
                x[rij, EKst.Totaal].Waarde += x[EXto.Bruto, k].Waarde;
            }
        }
        else if (regel is BElement e)
        {
            int index = m_Stu.ZoekElement(e._Id);
            int einde = m_Stu.EindeElement(index);
            for (int i = index + 1; i < einde; i++)
            {
                if (m_Stu.Lijst[i]._Regel is not BKostenpost k2 || !k2._Actief) continue;
                var kx = k2._XtoKst;
                var hulp = new BXtoKst(_VltId);
                hulp.KopieerVan(kx);
                BerekenBtwGrondslag(k2, hulp);
                for (EKst k = EKst.Arbeid; k <= EKst.Totaal; k++)
                {
                    x[EXto.BtwGrondslagHoog, k].Waarde += hulp[EXto.BtwGrondslagHoog, k].Waarde;
                    x[EXto.BtwGrondslagLaag, k].Waarde += hulp[EXto.BtwGrondslagLaag, k].Waarde;
                }
            }
        }
    }

    /// <summary>Calculates the tail again over the net amounts of the element with the given id (0: the whole estimate).</summary>
    public void BerekenStaart(int startElementId)
    {
        var element = startElementId == 0 ? _REl : m_Stu.GeefBegrotingsRegel(startElementId) as BElement ?? _REl;
        var staart = _Bbd.BerekenStaart(element._XtoKst);
        m_XtoKst[EXto.Netto, EKst.Staart].Waarde = staart[EKst.Totaal];
        m_XtoKst[EXto.Bruto, EKst.Staart].Waarde = staart[EKst.Totaal];
    }

    public BBgrBladTabel MaakBgrBladTabel()
    {
        var tabel = _Bbd._Tabel;
        tabel.Opbouwen();
        tabel.Doorrekenen(_REl._XtoKst);
        return tabel;
    }

    public BBgrBladTabel GeefBgrBladTabel() => _Bbd._Tabel;

    public void RekenenMjobContanteWaardeInvestering() => RekenenMjobContanteWaardeInvestering(false);

    /// <summary>
    /// Totals of the long-term maintenance plan (MJOB) over the lines: MJOB amounts, their present
    /// value, and the investment (gross total of the lines without a maintenance code).
    /// </summary>
    public void RekenenMjobContanteWaardeInvestering(bool alleenActueel)
    {
        if (alleenActueel && _MjobContanteWaardeIsActueel) return;
        double mjob = 0, cw = 0, inv = 0;
        for (int i = 1; i < m_Stu._Aantal; i++)
        {
            var r = GeefBegrotingsRegel(i);
            if (r is not BKostenpost kp || !kp._Actief) continue;
            mjob += kp.GeefDouble(BBegrotingsRegel.EGegeven.MJOB, out _);
            cw += kp.GeefDouble(BBegrotingsRegel.EGegeven.MjobContanteWaarde, out _);
            if (string.IsNullOrEmpty(kp._OndCde)) inv += kp.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde;
        }
        _TotaalMjob.Waarde = mjob;
        _TotaalContanteWaarde.Waarde = cw;
        _TotaalInvestering.Waarde = inv;
        _MjobContanteWaardeIsActueel = true;
    }
}
