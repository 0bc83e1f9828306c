/*
 * Data-contract row for one resource, where hoeveelheid holds either a quantity or a production
 * factor, as IsProductie decides. HvH and Productiefactor read the same stored number in both
 * forms, each the reciprocal of the other. Their setters also switch IsProductie, so whichever was
 * written last fixes the meaning. Totaalprijs goes through HvH, not the raw hoeveelheid.
 */
using System;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    [DataContract]
    public class BMiddel
    {
        [DataMember]
        // Id
        public Guid id { get; set; }

        [DataMember]
        // Element of activiteit waaraan het middel is gekoppeld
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
        public string uurlooncode { get; set; }

        [DataMember]
        // Arbeid
        public decimal uurloon { get; set; }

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

        public decimal eenheidsprijs
        {
            get { return onderaanneming + arbeid + materiaal + materieel; }
        }

        /// <summary>
        /// Unit price times HvH; e.g. unit price 20 with a stored factor of 4 gives 20 × 0.25 = 5.
        /// </summary>
        public decimal Totaalprijs
        {
            get
            {
                return ((onderaanneming + arbeid + materiaal + materieel)*HvH);
            }
        }

        [DataMember]
        // Bestekcode
        public string bestekcode { get; set; }

        [DataMember]
        // Berekeningswijzewijze loonkosten
        public string bwcarb { get; set; }

        [DataMember]
        // MtaEenheid
        public string bwcmta { get; set; }

        [DataMember]
        // Berekeningswijzewijze materieel
        public string bwcmte { get; set; }

        [DataMember]
        // Berekeningswijzewijze onderaanneming
        public string bwcoda { get; set; }

        [DataMember]
        // AltCode
        public string altcode { get; set; }

        [DataMember]
        // EAN-code
        public string eancode { get; set; }

        [DataMember]
        // Wijzigdatum
        public DateTime wijzigdatum { get; set; }

        [DataMember]
        // Regelnummer
        public int regelnummer { get; set; }

        [DataMember]
        public bool IsProductie { get; set; }

        /// <summary>
        /// Quantity per unit: the stored value when IsProductie is false, its reciprocal when true.
        /// Stored 4 with IsProductie true gives 0.25, and stored 0 returns 0 rather than dividing
        /// by zero.
        /// </summary>
        public decimal HvH
        {
            get
            {
                if (hoeveelheid == 0.0M) return 0.0M;
                if (IsProductie)
                {
                    // Decimal division rounds, e.g. 1/3 gives 0.3333333333333333333333333333, so
                    // converting back does not return exactly the original.
                    return 1.0M/hoeveelheid;
                    
                }
                return hoeveelheid;
            }
            set
            {
                // Clears IsProductie so that later reads treat the stored number as a plain
                // quantity.
                IsProductie = false;
                hoeveelheid = value;
            }
        }

        /// <summary>
        /// Inverse view of HvH: HvH 0.25 corresponds to factor 4, and a stored 0 yields 0 here too.
        /// </summary>
        public decimal Productiefactor
        {
            get
            {
                if (hoeveelheid == 0.0M) return 0.0M;
                if (IsProductie)
                {
                    return hoeveelheid;
                }
                return 1.0M/hoeveelheid;

            }
            set
            {
                // Flips the meaning of hoeveelheid, so HvH then returns 1/value.
                IsProductie = true;
                hoeveelheid = value;

            }
        }
    }
}
