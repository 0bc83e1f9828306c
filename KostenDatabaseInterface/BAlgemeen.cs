using System.Runtime.Serialization;


namespace KostenDatabaseInterface
{
    /// <summary>
    /// Counts for one cost database; paired fields such as with and without relations are separate
    /// values and are not checked to sum to the totals.
    /// </summary>
    [DataContract]
    public class BAlgemeen
    {
        [DataMember]
        public int AantalElementen { get; set; }                        //Totaal aantal elementen in tabel Elementen
        [DataMember]
        public int AantalHandelingen { get; set; }                      //Totaal aantal handelingen in tabel Handelingen
        [DataMember]
        public int AantalActiviteiten { get; set; }                     //Totaal aantal activiteiten in tabel Activiteiten
        [DataMember]
        public int AantalMiddelen { get; set; }                         //Aantal middelen in tabel Middelen

        [DataMember]
        public int AantalElementenOnderBouwd { get; set; }                //Elementen met andere entiteiten in tabel Onderbouwing
        [DataMember]
        public int AantalElementenNietOnderbouwd { get; set; }             // zonder relatie met andere entiteiten in tabel Onderbouwing
        [DataMember]
        public int AantalElementenOnderBouwdHandelingen { get; set; }     //Elementen met relatie met handelingen in tabel Onderbouwing
        [DataMember]
        public int AantalElementenNietOnderBouwdHandelingen { get; set; }  // zonder relatie met handelingen in tabel Onderbouwing
        [DataMember]
        public int AantalHandelingenOnderbouwd { get; set; }              //Handelingen met andere entiteiten in tabel Onderbouwing
        [DataMember]
        public int AantalHandelingenNietOnderbouwd { get; set; }              // zonder relatie met andere entiteiten in tabel Onderbouwing
        [DataMember]
        public int AantalHandelingenGekoppeld { get; set; }                // Aantal handelingen met koppeling aan element 
        [DataMember]
        public int AantalHandelingenNietGekoppeld { get; set; }            // Aantal handelingen zonder koppeling aan element
        [DataMember]
        public int AantalActiviteitenOnderbouwd { get; set; }             //Activiteiten met andere entiteiten in tabel Onderbouwing
        [DataMember]
        public int AantalActiviteitenNietOnderbouwd { get; set; }         // zonder relatie met andere entiteiten in tabel Onderbouwing
        [DataMember]
        public int AantalActiviteitenGekoppeld { get; set; }              // Aantal activiteiten met koppeling aan element / handeling
        [DataMember]
        public int AantalActiviteitenNietGekoppeld { get; set; }          // Aantal activiteiten zonder koppeling aan element / handeling
        [DataMember]
        public int AantalMiddelenGekoppeld { get; set; }                  // Aantal middelen met koppeling aan activiteit 
        [DataMember]
        public int AantalMiddelenNietGekoppeld { get; set; }               // Aantal middelen zonder koppeling aan activiteit

        /// <summary>
        /// The four search tree counts are split by entity type while all coming from one table.
        /// </summary>
        [DataMember]
        public int AantalZoekboomElementen { get; set; }                   //Aantal zoekbomen tabel Zoekboom
        [DataMember]
        public int AantalZoekboomHandelingen { get; set; }                 //Aantal zoekbomen tabel Zoekboom
        [DataMember]
        public int AantalZoekboomActiviteiten { get; set; }                //Aantal zoekbomen tabel Zoekboom
        [DataMember]
        public int AantalZoekboomMiddelen { get; set; }                    //Aantal zoekbomen tabel Zoekboom
    }
}
