/*
 * Maps meetstaat links between business-layer BMeetstaatKoppeling objects and SQLite
 * MeetstaatKoppeling entities, in both directions. UpdateMeetstaatKoppelingen syncs an existing
 * entity collection in place. It matches entities by link id and passes field copying to
 * UpdateMeetstaatKoppeling. ConvertMeetstaatKoppelingList builds new entities tied to their
 * Meetstaat, and ConvertToMeetstaatKoppelingen lazily turns entities back into business objects.
 */
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Models;
using static TalviNix.Data.SQLite.Models.Meetstaat;

namespace TalviNix.Data.SQLite.Extensions
{
    internal static class ConvertMeetstaatKoppelingExtensions
    {
        internal static void UpdateMeetstaatKoppelingen(
            this MeetstaatKoppelingCollection meetstaatKoppelingen,
            ICollection<BMeetstaatKoppeling> blMeetstaatKoppelingen)
        {
            // Keys that FindMissingKeys reports for the business list are removed first, so
            // deleted links go before the rest are added or updated.
            var keysMissingInBl = meetstaatKoppelingen
                .FindMissingKeys(
                    blMeetstaatKoppelingen,
                    bl => bl._KoppelingId,
                    ef => ef.MeetstaatKoppelingId);

            keysMissingInBl.ForEach(key => meetstaatKoppelingen.Remove(key));

            foreach (var blMeetstaatKoppeling in blMeetstaatKoppelingen)
            {
                // A link with document id 0 is neither added nor updated, and an existing entity
                // with that key keeps its old values.
                if (blMeetstaatKoppeling._DocumentId != 0)
                {
                    if (!meetstaatKoppelingen.TryGetValue(blMeetstaatKoppeling._KoppelingId,
                        out var meetstaatKoppeling))
                    {
                        // A new entity gets only its key here. The update call below fills the
                        // other fields, and no Meetstaat is attached.
                        meetstaatKoppeling = new MeetstaatKoppeling
                        {
                            MeetstaatKoppelingId = blMeetstaatKoppeling._KoppelingId
                        };

                        meetstaatKoppelingen.Add(meetstaatKoppeling);
                    }

                    UpdateMeetstaatKoppeling(meetstaatKoppeling, blMeetstaatKoppeling);
                }
            }
        }

        private static void UpdateMeetstaatKoppeling(
            this MeetstaatKoppeling meetstaatKoppeling,
            BMeetstaatKoppeling blMeetstaatKoppeling)
        {
            meetstaatKoppeling.BegrotingsRegelId = blMeetstaatKoppeling._DocumentId;
            meetstaatKoppeling.RegelId = blMeetstaatKoppeling._RegelId;
            meetstaatKoppeling.MeetstaatKoppelingId = blMeetstaatKoppeling._KoppelingId;
            meetstaatKoppeling.BegrotingsRegelId = blMeetstaatKoppeling._DocumentId;
            meetstaatKoppeling.KolomId = blMeetstaatKoppeling._KolomId;
        }

        internal static ICollection<MeetstaatKoppeling> ConvertMeetstaatKoppelingList(
            this BBewaarItemVzl<BMeetstaatKoppeling> meetstaatKoppelingen, ICollection<Meetstaat> meetstaten)
        {
            List<MeetstaatKoppeling> newMeetstaatKoppelingen = new();
            meetstaatKoppelingen.ToList().ForEach(mk =>
                {
                    // A linear search where the first match wins among duplicate meetstaat ids. A
                    // link with a meetstaat id not in meetstaten, e.g. 3 when only 1 and 2 exist,
                    // is dropped silently.
                    var meetstaat = meetstaten.FirstOrDefault(m => m.MeetstaatId == mk._MeetstaatId);
                    if (meetstaat != null)
                    {
                        newMeetstaatKoppelingen.Add(new MeetstaatKoppeling
                        {
                            MeetstaatKoppelingId = mk._KoppelingId,
                            Meetstaat = meetstaat,
                            BegrotingsRegelId = mk._DocumentId,
                            KolomId = mk._KolomId,
                            RegelId = mk._RegelId
                        });
                    }
                });
            return newMeetstaatKoppelingen;
        }

        internal static IEnumerable<BMeetstaatKoppeling> ConvertToMeetstaatKoppelingen(
            this ICollection<MeetstaatKoppeling> meetstaatKoppelingen)
        {
            // Deferred: nothing is converted until the result is enumerated, and each enumeration
            // creates new business objects.
            foreach (var meetstaatKoppeling in meetstaatKoppelingen)
            {
                // The document id is read back from BegrotingsRegelId, where the update methods
                // store _DocumentId.
                yield return new BMeetstaatKoppeling(
                    meetstaatKoppeling.MeetstaatId,
                    meetstaatKoppeling.KolomId,
                    meetstaatKoppeling.RegelId)
                {
                    _KoppelingId = meetstaatKoppeling.MeetstaatKoppelingId,
                    _DocumentId = meetstaatKoppeling.BegrotingsRegelId
                };
            }
        }
    }
}
