using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    /// <summary>
    /// Basisklasse voor het opvragen van een verzameling entiteiten
    /// </summary>
    [DataContract]
    public class BLeesQuery
    {
        // Filters over entiteiten zoals code, Omschrijving, kostendatanbase, bewerkt door
        [DataMember]
        public Collection<BFilter> Filters { get; set; }

        // Standaardfilters
        [DataMember]
        public Guid KostendatabaseId { get; set; }

        /// <summary>
        /// Null means no restriction to one search tree.
        /// </summary>
        [DataMember]
        public Guid? ZoekboomId { get; set; }

        /// <summary>
        /// Null means no restriction to one class.
        /// </summary>
        [DataMember]
        public Guid? KlassId { get; set; }

        /// <summary>
        /// -1 requests all entities, ignoring Aantal; otherwise numbering starts at 1.
        /// </summary>
        [DataMember]
        public int Van { get; set; } = -1;          // Beginnummer 1.. Als -1 dan alles

        /// <summary>
        /// Page size, used only when Van is not -1.
        /// </summary>
        [DataMember]
        public int Aantal { get; set; }

        [DataMember]
        public EStandaardFilter StandaardFilter { get; set; }

        [DataMember]
        public EEntiteitType EntiteitsType { get; set; }            // Element of activiteit of middel

        // Filtercode is een van de vier metadata velden code, bestekcode, altcode en EAN-code
        [DataMember]
        public EFilterCode FilterCode { get; set; }

        [DataMember]
        public EQueryType QueryType { get; set; } = EQueryType.Onderhoud; // Syntax waaruit de SQL-query wordt samengesteld

        [DataMember]
        public EOpmaakType OpmaakType { get; set; } = EOpmaakType.Bouw; // Bouw of GWW
    }
}
