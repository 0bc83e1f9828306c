using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The tail sheet of an estimate. BerekenStaart walks the lines of all sections in order: each
/// surcharge or fixed amount adds to the tail of its cost kind.
/// </summary>
public class BBegrotingBlad : IBegrotingBlad
{
    private readonly IBegroting m_Begroting;

    public BBegrotingBlad(IBegroting begroting)
    {
        m_Begroting = begroting;
    }

    public List<BBegrotingBladSectie> _Secties { get; } = new();

    public bool _IsGewijzigd { get; private set; }

    public void BgrBladGewijzigd() => _IsGewijzigd = true;

    public bool OpdrachtUitvoeren(BOpdracht opdracht)
    {
        bool ok = m_Begroting._OpdrachtVzl.Uitvoeren(opdracht, this);
        if (ok)
        {
            BgrBladGewijzigd();
            m_Begroting.Rekenen(ERekendiepte.Alles);
        }
        return ok;
    }

    public BDblKst BerekenStaart(BXtoKst netto)
    {
        var staart = new BDblKst();
        foreach (var functie in _Secties.OrderBy(s => s._SectieId).SelectMany(s => s._Functies))
        {
            if (functie._Regelstatus == ERegelStatus.NIET_AFDRUKKEN && functie._FunctieSoort == BBegrotingBladFunctie.EFunctieSoort.Commentaar)
                continue;
            for (EKst k = EKst.Arbeid; k <= EKst.Onderaanneming; k++)
                staart[k] += functie.GeefStaartBijdrage(k, netto, staart[k]);
        }
        staart[EKst.Totaal] = staart[EKst.Arbeid] + staart[EKst.Materiaal] + staart[EKst.Materieel] + staart[EKst.Onderaanneming];
        return staart;
    }

    public bool HeeftVastBedragofOpslagNaBtw()
    {
        bool btwGezien = false;
        foreach (var f in _Secties.OrderBy(s => s._SectieId).SelectMany(s => s._Functies))
        {
            if (f._FunctieSoort is BBegrotingBladFunctie.EFunctieSoort.OpslagBtwHoog or BBegrotingBladFunctie.EFunctieSoort.OpslagBtwLaag
                or BBegrotingBladFunctie.EFunctieSoort.TotaalBtw)
                btwGezien = true;
            else if (btwGezien && f._FunctieSoort is BBegrotingBladFunctie.EFunctieSoort.Vbd or BBegrotingBladFunctie.EFunctieSoort.Top
                     or BBegrotingBladFunctie.EFunctieSoort.Oop or BBegrotingBladFunctie.EFunctieSoort.TopRaw)
                return true;
        }
        return false;
    }

    public bool TotaalBrutoBegrotingGelijkAanTotaalOorspronkelijkeBegroting(ref string melding)
    {
        var netto = m_Begroting._REl._XtoKst;
        double staart = BerekenStaart(netto)[EKst.Totaal];
        double verwacht = netto[EXto.Netto, EKst.Totaal].Waarde + staart;
        double bruto = m_Begroting._BgrBto.Waarde;
        if (System.Math.Abs(verwacht - bruto) < 0.005) return true;
        melding = $"{bruto:N2} <> {verwacht:N2}";
        return false;
    }

    /// <summary>True when a section other than the total section is used (estimate items per section).</summary>
    public bool GebruiktBegrotingspostSecties() => _Secties.Any(s => !s._IsTotaalSectie && s._Aantal > 0);

    /// <summary>
    /// True when a collection post of the element has no line in the tail; with toevoegen the
    /// missing lines are added to the total section.
    /// </summary>
    public bool OntbrekendeVerzamelPostenInDeStaartSectie(BElement element, bool toevoegen, bool melden)
    {
        var aanwezig = new HashSet<string>(_Secties.SelectMany(s => s._Functies).OfType<BBgrBldFieVzp>().Select(v => v._VzpId.Trim()));
        var ontbrekend = element._Vzp._Vzl.Where(v => !aanwezig.Contains(v._Id.Trim())).ToList();
        if (ontbrekend.Count == 0) return false;
        if (toevoegen)
        {
            var sectie = _Secties.FirstOrDefault(s => s._IsTotaalSectie);
            if (sectie == null)
            {
                sectie = new BBegrotingBladSectie(0);
                _Secties.Insert(0, sectie);
            }
            foreach (var vzp in ontbrekend) sectie.ToevoegenOpVolgnummer(sectie._Aantal, new BBgrBldFieVzp(vzp._Id));
            BgrBladGewijzigd();
        }
        if (melden) m_Begroting._Gezant.LogboekMelding($"Verzamelposten zonder regel in de staart: {string.Join(", ", ontbrekend.Select(v => v._Id))}");
        return true;
    }
}
