/*
 * Defines the data types that this service interface exchanges. BKlasse carries one entity and
 * builds a display text from its code and name. Four level classes each build the same fixed list
 * of twelve choices: a "Geen" entry at value 0, then "Niveau 1" to "Niveau 11". Verzameling holds
 * four integer counters, and its generic form adds a collection of entities and can copy those
 * counters from a non-generic instance. BUurloon pairs an id, code and description with a decimal
 * amount.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace KostenDatabaseInterface
{
    [DataContractAttribute]
    public class BKlasse
    {
        public BKlasse()
        {
        }

        /// <summary>
        /// Only type is set here, so id and zoekboomId stay Guid.Empty, code and naam stay null,
        /// and heeftKinderen stays false until they are assigned.
        /// </summary>
        public BKlasse(EEntiteitType type)
        {
            this.type = type;
        }
        [DataMemberAttribute]
        public EEntiteitType type { get; set; }
        [DataMemberAttribute]
        public Guid id { get; set; }
        [DataMemberAttribute]
        public Guid zoekboomId { get; set; }
        [DataMemberAttribute]
        public string code { get; set; }
        [DataMemberAttribute]
        public string naam { get; set; }
        [DataMemberAttribute]
        public bool heeftKinderen { get; set; }
        /// <summary>
        /// An empty or null code returns naam alone, which may itself be null. Otherwise both are
        /// joined, so code "A1" and naam "Bouw" give "A1 - Bouw".
        /// </summary>
        public string Text
        {
            get
            {
                if ( string.IsNullOrEmpty(code) )
                    return naam;
                return code + " - " + naam;
            }
        }
        /// <summary>
        /// Always an empty string, like NavigateUrl below.
        /// </summary>
        public string ImageUrl
        {
            get
            {
                return string.Empty;
            }
        }
        public string NavigateUrl
        {
            get
            {
                return string.Empty;
            }
        }
    }

    [DataContractAttribute]
    public class BNiveauKdb
    {
        [DataMemberAttribute]
        public string omsNiveauKdb { get; set; }
        [DataMemberAttribute]
        public string niveauKdb { get; set; }

        /// <summary>
        /// Ignores this instance's own fields and returns a new list each call. Entry 0 is added
        /// before the loop, and the loop adds values 1 to 11, so the list holds 12 items.
        /// </summary>
        public List<BNiveauKdb> init()
        {
            List<BNiveauKdb> lstNiveaus = new List<BNiveauKdb>();

            BNiveauKdb n = new BNiveauKdb();
            int i = 0;
            n.niveauKdb = i.ToString();
            n.omsNiveauKdb = "Geen";
            lstNiveaus.Add(n);
            // The test runs before the increment, so the last pass starts with i at 10, raises it
            // to 11 and adds "Niveau 11". Then i is 11 and the loop ends.
            while ( i <= 10)
            {
                n = new BNiveauKdb();
                ++i;
                n.niveauKdb = i.ToString();
                n.omsNiveauKdb = "Niveau " + i.ToString();
                lstNiveaus.Add(n);
            }
            return lstNiveaus;
        }
    }

    public class BNiveauVan
    {
        [DataMemberAttribute]
        public string omsNiveauVan { get; set; }
        [DataMemberAttribute]
        public string niveauVan { get; set; }

        /// <summary>
        /// Same construction as BNiveauKdb.init: twelve new entries, "Geen" at 0 and "Niveau 1" to
        /// "Niveau 11", stored in the niveauVan fields.
        /// </summary>
        public List<BNiveauVan> init()
        {
            List<BNiveauVan> lstNiveaus = new List<BNiveauVan>();

            BNiveauVan n = new BNiveauVan();
            int i = 0;
            n.niveauVan = i.ToString();
            n.omsNiveauVan = "Geen";
            lstNiveaus.Add(n);
            while (i <= 10)
            {
                n = new BNiveauVan();
                ++i;
                n.niveauVan = i.ToString();
                n.omsNiveauVan = "Niveau " + i.ToString();
                lstNiveaus.Add(n);
            }
            return lstNiveaus;
        }
    }

    public class BNiveauIncl
    {
        [DataMemberAttribute]
        public string omsNiveauIncl { get; set; }
        [DataMemberAttribute]
        public string niveauIncl { get; set; }

        /// <summary>
        /// Builds the same twelve entries as the other init methods, in the niveauIncl fields.
        /// </summary>
        public List<BNiveauIncl> init()
        {
            List<BNiveauIncl> lstNiveaus = new List<BNiveauIncl>();

            BNiveauIncl n = new BNiveauIncl();
            int i = 0;
            n.niveauIncl = i.ToString();
            n.omsNiveauIncl = "Geen";
            lstNiveaus.Add(n);
            while (i <= 10)
            {
                n = new BNiveauIncl();
                ++i;
                n.niveauIncl = i.ToString();
                n.omsNiveauIncl = "Niveau " + i.ToString();
                lstNiveaus.Add(n);
            }
            return lstNiveaus;
        }
    }

    public class BNiveauTot
    {
        [DataMemberAttribute]
        public string omsNiveauTot { get; set; }
        [DataMemberAttribute]
        public string niveauTot { get; set; }

        /// <summary>
        /// Builds the same twelve entries as the other init methods, in the niveauTot fields.
        /// </summary>
        public List<BNiveauTot> init()
        {
            List<BNiveauTot> lstNiveaus = new List<BNiveauTot>();

            BNiveauTot n = new BNiveauTot();
            int i = 0;
            n.niveauTot = i.ToString();
            n.omsNiveauTot = "Geen";
            lstNiveaus.Add(n);
            while (i <= 10)
            {
                n = new BNiveauTot();
                ++i;
                n.niveauTot = i.ToString();
                n.omsNiveauTot = "Niveau " + i.ToString();
                lstNiveaus.Add(n);
            }
            return lstNiveaus;
        }
    }

    public class Verzameling
    {
        [DataMemberAttribute]
        public int Aantal { get; set; }
        [DataMemberAttribute]
        public int Van { get; set; }
        [DataMemberAttribute]
        public int totaalInVerzamening { get; set; }
        [DataMemberAttribute]
        public int totaalAantal { get; set; }
    }

    public class Verzameling<T> : Verzameling 
    {
        public Verzameling()
        {
        }
        /// <summary>
        /// Copies the four counters from the given instance but leaves Entiteiten null, so the
        /// caller must set the collection. Passing null throws a NullReferenceException on the
        /// first read.
        /// </summary>
        public Verzameling(Verzameling verzameling)
        {
            this.Aantal = verzameling.Aantal;
            this.totaalAantal = verzameling.totaalAantal;
            this.totaalInVerzamening = verzameling.totaalInVerzamening;
            this.Van = verzameling.Van;
        }
        [DataMemberAttribute]
        public Collection<T> Entiteiten { get; set; }
    }

    [DataContractAttribute]
    public class BUurloon
    {
        [DataMemberAttribute]
        public Guid id { get; set; }
        [DataMemberAttribute]
        public string code { get; set; }
        [DataMemberAttribute]
        public string oms { get; set; }
        [DataMemberAttribute]
        public decimal uurloon { get; set; }
    }
}
