using System;
using System.IO;
using TalviNix.BL;

namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// De import van de Uneto-VNI calculatietijdnormen uit een map met tekstbestanden. De indeling
    /// van die bestanden is in het programma niet beschreven: Valideer meldt dat ze niet te lezen
    /// zijn.
    /// </summary>
    public class BstImportUnetoTekst : BstImport
    {
        public BstImportUnetoTekst(string map) : base(map, "Uneto-VNI")
        {
        }

        /// <summary>De begroting die Importeer maakt.</summary>
        public BBegroting _Begroting { get; private set; } = null!;

        /// <summary>
        /// Null als de map geïmporteerd kan worden, anders de melding waarom niet.
        /// </summary>
        public string? Valideer()
        {
            if (!Directory.Exists(Pad))
            {
                return $"{Pad}: de map bestaat niet.";
            }

            return MeldFormaatNietLeesbaar();
        }

        public void Importeer()
        {
            var melding = Valideer();
            if (melding != null)
            {
                throw new InvalidOperationException(melding);
            }
        }
    }
}
