/*
 * Declares the WCF service contract for reading cost-database data; every operation returns a
 * Stream, so the payload format is set by the implementation and the caller must read and close
 * it. Most calls pick a database by its Guid plus an entity or parent id, while the list and
 * not-linked calls take a BLeesQuery instead.
 */
using System;
using System.ServiceModel;
using System.IO;




namespace KostenDatabaseInterface
{
    [ServiceContract]
    public interface IKostenApplicatieService
    {



        #region Activiteitmethodes

        [OperationContract]
        Stream ActiviteitenLezen(BLeesQuery query);

        /// <summary>
        /// The parameter is spelled kostendatabaseid here but kostendatabaseId elsewhere; WCF uses
        /// parameter names in the message, so renaming either changes the wire contract.
        /// </summary>
        [OperationContract]
        Stream ActiviteitLeesOnderbouwing(Guid kostendatabaseid, Guid parentid);

        [OperationContract]
        Stream ActiviteitLeesActiviteit(Guid kostendatabaseId, Guid id);

        [OperationContract]
        Stream ActiviteitGeefGekoppeldeElementen(Guid kostendatabaseId, Guid id);

        /// <summary>
        /// Takes a parent id and a BLeesQuery but no separate database id, like the other
        /// NietGekoppelde operations.
        /// </summary>
        [OperationContract]
        Stream ActiviteitNietGekoppeldeMiddelen(Guid parentid, BLeesQuery query);

        #endregion

        #region Elementmethodes

        [OperationContract]
        Stream ElementenLezen(BLeesQuery query);

        [OperationContract]
        Stream ElementLeesOnderbouwing(Guid kostendatabaseId, Guid parentid);

        [OperationContract]
        Stream ElementLeesOnderbouwingHandeling(Guid kostendatabaseId, Guid parentid);

        [OperationContract]
        Stream ElementNietGekoppeldeActiviteiten(Guid parentid, BLeesQuery query);

        [OperationContract]
        Stream ElementNietGekoppeldeHandelingen(Guid parentid, BLeesQuery query);

        [OperationContract]
        Stream ElementLeesElement(Guid kostendatabaseId, Guid id);

        #endregion

        #region Klassemethodes

        /// <summary>
        /// Argument order differs from KlasseLezen: id comes second and zoekboomId last here, so
        /// positional calls between the two must not be swapped.
        /// </summary>
        [OperationContract]
        Stream KlasseGeefKinderen(Guid kostendatabaseId, Guid id, EEntiteitType type, Guid zoekboomId);

        [OperationContract]
        Stream KlasseLezen(Guid kostendatabaseId, Guid zoekboomId, EEntiteitType type, Guid id);

        #endregion

        #region Kostendatabasemethodes

        [OperationContract]
        Stream KostenDatabaseLezen(Guid id);

        [OperationContract]
        Stream KostenDatabasesLezen();

        [OperationContract]
        Stream KostenDatabaseAlgemeneGegevens(Guid id);

        #endregion

        #region Metamethodes

        [OperationContract]
        Stream Meta();

        #endregion

        #region Middelmethodes

        [OperationContract]
        Stream MiddelenLezen(BLeesQuery query);

        [OperationContract]
        Stream MiddelGeefGekoppeldeActiviteiten(Guid kostendatabaseId, Guid id);

        [OperationContract]
        Stream MiddelLeesMiddel(Guid kostendatabaseId, Guid id);

        #endregion

        #region Zoekboommethodes

        [OperationContract]
        Stream ZoekbomenLezen(Guid kostendatabaseId, EEntiteitType type);

        /// <summary>
        /// Has exactly the same parameter list as ZoekboomLezen; only the operation name tells them
        /// apart.
        /// </summary>
        [OperationContract]
        Stream ZoekboomLeesZoekboom(Guid kostendatabaseId, EEntiteitType type, Guid id);

        [OperationContract]
        Stream ZoekboomLezen(Guid kostendatabaseId, EEntiteitType type, Guid id);

        #endregion

        #region Uurlonenmethodes

        [OperationContract]
        Stream UurlonenLezen(Guid kostendatabaseId);

        #endregion

        #region OldsMethodes

        #region Handelingmethodes

        /// <summary>
        /// The Handeling operations sit under the OldsMethodes region but carry OperationContract
        /// like the rest, so they stay part of the exposed contract.
        /// </summary>
        [OperationContract]
        Stream HandelingenLezen(BLeesQuery query);

        [OperationContract]
        Stream HandelingLeesOnderbouwing(Guid kostendatabaseId, Guid parentid);

        [OperationContract]
        Stream HandelingNietGekoppeldeActiviteiten(Guid parentid, BLeesQuery query);

        [OperationContract]
        Stream HandelingLeesHandeling(Guid kostendatabaseId, Guid id);

        #endregion

        #endregion

    }
}
