using System;
using System.Windows.Forms;

namespace TalviNix.UI.Programma
{
  /// <summary>
  /// Toont of het programma na het opbouwen stil staat: wanneer het voor het laatst niets meer te
  /// doen had (Application.Idle) en hoe lang dat geleden is, elke seconde bijgewerkt.
  /// </summary>
  public class BOpbouwIdleTest : Form
  {
    private readonly Label m_Status = new() { AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(12) };
    private readonly System.Windows.Forms.Timer m_Timer = new() { Interval = 1000 };
    private DateTime m_LaatstStil = DateTime.Now;

    public BOpbouwIdleTest()
    {
      Text = "Stilstaande opbouw";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Width = 360;
      Height = 140;
      Controls.Add(m_Status);
      Application.Idle += Application_Idle;
      m_Timer.Tick += (_, _) => ToonStatus();
      m_Timer.Start();
      ToonStatus();
    }

    /// <summary>
    /// Brengt het venster naar voren met de focus op de status.
    /// </summary>
    public void ZetFocus()
    {
      Activate();
      m_Status.Focus();
    }

    private void Application_Idle(object sender, EventArgs e)
    {
      m_LaatstStil = DateTime.Now;
    }

    private void ToonStatus()
    {
      var geleden = DateTime.Now - m_LaatstStil;
      m_Status.Text = $"Laatst stil: {m_LaatstStil:HH:mm:ss}" + Environment.NewLine + $"Bezig sinds: {geleden.TotalSeconds:0} s";
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Application.Idle -= Application_Idle;
        m_Timer.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
