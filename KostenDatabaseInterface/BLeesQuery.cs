/*
 * Serializable read request naming a KostendatabaseId, optional ZoekboomId and KlassId, a Van and
 * Aantal pair, a list of BFilter entries and several enum options.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace KostenDatabaseInterface
{
    [DataContract]
    public class BLeesQuery
    {
        /// <summary>
        /// Defaults apply only to instances built with new, because DataContractSerializer does not
        /// run constructors when deserializing. Aantal stays 0 and EntiteitsType keeps its enum
        /// default.
        /// </summary>
        public BLeesQuery()
        {
            this.StandaardFilter = EStandaardFilter.Alle;
            this.QueryType = EQueryType.Onderhoud;
            this.Van = -1;
            this.FilterCode = EFilterCode.Code;
            this.OpmaakType = EOpmaakType.Bouw;
        }

        /// <summary>
        /// Not initialised, so it is null unless the caller assigns a collection.
        /// </summary>
        [DataMember]
        public Collection<BFilter> Filters { get; set; }
        [DataMember]
        public Guid KostendatabaseId { get; set; }
        [DataMember]
        public Guid? ZoekboomId { get; set; }
        [DataMember]
        public Guid? KlassId { get; set; }
        [DataMember]
        public int Van { get; set; }
        [DataMember]
        public int Aantal { get; set; }
        [DataMember]
        public EStandaardFilter StandaardFilter { get; set; }
        [DataMember]
        public EEntiteitType EntiteitsType { get; set; }
        [DataMember]
        public EQueryType QueryType { get; set; }
        [DataMember]
        public EFilterCode FilterCode { get; set; }
        [DataMember]
        public EOpmaakType OpmaakType { get; set; }
    }
}
