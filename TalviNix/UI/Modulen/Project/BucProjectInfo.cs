using System;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Project;

/// <summary>
/// The general data of a project in the project window: code, description, currency, the folder of
/// its estimates and the quote version and date. Edits go into the project with Opslaan (and with
/// ForceerBewaren when a field was changed).
/// </summary>
public class BucProjectInfo : BucTitel
{
    private readonly BProject m_Project;
    private readonly TextBox m_txbCode = new();
    private readonly TextBox m_txbOmschrijving = new();
    private readonly TextBox m_txbValuta = new();
    private readonly TextBox m_txbBegrotingenPad = new();
    private readonly TextBox m_txbOfferteVersie = new();
    private readonly TextBox m_txbOfferteDatum = new() { ReadOnly = true };
    private bool m_Gewijzigd;

    public BucProjectInfo(BTradProjectChild projectChild, BProject project)
    {
        m_Project = project;
        var tabel = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(6) };
        tabel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
        tabel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        Veld(tabel, "Code", m_txbCode);
        Veld(tabel, "Omschrijving", m_txbOmschrijving);
        Veld(tabel, "Valuta", m_txbValuta);
        Veld(tabel, "Locatie begrotingen", m_txbBegrotingenPad);
        Veld(tabel, "Offerteversie", m_txbOfferteVersie);
        Veld(tabel, "Offertedatum", m_txbOfferteDatum);
        Controls.Add(tabel);
        tabel.BringToFront();
        ToonProjectInfo();
    }

    private void Veld(TableLayoutPanel tabel, string naam, TextBox veld)
    {
        veld.Dock = DockStyle.Fill;
        veld.TextChanged += (_, _) => m_Gewijzigd = true;
        tabel.Controls.Add(new Label { Text = naam, AutoSize = true, Anchor = AnchorStyles.Left });
        tabel.Controls.Add(veld);
    }

    /// <summary>The project code as typed (checked before the project is saved).</summary>
    public string _Code => m_txbCode.Text.Trim();

    /// <summary>Shows the data of the project.</summary>
    public void ToonProjectInfo()
    {
        m_txbCode.Text = m_Project._Code;
        m_txbOmschrijving.Text = m_Project._Oms;
        m_txbValuta.Text = m_Project._Vlt;
        m_txbBegrotingenPad.Text = m_Project._BgrPad;
        ToonOfferteInfo();
        m_Gewijzigd = false;
    }

    /// <summary>Shows the quote version and date of the project.</summary>
    public void ToonOfferteInfo()
    {
        bool gewijzigd = m_Gewijzigd;
        m_txbOfferteVersie.Text = m_Project._OfferteVersie;
        m_txbOfferteDatum.Text = m_Project._OfferteDatum;
        m_Gewijzigd = gewijzigd;
    }

    /// <summary>Writes the fields into the project.</summary>
    public void Opslaan()
    {
        if (m_Project._Code != _Code || m_Project._Oms != m_txbOmschrijving.Text || m_Project._Vlt != m_txbValuta.Text.Trim()
            || m_Project._BgrPad != m_txbBegrotingenPad.Text.Trim() || m_Project._OfferteVersie != m_txbOfferteVersie.Text)
        {
            m_Project._Code = _Code;
            m_Project._Oms = m_txbOmschrijving.Text;
            m_Project._Vlt = m_txbValuta.Text.Trim();
            m_Project._BgrPad = m_txbBegrotingenPad.Text.Trim();
            m_Project._OfferteVersie = m_txbOfferteVersie.Text;
            m_Project.Wijziging();
        }
        m_Gewijzigd = false;
    }

    /// <summary>Puts a pending edit into the project.</summary>
    public void ForceerBewaren()
    {
        if (m_Gewijzigd)
        {
            Opslaan();
        }
    }
}
