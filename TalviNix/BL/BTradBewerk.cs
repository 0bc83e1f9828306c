using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;
using TalviNix.BL.EvenaarCommando.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.BL;

/// <summary>
/// Bulk edits of an estimate: sorting, compressing, merging another estimate into it, updating
/// lines from a reference, generating elements, alternative codes, and making derived estimates
/// (resource list, code estimate). Every edit is done through the estimate's commands inside one
/// group, so it is undone as one step; the counters tell how much changed.
/// </summary>
public class BTradBewerk
{
    private readonly BBegroting m_Begroting;

    public BTradBewerk(IBegroting begroting)
    {
        m_Begroting = (BBegroting)begroting;
    }

    /// <summary>The file or location of the estimate (for messages).</summary>
    public string Document { get; set; } = string.Empty;

    public int AantalGewijzigdeGegevens { get; private set; }

    /// <summary>Changes made besides the asked ones (e.g. resources added while updating).</summary>
    public int AantalExtraGewijzigdeGegevens { get; private set; }

    private IStructuur Stu => m_Begroting._Stu;

    private static string Code(IBegrotingsRegel? regel, int kolom) => regel?.GeefString((BBegrotingsRegel.EGegeven)kolom, false).Trim() ?? string.Empty;

    /// <summary>Whether a code matches a mask: '?' stands for any character, '*' for any rest.</summary>
    internal static bool VoldoetAanMasker(string code, string masker, bool negeerHoofdletters = true)
    {
        if (string.IsNullOrEmpty(masker)) return true;
        Func<char, char> c = negeerHoofdletters ? char.ToUpperInvariant : ch => ch;
        for (int i = 0; i < masker.Length; i++)
        {
            if (masker[i] == '*') return true;
            if (i >= code.Length) return false;
            if (masker[i] != '?' && c(masker[i]) != c(code[i])) return false;
        }
        return code.Length == masker.Length;
    }

    private BOpdracht? Afsluiten(string omschrijving)
    {
        var opdracht = m_Begroting.GroepeerOpdrachten(omschrijving);
        m_Begroting.Rekenen(ERekendiepte.Alles);
        return opdracht;
    }

    #region ordenen

    /// <summary>Puts the structure in another order (undo puts the old order back).</summary>
    private sealed class BHerordenen : BOpdracht
    {
        private readonly BBegroting m_Begroting;
        private readonly List<BStructuurRegel> m_Nieuw;
        private List<BStructuurRegel>? m_Oud;

        public BHerordenen(BBegroting begroting, List<BStructuurRegel> nieuw, string omschrijving)
        {
            m_Begroting = begroting;
            m_Nieuw = nieuw;
            _Omschrijving = omschrijving;
        }

        protected override bool Doen()
        {
            var stu = (BStructuur)m_Begroting._Stu;
            m_Oud ??= new List<BStructuurRegel>(stu.Lijst);
            stu.Lijst.Clear();
            stu.Lijst.AddRange(m_Nieuw);
            stu.ResetNiveausBepaaldTenBehoeveVanControle();
            stu._VolgordeOfHierarchieWijziging = true;
            return true;
        }

        protected override void Herstellen()
        {
            var stu = (BStructuur)m_Begroting._Stu;
            stu.Lijst.Clear();
            stu.Lijst.AddRange(m_Oud!);
            stu.ResetNiveausBepaaldTenBehoeveVanControle();
        }
    }

    /// <summary>The lines under element prtId in tree order (each element followed by what is under it).</summary>
    private List<BStructuurRegel> Boom(int prtId, Func<List<BStructuurRegel>, IEnumerable<BStructuurRegel>> ordening, Dictionary<int, List<BStructuurRegel>> kinderen)
    {
        var lijst = new List<BStructuurRegel>();
        if (!kinderen.TryGetValue(prtId, out var eigen)) return lijst;
        foreach (var r in ordening(eigen))
        {
            lijst.Add(r);
            if (r._Tpe == EOnderbouwing.Element) lijst.AddRange(Boom(r._Id, ordening, kinderen));
        }
        return lijst;
    }

    /// <summary>
    /// Sorts the lines on the code in column sorteerKolom: within each element of the selection the
    /// lines directly under it, keeping each element together with everything under it. The
    /// settings are those of TradBegrSorteerDlg: setting 7 on sorts ascending, otherwise
    /// descending; setting 4 ignores case in the mask. Lines whose code does not match the mask
    /// keep their place at the end.
    /// </summary>
    public BOpdracht? Sorteren(BSelectie selectie, IFCTabel tabel, bool[] instellingen, string masker, int sorteerKolom)
    {
        Stu.LeesStructuurRegels();
        bool aflopend = !(instellingen is { Length: > 7 } && instellingen[7]);
        bool negeer = instellingen is { Length: > 4 } && instellingen[4];
        var gekozen = new HashSet<int>(selectie.GeefIndexen().Where(i => i >= 0 && i < Stu._Aantal).Select(i => Stu[i]._Id));
        var kinderen = new Dictionary<int, List<BStructuurRegel>>();
        foreach (var r in Stu.Lijst.Skip(1))
        {
            if (!kinderen.TryGetValue(r._PrtId, out var l)) kinderen[r._PrtId] = l = new List<BStructuurRegel>();
            l.Add(r);
        }
        IEnumerable<BStructuurRegel> Orden(List<BStructuurRegel> lijst)
        {
            if (!lijst.Any(r => gekozen.Contains(r._Id))) return lijst;
            var passend = lijst.Where(r => VoldoetAanMasker(Code(r._Regel, sorteerKolom), masker, negeer)).ToList();
            var gesorteerd = aflopend
                ? passend.OrderByDescending(r => Code(r._Regel, sorteerKolom), StringComparer.CurrentCultureIgnoreCase)
                : passend.OrderBy(r => Code(r._Regel, sorteerKolom), StringComparer.CurrentCultureIgnoreCase);
            return gesorteerd.Concat(lijst.Except(passend)).ToList();
        }
        var nieuw = new List<BStructuurRegel> { Stu.Lijst[0] };
        nieuw.AddRange(Boom(Stu.Lijst[0]._Id, Orden, kinderen));
        AantalGewijzigdeGegevens = nieuw.Where((r, i) => !ReferenceEquals(r, Stu.Lijst[i])).Count();
        var opdracht = new BHerordenen(m_Begroting, nieuw, "Sorteren");
        m_Begroting.OpdrachtUitvoeren(opdracht);
        m_Begroting.Rekenen(ERekendiepte.Alles);
        return opdracht;
    }

    #endregion

    #region comprimeren en samenvoegen

    /// <summary>
    /// Joins the cost items under one element that are equal in the given columns (EGegeven
    /// numbers; the code column when none are given): the quantities of the others are added to
    /// the first and the others are removed.
    /// </summary>
    public BOpdracht? Comprimeren(bool[] instellingen, int[] kolommen)
    {
        Stu.LeesStructuurRegels();
        if (kolommen == null || kolommen.Length == 0) kolommen = new[] { (int)BBegrotingsRegel.EGegeven.CclCde };
        AantalGewijzigdeGegevens = 0;
        m_Begroting.GroepeerOpdrachten();
        var eerste = new Dictionary<string, int>();
        var teVerwijderen = new List<int>();
        for (int i = 1; i < Stu._Aantal; i++)
        {
            if (Stu[i]._Regel is not BKostenpost kp) continue;
            string sleutel = Stu[i]._PrtId + "|" + string.Join("|", kolommen.Select(k => Code(kp, k)));
            if (eerste.TryGetValue(sleutel, out int doel))
            {
                var doelKp = (BKostenpost)Stu[doel]._Regel!;
                m_Begroting.WijzigDoubleBgrRegel(doel, BBegrotingsRegel.EGegeven.Hoeveelheid, doelKp._Hvh + kp._Hvh);
                teVerwijderen.Add(i);
                AantalGewijzigdeGegevens++;
            }
            else
            {
                eerste[sleutel] = i;
            }
        }
        for (int j = teVerwijderen.Count - 1; j >= 0; j--)
            m_Begroting.VerwijderBegrotingsRegel(teVerwijderen[j], EBgrRegelVerwijderen.Normaal);
        return Afsluiten("Comprimeren");
    }

    /// <summary>
    /// Merges a reference estimate into this one: a line whose code (column sorteerKolom) is in
    /// this estimate under an element with the same code gets the quantity of the reference added;
    /// the other lines are copied in, under the element of this estimate with the code of their
    /// element (at the end when there is none). gegevens[0], when given, is a factor on the merged quantities.
    /// errLineNr, dcode and uurlooncode tell the first line with a code that was used twice.
    /// </summary>
    public BOpdracht? Samenvoegen(decimal[] gegevens, IBegroting referentie, int sorteerKolom, out int errLineNr, out string dcode, out string uurlooncode) =>
        Samenvoegen(gegevens, referentie, sorteerKolom, out errLineNr, out dcode, out uurlooncode, true, true);

    public BOpdracht? Samenvoegen(decimal[] gegevens, IBegroting referentie, int sorteerKolom, out int errLineNr, out string dcode, out string uurlooncode, bool hoeveelhedenOptellen, bool nieuweRegelsToevoegen)
    {
        errLineNr = -1;
        dcode = string.Empty;
        uurlooncode = string.Empty;
        Stu.LeesStructuurRegels();
        referentie._Stu.LeesStructuurRegels();
        double factor = gegevens is { Length: > 0 } && gegevens[0] != 0 ? (double)gegevens[0] : 1.0;
        AantalGewijzigdeGegevens = 0;

        var hier = new Dictionary<string, int>();
        for (int i = 1; i < Stu._Aantal; i++)
        {
            string sleutel = Code(Stu[i]._Regel, sorteerKolom);
            if (sleutel.Length == 0) continue;
            if (hier.ContainsKey(sleutel) && errLineNr < 0)
            {
                errLineNr = i;
                dcode = sleutel;
                uurlooncode = Stu[i]._Regel?.GeefString(BBegrotingsRegel.EGegeven.Uurloon_Code, false) ?? string.Empty;
            }
            hier[sleutel] = i;
        }

        m_Begroting.GroepeerOpdrachten();
        var teKopieren = new Dictionary<int, BSelectie>();
        var gekopieerd = new HashSet<int>();
        for (int i = 1; i < referentie._Stu._Aantal; i++)
        {
            var bron = referentie._Stu[i]._Regel;
            string sleutel = Code(bron, sorteerKolom);
            if (sleutel.Length > 0 && hier.TryGetValue(sleutel, out int doel))
            {
                if (!hoeveelhedenOptellen) continue;
                double hvh = bron!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out bool geen);
                if (geen || hvh == 0) continue;
                double oud = Stu[doel]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _);
                m_Begroting.WijzigDoubleBgrRegel(doel, BBegrotingsRegel.EGegeven.Hoeveelheid, oud + hvh * factor);
                AantalGewijzigdeGegevens++;
            }
            // A line under a line that is copied already comes with it.
            else if (nieuweRegelsToevoegen && gekopieerd.Add(i) && !gekopieerd.Contains(referentie._Stu.ZoekParent(i)))
            {
                int ouder = referentie._Stu.ZoekParent(i);
                int elementId = ouder > 0 && hier.TryGetValue(Code(referentie._Stu[ouder]._Regel, sorteerKolom), out int e) && Stu[e]._Tpe == EOnderbouwing.Element ? Stu[e]._Id : 0;
                if (!teKopieren.TryGetValue(elementId, out var selectie)) teKopieren[elementId] = selectie = new BSelectie();
                selectie.Toevoegen(i);
                AantalGewijzigdeGegevens++;
            }
        }
        foreach (var naar in teKopieren)
        {
            int e = naar.Key == 0 ? -1 : Stu.ZoekElement(naar.Key);
            if (e < 0) m_Begroting.KopieerBegrotingsRegels(referentie, naar.Value, -1, 1, true);
            else m_Begroting.KopieerBegrotingsRegels(new BBegroting.BKopieerBgrRegels(referentie, naar.Value) { _DoelIndex = Stu.EindeElement(e) - 1, NaarHetzelfdeNiveau = true, PrtIdDoel = naar.Key });
        }
        return Afsluiten("Samenvoegen");
    }

    #endregion

    #region actualiseren

    /// <summary>The monitoring (administration) codes, compared together when the dialog asks for all of them.</summary>
    private static readonly int[] s_Bewakingscodes =
    {
        (int)BBegrotingsRegel.EGegeven.BwcArb, (int)BBegrotingsRegel.EGegeven.BwcMta,
        (int)BBegrotingsRegel.EGegeven.BwcMte, (int)BBegrotingsRegel.EGegeven.BwcOda,
    };

    /// <summary>
    /// Updates lines from a reference estimate: each line of the selection whose code in column
    /// sorteerKolom (only codes matching the mask) and whose extra compare codes (vergelijkKolommen:
    /// a column, -1 none, -2 all monitoring codes) equal those of a reference line gets the values of
    /// the update columns (actualiseerKolommen) of that line. The settings are those of
    /// TradBegrActualiseerDlg: 0 ignore case, 2 the control code, 3 the hourly wages of the wage
    /// codes taken over, 4 cost items too (else only elements), 5 the quantities, 6 the supplier's
    /// gross price. Returns the command, or null when nothing changed.
    /// </summary>
    public BOpdracht? Actualiseren(BSelectie? selectie, bool[] instellingen, List<int> actualiseerKolommen, List<int> vergelijkKolommen,
        string masker, IBegroting referentie, int sorteerKolom, bool alleenLeeg)
    {
        bool Aan(int i) => instellingen is { } && i < instellingen.Length && instellingen[i];
        Stu.LeesStructuurRegels();
        referentie._Stu.LeesStructuurRegels();
        selectie ??= new BSelectie(0, Stu._Aantal);
        var sleutelKolommen = new List<int> { sorteerKolom };
        foreach (int k in vergelijkKolommen ?? new List<int>())
            sleutelKolommen.AddRange(k == -2 ? s_Bewakingscodes : k >= 0 ? new[] { k } : Array.Empty<int>());
        var kolommen = new List<int>(actualiseerKolommen ?? new List<int>());
        if (Aan(2)) kolommen.Add((int)BBegrotingsRegel.EGegeven.Stuurcode);
        if (Aan(5)) kolommen.Add((int)BBegrotingsRegel.EGegeven.Hoeveelheid);
        AantalGewijzigdeGegevens = 0;
        AantalExtraGewijzigdeGegevens = 0;

        string Sleutel(IBegrotingsRegel? r)
        {
            string s = string.Join("|", sleutelKolommen.Select(k => Code(r, k)));
            return Aan(0) ? s.ToUpperInvariant() : s;
        }
        var bronnen = new Dictionary<string, IBegrotingsRegel>();
        for (int i = 1; i < referentie._Stu._Aantal; i++)
        {
            var r = referentie._Stu[i]._Regel;
            if (r == null) continue;
            string s = Sleutel(r);
            if (Code(r, sorteerKolom).Length > 0 && !bronnen.ContainsKey(s)) bronnen[s] = r;
        }

        m_Begroting.GroepeerOpdrachten();
        foreach (int i in selectie.GeefIndexen().ToList())
        {
            if (i <= 0 || i >= Stu._Aantal) continue;
            var regel = Stu[i]._Regel;
            if (regel == null || (regel is BKostenpost && !Aan(4)) || !VoldoetAanMasker(Code(regel, sorteerKolom), masker, Aan(0))) continue;
            if (!bronnen.TryGetValue(Sleutel(regel), out var bron) || bron._OnderbouwingType != regel._OnderbouwingType) continue;
            foreach (int k in kolommen)
            {
                var g = (BBegrotingsRegel.EGegeven)k;
                if (alleenLeeg && regel.GeefString(g, false).Trim().Length > 0) continue;
                double d = bron.GeefDouble(g, out bool geenGetal);
                bool gewijzigd;
                if (!geenGetal && !regel.GeefDouble(g, out bool geen2).Equals(d) && !geen2)
                {
                    m_Begroting.WijzigDoubleBgrRegel(i, g, d);
                    gewijzigd = true;
                }
                else
                {
                    string nieuw = bron.GeefString(g, false);
                    gewijzigd = nieuw != regel.GeefString(g, false);
                    if (gewijzigd) m_Begroting.WijzigStringBgrRegel(true, i, g, nieuw, null, out _);
                }
                if (gewijzigd)
                {
                    AantalGewijzigdeGegevens++;
                    if (BBegrotingsRegel.IsMiddelGegeven(g)) AantalExtraGewijzigdeGegevens++;
                }
                if (g == BBegrotingsRegel.EGegeven.Uurloon_Code && Aan(3)) UurloonOvernemen(referentie, bron.GeefString(g, false));
            }
            if (Aan(6) && regel is BKostenpost { _Middel: { } middel } && bron is BKostenpost { _Middel: { } bronMiddel }
                && middel._LevBrutoMateriaalPrijs != bronMiddel._LevBrutoMateriaalPrijs)
            {
                m_Begroting.WijzigEigenschap("Bruto prijs leverancier", () => middel._LevBrutoMateriaalPrijs, v => middel._LevBrutoMateriaalPrijs = v, bronMiddel._LevBrutoMateriaalPrijs);
                AantalGewijzigdeGegevens++;
            }
        }
        var opdracht = Afsluiten("Actualiseren");
        return AantalGewijzigdeGegevens > 0 ? opdracht : null;
    }

    /// <summary>Gives this estimate the hourly wage the reference has for the code (added when it has none).</summary>
    private void UurloonOvernemen(IBegroting referentie, string ulnCde)
    {
        var bron = referentie.GeefUurloonBVzl().GeefUurloonB(ulnCde);
        var eigen = m_Begroting.GeefUurloonBVzl().GeefUurloonB(ulnCde);
        if (bron == null || eigen?._Bdr.Waarde == bron._Bdr.Waarde) return;
        if (eigen == null) m_Begroting.OpdrachtUitvoeren(new BMaakUlnRegel(ulnCde, bron._Oms, new BBedrag(m_Begroting._VltId, bron._Bdr.Waarde), 0), true);
        else m_Begroting.WijzigEigenschap("Uurloon", () => eigen._Bdr.Waarde, v => m_Begroting.GeefUurloonBVzl().WijzigUurloon(ulnCde, v), bron._Bdr.Waarde);
        AantalExtraGewijzigdeGegevens++;
    }

    #endregion

    #region genereren

    /// <summary>The command made by Genereren; OpdrachtOnderbroken when nothing could be generated.</summary>
    public class BGenererenNieuw : BOpdracht
    {
        private readonly BOpdracht? m_Groep;

        public BGenererenNieuw(BOpdracht? groep, bool onderbroken)
        {
            m_Groep = groep;
            OpdrachtOnderbroken = onderbroken;
            _Omschrijving = "Genereren";
        }

        public bool OpdrachtOnderbroken { get; }

        protected override bool Doen()
        {
            m_Groep?.OpnieuwUitvoeren();
            return true;
        }

        protected override void Herstellen() => m_Groep?.OngedaanMaken();
    }

    /// <summary>
    /// Generates the build-up of elements from a reference estimate (the elements book), as
    /// TradBegrGenereerDlg sets it: niveaus[0] is the element level, niveaus[1] the code column.
    /// Every element of this estimate on that level whose code matches the pattern (setting 4:
    /// ignoring case) and is an element of the reference gets the lines under that reference
    /// element. An element that has lines already is only done with setting 5 (overwrite): its
    /// lines are replaced, or with setting 3 the reference lines whose code it lacks are added.
    /// With setting 5, setting 8 gives the element the quantity of the reference element; setting
    /// 7 gives the wage codes of the copied cost items the reference's hourly wage. Cost items
    /// take the resource of this estimate with the same code where it has one.
    /// </summary>
    public BOpdracht? Genereren(IBegroting referentie, bool[] instellingen, int[] niveaus, string zoekPatroon)
    {
        bool Aan(int i) => instellingen is { } && i < instellingen.Length && instellingen[i];
        Stu.LeesStructuurRegels();
        var refStu = referentie._Stu;
        refStu.LeesStructuurRegels();
        int niveau = niveaus is { Length: > 0 } ? niveaus[0] : 1;
        int kolom = niveaus is { Length: > 1 } && niveaus[1] >= 0 ? niveaus[1] : 0;
        string Sleutel(IBegrotingsRegel? r) => Aan(4) ? Code(r, kolom).ToUpperInvariant() : Code(r, kolom);
        var bronnen = new Dictionary<string, int>();
        for (int i = 1; i < refStu._Aantal; i++)
            if (refStu[i]._Tpe == EOnderbouwing.Element && Code(refStu[i]._Regel, kolom).Length > 0 && !bronnen.ContainsKey(Sleutel(refStu[i]._Regel)))
                bronnen[Sleutel(refStu[i]._Regel)] = i;
        var doelen = Enumerable.Range(1, Stu._Aantal - 1).Where(i => Stu[i]._Tpe == EOnderbouwing.Element && Stu.GeefNiveau(i) == niveau
            && VoldoetAanMasker(Code(Stu[i]._Regel, kolom), zoekPatroon, Aan(4)) && bronnen.ContainsKey(Sleutel(Stu[i]._Regel))).Select(i => Stu[i]._Id).ToList();
        AantalGewijzigdeGegevens = 0;
        m_Begroting.GroepeerOpdrachten();
        foreach (int id in doelen)
        {
            int e = Stu.ZoekElement(id);
            int bron = bronnen[Sleutel(Stu[e]._Regel)];
            var kinderen = Enumerable.Range(e + 1, Stu.EindeElement(e) - e - 1).Where(i => Stu[i]._PrtId == id).ToList();
            if (kinderen.Count > 0 && !Aan(5)) continue;
            var bestaand = new HashSet<string>(kinderen.Select(i => Sleutel(Stu[i]._Regel)));
            var selectie = new BSelectie();
            for (int i = bron + 1; i < refStu.EindeElement(bron); i++)
                if (refStu[i]._PrtId == refStu[bron]._Id && !(Aan(3) && bestaand.Contains(Sleutel(refStu[i]._Regel)))) selectie.Toevoegen(i);
            if (!Aan(3))
                for (int j = kinderen.Count - 1; j >= 0; j--) m_Begroting.VerwijderBegrotingsRegel(kinderen[j], EBgrRegelVerwijderen.Normaal);
            if (Aan(5) && Aan(8))
                m_Begroting.WijzigDoubleBgrRegel(e, BBegrotingsRegel.EGegeven.Hoeveelheid, refStu[bron]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _));
            if (!selectie.IsLeeg())
                m_Begroting.KopieerBegrotingsRegels(new BBegroting.BKopieerBgrRegelsUMCRefAltF(referentie, selectie) { _DoelIndex = Stu.EindeElement(e) - 1, NaarHetzelfdeNiveau = true, PrtIdDoel = id });
            if (Aan(7))
                foreach (int i in selectie.GeefIndexen())
                    for (int j = i; j < refStu.EindeElement(i); j++)
                        if (refStu[j]._Regel is BKostenpost { _Middel: { } m }) UurloonOvernemen(referentie, m._UlnCde);
            AantalGewijzigdeGegevens++;
        }
        if (AantalGewijzigdeGegevens == 0) return new BGenererenNieuw(m_Begroting.GroepeerOpdrachten("Genereren"), true);
        return new BGenererenNieuw(Afsluiten("Genereren"), false);
    }

    #endregion

    #region alternatieven

    /// <summary>Gives every line of the selection without an alternative code the code "A" + its number.</summary>
    public BOpdracht? AltToevoegen(BSelectie selectie)
    {
        m_Begroting.GroepeerOpdrachten();
        AantalGewijzigdeGegevens = 0;
        int n = 1;
        foreach (int i in selectie.GeefIndexen().ToList())
        {
            if (i <= 0 || i >= Stu._Aantal || Stu[i]._Regel is not IBegrotingsRegel r) continue;
            if (r.GeefString(BBegrotingsRegel.EGegeven.AltCde, false).Trim().Length > 0) continue;
            m_Begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.AltCde, $"A{n++:0000}", null, out _);
            AantalGewijzigdeGegevens++;
        }
        return Afsluiten("Alternatieven toevoegen");
    }

    /// <summary>
    /// For the lines of the selection with an alternative code: count them, remove their codes, or
    /// set their quantities to zero.
    /// </summary>
    public BOpdracht? AltVerwijderen(EAltVerw wijze, BSelectie selectie)
    {
        var regels = selectie.GeefIndexen().Where(i => i > 0 && i < Stu._Aantal && Stu[i]._Regel != null
            && Stu[i]._Regel!.GeefString(BBegrotingsRegel.EGegeven.AltCde, false).Trim().Length > 0).ToList();
        AantalGewijzigdeGegevens = regels.Count;
        if (wijze == EAltVerw.Tellen || regels.Count == 0) return null;
        m_Begroting.GroepeerOpdrachten();
        foreach (int i in regels)
        {
            if (wijze == EAltVerw.Verwijderen) m_Begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.AltCde, string.Empty, null, out _);
            else m_Begroting.WijzigDoubleBgrRegel(i, BBegrotingsRegel.EGegeven.Hoeveelheid, 0);
        }
        return Afsluiten("Alternatieven");
    }

    #endregion

    #region omzetten

    /// <summary>
    /// Makes a working estimate as TradBegrWerkbegrotingDlg sets it: settings 1-3 tell how the
    /// surcharge per cost kind (the factors of a resource) is processed: not, into the hour norm
    /// and prices of the resource, or into the quantities of its cost items; settings 4-6 the same
    /// for the quantity surcharge (the quantity factor of a cost item; into the norm and prices
    /// only where all cost items of the resource have the same factor). A processed surcharge
    /// becomes 1, so the amounts stay the same.
    /// </summary>
    public BOpdracht? Werkbegroting(bool[] instellingen)
    {
        bool Aan(int i) => instellingen is { } && i < instellingen.Length && instellingen[i];
        static double F(double f) => f == 0 ? 1.0 : f;
        Stu.LeesStructuurRegels();
        m_Begroting.GroepeerOpdrachten();
        AantalGewijzigdeGegevens = 0;
        var posten = Enumerable.Range(1, Stu._Aantal - 1).Where(i => Stu[i]._Regel is BKostenpost { _Middel: not null });
        foreach (var groep in posten.GroupBy(i => ((BKostenpost)Stu[i]._Regel!)._Middel))
        {
            var m = groep.Key;
            var factoren = groep.Select(i => F(((BKostenpost)Stu[i]._Regel!)._FacHvh)).Distinct().ToList();
            foreach (int i in groep)
            {
                var kp = (BKostenpost)Stu[i]._Regel!;
                if (F(kp._FacHvh) == 1 || !(Aan(6) || Aan(5) && factoren.Count == 1)) continue;
                if (Aan(6)) m_Begroting.WijzigDoubleBgrRegel(i, BBegrotingsRegel.EGegeven.Hoeveelheid, kp._Hvh * F(kp._FacHvh));
                m_Begroting.WijzigDoubleBgrRegel(i, BBegrotingsRegel.EGegeven.FactorHoeveelheid, 1);
                AantalGewijzigdeGegevens++;
            }
            if (Aan(5) && factoren.Count == 1 && factoren[0] != 1) Schalen(m, factoren[0], factoren[0], factoren[0], factoren[0], false);
            if (!m._HeeftOpslag) continue;
            if (Aan(2)) Schalen(m, F(m._FacArb), F(m._FacMta), F(m._FacMte), F(m._FacOda), true);
            if (!Aan(3)) continue;
            foreach (int i in groep)
            {
                var kp = (BKostenpost)Stu[i]._Regel!;
                double zonder = new[] { EKst.Arbeid, EKst.Materiaal, EKst.Materieel, EKst.Onderaanneming }.Sum(k => kp.GeefXtoKst(EXto.Netto, k).Waarde / F(m.GeefFactor(k)));
                if (zonder != 0) m_Begroting.WijzigDoubleBgrRegel(i, BBegrotingsRegel.EGegeven.Hoeveelheid, kp._Hvh * kp.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde / zonder);
            }
            Schalen(m, 1, 1, 1, 1, true);
        }
        return Afsluiten("Werkbegroting");
    }

    /// <summary>Multiplies the hour norms and prices of a resource, as one change; with factorenEen its factors per cost kind become 1.</summary>
    private void Schalen(BMiddel m, double norm, double mta, double mte, double oda, bool factorenEen)
    {
        m_Begroting.WijzigEigenschap("Werkbegroting",
            () => (m._UurNrm, m._Untnrmbb, m._Untnrmbl, m._Untnrmne, m._Untnrmnr, m._PrsMta, m._PrsMte, m._PrsOda, m._FacArb, m._FacMta, m._FacMte, m._FacOda),
            w => { (m._UurNrm, m._Untnrmbb, m._Untnrmbl, m._Untnrmne, m._Untnrmnr, m._PrsMta, m._PrsMte, m._PrsOda, m._FacArb, m._FacMta, m._FacMte, m._FacOda) = w; m.Gewijzigd(); },
            (m._UurNrm * norm, m._Untnrmbb * norm, m._Untnrmbl * norm, m._Untnrmne * norm, m._Untnrmnr * norm, m._PrsMta * mta, m._PrsMte * mte, m._PrsOda * oda,
                factorenEen ? 1.0 : m._FacArb, factorenEen ? 1.0 : m._FacMta, factorenEen ? 1.0 : m._FacMte, factorenEen ? 1.0 : m._FacOda), true);
        AantalGewijzigdeGegevens++;
    }

    public BOpdracht NaarElementen() => m_Begroting.WijzigBgrTpe(EBgrTpe.Element);

    public BOpdracht NaarTraditioneel() => m_Begroting.WijzigBgrTpe(EBgrTpe.Traditioneel);

    #endregion

    #region afgeleide begrotingen

    /// <summary>
    /// A new estimate (a resource list) with one cost item per resource, each under an element
    /// with the resource's code. With eltUitRef the elements take the description of the
    /// reference element of that code; with eltAlsCmt a comment line is used instead of an
    /// element; with eltMidNietOvernemen the resource is not taken over when the reference has it.
    /// </summary>
    public IBegroting MaakMiddelBgr(IBegroting? referentie, List<BMiddel> middelen, bool eltUitRef = false, bool eltAlsCmt = false, bool eltMidNietOvernemen = false)
    {
        var bgr = new BBegroting(m_Begroting._Naam, m_Begroting._BasisValuta, new BegrotingMaxIdBepaler());
        foreach (var u in m_Begroting.GeefUurloonBVzl()._Vzl) bgr.GeefUurloonBVzl().ToevoegenUurloon(u);
        bgr.RegistreerOpdrachten(false);
        BElement? vorige = null;
        foreach (var middel in middelen ?? new List<BMiddel>())
        {
            if (eltMidNietOvernemen && referentie?.GeefMiddel(middel._MidCde) != null) continue;
            string oms = middel._Oms;
            if (eltUitRef && referentie != null)
            {
                int r = Enumerable.Range(1, referentie._Stu._Aantal - 1).FirstOrDefault(i => referentie._Stu[i]._Tpe == EOnderbouwing.Element && Code(referentie._Stu[i]._Regel, 0) == middel._MidCde);
                if (r > 0) oms = referentie._Stu[r]._Regel!._Omschrijving;
            }
            if (eltAlsCmt)
            {
                var cmt = new BCommentaar(bgr.GeefVolgendId(), middel._MidCde, oms, 0, string.Empty, string.Empty) { _BgrGezant = bgr._Gezant };
                var cr = new BStructuurRegel(cmt._Id, EOnderbouwing.Commentaar, bgr._REl._Id);
                cr.SetRegel(cmt);
                bgr.OpdrachtUitvoeren(new BBegroting.BInvoegenRegels(bgr._Stu._Aantal, new[] { cr }, "Commentaar"), false);
                int prt = bgr._REl._Id;
                var m0 = middel.Kopie(bgr.GeefVolgendId());
                m0.MiddelGewijzigdFunctie(bgr.MiddelGewijzigd);
                bgr._Mid._Lijst.Add(m0);
                var kp0 = new BKostenpost(bgr.GeefVolgendId(), m0, bgr.BegrotingsValuta) { _BgrGezant = bgr._Gezant };
                var kr = new BStructuurRegel(kp0._Id, EOnderbouwing.Kostenpost, prt);
                kr.SetRegel(kp0);
                bgr.OpdrachtUitvoeren(new BBegroting.BInvoegenRegels(bgr._Stu._Aantal, new[] { kr }, "Kostenpost"), false);
                continue;
            }
            var elt = vorige = vorige == null ? bgr.MaakElement(0, true) : bgr.MaakElement(bgr._Stu.ZoekElement(vorige._Id), false);
            elt._CclCde = middel._MidCde;
            elt._Omschrijving = oms;
            var m = middel.Kopie(bgr.GeefVolgendId());
            m.MiddelGewijzigdFunctie(bgr.MiddelGewijzigd);
            bgr._Mid._Lijst.Add(m);
            var kp = new BKostenpost(bgr.GeefVolgendId(), m, bgr.BegrotingsValuta) { _BgrGezant = bgr._Gezant };
            var regel = new BStructuurRegel(kp._Id, EOnderbouwing.Kostenpost, elt._Id);
            regel.SetRegel(kp);
            bgr.OpdrachtUitvoeren(new BBegroting.BInvoegenRegels(bgr._Stu.EindeElement(bgr._Stu.ZoekElement(elt._Id)), new[] { regel }, "Kostenpost"), false);
        }
        bgr.RegistreerOpdrachten(true);
        bgr.Rekenen(ERekendiepte.Alles);
        return bgr;
    }

    /// <summary>
    /// Builds an estimate ordered by the codes of a reference: each cost item is put under a copy
    /// of the reference element with the same code (the code is the value of the column named by
    /// volgensCode, of the cost line or of its resource).
    /// </summary>
    public class BCodeBegroting
    {
        private readonly IList<BKostenpost> m_Kostenposten;
        private readonly IBegroting m_Referentie;
        private readonly IBegroting m_Doel;
        private readonly string m_VolgensCode;

        /// <param name="volgensCode">Name of the column that gives each cost item its code: a column of
        /// the cost line, or else a column of its resource (e.g. the resource code).</param>
        public BCodeBegroting(IList<BKostenpost> kostenposten, IBegroting referentie, IBegroting doel, string volgensCode)
        {
            m_Kostenposten = kostenposten;
            m_Referentie = referentie;
            m_Doel = doel;
            m_VolgensCode = volgensCode;
        }

        /// <summary>
        /// The new estimate. With middelenVanuitKostenpost the resource data come from the cost
        /// item (else from the reference resource of the same code); with kostenpostZonderCodeOverslaan
        /// items without a code are left out.
        /// </summary>
        public IBegroting MaakBegroting(bool middelenVanuitKostenpost, bool kostenpostZonderCodeOverslaan)
        {
            var bgr = new BBegroting(m_Doel._Naam, m_Doel._BasisValuta, new BegrotingMaxIdBepaler());
            foreach (var u in m_Doel.GeefUurloonBVzl()._Vzl) bgr.GeefUurloonBVzl().ToevoegenUurloon(u);
            bgr.RegistreerOpdrachten(false);
            var elementen = new Dictionary<string, int>();
            foreach (var kp in m_Kostenposten)
            {
                string code = GeefCode(kp).Trim();
                if (code.Length == 0 && kostenpostZonderCodeOverslaan) continue;
                if (!elementen.TryGetValue(code, out int eltId))
                {
                    var elt = elementen.Count == 0 ? bgr.MaakElement(0, true) : bgr.MaakElement(bgr._Stu.ZoekElement(elementen.Values.Last()), false);
                    elt._CclCde = code;
                    int r = Enumerable.Range(1, Math.Max(0, m_Referentie._Stu._Aantal - 1)).FirstOrDefault(i => m_Referentie._Stu[i]._Tpe == EOnderbouwing.Element && m_Referentie._Stu[i]._Regel?._CclCde.Trim() == code);
                    elt._Omschrijving = r > 0 ? m_Referentie._Stu[r]._Regel!._Omschrijving : code;
                    eltId = elt._Id;
                    elementen[code] = eltId;
                }
                var bron = middelenVanuitKostenpost ? kp._Middel : m_Referentie.GeefMiddel(kp._Middel?._MidCde ?? string.Empty) ?? kp._Middel;
                var m = bron!.Kopie(bgr.GeefVolgendId());
                m.MiddelGewijzigdFunctie(bgr.MiddelGewijzigd);
                bgr._Mid._Lijst.Add(m);
                var nieuw = kp.Kopie(bgr.GeefVolgendId(), m);
                nieuw._BgrGezant = bgr._Gezant;
                var regel = new BStructuurRegel(nieuw._Id, EOnderbouwing.Kostenpost, eltId);
                regel.SetRegel(nieuw);
                int waar = bgr._Stu.EindeElement(bgr._Stu.ZoekElement(eltId));
                bgr.OpdrachtUitvoeren(new BBegroting.BInvoegenRegels(waar, new[] { regel }, "Kostenpost"), false);
            }
            bgr.RegistreerOpdrachten(true);
            bgr.Rekenen(ERekendiepte.Alles);
            return bgr;
        }

        /// <summary>The value of the volgensCode column for a cost item; without a column name its resource code.</summary>
        private string GeefCode(BKostenpost kp)
        {
            if (!string.IsNullOrEmpty(m_VolgensCode))
            {
                foreach (BBegrotingsRegel.EGegeven g in Enum.GetValues(typeof(BBegrotingsRegel.EGegeven)))
                {
                    if (string.Equals(BBegrotingsRegel.GeefKolomNaam((int)g), m_VolgensCode, StringComparison.OrdinalIgnoreCase))
                        return kp.GeefString(g, true);
                }
                foreach (Tabel_Middelen k in Enum.GetValues(typeof(Tabel_Middelen)))
                {
                    if (string.Equals(k.ToString(), m_VolgensCode, StringComparison.OrdinalIgnoreCase))
                        return BMiddelen.GeefTekst(kp._Middel, k, null);
                }
            }
            return kp._Middel?._MidCde ?? string.Empty;
        }
    }

    #endregion

    #region hoeveelheden doorrekenen

    /// <summary>
    /// Carries quantities through the structure: the quantity of each cost item with a variable
    /// carry-through indicator becomes its own quantity times the quantities of the elements above
    /// it (AlleenGeldig: only where that product is a valid, non-zero number), or (HoeveelheidZoAlsIngevoerd)
    /// the estimate is only calculated with the quantities as entered.
    /// </summary>
    public class BHoeveelhedenDoorrekenen
    {
        public enum EMethode
        {
            AlleenGeldig,
            HoeveelheidZoAlsIngevoerd
        }

        private readonly IBegroting m_Begroting;
        private readonly EMethode m_Methode;

        public BHoeveelhedenDoorrekenen(IBegroting begroting, EMethode methode)
        {
            m_Begroting = begroting;
            m_Methode = methode;
        }

        public int AantalGewijzigd { get; private set; }

        public void Uitvoeren(object? aanroeper)
        {
            AantalGewijzigd = 0;
            if (m_Methode == EMethode.AlleenGeldig)
            {
                var stu = m_Begroting._Stu;
                stu.LeesStructuurRegels();
                for (int i = 1; i < stu._Aantal; i++)
                {
                    if (stu[i]._Regel is not BKostenpost kp || kp._Dri != EDri.Variabel) continue;
                    double factor = 1.0;
                    foreach (var p in stu.ZoekAlleParents(i))
                        if (p._Regel is BElement e && e != m_Begroting._REl && e._Hvh != 0) factor *= e._Hvh;
                    if (factor == 1.0 || double.IsNaN(factor) || double.IsInfinity(factor)) continue;
                    kp._FacHvh = factor;
                    AantalGewijzigd++;
                }
            }
            m_Begroting.Rekenen(ERekendiepte.Alles);
        }
    }

    #endregion
}
