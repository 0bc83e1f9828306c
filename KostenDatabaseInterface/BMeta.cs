/*
 * Carries descriptive metadata as a data contract: version strings for service, application and
 * database, the database name, a release date and contact fields.
 */
using System.Runtime.Serialization;


namespace KostenDatabaseInterface
{
    [DataContract]
    public class BMeta
    {
        [DataMember]
        public string VersieNummerService { get; set; }
        [DataMember]
        public string VersieNummerApplicatie { get; set; }
        [DataMember]
        public string VersieNummerDatabase { get; set; }
        [DataMember]
        public string NaamDatabase { get; set; }
        /// <summary>
        /// ReleaseDatum is a string, not a DateTime, so its format is whatever the sender writes;
        /// nothing here parses it.
        /// </summary>
        [DataMember]
        public string ReleaseDatum { get; set; }
        [DataMember]
        public string BedrijfsNaam { get; set; }
        [DataMember]
        public string Adres { get; set; }
        [DataMember]
        public string Telefoon { get; set; }
        [DataMember]
        public string Fax { get; set; }
        [DataMember]
        public string EMail { get; set; }

    }
}
