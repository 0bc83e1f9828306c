using System;
using System.Collections.Generic;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The structure of an estimate: its lines in order (depth first: an element, then its lines and
/// sub-elements), each with the id of the element it hangs under. Index 0 is the top element.
/// </summary>
public interface IStructuur
{
    List<BStructuurRegel> Lijst { get; }

    BStructuurRegel this[int index] { get; }

    int _Aantal { get; }

    int _HoogsteNiveau { get; set; }

    int _AantalGewijzigdeElementen { get; }

    int _AantalVerwijderd { get; }

    bool _VolgordeOfHierarchieWijziging { get; set; }

    bool BdCompleteHerberekening { get; set; }

    BBlokWijzigingen _BlokWijzigingen { get; }

    void ResetBlokWijzigingen();

    void LeesStructuurRegelFunctie(Action<BStructuurRegel> leesFunctie);

    int LeesStructuurRegels();

    BStructuurRegel LeesBegrotingsRegel(int index);

    /// <summary>The line with the id (its structure entry read when needed); null when there is none.</summary>
    IBegrotingsRegel? GeefBegrotingsRegel(int id);

    IBegrotingsRegel? GeefBegrotingsRegel(BStructuurRegel regel);

    int ZoekId(int id);

    bool ZoekId(int id, out int index);

    int ZoekElement(int id);

    int ZoekElement(int id, int vanafIndex);

    int ZoekParent(int index);

    int EindeElement(int index);

    int GeefNiveau(int index);

    /// <summary>The id of the resource of the cost item at index (0 for a line without one).</summary>
    int GeefMiddelId(int index);

    IList<int> ElementNiveaus(int index);

    IList<int> GeefAlleIndexenVanDeElementen();

    IList<int> GeefAlleIndexenVanDeHoofdstukken();

    int GeefIndexBovenLiggendHoofdstuk(int index);

    int GeefPositieEersteSubelement(int index);

    bool GeefSubElement(int eltId, ref int index);

    bool GeefOnderbouwing(int eltId, ref int index);

    bool GeefVolgendeOnderbouwing(int index, out int volgende);

    IBegrotingsRegel? GeefOnderbouwingsRegel(int eltId, int index);

    IBegrotingsRegel? GeefVolgendeBgrRegel(EOnderbouwing tpe, ref int index);

    List<BElement> GeefOnderliggendeElementen(int eltId);

    IEnumerable<BStructuurRegel> ZoekAlleParents(int index);

    BSelectie MaakElementSelectie(int index);

    IList<BKostenpost> GeefAlleKostenposten();

    bool IsAantalKostenpostenVanMiddelMeerDan(int aantal, BKostenpost kostenpost);

    IList<BKostenpost> GeefSelectieKostenposten(BSelectie selectie);

    BStructuurRegel? ZoekCode(string tekst, BBegrotingsRegel.EGegeven codeKolom, ref int aantalGevonden);

    BStructuurRegel? ZoekCode(string tekst, bool heleCode, ref int aantalGevonden);

    BStructuurRegel? ZoekOmschrijving(string tekst, ref int aantalGevonden);

    BStructuurRegel? ZoekGTINArtikelCode(string tekst, ref int aantalGevonden);

    BStructuurRegel? ZoekLeveranciernaam(string tekst, ref int aantalGevonden);

    BStructuurRegel? ZoekLeverancierArtikelcode(string tekst, ref int aantalGevonden);

    int GeefGewijzigdElement(int index);

    void GewijzigdElement(int id);

    void GewijzigdeElementenWissen();

    void ResetNiveausBepaaldTenBehoeveVanControle();
}
