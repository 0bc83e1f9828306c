using System;
using System.Runtime.Serialization;


namespace KostenDatabaseInterface
{
    /// <summary>
    /// An operation line; only a unit price is derived here, there is no total over hoeveelheid.
    /// </summary>
    [DataContract]
    public class BHandeling
    {
        [DataMember]
        public Guid id { get; set; }
        [DataMember]
        public Guid? relatieid { get; set; }                        // relatie-id tussen Handeling en Element in tabel Onderbouwing
        [DataMember]
        public string code { get; set; }                            // Code van de handeling.*
        [DataMember]
        public string oms { get; set; }                             // Omschrijving van de handeling.*
        [DataMember]
        public decimal hoeveelheid { get; set; }                    // De hoeveelheid van de handeling.
        [DataMember]
        public string eenheid { get; set; }                         // Korte omschrijving van de eenheid van de handeling.*
        [DataMember]
        public decimal uurnorm { get; set; }                        // De uurnorm van de handeling.
        [DataMember]
        public decimal arbeid { get; set; }                         // De totale arbeidskosten van de handeling.**
        [DataMember]
        public decimal materiaal { get; set; }                      // De totale materiaalkosten van de handeling.**
        [DataMember]
        public decimal materieel { get; set; }                      // De totale materieelkosten van de handeling.**
        [DataMember]
        public decimal onderaanneming { get; set; }                 // De totale onderaannemingskosten van de handeling.**
        /// <summary>
        /// Computed on each read and not sent over the wire, so it always matches the current cost
        /// parts.
        /// </summary>
        public decimal eenheidsprijs                                // De eenheidsprijs van de handeling, dwz. de som van (alleen) alle kosten van de handeling.**
        {
            get
            {
                return this.onderaanneming + this.arbeid + this.materiaal + this.materieel;
            }
        }
        [DataMember]
        public string bestekcode { get; set; }                      // De STABU code van de handeling.
        [DataMember]
        public string altcode { get; set; }                         // De alternatieve code van de handeling
        [DataMember]
        public DateTime wijzigdatum { get; set; }                   // Datum, waarop de handeling voor het laatst gewijzigd is.
        [DataMember]
        public int regelnummer { get; set; }                        // Het regelnummer van de handeling in tabel "handelingen" (alleen intern gebruik!)
        [DataMember]
        public string vkgcode { get; set; }                         // De verkorte code van een bewerkingsdoel, van bewerking in BAE: relatie handelingen - e. nvt 
        [DataMember]
        public string vkgoms { get; set; }                          // De verkorte omschrijving van een bewerkingsdoel, BAE: relatie handelingen - bewerkingsdoelen
        /// <summary>
        /// Stored as a plain int, so values outside 0 to 2 pass serialization without a check.
        /// </summary>
        [DataMember]
        public int cyclus { get; set; }                             // cyclus 0 => regulier, 1 => BDH, 2 => BAE
        /// <summary>
        /// Also a plain int; the 0 to 2 meaning is kept only by convention.
        /// </summary>
        [DataMember]
        public int hiearch { get; set; }                            // Hiearch, 0 => placeholder, 1 => samengesteld, 2 => basis

        /// <summary>
        /// vkgcode and vkgoms are not included, so they can remain null after this call.
        /// </summary>
        public void ZetStringNullWaardesOpEmpty()
        {
            this.code = ZetStringNullWaardeOpEmpty(this.code);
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
