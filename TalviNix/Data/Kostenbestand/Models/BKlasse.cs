using System;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    /// <summary>
    /// Class node in a search tree; type tells which entity kind the tree holds.
    /// </summary>
    [DataContract]
    public class BKlasse
    {
        public BKlasse() { }

        /// <summary>
        /// Sets only the entity type; id, zoekboomId and the texts stay at their defaults.
        /// </summary>
        public BKlasse(EEntiteitType type)
        {
            this.type = type;
        }

        [DataMember]
        public EEntiteitType type { get; set; }

        [DataMember]
        public Guid id { get; set; }

        [DataMember]
        // Zoekboomid
        public Guid zoekboomId { get; set; }

        [DataMember] // Klassecode     
        public string code { get; set; }

        [DataMember] // Klassenaam     
        public string naam { get; set; }

        [DataMember]
        // Deze klasse heeft een sub klasse. Als false wordt de klasse onderbouwt met type elementen.
        // Op basis hiervan kan de boomstructuur opgebouwd worden.
        public bool heeftKinderen { get; set; }

        /// <summary>
        /// Display text as "code - naam"; with an empty or null code only naam is shown, which may
        /// itself be null.
        /// </summary>
        public string Text
        {
            get
            {
                if (!string.IsNullOrEmpty(code)) return code + " - " + naam;
                return naam;
            }
        }

        /// <summary>
        /// Always empty; these members carry no data.
        /// </summary>
        public string ImageUrl { get { return string.Empty; } }
        public string NavigateUrl { get { return string.Empty; } }
    }
}
