/*
 * Serializes a fixed set of sixteen strings, one property each, with no logic or defaults; any
 * property left unset stays null.
 */
using System.Runtime.Serialization;

namespace KostenDatabaseInterface
{
    [DataContract]
    public class BSorteerCodes
    {
        [DataMember]
        public string geen { get; set; }
        [DataMember]
        public string altcode { get; set; }
        [DataMember]
        public string bstcde { get; set; }
        /// <summary>
        /// altcode, bwcarb, bwcmta, bwcmte and bwcoda share names with string fields of BMiddel,
        /// but nothing in this class links the two types.
        /// </summary>
        [DataMember]
        public string bwcarb { get; set; }
        [DataMember]
        public string bwcmta { get; set; }
        [DataMember]
        public string bwcmte { get; set; }
        [DataMember]
        public string bwcoda { get; set; }
        [DataMember]
        public string cclcde { get; set; }
        [DataMember]
        public string eanartcde { get; set; }
        [DataMember]
        public string enhprs { get; set; }
        [DataMember]
        public string loccde { get; set; }
        [DataMember]
        public string plnode { get; set; }
        [DataMember]
        public string prdfact { get; set; }
        [DataMember]
        public string pstaard { get; set; }
        [DataMember]
        public string stk { get; set; }
        [DataMember]
        public string vstind { get; set; }

    }
}
