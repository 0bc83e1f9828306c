using System.Collections.Generic;

namespace TalviNix.UI.Begroting
{
   /// <summary>
   /// Collects the 2BA article rows chosen in the browser and writes them as lines into the
   /// estimate.
   /// </summary>
   internal interface Ixtavo_2baBegrotingsregelSchrijver
   {
      bool MaakNieuweRegel { get; set; }

      bool SchrijfTijdnormen { get; set; }

      int AantalRegels { get; }

      void RegelToevoegen(IEnumerable<BL.BIxtavo_2baGegeven> Ixtavo_2baGegevens);

      void WisRegels();

      void SchrijfRegels();
   }
}
