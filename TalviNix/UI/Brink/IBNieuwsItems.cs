using System;
using System.Collections.Generic;
using TalviNix.Business.Nieuws;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Fetches news items and keeps track of their dates.
    /// </summary>
    public interface IBNieuwsItems
    {
        /// <summary>
        /// Wanneer een nieuw nieuwsitem is opgehaald.
        /// </summary>
        DateTime LaatstOpgehaald { get; }

        /// <summary>
        /// Da datum van het oudste nieuws.
        /// </summary>
        DateTime OudsteNieuwsDatum { get; }

        /// <summary>
        /// Haalt indien nodig nieuwe IXTAVO nieuws items op en geeft ze terug als die nieuwer zijn dan OudsteNieuwsDatum
        /// </summary>
        /// <param name="allen"></param>
        IEnumerable<NieuwsItem> HaalIxtavoNieuwsItems(bool allen);


    }
}
