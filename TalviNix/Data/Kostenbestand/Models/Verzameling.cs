using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    /// <summary>
    /// Paging metadata. This class lacks DataContract, so under DataContractSerializer its
    /// DataMember attributes are ignored and public members are serialized.
    /// </summary>
    public class Verzameling
    {
        // Aantal entiteiten in een verzameling
        [DataMember]
        public int Aantal { get; set; }

        /// <summary>
        /// Start position of the page, matching BLeesQuery.Van.
        /// </summary>
        [DataMember]
        public int Van { get; set; }

        // Totaalnummer van entiteiten die voldoen aan de opgegeven criteria.
        [DataMember]
        public int totaalInVerzamening { get; set; }
        // Totaalnummer van entiteiten in gehele tabel
        [DataMember]
        public int totaalAantal { get; set; }
    }

    public class Verzameling<T> : Verzameling
    {
        public Verzameling() { }
        /// <summary>
        /// Copies paging counts only; Entiteiten stays null until it is set.
        /// </summary>
        public Verzameling(Verzameling verzameling)
        {
            Aantal = verzameling.Aantal;
            totaalAantal = verzameling.totaalAantal;
            totaalInVerzamening = verzameling.totaalInVerzamening;
            Van = verzameling.Van;
        }

        // Entiteiten in een verzameling uit de database
        [DataMember]
        public Collection<T> Entiteiten { get; set; }
    }
}
