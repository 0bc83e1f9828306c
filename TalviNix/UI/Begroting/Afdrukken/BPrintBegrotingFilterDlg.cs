/*
 * Collects print settings: whether to use the layout shown on screen or another template, which
 * header/footer file to use, and whether and how to fit output to the page. The constructor copies
 * values from a BPrintFilter into the controls, then fills the layout combo, the header/footer
 * combo and the alignment buttons. UitvoerenOk writes the choices back into the same filter before
 * the base OK handling runs. The layout combo and an italic label swap visibility depending on
 * which layout radio button is checked.
 */
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting.Afdrukken;

public partial class BPrintBegrotingFilterDlg : BOkCancelDialog
{
    /// <summary>
    /// This is the separator BOpmaakComboSchilder places between name and description. UitvoerenOk
    /// cuts the template name off at its first occurrence.
    /// </summary>
    internal const string c_OpmaakScheidingsTekst = "   ";

    private readonly BPrintFilter m_PrintFilter;
    private string m_HuidigeOpmaakNaam;
    private Label m_lblHuidigeOpmaakNaam;

    /// <summary>
    /// This is the first entry of the header/footer combo. Choosing it on OK stores an empty file
    /// name in the filter.
    /// </summary>
    private readonly string c_GeenKopVoetBestand = ProjectResources.TRA0150113;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="printFilter">De printfilter die de dialoog moet vullen, als ook de bestelling bevat</param>
    public BPrintBegrotingFilterDlg(BPrintFilter printFilter, IOpmaakUi opmaakUi)
    {
        InitializeComponent();
        m_PrintFilter = printFilter;
        m_ckUitlijnenPagina.Checked = m_PrintFilter._PrintUitlijnenPagina;
        // Setting Checked here can raise Opmaak_CheckedChanged and run ZetOpmaakComboStatus before
        // the constructor's own call. The null check there keeps the label from being created
        // twice.
        m_rbAndereOpmaak.Checked = m_PrintFilter._PrintAndereOpmaak;
        // Afdrukken:
        InitOpmakenBgr(opmaakUi);
        InitKopVoetBestand();
        InitUitlijnenPagina();
        ZetOpmaakComboStatus();
    }

    private void InitOpmakenBgr(IOpmaakUi opmaakUi)
    {
        // Without a screen layout, both layout radio buttons are disabled, so the choice loaded
        // from the filter cannot be changed.
        if (opmaakUi != null)
        {
            //
            // Kijk welke opmaak wordt gebruikt op het scherm
            m_HuidigeOpmaakNaam = opmaakUi._Naam;
            int index = BPrintBegrotingDlg.OpmakenInCombobox(opmaakUi, m_cbOpmaken.Items, m_PrintFilter._OpmaakBgrNaam, out List<BOpmaakSjabloon> opmaken);
            // The painter is not stored anywhere. Its DrawItem handler, subscribed on the combo,
            // keeps it alive as long as the combo.
            new BOpmaakComboSchilder(m_cbOpmaken, opmaken);
            if (index >= 0)
            {
                m_cbOpmaken.SelectedIndex = index;
            }
        }
        else
        {
            m_rbAndereOpmaak.Enabled = false;
            m_rbHuidigeOpmaak.Enabled = false;
        }
    }

    private void InitKopVoetBestand()
    {
        m_cbKVB.Items.Add(c_GeenKopVoetBestand);
        // Index 0 is the empty choice. It stays selected when no listed file matches the filter's
        // file name.
        int selectedIndex = 0;

        // Factuuropmaak
        IDirectoryLijst lijst = IoC.Resolve<IKopVoetBestand>(ConfiguratieHelper.DefaultDatabaseType).MaakDirectoryLijst();
        lijst.Verversen();

        // Opvullen KopVoetBestanden
        int numberOfItems = lijst.Aantal();
        for (int i = 0; i < numberOfItems; i++)
        {
            string naam = lijst.Naam(i);
            if (IsBegrotingKopvoetbestand(naam))
            {
                m_cbKVB.Items.Add(naam);
                // The match is case-insensitive, and if more than one file matches, the last one
                // wins. Items.Count - 1 is the entry just added.
                if (String.Compare(naam, m_PrintFilter._KopVoetBestandNaam, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    selectedIndex = m_cbKVB.Items.Count - 1;
                }
            }
        }

        m_cbKVB.SelectedIndex = selectedIndex;
    }

    private void InitUitlijnenPagina()
    {
        // When page alignment is off, the scaling option is preselected regardless of the filter's
        // stored narrowing choice.
        if (m_ckUitlijnenPagina.Checked)
        {
            if (m_PrintFilter._PrintUitlijnenVersmallen)
            {
                m_rbUitlijnenVersmallen.Checked = true;
            }
            else
            {
                m_rbUitlijnenVerschalen.Checked = true;
            }
        }
        else
        {
            m_rbUitlijnenVerschalen.Checked = true;
        }
    }

    private bool IsBegrotingKopvoetbestand(string kopVoetBestandNaam)
    {
        // Excludes the two header/footer files named by these resources, compared
        // case-insensitively. Every other name counts as a valid choice.
        bool isBegrotingKop = String.Compare(kopVoetBestandNaam, ProjectResources.TRA015020, StringComparison.OrdinalIgnoreCase) != 0;
        if (isBegrotingKop && String.Compare(kopVoetBestandNaam, ProjectResources.TROffertespiegel, StringComparison.OrdinalIgnoreCase) == 0)
        {
            isBegrotingKop = false;
        }

        return isBegrotingKop;
    }

    //
    // Plaats het label op de combo box, omdat we niet teveel ruimte hebben in de radio knopjes
    // Sla het label alleen op a.d.h.v. geselecteerde knop.
    private void ZetOpmaakComboStatus()
    {
        // The label is created once and added to the dialog itself, not the group box. It sits at
        // the combo's left edge, level with m_rbHuidigeOpmaak.
        if (m_lblHuidigeOpmaakNaam == null)
        {
            //
            // Maak een label horend bij de combobox naar de Huidige opmaak zuist naam
            m_lblHuidigeOpmaakNaam = new Label();
            Controls.Add(m_lblHuidigeOpmaakNaam);
            m_lblHuidigeOpmaakNaam.Location = new Point(m_cbOpmaken.Left, m_rbHuidigeOpmaak.Top + 2);
            m_lblHuidigeOpmaakNaam.Visible = false;
            m_lblHuidigeOpmaakNaam.AutoSize = true;
            m_lblHuidigeOpmaakNaam.Text = ProjectResources.TRE6118;
            m_lblHuidigeOpmaakNaam.Font = new Font(m_lblHuidigeOpmaakNaam.Font, FontStyle.Italic);
        }

        // While the current layout is chosen, the combo is hidden and disabled and the label shows
        // in its place.
        m_cbOpmaken.Enabled = !m_rbHuidigeOpmaak.Checked;
        m_cbOpmaken.Visible = !m_rbHuidigeOpmaak.Checked;
        m_lblHuidigeOpmaakNaam.Visible = m_rbHuidigeOpmaak.Checked;
    }

    private void Opmaak_CheckedChanged(object sender, EventArgs e)
    {
        ZetOpmaakComboStatus();
    }

    protected override void UitvoerenOk(object sender, EventArgs e)
    {
        m_PrintFilter._PrintUitlijnenPagina = m_ckUitlijnenPagina.Checked;
        m_PrintFilter._PrintUitlijnenVersmallen = m_rbUitlijnenVersmallen.Checked;
        m_PrintFilter._PrintAndereOpmaak = m_rbAndereOpmaak.Checked;

        if (m_rbHuidigeOpmaak.Checked)
        {
            //
            // Sla de opmaaknaam op a.d.h.v. huidige opmaak naam
            m_PrintFilter._OpmaakBgrNaam = m_HuidigeOpmaakNaam;
        }
        else
        {
            //
            // Haal de naam ervan vanuit de gecombineerde. Er kan ook geen combo gekozen zijn.
            string lNaam = m_cbOpmaken.SelectedItem as string;
            // An empty selection, or a selected item that is not a string, stores an empty
            // template name.
            if (String.IsNullOrEmpty(lNaam))
            {
                m_PrintFilter._OpmaakBgrNaam = String.Empty;
            }
            else
            {
                // Example: "Standaard   Kort" gives "Standaard". When the separator is at position
                // 0 or absent, the whole text is kept.
                int z = lNaam.IndexOf(c_OpmaakScheidingsTekst);
                if (z > 0)
                {
                    m_PrintFilter._OpmaakBgrNaam = lNaam.Substring(0, z);
                }
                else
                {
                    m_PrintFilter._OpmaakBgrNaam = lNaam;
                }
            }
        }

        string kopVoetBestandNaam = m_cbKVB.SelectedItem as string ?? String.Empty;
        m_PrintFilter._KopVoetBestandNaam = (kopVoetBestandNaam == c_GeenKopVoetBestand) ?
            String.Empty : kopVoetBestandNaam;

        // The base handler is called last, so the filter is fully updated before the base OK
        // processing runs.
        base.UitvoerenOk(sender, e);
    }

    /// <summary>
    /// Both data bindings tie the alignment radio buttons to m_ckUitlijnenPagina, so they follow
    /// the checkbox without extra event handlers.
    /// </summary>
    private void BPrintBegrotingFilterDlg_Load(object sender, EventArgs e)
    {
        //
        // Lock de keuze voor de radiobuttons
        m_rbUitlijnenVerschalen.DataBindings.Add(c_PropertyEnabled, m_ckUitlijnenPagina, c_MemberChecked);
        m_rbUitlijnenVersmallen.DataBindings.Add(c_PropertyEnabled, m_ckUitlijnenPagina, c_MemberChecked);
    }
}
