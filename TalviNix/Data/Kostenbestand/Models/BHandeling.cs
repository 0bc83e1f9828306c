using System;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    /// <summary>
    /// Handling row under an element. Unlike the other rows it carries vkgcode, vkgoms, cyclus and
    /// hiearch.
    /// </summary>
    [DataContract]
    public class BHandeling
    {
        [DataMember]
        // Id
        public Guid id { get; set; }

        [DataMember]
        // Element van handeling
        public Guid? relatieid { get; set; }

        [DataMember]
        // Code
        public string code { get; set; }

        [DataMember]
        // Omschrijving
        public string oms { get; set; }

        [DataMember]
        // Hoeveelheid, uit element. Niet veranderen. Zit in de Geerfd bouwfile.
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
        /// Per-unit sum of the four cost parts; derived and not serialized.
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

        [DataMember]
        // Regelnummer
        public int regelnummer { get; set; }

        [DataMember]
        // Code van vorige/quotering rijsoort, inkomend; Uitgaand= leeg. Zit in de GeerfdQ quotering file
        public string vkgcode { get; set; }

        [DataMember]
        // Oms van vorige/quotering rijsoort, inkomend, uitgaand = leeg
        public string vkgoms { get; set; }

        [DataMember]
        // Cyclus
        public int cyclus { get; set; }

        [DataMember]
        // Hiearch
        public int hiearch { get; set; }
    }
}
