/*
 * Declares Word operations; OpenWordBestand takes a path and an alsSjabloon flag.
 */
namespace TalviNix.UI.Programma.Services
{
  public interface IWordIntegratieService
  {
    void OpenWordBestand (string pad, bool alsSjabloon);
    string OpvragenWordSjabloon ();
    void SjabloonWijzigen ();
    void NieuwSjabloon ();
  }
}
