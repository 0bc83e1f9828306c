using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Project;

/// <summary>
/// Chooses the quote XML file to read into the project, and whether its quotes are added to the
/// parts with the same code (instead of its parts replacing them).
/// </summary>
public class OfferteXmlInlezenDlg : BOkCancelDialog
{
    private readonly TextBox m_txbBestand = new() { Location = new Point(12, 12), Size = new Size(330, 20), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
    private readonly Button m_btnBladeren = new() { Text = "...", Location = new Point(348, 11), Size = new Size(30, 22), Anchor = AnchorStyles.Top | AnchorStyles.Right };
    private readonly CheckBox m_cbxOfferteToevoegen = new() { Text = "Offertes toevoegen aan de bestaande onderdelen", Location = new Point(12, 44), AutoSize = true };

    public OfferteXmlInlezenDlg()
    {
        Text = "Offerte-XML";
        ClientSize = new Size(390, 110);
        Controls.Add(m_txbBestand);
        Controls.Add(m_btnBladeren);
        Controls.Add(m_cbxOfferteToevoegen);
        m_btnBladeren.Click += Bladeren_Click;
    }

    /// <summary>The chosen file (empty when none).</summary>
    public string _Bestand => m_txbBestand.Text.Trim();

    public bool _OfferteToevoegen => m_cbxOfferteToevoegen.Checked;

    private void Bladeren_Click(object? sender, EventArgs e)
    {
        using var dialog = new OpenFileDialog { Filter = "XML (*.xml)|*.xml", CheckFileExists = true };
        if (File.Exists(_Bestand))
        {
            dialog.InitialDirectory = Path.GetDirectoryName(_Bestand);
        }
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            m_txbBestand.Text = dialog.FileName;
        }
    }

    protected override void UitvoerenOk(object sender, EventArgs e)
    {
        // Only an existing file closes the dialog with OK.
        if (!File.Exists(_Bestand))
        {
            m_txbBestand.Focus();
            return;
        }
        base.UitvoerenOk(sender, e);
    }
}
