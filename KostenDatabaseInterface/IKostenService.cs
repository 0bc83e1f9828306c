/*
 * Declares the writable WCF service contract for the cost databases. It extends the read-only
 * contract, so one endpoint bound to it exposes these mutating operations and every inherited read
 * operation. Nearly every operation takes a kostendatabaseId first and the entity's own id last;
 * the KostenDatabase operations are the exception and address the database directly. Create and
 * copy operations for most entities return BTerugKoppeling<Guid>, the rest the non-generic
 * BTerugKoppeling. Link and unlink pairs are asymmetric: linking takes ids of the target entities,
 * unlinking takes relatieIds.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.IO;

namespace KostenDatabaseInterface
{
    /// <summary>
    /// Because this contract inherits another service contract, the combined contract includes the
    /// inherited operations. WCF requires operation names to be unique across that combined set. A
    /// new overload reusing an existing name needs a distinct OperationContract Name, or the
    /// service host fails to open.
    /// </summary>
    [ServiceContract]
    public interface IKostenService : IKostenServiceLezen
    {
        #region Bestanden

        /// <summary>
        /// The Stream is the only parameter, which WCF requires for a streamed message body. Adding
        /// a second ordinary argument would break streamed transfer, so extra data would have to
        /// travel as message headers instead.
        /// </summary>
        [OperationContract]
        BTerugKoppeling BestandUploaden(Stream file);
        /// <summary>
        /// Removal is addressed by an etag string rather than by a Guid as every other entity is.
        /// </summary>
        [OperationContract]
        BTerugKoppeling BestandVerwijderen(string etag);
        #endregion

        #region Algemeen
        #region Activiteiten

        /// <summary>
        /// The generic reply carries a Guid back to the caller, so the id of the created activity
        /// is read from the BTerugKoppeling&lt;Guid&gt;.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<System.Guid> ActiviteitAanmaken(System.Guid kostendatabaseId, BActiviteit activiteit);
        /// <summary>
        /// Copying needs only the source id and, like creation, returns a Guid in the reply.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<System.Guid> ActiviteitKopieren(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling ActiviteitWijzigen(System.Guid kostendatabaseId, BActiviteit activiteit);
        /// <summary>
        /// Unlike the element and handeling quantity changes, this one has an extra IsProd flag.
        /// The middelId and relatieId are both passed, and with the two other ids that makes four
        /// Guids, so a swapped argument compiles without warning.
        /// </summary>
        [OperationContract]
        BTerugKoppeling ActiviteitWijzigHoeveelheid(System.Guid kostendatabaseId, decimal hoeveelheid, System.Guid middelId, System.Guid relatieId, System.Guid id,bool IsProd);
        [OperationContract]
        BTerugKoppeling ActiviteitVerwijderen(System.Guid kostendatabaseId, System.Guid id);
        /// <summary>
        /// Klasse linking is scoped by a zoekboomId in addition to the database id; the same shape
        /// recurs for elements, middelen and handelingen.
        /// </summary>
        [OperationContract]
        BTerugKoppeling ActiviteitKoppelKlassen(System.Guid kostendatabaseId, System.Guid zoekboomId, Collection<System.Guid> klasseIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling ActiviteitOntkoppelKlassen(System.Guid kostendatabaseId, System.Guid zoekboomId, Collection<System.Guid> klasseIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling ActiviteitKoppelMiddelen(System.Guid kostendatabaseId, Collection<System.Guid> middelIds, System.Guid id);
        /// <summary>
        /// This takes relatieIds, not the middelIds that ActiviteitKoppelMiddelen accepts; both are
        /// Collection&lt;Guid&gt;, so passing the wrong kind still compiles.
        /// </summary>
        [OperationContract]
        BTerugKoppeling ActiviteitOntkoppelMiddelen(System.Guid kostendatabaseId, Collection<System.Guid> relatieIds, System.Guid id);
        /// <summary>
        /// Unlike MiddelAanmaken this returns no Guid, and the activity id comes after the BMiddel.
        /// </summary>
        [OperationContract]
        BTerugKoppeling ActiviteitMaakMiddel(System.Guid kostendatabaseId, BMiddel middel, System.Guid id);
        #endregion

        #region Elementen

        [OperationContract]
        BTerugKoppeling<System.Guid> ElementAanmaken(System.Guid kostendatabaseId, BElement element);
        [OperationContract]
        BTerugKoppeling<System.Guid> ElementKopieren(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementWijzigen(System.Guid kostendatabaseId, BElement element);
        [OperationContract]
        BTerugKoppeling ElementVerwijderen(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementKoppelKlassen(System.Guid kostendatabaseId, System.Guid zoekboomId, Collection<System.Guid> klasseIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementOntkoppelKlassen(System.Guid kostendatabaseId, System.Guid zoekboomId, Collection<System.Guid> klasseIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementKoppelActiviteiten(System.Guid kostendatabaseId, Collection<System.Guid> activiteitIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementKoppelHandelingen(System.Guid kostendatabaseId, Collection<System.Guid> activiteitIds, System.Guid id);
        /// <summary>
        /// Element unlinking also takes relatieIds, for both activities and handelingen, while the
        /// matching link operations take entity ids.
        /// </summary>
        [OperationContract]
        BTerugKoppeling ElementOntkoppelActiviteiten(System.Guid kostendatabaseId, Collection<System.Guid> relatieIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementOntkoppelHandelingen(System.Guid kostendatabaseId, Collection<System.Guid> relatieIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementMaakActiviteit(System.Guid kostendatabaseId, BActiviteit activiteit, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementMaakHandeling(System.Guid kostendatabaseId, BHandeling handeling, System.Guid id);
        /// <summary>
        /// The element has separate quantity operations keyed by activiteitId and by handelingId,
        /// each paired with the relatieId; neither has the IsProd flag.
        /// </summary>
        [OperationContract]
        BTerugKoppeling ElementWijzigHoeveelheid(System.Guid kostendatabaseId, decimal hoeveelheid, System.Guid activiteitId, System.Guid relatieId, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementWijzigHoeveelheidHandeling(System.Guid kostendatabaseId, decimal hoeveelheid, System.Guid handelingId, System.Guid relatieId, System.Guid id);
        /// <summary>
        /// Cyclus and hierarchy values are shorts, so they are limited to the range -32768 to 32767
        /// on the wire.
        /// </summary>
        [OperationContract]
        BTerugKoppeling ElementWijzigCyclusHandeling(System.Guid kostendatabaseId, short cyclus, System.Guid handelingId, System.Guid relatieId, System.Guid id);
        [OperationContract]
        BTerugKoppeling ElementWijzigHierachieHandeling(System.Guid kostendatabaseId, short hiearch, System.Guid handelingId, System.Guid relatieId, System.Guid id);
        #endregion
        #region Klassen

        /// <summary>
        /// Root klassen use this separate operation with no parent id, while KlasseAanmaken
        /// requires a non-nullable prtId. KlasseVerwijderen instead accepts a nullable prtid.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<System.Guid> KlasseAanmakenRoot(System.Guid kostendatabaseId, System.Guid zoekboomId, EEntiteitType type, BKlasse klasse);
        [OperationContract]
        BTerugKoppeling<System.Guid> KlasseAanmaken(System.Guid kostendatabaseId, System.Guid zoekboomId, EEntiteitType type, BKlasse klasse, System.Guid prtId);
        /// <summary>
        /// Changes are identified by the BKlasse object itself rather than a separate id parameter.
        /// </summary>
        [OperationContract]
        BTerugKoppeling KlasseWijzigen(System.Guid kostendatabaseId, System.Guid zoekboomId, EEntiteitType type, BKlasse klasse);
        [OperationContract]
        BTerugKoppeling KlasseVerwijderen(System.Guid kostendatabaseId, System.Guid zoekboomId, EEntiteitType type, System.Guid? prtid, System.Guid id);
        /// <summary>
        /// This is the reverse direction of the per-entity KoppelKlassen operations: entity ids are
        /// attached to one klasse, with EEntiteitType passed alongside them as in every Klasse
        /// operation.
        /// </summary>
        [OperationContract]
        BTerugKoppeling KlasseKoppelEntiteiten(System.Guid kostendatabaseId, System.Guid zoekboomId, EEntiteitType type, Collection<System.Guid> entiteitenIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling KlasseOntkoppelEntiteiten(System.Guid kostendatabaseId, System.Guid zoekboomId, EEntiteitType type, Collection<System.Guid> entiteitenIds, System.Guid id);
        #endregion
        #region Kostendatabaess

        /// <summary>
        /// Database operations take no kostendatabaseId; they are addressed by the BKostenBestand
        /// or its id. Creation and copying return the non-generic BTerugKoppeling, so no Guid comes
        /// back in the reply.
        /// </summary>
        [OperationContract]
        BTerugKoppeling KostenDatabaseAanmaken(BKostenBestand kostendatabase);
        [OperationContract]
        BTerugKoppeling KostenDatabaseKopieren(System.Guid id);
        [OperationContract]
        BTerugKoppeling KostenDatabaseWijzigen(BKostenBestand kostendatabase);
        [OperationContract]
        BTerugKoppeling KostenDatabaseVerwijderen(System.Guid id);
        #endregion
        #region Middelen
        [OperationContract]
        BTerugKoppeling<System.Guid> MiddelAanmaken(System.Guid kostendatabaseId, BMiddel middel);
        [OperationContract]
        BTerugKoppeling<System.Guid> MiddelKopieren(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling MiddelWijzigen(System.Guid kostendatabaseId, BMiddel middel);
        [OperationContract]
        BTerugKoppeling MiddelVerwijderen(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling MiddelKoppelKlassen(System.Guid kostendatabaseId, System.Guid zoekboomId, Collection<System.Guid> klasseIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling MiddelOntkoppelKlassen(System.Guid kostendatabaseId, System.Guid zoekboomId, Collection<System.Guid> klasseIds, System.Guid id);
        #endregion
        #region Zoekbomen
        /// <summary>
        /// ZoekboomAanmaken also returns no Guid, and every zoekboom operation takes an
        /// EEntiteitType.
        /// </summary>
        [OperationContract]
        BTerugKoppeling ZoekboomAanmaken(System.Guid kostendatabaseId, BZoekboom zoekboom, EEntiteitType type);
        [OperationContract]
        BTerugKoppeling ZoekboomKopieren(System.Guid kostendatabaseId, EEntiteitType type, System.Guid id);
        [OperationContract]
        BTerugKoppeling ZoekboomWijzigen(System.Guid kostendatabaseId, EEntiteitType type, BZoekboom zoekboom);
        [OperationContract]
        BTerugKoppeling ZoekboomVerwijderen(System.Guid kostendatabaseId, EEntiteitType type, System.Guid id);
        /// <summary>
        /// A second route to a root klasse besides KlasseAanmakenRoot; here the zoekboom id comes
        /// last and no Guid is returned.
        /// </summary>
        [OperationContract]
        BTerugKoppeling ZoekboomMaakRootKlasse(System.Guid kostendatabaseId, EEntiteitType type, BKlasse klasse, System.Guid id);
        [OperationContract]
        BTerugKoppeling ZoekboomVerwijderKlasse(System.Guid kostendatabaseId, EEntiteitType type, System.Guid klasseId, System.Guid id);
        #endregion
        #region UUrlonen

        /// <summary>
        /// Uurlonen have no klasse linking; create and copy return a Guid.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<System.Guid> UurloonAanmaken(System.Guid kostendatabaseId, BUurloon uurloon);
        [OperationContract]
        BTerugKoppeling UurloonWijzigen(System.Guid kostendatabaseId, BUurloon uurloon);
        [OperationContract]
        BTerugKoppeling UurloonVerwijderen(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling<System.Guid> UurloonKopieren(System.Guid kostendatabaseId, System.Guid id);
        #endregion
        #endregion
        #region Handelingen
        /// <summary>
        /// Handelingen sit outside the Algemeen region but follow the same shape: Guid on create
        /// and copy, zoekboom-scoped klasse links, and unlinking of activities by relatieIds.
        /// </summary>
        [OperationContract]
        BTerugKoppeling<System.Guid> HandelingAanmaken(System.Guid kostendatabaseId, BHandeling Handeling);
        [OperationContract]
        BTerugKoppeling<System.Guid> HandelingKopieren(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling HandelingWijzigen(System.Guid kostendatabaseId, BHandeling Handeling);
        [OperationContract]
        BTerugKoppeling HandelingVerwijderen(System.Guid kostendatabaseId, System.Guid id);
        [OperationContract]
        BTerugKoppeling HandelingKoppelKlassen(System.Guid kostendatabaseId, System.Guid zoekboomId, Collection<System.Guid> klasseIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling HandelingOntkoppelKlassen(System.Guid kostendatabaseId, System.Guid zoekboomId, Collection<System.Guid> klasseIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling HandelingKoppelActiviteiten(System.Guid kostendatabaseId, Collection<System.Guid> activiteitIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling HandelingOntkoppelActiviteiten(System.Guid kostendatabaseId, Collection<System.Guid> relatieIds, System.Guid id);
        [OperationContract]
        BTerugKoppeling HandelingMaakActiviteit(System.Guid kostendatabaseId, BActiviteit activiteit, System.Guid id);
        /// <summary>
        /// This quantity change takes the activiteitId and relatieId of the link but, unlike the
        /// activity version, no IsProd flag.
        /// </summary>
        [OperationContract]
        BTerugKoppeling HandelingWijzigHoeveelheid(System.Guid kostendatabaseId, decimal hoeveelheid, System.Guid activiteitId, System.Guid relatieId, System.Guid id);
        #endregion
    }
}
