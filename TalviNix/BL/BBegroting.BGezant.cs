using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

public partial class BBegroting
{
    /// <summary>
    /// The envoy of an estimate to its lines: through it a line reaches the wages, currencies and
    /// collection posts of the estimate it belongs to, and writes to its log.
    /// </summary>
    public class BGezant
    {
        internal BGezant(BBegroting begroting)
        {
            _Begroting = begroting;
        }

        public BBegroting _Begroting { get; }

        /// <summary>Answer of the user, when pasting from the clipboard, whether resources keep their own data.</summary>
        public bool? _MiddelBeHoudenBijGeneriekClipboard { get; set; }

        public void LogboekMelding(string melding)
        {
            _Begroting._LogboekMeldingen.Add(melding ?? string.Empty);
        }

        public void LogboekMelding(IBegrotingsRegel regel, string melding)
        {
            string code = regel?._CclCde ?? string.Empty;
            LogboekMelding(code.Length > 0 ? $"{code}: {melding}" : melding);
        }

        /// <summary>Hourly wage of a wage code (the estimate's standard wage for an empty code).</summary>
        public double GeefUurloon(string ulnCde) => _Begroting.GeefUurloonBVzl().GeefBedrag(ulnCde);

        /// <summary>Factor from a currency to the base currency of the estimate.</summary>
        public double GeefValutaFactor(int vltId) =>
            vltId == _Begroting._VltId ? 1.0 : BValutaDeco.Omrekenfactor(_Begroting.BegrotingsValuta, vltId, _Begroting._VltId);

        public string GeefValutaTeken(int vltId) => _Begroting.GeefValutaMetId(vltId)?._Teken ?? _Begroting._BasisValuta._Teken;

        /// <summary>True when the collection post has a gross (not net) line in the tail sheet.</summary>
        public bool VerzamelpostHeeftBruto(string vzpId)
        {
            var vzp = _Begroting._REl?._Vzp.GeefVerzamelpost(vzpId?.Trim() ?? string.Empty);
            return vzp != null && !vzp._Nto
                && _Begroting._Bbd._Secties.SelectMany(s => s._Functies).OfType<BBgrBldFieVzp>().Any(f => f._VzpId.Trim() == vzp._Id.Trim());
        }

        /// <summary>Calculates the cost items again after resources changed.</summary>
        public void BerekenMiddelen() => _Begroting.Rekenen(ERekendiepte.Alles);
    }
}
