/*
 * Shows a non-modal window with a progress bar and a text line. ShowProgressBar resets the bar and
 * shows the window, UpdateStep moves the bar, and CloseProgressBar hides the window again. Set
 * Maximum before stepping, because steps are clamped to the current range.
 */
using System.Windows.Forms;

namespace TalviNix.UI.ProgressBar
{
  /// <summary>
  /// Een niet-modaal venster met een voortgangsbalk en een tekst; sluiten bij Dispose.
  /// </summary>
  public class ProgressBarDialog : Form, IProgressBarDialog
  {
    private readonly System.Windows.Forms.ProgressBar m_Balk = new() { Dock = DockStyle.Top, Height = 24, Minimum = 0 };
    private readonly Label m_Label = new() { Dock = DockStyle.Top, AutoSize = false, Height = 24 };

    public ProgressBarDialog()
    {
      FormBorderStyle = FormBorderStyle.FixedDialog;
      ControlBox = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterScreen;
      Width = 400;
      Height = 110;
      Padding = new Padding(12);
      // Docked controls are laid out from the last added to the first, so the label added after
      // the bar appears above it.
      Controls.Add(m_Balk);
      Controls.Add(m_Label);
    }

    public string Label
    {
      get => m_Label.Text;
      set => m_Label.Text = value;
    }

    public int Maximum
    {
      get => m_Balk.Maximum;
      set => m_Balk.Maximum = value;
    }

    public void ShowProgressBar(string header = null)
    {
      if (header != null)
      {
        Text = header;
      }

      // The bar is reset to its minimum, so a window that is shown again starts empty.
      m_Balk.Value = m_Balk.Minimum;
      Show();
      // Refresh repaints at once instead of waiting for the message loop.
      Refresh();
    }

    public void UpdateStep(int stepValue)
    {
      // The step is clamped to the bar's range, so ProgressBar.Value never throws: with Maximum
      // 100, a step of 150 shows 100 and a step of -5 shows 0.
      m_Balk.Value = System.Math.Max(m_Balk.Minimum, System.Math.Min(stepValue, m_Balk.Maximum));
      m_Label.Refresh();
      m_Balk.Refresh();
    }

    public void CloseProgressBar()
    {
      // The window is hidden rather than closed, so ShowProgressBar can show the same instance
      // again.
      Hide();
    }
  }
}
