using System.Drawing;
using System.Windows.Forms;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting;

/// <summary>
/// Asks which of the open windows is meant (for example the estimate to paste into): the windows
/// by their title, the question as caption.
/// </summary>
public class KiesChildDlg : BOkCancelDialog
{
    private readonly ListBox m_Childs;
    private readonly IList<BChild> m_ChildDoelen;

    public KiesChildDlg(string vraag, IList<BChild> childDoelen)
    {
        m_ChildDoelen = childDoelen;
        Text = vraag;
        ClientSize = new Size(360, 240);
        m_Childs = new ListBox
        {
            Location = new Point(8, 8),
            Size = new Size(ClientSize.Width - 16, _Ok.Top - 16),
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            IntegralHeight = false
        };
        foreach (var child in childDoelen)
        {
            m_Childs.Items.Add(child.Text);
        }
        if (m_Childs.Items.Count > 0)
        {
            m_Childs.SelectedIndex = 0;
        }
        m_Childs.DoubleClick += (sender, e) => UitvoerenOk(sender, e);
        Controls.Add(m_Childs);
    }

    /// <summary>The window chosen (null when none is selected).</summary>
    public BChild? GeefGekozenChild() =>
        m_Childs.SelectedIndex >= 0 ? m_ChildDoelen[m_Childs.SelectedIndex] : null;

    /// <summary>Only closes with OK when a window is chosen.</summary>
    protected override void UitvoerenOk(object sender, EventArgs e)
    {
        if (m_Childs.SelectedIndex < 0)
        {
            return;
        }
        base.UitvoerenOk(sender, e);
    }
}
