using TalviNix.BL;

namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// De import van een Stabu-bestek. Het Stabu-formaat is in het programma niet beschreven: de
    /// import geeft geen begroting en meldt dat het formaat niet te lezen is.
    /// </summary>
    public class BstImportStabu : BstImport
    {
        public BstImportStabu(string pad, EStabuConversie instellingen) : base(pad, "Stabu")
        {
            Instellingen = instellingen;
        }

        public EStabuConversie Instellingen { get; }

        /// <summary>Of de import een basisbegroting gebruikt (niet zolang het formaat onbekend is).</summary>
        public bool _KanBasisBegrotingVerwerken => false;

        public IBegroting? _BasisBegroting { get; set; }

        public BBegroting? Importeren()
        {
            MeldFormaatNietLeesbaar();
            return null;
        }
    }
}
