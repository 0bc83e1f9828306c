using System;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Offertespiegel;

/// <summary>
/// The quote mirror grid under a title that names the part shown (its code and description).
/// </summary>
public class BucSpiegelTitel : BucTitel
{
    private readonly BucSpiegelGrid m_UcSpiegelGrid;

    public BucSpiegelTitel(BucSpiegelGrid ucSpiegelGrid)
    {
        m_UcSpiegelGrid = ucSpiegelGrid;
        _ShowTitel = true;
        Controls.Add(m_UcSpiegelGrid);
        // The grid fills what the title bar leaves.
        Controls.SetChildIndex(m_UcSpiegelGrid, 0);
        m_UcSpiegelGrid.OnderdeelGewijzigd += UcSpiegelGrid_OnderdeelGewijzigd;
        ToonOnderdeelTitel();
    }

    private void UcSpiegelGrid_OnderdeelGewijzigd(object? sender, EventArgs e)
    {
        ToonOnderdeelTitel();
    }

    private void ToonOnderdeelTitel()
    {
        BOnderdeel? onderdeel = (m_UcSpiegelGrid._Tabel as BOfferteSpiegelTabel)?.GeefOnderdeel();
        _Titel = onderdeel == null ? ProjectResources.TROffertespiegel : $"{ProjectResources.TROffertespiegel}: {onderdeel._Code} {onderdeel._Omschrijving}";
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            m_UcSpiegelGrid.OnderdeelGewijzigd -= UcSpiegelGrid_OnderdeelGewijzigd;
        }
        base.Dispose(disposing);
    }
}
