using System;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    /// <summary>
    /// Search tree header; type ties it to one entity kind.
    /// </summary>
    [DataContract]
    public class BZoekboom
    {
        [DataMember]
        // SoortZoekboom is Element, activiteit of middel
        public EEntiteitType type { get; set; }

        [DataMember]
        // Id
        public Guid id { get; set; }

        [DataMember]
        // Naam van zoekboom
        public string naam { get; set; }

        [DataMember]
        // Omschrijving van zoekboom
        public string oms { get; set; }
    }
}
