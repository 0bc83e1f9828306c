using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.UI.Brink;
using static TalviNix.UI.Brink.BPrintDoc;

namespace TalviNix.UI.Modulen.Offertespiegel;

/// <summary>
/// Print choices of the quote mirror: the part shown or all parts, each part on its own page, and
/// the header/footer file.
/// </summary>
public class BPrintOfferteSpiegelDlg : BOkCancelDialog
{
    private readonly BOfferteSpiegelAfdrukgegevens m_Afdrukgegevens;
    private readonly RadioButton m_rbtHuidigOnderdeel = new() { Location = new Point(12, 12), AutoSize = true };
    private readonly RadioButton m_rbtAlleOnderdelen = new() { Text = "Alle onderdelen", Location = new Point(12, 36), AutoSize = true };
    private readonly CheckBox m_cbxOnderdeelPerPagina = new() { Text = "Elk onderdeel op een nieuwe pagina", Location = new Point(12, 64), AutoSize = true };
    private readonly ComboBox cbxKopvoetbestand = new() { Location = new Point(12, 92), Size = new Size(260, 21), DropDownStyle = ComboBoxStyle.DropDownList };

    public BPrintOfferteSpiegelDlg(BOfferteSpiegelAfdrukgegevens afdrukgegevens, AfdrukType afdrukType)
    {
        m_Afdrukgegevens = afdrukgegevens;
        Text = ProjectResources.TROffertespiegel;
        ClientSize = new Size(300, 160);
        Controls.AddRange(new Control[] { m_rbtHuidigOnderdeel, m_rbtAlleOnderdelen, m_cbxOnderdeelPerPagina, cbxKopvoetbestand });

        m_rbtAlleOnderdelen.Checked = m_Afdrukgegevens._AlleOnderdelen;
        m_rbtHuidigOnderdeel.Checked = !m_Afdrukgegevens._AlleOnderdelen;
        m_cbxOnderdeelPerPagina.Checked = m_Afdrukgegevens._OnderdeelPerPagina;

        cbxKopvoetbestand.Items.Add(ProjectResources.TRGeen);
        var lijst = m_Afdrukgegevens._Kopvoetbestanden;
        string[] kopvoetbestanden = lijst == null ? Array.Empty<string>() : Enumerable.Range(0, lijst.Aantal()).Select(lijst.Naam).ToArray();
        cbxKopvoetbestand.Items.AddRange(kopvoetbestanden);
        cbxKopvoetbestand.SelectedItem = BPrintOfferteOverzichtDlg.ZoekSelectedItem(kopvoetbestanden, m_Afdrukgegevens._Kopvoetbestand, ProjectResources.TRGeen);
    }

    /// <summary>The part shown in the mirror (code and description); empty when none is shown.</summary>
    public string _HuidigOnderdeel
    {
        get => m_rbtHuidigOnderdeel.Text;
        set
        {
            m_rbtHuidigOnderdeel.Text = value;
            // Without a part shown only all parts can be printed.
            m_rbtHuidigOnderdeel.Enabled = !string.IsNullOrEmpty(value);
            if (!m_rbtHuidigOnderdeel.Enabled)
            {
                m_rbtAlleOnderdelen.Checked = true;
            }
        }
    }

    protected override void UitvoerenOk(object sender, EventArgs e)
    {
        m_Afdrukgegevens._AlleOnderdelen = m_rbtAlleOnderdelen.Checked;
        m_Afdrukgegevens._OnderdeelPerPagina = m_cbxOnderdeelPerPagina.Checked;
        // Holds the "none" entry text when that was chosen, as the overview's print dialog does.
        m_Afdrukgegevens._Kopvoetbestand = cbxKopvoetbestand.SelectedItem as string;
        base.UitvoerenOk(sender, e);
    }
}
