/*
 * Data-contract row for one activity, priced by four cost components and linked through a nullable
 * relatieid. The two price properties carry no DataMember, so they are computed on each read and
 * are not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    [DataContract]
    public class BActiviteit
    {
        [DataMember]
        // Id
        public Guid id { get; set; }

        [DataMember]
        // Element of activiteit of handeling of middel waaraan de activiteit is gekoppeld
        public Guid? relatieid { get; set; }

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
        /// Plain sum of the four components; e.g. onderaanneming 0 + arbeid 10 + materiaal 20 +
        /// materieel 5 gives 35.
        /// </summary>
        public decimal eenheidsprijs
        {
            get { return onderaanneming + arbeid + materiaal + materieel; }
        }

        /// <summary>
        /// The same sum times hoeveelheid, e.g. 35 × 2.5 = 87.5; a zero quantity gives 0. Unlike in
        /// BMiddel, the raw hoeveelheid is used here.
        /// </summary>
        public decimal Totaalprijs
        {
            get
            {
                return ((onderaanneming + arbeid + materiaal + materieel) * hoeveelheid);
            }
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
    }
}
