/*
 * Declares operations on cost-file data. ASynchroonGeefKostenBestand returns void rather than a
 * Task, so a caller cannot await it and gets no return value from it. ValideerKostenBestand
 * identifies its target by Guid.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.Kostenbestand.Models;

namespace TalviNix.UI.BrinkKostenbestand
{
  public interface IRoepServiceAan
  {
    void ASynchroonGeefKostenBestand (BKostenBestandDlg kostenBestandDlg);
    bool GeefKostenBestandEigenschappen (BBrinkKostenbestandEigenschappen kbEigenschappen, string valutaAanduiding, bool nieuwbouw);
    BKostenBestand KiesKostenBestandDlg (BBrinkKostenbestandEigenschappen kbEigenschappen, string valutaAanduiding, EKenmerk kenmerkFilter);
    bool ValideerKostenBestand (System.Guid id, bool onderhoudKenmerk);
  }
}
