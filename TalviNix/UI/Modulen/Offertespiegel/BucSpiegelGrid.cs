using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Project;
using TalviNix.UI.Programma;
using IOfferteVergelijkDbMSSQLServer = TalviNix.Data.MSSQL.Interfaces.IOfferteVergelijkDbMSSQLServer;

namespace TalviNix.UI.Modulen.Offertespiegel;

/// <summary>
/// The quote mirror of the part chosen in the overview grid: the part's lines with a price and a
/// total column per quote (BOfferteSpiegelTabel). The menu of the quote mirror works on the quote
/// of the active column and on the selected lines.
/// </summary>
public class BucSpiegelGrid : BucGrid
{
    private readonly IOfferteVergelijkDbMSSQLServer _offerteVergelijkDbMSSQLServer = IoC.Resolve<IOfferteVergelijkDbMSSQLServer>();
    private readonly IClipboardManager _clipboardManager = IoC.Resolve<IClipboardManager>();

    private readonly BucOverzichtGrid m_UcOverzichtGrid;
    private readonly BTabelOpmaak m_BasisOpmaak;

    public BucSpiegelGrid(BucOverzichtGrid ucOverzichtGrid, IROTabel tabel, BTabelOpmaak opmaak)
        : base(tabel, opmaak)
    {
        m_UcOverzichtGrid = ucOverzichtGrid;
        m_BasisOpmaak = opmaak;
    }

    /// <summary>The layout as read, without the columns of the quotes of a part.</summary>
    public BTabelOpmaak _BasisOpmaak => m_BasisOpmaak;

    private BOfferteSpiegelTabel? SpiegelTabel => _Tabel as BOfferteSpiegelTabel;

    /// <summary>Raised when another part is shown (the title shows it).</summary>
    public event EventHandler? OnderdeelGewijzigd;

    /// <summary>Shows the lines and quotes of a part; the part shown before is released.</summary>
    public void ToonOnderdeel(BOnderdeel onderdeel)
    {
        BewaarCel();
        BOnderdeel? vorig = SpiegelTabel?.GeefOnderdeel();
        if (vorig != null && vorig != onderdeel)
        {
            TucOfferte.OnderdeelVrijgeven(vorig);
        }
        TekenOnderdeel(new BOfferteSpiegelTabel(onderdeel, null));
    }

    private void TekenOnderdeel(BOfferteSpiegelTabel tabel)
    {
        _Tabel = tabel;
        _Opmaak = tabel.MaakSpiegelOpmaak(m_BasisOpmaak);
        WisGegevens(true);
        TekenenMaakOpmaak();
        OnderdeelGewijzigd?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Draws the part again after its quotes changed (the quote columns follow).</summary>
    private void OffertesGewijzigd()
    {
        if (SpiegelTabel is { } tabel)
        {
            int kolom = BGetActiveColumnIndex();
            int rij = BGetActiveRowIndex();
            TekenOnderdeel(tabel);
            m_UcOverzichtGrid.HerTekenOfferteGrid();
            BSetActiveCell(Math.Min(kolom, BGetColumnCount() - 1), rij, true);
        }
    }

    /// <summary>Releases the part that is shown.</summary>
    public void SpiegelVrijgeven()
    {
        TucOfferte.OnderdeelVrijgeven(SpiegelTabel?.GeefOnderdeel());
    }

    /// <summary>
    /// Checks the code of the part shown: it must be filled in and not be used by another part of
    /// the project. Gives the message shown, null when the code is right.
    /// </summary>
    public string? ControleerOnderdeelCode()
    {
        BOnderdeel? onderdeel = SpiegelTabel?.GeefOnderdeel();
        if (onderdeel == null || onderdeel._Verwijderd)
        {
            return null;
        }
        if (string.IsNullOrEmpty(onderdeel._Code) || _offerteVergelijkDbMSSQLServer.OnderdeelCodeInGebruik(onderdeel._Code, onderdeel))
        {
            string melding = ProjectResources.TRA0001;
            _client.ToonMelding(melding);
            return melding;
        }
        return null;
    }

    /// <summary>A new line before or after the active line.</summary>
    public void RegelBij(bool ervoor)
    {
        BewaarCel();
        int rij = BGetActiveRowIndex();
        if (SpiegelTabel is { } tabel && tabel.RijToevoegen(rij, ervoor))
        {
            TekenRijen();
            BSetActiveRowIndex(ervoor ? Math.Max(rij, 0) : rij + 1);
            _VerversenDlgte?.Invoke(ETeVerversen.AllesBehalveGrid);
        }
    }

    /// <summary>The lines of the selection (the active line without one).</summary>
    private List<int> GeselecteerdeRijen()
    {
        var rijen = GeefSelectie().GeefIndexen().ToList();
        if (rijen.Count == 0 && BGetActiveRowIndex() >= 0)
        {
            rijen.Add(BGetActiveRowIndex());
        }
        return rijen;
    }

    /// <summary>Copies the selection to the clipboard; with verwijderen the selected lines are removed.</summary>
    public void KopieerRijenNaarClipboard(bool verwijderen)
    {
        BewaarCel();
        _clipboardManager.Schrijven<string>(GeefClipboardSelectieData(true));
        if (verwijderen && SpiegelTabel is { } tabel)
        {
            foreach (int rij in GeselecteerdeRijen().OrderByDescending(r => r))
            {
                tabel.RijVerwijderen(rij);
            }
            BClearSelection();
            OffertesGewijzigd();
        }
    }

    /// <summary>Pastes the clipboard into the grid from the active cell.</summary>
    public void SlcKopierenVanClipboard()
    {
        BClipboardPaste();
        OffertesGewijzigd();
    }

    /// <summary>Puts the checks of the quote menu right for the price of the active cell.</summary>
    public void ZetMenuitemsAanUitChecked()
    {
        BOfferteSpec? spec = SpiegelTabel?.GeefOfferteSpec(ActieveTabelKolom(), BGetActiveRowIndex());
        ZetChecked(BTradProjectChild.MNU_OFFERTESPIEGEL_PRIJS_INCL, spec?._Inclusief ?? false);
        ZetChecked(BTradProjectChild.MNU_OFFERTESPIEGEL_ZELF_INGEVOERD, spec?._Ingevoerd ?? false);
    }

    private void ZetChecked(string key, bool aan)
    {
        if (_client.ToolbarsManager?.Tools != null && _client.ToolbarsManager.Tools.Exists(key) && _client.ToolbarsManager.Tools[key] is StateButtonTool tool)
        {
            tool.InitializeChecked(aan);
        }
    }

    /// <summary>The table column of the active grid column (-1 without one).</summary>
    private int ActieveTabelKolom()
    {
        int kolom = BGetActiveColumnIndex();
        return kolom < 0 ? -1 : _Opmaak?.GeefKolom(kolom)?._TabelKolomNr ?? -1;
    }

    /// <summary>The quote of the active column becomes the preferred one.</summary>
    public void cm_OfferteIsLaagsteClick()
    {
        if (SpiegelTabel is { } tabel && tabel.ZetVoorkeur(ActieveTabelKolom()))
        {
            OffertesGewijzigd();
        }
    }

    /// <summary>A new quote for the part, named in the quote properties dialog.</summary>
    public void cm_OfferteToevoegenClick()
    {
        BewaarCel();
        if (SpiegelTabel is not { } tabel || tabel.AlleenLezen())
        {
            return;
        }
        BOfferte? offerte = tabel.OfferteToevoegen(string.Empty);
        if (offerte == null)
        {
            return;
        }
        using (var dlg = new BOfferteEigenschappenDlg(offerte))
        {
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                tabel.OfferteVerwijderen(BOfferteSpiegelTabel.c_AantalBasisKolommen + 2 * (tabel.GeefAantalOffertes() - 1));
            }
        }
        OffertesGewijzigd();
    }

    /// <summary>The quote of the active column lapses.</summary>
    public void cm_OfferteVervaltClick()
    {
        if (SpiegelTabel is { } tabel && tabel.OfferteVerwijderen(ActieveTabelKolom()))
        {
            OffertesGewijzigd();
        }
    }

    /// <summary>The user signs the part as the one who drew it up.</summary>
    public void cm_OpstellerNaamClick()
    {
        BOnderdeel? onderdeel = SpiegelTabel?.GeefOnderdeel();
        if (onderdeel != null && !SpiegelTabel!.AlleenLezen())
        {
            onderdeel._OpstellerNaam = Environment.UserName;
            onderdeel.OpslaanAlsGewijzigd();
            m_UcOverzichtGrid.HerTekenOfferteGrid();
        }
    }

    /// <summary>Name, date and remark of the quote of the active column.</summary>
    public void cm_OfferteEigenschappenClick()
    {
        BOfferte? offerte = SpiegelTabel?.GeefOfferte(ActieveTabelKolom());
        if (offerte == null)
        {
            return;
        }
        using var dlg = new BOfferteEigenschappenDlg(offerte);
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
            offerte.OpslaanAlsGewijzigd();
            OffertesGewijzigd();
        }
    }

    /// <summary>Copies the selected lines with their prices, to be pasted into an estimate.</summary>
    public void cm_SelctieKopierenClick()
    {
        KopieerRijenNaarClipboard(false);
    }

    /// <summary>
    /// Writes the selected lines back to the estimates they came from: the cost item of each line
    /// gets the price the preferred quote of the part gives for the line (without a preferred
    /// quote, the quote with the lowest total) and the name of that quote. The estimates are
    /// checked and claimed first; each is calculated, saved and released.
    /// </summary>
    public void cm_SelectieTerugNaarBegrotingClick()
    {
        BewaarCel();
        if (SpiegelTabel is not { } tabel || tabel.AlleenLezen())
        {
            return;
        }
        int kolom = VoorkeurOfferteKolom(tabel);
        BOfferte? offerte = tabel.GeefOfferte(kolom);
        if (offerte == null)
        {
            return;
        }
        var regels = new List<(BOnderdeelSpec Regel, double Prijs)>();
        foreach (int rij in GeselecteerdeRijen())
        {
            BOnderdeelSpec? regel = tabel.GeefRegel(rij);
            BOfferteSpec? spec = tabel.GeefOfferteSpec(kolom, rij);
            if (regel != null && spec != null && regel._DocId != 0 && regel._KtpId != 0)
            {
                regels.Add((regel, spec._Prijs));
            }
        }
        if (regels.Count == 0)
        {
            return;
        }
        _offerteVergelijkDbMSSQLServer.CheckStatusOffTerugNaarBgr(regels.Select(r => r.Regel).ToList(), out string msg);
        if (msg != null)
        {
            _client.ToonMelding(msg);
            return;
        }
        using var zandloper = new BZandloper();
        var begrotingDbFactory = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.MicrosoftSqlServer);
        IBrinkDatabase brinkDatabase = IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.MicrosoftSqlServer).CreateBrinkDatabase(null);
        foreach (var perBegroting in regels.GroupBy(r => r.Regel._DocId))
        {
            IBegrotingDb? begrotingDb = begrotingDbFactory.MaakBegroting(brinkDatabase, perBegroting.Key, false);
            if (begrotingDb == null)
            {
                continue;
            }
            if (!begrotingDb.LeesBegroting() || !begrotingDb.Inlezen(true) || begrotingDb._Begroting is not { } begroting)
            {
                begrotingDb.Sluiten();
                continue;
            }
            foreach (var (regel, prijs) in perBegroting)
            {
                int index = begroting._Stu.Lijst.FindIndex(s => s._Tpe == EOnderbouwing.Kostenpost && s._Id == regel._KtpId);
                if (index >= 0)
                {
                    begroting.WijzigStringBgrRegel(false, index, BBegrotingsRegel.EGegeven.OfferteNaam, offerte._Naam, null, out _);
                    begroting.WijzigDoubleBgrRegel(index, BBegrotingsRegel.EGegeven.Prijs, prijs, false);
                }
            }
            begroting.Rekenen(ERekendiepte.Alles);
            begrotingDb.Opslaan(true);
        }
    }

    /// <summary>The column of the preferred quote of the part; without one, of the quote with the lowest total (-1 without quotes).</summary>
    private static int VoorkeurOfferteKolom(BOfferteSpiegelTabel tabel)
    {
        int kolom = -1;
        for (int i = 0; i < tabel.GeefAantalOffertes(); i++)
        {
            int k = BOfferteSpiegelTabel.c_AantalBasisKolommen + 2 * i;
            BOfferte offerte = tabel.GeefOfferte(k)!;
            if (offerte._Laagste)
            {
                return k;
            }
            if (kolom < 0 || offerte._Totaal < tabel.GeefOfferte(kolom)!._Totaal)
            {
                kolom = k;
            }
        }
        return kolom;
    }

    /// <summary>Switches whether the price of the active cell includes everything.</summary>
    public void cm_PrijsInclusiefClick()
    {
        BOfferteSpec? spec = SpiegelTabel?.GeefOfferteSpec(ActieveTabelKolom(), BGetActiveRowIndex());
        if (spec != null && !SpiegelTabel!.AlleenLezen())
        {
            spec._Inclusief = !spec._Inclusief;
            spec.OpslaanAlsGewijzigd();
            ZetMenuitemsAanUitChecked();
            TekenRijen();
        }
    }

    /// <summary>Switches whether the price of the active cell was entered by the user.</summary>
    public void cm_ZelfIngevoerdClick()
    {
        BOfferteSpec? spec = SpiegelTabel?.GeefOfferteSpec(ActieveTabelKolom(), BGetActiveRowIndex());
        if (spec != null && !SpiegelTabel!.AlleenLezen())
        {
            spec._Ingevoerd = !spec._Ingevoerd;
            spec.OpslaanAlsGewijzigd();
            ZetMenuitemsAanUitChecked();
            TekenRijen();
        }
    }

    /// <summary>Sets the control code (its first character) of the selected lines.</summary>
    public void ZetStuurcode(string stuurcode)
    {
        BewaarCel();
        if (SpiegelTabel is not { } tabel || string.IsNullOrEmpty(stuurcode))
        {
            return;
        }
        foreach (int rij in GeselecteerdeRijen())
        {
            tabel.ZetStuurcode(rij, stuurcode[0]);
        }
        TekenRijen();
    }
}
