using System;
using System.Collections.Generic;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting.Dialogs;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// De voorbeeldtabellen waarop de opmaakdialogen een opmaak tonen: de eerste tabel van de
    /// gevraagde tabelsoort (begroting, begrotingblad, uurlonen, valuta en, als de codelijst gelezen
    /// kan worden, codewijziging).
    /// </summary>
    public class VoorbeeldTabelFactory : IVoorbeeldTabelFactory
    {
        public IFCTabel? MaakVoorbeeldTabel(string tabelSoort)
        {
            foreach (var maak in VoorbeeldTabellen())
            {
                IFCTabel tabel = maak();
                if (tabel.TabelSoort() == tabelSoort)
                {
                    return tabel;
                }
            }

            return null;
        }

        private static IEnumerable<Func<IFCTabel>> VoorbeeldTabellen()
        {
            yield return BBegrotingTabel.VoorbeeldTabel;
            yield return BBgrBladTabel.VoorbeeldTabel;
            yield return BUurlonenTabel.VoorbeeldTabel;
            yield return BValutaTabel.VoorbeeldTabel;
            if (BCodeBeheer.GeefInstance()._LeesCodeLijstDlgte != null)
            {
                yield return BCodeWijzigTabel.VoorbeeldTabel;
            }
        }
    }
}
