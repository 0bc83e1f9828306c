/*
 * Loads and saves the formatting settings of the selected cell, column, row or grid level (SKol,
 * SRij) on the text, mask, static, date, font and alignment pages of the template dialog. Each
 * page's Layout handler reads current values from _Grid and from the property set _EigenschapSet,
 * and in places from _ModelEigenschapSet, which then takes precedence, and puts them into the
 * controls. The change and Leave handlers write user edits back through _EigenschapSet.Wijzigen
 * and, for most settings, through the matching _Grid.BSet call. The shared flag _LayoutInit is set
 * while most Layout handlers fill the controls, so the change events fired by those assignments
 * return early instead of writing the same values back. Date changes also redraw the template
 * through _SjabloonGrid.TekenSjabloon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using Microsoft.Extensions.Logging;

using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Brink
{
    public partial class BSjabloonEgsOpmaakDlg : BDialog
    {
        private void m_Celtp_Tekst_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // Raised before any control is filled, so the ValueChanged and CheckedChanged events
            // caused by the assignments below return early and write nothing back.
            _LayoutInit = true;

            decimal decMinimum;
            decimal decMaximum;
            decimal decValue;
            // A value of -1 means no datatype length limit; it stays -1 for the Tabel kenmerk or
            // when no column is selected (SKol below 0).
            decimal decMax = -1;

            if (_Kenmerken != EgsKen.Tabel && SKol >= 0)
            {
                BOpmaakKolom opk = _WijzigOpmaak.GeefKolom(SKol);

                decMax = opk._Datatype._Lengte;

                // The start value is looked up in order: the column's own TypeMaxEditLen property,
                // then the global default for that property, then the grid's current value for the
                // cell.
                BTGE_Integer? igs = opk._Eigenschappen.GeefGridEigenschap(EgsID.TypeMaxEditLen) as BTGE_Integer;
                if (igs != null)
                {
                    decValue = igs._Waarde;
                }
                else
                {
                    SGridEigenschap gridEigenschap = BGridEigenschappen.GeefGridEigenschap(EgsID.TypeMaxEditLen);
                    if (gridEigenschap != null)
                    {
                        decValue = (int)gridEigenschap._DefaultWaarde;
                    }
                    else
                    {
                        decValue = _Grid.BGetTypeMaxEditLen(SKol, SRij);
                    }
                }
            }
            else
            {
                // Without a column the spinner starts at 10, and decMax stays -1, so the range
                // below is the full 1..64000.
                decValue = 10;
            }

            // The range is 1..64000, narrowed to the datatype length when one is known, and a
            // value of 0 is replaced by the maximum. Examples: length 50, stored 80 gives maximum
            // 50, value 50; length 50, stored 0 gives value 50; no length, stored 0 gives value
            // 64000.
            decMinimum = 1;
            decMaximum = 64000;
            if (decMax > 0)
            {
                decMaximum = Math.Min(decMaximum, decMax);
                decValue = decValue != 0 ? Math.Min(decValue, decMaximum) : decMaximum;
            }
            else if (decValue == 0)
            {
                decValue = decMaximum;
            }

            m_CelTekud_TypeMaxEditlen.Minimum = decMinimum;
            m_CelTekud_TypeMaxEditlen.Maximum = decMaximum;

            // A datatype length of 1 collapses the range to the single value 1, so the spinner is
            // disabled because nothing else can be chosen.
            if (m_CelTekud_TypeMaxEditlen.Maximum == m_CelTekud_TypeMaxEditlen.Minimum)
            {
                m_CelTekud_TypeMaxEditlen.Enabled = false;
            }
            else
            {
                m_CelTekud_TypeMaxEditlen.Enabled = true;
            }

            // Assigned after Minimum and Maximum so the value falls inside the new range; the
            // resulting ValueChanged is ignored because _LayoutInit is still true.
            m_CelTekud_TypeMaxEditlen.Value = decValue;

            // A BrinkSelecteren value in the model set overrides the own set. The checkbox then
            // shows the model value and is disabled, and the label is shown to say the value comes
            // from the model.
            BTGE_Boolean? igs_ml = null;
            if (_ModelEigenschapSet != null)
            {
                igs_ml = _ModelEigenschapSet.GeefGridEigenschap(EgsID.BrinkSelecteren) as BTGE_Boolean;
            }

            BTGE_Boolean? igs_bs;

            if (igs_ml != null)
            {
                igs_bs = igs_ml;
                m_CelTeklb_BrinkSelecteren.Text = "(Volgens model)";
            }
            else
            {
                igs_bs = _EigenschapSet.GeefGridEigenschap(EgsID.BrinkSelecteren) as BTGE_Boolean;
                m_CelTeklb_BrinkSelecteren.Text = "";
            }

            m_CelTeklb_BrinkSelecteren.Visible = igs_ml != null;
            m_CelTekck_BrinkSelecteren.Enabled = igs_ml == null;
            m_CelTekck_BrinkSelecteren.Checked = igs_bs != null && igs_bs._Waarde;

            // igs_bs is reused here; BrinkToonPositie is read only from the own set, with no model
            // override.
            igs_bs = _EigenschapSet.GeefGridEigenschap(EgsID.BrinkToonPositie) as BTGE_Boolean;
            m_CelTekck_BrinkToonPositie.Checked = igs_bs != null && igs_bs._Waarde;

            // The multi-line state comes from the grid cell, not from the property set.
            m_CelTekck_TypeEditMultiLine.Checked = _Grid.BGetTypeEditMultiLine(SKol, SRij);

            // Mode 0 reads the model set and mode 1 the own set. A non-empty model value wins: the
            // box shows it through resource text BRB0340 and is locked. Otherwise the own value,
            // or an empty string, stays editable.
            string? tekst = GeefInsluiten(0);
            string? tekst2 = GeefInsluiten(1);
            if (tekst == null)
            {
                m_CelTektb_BrinkInsluiten.Text = tekst2 ?? "";
                m_CelTektb_BrinkInsluiten.Enabled = true;
            }
            else
            {
                m_CelTektb_BrinkInsluiten.Text = string.Format(ProjectResources.BRB0340, tekst);
                m_CelTektb_BrinkInsluiten.Enabled = false;
            }

            // Same precedence as for the inclusion text: a non-empty model value locks the
            // exclusion box.
            tekst = GeefUitsluiten(0);
            tekst2 = GeefUitsluiten(1);
            if (tekst == null)
            {
                m_CelTektb_BrinkUitsluiten.Text = tekst2 ?? "";
                m_CelTektb_BrinkUitsluiten.Enabled = true;
            }
            else
            {
                m_CelTektb_BrinkUitsluiten.Text = string.Format(ProjectResources.BRB0340, tekst);
                m_CelTektb_BrinkUitsluiten.Enabled = false;
            }

            // Cleared only after every control is filled, so later user edits are written back
            // again.
            _LayoutInit = false;
        }

        /// <summary>
        /// Both this event and Leave go to the same writer, so the value is stored when the spinner
        /// changes and again when focus leaves it.
        /// </summary>
        private void m_CelTekud_TypeMaxEditlen_ValueChanged(object sender, System.EventArgs e)
        {
            WijzigTypeMaxEditLen(sender);
        }

        private void m_CelTekud_TypeMaxEditlen_Leave(object sender, System.EventArgs e)
        {
            WijzigTypeMaxEditLen(sender);
        }

        /// <summary>
        /// Writes the spinner value, truncated to int, to both the grid cell and the property set,
        /// keeping the two in step. Because two events call it, the same value may be written
        /// twice.
        /// </summary>
        private void WijzigTypeMaxEditLen(object sender)
        {
            if (_LayoutInit == true)
            {
                return;
            }
            NumericUpDown nud_TypeMaxEditlen = (NumericUpDown)sender;

            if (nud_TypeMaxEditlen.Value != -1)
            {
                _Grid.BSetTypeMaxEditLen(SKol, SRij, (int)nud_TypeMaxEditlen.Value);
                _EigenschapSet.Wijzigen(EgsID.TypeMaxEditLen, (int)nud_TypeMaxEditlen.Value);
            }
        }

        /// <summary>
        /// Multi-line and word wrap are coupled: toggling multi-line stores the same value for
        /// TypeTextWordWrap in both the property set and the grid. The static page's word-wrap
        /// checkbox then shows that value the next time it lays out.
        /// </summary>
        private void m_CelTekck_TypeEditMultiLine_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_LayoutInit == true)
            {
                return;
            }

            bool blValue = m_CelTekck_TypeEditMultiLine.Checked;
            _EigenschapSet.Wijzigen(EgsID.TypeEditMultiLine, blValue);
            _Grid.BSetTypeEditMultiLine(SKol, SRij, blValue);
            _EigenschapSet.Wijzigen(EgsID.TypeTextWordWrap, blValue);
            _Grid.BSetTypeTextWordWrap(SKol, SRij, blValue);
        }

        private void m_CelTektb_BrinkInsluiten_Leave(object sender, System.EventArgs e)
        {
            if (_LayoutInit == true)
            {
                return;
            }

            // Modified is set only by user edits; assigning Text in the Layout handler leaves it
            // false, so leaving the box without typing writes nothing.
            if (m_CelTektb_BrinkInsluiten.Modified == true)
            {
                string tekst = m_CelTektb_BrinkInsluiten.Text;
                _EigenschapSet.Wijzigen(EgsID.BrinkInsluiten, tekst);
            }
        }

        private void m_CelTektb_BrinkUitsluiten_Leave(object sender, System.EventArgs e)
        {
            if (_LayoutInit == true)
            {
                return;
            }

            // Unlike the inclusion box, this writes on every Leave without checking Modified, so
            // the current text, including an empty string, is stored each time focus leaves.
            string tekst = m_CelTektb_BrinkUitsluiten.Text;
            _EigenschapSet.Wijzigen(EgsID.BrinkUitsluiten, tekst);
        }

        /// <summary>
        /// Returns the non-empty inclusion text from the model set (mode 0) or the own set (mode
        /// 1). It returns null when the set or property is missing, the text is empty, or any other
        /// mode is given, so callers can treat null as nothing set.
        /// </summary>
        private String? GeefInsluiten(int mode)
        {
            BTGE_Tekst? igs;

            if (mode == 0)
            {
                if (_ModelEigenschapSet != null)
                {
                    igs = _ModelEigenschapSet.GeefGridEigenschap(EgsID.BrinkInsluiten) as BTGE_Tekst;
                    if (igs != null && igs._Waarde.Length > 0)
                    {
                        return igs._Waarde;
                    }
                }
            }
            else if (mode == 1)
            {
                if (_EigenschapSet != null)
                {
                    igs = _EigenschapSet.GeefGridEigenschap(EgsID.BrinkInsluiten) as BTGE_Tekst;
                    if (igs != null && igs._Waarde.Length != 0)
                    {
                        return igs._Waarde;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GeefInsluiten, but for the exclusion text; null again means no usable
        /// value in the chosen set.
        /// </summary>
        private String? GeefUitsluiten(int mode)
        {
            BTGE_Tekst? igs;

            if (mode == 0)
            {
                if (_ModelEigenschapSet != null)
                {
                    igs = _ModelEigenschapSet.GeefGridEigenschap(EgsID.BrinkUitsluiten) as BTGE_Tekst;
                    if (igs != null && igs._Waarde.Length > 0)
                    {
                        return igs._Waarde;
                    }
                }
            }
            else if (mode == 1)
            {
                if (_EigenschapSet != null)
                {
                    igs = _EigenschapSet.GeefGridEigenschap(EgsID.BrinkUitsluiten) as BTGE_Tekst;
                    if (igs != null && igs._Waarde.Length != 0)
                    {
                        return igs._Waarde;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Fills the mask text, empty when no TypePicMask property exists, and the show-position
        /// checkbox from the own set only.
        /// </summary>
        private void m_Celtp_Masker_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            _LayoutInit = true;


            BTGE_Tekst? igs = _EigenschapSet.GeefGridEigenschap(EgsID.TypePicMask) as BTGE_Tekst;
            if (igs != null)
            {
                m_CelMastb_TypePicMask.Text = igs._Waarde;
            }
            else
            {
                m_CelMastb_TypePicMask.Text = "";
            }

            BTGE_Boolean? b = _EigenschapSet.GeefGridEigenschap(EgsID.BrinkToonPositie) as BTGE_Boolean;
            m_CelMasck_BrinkToonPositie.Checked = b != null && b._Waarde;

            _LayoutInit = false;

            // The default-text controls are hidden on every layout, after the guard flag has
            // already been cleared.
            m_CelMastb_TypePicDefaultText.Visible = false;
            m_CelMasst_TypePicDefaultText.Visible = false;
        }

        private void m_CelMastb_TypePicMask_Leave(object sender, System.EventArgs e)
        {
            if (_LayoutInit == true)
            {
                return;
            }
            if (m_CelMastb_TypePicMask.Modified == true)
            {
                string tekst = m_CelMastb_TypePicMask.Text;

                // An empty mask is replaced by c_DefaultMasker and shown in the box, so this
                // handler never sends an empty mask to the grid.
                if (string.IsNullOrEmpty(tekst))
                {
                    tekst = c_DefaultMasker;
                    m_CelMastb_TypePicMask.Text = tekst;
                }

                // The property set is updated before the grid; both receive the same text.
                _EigenschapSet.Wijzigen(EgsID.TypePicMask, tekst);
                _Grid.BSetTypePicMask(SKol,SRij, tekst);
            }
        }

        private void m_CelMastb_TypePicDefaultText_Leave(object sender, System.EventArgs e)
        {
            if (_LayoutInit == true)
            {
                return;
            }
            if (m_CelMastb_TypePicDefaultText.Modified == true)
            {
                // The default text is stored only in the property set; no grid call is made for
                // it.
                string tekst = m_CelMastb_TypePicDefaultText.Text;
                _EigenschapSet.Wijzigen(EgsID.TypePicDefaultText, tekst);
            }
        }

        private void m_Celtp_Static_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            _LayoutInit = true;

            // Tijdelijk uitsluiten.
            m_CelVasck_TypeTextShadowIn.Visible = false;
            m_CelVasck_TypeTextShadowIn.Enabled = false;
            m_CelVasck_TypeTextShadow.Visible = false;
            m_CelVasck_TypeTextShadow.Enabled = false;

            // The word-wrap state is read from the grid cell, which also reflects changes made
            // through the multi-line checkbox on the text page.
            m_CelVasck_TypeTextWordWrap.Checked = _Grid.BGetTypeTextWordWrap(SKol, SRij);

            _LayoutInit = false;
        }

        private void m_CelVasck_TypeTextShadow_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void m_CelVasck_TypeTextShadowIn_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void m_CelVasck_TypeTextWordWrap_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_LayoutInit == true)
            {
                return;
            }
            // Writes word wrap to both stores; unlike the multi-line handler, it leaves
            // TypeEditMultiLine untouched.
            bool blValue = m_CelVasck_TypeTextWordWrap.Checked;
            _EigenschapSet.Wijzigen(EgsID.TypeTextWordWrap, blValue);
            _Grid.BSetTypeTextWordWrap(SKol, SRij, blValue);
        }

        /// <summary>
        /// Fills the date-format list view with ten rows, each holding a format token, a resource
        /// description, a pattern and a sample date, and then adds four column headers.
        /// </summary>
        private void InitCeltp_Datum()
        {
            ListViewItem lvi;
            ColumnHeader ch;

            lvi = new ListViewItem(new string[] {"d",    ProjectResources.BRB0341, "d-mm-yyyy",         "7-9-2000"      });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            lvi = new ListViewItem(new string[] {"dd",   ProjectResources.BRB0342, "dd-mm-yyyy",        "07-09-2000"    });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            lvi = new ListViewItem(new string[] {"ddd",  ProjectResources.BRB0343, "ddd-dd-mm-yyyy",    "do-07-09-2000" });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            lvi = new ListViewItem(new string[] {"dddd", ProjectResources.BRB0345, "dddd dd-mm-yyyy",   "donderdag 07-09-2000" });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            lvi = new ListViewItem(new string[] {"M",    ProjectResources.BRB0346, "dd-m-yyyy",         "07-9-2000"     });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            lvi = new ListViewItem(new string[] {"MM",   ProjectResources.BRB0347, "dd-mm-yyyy",        "07-09-2000"    });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            lvi = new ListViewItem(new string[] {"MMM",  ProjectResources.BRB0348, "dd-MMM-yyyy",       "07-sep-2000"   });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            lvi = new ListViewItem(new string[] {"MMMM", ProjectResources.BRB0349, "dd-MMMM-yyyy",      "07-september-2000" });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            lvi = new ListViewItem(new string[] {"yy",   ProjectResources.BRB0350, "dd-mm-yy",          "07-09-00"      });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            lvi = new ListViewItem(new string[] {"yyyy", ProjectResources.BRB0351, "dd-mm-yyyy",        "07-09-2000"    });
            m_CelDatlv_TypeDateFormat.Items.Add(lvi);

            // kolomheaders toevoegen
            ch = new ColumnHeader();
            ch.Text = ProjectResources.BRB0352;
            m_CelDatlv_TypeDateFormat.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Text = ProjectResources.BRB0353;
            ch.Width = 120;
            m_CelDatlv_TypeDateFormat.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Text = ProjectResources.BRB0354;
            ch.Width = 100;
            m_CelDatlv_TypeDateFormat.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Text = ProjectResources.BRB0355;
            ch.TextAlign = HorizontalAlignment.Right;
            ch.Width = 120;
            m_CelDatlv_TypeDateFormat.Columns.Add(ch);

            // The last column gets whatever width the first three leave, minus 4, so the columns
            // fill the control; the 120 set above is overwritten. Example: list width 400 and
            // columns of 60, 120 and 100 give 400 − 280 − 4 = 116.
            ch.Width = m_CelDatlv_TypeDateFormat.Width - (m_CelDatlv_TypeDateFormat.Columns[0].Width + m_CelDatlv_TypeDateFormat.Columns[1].Width + m_CelDatlv_TypeDateFormat.Columns[2].Width) - 4;
        }

        private void m_Celtp_Datum_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {

            _LayoutInit = true;


            // The stored grid value is used directly as the combo index, so the item order in the
            // combo box must match the grid's numbering.
            m_CelDatcb_TypeDateFormat.SelectedIndex = _Grid.BGetTypeDateFormat(SKol, SRij);

            string separator = _Grid.BGetTypeDateSeparator(SKol, SRij);
            // An empty separator leaves the current selection unchanged. A separator not found in
            // the list makes FindStringExact return -1, which clears the selection.
            if (!string.IsNullOrEmpty(separator))
            {
                int index = m_CelDatcb_TypeDateSeparator.FindStringExact(separator);
                m_CelDatcb_TypeDateSeparator.SelectedIndex = index;
            }

            // Index 5 is the entry that enables the user-defined pattern box; only then is the box
            // filled from the grid.
            bool userDef = m_CelDatcb_TypeDateFormat.SelectedIndex == 5;

            m_CelDatcb_TypeDateUserDefined.Enabled = userDef;
            if (userDef == true)
            {
                string str = _Grid.BGetTypeDateUserDefined(SKol, SRij);
                m_CelDatcb_TypeDateUserDefined.Text = str;
            }

            // The type pattern makes this null-safe: a missing or non-Boolean property leaves the
            // checkbox unchecked.
            m_CelDatck_BrinkSelecteren.Checked = _EigenschapSet.GeefGridEigenschap(EgsID.BrinkSelecteren) is BTGE_Boolean igs && igs._Waarde;

            _LayoutInit = false;
        }
        private void m_CelDatcb_TypeDateFormat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_LayoutInit == true)
            {
                return;
            }

            int ind = m_CelDatcb_TypeDateFormat.SelectedIndex;
            _EigenschapSet.Wijzigen(EgsID.TypeDateFormat, ind);
            // The same index is written to the property set and the grid.
            _Grid.BSetTypeDateFormat(SKol, SRij, ind);

            bool userDef = m_CelDatcb_TypeDateFormat.SelectedIndex == 5;
            m_CelDatcb_TypeDateUserDefined.Enabled = userDef;
            // Moving away from index 5 clears the user-defined pattern in the box and in the
            // property set; the grid keeps its pattern, because no BSetTypeDateUserDefined call is
            // made here.
            if (userDef == false)
            {
                m_CelDatcb_TypeDateUserDefined.Text = "";
                _EigenschapSet.Wijzigen(EgsID.TypeDateUserDefined, "");
            }

            // Redraws the template so the chosen format is visible at once.
            _SjabloonGrid.TekenSjabloon();
        }

        private void m_CelDatcb_TypeDateSeparator_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_LayoutInit == true)
            {
                return;
            }
            Object ob = m_CelDatcb_TypeDateSeparator.SelectedItem;
            // SelectedItem is null when the selection was cleared, for example by the -1 index in
            // the layout; nothing is written then.
            if (ob != null)
            {
                string str = m_CelDatcb_TypeDateSeparator.GetItemText(ob);
                _EigenschapSet.Wijzigen(EgsID.TypeDateSeparator, str);
                _Grid.BSetTypeDateSeparator(SKol, SRij, str);

                _SjabloonGrid.TekenSjabloon();
            }
        }

        private void m_CelDatcb_TypeDateUserDefined_Leave(object sender, System.EventArgs e)
        {
            if (_LayoutInit == true)
            {
                return;
            }
            string str = m_CelDatcb_TypeDateUserDefined.Text;
            // The grid may reject the pattern by throwing. The exception is logged and a message
            // is shown, but the property set below still receives the text either way.
            try
            {
                _Grid.BSetTypeDateUserDefined(SKol, SRij, str);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                MessageBox.Show(ProjectResources.BRB0356);
            }
            _EigenschapSet.Wijzigen(EgsID.TypeDateUserDefined, str);
        }

        /// <summary>
        /// Unlike the other Layout handlers, this one does not raise _LayoutInit; changes from the
        /// font control arrive only through the delegate assigned below.
        /// </summary>
        private void tb_Lettertype_Layout(object sender, LayoutEventArgs e)
        {

            m_BucLettertype._Font = _Grid.BGetFont(SKol, SRij);
            switch (_Kenmerken)
            {
                case EgsKen.Tabel:
                case EgsKen.Rij:
                case EgsKen.Kolom:
                case EgsKen.Poort:
                    // For table, row, column and port levels, the default font is the grid-level
                    // font (-1, -1), falling back to the (-9999, -9999) level. Color.Empty counts
                    // as no color set and triggers the same fallback for the foreground color.
                    m_BucLettertype._DefaultFont = _Grid.BGetFont(-1, -1) ?? _Grid.BGetFont(-9999, -9999);
                    m_BucLettertype._DefaultColor = _Grid.BGetForeColor(-1, -1);
                    if (m_BucLettertype._DefaultColor == Color.Empty)
                    {
                        m_BucLettertype._DefaultColor = _Grid.BGetForeColor(-9999, -9999);
                    }
                    break;

                case EgsKen.Cel:
                    {
                        // For a cell, the default font first tries the column level (SKol, -1),
                        // then the grid level, then the (-9999, -9999) level. Other kenmerk values
                        // leave the default font and color as they were.
                        m_BucLettertype._DefaultFont = _Grid.BGetFont(SKol, -1) ?? _Grid.BGetFont(-1, -1) ?? _Grid.BGetFont(-9999, -9999);
                        m_BucLettertype._DefaultColor = _Grid.BGetForeColor(-1, -1);
                        if (m_BucLettertype._DefaultColor == Color.Empty)
                        {
                            m_BucLettertype._DefaultColor = _Grid.BGetForeColor(-1, -1);
                        }
                        if (m_BucLettertype._DefaultColor == Color.Empty)
                        {
                            m_BucLettertype._DefaultColor = _Grid.BGetForeColor(-9999, -9999);
                        }
                    }
                    break;
            }

            m_BucLettertype._Color = _Grid.BGetForeColor(SKol, SRij);
            // The delegate is reassigned on each layout, so the font control reports every change,
            // identified by its EgsID, to OnLettertypeGewijzigd. PerformLayout then refreshes the
            // control with the new values.
            m_BucLettertype._LettertypeGewijzigDlgte = new BucLettertype.LettertypeGewijzigDlgte(OnLettertypeGewijzigd);

            m_BucLettertype.PerformLayout();
            return;
        }

        /// <summary>
        /// Each case applies the control's current font or color to the cell in the grid and stores
        /// only the matching single property in the property set.
        /// </summary>
        public void OnLettertypeGewijzigd(EgsID egsid)
        {

            switch (egsid)
            {
                case EgsID.KleurRegelForegroundKolom:
                    _Grid.BSetForeColor(SKol, SRij, m_BucLettertype._Color);
                    _EigenschapSet.Wijzigen(EgsID.KleurRegelForegroundKolom, m_BucLettertype._Color);
                    break;
                case EgsID.FontNaam:
                    if (m_BucLettertype._Font != null)
                    {
                        _Grid.BSetFont(SKol, SRij, m_BucLettertype._Font);
                        _EigenschapSet.Wijzigen(EgsID.FontNaam, m_BucLettertype._Font.Name);
                    }
                    else
                    {
                        // A null font removes the cell font in the grid. The property set is reset
                        // to an empty name, size 8.25 and all styles false, so no stale font parts
                        // remain.
                        _Grid.BSetFont(SKol, SRij, null); // fonttype weghalen
                        _EigenschapSet.Wijzigen(EgsID.FontNaam, "");
                        _EigenschapSet.Wijzigen(EgsID.FontSize, 8.25);
                        _EigenschapSet.Wijzigen(EgsID.FontBold, false);
                        _EigenschapSet.Wijzigen(EgsID.FontItalic, false);
                        _EigenschapSet.Wijzigen(EgsID.FontStrikeout, false);
                        _EigenschapSet.Wijzigen(EgsID.FontUnderline, false);
                    }
                    break;
                case EgsID.FontSize:
                    {
                        // The preferred row height is captured before the new font is applied and
                        // then set explicitly, truncated to int, as the row height and as
                        // Opmaak_RijHoogte.
                        float vh = _Grid.BGetPreferredRowHeight(SRij);
                        _Grid.BSetFont(SKol, SRij, m_BucLettertype._Font);
                        _EigenschapSet.Wijzigen(EgsID.FontSize, (double)m_BucLettertype._Font.Size);
                        _Grid.BSetRowHeight(SRij, (int)vh);
                        _EigenschapSet.Wijzigen(EgsID.Opmaak_RijHoogte, (int)vh);
                    }
                    break;
                case EgsID.FontBold:
                    {
                        _Grid.BSetFont(SKol, SRij, m_BucLettertype._Font);
                        _EigenschapSet.Wijzigen(EgsID.FontBold, m_BucLettertype._Font.Bold);
                    }
                    break;
                case EgsID.FontItalic:
                    {
                        _Grid.BSetFont(SKol, SRij, m_BucLettertype._Font);
                        _EigenschapSet.Wijzigen(EgsID.FontItalic, m_BucLettertype._Font.Italic);
                    }
                    break;
                case EgsID.FontStrikeout:
                    {
                        _Grid.BSetFont(SKol, SRij, m_BucLettertype._Font);
                        _EigenschapSet.Wijzigen(EgsID.FontStrikeout, m_BucLettertype._Font.Strikeout);
                    }
                    break;
                case EgsID.FontUnderline:
                    {
                        _Grid.BSetFont(SKol, SRij, m_BucLettertype._Font);
                        _EigenschapSet.Wijzigen(EgsID.FontUnderline, m_BucLettertype._Font.Underline);
                    }
                    break;
            }
        }

        private void tb_Uitlijning_Layout(object sender, LayoutEventArgs e)
        {
            // Nothing is loaded until both alignment combo boxes have items, since the index
            // assignments below need them.
            if (m_Uitcb_TypeHAllign.Items.Count == 0 || m_Uitcb_TypeVAllign.Items.Count == 0)
            {
                return;
            }

            ECellType cltp = _Grid.BGetCellTypeE(SKol, SRij);
            // SKol and SRij both -1 mean the grid-wide level.
            bool isGmGrid = SKol == -1 && SRij == -1;
            _LayoutInit = true;

            HAlignPaginaGecentreerd();

            // Defaults are left and top, or bottom for the AlgemeenProperties category, unless the
            // property set holds stored values. Stored values are used directly as combo indexes,
            // so the enum values must match the item order.
            int hallignIndex = (int)HorizontalAlignment.Left;
            int vallignIndex = (int)BVAlignment.BVATop;

            if (m_Categorie == EgsCat.AlgemeenProperties)
            {
                vallignIndex = (int)BVAlignment.BVABottom;
            }

            BTGE_Integer? igsh = _EigenschapSet.GeefGridEigenschap(EgsID.CelTekst_TekstUitlijningH) as BTGE_Integer;
            if (igsh != null)
            {
                hallignIndex = igsh._Waarde;
            }

            BTGE_Integer? igsv = _EigenschapSet.GeefGridEigenschap(EgsID.CelTekst_TekstUitlijningV) as BTGE_Integer;
            if (igsv != null)
            {
                vallignIndex = igsv._Waarde;
            }

            m_Uitcb_TypeHAllign.SelectedIndex = hallignIndex;

            m_Uitcb_TypeVAllign.SelectedIndex = vallignIndex;

            // Ellipsis, orientation and indentation settings apply only below column and grid
            // level; otherwise their group boxes are hidden and disabled.
            if (_Kenmerken != EgsKen.Kolom && !isGmGrid)
            {
                m_Uitck_TypeEllipses.Checked = _Grid.BGetTypeEllipses(SKol, SRij) != 0;

                // oriëntatie alleen toestaan voor tekst type cellen
                m_Uitcb_TypeTextOrient.SelectedIndex = _Grid.BGetTypeTextOrient(SKol, SRij);
                m_Uitcb_TypeTextOrient.Enabled = cltp == ECellType.Text ||
                                                 cltp == ECellType.TextLeft ||
                                                 cltp == ECellType.TextWithUnit ||
                                                 cltp == ECellType.HyperLink ||
                                                 cltp == ECellType.HyperLinkLeft ||
                                                 cltp == ECellType.Code ||
                                                 cltp == ECellType.CheckBox ||
                                                 cltp == ECellType.TreeText ||
                                                 cltp == ECellType.TreeTextLeft;


                // Indentation is offered only when the table implements IBijzondereTabel and
                // reports an "inspringen" column for the table column behind the grid's current
                // column (BGetCol, not SKol).
                int kolom = _Grid.BGetCol();
                bool blInspringen = false;
                if (_WijzigOpmaak.AantalKolommen() > 0)
                {
                    BOpmaakKolom opk = _WijzigOpmaak.GeefKolom(kolom);

                    IBijzondereTabel? bt = _Tabel as IBijzondereTabel;
                    if (bt != null && bt.BijzondereKolom("inspringen", opk._TabelKolomNr) >= 0)
                    {
                        blInspringen = true;
                    }
                }
                m_Uitgb_TekstInspringen.Visible = blInspringen;
                m_Uitcb_NivoInspringen.Visible = blInspringen;
                m_Uitud_InspringPixels.Visible = blInspringen;
                m_Uitst_InspringPixels.Visible = blInspringen;

                if (blInspringen == true)
                {
                    BTGE_Boolean? igsl = _EigenschapSet.GeefGridEigenschap(EgsID.PagTextNivoInspringen) as BTGE_Boolean;
                    m_Uitcb_NivoInspringen.Checked = igsl != null && igsl._Waarde;
                    bool blEnable = false;
                    if (igsl != null && igsl._Waarde)
                    {
                        BTGE_Integer? igs_i = _EigenschapSet.GeefGridEigenschap(EgsID.PagTextInspringPixels) as BTGE_Integer;
                        // With indentation on but no stored pixel count, the spinner starts at 5.
                        // The spinner and its label are enabled only while indentation is checked.
                        m_Uitud_InspringPixels.Value = igs_i != null ? igs_i._Waarde : 5;
                        blEnable = true;
                    }
                    m_Uitud_InspringPixels.Enabled = blEnable;
                    m_Uitst_InspringPixels.Enabled = blEnable;
                }
            }
            else
            {
                m_Uitgb_Stand.Enabled = m_Uitgb_Stand.Visible = false;
                m_Uitgb_TekstConfiguratie.Enabled = m_Uitgb_TekstConfiguratie.Visible = false;
                m_Uitgb_TekstInspringen.Enabled = m_Uitgb_TekstInspringen.Visible = false;
            }

            _LayoutInit = false;
        }
    }
}
