/*
 * One filter condition: Type names what is filtered, FilterType the comparison, Waarde the value.
 * An unset FilterType is Bevat (zero).
 */
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    public enum EFilterType
    {
        Bevat,
        GelijkAan,
        BegintMet,
        OngelijkAan,
        BevatNiet,
        EindigdMet
    }

    [DataContract]
    public class BFilter
    {
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public EFilterType FilterType { get; set; }

        [DataMember]
        public string Waarde { get; set; }
    }
}
