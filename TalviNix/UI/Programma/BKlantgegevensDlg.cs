/*
 * Fetches the licence holder's customer data through ICrmService once the form is on screen, and
 * shows it as lines in one label, or a fixed message when the request reports failure.
 */
using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Licentie;

namespace TalviNix.UI.Programma
{
  /// <summary>
  /// De factuur- en klantgegevens van de licentiehouder zoals het klantsysteem ze geeft, bij het
  /// tonen opgevraagd.
  /// </summary>
  public class BKlantgegevensDlg : Form
  {
    private readonly ICrmService _crmService = IoC.Resolve<ICrmService>();
    private readonly Label m_Gegevens = new() { AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(12) };

    public BKlantgegevensDlg()
    {
      Text = "Factuur- en klantgegevens";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Width = 420;
      Height = 220;
      Controls.Add(m_Gegevens);
    }

    /// <summary>
    /// async void lets the form appear before the request ends; the label is filled afterwards, and
    /// the Klant properties are only read when the request returned true.
    /// </summary>
    protected override async void OnShown(System.EventArgs e)
    {
      base.OnShown(e);
      if (!await _crmService.CrmGegevensAanvragenAsync())
      {
        m_Gegevens.Text = "De klantgegevens zijn niet beschikbaar.";
        return;
      }

      m_Gegevens.Text = string.Join(System.Environment.NewLine,
        _crmService.KlantNaam,
        _crmService.KlantAdres,
        _crmService.KlantPostcode + "  " + _crmService.KlantPlaats,
        _crmService.KlantCrownummer);
    }
  }
}
