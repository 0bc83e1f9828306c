using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;

namespace TalviNix.UI.BrinkKostenbestand;

/// <summary>
/// Chooses the cost database of an estimate: the available cost databases of the kind asked for
/// (new building or maintenance) in the estimate's currency. With OK the choice (and how it is
/// applied) goes into the cost database properties. Without rights to the cost database service
/// the dialog's Tag is "Geen rechten" and it is not shown.
/// </summary>
public class BKiesKostenBestandDlg : BOkCancelDialog
{
    private readonly IKostenModel _kostenModel = IoC.Resolve<IKostenModel>();

    private readonly BBrinkKostenbestandEigenschappen m_KbEigenschappen;
    private readonly List<BKostenBestand> m_KostenBestanden = new();
    private readonly ListView m_lvKostenBestanden = new()
    {
        View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false,
        Location = new Point(12, 12), Size = new Size(520, 220), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
    };
    private readonly CheckBox m_cbxAltijdLaatsteVersie = new() { Text = "Altijd de laatste versie gebruiken", Location = new Point(12, 240), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
    private readonly CheckBox m_cbxProductieFactoren = new() { Text = "Productiefactoren toepassen", Location = new Point(12, 264), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };

    public BKiesKostenBestandDlg(BBrinkKostenbestandEigenschappen kbEigenschappen, string valutaAanduiding, EKenmerk kenmerkFilter)
    {
        m_KbEigenschappen = kbEigenschappen;
        Text = ProjectResources.KBKieskostenbestand;
        ClientSize = new Size(544, 330);
        m_lvKostenBestanden.Columns.Add("Naam", 160);
        m_lvKostenBestanden.Columns.Add("Omschrijving", 240);
        m_lvKostenBestanden.Columns.Add("Peildatum", 100);
        m_lvKostenBestanden.DoubleClick += (sender, e) => UitvoerenOk(sender!, e);
        Controls.Add(m_lvKostenBestanden);
        Controls.Add(m_cbxAltijdLaatsteVersie);
        Controls.Add(m_cbxProductieFactoren);
        m_cbxAltijdLaatsteVersie.Checked = kbEigenschappen._AltijdLaatsteVersie;
        m_cbxProductieFactoren.Checked = kbEigenschappen._ProductieFactorenToepassen;

        ICollection<BKostenBestand> bestanden;
        try
        {
            bestanden = _kostenModel.KostenBestandenLezen();
        }
        catch (UnauthorizedAccessException ex)
        {
            Tag = "Geen rechten";
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        var instellingen = new BServiceInstellingen();
        m_KostenBestanden.AddRange((bestanden ?? Array.Empty<BKostenBestand>())
            .Where(k => k.kenmerk == kenmerkFilter && k.mutatieStatus != EMutatieStatus.Vervallen && instellingen.ValutaGelijk(k.valuta, valutaAanduiding ?? string.Empty))
            .OrderBy(k => k.naam, StringComparer.CurrentCultureIgnoreCase));
        foreach (BKostenBestand kostenBestand in m_KostenBestanden)
        {
            var item = new ListViewItem(new[] { kostenBestand.naam, kostenBestand.oms, kostenBestand.peildatum.ToString("d", CultureInfo.CurrentCulture) }) { Tag = kostenBestand };
            m_lvKostenBestanden.Items.Add(item);
            // The cost database the estimate has is chosen to begin with.
            item.Selected = kostenBestand.id == kbEigenschappen._KostenbestandId;
        }
    }

    /// <summary>The chosen cost database (after OK).</summary>
    public BKostenBestand? KostenBestand { get; private set; }

    protected override void UitvoerenOk(object sender, EventArgs e)
    {
        if (m_lvKostenBestanden.SelectedItems.Count == 0 || m_lvKostenBestanden.SelectedItems[0].Tag is not BKostenBestand kostenBestand)
        {
            return;
        }
        KostenBestand = kostenBestand;
        m_KbEigenschappen._KostenbestandId = kostenBestand.id;
        m_KbEigenschappen._Naam = kostenBestand.naam;
        m_KbEigenschappen._Peildatum = kostenBestand.peildatum;
        m_KbEigenschappen._Wijzigdatum = kostenBestand.wijzigdatum;
        m_KbEigenschappen._AltijdLaatsteVersie = m_cbxAltijdLaatsteVersie.Checked;
        m_KbEigenschappen._ProductieFactorenToepassen = m_cbxProductieFactoren.Checked;
        base.UitvoerenOk(sender, e);
    }
}
