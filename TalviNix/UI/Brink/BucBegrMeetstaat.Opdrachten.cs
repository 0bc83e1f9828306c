using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Begroting;

namespace TalviNix.UI.Brink;

/// <summary>
/// De opdrachten van het lint en van het popupmenu van de meetstaat.
/// </summary>
public partial class BucBegrMeetstaat
{
    /// <summary>
    /// Het popupmenu van de meetstaat: knippen, kopiëren en plakken van de selectie, koppelen en
    /// de meetstaatgegevens tonen of wijzigen.
    /// </summary>
    internal void ToolClickMeetstaat(object sender, ToolClickEventArgs e)
    {
        switch (e.Tool.Key)
        {
            case "Selectie knippen":
                SlcVerwijderenKopierenNaarClipboard(true, false);
                break;
            case "Selectie kopiëren":
                SlcVerwijderenKopierenNaarClipboard(false, false);
                break;
            case "Selectie plakken":
                SlcKopierenVanClipboard(EViewKey.Meetstaat);
                break;
            case "MetenKoppel":
                CmKoppelClick(sender);
                break;
            case "MetenNietZichtbareKolom":
                CmKoppelNietZichtbareKolom();
                break;
            case "MetenGekoppeldeRegels":
                CmToonGekoppeldeRegels();
                break;
            case "MetenWijzigVariabelen":
                CmWijzigVariabelen();
                break;
            case "MetenToelichting":
                CmToonToelichting();
                break;
            case "Meetstaatkoppeling verbreken":
                (ChildWindow as BTradBegrChild)?.CmMtnVerbrekenClick(sender);
                break;
        }
    }

    /// <summary>
    /// Gelijktrekken vanuit de meetstaat: terug naar de begrotingsregel van de meetstaat.
    /// </summary>
    public void CmGelijktrekken()
    {
        GaNaarDocumentRegel();
    }

    /// <summary>
    /// Wijzigt het model van de meetstaat (met zijn variabelen) in de modellen van de begroting;
    /// na OK rekent de begroting met het gewijzigde model en wordt de meetstaat opnieuw getekend.
    /// </summary>
    public void CmWijzigVariabelen()
    {
        if (Meetstaat?._Model is not BMeetstaatModel model || Begroting._MeetstaatModelVzl == null)
        {
            return;
        }

        using var dlg = new BSjabloonMdlDlg(Begroting._MeetstaatModelVzl, model, false, AlleenLezen);
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
            Begroting.GewijzigdModel(model);
            Verversen(ETeVerversen.Alles);
        }
    }

    /// <summary>
    /// Meldt met hoeveel begrotingsregels de meetstaat gekoppeld is.
    /// </summary>
    public void CmToonGekoppeldeRegels()
    {
        if (Meetstaat == null)
        {
            return;
        }

        int aantal = Begroting.GeefAantalKoppelingen(Meetstaat, out int overige);
        ChildWindow.ToonMeldingStr($"{Meetstaat._Omschrijving}: {aantal} gekoppelde regel(s), {overige} koppeling(en) met andere regels.");
    }

    /// <summary>
    /// Kiest een andere meetstaat van de begroting en toont die in zijn eigen opmaak.
    /// </summary>
    public void CmToonMeetstaten()
    {
        using var dlg = new BToonMeetstatenDlg(Begroting._Meetstaten, Begroting);
        if (dlg.ShowDialog(this) == DialogResult.OK && dlg._Meetstaat != null)
        {
            ToonMeetstaat(-1, dlg._Meetstaat, dlg._Meetstaat._Opmaak, true);
        }
    }

    /// <summary>
    /// Toont de toelichting van het model van de meetstaat.
    /// </summary>
    public void CmToonToelichting()
    {
        var toelichting = Meetstaat?._Model._Toelichting;
        if (!string.IsNullOrEmpty(toelichting))
        {
            ChildWindow.ToonMeldingStr(toelichting);
        }
    }

    /// <summary>
    /// Toont de volgende (1) of vorige (-1) meetstaat van de begroting; bij de eerste of laatste
    /// blijft de meetstaat staan.
    /// </summary>
    public void CmGaNaarMeetstaat(int richting)
    {
        if (Meetstaat == null)
        {
            return;
        }

        var meetstaten = Begroting._Meetstaten;
        int index = meetstaten.IndexOf(Meetstaat) + richting;
        if (index >= 0 && index < meetstaten.Count)
        {
            ToonMeetstaat(-1, meetstaten[index], meetstaten[index]._Opmaak, true);
        }
    }

    /// <summary>
    /// Koppelt de actieve regel van de meetstaat via de standaard gekoppelde kolom van het model,
    /// ook als die kolom in de opmaak niet zichtbaar is.
    /// </summary>
    public void CmKoppelNietZichtbareKolom()
    {
        if (Meetstaat == null || AlleenLezen)
        {
            return;
        }

        BMeetstaatRegel? regel = Meetstaat.GeefRegel(GegGrid.BGetActiveRowIndex());
        int kolomId = Meetstaat._Model._StandaardGekoppeldeKolomId;
        if (regel == null || Meetstaat._Model._Kolommen.All(k => k._Id != kolomId))
        {
            return;
        }

        Koppel(kolomId, regel);
    }
}
