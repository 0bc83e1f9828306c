/*
 * Pairs an integer read by GeefLeeftijdLRK and raised by VerhoogLeeftijdLRK with three string
 * queries and MaakReserveKopie.
 */
namespace TalviNix.UI.Programma
{
  public interface IReserveKopie
  {
    int GeefLeeftijdLRK ();
    void VerhoogLeeftijdLRK ();
    bool IsGewijzigdSindsLRK ();
    string GeefOrigBestand ();
    string GeefOnderwerp ();
    string GeefReserveKopie ();
    void MaakReserveKopie (bool overslaan);
  }
}
