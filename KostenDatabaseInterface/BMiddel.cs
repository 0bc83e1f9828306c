using System;
using System.Runtime.Serialization;


namespace KostenDatabaseInterface
{
    /// <summary>
    /// A resource line; its cost fields are per unit and the totals are derived, not serialized.
    /// </summary>
    [DataContract]
    public class BMiddel
    {
        [DataMember]
        public Guid id { get; set; }
        [DataMember]
        public Guid? relatieid { get; set; }                        //relatie-id tussen Activiteit en Element in tabel Onderbouwing
        [DataMember]
        public string code { get; set; }                            // Code van het product.*
        [DataMember]
        public string ohcode { get; set; }                          // Onderhoudscode van het product.
        [DataMember]
        public string oms { get; set; }                             // Omschrijving van het product.*
        [DataMember]
        public decimal hoeveelheid { get; set; }                    // De hoeveelheid van het product.
        [DataMember]
        public string eenheid { get; set; }                         // Korte omschrijving van de eenheid van het product.*
        [DataMember]
        public decimal uurnorm { get; set; }                        // Uurnorm is aantal minuten per eenheid.
        [DataMember]
        public string uurlooncode { get; set; }                     //Tabel UurLoon: gekoppelde uurloonc.
        [DataMember]
        public decimal uurloon { get; set; }                        //Tabel UurLoon: aantal euro cent per uur.
        [DataMember]
        public decimal arbeid { get; set; }                         // De arbeidskosten van het middel, dus: uurloon x (uurnorm / 60).
        [DataMember]
        public decimal materiaal { get; set; }                      // De materiaalkosten van het product.
        [DataMember]
        public decimal materieel { get; set; }                      // De materieelkosten van het product.
        [DataMember]
        public decimal onderaanneming { get; set; }                 // De kosten van de onderaanneming van het product
        /// <summary>
        /// Not a DataMember, so it is recomputed on the receiving side from the four cost parts
        /// rather than sent.
        /// </summary>
        public decimal eenheidsprijs                                // De eenheidsprijs van het product, dwz. som van alle kosten, maar zonder hoeveelheid korting enz.**
        {
            get
            {
                return this.onderaanneming + this.arbeid + this.materiaal + this.materieel;
            }
            
        }
        /// <summary>
        /// Uses HvH, not hoeveelheid, so a production-factor entry is divided out: with factor 4
        /// and unit price 10 the total is 2.5.
        /// </summary>
        public decimal Totaalprijs                                  // De totaalprijs = eenheidsprijs * HvH
        {
            get
            {
                return (this.onderaanneming + this.arbeid + this.materiaal + this.materieel) * this.HvH;
            }
        }
        [DataMember]
        public string bestekcode { get; set; }                      // De bestekcode van het product.
        [DataMember]
        public string bwcarb { get; set; }                          // De stab hoofdcode-arbeid.
        [DataMember]
        public string bwcmta { get; set; }                          // Materiaalnummer in BWC-tabel.
        [DataMember]
        public string bwcmte { get; set; }                          // Materieelnummer in BWC-tabel.
        [DataMember]
        public string bwcoda { get; set; }                          // De stab hoofdcode-onderaanneming van het product.
        [DataMember]
        public string altcode { get; set; }                         // De alternatieve code van het product
        [DataMember]
        public string eancode { get; set; }                         // De leveranciers code tbv elektronische bestellingen       
        [DataMember]
        public DateTime wijzigdatum { get; set; }                   // Datum, waarop het product voor het laatst gewijzigd is.
        [DataMember]
        public int regelnummer { get; set; }                        // Het regelnummer van het product in tabel "middelen" (alleen intern gebruik!)

        /// <summary>
        /// Reads hoeveelheid as a quantity or as its reciprocal depending on IsProductie; zero
        /// always yields zero instead of dividing by zero.
        /// </summary>
        public decimal HvH                                          // HvH = hoeveelheid voor
        {
            get
            {
                if(this.hoeveelheid==0.0M) 
                {
                    return 0.0M;
                }
                else
                {
                    if (IsProductie)
                    {
                        // Stored value is a production factor here, so the quantity is its
                        // inverse, e.g. factor 4 gives 0.25.
                        return 1.0M / this.hoeveelheid;
                    }
                    else
                    {
                        return this.hoeveelheid;
                    }
                }
            }
            // Setting HvH switches the record to quantity mode; the order matters because both
            // properties share one stored field.
            set
            {
                this.IsProductie = false;
                this.hoeveelheid = value;
            }
        }
        /// <summary>
        /// Mirror of HvH: returns the stored value when IsProductie is set, otherwise the inverse
        /// of the quantity.
        /// </summary>
        public decimal Productiefactor
        {
            get
            {
                if (this.hoeveelheid == 0.0M)
                {
                    return 0.0M;
                }
                else
                {
                    if (IsProductie)
                    {
                        return this.hoeveelheid;
                    }
                    else
                    {
                        return 1.0M / this.hoeveelheid;
                    }
                }
            }
            // Setting the factor switches the record to production mode and overwrites the
            // quantity, so HvH changes with it.
            set
            {
                this.IsProductie = true;
                this.hoeveelheid = value;
            }
        }
        /// <summary>
        /// Serialized so the receiver interprets hoeveelheid the same way; without it HvH and
        /// Totaalprijs would change meaning after transfer.
        /// </summary>
        [DataMember]
        public bool IsProductie                                     //Geeft aan of het een productie aanneming betreft
        {
            get;
            set;
        }

        /// <summary>
        /// Replaces null strings with empty ones so callers can compare or concatenate without null
        /// checks; relatieid and the cost fields are left as they are.
        /// </summary>
        public void ZetStringNullWaardesOpEmpty()
        {
            this.code = ZetStringNullWaardeOpEmpty(this.code);
            this.ohcode = ZetStringNullWaardeOpEmpty(this.ohcode);
            this.oms = ZetStringNullWaardeOpEmpty(this.oms);
            this.eenheid = ZetStringNullWaardeOpEmpty(this.eenheid);
            this.bestekcode = ZetStringNullWaardeOpEmpty(this.bestekcode);
            this.altcode = ZetStringNullWaardeOpEmpty(this.altcode);
            this.bwcarb = ZetStringNullWaardeOpEmpty(this.bwcarb);
            this.bwcmta = ZetStringNullWaardeOpEmpty(this.bwcmta);
            this.bwcmte = ZetStringNullWaardeOpEmpty(this.bwcmte);
            this.bwcoda = ZetStringNullWaardeOpEmpty(this.bwcoda);
            this.eancode = ZetStringNullWaardeOpEmpty(this.eancode);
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
