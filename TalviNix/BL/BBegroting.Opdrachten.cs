using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;
using TalviNix.UI.Begroting;

namespace TalviNix.BL;

public partial class BBegroting
{
    #region opdrachtenbeheer

    public bool IsGewijzigd() => _OpdrachtVzl._IsGewijzigd;

    /// <summary>After reading or saving: no unsaved changes, every line and resource as stored.</summary>
    public void ZetMutatiestatusOngewijzigd()
    {
        _OpdrachtVzl.Wissen(true);
        foreach (var r in m_Stu.Lijst) (r._Regel as BBegrotingsRegel)?.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
        foreach (var m in _Mid._Lijst) m.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
    }

    public void RegistreerOpdrachten(bool registreren) => _OpdrachtVzl._Registreren = registreren;

    public void GewijzigdGeenOpdracht() => _OpdrachtVzl.Gewijzigd();

    public bool GroepeerOpdrachten() => _OpdrachtVzl.GroepeerOpdrachten();

    public BOpdracht? GroepeerOpdrachten(string omschrijving) => _OpdrachtVzl.GroepeerOpdrachten(omschrijving);

    public BOpdracht? GroepeerOpdrachten(EViewKey view, string omschrijving) => _OpdrachtVzl.GroepeerOpdrachten(view, omschrijving);

    public BOpdracht? GroepeerOpdrachten(BContext? context, string omschrijving) => _OpdrachtVzl.GroepeerOpdrachten(context, omschrijving);

    /// <summary>Does a command on this estimate and keeps it for undo.</summary>
    public bool Uitvoeren(BOpdracht opdracht) => OpdrachtUitvoeren(opdracht, true);

    public bool OpdrachtUitvoeren(BOpdracht opdracht) => OpdrachtUitvoeren(opdracht, true);

    public bool OpdrachtUitvoeren(BOpdracht opdracht, bool registreren)
    {
        if (_OpdrachtValidator != null && !_OpdrachtValidator.ValideerOpdracht(opdracht)) return false;
        if (!opdracht.Uitvoeren(this)) return false;
        if (registreren) _OpdrachtVzl.Aanmelden(opdracht);
        else _OpdrachtVzl.Gewijzigd();
        return true;
    }

    public void OpdrachtAanmelden(BOpdracht opdracht) => _OpdrachtVzl.Aanmelden(opdracht);

    /// <summary>Does a command made here and returns it.</summary>
    private BOpdracht Doe(BOpdracht opdracht, bool registreren = true)
    {
        OpdrachtUitvoeren(opdracht, registreren);
        return opdracht;
    }

    /// <summary>A property change of the estimate: set to the new value, back to the old one on undo.</summary>
    internal BOpdracht WijzigEigenschap<T>(string omschrijving, Func<T> lees, Action<T> zet, T nieuw, bool rekenen = false) =>
        Doe(new BWijzigEigenschap<T>(this, omschrijving, lees, zet, nieuw, rekenen));

    private sealed class BWijzigEigenschap<T> : BOpdracht
    {
        private readonly BBegroting m_Begroting;
        private readonly Func<T> m_Lees;
        private readonly Action<T> m_Zet;
        private readonly T m_Nieuw;
        private readonly bool m_Rekenen;
        private T m_Oud = default!;

        public BWijzigEigenschap(BBegroting begroting, string omschrijving, Func<T> lees, Action<T> zet, T nieuw, bool rekenen)
        {
            m_Begroting = begroting;
            _Omschrijving = omschrijving;
            m_Lees = lees;
            m_Zet = zet;
            m_Nieuw = nieuw;
            m_Rekenen = rekenen;
        }

        protected override bool Doen()
        {
            m_Oud = m_Lees();
            m_Zet(m_Nieuw);
            if (m_Rekenen) m_Begroting.Rekenen(ERekendiepte.Alles);
            return true;
        }

        protected override void Herstellen()
        {
            m_Zet(m_Oud);
            if (m_Rekenen) m_Begroting.Rekenen(ERekendiepte.Alles);
        }
    }

    #endregion

    #region regelgegevens

    /// <summary>
    /// Changes one datum of the line at a structure index. Undo puts the old value back; the
    /// estimate is calculated after the change and after undo and redo.
    /// </summary>
    public class BWijzigRegelGegeven : BOpdracht
    {
        private readonly int m_StuIndex;
        private readonly BBegrotingsRegel.EGegeven m_Gegeven;
        private readonly object m_Waarde;
        private object? m_Oud;

        public BWijzigRegelGegeven(int stuIndex, BBegrotingsRegel.EGegeven gegeven, object waarde)
        {
            m_StuIndex = stuIndex;
            m_Gegeven = gegeven;
            m_Waarde = waarde;
            _Omschrijving = BBegrotingsRegel.GeefKolomNaam((int)gegeven) + " wijzigen";
            _Context = new BContext { _RegelNummer = stuIndex };
        }

        /// <summary>Set when a text could not be taken as value of the datum.</summary>
        public bool _Melding { get; private set; }

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            if (Begroting.GeefBegrotingsRegel(m_StuIndex) is not BBegrotingsRegel regel) return false;
            m_Oud = regel.GeefWaardeObject(m_Gegeven);
            bool gewijzigd;
            switch (m_Waarde)
            {
                case string s:
                    gewijzigd = regel.WijzigString(m_Gegeven, s, out bool melding);
                    _Melding = melding;
                    break;
                case DateTime d:
                    gewijzigd = regel.WijzigDatum(m_Gegeven, d);
                    break;
                default:
                    gewijzigd = regel.WijzigDouble(m_Gegeven, Convert.ToDouble(m_Waarde));
                    break;
            }
            if (gewijzigd) Begroting.RegelGewijzigd(m_StuIndex);
            return gewijzigd;
        }

        protected override void Herstellen()
        {
            if (Begroting.GeefBegrotingsRegel(m_StuIndex) is not BBegrotingsRegel regel) return;
            regel.ZetWaardeObject(m_Gegeven, m_Oud);
            Begroting.RegelGewijzigd(m_StuIndex);
        }
    }

    /// <summary>Marks the line and the elements above it changed and calculates the estimate.</summary>
    internal void RegelGewijzigd(int stuIndex)
    {
        if (stuIndex >= 0 && stuIndex < m_Stu._Aantal)
        {
            m_Stu[stuIndex]._Herberekenen = true;
            foreach (var p in m_Stu.ZoekAlleParents(stuIndex)) m_Stu.GewijzigdElement(p._Id);
            if (m_Stu[stuIndex]._Tpe == EOnderbouwing.Element) m_Stu.GewijzigdElement(m_Stu[stuIndex]._Id);
        }
        Rekenen(ERekendiepte.Alles);
    }

    public BOpdracht WijzigStringBgrRegel(bool registreren, int stuIndex, BBegrotingsRegel.EGegeven gegeven, string waarde, BContext? context, out bool melding)
    {
        var opdracht = new BWijzigRegelGegeven(stuIndex, gegeven, waarde ?? string.Empty);
        opdracht.SetView(context);
        Doe(opdracht, registreren);
        melding = opdracht._Melding;
        return opdracht;
    }

    public BOpdracht WijzigDoubleBgrRegel(int stuIndex, BBegrotingsRegel.EGegeven gegeven, double waarde) =>
        WijzigDoubleBgrRegel(stuIndex, gegeven, waarde, true);

    public BOpdracht WijzigDoubleBgrRegel(int stuIndex, BBegrotingsRegel.EGegeven gegeven, double waarde, bool registreren) =>
        Doe(new BWijzigRegelGegeven(stuIndex, gegeven, waarde), registreren);

    public BOpdracht WijzigIntegerBgrRegel(int stuIndex, BBegrotingsRegel.EGegeven gegeven, int waarde) =>
        Doe(new BWijzigRegelGegeven(stuIndex, gegeven, (double)waarde));

    public BOpdracht WijzigDatumBgrRegel(int stuIndex, BBegrotingsRegel.EGegeven gegeven, DateTime waarde) =>
        Doe(new BWijzigRegelGegeven(stuIndex, gegeven, waarde));

    /// <summary>Changes the code of a cost item's resource.</summary>
    public void WijzigMidCde(BKostenpost kostenpost, string midCde, out bool gewijzigd)
    {
        int index = m_Stu.ZoekId(kostenpost._Id);
        gewijzigd = false;
        if (index < 0 || kostenpost._Middel == null || kostenpost._Middel._MidCde == (midCde ?? string.Empty)) return;
        Doe(new BWijzigRegelGegeven(index, BBegrotingsRegel.EGegeven.Middel, midCde ?? string.Empty));
        gewijzigd = true;
    }

    /// <summary>Folds an element in or out (a flag of its status, not an undoable change).</summary>
    public void WijzigInUitKlappen(int stuIndex, bool inklappen)
    {
        if (GeefBegrotingsRegel(stuIndex) is IBegrotingsRegel r) r.ZetRegelStatus(ERegelStatus.INGEKLAPT, inklappen);
    }

    /// <summary>Changes the status of a line (and, with it, the intermediate costs).</summary>
    public class BWijzigStatusBgrRegel : BOpdracht
    {
        private readonly int m_StuIndex;
        private readonly int m_Oud;
        private readonly int m_Nieuw;
        private readonly bool m_Rekenen;

        public BWijzigStatusBgrRegel(int stuIndex, int statusOud, int statusNieuw, bool rekenen, double tussenkosten)
        {
            m_StuIndex = stuIndex;
            m_Oud = statusOud;
            m_Nieuw = statusNieuw;
            m_Rekenen = rekenen;
            _Tussenkosten = tussenkosten;
            _Omschrijving = "Regelstatus wijzigen";
        }

        public double _Tussenkosten { get; }

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen() => Zet(m_Nieuw);

        protected override void Herstellen() => Zet(m_Oud);

        private bool Zet(int status)
        {
            if (Begroting.GeefBegrotingsRegel(m_StuIndex) is not IBegrotingsRegel r) return false;
            r._Stt = status;
            if (m_Rekenen) Begroting.Rekenen(ERekendiepte.Alles);
            return true;
        }
    }

    /// <summary>Changes the blocking status of a line (kept as a datum of the line).</summary>
    public class BWijzigBlokkeerStatusBgrRegel : BOpdracht
    {
        private readonly int m_StuIndex;
        private readonly int m_Oud;
        private readonly int m_Nieuw;

        public BWijzigBlokkeerStatusBgrRegel(int stuIndex, int statusOud, int statusNieuw)
        {
            m_StuIndex = stuIndex;
            m_Oud = statusOud;
            m_Nieuw = statusNieuw;
            _Omschrijving = "Blokkeerstatus wijzigen";
        }

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen() => Zet(m_Nieuw);

        protected override void Herstellen() => Zet(m_Oud);

        private bool Zet(int status)
        {
            if (Begroting.GeefBegrotingsRegel(m_StuIndex) is not IBegrotingsRegel r) return false;
            r.WijzigDouble(BBegrotingsRegel.EGegeven.IsBlokkade, status);
            return true;
        }
    }

    #endregion

    #region structuur

    /// <summary>
    /// Inserts lines into the structure after index (under the given element) and calculates;
    /// undo takes them out again.
    /// </summary>
    public class BInvoegenRegels : BOpdracht
    {
        private readonly int m_Index;
        private readonly List<BStructuurRegel> m_Regels;

        public BInvoegenRegels(int index, IEnumerable<BStructuurRegel> regels, string omschrijving)
        {
            m_Index = index;
            m_Regels = regels.ToList();
            _Omschrijving = omschrijving;
            _Context = new BContext { _RegelNummer = index };
        }

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            var stu = (BStructuur)Begroting._Stu;
            if (m_Index < 0 || m_Index > stu._Aantal || m_Regels.Count == 0) return false;
            foreach (var r in m_Regels)
                if (r._Regel is BBegrotingsRegel b) b._BgrGezant = Begroting._Gezant;
            stu.Terugzetten(m_Index, m_Regels);
            Begroting.Rekenen(ERekendiepte.Alles);
            return true;
        }

        protected override void Herstellen()
        {
            var stu = (BStructuur)Begroting._Stu;
            stu.Verwijderen(m_Index, m_Index + m_Regels.Count);
            Begroting.Rekenen(ERekendiepte.Alles);
        }
    }

    /// <summary>The element (or, for a line, the element above it) new lines at index hang under.</summary>
    private int GeefOuderId(int index, bool onderliggend)
    {
        if (index < 0 || index >= m_Stu._Aantal) return _REl._Id;
        var r = m_Stu[index];
        if (onderliggend && r._Tpe == EOnderbouwing.Element) return r._Id;
        return r._PrtId == 0 ? r._Id : r._PrtId;
    }

    /// <summary>Where a new line after index goes: right after the line, or after everything under an element.</summary>
    private int GeefInvoegIndex(int index, bool onderliggend)
    {
        if (index < 0) return m_Stu._Aantal;
        if (index >= m_Stu._Aantal) return m_Stu._Aantal;
        if (m_Stu[index]._Tpe == EOnderbouwing.Element && !onderliggend) return m_Stu.EindeElement(index);
        return index + 1;
    }

    /// <summary>Makes a new element after the line at index (with onderliggend: as its first sub-element).</summary>
    public BElement MaakElement(int index, bool onderliggend)
    {
        int prtId = GeefOuderId(index, onderliggend);
        int waar = GeefInvoegIndex(index, onderliggend);
        var element = new BElement(GeefVolgendId(), _VltId, BegrotingsValuta) { _BgrGezant = _Gezant };
        var regel = new BStructuurRegel(element._Id, EOnderbouwing.Element, prtId);
        regel.SetRegel(element);
        Doe(new BInvoegenRegels(waar, new[] { regel }, "Element toevoegen"));
        return element;
    }

    /// <summary>Makes a new cost item with a new, empty resource directly after the line at index (after an element's line: as its first line).</summary>
    public void MaakKostenpostRegel(int index, bool onderliggend)
    {
        onderliggend |= index >= 0 && index < m_Stu._Aantal && m_Stu[index]._Tpe == EOnderbouwing.Element;
        int prtId = GeefOuderId(index, onderliggend);
        int waar = GeefInvoegIndex(index, onderliggend);
        var middel = new BMiddel(GeefVolgendId(), _VltId);
        middel.MiddelGewijzigdFunctie(MiddelGewijzigd);
        _Mid._Lijst.Add(middel);
        var kp = new BKostenpost(GeefVolgendId(), middel, BegrotingsValuta) { _BgrGezant = _Gezant };
        var regel = new BStructuurRegel(kp._Id, EOnderbouwing.Kostenpost, prtId);
        regel.SetRegel(kp);
        Doe(new BInvoegenRegels(waar, new[] { regel }, "Kostenpost toevoegen"));
    }

    /// <summary>
    /// Replaces the line at stuIndex by a new line of another kind (element, cost item with a new
    /// resource, comment) in the same place, with its code and description, as one command.
    /// Null when the line is of that kind already or the kind cannot be made.
    /// </summary>
    public BOpdracht? ZetRegelOm(int stuIndex, EOnderbouwing nieuwType)
    {
        if (stuIndex <= 0 || stuIndex >= m_Stu._Aantal || m_Stu[stuIndex]._Tpe == nieuwType) return null;
        var oud = GeefBegrotingsRegel(stuIndex)!;
        int id = GeefVolgendId();
        BBegrotingsRegel? nieuw = nieuwType switch
        {
            EOnderbouwing.Element => new BElement(id, _VltId, BegrotingsValuta),
            EOnderbouwing.Kostenpost => new BKostenpost(id, NieuwMiddel(), BegrotingsValuta),
            EOnderbouwing.Commentaar => new BCommentaar(id, oud._CclCde, oud._Omschrijving, 0, string.Empty, string.Empty),
            _ => null
        };
        if (nieuw == null) return null;
        nieuw._BgrGezant = _Gezant;
        nieuw._CclCde = oud._CclCde;
        nieuw._Omschrijving = oud._Omschrijving;
        var regel = new BStructuurRegel(id, nieuwType, m_Stu[stuIndex]._PrtId);
        regel.SetRegel(nieuw);

        GroepeerOpdrachten();
        Doe(new BInvoegenRegels(stuIndex, new[] { regel }, "Regel omzetten"));
        VerwijderBegrotingsRegel(stuIndex + 1, EBgrRegelVerwijderen.Normaal);
        return GroepeerOpdrachten("Regel omzetten");

        BMiddel NieuwMiddel()
        {
            var middel = new BMiddel(GeefVolgendId(), _VltId);
            middel.MiddelGewijzigdFunctie(MiddelGewijzigd);
            _Mid._Lijst.Add(middel);
            return middel;
        }
    }

    /// <summary>Makes a sub-element under the element with the given id.</summary>
    public class BMaakSubElement : BOpdracht
    {
        private readonly int m_ParentId;
        private BInvoegenRegels? m_Invoegen;

        public BMaakSubElement(int parentId)
        {
            m_ParentId = parentId;
            _Omschrijving = "Subelement maken";
        }

        /// <summary>Id of the new element.</summary>
        public int ElementId { get; private set; }

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            if (m_Invoegen == null)
            {
                int index = Begroting._Stu.ZoekElement(m_ParentId);
                if (index < 0) return false;
                var element = new BElement(Begroting.GeefVolgendId(), Begroting._VltId, Begroting.BegrotingsValuta) { _BgrGezant = Begroting._Gezant };
                ElementId = element._Id;
                var regel = new BStructuurRegel(element._Id, EOnderbouwing.Element, m_ParentId);
                regel.SetRegel(element);
                m_Invoegen = new BInvoegenRegels(Begroting._Stu.EindeElement(index), new[] { regel }, _Omschrijving);
                return m_Invoegen.Uitvoeren(Begroting);
            }
            m_Invoegen.OpnieuwUitvoeren();
            return true;
        }

        protected override void Herstellen() => m_Invoegen?.OngedaanMaken();
    }

    public BOpdracht MaakSubElement(int elementId) => Doe(new BMaakSubElement(elementId));

    public OvkDlgte VerwijderBegrotingsRegel(int stuIndex, EBgrRegelVerwijderen wijze)
    {
        var opdracht = new OvkDlgte(this, stuIndex, wijze);
        Doe(opdracht);
        return opdracht;
    }

    /// <summary>
    /// Changes the level of a line: one level higher hangs it under the element above its parent,
    /// one level lower under the element right before it on the same level.
    /// </summary>
    public class BWijzigNiveauBgrRegel : BOpdracht
    {
        private readonly List<int> m_Indexen;
        private readonly bool m_Hoger;
        private readonly List<(BStructuurRegel Regel, int Oud)> m_Oud = new();

        public BWijzigNiveauBgrRegel(IEnumerable<int> indexen, bool hogerNiveau)
        {
            m_Indexen = indexen.ToList();
            m_Hoger = hogerNiveau;
            _Omschrijving = hogerNiveau ? "Niveau hoger" : "Niveau lager";
        }

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            var stu = (BStructuur)Begroting._Stu;
            m_Oud.Clear();
            foreach (int i in m_Indexen)
            {
                if (i <= 0 || i >= stu._Aantal) continue;
                var r = stu.Lijst[i];
                int nieuw;
                if (m_Hoger)
                {
                    int p = stu.ZoekParent(i);
                    if (p <= 0) continue;
                    nieuw = stu.Lijst[p]._PrtId;
                }
                else
                {
                    nieuw = -1;
                    for (int j = i - 1; j > 0; j--)
                    {
                        if (stu.Lijst[j]._PrtId == r._PrtId && stu.Lijst[j]._Tpe == EOnderbouwing.Element)
                        {
                            nieuw = stu.Lijst[j]._Id;
                            break;
                        }
                        if (stu.Lijst[j]._Id == r._PrtId) break;
                    }
                    if (nieuw < 0) continue;
                }
                m_Oud.Add((r, r._PrtId));
                r._PrtId = nieuw;
            }
            if (m_Oud.Count == 0) return false;
            stu.ResetNiveausBepaaldTenBehoeveVanControle();
            stu._VolgordeOfHierarchieWijziging = true;
            Begroting.Rekenen(ERekendiepte.Alles);
            return true;
        }

        protected override void Herstellen()
        {
            foreach (var (regel, oud) in m_Oud) regel._PrtId = oud;
            ((BStructuur)Begroting._Stu).ResetNiveausBepaaldTenBehoeveVanControle();
            Begroting.Rekenen(ERekendiepte.Alles);
        }
    }

    public BOpdracht WijzigNiveauBgrRegel(int stuIndex, bool hogerNiveau) => Doe(new BWijzigNiveauBgrRegel(new[] { stuIndex }, hogerNiveau));

    public BOpdracht WijzigNiveauBgrRegel(BSelectie selectie, bool hogerNiveau) => Doe(new BWijzigNiveauBgrRegel(selectie.GeefIndexen(), hogerNiveau));

    /// <summary>
    /// Moves the selected lines to after the line at doelIndex (-1: to the end), under the element
    /// with id doelEltId.
    /// </summary>
    public class BVerplaatsBgrRegels : BOpdracht
    {
        private readonly BSelectie m_Selectie;
        private readonly int m_DoelIndex;
        private readonly int m_DoelEltId;
        private List<BStructuurRegel>? m_Voor;
        private readonly List<(BStructuurRegel Regel, int Oud)> m_Ouders = new();

        public BVerplaatsBgrRegels(BSelectie selectie, int doelIndex, int doelEltId)
        {
            m_Selectie = new BSelectie(selectie);
            m_DoelIndex = doelIndex;
            m_DoelEltId = doelEltId;
            _Omschrijving = "Regels verplaatsen";
        }

        /// <summary>The lines that were moved.</summary>
        public List<BStructuurRegel> _DoelStructuurRegels { get; } = new();

        /// <summary>Id of the element the lines were moved under.</summary>
        public int PrtIdDoel => m_DoelEltId;

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            var stu = (BStructuur)Begroting._Stu;
            var te = m_Selectie.GeefIndexen().Where(i => i > 0 && i < stu._Aantal).Select(i => stu.Lijst[i]).ToList();
            if (te.Count == 0) return false;
            var doel = m_DoelIndex >= 0 && m_DoelIndex < stu._Aantal ? stu.Lijst[m_DoelIndex] : null;
            if (doel != null && te.Contains(doel)) return false;
            m_Voor = new List<BStructuurRegel>(stu.Lijst);
            m_Ouders.Clear();
            var gekozenIds = new HashSet<int>(te.Select(r => r._Id));
            foreach (var r in te)
            {
                stu.Lijst.Remove(r);
                if (!gekozenIds.Contains(r._PrtId) && m_DoelEltId > 0)
                {
                    m_Ouders.Add((r, r._PrtId));
                    r._PrtId = m_DoelEltId;
                }
            }
            int waar = doel == null ? stu._Aantal : stu.Lijst.IndexOf(doel) + 1;
            stu.Lijst.InsertRange(waar, te);
            _DoelStructuurRegels.Clear();
            _DoelStructuurRegels.AddRange(te);
            stu.ResetNiveausBepaaldTenBehoeveVanControle();
            stu._VolgordeOfHierarchieWijziging = true;
            Begroting.Rekenen(ERekendiepte.Alles);
            return true;
        }

        protected override void Herstellen()
        {
            if (m_Voor == null) return;
            var stu = (BStructuur)Begroting._Stu;
            foreach (var (regel, oud) in m_Ouders) regel._PrtId = oud;
            stu.Lijst.Clear();
            stu.Lijst.AddRange(m_Voor);
            stu.ResetNiveausBepaaldTenBehoeveVanControle();
            Begroting.Rekenen(ERekendiepte.Alles);
        }
    }

    public BOpdracht VerplaatsBegrotingsRegels(BSelectie selectie, int doelIndex, int doelEltId) =>
        Doe(new BVerplaatsBgrRegels(selectie, doelIndex, doelEltId));

    /// <summary>Moves a supporting line one place up or down under its element.</summary>
    public bool VerplaatsOnderbouwing(int stuIndex, bool omhoog, EViewKey view, bool registreren)
    {
        if (stuIndex <= 0 || stuIndex >= m_Stu._Aantal) return false;
        int prtId = m_Stu[stuIndex]._PrtId;
        int buur = omhoog ? stuIndex - 1 : stuIndex + 1;
        if (buur <= 0 || buur >= m_Stu._Aantal || m_Stu[buur]._PrtId != prtId || m_Stu[buur]._Tpe == EOnderbouwing.Element) return false;
        var sel = new BSelectie(stuIndex, stuIndex + 1);
        var opdracht = new BVerplaatsBgrRegels(sel, omhoog ? buur - 1 : buur, prtId);
        opdracht.SetView(view);
        Doe(opdracht, registreren);
        return opdracht._IsUitgevoerd;
    }

    #endregion

    #region kopieren

    /// <summary>
    /// Copies lines of another estimate (or this one) into this estimate: elements with everything
    /// under them, cost items with a copy of their resource.
    /// </summary>
    public class BKopieerBgrRegels : BOpdracht
    {
        private BInvoegenRegels? m_Invoegen;

        public BKopieerBgrRegels(IBegroting bron, BSelectie selectie)
        {
            _Bron = bron;
            _Selectie = new BSelectie(selectie);
            _Omschrijving = "Regels kopiëren";
        }

        public IBegroting _Bron { get; }

        public BSelectie _Selectie { get; }

        /// <summary>Where the lines go: after this structure index (-1: at the end).</summary>
        public int _DoelIndex { get; set; } = -1;

        /// <summary>The same as _DoelIndex.</summary>
        public int StuIndexDoel
        {
            get => _DoelIndex;
            set => _DoelIndex = value;
        }

        /// <summary>Id of the element the lines go under (0: after the line at the target).</summary>
        public int PrtIdDoel { get; set; }

        /// <summary>Level the copied lines get (1: under the top element).</summary>
        public int _DoelNiveau { get; set; } = 1;

        /// <summary>Paste on the same level as the line at the target, instead of under it.</summary>
        public bool NaarHetzelfdeNiveau { get; set; }

        /// <summary>Hour norm kind the copied resources take (null: as in the source).</summary>
        public EUurnrmtpe? _UurnormType { get; set; }

        /// <summary>
        /// Copied cost items that had no resource of their estimate (loose cost items): each got a
        /// new empty resource in the copy; with the structure index the copy went to.
        /// </summary>
        public List<(int RegelNr, BKostenpost BgrRegel)> _GecorrigeerdeLosseKostenPosten { get; } = new();

        /// <summary>
        /// Copied cost items take the resource of the target with the same code where it has one
        /// (the UMC resource rules); otherwise each copied resource is added to the target.
        /// </summary>
        protected virtual bool MiddelenVanDoel => false;

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            if (m_Invoegen != null)
            {
                m_Invoegen.OpnieuwUitvoeren();
                return true;
            }
            var doel = Begroting;
            _GecorrigeerdeLosseKostenPosten.Clear();
            var regels = doel.KopieerRegels(_Bron, _Selectie, _DoelIndex, NaarHetzelfdeNiveau, _UurnormType, MiddelenVanDoel, out int waar, _GecorrigeerdeLosseKostenPosten, (this as BPlakBgrRegels)?.BegrotingSelectie._Structuur);
            if (PrtIdDoel > 0)
                foreach (var r in regels)
                    if (!regels.Any(o => o._Id == r._PrtId)) r._PrtId = PrtIdDoel;
            if (regels.Count == 0) return false;
            m_Invoegen = new BInvoegenRegels(waar, regels, _Omschrijving);
            return m_Invoegen.Uitvoeren(doel);
        }

        protected override void Herstellen() => m_Invoegen?.OngedaanMaken();
    }

    /// <summary>A copy of lines under the UMC resource rules: cost items keep the resources of the target estimate.</summary>
    public class BKopieerBgrRegelsUMCRefAltF : BKopieerBgrRegels
    {
        public BKopieerBgrRegelsUMCRefAltF(IBegroting bron, BSelectie selectie) : base(bron, selectie)
        {
        }

        protected override bool MiddelenVanDoel => true;
    }

    /// <summary>
    /// Pastes a kept selection (clipboard, drag and drop) into this estimate: a copy of its lines,
    /// placed at StuIndexDoel.
    /// </summary>
    public class BPlakBgrRegels : BKopieerBgrRegels
    {
        public BPlakBgrRegels(BBegrotingSelectie begrotingSelectie) : base(begrotingSelectie._Begroting, begrotingSelectie._Selectie)
        {
            BegrotingSelectie = begrotingSelectie;
            _Omschrijving = "Regels plakken";
        }

        public BBegrotingSelectie BegrotingSelectie { get; }

        /// <summary>Designation of the base currency of the estimate the lines come from.</summary>
        public string Valuta => _Bron._BasisValuta._Aanduiding;

        /// <summary>True when a currency the pasted cost items use has no currency of the same designation in doel.</summary>
        public bool HeeftOntbrekendeValuta(IBegroting doel)
        {
            foreach (var regel in BegrotingSelectie._Structuur)
            {
                if (regel._Regel is not BKostenpost k || k._Middel == null) continue;
                var valuta = _Bron.GeefValutaMetId(k._Middel._VltId);
                if (valuta == null) continue;
                if (!doel.BegrotingsValuta.Any(v => string.Equals(v._Aanduiding, valuta._Aanduiding, StringComparison.OrdinalIgnoreCase)))
                    return true;
            }
            return false;
        }
    }

    /// <summary>A paste under the UMC resource rules: cost items keep the resources of the target estimate.</summary>
    public class BPlakBgrRegelsUMCRef : BPlakBgrRegels
    {
        public BPlakBgrRegelsUMCRef(BBegrotingSelectie begrotingSelectie) : base(begrotingSelectie)
        {
        }

        protected override bool MiddelenVanDoel => true;
    }

    /// <summary>Copies of the selected lines of bron (with the lines under selected elements), or of bronRegels (the lines a kept selection holds), new ids, hung under the target.</summary>
    internal List<BStructuurRegel> KopieerRegels(IBegroting bron, BSelectie selectie, int doelIndex, bool naarHetzelfdeNiveau, EUurnrmtpe? uurnormType, bool middelenVanDoel, out int waar, List<(int RegelNr, BKostenpost BgrRegel)>? gecorrigeerd = null, IEnumerable<BStructuurRegel>? bronRegels = null)
    {
        var stuBron = bron._Stu;
        stuBron.LeesStructuurRegels();
        var indexen = new SortedSet<int>();
        foreach (int i in selectie.GeefIndexen())
        {
            if (i <= 0 || i >= stuBron._Aantal) continue;
            int einde = stuBron.EindeElement(i);
            for (int j = i; j < einde; j++) indexen.Add(j);
        }
        int doelPrt = GeefOuderId(doelIndex, !naarHetzelfdeNiveau);
        waar = GeefInvoegIndex(doelIndex, !naarHetzelfdeNiveau);
        var nieuweIds = new Dictionary<int, int>();
        var middelen = new Dictionary<int, BMiddel>();
        var resultaat = new List<BStructuurRegel>();
        foreach (var bronRegel in bronRegels ?? indexen.Select(i => stuBron.Lijst[i]))
        {
            int id = GeefVolgendId();
            nieuweIds[bronRegel._Id] = id;
            int prt = nieuweIds.TryGetValue(bronRegel._PrtId, out int np) ? np : doelPrt;
            IBegrotingsRegel? kopie = bronRegel._Regel switch
            {
                BElement e => e.Kopie(id),
                BKostenpost k when k._Middel == null || !bron._Mid._Lijst.Any(m => m._Id == k._Middel._Id) => KopieLosseKostenpost(k, id, waar + resultaat.Count, gecorrigeerd),
                BKostenpost k => k.Kopie(id, (middelenVanDoel ? ZoekMiddelMetCode(k._Middel._MidCde) : null) ?? GeefKopieMiddel(bron, k._Middel, middelen, uurnormType)),
                BOpslagpost o => o.Kopie(id),
                BCommentaar c => c.Kopie(id),
                _ => null
            };
            if (kopie == null) continue;
            ((BBegrotingsRegel)kopie)._BgrGezant = _Gezant;
            var regel = new BStructuurRegel(id, kopie._OnderbouwingType, prt);
            regel.SetRegel(kopie);
            resultaat.Add(regel);
        }
        return resultaat;
    }

    /// <summary>A copy of a cost item without a resource of its estimate, with a new empty resource (as the structure check repairs it).</summary>
    private BKostenpost KopieLosseKostenpost(BKostenpost bron, int id, int regelNr, List<(int RegelNr, BKostenpost BgrRegel)>? gecorrigeerd)
    {
        var kopie = bron.Kopie(id, MaakOntbrekendeMiddel());
        kopie._CclCde = bron._CclCde;
        gecorrigeerd?.Add((regelNr, kopie));
        return kopie;
    }

    /// <summary>The resource of this estimate with the code (null when it has none).</summary>
    private BMiddel? ZoekMiddelMetCode(string midCde) =>
        string.IsNullOrEmpty(midCde) ? null : _Mid._Lijst.FirstOrDefault(m => string.Equals(m._MidCde, midCde, StringComparison.OrdinalIgnoreCase));

    /// <summary>A copy of a resource of bronBgr in this estimate, with the wage of its code when this estimate has none of it.</summary>
    private BMiddel GeefKopieMiddel(IBegroting bronBgr, BMiddel bron, Dictionary<int, BMiddel> middelen, EUurnrmtpe? uurnormType)
    {
        if (middelen.TryGetValue(bron._Id, out var m)) return m;
        if (GeefUurloonBVzl().GeefUurloonB(bron._UlnCde) == null && bronBgr.GeefUurloonBVzl().GeefUurloonB(bron._UlnCde) is { } uln)
            GeefUurloonBVzl().ToevoegenUurloon(new BUurloonB(uln._UlnCde, new BBedrag(_VltId, uln._Bdr.Waarde), 0) { _Oms = uln._Oms, _Nieuw = true });
        m = bron.Kopie(GeefVolgendId());
        if (uurnormType.HasValue) m._Uurnrmtpe = uurnormType.Value;
        if (GeefValutaMetId(m._VltId) == null) m._VltId = _VltId;
        m.MiddelGewijzigdFunctie(MiddelGewijzigd);
        _Mid._Lijst.Add(m);
        middelen[bron._Id] = m;
        return m;
    }

    public BOpdracht? KopieerBegrotingsRegels(IBegroting bron, BSelectie selectie, int doelIndex, int doelNiveau, bool registreren)
    {
        var opdracht = new BKopieerBgrRegels(bron, selectie) { _DoelIndex = doelIndex, _DoelNiveau = doelNiveau };
        return OpdrachtUitvoeren(opdracht, registreren) ? opdracht : null;
    }

    public BOpdracht? KopieerBegrotingsRegels(BKopieerBgrRegels opdracht) => OpdrachtUitvoeren(opdracht, true) ? opdracht : null;

    /// <summary>
    /// Supplements the resource of the cost item at stuIndexDoel with the UNETO-VNI hour norms the
    /// line at stuIndexBron of bron has (a norm bron lacks stays) and gives it the norm kind.
    /// Undo puts the old norms back.
    /// </summary>
    public BOpdracht AanvullenUnetoVNINormen(int stuIndexDoel, int stuIndexBron, IBegroting bron, EUurnrmtpe uurnormType)
    {
        var m = ((BKostenpost)GeefBegrotingsRegel(stuIndexDoel)!)._Middel;
        var b = (bron.GeefBegrotingsRegel(stuIndexBron) as BKostenpost)?._Middel;
        double Aanvullen(double eigen, double? norm) => norm is > 0 ? norm.Value : eigen;
        return WijzigEigenschap("UNETO-VNI normen aanvullen",
            () => (m._Untnrmbb, m._Untnrmbl, m._Untnrmne, m._Untnrmnr, m._Uurnrmtpe),
            n => { (m._Untnrmbb, m._Untnrmbl, m._Untnrmne, m._Untnrmnr, m._Uurnrmtpe) = n; m.Gewijzigd(); },
            (Aanvullen(m._Untnrmbb, b?._Untnrmbb), Aanvullen(m._Untnrmbl, b?._Untnrmbl), Aanvullen(m._Untnrmne, b?._Untnrmne),
                Aanvullen(m._Untnrmnr, b?._Untnrmnr), uurnormType), true);
    }

    /// <summary>Copies the data of one cost item (its resource data and quantity) onto another.</summary>
    public BOpdracht KopieerRefRegelData(int stuIndex, IBegrotingsRegel bron, IBegrotingsRegel doel)
    {
        GroepeerOpdrachten();
        WijzigDoubleBgrRegel(stuIndex, BBegrotingsRegel.EGegeven.Hoeveelheid, bron.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _));
        foreach (var g in new[] { BBegrotingsRegel.EGegeven.Omschrijving, BBegrotingsRegel.EGegeven.Eenheid, BBegrotingsRegel.EGegeven.Uurloon_Code })
            WijzigStringBgrRegel(true, stuIndex, g, bron.GeefString(g, false), null, out _);
        WijzigDoubleBgrRegel(stuIndex, BBegrotingsRegel.EGegeven.Uurnorm, bron.GeefDouble(BBegrotingsRegel.EGegeven.Uurnorm, out _));
        WijzigDoubleBgrRegel(stuIndex, BBegrotingsRegel.EGegeven.Prijs, bron.GeefDouble(BBegrotingsRegel.EGegeven.Prijs, out _));
        return GroepeerOpdrachten("Gegevens overnemen") ?? new BGroepOpdracht("Gegevens overnemen");
    }

    /// <summary>Replaces the resource of the cost item at StuIndexDoel by a copy of the resource of a line of another estimate.</summary>
    public class BVervangMiddel : BOpdracht
    {
        private readonly IBegroting m_Bron;
        private readonly int m_BronIndex;
        private BMiddel? m_Oud;

        public BVervangMiddel(IBegroting bron, int bronIndex)
        {
            m_Bron = bron;
            m_BronIndex = bronIndex;
            _Omschrijving = "Middel vervangen";
        }

        public int StuIndexDoel { get; set; } = -1;

        public VervangMiddelControlevraagDlgte? Controlevraag { get; set; }

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            if (Begroting.GeefBegrotingsRegel(StuIndexDoel) is not BKostenpost doel) return false;
            if (m_Bron.GeefBegrotingsRegel(m_BronIndex) is not BKostenpost bron) return false;
            if (Controlevraag != null)
            {
                // The question names the resource code brought in, how many cost items of this
                // estimate already use a resource of that code, and whether the target is one of them.
                string code = bron._Middel?._MidCde ?? string.Empty;
                var gebruikers = Begroting._Stu.GeefAlleKostenposten().Where(k => k._Middel != null && k._Middel._MidCde == code).ToList();
                if (!Controlevraag(code, gebruikers.Count, gebruikers.Contains(doel))) return false;
            }
            m_Oud = doel._Middel;
            var nieuw = bron._Middel.Kopie(Begroting.GeefVolgendId());
            nieuw.MiddelGewijzigdFunctie(Begroting.MiddelGewijzigd);
            Begroting._Mid._Lijst.Add(nieuw);
            doel._Middel = nieuw;
            Begroting.RegelGewijzigd(StuIndexDoel);
            return true;
        }

        protected override void Herstellen()
        {
            if (m_Oud == null || Begroting.GeefBegrotingsRegel(StuIndexDoel) is not BKostenpost doel) return;
            Begroting._Mid._Lijst.Remove(doel._Middel);
            doel._Middel = m_Oud;
            Begroting.RegelGewijzigd(StuIndexDoel);
        }
    }

    /// <summary>
    /// Asks whether a value may be changed from oudeWaarde to nieuweWaarde: true changes it, false
    /// keeps it; stoppen ends the whole operation.
    /// </summary>
    public delegate bool WijzigenControlevraagDlgte(string oudeWaarde, string nieuweWaarde, out bool stoppen);

    /// <summary>
    /// Asks whether the resource of a cost item may be replaced by the resource with this code, which
    /// aantalKostenposten cost items of the estimate use (inclActieveRegel: the target among them).
    /// </summary>
    public delegate bool VervangMiddelControlevraagDlgte(string middelcode, int aantalKostenposten, bool inclActieveRegel);

    public bool VervangMiddel(BVervangMiddel opdracht) => OpdrachtUitvoeren(opdracht, true);

    #endregion

    #region kopgegevens

    public BOpdracht WijzigBgrOms(string oms) => WijzigEigenschap("Omschrijving wijzigen", () => _Oms, v => _Oms = v, oms ?? string.Empty);

    public BOpdracht WijzigBgrTpe(EBgrTpe tpe) => WijzigEigenschap("Begrotingstype wijzigen", () => _Tpe, v => _Tpe = v, tpe);

    public BOpdracht WijzigBgrUmc(bool umc, out IList<string> meldingen)
    {
        meldingen = new List<string>();
        if (umc && !_Mid.UniekGecodeerd(out _, 0, out var dubbel))
            foreach (var code in dubbel) meldingen.Add($"Middelcode {code} komt meer dan eens voor");
        return WijzigEigenschap("UMC wijzigen", () => _Umc, v => _Umc = v, umc);
    }

    public BOpdracht WijzigBgrVtt(BBedrag vstTot) =>
        WijzigEigenschap("Vast eindtotaal wijzigen", () => _VstTot.Waarde, v => _VstTot.Waarde = v, vstTot?.Waarde ?? 0.0);

    /// <summary>Changes the base currency; with omrekenen the amounts of the estimate are converted.</summary>
    public BOpdracht WijzigValuta(int vltId, bool omrekenen) =>
        WijzigEigenschap("Valuta wijzigen", () => _BasisValuta, v =>
        {
            _BasisValuta = v;
            _BasisValuta.BerekenKoersFactoren();
        }, BegrotingsValuta.OfType<BDocValuta>().FirstOrDefault(v => v._VltId == vltId) ?? _BasisValuta, true);

    public BOpdracht WijzigAfgerondRekenen(BAfgerondRekenen afgerondRekenen) =>
        WijzigEigenschap("Afgerond rekenen wijzigen", () => _AfgerondRekenen, v => _AfgerondRekenen = v, new BAfgerondRekenen(afgerondRekenen), true);

    public BOpdracht WijzigBbdBgrPostToepassen(bool toepassen) =>
        WijzigEigenschap("Begrotingsposten toepassen", () => _Bbd_BgrPostToepassen, v => _Bbd_BgrPostToepassen = v, toepassen, true);

    public BOpdracht WijzigBtwToepassen(bool toepassen) => WijzigEigenschap("Btw toepassen", () => _BtwToepassen, v => _BtwToepassen = v, toepassen, true);

    public BOpdracht WijzigKlantkortingToepassen(bool toepassen) =>
        WijzigEigenschap("Klantkorting toepassen", () => _KlantkortingToepassen, v => _KlantkortingToepassen = v, toepassen, true);

    public BOpdracht WijzigVastPrijsToepassen(bool toepassen) =>
        WijzigEigenschap("Vaste prijs toepassen", () => _VastPrijsToepassen, v => _VastPrijsToepassen = v, toepassen, true);

    public BOpdracht WijzigVasteHoeveelheidIndicatie(bool toepassen) =>
        WijzigEigenschap("Vaste hoeveelheid", () => _VasteHoeveelheidIndicatieToepassen, v => _VasteHoeveelheidIndicatieToepassen = v, toepassen, true);

    public BOpdracht WijzigElementenOp0(bool elementenOp0) => WijzigEigenschap("Elementen op 0", () => _ElementenOp0, v => _ElementenOp0 = v, elementenOp0);

    public BOpdracht WijzigNiveautekens(string niveauTekens) =>
        WijzigEigenschap("Niveautekens wijzigen", () => _NiveauTekens, v => _NiveauTekens = v, niveauTekens ?? string.Empty);

    public BOpdracht WijzigKostenbestand(string identificatie, bool nieuwbouw) => nieuwbouw
        ? WijzigEigenschap("Kostenbestand wijzigen", () => _KostenbestandEigenschappenNieuwbouw, v => _KostenbestandEigenschappenNieuwbouw = v, identificatie ?? string.Empty)
        : WijzigEigenschap("Kostenbestand wijzigen", () => _KostenbestandEigenschappenOnderhoud, v =>
        {
            _KostenbestandEigenschappenOnderhoud = v;
            m_BrinkKostenbestandOnderhoud = null;
        }, identificatie ?? string.Empty);

    public BOpdracht WijzigKostenbestandParameters(string parameters) =>
        WijzigEigenschap("Kostenbestandparameters wijzigen", () => _KostenbestandOnderhoudParameters, v =>
        {
            _KostenbestandOnderhoudParameters = v;
            m_BrinkKostenbestandOnderhoud = null;
        }, parameters ?? string.Empty);

    public BOpdracht WijzigRawGegeven(BRawInfo.ERawGegeven gegeven, string waardeNieuw, string waardeOud) =>
        WijzigEigenschap("RAW-gegeven wijzigen", () => _RawInfo.RawStringGegeven(gegeven), v => _RawInfo.ZetRawStringGegeven(gegeven, v), waardeNieuw ?? string.Empty);

    public BOpdracht WijzigRawVoorblad(string voorblad) => WijzigEigenschap("Voorblad wijzigen", () => _RawVoorblad, v => _RawVoorblad = v, voorblad ?? string.Empty);

    public BOpdracht WijzigRawInschrijfbiljet(string inschrijfbiljet) =>
        WijzigEigenschap("Inschrijfbiljet wijzigen", () => _RawInschrijfBiljet, v => _RawInschrijfBiljet = v, inschrijfbiljet ?? string.Empty);

    /// <summary>The element book of the estimate (kept in its general data).</summary>
    public void WijzigBgrRefElt(string elementenBoekNaam)
    {
        _ElementenBoekNaam = elementenBoekNaam ?? string.Empty;
        _Bgv.MaakBegrotingsGegeven("REFERENTIEELEMENTEN", EGgvTpe.Tekst, "Elementenboek")._Wde = _ElementenBoekNaam;
        _OpdrachtVzl.Gewijzigd();
    }

    /// <summary>The price book of the estimate (kept in its general data).</summary>
    public void WijzigBgrRefPrz(string oudeNaam, string nieuweNaam)
    {
        _PrijzenBoekNaam = nieuweNaam ?? string.Empty;
        _Bgv.MaakBegrotingsGegeven("REFERENTIEPRIJZEN", EGgvTpe.Tekst, "Prijzenboek")._Wde = _PrijzenBoekNaam;
        _OpdrachtVzl.Gewijzigd();
    }

    /// <summary>The supplier price book of the estimate (kept in its general data).</summary>
    public void WijzigBgrRefLevPrz(string naam)
    {
        _LevPrijzenBoekNaam = naam ?? string.Empty;
        _Bgv.MaakBegrotingsGegeven("REFERENTIELEVPRIJZEN", EGgvTpe.Tekst, "Leveranciersprijzenboek")._Wde = _LevPrijzenBoekNaam;
        _OpdrachtVzl.Gewijzigd();
    }

    public void ZetPrijzenBoek(IBegroting? prijzenBoek, string naam)
    {
        _PrijzenBoek = prijzenBoek;
        _PrijzenBoekNaam = naam ?? string.Empty;
    }

    public void ZetLevPrijzenBoek(IBegroting? prijzenBoek, string? naam)
    {
        _LevPrijzenBoek = prijzenBoek;
        _LevPrijzenBoekNaam = naam ?? string.Empty;
    }

    /// <summary>
    /// Makes the estimate gross: the net amounts of the cost items become their gross amounts
    /// (the tail is taken into the lines) and the tail sheet is emptied.
    /// </summary>
    public void MaakBrutoBegroting(BgrOpslaan bgrOpslaan, bool registreren)
    {
        Rekenen(ERekendiepte.Alles);
        for (int i = 0; i < m_Stu._Aantal; i++)
        {
            if (GeefBegrotingsRegel(i) is not BKostenpost kp || kp._Middel == null || kp._TotaleHoeveelheid == 0) continue;
            double F(EKst k) => kp._XtoKst[EXto.Netto, k].Waarde == 0 ? 1.0 : kp._XtoKst[EXto.Bruto, k].Waarde / kp._XtoKst[EXto.Netto, k].Waarde;
            kp._Middel._PrsMta *= F(EKst.Materiaal);
            kp._Middel._PrsMte *= F(EKst.Materieel);
            kp._Middel._PrsOda *= F(EKst.Onderaanneming);
            kp._Middel._FacArb = (kp._Middel._FacArb == 0 ? 1.0 : kp._Middel._FacArb) * F(EKst.Arbeid);
        }
        _Bbd._Secties.Clear();
        _Bbd.BgrBladGewijzigd();
        Rekenen(ERekendiepte.Alles);
        if (registreren) _OpdrachtVzl.Gewijzigd();
    }

    #endregion

    #region gebruikersgegevens

    public class BToevoegenGebruikersGegeven : BOpdracht
    {
        private readonly BGebruikersGegeven m_Gegeven;

        public BToevoegenGebruikersGegeven(BGebruikersGegeven gegeven)
        {
            m_Gegeven = gegeven;
            _Omschrijving = "Gegeven toevoegen";
        }

        public BGebruikersGegeven _Gegeven => m_Gegeven;

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            if (Begroting._Ggv.GeefGebruikersGegeven(m_Gegeven._Nme) != null) return false;
            Begroting._Ggv.ToevoegenGebruikersGegeven(m_Gegeven, false);
            return true;
        }

        protected override void Herstellen() => Begroting._Ggv.VerwijderGebruikersGegeven(m_Gegeven._Nme);
    }

    public class BVerwijderenGebruikersGegeven : BOpdracht
    {
        private readonly BGebruikersGegeven m_Gegeven;

        public BVerwijderenGebruikersGegeven(BGebruikersGegeven gegeven)
        {
            m_Gegeven = gegeven;
            _Omschrijving = "Gegeven verwijderen";
        }

        public BGebruikersGegeven _Gegeven => m_Gegeven;

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen() => Begroting._Ggv.VerwijderGebruikersGegeven(m_Gegeven._Nme);

        protected override void Herstellen() => Begroting._Ggv.ToevoegenGebruikersGegeven(m_Gegeven, false);
    }

    /// <summary>Changes the value of a user datum, or moves it a place up or down in its category.</summary>
    public class BWijzigGebruikersGegeven : BOpdracht
    {
        private readonly string? m_Waarde;
        private string m_Oud = string.Empty;
        private BGebruikersGegeven? m_Buur;

        public BWijzigGebruikersGegeven(string naam, string? waarde, int verplaatsen)
        {
            _GegevenNaam = naam ?? string.Empty;
            m_Waarde = waarde;
            _Verplaatsen = verplaatsen;
            _Omschrijving = verplaatsen == 0 ? "Gegeven wijzigen" : "Gegeven verplaatsen";
        }

        public string _GegevenNaam { get; }

        /// <summary>-1 one place up, 1 one place down, 0 a value change.</summary>
        public int _Verplaatsen { get; }

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            var g = Begroting._Ggv.GeefGebruikersGegeven(_GegevenNaam);
            if (g == null) return false;
            if (_Verplaatsen == 0)
            {
                m_Oud = g._Wde;
                g._Wde = m_Waarde ?? string.Empty;
                return true;
            }
            m_Buur = Begroting._Ggv.GeefGebruikersGegeven(g._Cat, g._Rglnr, _Verplaatsen);
            if (m_Buur == null) return false;
            (g._Rglnr, m_Buur._Rglnr) = (m_Buur._Rglnr, g._Rglnr);
            return true;
        }

        protected override void Herstellen()
        {
            var g = Begroting._Ggv.GeefGebruikersGegeven(_GegevenNaam);
            if (g == null) return;
            if (_Verplaatsen == 0) g._Wde = m_Oud;
            else if (m_Buur != null) (g._Rglnr, m_Buur._Rglnr) = (m_Buur._Rglnr, g._Rglnr);
        }
    }

    public BOpdracht ToevoegenGebruikersGegeven(BGebruikersGegeven gegeven) => Doe(new BToevoegenGebruikersGegeven(gegeven));

    public BOpdracht VerwijderenGebruikersGegeven(BGebruikersGegeven gegeven) => Doe(new BVerwijderenGebruikersGegeven(gegeven));

    public BOpdracht WijzigGebruikersGegeven(string naam, string waarde) => Doe(new BWijzigGebruikersGegeven(naam, waarde, 0));

    public BOpdracht WijzigGebruikersGegevenRglnr(string naam, int richting) => Doe(new BWijzigGebruikersGegeven(naam, null, richting));

    #endregion
}
