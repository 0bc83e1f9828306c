using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace TalviNix.UI.PelmeTec
{
  /// <summary>
  /// Toont het webformulier van het ERP-pakket in een modaal venster. Het formulier is af als de
  /// pagina zichzelf sluit (window.close); sluit de gebruiker het venster, dan is het afgebroken.
  /// </summary>
  public sealed class PelmeTecView : Form, IPelmeTecView
  {
    private readonly WebView2 m_WebView = new() { Dock = DockStyle.Fill };
    private string m_FormsUrl = string.Empty;

    public PelmeTecView()
    {
      StartPosition = FormStartPosition.CenterParent;
      ShowInTaskbar = false;
      Width = 1000;
      Height = 750;
      Controls.Add(m_WebView);
    }

    public PelmeTecResult OpenDialog(string formsUrl, string caption)
    {
      m_FormsUrl = formsUrl;
      Text = caption;
      return ShowDialog() == DialogResult.OK ? PelmeTecResult.Finished : PelmeTecResult.Cancelled;
    }

    protected override async void OnShown(EventArgs e)
    {
      base.OnShown(e);
      try
      {
        await m_WebView.EnsureCoreWebView2Async();
        m_WebView.CoreWebView2.WindowCloseRequested += (_, _) =>
        {
          DialogResult = DialogResult.OK;
          Close();
        };
        m_WebView.CoreWebView2.Navigate(m_FormsUrl);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        DialogResult = DialogResult.Cancel;
        Close();
      }
    }
  }
}
