using System;
using System.Runtime.Serialization;


namespace KostenDatabaseInterface
{
    /// <summary>
    /// An activity line; unlike BMiddel its total multiplies directly by hoeveelheid, with no
    /// production mode.
    /// </summary>
    [DataContract]
    public class BActiviteit
    {
        [DataMember]
        public Guid id { get; set; }
        [DataMember]
        public Guid? relatieid { get; set; }                // relatie-id tussen Activiteit en Element in tabel Onderbouwing
        [DataMember]
        public string code { get; set; }                    // Code van de activiteit.*
        [DataMember]
        public string ohcode { get; set; }                  // onderhoudscode van de activiteit
        [DataMember]
        public string oms { get; set; }                     // Omschrijving van de activiteit.*
        [DataMember]
        public decimal hoeveelheid { get; set; }            // De hoeveelheid van de activiteit.
        [DataMember]
        public string eenheid { get; set; }                 // Korte omschrijving van de eenheid van de activiteit.*
        [DataMember]
        public decimal uurnorm { get; set; }                // Uurnorm van de activiteit in minuten.
        [DataMember]
        public decimal arbeid { get; set; }                 // De totale arbeidskosten van de activiteit.** (uurnorm * uurloon)
        [DataMember]
        public decimal materiaal { get; set; }              // De totale materiaalkosten van de activiteit.**
        [DataMember]
        public decimal materieel { get; set; }              // De totale materieelkosten van de activiteit.**
        [DataMember]
        public decimal onderaanneming { get; set; }         // De totale onderaannemingskosten van de activiteit.**
        /// <summary>
        /// Not serialized; the receiver recomputes it from the four cost parts.
        /// </summary>
        public decimal eenheidsprijs                        // De eenheidsprijs van de activiteit, dwz. de som van (alleen) alle kosten van de activiteit.**
        {
            get
            {
                return this.onderaanneming + this.arbeid + this.materiaal + this.materieel;
            }
        }
        /// <summary>
        /// Uses hoeveelheid directly, so a zero quantity gives a zero total, e.g. unit price 12
        /// with quantity 3 gives 36.
        /// </summary>
        public decimal Totaalprijs                          // De totaalprijs van de activiteit, dwz. de som van ((alleen) alle kosten van de activiteit) * hoeveelheid.
        {
            get
            {
                return (this.onderaanneming + this.arbeid + this.materiaal + this.materieel) * this.hoeveelheid;
            }
        }
        [DataMember]
        public string bestekcode { get; set; }              // De bestekcode van de activiteit.
        [DataMember]
        public string altcode { get; set; }                 // De alternatieve code van de activiteit, onbereikbaar vanuit applicatie.
        [DataMember]
        public DateTime wijzigdatum { get; set; }           // Datum, waarop de activiteit voor het laatst gewijzigd is.
        [DataMember]
        public int regelnummer { get; set; }                // Het regelnummer van de activiteit in tabel "activiteiten" (alleen intern gebruik!)

        /// <summary>
        /// Normalizes only the six code and text fields to empty; numeric, date and id fields are
        /// untouched.
        /// </summary>
        public void ZetStringNullWaardesOpEmpty()
        {
            this.code = ZetStringNullWaardeOpEmpty(this.code);
            this.ohcode = ZetStringNullWaardeOpEmpty(this.ohcode);
            this.oms = ZetStringNullWaardeOpEmpty(this.oms);
            this.eenheid = ZetStringNullWaardeOpEmpty(this.eenheid);
            this.bestekcode = ZetStringNullWaardeOpEmpty(this.bestekcode);
            this.altcode = ZetStringNullWaardeOpEmpty(this.altcode);
        }
        private string ZetStringNullWaardeOpEmpty(string item)
        {
            if (item != null)
            {
                return item;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
