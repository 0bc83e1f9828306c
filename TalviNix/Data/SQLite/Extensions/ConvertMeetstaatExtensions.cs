/*
 * Converts measurement sheets in both directions. UpdateMeetstaten removes stored sheets whose id
 * is gone, adds rows for new ids, then copies each sheet's fields along with only the couplings
 * that belong to that sheet. ConvertToMeetstaat builds a business sheet from a stored row using
 * the model whose id matches the row's model id. It adds the new sheet and the row's couplings to
 * the given begroting as side effects. Each line with a nonzero object id is given its measurement
 * from the supplied list.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using static TalviNix.Data.SQLite.Models.MeetstaatModel;

namespace TalviNix.Data.SQLite.Extensions;
using Meetstaat = Models.Meetstaat;

internal static class ConvertMeetstaatExtensions
{
  internal static void UpdateMeetstaten(
    this MeetstaatCollection meetstaten, 
    ICollection<BMeetstaat> blMeetstaten,
    ICollection<BMeetstaatKoppeling> blMeetstaatKoppeligen)
  {
    IEnumerable<int> keysToRemove = meetstaten.FindMissingKeys(
      blMeetstaten, 
      bl => bl._Id,
      ef => ef.MeetstaatId);
    keysToRemove.ForEach(key => meetstaten.Remove(key));

    foreach (var blMeetstaat in blMeetstaten)
    {
      if (!meetstaten.TryGetValue(blMeetstaat._Id, out var meetstaat))
      {
        meetstaat = new Meetstaat { MeetstaatId = blMeetstaat._Id };
        meetstaten.Add(meetstaat);
      }
      // Each sheet receives only the couplings whose sheet id equals its own; for example, sheet 5
      // gets just the couplings with _MeetstaatId 5.
      meetstaat.UpdateMeetstaat(blMeetstaat, blMeetstaatKoppeligen.Where(mk => mk._MeetstaatId == blMeetstaat._Id).ToArray());
    }
  }

  private static void UpdateMeetstaat(this Meetstaat meetstaat, BMeetstaat blMeetstaat, ICollection<BMeetstaatKoppeling> blMeetstaatKoppeligen)
  {
    meetstaat.Omschrijving = blMeetstaat._Omschrijving;
    meetstaat.MeetstaatXml = blMeetstaat.SchrijvenCpt();
    meetstaat.OpmaakNaam = blMeetstaat._Opmaak;
    meetstaat.MeetstaatKoppelingen.UpdateMeetstaatKoppelingen(blMeetstaatKoppeligen);
  }

  internal static BMeetstaat ConvertToMeetstaat(this Meetstaat meetstaat, IMeetstaatModelVzl meetstaatModelVzl, ICollection<Models.Meting> metingen, IBegroting begroting)
  {
    // First throws InvalidOperationException if no model has this row's model id.
    var model = meetstaatModelVzl._Modellen.First(m => m._ModelId == meetstaat.MeetstaatModelId);
    BMeetstaat blMeetstaat = new BMeetstaat(model, false);
    blMeetstaat._Id = meetstaat.MeetstaatId;
    blMeetstaat._MeetstaatDocument = begroting;
    blMeetstaat.WijzigOpmaak(meetstaat.OpmaakNaam);
    blMeetstaat.WijzigOmschrijving(meetstaat.Omschrijving);
    blMeetstaat.LezenCpt(meetstaat.MeetstaatXml);
    meetstaat.MeetstaatKoppelingen.ConvertToMeetstaatKoppelingen()
      .ToList()
      .ForEach(mk => begroting._MeetstaatKoppelingen.Add(mk));
    
    blMeetstaat._Regels.ForEach(r =>
    {
      // An object id of 0 leaves the line without a measurement; a nonzero id with no matching
      // Meting sets it to null.
      if (r._ObjectId != 0)
      {
        r._Meting = ConvertToMeting(metingen, r);
      }
    });

    begroting._Meetstaten.Add(blMeetstaat);
    return blMeetstaat;
  }

  internal static BMeting? ConvertToMeting(ICollection<Models.Meting> metingen, BMeetstaatRegel meetstaatRegel)
  {
    // Linear search by id; returns null rather than throwing when no measurement matches.
    var meting = metingen.FirstOrDefault(m => m.MetingId == meetstaatRegel._ObjectId);
    if (meting != null)
    {
      var blMeting = new BMeting(meting.MetingGuid, meting.MetingId, meting.Provider, meting.SchaalX, meting.SchaalY);
      // The XML is only read when present, so a measurement without XML keeps the state the
      // constructor gives it.
      if (!string.IsNullOrEmpty(meting.MetingXml))
      {
        blMeting.LeesXmlCpt(meting.MetingXml);
      }
      return blMeting;
    }
    return null;
  }

}
