/*
 * Keeps stored graphical-object rows in line with business measurement couplings, using a
 * composite string key built from line id and sheet id. Rows whose key is gone are removed,
 * missing ones are created and added, and each row's fields are then copied from its coupling.
 * ConvertToMetingKoppeling maps a single row back to a business coupling.
 */
using TalviNix.BL.Brink;
using static TalviNix.Data.SQLite.Models.Begroting;
using TalviNix.Data.SQLite.Models;

namespace TalviNix.Data.SQLite.Extensions;

internal static class ConvertMeetstaatGrafischObjectExtensions
{
  internal static void UpdateMeetstaatGrafischObjectList(this MeetstaatGrafischObjectCollection meetstaatGrafischObjecten, ICollection<BMetingKoppeling> metingKoppelingen)
  {
    IEnumerable<string> keysToRemove = meetstaatGrafischObjecten.FindMissingKeys(
      metingKoppelingen,
      bl => (string)$"{bl._RegelId}|{bl._MstId}",
      ef => (string)$"{ef.RegelId}|{ef.MeetstaatId}");
    keysToRemove.ForEach(k => meetstaatGrafischObjecten.Remove(k));

    foreach (var blMk in metingKoppelingen) 
    { 
      string key = $"{blMk._RegelId}|{blMk._MstId}";
      if (!meetstaatGrafischObjecten.TryGetValue(key, out var meetstaatGrafischObject))
      {
        meetstaatGrafischObject = new MeetstaatGrafischObject() { RegelId = blMk._RegelId, MeetstaatId = blMk._MstId};
        meetstaatGrafischObjecten.Add(meetstaatGrafischObject);
      } 
      meetstaatGrafischObject.MeetstaatId = blMk._MstId; 
      // For a row that already existed, the key fixes its line and sheet ids, so only the line
      // kind and column can actually change.
      meetstaatGrafischObject.RegelSoort = blMk._RegelSoort; 
      meetstaatGrafischObject.RegelId = blMk._RegelId; 
      meetstaatGrafischObject.KolomId = blMk._KolomId;
    }
  }

  internal static BMetingKoppeling ConvertToMetingKoppeling(this MeetstaatGrafischObject meetstaatGrafischObject)
  {
    // The row's own stored id is passed as the third constructor argument, between the sheet id
    // and the line id.
    return new BMetingKoppeling(meetstaatGrafischObject.RegelSoort, meetstaatGrafischObject.MeetstaatId, meetstaatGrafischObject.MeetstaatGrafischObjectId, meetstaatGrafischObject.RegelId, meetstaatGrafischObject.KolomId);
  }
}
