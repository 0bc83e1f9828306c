/*
 * Serializable element record with codes, a quantity, four decimal amounts and a change date.
 * eenheidsprijs derives its value from the amounts, and ZetStringNullWaardesOpEmpty normalises the
 * string members.
 */
using System;
using System.Runtime.Serialization;

namespace KostenDatabaseInterface
{
    [DataContract]
    public class BElement
    {
		[DataMember]
        public Guid id { get; set; }
		[DataMember]
        public string code { get; set; }
		[DataMember]
        public string ohcode { get; set; }
		[DataMember]
        public string oms { get; set; }
		[DataMember]
        public decimal hoeveelheid { get; set; }
		[DataMember]
        public string eenheid { get; set; }
		[DataMember]
        public decimal uurnorm { get; set; }
		[DataMember]
        public decimal arbeid { get; set; }
		[DataMember]
        public decimal materiaal { get; set; }
		[DataMember]
        public decimal materieel { get; set; }
		[DataMember]
        public decimal onderaanneming { get; set; }
		
		/// <summary>
		/// Not a DataMember, so it is never serialized and is recomputed on each read, e.g. arbeid
		/// 10, materiaal 5, materieel 2 and onderaanneming 3 give 20.
		/// </summary>
		public decimal eenheidsprijs
		{
			get { return (onderaanneming + arbeid + materiaal + materieel); }
		}

		[DataMember]
        public string bestekcode { get; set; }
		[DataMember]
        public string altcode { get; set; }
		[DataMember]
        public DateTime wijzigdatum { get; set; }

        /// <summary>
        /// Afterwards all six string members are non-null; id, the decimals and wijzigdatum are
        /// left untouched.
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

        /// <summary>
        /// Returns the input unchanged unless it is null, in which case it returns String.Empty.
        /// </summary>
        private string ZetStringNullWaardeOpEmpty(string item)
        {
            if (item != null)
            {
                return item;
            }
            return String.Empty;
        }
    }
}
