using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The estimate as the document of its measurement sheets (<see cref="IMeetstaatDocument"/>).
/// </summary>
public partial class BBegroting : IMeetstaatDocument
{
    public string _DocumentSoortLidwoord => "de begroting";

    /// <summary>
    /// Gives the sheet the description of the line it is linked to; false when it has no linked
    /// line or already carries that description.
    /// </summary>
    public bool MeetstaatOmschrijving(BMeetstaat meetstaat)
    {
        BBegrotingsRegel? regel = GekoppeldeRegels(meetstaat).FirstOrDefault();
        if (regel == null || regel._Omschrijving == meetstaat._Omschrijving)
        {
            return false;
        }

        meetstaat.WijzigOmschrijving(regel._Omschrijving);
        VerhoogMeetstaatVersie();
        _OpdrachtVzl.Gewijzigd();
        return true;
    }

    /// <summary>
    /// Removes a sheet no line is linked to (with its broken-off links); a linked sheet stays and
    /// the answer says why.
    /// </summary>
    public string? MeetstaatVerwijderen(BMeetstaat meetstaat)
    {
        if (IsMeetstaatGekoppeld(meetstaat))
        {
            return $"Meetstaat '{meetstaat._Omschrijving}' is gekoppeld aan {_DocumentSoortLidwoord}";
        }

        foreach (BMeetstaatKoppeling koppeling in _MeetstaatKoppelingen.Where(k => k._MeetstaatId == meetstaat._Id).ToList())
        {
            _MeetstaatKoppelingen.Remove(koppeling);
        }

        _Meetstaten.Remove(meetstaat);
        _VerwijderdeMeetstaten.Add(meetstaat);
        VerhoogMeetstaatVersie();
        _OpdrachtVzl.Gewijzigd();
        return null;
    }

    /// <summary>
    /// The links of the sheet through the model's default column (or no column), and (out) its
    /// links through other columns; broken-off and removed links do not count.
    /// </summary>
    public int GeefAantalKoppelingen(BMeetstaat meetstaat, out int overige)
    {
        int standaardKolom = meetstaat._Model._StandaardGekoppeldeKolomId;
        List<BMeetstaatKoppeling> koppelingen = ActieveKoppelingen(meetstaat).ToList();
        int aantal = koppelingen.Count(k => k._KolomId == 0 || k._KolomId == standaardKolom);
        overige = koppelingen.Count - aantal;
        return aantal;
    }

    public bool IsMeetstaatGekoppeld(BMeetstaat meetstaat) => ActieveKoppelingen(meetstaat).Any();

    /// <summary>
    /// A model of sheets of this estimate changed: the sheets shown are refreshed through the
    /// sheet version.
    /// </summary>
    public void GewijzigdModel(IMeetstaatModel model)
    {
        if (_Meetstaten.Any(m => m._Model._ModelId == model._ModelId))
        {
            VerhoogMeetstaatVersie();
        }
    }

    private IEnumerable<BMeetstaatKoppeling> ActieveKoppelingen(BMeetstaat meetstaat) =>
        _MeetstaatKoppelingen.Where(k => k._MeetstaatId == meetstaat._Id && k._KoppelingId > 0 && !k._Verwijderd);

    private IEnumerable<BBegrotingsRegel> GekoppeldeRegels(BMeetstaat meetstaat)
    {
        var koppelingIds = new HashSet<int>(ActieveKoppelingen(meetstaat).Select(k => k._KoppelingId));
        for (int i = 0; i < m_Stu._Aantal; i++)
        {
            if (m_Stu.GeefBegrotingsRegel(i) is BBegrotingsRegel regel && koppelingIds.Contains(regel._MstKid))
            {
                yield return regel;
            }
        }
    }
}
