/*
 * Shows the five own values of a BEigenWaarden in two-decimal number fields, each under a letter
 * label, and returns the edited numbers through Keuze, which the caller reads after the dialog
 * closes. Keuze always carries the five numbers, and its first argument says whether OK closed the
 * dialog.
 */
using System.Windows.Forms;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Programma
{
  /// <summary>
  /// De dialoog van de eigen waarden A tot en met E: elke waarde een getalveld, OK bewaart.
  /// </summary>
  public class BEigenWaardenDlg : Form
  {
    /// <summary>
    /// Index 0 to 4 stands for A to E, in the same order as huidige and as the five numbers Keuze
    /// passes on.
    /// </summary>
    private readonly NumericUpDown[] m_Velden = new NumericUpDown[5];

    public BEigenWaardenDlg(BEigenWaarden waarden)
    {
      Text = "Eigen waarden";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      AutoSize = true;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;

      var tabel = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(12) };
      var huidige = new[] { waarden.Se_EigenWaardeA, waarden.Se_EigenWaardeB, waarden.Se_EigenWaardeC, waarden.Se_EigenWaardeD, waarden.Se_EigenWaardeE };
      for (int i = 0; i < m_Velden.Length; i++)
      {
        // The initializer sets Minimum and Maximum before Value, so any stored number that
        // converts to decimal lies inside the range and is accepted.
        m_Velden[i] = new NumericUpDown { DecimalPlaces = 2, Minimum = decimal.MinValue, Maximum = decimal.MaxValue, Value = (decimal)huidige[i].Waarde, Width = 120 };
        tabel.Controls.Add(new Label { Text = "Eigen waarde " + (char)('A' + i), AutoSize = true, Anchor = AnchorStyles.Left });
        tabel.Controls.Add(m_Velden[i]);
      }

      var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
      var annuleren = new Button { Text = "Annuleren", DialogResult = DialogResult.Cancel };
      tabel.Controls.Add(ok);
      tabel.Controls.Add(annuleren);
      AcceptButton = ok;
      CancelButton = annuleren;
      Controls.Add(tabel);
    }

    /// <summary>
    /// De keuze van de gebruiker; bewaren alleen na OK.
    /// </summary>
    public BEigenWaardenKeuze Keuze => new BEigenWaardenKeuze(
      DialogResult == DialogResult.OK,
      (double)m_Velden[0].Value, (double)m_Velden[1].Value, (double)m_Velden[2].Value, (double)m_Velden[3].Value, (double)m_Velden[4].Value);
  }
}
