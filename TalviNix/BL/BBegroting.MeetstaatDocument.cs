using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// Estimate as the document of its measurement sheets (IMeetstaatDocument): links, description,
/// removal and model changes of its sheets.
/// </summary>
public partial class BBegroting
{
    public string _DocumentSoortLidwoord => "de begroting";

    /// <summary>
    /// Links of the sheet that are not removed and not broken off: a budget line's link still holds
    /// it (a broken-off line keeps its link id negative, so it can be restored).
    /// </summary>
    private IEnumerable<BMeetstaatKoppeling> GeefKoppelingen(BMeetstaat meetstaat) =>
        _MeetstaatKoppelingen.Where(k => k._MeetstaatId == meetstaat._Id && !k._Verwijderd
            && (k._DocumentId == 0 || GeefBegrotingsRegel(m_Stu.ZoekId(k._DocumentId))?._MstKid == k._KoppelingId));

    /// <summary>Per table column of the sheet: whether that cell of the line is linked to a budget line.</summary>
    public bool[] GekoppeldeKolommenMeetstaatRegel(BMeetstaatRegel regel, BMeetstaat meetstaat)
    {
        var gekoppeld = new bool[meetstaat.AantalKolommen()];
        foreach (var koppeling in GeefKoppelingen(meetstaat).Where(k => k._RegelId == regel._Id))
        {
            int kolomNr = meetstaat.GeefKolomNr(koppeling._KolomId);
            if (kolomNr >= 0 && kolomNr < gekoppeld.Length) gekoppeld[kolomNr] = true;
        }
        return gekoppeld;
    }

    /// <summary>
    /// The number of links of the sheet through its model's default column (column 0), and (out)
    /// the number of its other links.
    /// </summary>
    public int GeefAantalKoppelingen(BMeetstaat meetstaat, out int overige)
    {
        var koppelingen = GeefKoppelingen(meetstaat).ToList();
        overige = koppelingen.Count(k => k._KolomId != 0);
        return koppelingen.Count(k => k._KolomId == 0);
    }

    public bool IsMeetstaatGekoppeld(BMeetstaat meetstaat) => GeefKoppelingen(meetstaat).Any();

    /// <summary>
    /// Takes over the description of the line the sheet is linked with as the sheet's description
    /// (undoable); false when the sheet has no linked line with a description or it is the same.
    /// </summary>
    public bool MeetstaatOmschrijving(BMeetstaat meetstaat)
    {
        var koppeling = GeefKoppelingen(meetstaat).FirstOrDefault(k => k._DocumentId != 0);
        int stuIndex = koppeling == null ? -1 : m_Stu.ZoekId(koppeling._DocumentId);
        string? omschrijving = stuIndex >= 0 ? m_Stu[stuIndex]._Regel?._Omschrijving : null;
        return !string.IsNullOrEmpty(omschrijving) && OpdrachtUitvoeren(new BMeetstaatOpdracht_Hernoemen(meetstaat, omschrijving!));
    }

    /// <summary>
    /// Removes a sheet that no line is linked with (undoable); returns why it cannot be removed,
    /// otherwise null.
    /// </summary>
    public string MeetstaatVerwijderen(BMeetstaat meetstaat)
    {
        var opdracht = new BTradMeetstaatOpdrachtVerwijderen(meetstaat);
        OpdrachtUitvoeren(opdracht);
        return opdracht._Melding!;
    }

    /// <summary>
    /// A model changed: its sheets are computed again and the lines linked with them recalculated.
    /// </summary>
    public void GewijzigdModel(IMeetstaatModel model)
    {
        var meetstaten = _Meetstaten.Where(m => m._Model == model || m._Model._ModelId == model._ModelId).ToList();
        if (meetstaten.Count == 0) return;

        foreach (var meetstaat in meetstaten)
        {
            meetstaat.Rekenen();
            foreach (var koppeling in GeefKoppelingen(meetstaat))
            {
                int stuIndex = m_Stu.ZoekId(koppeling._DocumentId);
                if (stuIndex >= 0) m_Stu[stuIndex]._Herberekenen = true;
            }
        }

        VerhoogMeetstaatVersie();
        _OpdrachtVzl.Gewijzigd();
    }
}
