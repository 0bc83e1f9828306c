using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// Estimate: the structure check, links with measurement sheets, the fixed-total line, and smaller
/// services the windows and the stores ask for.
/// </summary>
public partial class BBegroting
{
    private VraagKopieerKoppelingDlgte? m_VraagKopieerKoppeling;
    private Func<int, BMeting?>? m_LeesMeting;

    /// <summary>Measurement sheets removed from the estimate since it was saved (the store deletes them).</summary>
    public IList<BMeetstaat> _VerwijderdeMeetstaten { get; } = new List<BMeetstaat>();

    /// <summary>The program version that last saved the estimate.</summary>
    public string _OpgeslagenDoorVersie { get; set; } = string.Empty;

    /// <summary>Whether the tail sheet has sections per estimate item to calculate.</summary>
    public bool _KanBgrPostDoorrekenen => _Bbd_BgrPostToepassen && _Bbd._Secties.Any(s => !s._IsTotaalSectie);

    /// <summary>The window the estimate is shown in (set by the window; the model only keeps it).</summary>
    public object? _UserInterface { get; private set; }

    public void UserInterface(object? gebruikersInterface) => _UserInterface = gebruikersInterface;

    /// <summary>The question asked when lines with links to measurement sheets are copied.</summary>
    public VraagKopieerKoppelingDlgte? _VraagKopieerKoppeling => m_VraagKopieerKoppeling;

    public void VraagKopieerKoppelingFunctie(VraagKopieerKoppelingDlgte? functie) => m_VraagKopieerKoppeling = functie;

    /// <summary>Reads a measurement (by its id) when a line needs it; set by the store that read the estimate.</summary>
    public void LeesMetingFunctie(Func<int, BMeting?>? leesFunctie) => m_LeesMeting = leesFunctie;

    public BMeting? LeesMeting(int metingId) => m_LeesMeting?.Invoke(metingId);

    /// <summary>Replaces the documents of the estimate (as read by the store).</summary>
    public void InstellenDocumentenLijst(IEnumerable<BegrotingDocument>? documenten)
    {
        m_Documenten.Clear();
        if (documenten != null) m_Documenten.AddRange(documenten);
    }

    /// <summary>After saving: nothing unsaved, removed sheets gone for good.</summary>
    public void Opgeslagen()
    {
        ZetMutatiestatusOngewijzigd();
        _VerwijderdeMeetstaten.Clear();
        foreach (var d in m_Documenten.Where(d => d.Status != BewaarItemMutatieStatus.Verwijderd)) d.Status = BewaarItemMutatieStatus.Origineel;
        m_Documenten.RemoveAll(d => d.Status == BewaarItemMutatieStatus.Verwijderd);
    }

    /// <summary>A number that changes with every change of the estimate (to tell whether a backup is out of date).</summary>
    public int GeefToestand() => unchecked(_Versie * 397 ^ _OpdrachtVzl._AantalUitgevoerd);

    /// <summary>The wage of hours without a wage code (the first B-wage).</summary>
    public BBedrag GeefStdUurloon() => new(_VltId, GeefUurloonBVzl().GeefBedrag(string.Empty));

    /// <summary>Whether a cost item uses the wage code.</summary>
    public bool GebruiktUurloon(string uurlooncode) =>
        m_Stu.Lijst.Select(r => r._Regel).OfType<BKostenpost>().Any(k => string.Equals(k._UlnCde, uurlooncode ?? string.Empty, StringComparison.OrdinalIgnoreCase));

    /// <summary>The status bits of the element with the id; 0 when there is none.</summary>
    public int GeefElementStatus(int elementId)
    {
        int i = m_Stu.ZoekElement(elementId);
        return i < 0 ? 0 : GeefBegrotingsRegel(i)?._Stt ?? 0;
    }

    /// <summary>Whether a line has a fixed quantity (its quantity is not taken from a measurement sheet).</summary>
    public bool BgrHeeftVasteHoeveelheden() =>
        m_Stu.Lijst.Select(r => r._Regel).OfType<BBegrotingsRegel>().Any(r => r.HeeftStatus(ERegelStatus.Vastprijs));

    /// <summary>
    /// Replaces zoektekst by vervangtekst in the links of the lines; with a controlevraag each change
    /// is asked first (no: the link stays, stoppen: no further links are changed). Gives the number changed.
    /// </summary>
    public int WijzigLinks(string zoektekst, string vervangtekst, WijzigenControlevraagDlgte? controlevraag)
    {
        if (string.IsNullOrEmpty(zoektekst)) return 0;
        int aantal = 0;
        GroepeerOpdrachten();
        for (int i = 1; i < m_Stu._Aantal; i++)
        {
            if (GeefBegrotingsRegel(i) is not BBegrotingsRegel r) continue;
            string url = r.GeefString(BBegrotingsRegel.EGegeven.Url, false);
            if (url.IndexOf(zoektekst, StringComparison.OrdinalIgnoreCase) < 0) continue;
            string nieuw = url.Replace(zoektekst, vervangtekst ?? string.Empty);
            if (controlevraag != null)
            {
                bool wijzigen = controlevraag(url, nieuw, out bool stoppen);
                if (stoppen) break;
                if (!wijzigen) continue;
            }
            WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.Url, nieuw, null, out _);
            aantal++;
        }
        GroepeerOpdrachten("Links wijzigen");
        return aantal;
    }

    private BMiddelen? m_Middelen;

    /// <summary>
    /// The resources with their use, calculated again; the same table every time, so a grid that
    /// holds it sees the new figures (all cost items count, whatever the view).
    /// </summary>
    public BMiddelen BerekenMiddelenGebruik(BBegrotingTabel tabel)
    {
        if (m_Middelen == null) m_Middelen = new BMiddelen(this);
        else m_Middelen.Berekenen();
        return m_Middelen;
    }

    public bool PlakBegrotingsRegels(BOpdracht opdracht) => opdracht != null && OpdrachtUitvoeren(opdracht, true);

    #region fixed total

    /// <summary>The id of the fixed-total line (the cost item with control code "$"), 0 when there is none.</summary>
    public int _VttId =>
        m_Stu.Lijst.Select(r => r._Regel).OfType<BKostenpost>().FirstOrDefault(k => (k._VzpId ?? string.Empty).Trim() == c_StuurcodeVastTotaal)?._Id ?? 0;

    public const string c_StuurcodeVastTotaal = "$";

    /// <summary>Makes the cost item with the id the fixed-total line; the line that was it before loses the code.</summary>
    public BOpdracht? WijzigVttId(int regelId)
    {
        var opdracht = new BWijzigVttId(regelId);
        return OpdrachtUitvoeren(opdracht, true) ? opdracht : null;
    }

    /// <summary>Moves the fixed-total control code to another cost item.</summary>
    public class BWijzigVttId : BOpdracht
    {
        private readonly int m_RegelId;
        private string m_CodeNieuwOud = string.Empty;
        private string m_CodeOud = string.Empty;

        public BWijzigVttId(int regelId)
        {
            m_RegelId = regelId;
            _Omschrijving = "Vast-totaalpost wijzigen";
        }

        /// <summary>The structure index of the line that was the fixed-total line (0 when there was none).</summary>
        public int _VttIndexOud { get; private set; }

        private BBegroting Begroting => (BBegroting)_Document!;

        protected override bool Doen()
        {
            var b = Begroting;
            int oudId = b._VttId;
            if (oudId == m_RegelId) return false;
            if (b.m_Stu.GeefBegrotingsRegel(m_RegelId) is not BKostenpost nieuw) return false;
            _VttIndexOud = oudId == 0 ? 0 : b.m_Stu.ZoekId(oudId);
            if (b.GeefBegrotingsRegel(_VttIndexOud) is BKostenpost oud && oudId != 0)
            {
                m_CodeOud = oud._VzpId;
                oud.WijzigString(BBegrotingsRegel.EGegeven.Stuurcode, string.Empty, out _);
            }
            m_CodeNieuwOud = nieuw._VzpId;
            nieuw.WijzigString(BBegrotingsRegel.EGegeven.Stuurcode, c_StuurcodeVastTotaal, out _);
            b.Rekenen(ERekendiepte.Alles);
            return true;
        }

        protected override void Herstellen()
        {
            var b = Begroting;
            if (b.m_Stu.GeefBegrotingsRegel(m_RegelId) is BKostenpost nieuw)
                nieuw.WijzigString(BBegrotingsRegel.EGegeven.Stuurcode, m_CodeNieuwOud, out _);
            if (_VttIndexOud > 0 && b.GeefBegrotingsRegel(_VttIndexOud) is BKostenpost oud)
                oud.WijzigString(BBegrotingsRegel.EGegeven.Stuurcode, m_CodeOud, out _);
            b.Rekenen(ERekendiepte.Alles);
        }
    }

    /// <summary>Removes the page breaks of all lines (one command); null when no line has one.</summary>
    public BOpdracht? VerwijderNieuwePagina()
    {
        var regels = m_Stu.Lijst.Select((r, i) => (r, i)).Where(p => p.r._Regel is BBegrotingsRegel { _NieuwePagina: true }).Select(p => p.i).ToList();
        if (regels.Count == 0) return null;
        GroepeerOpdrachten();
        foreach (int i in regels)
        {
            var r = GeefBegrotingsRegel(i)!;
            int stt = r._Stt;
            Doe(new BWijzigStatusBgrRegel(i, stt, stt & ~BBegrotingsRegel.c_BitNieuwePagina, false, 0.0));
        }
        return GroepeerOpdrachten("Pagina-einden verwijderen");
    }

    #endregion

    #region user data

    /// <summary>Renames a category of the user data (every datum in it moves); null when no datum has it.</summary>
    public BOpdracht? WijzigGebruikersGegevenCategorie(string categorieNaam, string nieuweCategorieNaam)
    {
        var gegevens = _Ggv.Where(g => string.Equals(g._Cat, categorieNaam, StringComparison.OrdinalIgnoreCase)).ToList();
        if (gegevens.Count == 0 || string.IsNullOrWhiteSpace(nieuweCategorieNaam)) return null;
        return WijzigEigenschap("Categorie wijzigen", () => categorieNaam, v =>
        {
            foreach (var g in gegevens) g._Cat = v;
        }, nieuweCategorieNaam);
    }

    #endregion

    #region measurement sheets

    /// <summary>Adds a new measurement sheet of a model and links it with the line at the structure index (undoable).</summary>
    public BMeetstaat MeetstaatToevoegen(IMeetstaatModel model, int stuIndex)
    {
        var opdracht = new BTradMeetstaatOpdrachtToevoegen(model, stuIndex);
        OpdrachtUitvoeren(opdracht);
        return opdracht._Meetstaat!;
    }

    /// <summary>
    /// Links the line at the structure index with a measurement sheet (the line's quantity comes
    /// from it): with a column and row id with that cell, otherwise with the sheet's quantity. A
    /// line linked with the sheet already keeps its link; its link with another sheet is removed.
    /// Returns the link, null when the line cannot be linked.
    /// </summary>
    public BMeetstaatKoppeling? MeetstaatKoppelen(BMeetstaat meetstaat, int stuIndex, int kolomId = 0, int regelId = 0)
    {
        if (GeefBegrotingsRegel(stuIndex) is not BBegrotingsRegel regel || !regel._Koppelbaar) return null;
        if (!_Meetstaten.Contains(meetstaat)) _Meetstaten.Add(meetstaat);
        var koppeling = ZoekMeetstaatKoppeling(regel._MstKid);
        if (koppeling?._MeetstaatId != meetstaat._Id)
        {
            if (koppeling != null) koppeling._Verwijderd = true;
            int kid = _MeetstaatKoppelingen.Count == 0 ? 1 : _MeetstaatKoppelingen.Max(k => Math.Abs(k._KoppelingId)) + 1;
            koppeling = new BMeetstaatKoppeling(meetstaat._Id, 0, 0) { _KoppelingId = kid, _DocumentId = regel._Id };
            _MeetstaatKoppelingen.Add(koppeling);
        }
        koppeling._KolomId = kolomId;
        koppeling._RegelId = regelId;
        regel._MstKid = koppeling._KoppelingId;
        VerhoogMeetstaatVersie();
        _OpdrachtVzl.Gewijzigd();
        return koppeling;
    }

    /// <summary>
    /// Breaks off the links with measurement sheets of the selected lines (structure indexes): the
    /// link id turns negative, so it can be restored. True when a line was linked.
    /// </summary>
    public bool MeetstaatOntkoppelen(BSelectie selectie, bool toonMelding, bool isMeetstaat)
    {
        bool iets = ZetKoppelingen(selectie?.GeefIndexen() ?? Enumerable.Empty<int>(), herstellen: false);
        if (iets && toonMelding) _Gezant.LogboekMelding("Meetstaatkoppelingen verbroken");
        return iets;
    }

    /// <summary>Restores the broken-off links with measurement sheets of the selected lines.</summary>
    public void MeetstaatHerstellen(BSelectie selectie) => ZetKoppelingen(selectie?.GeefIndexen() ?? Enumerable.Empty<int>(), herstellen: true);

    /// <summary>Restores the broken-off links of all lines linked with the sheet.</summary>
    public void MeetstaatHerstellen(BMeetstaat meetstaat)
    {
        if (meetstaat == null) return;
        var ids = new HashSet<int>(_MeetstaatKoppelingen.Where(k => k._MeetstaatId == meetstaat._Id).Select(k => k._DocumentId));
        ZetKoppelingen(Enumerable.Range(0, m_Stu._Aantal).Where(i => ids.Contains(m_Stu[i]._Id)), herstellen: true);
    }

    private bool ZetKoppelingen(IEnumerable<int> indexen, bool herstellen)
    {
        bool iets = false;
        foreach (int i in indexen.ToList())
        {
            if (GeefBegrotingsRegel(i) is not BBegrotingsRegel r || r._MstKid == 0) continue;
            int nieuw = herstellen ? Math.Abs(r._MstKid) : -Math.Abs(r._MstKid);
            if (nieuw == r._MstKid) continue;
            r._MstKid = nieuw;
            m_Stu[i]._Herberekenen = true;
            iets = true;
        }
        if (iets)
        {
            VerhoogMeetstaatVersie();
            _OpdrachtVzl.Gewijzigd();
        }
        return iets;
    }

    /// <summary>
    /// With the fixed-quantity indication on, a line that keeps a fixed quantity passes it on to its
    /// measurement sheet: the sheet is read again with the new sheet version.
    /// </summary>
    public void MeetstaatVasteHoeveelheidIndicatieToepassen(IBegrotingsRegel regel)
    {
        if (regel == null || !_VasteHoeveelheidIndicatieToepassen || regel._MstKid <= 0) return;
        m_Stu[Math.Max(0, m_Stu.ZoekId(regel._Id))]._Herberekenen = true;
        VerhoogMeetstaatVersie();
    }

    #endregion

    #region repairs while reading

    /// <summary>A cost item for a structure line that has none (read damaged), with a new empty resource.</summary>
    public BKostenpost MaakOntbrekendeKostenpostZonderMiddel(int id)
    {
        var middel = MaakOntbrekendeMiddel();
        var kp = new BKostenpost(id, middel, BegrotingsValuta) { _BgrGezant = _Gezant };
        int i = m_Stu.ZoekId(id);
        if (i >= 0) m_Stu[i].SetRegel(kp);
        return kp;
    }

    /// <summary>The resource of a cost item that has none (or one the estimate does not hold): a new empty one.</summary>
    public BMiddel MaakOntbrekendeMiddelAanDeHandVanDeKostenPost(BKostenpost kostenpost)
    {
        if (kostenpost._Middel != null && _Mid._Lijst.Contains(kostenpost._Middel)) return kostenpost._Middel;
        var middel = MaakOntbrekendeMiddel();
        kostenpost._Middel = middel;
        return middel;
    }

    private BMiddel MaakOntbrekendeMiddel()
    {
        var middel = new BMiddel(GeefVolgendId(), _VltId);
        middel.MiddelGewijzigdFunctie(MiddelGewijzigd);
        middel.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
        _Mid._Lijst.Add(middel);
        return middel;
    }

    #endregion

    #region structure check

    /// <summary>
    /// Checks (and where it can, repairs) the structure: lines whose parent is no element before them
    /// go under the top element, cost items without a resource get one, links with measurement sheets
    /// that point to nothing are removed, and element totals are calculated again. Findings go to
    /// the shared IStructuurStatusFout and the log.
    /// </summary>
    public void ControleerStructuur(EBegrotingControleStap stappen)
    {
        var status = TalviNix.DependencyConfiguration.IoC.ServiceProvider?.GetService(typeof(IStructuurStatusFout)) as IStructuurStatusFout;
        var lijst = m_Stu.Lijst;
        if ((stappen & EBegrotingControleStap.HierarchieElementen) != 0)
        {
            var elementen = new HashSet<int>();
            for (int i = 0; i < lijst.Count; i++)
            {
                var r = lijst[i];
                if (i > 0 && !elementen.Contains(r._PrtId))
                {
                    _Gezant.LogboekMelding($"Regel {r._Id} hangt onder een onbekend element ({r._PrtId}); verplaatst naar het hoofdelement.");
                    r._PrtId = lijst[0]._Id;
                    status?.VoegStatusToe(EStructuurStatusFout.HierarchieFout);
                }
                if (r._Tpe == EOnderbouwing.Element) elementen.Add(r._Id);
            }
        }
        if ((stappen & (EBegrotingControleStap.Kostenposten | EBegrotingControleStap.Middelen)) != 0)
        {
            foreach (var r in lijst.Where(r => r._Tpe == EOnderbouwing.Kostenpost).ToList())
            {
                if (r._Regel == null)
                {
                    MaakOntbrekendeKostenpostZonderMiddel(r._Id);
                    status?.VoegStatusToe(EStructuurStatusFout.KostenpostZonderMiddel);
                }
                else if (r._Regel is BKostenpost k && (k._Middel == null || !_Mid._Lijst.Contains(k._Middel)))
                {
                    MaakOntbrekendeMiddelAanDeHandVanDeKostenPost(k);
                    status?.VoegStatusToe(EStructuurStatusFout.KostenpostZonderMiddel);
                }
            }
        }
        if ((stappen & EBegrotingControleStap.Meetstaten) != 0)
        {
            var ids = new HashSet<int>(lijst.Select(r => r._Id));
            var meetstaten = new HashSet<int>(_Meetstaten.Select(m => m._Id));
            foreach (var k in _MeetstaatKoppelingen.Where(k => (k._DocumentId != 0 && !ids.Contains(k._DocumentId)) || !meetstaten.Contains(k._MeetstaatId)).ToList())
            {
                _MeetstaatKoppelingen.Remove(k);
                status?.VoegStatusToe(EStructuurStatusFout.MeetstaatKoppelingFout);
            }
        }
        if ((stappen & (EBegrotingControleStap.Elementen | EBegrotingControleStap.MaximaleNauwkeurigheid)) != 0)
        {
            foreach (var r in lijst) r._Herberekenen = true;
        }
        Rekenen(ERekendiepte.Alles);
    }

    #endregion
}
