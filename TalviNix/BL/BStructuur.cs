using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The structure of an estimate. Lines are kept in order, depth first; the level of each line
/// follows from the chain of parent ids. A line that is not read yet is read through the read
/// function the data layer sets (LeesStructuurRegelFunctie).
/// </summary>
public class BStructuur : IStructuur
{
    private readonly List<int> m_GewijzigdeElementen = new();
    private Action<BStructuurRegel>? m_LeesFunctie;
    private bool m_NiveausBepaald;

    public BStructuur(IBegroting begroting)
    {
        _Begroting = begroting;
    }

    public IBegroting _Begroting { get; }

    public List<BStructuurRegel> Lijst { get; } = new();

    public BStructuurRegel this[int index]
    {
        get
        {
            BepaalNiveaus();
            return Lijst[index];
        }
    }

    public int _Aantal => Lijst.Count;

    public int _HoogsteNiveau { get; set; }

    public int _AantalGewijzigdeElementen => m_GewijzigdeElementen.Count;

    /// <summary>Number of lines removed since the structure was read.</summary>
    public int _AantalVerwijderd { get; internal set; }

    public bool _VolgordeOfHierarchieWijziging { get; set; }

    public bool BdCompleteHerberekening { get; set; }

    public BBlokWijzigingen _BlokWijzigingen { get; private set; } = new();

    public void ResetBlokWijzigingen()
    {
        _BlokWijzigingen = new BBlokWijzigingen();
        _AantalVerwijderd = 0;
        m_NiveausBepaald = false;
    }

    #region lezen

    public void LeesStructuurRegelFunctie(Action<BStructuurRegel> leesFunctie)
    {
        m_LeesFunctie = leesFunctie;
    }

    /// <summary>Reads every line that is not read yet; returns the number of lines.</summary>
    public int LeesStructuurRegels()
    {
        for (int i = 0; i < Lijst.Count; i++) LeesBegrotingsRegel(i);
        return Lijst.Count;
    }

    public BStructuurRegel LeesBegrotingsRegel(int index)
    {
        BepaalNiveaus();
        var regel = Lijst[index];
        if (regel._Regel == null && m_LeesFunctie != null) m_LeesFunctie(regel);
        return regel;
    }

    public IBegrotingsRegel? GeefBegrotingsRegel(int id) => ZoekId(id, out int index) ? LeesBegrotingsRegel(index)._Regel : null;

    /// <summary>The line of this structure entry, read when needed.</summary>
    public IBegrotingsRegel? GeefBegrotingsRegel(BStructuurRegel regel) => GeefBegrotingsRegel(regel._Id);

    #endregion

    #region niveaus

    /// <summary>Sets the level of every line from its parent (the top element has level 0).</summary>
    public void BepaalNiveaus()
    {
        if (m_NiveausBepaald) return;
        var niveauPerId = new Dictionary<int, int>();
        int hoogste = 0;
        foreach (var r in Lijst)
        {
            int niveau = r._PrtId == 0 || !niveauPerId.TryGetValue(r._PrtId, out int p) ? (r._PrtId == 0 ? 0 : 1) : p + 1;
            r._Niveau = niveau;
            if (r._Tpe == EOnderbouwing.Element)
            {
                niveauPerId[r._Id] = niveau;
                hoogste = Math.Max(hoogste, niveau);
            }
        }
        _HoogsteNiveau = hoogste;
        m_NiveausBepaald = true;
    }

    /// <summary>Levels are set again at the next access (after lines moved or changed level).</summary>
    public void ResetNiveausBepaaldTenBehoeveVanControle() => m_NiveausBepaald = false;

    public int GeefNiveau(int index)
    {
        BepaalNiveaus();
        return Lijst[index]._Niveau;
    }

    public int GeefMiddelId(int index) =>
        index >= 0 && index < Lijst.Count && LeesBegrotingsRegel(index)._Regel is BKostenpost { _Middel: { } middel } ? middel._Id : 0;

    /// <summary>The levels of the elements on the path from the top to the line at index.</summary>
    public IList<int> ElementNiveaus(int index) => ZoekAlleParents(index).Select(p => p._Niveau).Reverse().ToList();

    #endregion

    #region zoeken

    public int ZoekId(int id) => Lijst.FindIndex(r => r._Id == id);

    public bool ZoekId(int id, out int index)
    {
        index = ZoekId(id);
        return index >= 0;
    }

    public int ZoekElement(int id) => Lijst.FindIndex(r => r._Id == id && r._Tpe == EOnderbouwing.Element);

    public int ZoekElement(int id, int vanafIndex)
    {
        if (vanafIndex < 0) vanafIndex = 0;
        return vanafIndex >= Lijst.Count ? -1 : Lijst.FindIndex(vanafIndex, r => r._Id == id && r._Tpe == EOnderbouwing.Element);
    }

    /// <summary>Index of the element the line at index hangs under; -1 for the top element.</summary>
    public int ZoekParent(int index)
    {
        int prtId = Lijst[index]._PrtId;
        return prtId == 0 ? -1 : ZoekElement(prtId);
    }

    /// <summary>The index after the last line that belongs to the element at index (its lines and sub-elements).</summary>
    public int EindeElement(int index)
    {
        BepaalNiveaus();
        if (index < 0 || index >= Lijst.Count) return index;
        if (Lijst[index]._Tpe != EOnderbouwing.Element) return index + 1;
        int niveau = Lijst[index]._Niveau;
        int i = index + 1;
        while (i < Lijst.Count && Lijst[i]._Niveau > niveau) i++;
        return i;
    }

    public IList<int> GeefAlleIndexenVanDeElementen()
    {
        var lijst = new List<int>();
        for (int i = 0; i < Lijst.Count; i++)
            if (Lijst[i]._Tpe == EOnderbouwing.Element) lijst.Add(i);
        return lijst;
    }

    /// <summary>Chapters are the elements right under the top element (level 1).</summary>
    public IList<int> GeefAlleIndexenVanDeHoofdstukken()
    {
        BepaalNiveaus();
        var lijst = new List<int>();
        for (int i = 0; i < Lijst.Count; i++)
            if (Lijst[i]._Tpe == EOnderbouwing.Element && Lijst[i]._Niveau == 1) lijst.Add(i);
        return lijst;
    }

    public int GeefIndexBovenLiggendHoofdstuk(int index)
    {
        BepaalNiveaus();
        for (int i = index; i > 0; i--)
            if (Lijst[i]._Tpe == EOnderbouwing.Element && Lijst[i]._Niveau == 1) return i;
        return -1;
    }

    /// <summary>Index of the first sub-element of the element at index; -1 when it has none.</summary>
    public int GeefPositieEersteSubelement(int index)
    {
        int id = Lijst[index]._Id;
        int einde = EindeElement(index);
        for (int i = index + 1; i < einde; i++)
            if (Lijst[i]._Tpe == EOnderbouwing.Element && Lijst[i]._PrtId == id) return i;
        return -1;
    }

    /// <summary>Moves index to the next element right under element eltId; false when there is none.</summary>
    public bool GeefSubElement(int eltId, ref int index)
    {
        for (int i = Math.Max(index + 1, 0); i < Lijst.Count; i++)
        {
            if (Lijst[i]._PrtId == eltId && Lijst[i]._Tpe == EOnderbouwing.Element)
            {
                index = i;
                return true;
            }
        }
        return false;
    }

    /// <summary>Moves index to the next line right under element eltId (a sub-element or a supporting line); false when there is none.</summary>
    public bool GeefOnderbouwing(int eltId, ref int index)
    {
        for (int i = Math.Max(index + 1, 0); i < Lijst.Count; i++)
        {
            if (Lijst[i]._PrtId == eltId)
            {
                index = i;
                return true;
            }
        }
        return false;
    }

    /// <summary>The next line after index that is no element (a supporting line).</summary>
    public bool GeefVolgendeOnderbouwing(int index, out int volgende)
    {
        for (int i = index + 1; i < Lijst.Count; i++)
        {
            if (Lijst[i]._Tpe != EOnderbouwing.Element)
            {
                volgende = i;
                return true;
            }
        }
        volgende = -1;
        return false;
    }

    /// <summary>The line at index when it is a supporting line right under element eltId, else null.</summary>
    public IBegrotingsRegel? GeefOnderbouwingsRegel(int eltId, int index)
    {
        if (index < 0 || index >= Lijst.Count) return null;
        var r = Lijst[index];
        return r._PrtId == eltId && r._Tpe != EOnderbouwing.Element ? LeesBegrotingsRegel(index)._Regel : null;
    }

    /// <summary>Moves index to the next line of the given kind and returns it; null when there is none.</summary>
    public IBegrotingsRegel? GeefVolgendeBgrRegel(EOnderbouwing tpe, ref int index)
    {
        for (int i = Math.Max(index + 1, 0); i < Lijst.Count; i++)
        {
            if (Lijst[i]._Tpe == tpe)
            {
                index = i;
                return LeesBegrotingsRegel(i)._Regel;
            }
        }
        index = Lijst.Count;
        return null;
    }

    /// <summary>The elements right under element eltId.</summary>
    public List<BElement> GeefOnderliggendeElementen(int eltId)
    {
        var lijst = new List<BElement>();
        for (int i = 0; i < Lijst.Count; i++)
            if (Lijst[i]._PrtId == eltId && Lijst[i]._Tpe == EOnderbouwing.Element && LeesBegrotingsRegel(i)._Regel is BElement e)
                lijst.Add(e);
        return lijst;
    }

    /// <summary>The elements above the line at index, nearest first, up to the top element.</summary>
    public IEnumerable<BStructuurRegel> ZoekAlleParents(int index)
    {
        BepaalNiveaus();
        var lijst = new List<BStructuurRegel>();
        int p = ZoekParent(index);
        while (p >= 0)
        {
            lijst.Add(Lijst[p]);
            p = ZoekParent(p);
        }
        return lijst;
    }

    /// <summary>A selection of the element at index with everything under it.</summary>
    public BSelectie MaakElementSelectie(int index) => new(index, EindeElement(index));

    public IList<BKostenpost> GeefAlleKostenposten()
    {
        var lijst = new List<BKostenpost>();
        for (int i = 0; i < Lijst.Count; i++)
            if (Lijst[i]._Tpe == EOnderbouwing.Kostenpost && LeesBegrotingsRegel(i)._Regel is BKostenpost k) lijst.Add(k);
        return lijst;
    }

    /// <summary>Whether more than aantal cost items use the resource of this cost item.</summary>
    public bool IsAantalKostenpostenVanMiddelMeerDan(int aantal, BKostenpost kostenpost) =>
        kostenpost._Middel != null && GeefAlleKostenposten().Count(k => ReferenceEquals(k._Middel, kostenpost._Middel)) > aantal;

    public IList<BKostenpost> GeefSelectieKostenposten(BSelectie selectie)
    {
        var lijst = new List<BKostenpost>();
        foreach (int i in selectie.GeefIndexen())
            if (i >= 0 && i < Lijst.Count && Lijst[i]._Tpe == EOnderbouwing.Kostenpost && LeesBegrotingsRegel(i)._Regel is BKostenpost k)
                lijst.Add(k);
        return lijst;
    }

    /// <summary>
    /// Finds the next line (after the ones found before) whose datum contains the text; counts the
    /// hits in aantalGevonden.
    /// </summary>
    private BStructuurRegel? Zoek(Func<IBegrotingsRegel, string> waarde, string tekst, ref int aantalGevonden) =>
        Zoek(r => waarde(r).IndexOf(tekst ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) >= 0, ref aantalGevonden);

    /// <summary>The next line (after aantalGevonden hits) that meets the condition; none: null and aantalGevonden 0.</summary>
    private BStructuurRegel? Zoek(Func<IBegrotingsRegel, bool> voldoet, ref int aantalGevonden)
    {
        int gevonden = 0;
        for (int i = 0; i < Lijst.Count; i++)
        {
            var regel = LeesBegrotingsRegel(i)._Regel;
            if (regel == null) continue;
            if (!voldoet(regel)) continue;
            if (gevonden++ == aantalGevonden)
            {
                aantalGevonden++;
                return Lijst[i];
            }
        }
        aantalGevonden = 0;
        return null;
    }

    public BStructuurRegel? ZoekCode(string tekst, BBegrotingsRegel.EGegeven codeKolom, ref int aantalGevonden) =>
        Zoek(r => r.GeefString(codeKolom, false), tekst, ref aantalGevonden);

    /// <summary>
    /// Searches the code of the lines: with heleCode the whole code (trimmed, case ignored) must
    /// equal the text, else the code contains it.
    /// </summary>
    public BStructuurRegel? ZoekCode(string tekst, bool heleCode, ref int aantalGevonden) => heleCode
        ? Zoek(r => string.Equals(r._CclCde.Trim(), (tekst ?? string.Empty).Trim(), StringComparison.CurrentCultureIgnoreCase), ref aantalGevonden)
        : ZoekCode(tekst, BBegrotingsRegel.EGegeven.CclCde, ref aantalGevonden);

    public BStructuurRegel? ZoekOmschrijving(string tekst, ref int aantalGevonden) =>
        Zoek(r => r._Omschrijving, tekst, ref aantalGevonden);

    public BStructuurRegel? ZoekGTINArtikelCode(string tekst, ref int aantalGevonden) =>
        Zoek(r => r.GeefString(BBegrotingsRegel.EGegeven.EanCde, false), tekst, ref aantalGevonden);

    public BStructuurRegel? ZoekLeveranciernaam(string tekst, ref int aantalGevonden) =>
        Zoek(r => r.GeefString(BBegrotingsRegel.EGegeven.Leverancier, false), tekst, ref aantalGevonden);

    public BStructuurRegel? ZoekLeverancierArtikelcode(string tekst, ref int aantalGevonden) =>
        Zoek(r => r.GeefString(BBegrotingsRegel.EGegeven.LeverancierArtikelcode, false), tekst, ref aantalGevonden);

    #endregion

    #region gewijzigde elementen

    /// <summary>Id of the n-th changed element.</summary>
    public int GeefGewijzigdElement(int index) => m_GewijzigdeElementen[index];

    /// <summary>Marks an element changed (its amounts must be shown again).</summary>
    public void GewijzigdElement(int id)
    {
        if (!m_GewijzigdeElementen.Contains(id)) m_GewijzigdeElementen.Add(id);
        int index = ZoekId(id);
        if (index >= 0) Lijst[index]._Herberekenen = true;
    }

    public void GewijzigdeElementenWissen() => m_GewijzigdeElementen.Clear();

    #endregion

    #region wijzigen

    /// <summary>Inserts a line at index (the levels are set again at the next access).</summary>
    public void Invoegen(int index, BStructuurRegel regel)
    {
        Lijst.Insert(index, regel);
        m_NiveausBepaald = false;
        _VolgordeOfHierarchieWijziging = true;
        _BlokWijzigingen.Toevoegen(index, 1, BewaarItemMutatieStatus.Nieuw);
    }

    /// <summary>Removes the lines van up to (not including) tot and returns them.</summary>
    public List<BStructuurRegel> Verwijderen(int van, int tot)
    {
        var weg = Lijst.GetRange(van, tot - van);
        Lijst.RemoveRange(van, tot - van);
        _AantalVerwijderd += weg.Count;
        m_NiveausBepaald = false;
        _VolgordeOfHierarchieWijziging = true;
        _BlokWijzigingen.Toevoegen(van, tot - van, BewaarItemMutatieStatus.Verwijderd);
        return weg;
    }

    /// <summary>Puts lines back at index (undo of Verwijderen).</summary>
    public void Terugzetten(int index, IList<BStructuurRegel> regels)
    {
        Lijst.InsertRange(index, regels);
        _AantalVerwijderd -= regels.Count;
        m_NiveausBepaald = false;
        _VolgordeOfHierarchieWijziging = true;
        _BlokWijzigingen.Toevoegen(index, regels.Count, BewaarItemMutatieStatus.Nieuw);
    }

    #endregion
}
