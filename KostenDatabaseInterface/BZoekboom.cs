/*
 * One search-tree entry as a data contract; type records which EEntiteitType it belongs to,
 * matching the type parameter of the Zoekboom service calls.
 */
using System;
using System.Runtime.Serialization;

namespace KostenDatabaseInterface
{
    [DataContract]
    public class BZoekboom
    {
        [DataMember]
        public EEntiteitType type { get; set; }
        [DataMember]
        public Guid id { get; set; }
        [DataMember]
        public string naam { get; set; }
        [DataMember]
        public string oms { get; set; }
    }
}
