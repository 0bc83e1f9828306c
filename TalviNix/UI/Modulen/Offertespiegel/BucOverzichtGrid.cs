using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.Modulen.Project;

namespace TalviNix.UI.Modulen.Offertespiegel;

/// <summary>
/// The quote overview of a project: one row per part (BOfferteOverzichtTabel). A double click on a
/// part opens its quote mirror through ToonOffertespiegel.
/// </summary>
public class BucOverzichtGrid : BucGrid
{
    public BucOverzichtGrid(TucOfferte ucOfferte, IROTabel tabel, BTabelOpmaak opmaak)
        : base(tabel, opmaak, false)
    {
    }

    /// <summary>Opens the quote mirror of the active part (set by the project window).</summary>
    internal BTradProjectChild.ToonOffertespiegelDlgte? ToonOffertespiegel { get; set; }

    /// <summary>The part of the active row; rij gets the row (-1 when there is no part).</summary>
    public BOnderdeel? GeefActiefOnderdeel(ref int rij)
    {
        rij = BGetActiveRowIndex();
        BOnderdeel? onderdeel = (_Tabel as BOfferteOverzichtTabel)?.GeefOnderdeel(rij);
        if (onderdeel == null)
        {
            rij = -1;
        }
        return onderdeel;
    }

    /// <summary>Makes the row of the part active and gives that row (-1 when the part is not listed).</summary>
    public int ZetActiefOnderdeel(BOnderdeel onderdeel)
    {
        int rij = (_Tabel as BOfferteOverzichtTabel)?.GeefRijNummer(onderdeel) ?? -1;
        if (rij >= 0)
        {
            BSetActiveRowIndex(rij);
        }
        return rij;
    }

    /// <summary>Takes the parts of the overview again and draws all rows.</summary>
    public void HerTekenOfferteGrid()
    {
        (_Tabel as BOfferteOverzichtTabel)?.VulRegelLijst();
        TekenRijen();
        ToonAktieveRijKleur(BGetActiveRowIndex());
    }

    public override bool DoBGrid_DblClick(object sender, int kIndex, int rIndex)
    {
        if (kIndex >= 0 && rIndex >= 0 && ToonOffertespiegel != null)
        {
            BewaarCel();
            ToonOffertespiegel();
            return true;
        }
        return base.DoBGrid_DblClick(sender, kIndex, rIndex);
    }
}
