/*
 * Serializable record with a Guid id, text fields, two dates and five enum members. prtid is a
 * nullable Guid, so unlike id it can hold no value at all.
 */
using System;
using System.Runtime.Serialization;

namespace KostenDatabaseInterface
{
	[DataContract]
	public class BKostenBestand
	{
		[DataMember]
		public Guid id { get; set; }
		[DataMember]
		public string naam { get; set; }
		[DataMember]
		public string oms { get; set; }
		[DataMember]
		public DateTime peildatum { get; set; }
		[DataMember]
		public Guid? prtid { get; set; }
		[DataMember]
		public DateTime wijzigdatum { get; set; }
		[DataMember]
		public EValuta valuta { get; set; }
		[DataMember]
		public ECategorie categorie { get; set; }
		[DataMember]
		public EMutatieStatus mutatieStatus { get; set; }
		[DataMember]
		public EKostenType kostenType { get; set; }
		[DataMember]
		public EKenmerk kenmerk { get; set; }
	}
}
