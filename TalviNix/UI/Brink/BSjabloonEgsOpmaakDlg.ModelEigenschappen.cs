/*
 * Handles the edit events for a grid-layout property dialog: cell span, row-type range, the
 * include/exclude/select model properties, tooltips for the decimal separator, and the style and
 * colour of subtotal underlines. Each change is written by property id into _EigenschapSet, or
 * into _ModelEigenschapSet for the model properties. Several handlers return at once while
 * _LayoutInit is set. The row-based handlers find the current row type by taking the grid row,
 * subtracting _SjbColHeaderRows, and looking the result up in _WijzigOpmaak. The model-property
 * buttons open a small OK/Cancel dialog that is built at runtime and save its result when it
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Extensions.Logging;

using TalviNix.BL.Brink;
using TalviNix.Data;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;

using Infragistics.Win.UltraWinEditors;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Samenvatting voor BSjabloonEgsOpmaakDlg.
    /// </summary>
    public partial class BSjabloonEgsOpmaakDlg : BDialog
    {
        /// <summary>
        /// Wijzig cell span
        /// </summary>
        /// <param name="sender"></param>
        public void WijzigBrinkCellSpan(object sender)
        {
            // While the layout is being initialised, value changes come from filling the controls,
            // not from the user, so nothing is written back.
            if (_LayoutInit)
            {
                return;
            }
            NumericUpDown nudCellSpan = (NumericUpDown)sender;
            // A span of 1 means no span, so the property is removed. Any other value, including 0,
            // is stored.
            if (nudCellSpan.Value != 1)
            {
                if (_Tabel is IBijzondereTabel tabel)
                {
                    int row = _Grid.BGetRow();
                    // The grid row minus the header rows gives the row-type index. For example,
                    // row 5 with 2 header rows gives row type 3.
                    int rsIndex = row - _SjbColHeaderRows;
                    BOpmaakRijSoort rs = _WijzigOpmaak.GeefRijSoort(rsIndex);
                    // A negative result means this row type has no "uitsmeerbaar" column, and then
                    // nothing is drawn or stored.
                    int sjbKol = tabel.BijzondereKolom("uitsmeerbaar", rs);
                    if (sjbKol >= 0)
                    {
                        // Converts the template column to a grid column. If no grid column is
                        // found, no span is drawn, but the property below is still stored.
                        int wgColIdx = _WijzigOpmaak.GeefKolomIndex(sjbKol);
                        if (wgColIdx >= 0)
                        {
                            int ci = wgColIdx;
                            int ri = _Grid.BGetRow();
                            int w = (int)nudCellSpan.Value;
                            // The span is clamped to the columns from ci to the last one, and 0
                            // means through the last column. With 10 columns and ci 7, max is 3,
                            // so a value of 5 or 0 becomes 3.
                            int max = _Grid.BGetColumnCount() - ci;
                            if (w == 0 || w > max)
                            {
                                w = max;
                            }
                            _Grid.BAddCellSpan(ci, ri, w, 1);
                        }

                        // The raw control value is stored, not the clamped w.
                        _EigenschapSet.Wijzigen(EgsID.TGE_Brink_Cel_Span, (int)nudCellSpan.Value);
                    }
                }
            }
            else
            {
                // Removes the property instead of storing 1.
                _EigenschapSet.Verwijderen(EgsID.TGE_Brink_Cel_Span);
            }
        }

        /// <summary>
        /// All four handlers, for value change and for leaving either numeric field, recompute the
        /// whole range from both fields.
        /// </summary>
        private void m_nudRijsoortBereikVan_ValueChanged(object sender, EventArgs e)
        {
            WijzigRijsoortBereik();
        }

        private void m_nudRijsoortBereikVan_Leave(object sender, EventArgs e)
        {
            WijzigRijsoortBereik();
        }

        private void m_nudRijsoortBereikTem_ValueChanged(object sender, EventArgs e)
        {
            WijzigRijsoortBereik();
        }

        private void m_nudRijsoortBereikTem_Leave(object sender, EventArgs e)
        {
            WijzigRijsoortBereik();
        }

        /// <summary>
        /// Wijzigt rijsoortbereik
        /// </summary>
        private void WijzigRijsoortBereik()
        {
            if (_LayoutInit)
            {
                return;
            }
            if (_Tabel is IBijzondereTabel tabel)
            {
                int rowIndex = _Grid.BGetRow();
                int rsIndex = rowIndex - _SjbColHeaderRows;
                BOpmaakRijSoort rs = _WijzigOpmaak.GeefRijSoort(rsIndex);
                int sjbKol = tabel.BijzondereKolom("rijsoortbereik", rs._RijSoort);
                // Only a column index above zero leads to a stored range.
                if (sjbKol > 0)
                {
                    // Both field values are offset by the column index and passed by reference to
                    // _statics.Ordenen before they are packed.
                    int r1Nr = (int)m_nudRijsoortBereikVan.Value + sjbKol;
                    int r2Nr = (int)m_nudRijsoortBereikTem.Value + sjbKol;
                    _statics.Ordenen(ref r1Nr, ref r2Nr);

                    // The start goes into the upper 16 bits and the end into the lower 16 bits.
                    // For example, 3 and 5 give 3 * 65536 + 5 = 196613. An end above 65535 would
                    // run into the start's bits.
                    int eiwaarde = r1Nr * 65536 + r2Nr;
                    _EigenschapSet.Wijzigen(EgsID.TGE_Brink_Rijsoort_Bereik, eiwaarde);
                }
            }
        }

        /// <summary>
        /// The clicked button's Tag names which model property to edit. The width of the exclude
        /// text box sets the editor width for all three properties.
        /// </summary>
        private void m_CelTekbtn_ModelEigenschappen_Click(object sender, EventArgs e)
        {
            try
            {
                Control b = (Control)sender;
                BToegepasteGridEigenschap eigenschap = null;
                string label = string.Empty;
                string tekst = string.Empty;

                int breed = m_CelTektb_BrinkUitsluiten.Width;

                EgsID id = EgsID.Geen;
                switch (b.Tag as string)
                {
                    case "m_CelTekck_BrinkSelecteren":
                        {
                            id = EgsID.BrinkSelecteren;
                            eigenschap = _ModelEigenschapSet.GeefGridEigenschap(id);
                            label = m_CelTekck_BrinkSelecteren.Text;
                        }
                        break;
                    case "m_CelTektb_BrinkInsluiten":
                        {
                            id = EgsID.BrinkInsluiten;
                            eigenschap = _ModelEigenschapSet.GeefGridEigenschap(id);
                            label = m_CelTekst_BrinkInsluiten.Text;
                            tekst = m_CelTektb_BrinkInsluiten.Text;
                        }
                        break;
                    case "m_CelTektb_BrinkUitsluiten":
                        {
                            id = EgsID.BrinkUitsluiten;
                            eigenschap = _ModelEigenschapSet.GeefGridEigenschap(id);
                            label = m_CelTekst_BrinkUitsluiten.Text;
                            tekst = m_CelTektb_BrinkUitsluiten.Text;
                        }
                        break;
                }

                // An unrecognised Tag leaves id as Geen, and then nothing happens.
                if (id != EgsID.Geen)
                {
                    // If the model set has no property for this id yet, a new one is made from the
                    // current text. For the select checkbox that text is empty.
                    if (eigenschap == null)
                    {
                        eigenschap = BToegepasteGridEigenschap.MaakTGE(id, tekst);
                    }
                    // On OK the tab layouts are refreshed and the model is marked as changed, even
                    // when the value did not change.
                    if (WijzigModelEigenschapDlg(label, eigenschap, breed) == DialogResult.OK)
                    {
                        UtcCelType.SelectedTab.TabPage.PerformLayout();
                        UtpCelTypeTekst.PerformLayout();
                        _Model.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown to the user, not passed on to the caller.
                _logger.LogExceptionWithMessage(ex);

                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Builds an OK/Cancel dialog for a property. A text property gets a label and a text box,
        /// and a boolean property gets a checkbox. The kind is recorded in tgeType so that the
        /// matching control is read back after OK. Returns the dialog result.
        /// </summary>
        private DialogResult WijzigModelEigenschapDlg(string titel, BToegepasteGridEigenschap tge, int breed)
        {
            EgsKen tgeType = EgsKen.Unknown;	// onbekend type
            TextBox tb = null;
            CheckBox cb = null;

            BOkCancelDialog dlg = new BOkCancelDialog();
            dlg.Text = ProjectResources.BRA01595;

            // bij minimale grootte van de dlg
            // ok button is bredere van de 2 buttons	--> twee buttons op een rij
            int dlgWidth = dlg._Ok.Width * 4;
            // The margin and the vertical position start at 8 pixels and are scaled when scaling
            // is active.
            int Layout = 8;
            int RegelHoogte = 8;

            if (_scaling.GebruikScaling)
            {
                Layout = _scaling.ScaleWidth(Layout);
                RegelHoogte = _scaling.ScaleWidth(RegelHoogte);
            }

            if (tge is BTGE_Tekst tgeStr)
            {
                Label lb = new Label()
                {
                    Text = titel,
                    AutoSize = true
                };
                tb = new TextBox()
                {
                    Width = breed
                };
                if (tgeStr != null)
                {
                    tb.Text = tgeStr.GeefStringWaarde();
                }

                dlg.Controls.Add(lb);
                dlg.Controls.Add(tb);
                tb.TabIndex = 0;
                lb.Location = new System.Drawing.Point(Layout, RegelHoogte);
                tb.Location = new System.Drawing.Point(lb.Right + Layout, RegelHoogte);
                // The width needed is the right edge of the text box plus three margins.
                dlgWidth = tb.Right + 3 * Layout;
                tgeType = EgsKen.EigenschapKanOverervenEnGebruiken;
            }
            else if (tge is BTGE_Boolean tgeBln)
            {
                cb = new CheckBox()
                {
                    AutoSize = true,
                    Text = titel,
                    Checked = tgeBln._Waarde
                };
                dlg.Controls.Add(cb);
                cb.TabIndex = 0;
                cb.Location = new System.Drawing.Point(Layout, RegelHoogte);
                dlgWidth = cb.Right + 2 * Layout;
                tgeType = EgsKen.EigenschapKanOverervenEnOpOnderliggendNiveauGebruiktWorden;
            }
            dlg._Ok.TabIndex = 1;

            // The dialog is at least 300 pixels wide, scaled when needed, and five OK-button
            // heights tall.
            int width = 300;
            if (_scaling.GebruikScaling)
            {
                width = _scaling.ScaleWidth(width);
            }
            dlg.Width = Math.Max(width, dlgWidth);
            dlg.Height = dlg._Ok.Height * 5;
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                // For a property that is neither text nor boolean, tgeType stays Unknown and OK
                // stores nothing.
                switch (tgeType)
                {
                    case EgsKen.EigenschapKanOverervenEnGebruiken:
                        {
                            // Text is written only if the user edited the box. Otherwise an
                            // unchanged dialog would still overwrite the stored value.
                            if (tb.Modified)
                            {
                                _ModelEigenschapSet.Wijzigen(tge._Id, tb.Text);
                            }
                        }
                        break;
                    case EgsKen.EigenschapKanOverervenEnOpOnderliggendNiveauGebruiktWorden:
                        {
                            // The checkbox state is written on every OK.
                            _ModelEigenschapSet.Wijzigen(tge._Id, cb.Checked);
                        }
                        break;
                }
            }
            return result;
        }

        private void m_DeciDui_MouseHover(object sender, EventArgs e)
        {
            Control C = sender as Control;
            if (C != null)
            {
                // A comma or a period maps to its own resource text. Any other non-empty text is
                // shown as it is, and empty text gets a fallback resource. The tooltip stays for
                // 2000 ms.
                string text = C.Text switch
                {
                    "," => ProjectResources.BRB0783,
                    "." => ProjectResources.BRB0784,
                    _ => (!string.IsNullOrEmpty(C.Text) ? C.Text : ProjectResources.BRB0785),
                };
                m_ToolTip.Show(text, C, 2000);
            }
        }

        private void UcpKleurenColorChanged(object sender, EventArgs e)
        {
            WijzigKnopKleur(sender as UltraColorPicker);
        }

        private void m_cbStreepje_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZetStreepje(sender as ComboBox);
        }

        private void ZetStreepje(ComboBox cb)
        {
            // A control name containing "Hoofdstuk" selects the chapter variant, and any other
            // name selects the element variant. The selected index is stored as the line style.
            // This handler does not check _LayoutInit.
            if (cb.Name.Contains("Hoofdstuk"))
            {
                _EigenschapSet.Wijzigen(EgsID.UnderlineSubtotalsHoofdstuk, cb.SelectedIndex);
            }
            else
            {
                _EigenschapSet.Wijzigen(EgsID.UnderlineSubtotalsElement, cb.SelectedIndex);
            }
        }

        private void WijzigKnopKleur(UltraColorPicker ucp)
        {
            if (_LayoutInit)
            {
                return;
            }
            if (ucp != null)
            {
                Color w = ucp.Color;

                // Transparent and the system control colour are not stored. Transparent shows a
                // message, and the control colour is ignored without notice. Any other colour is
                // stored as its ARGB integer.
                if (!(w == System.Drawing.Color.Transparent || w == System.Drawing.SystemColors.Control))
                {
                    if (ucp.Name.Contains("Hoofdstuk"))
                    {
                        _EigenschapSet.Wijzigen(
                            EgsID.StrepenSubtotHoofdstukkleur,
                            w.ToArgb());
                    }
                    else
                    {
                        _EigenschapSet.Wijzigen(
                            EgsID.StrepenSubtotElementkleur,
                            w.ToArgb());
                    }
                }
                else
                {
                    if (w == System.Drawing.Color.Transparent)
                    {
                        System.Windows.Forms.MessageBox.Show(ProjectResources.BRB0051, ProjectResources.BRB0052);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer components before the base dialog does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
