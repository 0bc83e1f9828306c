using System;
using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.MsixUpdate.Lib;

namespace TalviNix.UI.Programma
{
  /// <summary>
  /// Toont de versie van het programma en, bij een installatie via het app-installatiebestand, of
  /// er een nieuwere versie klaarstaat (gecontroleerd bij het tonen).
  /// </summary>
  public class BUpdateBeschikbaarDlg : Form
  {
    private readonly IInstallMode _installMode = IoC.Resolve<IInstallMode>();
    private readonly Label m_Versie = new() { AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(12) };
    private readonly Label m_Status = new() { AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(12) };
    private UpdateInfo m_LaatsteControle;

    public BUpdateBeschikbaarDlg()
    {
      Text = "Update";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Width = 420;
      Height = 180;

      var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      AcceptButton = ok;
      Controls.Add(m_Status);
      Controls.Add(m_Versie);
      Controls.Add(ok);

      // De vensterhandle bestaat vanaf het begin, zodat het hoofdvenster het tonen met
      // BeginInvoke kan inplannen.
      CreateHandle();
    }

    /// <summary>
    /// De versie van het programma zoals het venster haar toont.
    /// </summary>
    public string Toonversieinfo
    {
      get => m_Versie.Text;
      set => m_Versie.Text = value;
    }

    /// <summary>
    /// Plant een opdracht zonder argumenten op de thread van het venster in.
    /// </summary>
    public IAsyncResult BeginInvoke(MethodInvoker opdracht) => base.BeginInvoke(opdracht);

    /// <summary>
    /// Of de laatste controle een nieuwere versie vond.
    /// </summary>
    public bool IsBeschikbaar() => m_LaatsteControle?.IsUpdateAvailable == true;

    protected override async void OnShown(EventArgs e)
    {
      base.OnShown(e);
      if (_installMode.Mode != Installation.MSIX)
      {
        m_Status.Text = "Nieuwe versies komen via de installatie van het programma.";
        return;
      }

      m_Status.Text = "Controleren op een nieuwe versie...";
      try
      {
        m_LaatsteControle = await IoC.Resolve<IMsixUpdater>().CheckAsync();
        m_Status.Text = m_LaatsteControle.IsUpdateAvailable
          ? "Versie " + m_LaatsteControle.AvailableVersion + " is beschikbaar."
          : "Er is geen nieuwere versie.";
      }
      catch (Exception ex)
      {
        m_Status.Text = ex.Message;
      }
    }
  }
}
