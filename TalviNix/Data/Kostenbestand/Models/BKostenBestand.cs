using System;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    /// <summary>
    /// Currency of the cost database.
    /// </summary>
    public enum EValuta
    {
        EUR,
        USD,
        GBP,
        JPY,
        CAD,
        CHF,
        NZD
    }

    public enum ECategorie
    {
        GWWciviel,
        BOUWUtiliteit,
        BOUWWoning
    }

    /// <summary>
    /// Lifecycle status of a cost database.
    /// </summary>
    public enum EMutatieStatus
    {
        Onderhanden,
        Voorlopig,
        Beschikbaar,
        Vervallen
    }

    public enum EKostenType
    {
        Standaard
    }

    public enum EKenmerk
    {
        NieuwBouw,
        Onderhoud
    }

    /// <summary>
    /// Header of one cost database. The enum fields are serialized by member name under
    /// DataContract, so renaming a member breaks exchange with the service.
    /// </summary>
    [DataContract]
    public class BKostenBestand
    {
        // Database nummer
        [DataMember]
        public Guid id { get; set; }

        // Naam kostenbestand binnen projectkosten
        [DataMember]
        public string naam { get; set; }

        // Omschrijving kostenbestand binnen projectkosten
        [DataMember]
        public string oms { get; set; }

        // Prijspeildatum van kostenbestand binnen projectkosten
        [DataMember]
        public DateTime peildatum { get; set; }

        // Project nummer van kostenbestand binnen projectkosten
        [DataMember]
        public Guid? prtid { get; set; }

        // Laatste wijziging kostenbestand binnen projectkosten
        [DataMember]
        public DateTime wijzigdatum { get; set; }

        // Munt van kostenbestand binnen projectkosten
        [DataMember]
        public EValuta valuta { get; set; }

        // Categorie van kostenbestand binnen projectkosten
        [DataMember]
        public ECategorie categorie { get; set; }

        // Status van kostenbestand binnen projectkosten
        [DataMember]
        public EMutatieStatus mutatieStatus { get; set; }

        // KostenType van kostenbestand binnen projectkosten
        [DataMember]
        public EKostenType kostenType { get; set; }

        // Kenmerk van kostenbestand binnen projectkosten
        [DataMember]
        public EKenmerk kenmerk { get; set; } 
    }
}
