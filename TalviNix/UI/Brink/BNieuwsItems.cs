/*
 * Fetches news items through the resolved news service, starting either from the oldest news date
 * or from the moment stored in the option configuration. The application name and fresh product
 * info from BrinkNieuws go with every request. Only a non-empty partial fetch moves the stored
 * moment forward, so the next partial fetch starts there.
 */
using TalviNix.Business.Nieuws;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using LanraVan;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
    public class BNieuwsItems : IBNieuwsItems
    {
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();

        private readonly IOptionConfiguration _optionConfiguration = IoC.Resolve<IOptionConfiguration>();

        private readonly IFetchNewsService _fetchNewsService = IoC.Resolve<IFetchNewsService>();


        /// <summary>
        /// Het moment waarop opnieuw gecontroleerd wordt op melddingen
        /// </summary>
        public DateTime LaatstOpgehaald => _optionConfiguration.IxtavoMeldingenDatum.Value ?? OudsteNieuwsDatum;

        /// <summary>
        /// De oudste nieuwsdatum
        /// </summary>
        public DateTime OudsteNieuwsDatum => FetchNewsService.OudsteNieuwsDatum;


        /// <summary>
        /// haalt de nieuwsitems op
        /// </summary>
        /// <param name="allen"></param>
        /// <returns></returns>
        public IEnumerable<NieuwsItem> HaalIxtavoNieuwsItems(bool allen)
        {
            IEnumerable<NieuwsItem> nieuwsitems;

            // A full fetch always starts at the oldest news date and leaves the stored moment
            // untouched.
            if (allen)
            {
                nieuwsitems = _fetchNewsService.FetchNews(new FetchNewsConfig(OudsteNieuwsDatum, _applicatie.Naam, BrinkNieuws.CreateProductInfo()));
                return nieuwsitems ?? Array.Empty<NieuwsItem>();
            }

            // LaatstOpgehaald falls back to OudsteNieuwsDatum when no moment is stored, so a first
            // partial fetch returns the same items as a full one.
            nieuwsitems = _fetchNewsService.FetchNews(new FetchNewsConfig(LaatstOpgehaald, _applicatie.Naam, BrinkNieuws.CreateProductInfo()));

            // A null or empty result keeps the stored moment, so those dates are requested again
            // next time.
            if (nieuwsitems?.Any() == true)
            {
                _optionConfiguration.IxtavoMeldingenDatum.SetValue(DateTime.Now, "User");
            }

            return nieuwsitems ?? Array.Empty<NieuwsItem>();
        }
    }
}
