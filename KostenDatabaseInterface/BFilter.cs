/*
 * Serializable filter entry pairing a Type string and an EFilterType with a Waarde string.
 */
using System.Runtime.Serialization;

namespace KostenDatabaseInterface
{
    [DataContract]
    public class BFilter
    {
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public EFilterType FilterType { get; set; }
        [DataMember]
        public string Waarde { get; set; }
    }
}
