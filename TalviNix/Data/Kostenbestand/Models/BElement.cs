/*
 * Data-contract row for one element with cost components, codes and a change date. Unlike the
 * activity row it has no relatieid, regelnummer or total price.
 */
using System;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    [DataContract]
    public class BElement
    {
        [DataMember]
        // Id
        public Guid id { get; set; }

        [DataMember]
        // Code
        public string code { get; set; }

        [DataMember]
        // Ohcode
        public string ohcode { get; set; }

        [DataMember]
        // Omschrijving
        public string oms { get; set; }

        [DataMember]
        // Hoeveelheid
        public decimal hoeveelheid { get; set; }

        [DataMember]
        // Eenheid
        public string eenheid { get; set; }

        [DataMember]
        // Uurnorm
        public decimal uurnorm { get; set; }

        [DataMember]
        // Arbeid
        public decimal arbeid { get; set; }

        [DataMember]
        // Materiaal
        public decimal materiaal { get; set; }

        [DataMember]
        // Materieel
        public decimal materieel { get; set; }

        [DataMember]
        // Onderaanneming
        public decimal onderaanneming { get; set; }

        /// <summary>
        /// Computed and not serialized; e.g. arbeid 12.50 + materiaal 7.50 with the other two at 0
        /// gives 20.00.
        /// </summary>
        public decimal eenheidsprijs
        {
            get { return onderaanneming + arbeid + materiaal + materieel; }
        }

        [DataMember]
        // Bestekcode
        public string bestekcode { get; set; }

        [DataMember]
        // AltCode
        public string altcode { get; set; }

        [DataMember]
        // Wijzigdatum
        public DateTime wijzigdatum { get; set; }
    }
}
