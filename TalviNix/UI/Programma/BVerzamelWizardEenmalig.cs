using System.Linq;
using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma.Background;

namespace TalviNix.UI.Programma
{
  /// <summary>
  /// De soorten taken die de achtergrondtimer plant (de geregistreerde ITimerAction's), bij het
  /// eerste tonen eenmalig verzameld.
  /// </summary>
  public class BVerzamelWizardEenmalig : Form
  {
    private readonly ListBox m_Taken = new() { Dock = DockStyle.Fill };

    public BVerzamelWizardEenmalig()
    {
      Text = "Taaktypes te plannen";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Width = 420;
      Height = 260;
      Controls.Add(m_Taken);
      m_Taken.Items.AddRange(IoC.ResolveAll<ITimerAction>().Select(t => (object)t.GetType().Name).ToArray());
    }
  }
}
