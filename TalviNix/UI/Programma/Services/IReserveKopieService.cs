/*
 * IsAan is settable. MaakReserveKopie passes interval, dialogOpties and kopieGemaakt by ref, so it
 * can update the caller's variables.
 */
using TalviNix.Configuratie.Enums;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Programma.Services
{
  public interface IReserveKopieService
  {
    bool IsAan { get; set; }
    bool MaakReserveKopie (IReserveKopie rk, BGridChild.GridContext gridContext, ref int interval, ref BackupMode dialogOpties, ref bool kopieGemaakt);
    void MaakReserveKopieen ();
  }
}
