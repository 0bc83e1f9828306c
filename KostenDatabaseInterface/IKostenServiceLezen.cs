/*
 * Declares the read-only WCF service contract that IKostenService extends, so a client bound only
 * to this contract sees none of the mutating operations. Every result is wrapped in
 * BTerugKoppeling<T>. Reads driven by a BLeesQuery return Verzameling<T>, other list reads return
 * Collection<T>, and single-entity reads return the entity type itself.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace KostenDatabaseInterface
{
    [ServiceContract]
    public interface IKostenServiceLezen
    {
        #region Bestanden

        [OperationContract]
        BTerugKoppeling<Collection<BBestand>> BestandenLezen();
        #endregion

        #region Algemeen
        #region Activiteiten

        /// <summary>
        /// Query-driven reads take no separate kostendatabaseId parameter; everything they receive
        /// travels inside the BLeesQuery.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<Verzameling<BActiviteit>> ActiviteitenLezen(BLeesQuery query);
        [OperationContract]
        BTerugKoppeling<Collection<BMiddel>> ActiviteitLeesOnderbouwing(System.Guid kostendatabaseid, System.Guid parentid);
        [OperationContract]
        BTerugKoppeling<BActiviteit> ActiviteitLeesActiviteit(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling<Collection<BElement>> ActiviteitGeefGekoppeldeElementen(System.Guid kostendatabaseId, System.Guid id);
        /// <summary>
        /// The not-linked reads take a parentid outside the query, followed by the BLeesQuery, and
        /// have no kostendatabaseId parameter either.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<Verzameling<BMiddel>> ActiviteitNietGekoppeldeMiddelen(System.Guid parentid, BLeesQuery query);
        #endregion
        #region Elementen

        [OperationContract]
        BTerugKoppeling<Verzameling<BElement>> ElementenLezen(BLeesQuery query);
        [OperationContract]
        BTerugKoppeling<Collection<BActiviteit>> ElementLeesOnderbouwing(System.Guid kostendatabaseId, System.Guid parentid);
        [OperationContract]
        BTerugKoppeling<Collection<BHandeling>> ElementLeesOnderbouwingHandeling(System.Guid kostendatabaseId, System.Guid parentid);
        [OperationContract]
        BTerugKoppeling<Verzameling<BActiviteit>> ElementNietGekoppeldeActiviteiten(System.Guid parentid, BLeesQuery query);
        [OperationContract]
        BTerugKoppeling<Verzameling<BHandeling>> ElementNietGekoppeldeHandelingen(System.Guid parentid, BLeesQuery query);
        [OperationContract]
        BTerugKoppeling<BElement> ElementLeesElement(System.Guid kostendatabaseId, System.Guid id);
        #endregion
        #region Klassen

        /// <summary>
        /// Parameter order differs from KlasseLezen: here id comes before type and zoekboomId.
        /// Since kostendatabaseId, id and zoekboomId are all Guids, a swap compiles and only shows
        /// up at runtime.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<Collection<BKlasse>> KlasseGeefKinderen(System.Guid kostendatabaseId, System.Guid id, EEntiteitType type, System.Guid zoekboomId);
        [OperationContract]
        BTerugKoppeling<BKlasse> KlasseLezen(System.Guid kostendatabaseId, System.Guid zoekboomId, EEntiteitType type, System.Guid id);
        #endregion
        #region Kostendatabaess

        [OperationContract]
        BTerugKoppeling<BKostenBestand> KostenDatabaseLezen(System.Guid id);
        /// <summary>
        /// The default for versie exists only for C# callers compiling against this interface.
        /// Optional parameter defaults are not carried in WCF metadata, so generated proxies must
        /// pass the value explicitly.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<Collection<BKostenBestand>> KostenDatabasesLezen(int versie = 1);
        [OperationContract]
        BTerugKoppeling<BAlgemeen> KostenDatabaseAlgemeneGegevens(System.Guid id);
        #endregion
        #region Middelen

        /// <summary>
        /// Meta takes no parameters, so unlike the other reads in this region it is not scoped to a
        /// kostendatabase.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<BMeta> Meta();
        [OperationContract]
        BTerugKoppeling<Verzameling<BMiddel>> MiddelenLezen(BLeesQuery query);
        [OperationContract]
        BTerugKoppeling<Collection<BActiviteit>> MiddelGeefGekoppeldeActiviteiten(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling<BMiddel> MiddelLeesMiddel(System.Guid kostendatabaseId, System.Guid id);
        #endregion
        #region Zoekbomen

        [OperationContract]
        BTerugKoppeling<Collection<BZoekboom>> ZoekbomenLezen(System.Guid kostendatabaseId, EEntiteitType type);
        [OperationContract]
        BTerugKoppeling<BZoekboom> ZoekboomLeesZoekboom(System.Guid kostendatabaseId, EEntiteitType type, System.Guid id);
        /// <summary>
        /// Given the same arguments as ZoekboomLeesZoekboom, this returns a collection of BKlasse
        /// rather than the BZoekboom itself.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<Collection<BKlasse>> ZoekboomLezen(System.Guid kostendatabaseId, EEntiteitType type, System.Guid id);
        #endregion
        #region UUrlonen

        /// <summary>
        /// Uurlonen are read per database only, with no query and no single-item read.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<Collection<BUurloon>> UurlonenLezen(System.Guid kostendatabaseId);
        #endregion
        #endregion
        #region Handelingen

        [OperationContract]
        BTerugKoppeling<Verzameling<BHandeling>> HandelingenLezen(BLeesQuery query);
        [OperationContract]
        BTerugKoppeling<Collection<BActiviteit>> HandelingLeesOnderbouwing(System.Guid kostendatabaseId, System.Guid parentid);
        [OperationContract]
        BTerugKoppeling<Verzameling<BActiviteit>> HandelingNietGekoppeldeActiviteiten(System.Guid parentid, BLeesQuery query);
        [OperationContract]
        BTerugKoppeling<BHandeling> HandelingLeesHandeling(System.Guid kostendatabaseId, System.Guid id);
        #endregion
    }
}
