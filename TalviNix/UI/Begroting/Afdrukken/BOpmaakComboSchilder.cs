/*
 * Paints a combo box of layout templates as two columns, name on the left and description on the
 * right, and fills and selects its items. The constructor switches the combo to owner drawing and
 * hooks DrawItem. The first paint measures every name and description once, which fixes the
 * drop-down width and the column offset that all later paints reuse. The lookup and selection
 * methods assume item positions in the combo match positions in the template list.
 */
using TalviNix.BL.Brink;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting.Afdrukken;

public class BOpmaakComboSchilder
{
    private readonly IList<BOpmaakSjabloon> m_Opmaken;
    private readonly ComboBox m_ComboBox;

    /// <summary>
    /// -1 means nothing has been measured yet. DrawItem measures on the first paint only, and the
    /// values stay fixed after that.
    /// </summary>
    private int m_MaxNaamLengte = -1;
    private int m_MaxTextLengte = -1;
    private int m_OffsetMax;
    
    private readonly ILogger<BOpmaakComboSchilder> _logger = TalviNix.DependencyConfiguration.IoC.ResolveLogger<BOpmaakComboSchilder>();

    public BOpmaakComboSchilder(ComboBox combo, IList<BOpmaakSjabloon> opmaken)
    {
        m_ComboBox = combo;
        m_Opmaken = opmaken;
        // OwnerDrawFixed makes the combo raise DrawItem for every visible item at a fixed height,
        // so all item text is painted by DrawItem below.
        m_ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
        m_ComboBox.DrawItem += DrawItem;
    }

    public BOpmaakComboSchilder(ComboBox combo, List<BOpmaakSjabloon> opmaken, string zoekOpmaakNaam) : this(combo, opmaken)
    {
        VulComboBox(zoekOpmaakNaam, false);
    }

    private void BepaalMaxLengte(DrawItemEventArgs e)
    {
        //
        // Bepaal de breedte van de lijst.
        // Dit is de lengte van de naam en het tekstveld + een factor 1.5 vergroot.
        if (m_Opmaken == null)
        {
            return;
        }

        // Example: a combo width of 200 gives a cap of 300 and a minimum name column of 66. A
        // longest name of 80 and a longest description of 150 give 80+5+150+15 = 250, so
        // DropDownWidth becomes 250 and m_OffsetMax becomes 83.
        int lMaxLengte = (int)(1.5 * m_ComboBox.Width);
        int lMaxOffset = m_ComboBox.Width / 3;
        // Because measuring starts from a third of the combo width, the name column is never
        // narrower than that, even when all names are short.
        m_MaxNaamLengte = lMaxOffset;
        m_MaxTextLengte = -1;
        for (int i = 0; i < m_Opmaken.Count; i++)
        {
            BOpmaakSjabloon lOpmaak = m_Opmaken[i];
            SizeF lSize1 = e.Graphics.MeasureString(lOpmaak.Naam, m_ComboBox.Font);
            SizeF lSize2 = e.Graphics.MeasureString(lOpmaak.Omschrijving, m_ComboBox.Font);
            
            m_MaxNaamLengte = Math.Max(m_MaxNaamLengte, (int)lSize1.Width);
            m_MaxTextLengte = Math.Max(m_MaxTextLengte, (int)lSize2.Width);
        }

        //
        // De maximale breedte vergroot met 5 (dringend advies) en 15 (viel mee).
        // De grootte kan niet groter zijn dan anderhalf keer de breedte van de combobox
        int lMaxDropDownLengte = Math.Max(m_MaxNaamLengte + 5 + m_MaxTextLengte + 15, m_ComboBox.Width);
        m_ComboBox.DropDownWidth = Math.Min(lMaxDropDownLengte, lMaxLengte);
        m_OffsetMax = m_ComboBox.DropDownWidth / 3;
    }

    private void DrawItem(object sender, DrawItemEventArgs e)
    {
        try
        {
            if (m_MaxNaamLengte == -1)
            {
                BepaalMaxLengte(e);
            }

            BOpmaakSjabloon opmaak = m_Opmaken[e.Index];
            string lNaam = opmaak.Naam;
            string lWaarde = opmaak.Omschrijving;

            //
            // Bereken de afhandelende plaats  voor de omschrijvingstekst. Het minimum is 1/3 van de box breedte
            // Neem wat extra ruimte (5 pixels).
            int lOffset = Math.Min(m_MaxNaamLengte, m_OffsetMax) + 5;

            Brush lBrush = SystemBrushes.WindowText;
            // Only the focused item gets highlight colours. Every other item is painted on the
            // normal window background.
            if ((e.State & DrawItemState.Focus) != 0)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                e.DrawFocusRectangle();
                lBrush = SystemBrushes.HighlightText;
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
            }

            // With the numbers above, the description starts at min(80, 83) + 5 = 85 pixels. A
            // name longer than its rectangle is cut off with an ellipsis by the trimming format.
            RectangleF lRect = new RectangleF(e.Bounds.Left, e.Bounds.Y, e.Bounds.Left + lOffset, e.Bounds.Height);
            StringFormat lFormat = new StringFormat();
            lFormat.Trimming = StringTrimming.EllipsisCharacter;
            e.Graphics.DrawString(lNaam, m_ComboBox.Font, lBrush, lRect, lFormat);
            e.Graphics.DrawString(lWaarde, m_ComboBox.Font, lBrush, e.Bounds.Left + lOffset, e.Bounds.Y);
        }
        catch (Exception ex)
        {
            // Exceptions while painting, including an index outside m_Opmaken, are logged and not
            // rethrown, so one item cannot break the paint cycle.
            _logger.LogExceptionWithMessage(ex);
        }
    }

    //
    // Vul de combobox met de opmaak sjabloon
    internal void VulComboBox(string zoekOpmaakNaam, bool selecteer)
    {
        //
        // Nu de lijst die we gewend zijn
        int lIndexOpmaak = -1;
        // Items are appended to whatever the combo already holds. When several templates share the
        // searched name, the last one is selected.
        for (int i = 0; i < m_Opmaken.Count; i++)
        {
            BOpmaakSjabloon lOpmaak = m_Opmaken[i];
            if (lOpmaak.Naam == zoekOpmaakNaam)
            {
                lIndexOpmaak = i;
            }

            // The three-space separator equals c_OpmaakScheidingsTekst, which the print filter
            // dialog uses to cut the name back out of the selected text.
            m_ComboBox.Items.Add(lOpmaak.Naam + "   " + lOpmaak.Omschrijving);
        }

        // Falls back to the first item only when selection is requested, no name matched and the
        // list is not empty. Otherwise the current selection is left as it is.
        if ((lIndexOpmaak < 0) & (m_Opmaken.Count != 0) & selecteer)
        {
            lIndexOpmaak = 0;
        }

        if (lIndexOpmaak >= 0)
        {
            m_ComboBox.SelectedIndex = lIndexOpmaak;
        }
    }

    //
    // Zoek de opmaak naam op en zet het item op geselecteerd
    internal int ZoekOpmaakNaam(string zoekOpmaakNaam)
    {
        int lIndexOpmaak = -1;
        for (int i = 0; i < m_Opmaken.Count; i++)
        {
            if (m_Opmaken[i].Naam == zoekOpmaakNaam)
            {
                lIndexOpmaak = i;
                break;
            }
        }

        // Unlike VulComboBox, this falls back to the first item whenever the combo has items. It
        // returns -1 only when nothing could be selected.
        if (lIndexOpmaak == -1 && m_ComboBox.Items.Count > 0)
        {
            lIndexOpmaak = 0;
        }

        if (lIndexOpmaak >= 0)
        {
            m_ComboBox.SelectedIndex = lIndexOpmaak;
        }

        return lIndexOpmaak;
    }

    //
    // Haalde de geselecteerde opmaak naam terug
    internal string GeselecteerdeOpmaak()
    {
        string opmaak = null;
        int index = m_ComboBox.SelectedIndex;
        // Returns null when nothing is selected or the index lies outside the template list.
        if (index >= 0 && index < m_Opmaken.Count)
        {
            opmaak = m_Opmaken[index].Naam;
        }

        return opmaak;
    }
}
