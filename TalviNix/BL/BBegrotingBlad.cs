using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The tail sheet of an estimate: sections of lines (the total section and, when estimate items
/// apply, a section per item). BerekenStaart calculates it through its table (BBgrBladTabel):
/// each surcharge or fixed amount adds to the tail of its cost kind.
/// </summary>
public class BBegrotingBlad : IBegrotingBlad
{
    private readonly IBegroting m_Begroting;

    public BBegrotingBlad(IBegroting begroting)
    {
        m_Begroting = begroting;
    }

    public List<BBegrotingBladSectie> _Secties { get; } = new();

    private BBgrBladTabel? m_Tabel;

    /// <summary>The sheet as a table; its rows follow the sections at every calculation.</summary>
    public BBgrBladTabel _Tabel => m_Tabel ??= new BBgrBladTabel(m_Begroting, this);

    public bool _IsGewijzigd { get; private set; }

    public void BgrBladGewijzigd() => _IsGewijzigd = true;

    public bool OpdrachtUitvoeren(BOpdracht opdracht) => OpdrachtUitvoeren(opdracht, true);

    /// <summary>Runs a command on the sheet; with registreren it is kept for undo.</summary>
    public bool OpdrachtUitvoeren(BOpdracht opdracht, bool registreren)
    {
        bool ok;
        if (registreren) ok = m_Begroting._OpdrachtVzl.Uitvoeren(opdracht, this);
        else
        {
            ok = opdracht.Uitvoeren(this);
            if (ok) m_Begroting._OpdrachtVzl.Gewijzigd();
        }
        if (ok) Verwerken();
        return ok;
    }

    /// <summary>After a change: the sheet is changed and the estimate (with the table) calculated again.</summary>
    public void Verwerken()
    {
        BgrBladGewijzigd();
        m_Begroting.Rekenen(ERekendiepte.Alles);
    }

    /// <summary>The tail per cost kind over the given net amounts; the table is built and calculated with it.</summary>
    public BDblKst BerekenStaart(BXtoKst netto)
    {
        _Tabel.Opbouwen();
        return _Tabel.Doorrekenen(netto);
    }

    public BBegrotingBladSectie? GeefSectie(int sectieId) => _Secties.FirstOrDefault(s => s._SectieId == sectieId);

    /// <summary>The section with the id; a missing one is added (the total section first, like the sheet is read).</summary>
    public BBegrotingBladSectie GeefOfMaakSectie(int sectieId)
    {
        var sectie = GeefSectie(sectieId);
        if (sectie != null) return sectie;
        sectie = new BBegrotingBladSectie(sectieId);
        if (sectie._IsTotaalSectie) _Secties.Insert(0, sectie);
        else _Secties.Add(sectie);
        return sectie;
    }

    /// <summary>Section and position of a line; (0, -1) when the sheet does not hold it.</summary>
    public (int sectieId, int positie) ZoekFunctie(BBegrotingBladFunctie functie)
    {
        foreach (var s in _Secties)
        {
            int i = s.IndexVan(functie);
            if (i >= 0) return (s._SectieId, i);
        }
        return (0, -1);
    }

    /// <summary>Copies of the sections with copies of their lines (for undo).</summary>
    public List<BBegrotingBladSectie> KopieSecties() => _Secties.Select(s => s.Kopie()).ToList();

    /// <summary>Puts (copies of) sections back and calculates the estimate again.</summary>
    public void ZetSecties(List<BBegrotingBladSectie> secties)
    {
        _Secties.Clear();
        _Secties.AddRange(secties.Select(s => s.Kopie()));
        Verwerken();
    }

    /// <summary>The measurement sheet a tail line is linked with (by the line's link id), or null.</summary>
    public BMeetstaat? GeefMeetstaat(BBgrBladRegel regel)
    {
        int kid = Math.Abs(regel._Functie?._MstKid ?? 0);
        if (kid == 0) return null;
        var koppeling = m_Begroting._MeetstaatKoppelingen.FirstOrDefault(k => k._DocumentId == 0 && Math.Abs(k._KoppelingId) == kid);
        return koppeling == null ? null : m_Begroting._Meetstaten.FirstOrDefault(m => m._Id == koppeling._MeetstaatId);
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
                sectie = new BBegrotingBladSectie(BBegrotingBladSectie.c_TotaalSectieId);
                _Secties.Insert(0, sectie);
            }
            foreach (var vzp in ontbrekend) sectie.Invoegen(sectie._Aantal, new BBgrBldFieVzp(vzp._Id));
            BgrBladGewijzigd();
        }
        if (melden) m_Begroting._Gezant.LogboekMelding($"Verzamelposten zonder regel in de staart: {string.Join(", ", ontbrekend.Select(v => v._Id))}");
        return true;
    }
}
