/*
 * A WinForms user control that lets the user pick a font family, style, size, underline and
 * strikeout, and a foreground colour, with a label that previews the result. The host sets _Font,
 * _Color, their defaults and the change callback. Each Layout event copies those values into the
 * list boxes, text boxes, checkboxes and colour picker while m_LayoutInit is set, so the change
 * handlers don't write back during that pass. User edits flow from a text box to its list box by
 * exact or prefix match, and from a list selection to MaakNieuwFont. MaakNieuwFont builds the new
 * Font, updates the preview and calls the callback with fixed numeric EgsID values. After a
 * change, SetStandaardStatus compares font and colour with the defaults to drive the 'standaard'
 * checkbox, and checking that box restores both defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie.Extensions;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraColorPalette;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
    [System.ComponentModel.ToolboxItem(false)]
    public class BucLettertype : BUserControl
    {
        /// <summary>
        /// Set only while the Layout handler pushes m_Font into the controls. The selection, text
        /// and colour handlers test it, so updates made from code during that pass don't call
        /// MaakNieuwFont or notify the host.
        /// </summary>
        private bool m_LayoutInit;
        /// <summary>
        /// Current font. While it is null, the Layout handler and MaakNieuwFont do nothing, and
        /// SetStandaardStatus ignores the font.
        /// </summary>
        private Font m_Font;
        private Font m_DefaultFont;
        /// <summary>
        /// Current foreground colour. Color.Empty counts as matching the default in
        /// SetStandaardStatus, and SetFontKleur shows it as the default colour.
        /// </summary>
        private Color m_Color;
        private Color m_DefaultColor;
        /// <summary>
        /// The host must set this through _LettertypeGewijzigDlgte before the user changes
        /// anything. It is invoked without a null check, so an unset callback throws on the first
        /// change.
        /// </summary>
        private LettertypeGewijzigDlgte m_LettertypeGewijzigDlgte;
        private IContainer components;
        private GroupBox m_Letgb_Voorbeeld;
        private Label m_Letst_Voorbeeld;
        private CheckBox m_Letck_Standaard;
        private Label m_Letst_ForeColor;
        private ListBox m_Letlb_FontSize;
        private TextBox m_Lettb_FontSize;
        private Label m_Letst_FontSize;
        private ListBox m_Letlb_FontStijl;
        private TextBox m_Lettb_FontStijl;
        private Label m_Letst_FontStijl;
        private ListBox m_Letlb_FontName;
        private TextBox m_Lettb_FontName;
        private Label m_Letst_FontName;
        private GroupBox m_Letgb_Effecten;
        private CheckBox m_Letck_FontStrikethru;
        private CheckBox m_Letck_FontUnderline;
        private UltraColorPicker ucpLetcbForeColor;
        /// <summary>
        /// Resolved from the IoC container at construction; used only to show the message when
        /// creating a Font throws.
        /// </summary>
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        /// <summary>
        /// Used only for the title of the message box shown when a typed size can't be parsed.
        /// </summary>
        private readonly Configuratie.Interfaces.ILanraVan _lanraVan =
            IoC.Resolve<Configuratie.Interfaces.ILanraVan>();
        private readonly ILogger<BucLettertype> _logger = IoC.ResolveLogger<BucLettertype>();

        /// <summary>
        /// Setting this doesn't refresh the controls; the next Layout event pushes the new font
        /// into them.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Font _Font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }

        /// <summary>
        /// Assigning the default re-evaluates the 'standaard' checkbox at once. This relies on
        /// InitializeComponent having created that checkbox in the constructor.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Font _DefaultFont
        {
            get { return m_DefaultFont; }
            set
            {
                m_DefaultFont = value;
                SetStandaardStatus();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Color _Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public Color _DefaultColor
        {
            get { return m_DefaultColor; }
            set
            {
                // An empty default is stored as black: assigning Color.Empty makes _DefaultColor
                // return Color.Black. Once assigned, the default compared in SetStandaardStatus
                // and shown by SetFontKleur is never empty.
                m_DefaultColor = value == Color.Empty ? Color.Black : value;
                SetStandaardStatus();
            }
        }

        /// <summary>
        /// Settings count as default when the colour is empty or equals m_DefaultColor, and the
        /// font is null or equal to m_DefaultFont by Font.Equals. Example: m_Color Red with a
        /// default of Black is non-standard whatever the font. At default, the checkbox is checked
        /// and disabled because there is nothing to reset. Otherwise it is unchecked and enabled,
        /// so a click restores the defaults.
        /// </summary>
        private void SetStandaardStatus()
        {
            var standaard = true;
            if (m_Color != Color.Empty)
            {
                if (m_Color != m_DefaultColor)
                {
                    standaard = false;
                }
            }
            if (m_Font != null)
            {
                if (!m_Font.Equals(m_DefaultFont))
                {
                    standaard = false;
                }
            }
            if (standaard)
            {
                m_Letck_Standaard.Enabled = false;
                m_Letck_Standaard.Checked = true;
            }
            else
            {
                m_Letck_Standaard.Enabled = true;
                m_Letck_Standaard.Checked = false;
            }
        }

        [System.ComponentModel.Browsable(false)]
        internal LettertypeGewijzigDlgte _LettertypeGewijzigDlgte
        {
            get { return m_LettertypeGewijzigDlgte; }
            set { m_LettertypeGewijzigDlgte = value; }
        }

        /// <summary>
        /// Parallel to the items of m_Letlb_FontStijl: entry i is the FontStyle shown as item i. It
        /// is rebuilt whenever a family is selected and read by index in the style handler and
        /// MaakNieuwFont.
        /// </summary>
        private readonly IList<FontStyle> m_HuidigeFontStijlen = new List<FontStyle>();
        /// <summary>
        /// Callback type; this control only passes fixed numeric values cast to EgsID.
        /// </summary>
        public delegate void LettertypeGewijzigDlgte(EgsID id);

        public BucLettertype()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every Layout event, including those from PerformLayout in the 'standaard'
        /// handler. It refills the family list from all installed families. At run time only, since
        /// the LicenseManager check skips the designer, it sets name, style, size and colour in
        /// that order. The style list is built from the selected family, so SetFontNaam must run
        /// before SetFontStijl.
        /// </summary>
        private void tb_Lettertype_Layout(object sender, LayoutEventArgs e)
        {
            if (m_Font != null)
            {
                m_LayoutInit = true;
                m_Letlb_FontName.BeginUpdate();
                m_Letlb_FontName.Items.Clear();
                foreach (var f in FontFamily.Families)
                {
                    m_Letlb_FontName.Items.Add(f.Name);
                }

                m_Letst_Voorbeeld.Font = m_Font;
                if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
                {
                    SetFontNaam();
                    SetFontStijl();
                    SetFontSize();
                    SetFontKleur(m_Color);
                }

                m_Letlb_FontName.EndUpdate();
                m_LayoutInit = false;
            }
        }

        /// <summary>
        /// An exact match selects the list entry, which fires the list's SelectedIndexChanged. A
        /// case-insensitive prefix match only scrolls the first entry starting with the text to the
        /// top and leaves the selection unchanged.
        /// </summary>
        private void m_Lettb_FontName_TextChanged(object sender, EventArgs e)
        {
            int index = m_Letlb_FontName.FindStringExact(m_Lettb_FontName.Text);
            if (index == -1)
            {
                index = m_Letlb_FontName.FindString(m_Lettb_FontName.Text);
                if (index != -1)
                {
                    m_Letlb_FontName.TopIndex = index;
                }
            }
            else
            {
                m_Letlb_FontName.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Rebuilds the style list for the selected family and tries to keep the previous style.
        /// Items are added as Regular, Italic, Bold, then Bold Italic when both exist. For a family
        /// offering all four, the indices are 0 to 3, so a previous 'Bold' maps back to index 2.
        /// </summary>
        private void m_Letlb_FontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Captured before the list is cleared, because the text box then holds the only record
            // of the previous style.
            var huidigeFontStyle = m_Lettb_FontStijl.Text;
            object selItem = m_Letlb_FontName.SelectedItem;
            if (selItem != null)
            {
                m_Lettb_FontName.Text = m_Letlb_FontName.GetItemText(selItem);

                m_Letlb_FontStijl.Items.Clear();
                m_HuidigeFontStijlen.Clear();

                var fontFamily = new FontFamily(m_Lettb_FontName.Text);
                var isRegular = fontFamily.IsStyleAvailable(FontStyle.Regular);
                var isItalic = fontFamily.IsStyleAvailable(FontStyle.Italic);
                var isBold = fontFamily.IsStyleAvailable(FontStyle.Bold);
                var boldLocaliaseerd = FontStyle.Bold.ToString();
                var italicLocaliseerd = FontStyle.Italic.ToString();
                if (isRegular)
                {
                    m_Letlb_FontStijl.Items.Add(FontStyle.Regular.ToString());
                    m_HuidigeFontStijlen.Add(FontStyle.Regular);
                }
                if (isItalic)
                {
                    m_Letlb_FontStijl.Items.Add(italicLocaliseerd);
                    m_HuidigeFontStijlen.Add(FontStyle.Italic);
                }
                if (isBold)
                {
                    m_Letlb_FontStijl.Items.Add(boldLocaliaseerd);
                    m_HuidigeFontStijlen.Add(FontStyle.Bold);
                }
                if (isItalic & isBold)
                {
                    m_Letlb_FontStijl.Items.Add(boldLocaliaseerd + " " + italicLocaliseerd);
                    m_HuidigeFontStijlen.Add(FontStyle.Bold | FontStyle.Italic);
                }

                // Each checkbox is shown only when the selected family offers the effect.
                m_Letck_FontStrikethru.Visible = fontFamily.IsStyleAvailable(FontStyle.Strikeout);
                m_Letck_FontUnderline.Visible = fontFamily.IsStyleAvailable(FontStyle.Underline);

                var stijl = FontStyle.Regular;
                var vorigeStijl = 0;
                try
                {
                    // ZoekStijlNaam returns 0 when the new family lacks the old style, so the
                    // first style is used. Indexing throws only when the family offers none of the
                    // four styles; that exception is logged.
                    vorigeStijl = ZoekStijlNaam(m_Letlb_FontStijl, huidigeFontStyle);
                    stijl = m_HuidigeFontStijlen[vorigeStijl];
                }
                catch (Exception exception)
                {
                    _logger.LogExceptionWithMessage(exception);
                    m_Letlb_FontStijl.SelectedIndex = 0;
                }

                // MaakNieuwFont runs while the cleared style list has no selection, so it uses
                // entry 0. Setting SelectedIndex afterwards fires the style handler, which
                // rebuilds the font with the kept style.
                if (!m_LayoutInit)
                {
                    MaakNieuwFont(m_Lettb_FontName.Text, -1, stijl, true);
                    m_Letlb_FontStijl.SelectedIndex = vorigeStijl;
                }
            }
        }

        /// <summary>
        /// Compares each item's text with the name and returns the first matching index, or 0 when
        /// nothing matches.
        /// </summary>
        private static int ZoekStijlNaam(ListBox listBox, string naam)
        {
            int result = 0;
            int index = 0;
            foreach (object itemObj in listBox.Items)
            {
                if (itemObj.ToString() == naam)
                {
                    result = index;
                    break;
                }
                index += 1;
            }
            return result;
        }

        /// <summary>
        /// Same exact-or-prefix matching as the name text box, applied to the style list.
        /// </summary>
        private void m_Lettb_FontStijl_TextChanged(object sender, EventArgs e)
        {
            int index = m_Letlb_FontStijl.FindStringExact(m_Lettb_FontStijl.Text);
            if (index == -1)
            {
                index = m_Letlb_FontStijl.FindString(m_Lettb_FontStijl.Text);
                if (index != -1)
                {
                    m_Letlb_FontStijl.TopIndex = index;
                }
            }
            else
            {
                m_Letlb_FontStijl.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Takes the style from the parallel list at the selected index and writes its text back to
        /// the text box. Bold|Italic would print as 'Bold, Italic' through ToString, so it is
        /// spelled 'Bold Italic' to match the list item and ZoekStijlNaam.
        /// </summary>
        private void m_Letlb_FontStijl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var fontStyle = m_Font.Style;
            fontStyle &= ~FontStyle.Regular;
            fontStyle &= ~FontStyle.Bold;

            fontStyle = m_HuidigeFontStijlen[m_Letlb_FontStijl.SelectedIndex];

            string style;
            if ((fontStyle & FontStyle.Italic) != 0 && (fontStyle & FontStyle.Bold) != 0)
            {
                style = FontStyle.Bold + " " + FontStyle.Italic;
            }
            else
            {
                style = fontStyle.ToString();
            }
            m_Lettb_FontStijl.Text = style;
            if (!m_LayoutInit)
            {
                MaakNieuwFont(null, -1, fontStyle, true);
            }
        }

        /// <summary>
        /// Runs on every keystroke. Empty text only scrolls to the top, and an exact match selects
        /// the entry so the list handler builds the font. Outside a layout pass, other text clears
        /// the selection and is parsed. Commas become dots and a new NumberFormatInfo uses '.' as
        /// decimal separator, so '10,5' gives 10.5. Text that fails to parse shows the BRB0134
        /// message and leaves the font unchanged.
        /// </summary>
        private void m_Lettb_FontSize_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_Lettb_FontSize.Text))
            {
                m_Letlb_FontSize.TopIndex = 0;
                return;
            }
            int index = m_Letlb_FontSize.FindStringExact(m_Lettb_FontSize.Text);
            if (index == -1)
            {
                if (!m_LayoutInit)
                {
                    m_Letlb_FontSize.TopIndex = -1;
                    m_Letlb_FontSize.SelectedIndex = -1;
                    var tekst = m_Lettb_FontSize.Text;
                    if (tekst.IndexOf(',') >= 0)
                    {
                        tekst = tekst.Replace(',', '.');
                    }
                    var newsize = float.NaN;
                    var nfi = new System.Globalization.NumberFormatInfo();
                    var isValidDouble = true;
                    try
                    {
                        newsize = (float)Double.Parse(tekst, nfi);
                    }
                    catch (FormatException exception)
                    {
                        _logger.LogExceptionWithMessage(exception);
                        isValidDouble = false;
                    }
                    catch (OverflowException exception)
                    {
                        _logger.LogExceptionWithMessage(exception);
                        isValidDouble = false;
                    }
                    if (!isValidDouble)
                    {
                        MessageBox.Show(
                            string.Format(ProjectResources.BRB0134, tekst), _lanraVan.GeefApplicatieNaam());
                        return;
                    }
                    MaakNieuwFont(null, newsize, FontStyle.Regular, true);
                }
            }
            else
            {
                m_Letlb_FontSize.SelectedIndex = index;
            }
        }

        private void m_Letlb_FontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Letlb_FontSize.SelectedIndex >= 0)
            {
                object selItem = m_Letlb_FontSize.SelectedItem;
                m_Lettb_FontSize.Text = m_Letlb_FontSize.GetItemText(selItem);
                if (!m_LayoutInit)
                {
                    float floatValue = (float)m_Lettb_FontSize.Text.ToDouble();
                    MaakNieuwFont(null, floatValue, FontStyle.Regular, true);
                }
            }
        }

        /// <summary>
        /// Puts the picker back to the stored colour when it is clicked.
        /// </summary>
        private void ucpLetcbForeColorClick(object sender, EventArgs e)
        {
            ucpLetcbForeColor.Color = m_Color;
        }

        /// <summary>
        /// Returns during a layout pass or when the colour equals m_Color; this covers picker
        /// updates made from code in SetFontKleur and the 'standaard' handler. Otherwise it stores
        /// the colour, recolours the preview, notifies the host with 1027 and re-evaluates the
        /// default state.
        /// </summary>
        private void ucpLetcbForeColorColorChanged(object sender, EventArgs e)
        {
            var huidigeKleur = ucpLetcbForeColor.Color;
            if (m_LayoutInit || huidigeKleur == m_Color)
            {
                return;
            }
            SetFontKleur(huidigeKleur);
            m_Color = huidigeKleur;
            m_Letst_Voorbeeld.ForeColor = huidigeKleur;
            m_LettertypeGewijzigDlgte((EgsID)1027);
            SetStandaardStatus();
        }

        /// <summary>
        /// Wired to Click, so Checked already holds the new state. MaakNieuwFont reads underline
        /// and strikeout from the checkboxes, so that state reaches the font.
        /// </summary>
        private void m_Letck_FontUnderline_CheckedChanged(object sender, EventArgs e)
        {
            var fs = m_Font.Style;
            fs &= ~FontStyle.Underline;
            if (m_Letck_FontUnderline.Checked)
            {
                fs |= FontStyle.Underline;
            }
            if (!m_LayoutInit)
            {
                MaakNieuwFont(null, -1, fs, true);
            }
        }

        /// <summary>
        /// Same pattern as the underline handler, for strikeout.
        /// </summary>
        private void m_Letck_FontStrikethru_CheckedChanged(object sender, EventArgs e)
        {
            var fontStyle = m_Font.Style;
            fontStyle &= ~FontStyle.Strikeout;
            if (m_Letck_FontStrikethru.Checked)
            {
                fontStyle |= FontStyle.Strikeout;
            }
            if (!m_LayoutInit)
            {
                MaakNieuwFont(null, -1, fontStyle, true);
            }
        }

        /// <summary>
        /// Wired to Click. When checked, both notifications go out while font and colour are null
        /// and empty, and then the defaults are copied back in. Setting the picker fires
        /// ColorChanged, which returns because the colour equals m_Color. PerformLayout then
        /// re-runs the Layout handler so every control shows the restored settings.
        /// </summary>
        private void m_Letck_Standaard_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_LayoutInit)
            {
                if (m_Letck_Standaard.Checked)
                {
                    // voor de call naar LettertypeGewijzigDlgte, die ervoor zorgt dat alle gemaakte style settings
                    // vergeten gaan worden bij de aanroeper.
                    // Deze settings volgen dmv de default fontsettings vanuit de aanroeper.
                    m_Font = null;
                    m_Color = Color.Empty;

                    m_LettertypeGewijzigDlgte((EgsID)1188);
                    m_LettertypeGewijzigDlgte((EgsID)1027);

                    m_Font = m_DefaultFont;
                    m_Color = m_DefaultColor;
                    ucpLetcbForeColor.Color = m_DefaultColor;
                }
                else
                {
                    // Starts from the default font and rebuilds it through MaakNieuwFont, which
                    // also notifies the host and re-evaluates the default state.
                    m_Font = m_DefaultFont;
                    MaakNieuwFont(null, -1, m_Font.Style, true);
                }
            }
            PerformLayout();
        }

        /// <summary>
        /// Setting the text box already selects an exact match through its TextChanged handler.
        /// Selecting fires the family handler, which rebuilds the style list, and m_LayoutInit
        /// keeps that handler from creating a font.
        /// </summary>
        private void SetFontNaam()
        {
            var font = m_Font;
            if (font != null)
            {
                m_Lettb_FontName.Text = font.Name;
                var index = m_Letlb_FontName.FindStringExact(font.Name);
                if (index != -1)
                {
                    m_Letlb_FontName.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Requires m_Font to be non-null. A size missing from the list is inserted after the entry
        /// found by a prefix search on its integer part. Example: for 10.5, with '10' found at
        /// index k, '10.5' goes in at k + 1, or at 0 when FindString returns -1. Setting the text
        /// box last lets its handler find and select that entry.
        /// </summary>
        private void SetFontSize()
        {
            var still = m_Font;
            var fontSize = still.Size.ToString();
            var index = m_Letlb_FontSize.FindStringExact(fontSize);
            if (index == -1)
            {
                var size = (int)still.Size;
                var index2 = m_Letlb_FontSize.FindString(size.ToString());
                m_Letlb_FontSize.Items.Insert(index2 + 1, fontSize);

            }
            else
            {
                m_Letlb_FontSize.SetSelected(index, true);
            }
            m_Lettb_FontSize.Text = still.Size.ToString();
        }

        /// <summary>
        /// Builds 'Bold', 'Italic', 'Bold Italic' or 'Regular' to match the list items. If nothing
        /// is selected afterwards, it selects the matching item, or entry 0 when the family lacks
        /// that style. The effect checkboxes are set from code, which doesn't raise their Click
        /// handlers.
        /// </summary>
        private void SetFontStijl()
        {
            var fontStyle = string.Empty;
            var font = m_Font;
            if (font.Bold || font.Italic)
            {
                if (font.Bold)
                {
                    fontStyle += FontStyle.Bold.ToString();
                }
                if (font.Italic)
                {
                    if (font.Bold)
                    {
                        fontStyle += " ";
                    }
                    fontStyle += FontStyle.Italic.ToString();
                }
            }
            else
            {
                fontStyle = FontStyle.Regular.ToString();
            }
            m_Lettb_FontStijl.Text = fontStyle;
            if (m_Letlb_FontStijl.SelectedIndex == -1 && m_Letlb_FontStijl.Items.IndexOf(fontStyle) == -1)
            {
                m_Letlb_FontStijl.SelectedIndex = 0;
            }
            else if (m_Letlb_FontStijl.SelectedIndex == -1 && m_Letlb_FontStijl.Items.IndexOf(fontStyle) >= 0)
            {
                m_Letlb_FontStijl.SelectedIndex = m_Letlb_FontStijl.Items.IndexOf(fontStyle);
            }

            m_Letck_FontUnderline.Checked = font.Underline;
            m_Letck_FontStrikethru.Checked = font.Strikeout;
        }

        /// <summary>
        /// An empty colour shows the default in the picker; the default state is recomputed either
        /// way.
        /// </summary>
        private void SetFontKleur(Color fgColor)
        {
            if (fgColor == Color.Empty)
            {
                ucpLetcbForeColor.Color = m_DefaultColor;
            }
            else
            {
                ucpLetcbForeColor.Color = fgColor;
            }
            SetStandaardStatus();
        }

        /// <summary>
        /// A null name or a size of -1 keeps the current value. The result style is the style-list
        /// entry at the current selection, or entry 0 when nothing is selected or the family lacks
        /// it. Strikeout and underline are then added from the checkboxes. Example: 'Bold Italic'
        /// selected with underline checked gives Bold|Italic|Underline.
        /// </summary>
        private void MaakNieuwFont(string fName, float fSize, FontStyle fStyle, bool binstall)
        {
            var font = m_Font;
            if (font != null)
            {
                if (fName == null)
                {
                    fName = font.Name;
                }
                if (fSize == -1)
                {
                    fSize = font.Size;
                }
                fStyle &= ~FontStyle.Bold;
                fStyle &= ~FontStyle.Italic;
                fStyle &= ~FontStyle.Regular;
                fStyle &= ~FontStyle.Strikeout;

                FontFamily fontFamily = new FontFamily(fName);

                var index = m_Letlb_FontStijl.SelectedIndex >= 0 ? m_Letlb_FontStijl.SelectedIndex : 0;
                var fontstijl = m_HuidigeFontStijlen[index];
                if (fontFamily.IsStyleAvailable(fontstijl))
                {
                    fStyle = fontstijl;
                }
                else
                {
                    fStyle = m_HuidigeFontStijlen[0];
                }
                if (m_Letck_FontStrikethru.Checked)
                {
                    fStyle |= FontStyle.Strikeout;
                }
                if (m_Letck_FontUnderline.Checked)
                {
                    fStyle |= FontStyle.Underline;
                }
                // If Font construction throws, the message is shown and m_Font keeps its old
                // value, but all six notifications are still sent.
                if (binstall)
                {
                    try
                    {
                        m_Font = new Font(fName, fSize, fStyle);
                        m_Letst_Voorbeeld.Font = m_Font;
                    }
                    catch (Exception exception)
                    {
                        _client.ToonMelding(exception.Message, TraceLevel.Error);
                    }
                    m_LettertypeGewijzigDlgte((EgsID)1188);
                    m_LettertypeGewijzigDlgte((EgsID)1189);
                    m_LettertypeGewijzigDlgte((EgsID)1186);
                    m_LettertypeGewijzigDlgte((EgsID)1187);
                    m_LettertypeGewijzigDlgte((EgsID)1190);
                    m_LettertypeGewijzigDlgte((EgsID)1191);
                }
                else
                {
                    m_LettertypeGewijzigDlgte((EgsID)1188);
                    m_LettertypeGewijzigDlgte((EgsID)1027);
                }
                SetStandaardStatus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the size list from resource strings, attaches the checkbox handlers to Click
        /// rather than CheckedChanged, and hooks Layout to the refresh handler. The final
        /// PerformLayout skips that refresh because m_Font is still null.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BucLettertype));
            m_Letgb_Voorbeeld = new GroupBox();
            m_Letst_Voorbeeld = new Label();
            m_Letck_Standaard = new CheckBox();
            m_Letst_ForeColor = new Label();
            m_Letlb_FontSize = new ListBox();
            m_Lettb_FontSize = new TextBox();
            m_Letst_FontSize = new Label();
            m_Letlb_FontStijl = new ListBox();
            m_Lettb_FontStijl = new TextBox();
            m_Letst_FontStijl = new Label();
            m_Letlb_FontName = new ListBox();
            m_Lettb_FontName = new TextBox();
            m_Letst_FontName = new Label();
            m_Letgb_Effecten = new GroupBox();
            m_Letck_FontStrikethru = new CheckBox();
            m_Letck_FontUnderline = new CheckBox();
            ucpLetcbForeColor = new UltraColorPicker();
            m_Letgb_Voorbeeld.SuspendLayout();
            m_Letgb_Effecten.SuspendLayout();
            ((ISupportInitialize)ucpLetcbForeColor).BeginInit();
            SuspendLayout();
            //
            // m_Letgb_Voorbeeld
            //
            m_Letgb_Voorbeeld.Controls.Add(m_Letst_Voorbeeld);
            resources.ApplyResources(m_Letgb_Voorbeeld, "m_Letgb_Voorbeeld");
            m_Letgb_Voorbeeld.Name = "m_Letgb_Voorbeeld";
            m_Letgb_Voorbeeld.TabStop = false;
            //
            // m_Letst_Voorbeeld
            //
            m_Letst_Voorbeeld.BackColor = SystemColors.Window;
            m_Letst_Voorbeeld.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(m_Letst_Voorbeeld, "m_Letst_Voorbeeld");
            m_Letst_Voorbeeld.Name = "m_Letst_Voorbeeld";
            //
            // m_Letck_Standaard
            //
            resources.ApplyResources(m_Letck_Standaard, "m_Letck_Standaard");
            m_Letck_Standaard.Name = "m_Letck_Standaard";
            m_Letck_Standaard.Click += new EventHandler(m_Letck_Standaard_CheckedChanged);
            //
            // m_Letst_ForeColor
            //
            resources.ApplyResources(m_Letst_ForeColor, "m_Letst_ForeColor");
            m_Letst_ForeColor.Name = "m_Letst_ForeColor";
            //
            // m_Letlb_FontSize
            //
            m_Letlb_FontSize.Items.AddRange(new object[]
            {
                resources.GetString("m_Letlb_FontSize.Items"),
                resources.GetString("m_Letlb_FontSize.Items1"),
                resources.GetString("m_Letlb_FontSize.Items2"),
                resources.GetString("m_Letlb_FontSize.Items3"),
                resources.GetString("m_Letlb_FontSize.Items4"),
                resources.GetString("m_Letlb_FontSize.Items5"),
                resources.GetString("m_Letlb_FontSize.Items6"),
                resources.GetString("m_Letlb_FontSize.Items7"),
                resources.GetString("m_Letlb_FontSize.Items8"),
                resources.GetString("m_Letlb_FontSize.Items9"),
                resources.GetString("m_Letlb_FontSize.Items10"),
                resources.GetString("m_Letlb_FontSize.Items11"),
                resources.GetString("m_Letlb_FontSize.Items12"),
                resources.GetString("m_Letlb_FontSize.Items13"),
                resources.GetString("m_Letlb_FontSize.Items14"),
                resources.GetString("m_Letlb_FontSize.Items15")
            });
            resources.ApplyResources(m_Letlb_FontSize, "m_Letlb_FontSize");
            m_Letlb_FontSize.Name = "m_Letlb_FontSize";
            m_Letlb_FontSize.SelectedIndexChanged += new EventHandler(m_Letlb_FontSize_SelectedIndexChanged);
            //
            // m_Lettb_FontSize
            //
            resources.ApplyResources(m_Lettb_FontSize, "m_Lettb_FontSize");
            m_Lettb_FontSize.Name = "m_Lettb_FontSize";
            m_Lettb_FontSize.TextChanged += new EventHandler(m_Lettb_FontSize_TextChanged);
            //
            // m_Letst_FontSize
            //
            resources.ApplyResources(m_Letst_FontSize, "m_Letst_FontSize");
            m_Letst_FontSize.Name = "m_Letst_FontSize";
            //
            // m_Letlb_FontStijl
            //
            resources.ApplyResources(m_Letlb_FontStijl, "m_Letlb_FontStijl");
            m_Letlb_FontStijl.Name = "m_Letlb_FontStijl";
            m_Letlb_FontStijl.SelectedIndexChanged += new EventHandler(m_Letlb_FontStijl_SelectedIndexChanged);
            //
            // m_Lettb_FontStijl
            //
            resources.ApplyResources(m_Lettb_FontStijl, "m_Lettb_FontStijl");
            m_Lettb_FontStijl.Name = "m_Lettb_FontStijl";
            m_Lettb_FontStijl.TextChanged += new EventHandler(m_Lettb_FontStijl_TextChanged);
            //
            // m_Letst_FontStijl
            //
            resources.ApplyResources(m_Letst_FontStijl, "m_Letst_FontStijl");
            m_Letst_FontStijl.Name = "m_Letst_FontStijl";
            //
            // m_Letlb_FontName
            //
            resources.ApplyResources(m_Letlb_FontName, "m_Letlb_FontName");
            m_Letlb_FontName.Name = "m_Letlb_FontName";
            m_Letlb_FontName.SelectedIndexChanged += new EventHandler(m_Letlb_FontName_SelectedIndexChanged);
            //
            // m_Lettb_FontName
            //
            resources.ApplyResources(m_Lettb_FontName, "m_Lettb_FontName");
            m_Lettb_FontName.Name = "m_Lettb_FontName";
            m_Lettb_FontName.TextChanged += new EventHandler(m_Lettb_FontName_TextChanged);
            //
            // m_Letst_FontName
            //
            resources.ApplyResources(m_Letst_FontName, "m_Letst_FontName");
            m_Letst_FontName.Name = "m_Letst_FontName";
            //
            // m_Letgb_Effecten
            //
            m_Letgb_Effecten.Controls.Add(m_Letck_FontStrikethru);
            m_Letgb_Effecten.Controls.Add(m_Letck_FontUnderline);
            resources.ApplyResources(m_Letgb_Effecten, "m_Letgb_Effecten");
            m_Letgb_Effecten.Name = "m_Letgb_Effecten";
            m_Letgb_Effecten.TabStop = false;
            //
            // m_Letck_FontStrikethru
            //
            resources.ApplyResources(m_Letck_FontStrikethru, "m_Letck_FontStrikethru");
            m_Letck_FontStrikethru.Name = "m_Letck_FontStrikethru";
            m_Letck_FontStrikethru.Click += new EventHandler(m_Letck_FontStrikethru_CheckedChanged);
            //
            // m_Letck_FontUnderline
            //
            resources.ApplyResources(m_Letck_FontUnderline, "m_Letck_FontUnderline");
            m_Letck_FontUnderline.Name = "m_Letck_FontUnderline";
            m_Letck_FontUnderline.Click += new EventHandler(m_Letck_FontUnderline_CheckedChanged);
            //
            // ucpLetcbForeColor
            //
            ucpLetcbForeColor.Color = Color.Red;
            resources.ApplyResources(ucpLetcbForeColor, "ucpLetcbForeColor");
            ucpLetcbForeColor.Name = "ucpLetcbForeColor";
            ucpLetcbForeColor.Style = ColorPickerEditorStyle.DropDownList;
            ucpLetcbForeColor.ColorChanged += new EventHandler(ucpLetcbForeColorColorChanged);
            ucpLetcbForeColor.Click += new EventHandler(ucpLetcbForeColorClick);
            //
            // BucLettertype
            //
            resources.ApplyResources(this, "$this");
            Controls.Add(ucpLetcbForeColor);
            Controls.Add(m_Letgb_Voorbeeld);
            Controls.Add(m_Letck_Standaard);
            Controls.Add(m_Letst_ForeColor);
            Controls.Add(m_Letlb_FontSize);
            Controls.Add(m_Lettb_FontSize);
            Controls.Add(m_Letst_FontSize);
            Controls.Add(m_Letlb_FontStijl);
            Controls.Add(m_Lettb_FontStijl);
            Controls.Add(m_Letst_FontStijl);
            Controls.Add(m_Letlb_FontName);
            Controls.Add(m_Lettb_FontName);
            Controls.Add(m_Letst_FontName);
            Controls.Add(m_Letgb_Effecten);
            Name = "BucLettertype";
            Layout += new LayoutEventHandler(tb_Lettertype_Layout);
            m_Letgb_Voorbeeld.ResumeLayout(false);
            m_Letgb_Effecten.ResumeLayout(false);
            ((ISupportInitialize)ucpLetcbForeColor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
