 /*
  * Callback receiving a Sectie together with a BKopVoetTabel, returning nothing.
  */
 using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    public delegate void BijGeefSectieDataDlgte(Sectie sectie, BKopVoetTabel tabel);
}
