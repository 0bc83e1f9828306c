/*
 * Data contract of string, int and bool auto-properties with no logic: names, an id and an etag, a
 * group of fields ending in Sc, the niveau members, and the flags kdbInlezen and onderbouwMetHnd.
 */
using System.Runtime.Serialization;

namespace KostenDatabaseInterface
{
    [DataContract]
    public class BImport
    {
		[DataMember]
        public string kdbNaam { get; set; }
		/// <summary>
		/// id is a string here, not a Guid as in the other contracts.
		/// </summary>
		[DataMember]
        public string id { get; set; }
		[DataMember]
        public string zbNaam { get; set; }
		[DataMember]
        public string etag { get; set; }
		[DataMember]
        public string codeSc { get; set; }
		[DataMember]
        public string ohcdeSc { get; set; }
		[DataMember]
        public string bstcdekSc { get; set; }
		[DataMember]
        public string bwarbSc { get; set; }
		[DataMember]
        public string bwcmtaSc { get; set; }
		[DataMember]
        public string bwcmteSc { get; set; }
		[DataMember]
        public string bwcodaSc { get; set; }
		[DataMember]
        public string altcodeSc { get; set; }
		[DataMember]
        public string eancdeSc { get; set; }
		[DataMember]
        public string loccde { get; set; }
		/// <summary>
		/// niveauKdb is an int, while niveauVan, niveauIncl and niveauTot are strings.
		/// </summary>
		[DataMember]
        public int niveauKdb { get; set; }
		[DataMember]
        public string niveauVan { get; set; }
		[DataMember]
        public string niveauIncl { get; set; }
		[DataMember]
        public string niveauTot { get; set; }
		[DataMember]
        public string vstind { get; set; }
		[DataMember]
        public bool kdbInlezen { get; set; }
		[DataMember]
        public bool onderbouwMetHnd { get; set; }
    }
}
