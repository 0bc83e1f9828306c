/*
 * Data contract with a naam, a peildatum and an etag, serialized as is.
 */
using System;
using System.Runtime.Serialization;

namespace KostenDatabaseInterface
{
	[DataContract]
	public class BBestand
	{
		[DataMember]
		public string naam { get; set; }

		[DataMember]
		public DateTime peildatum { get; set; }

		[DataMember]
		public string etag { get; set; }
	}
}
