/*
 * Handles the tabs of the template format dialog. Layout handlers fill a tab's controls from the
 * grid and the property sets, and event handlers push user edits back into both the on-screen grid
 * (_Grid) and a property set through Wijzigen. Cell-level settings address the selected cell
 * SKol/SRij and go to _EigenschapSet. Grid-wide settings pass -1, -1 or no position and go to
 * _AlgEigenschappen, while name, description and shortcut are written straight onto
 * m_WijzigSjabloon. Most handlers return early while _LayoutInit is set, so filling a tab does not
 * write its own values back, and changes to header rows or frozen columns redraw the template
 * through _SjabloonGrid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using TalviNix.BL.Brink;
using TalviNix.Data.Exceptions;
using TalviNix.Verbindingen;

namespace TalviNix.UI.Brink
{
    #region Deelklasse van basisklasse BDialog
    public partial class BSjabloonEgsOpmaakDlg : BDialog
    {
        /// <summary>
        /// Keeps the BRB0807 entry in the horizontal-alignment combo in step with the selected
        /// column: it belongs there only when SKol is a valid column and equals the column the
        /// table reports for "pagcenter". The item is added or removed only when the current state
        /// differs, so repeated calls never add it twice. Because the alignment handler casts
        /// SelectedIndex to ETypeHAlign, the entry's position in the list decides which alignment
        /// it selects.
        /// </summary>
        private void HAlignPaginaGecentreerd()
        {
            bool paginaGecentreerdVisible = false;

            // A negative SKol leaves the entry out.
            if (SKol >= 0)
            {
                // Tables that do not implement IBijzondereTabel report no special column, so the
                // entry stays out for them.
                BL.Brink.IBijzondereTabel BT = _Tabel as BL.Brink.IBijzondereTabel;

                if (BT != null)
                {
                    int i = BT.BijzondereKolom("pagcenter", null);
                    if (i == SKol)
                    {
                        paginaGecentreerdVisible = true;
                    }
                }
            }
            bool userpaginaGecentreerdVisible = m_Uitcb_TypeHAllign.Items.Contains(ProjectResources.BRB0807);

            if (paginaGecentreerdVisible != userpaginaGecentreerdVisible)
            {
                if (paginaGecentreerdVisible == true)
                {
                    m_Uitcb_TypeHAllign.Items.Add(ProjectResources.BRB0807);
                }
                else
                {
                    m_Uitcb_TypeHAllign.Items.Remove(ProjectResources.BRB0807);
                }
            }
        }
        /// <summary>
        /// For a cell (EgsKen.Cel), index 0 is resolved to the default alignment for the column's
        /// data type before it reaches the grid. The property set still receives the raw index 0
        /// rather than the resolved alignment. The same raw-index rule holds for every other
        /// choice.
        /// </summary>
        private void m_Uitcb_TypeHAllign_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LayoutInit) return;
            SaveKopregel();

            ETypeHAlign typeHAlign = (ETypeHAlign)m_Uitcb_TypeHAllign.SelectedIndex;

            if (m_Uitcb_TypeHAllign.SelectedIndex == 0 && _Kenmerken == EgsKen.Cel)
            {
                typeHAlign = BucGrid.DefaultAlignment(_Grid._Opmaak.GeefKolom((int)SKol)._Datatype);
            }

            _Grid.BSetTypeHAlign(SKol, SRij, typeHAlign);

            // Ellipsis trimming is only offered for left alignment or index 0. For other
            // alignments the checkbox is disabled, but its checked state and the stored trimming
            // stay as they were.
            bool enableEllipses = m_Uitcb_TypeHAllign.SelectedIndex == (int)ETypeHAlign.Left
                               || m_Uitcb_TypeHAllign.SelectedIndex == 0;
            m_Uitck_TypeEllipses.Enabled = enableEllipses;

            _EigenschapSet.Wijzigen(EgsID.CelTekst_TekstUitlijningH, m_Uitcb_TypeHAllign.SelectedIndex);
            RestoreKopregel();
        }
        /// <summary>
        /// For a cell, index 2 is drawn on the grid as centred, while the property set stores the
        /// raw index 2.
        /// </summary>
        private void m_Uitcb_TypeVAllign_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LayoutInit) return;
            SaveKopregel();
            ETypeVAlign typeVAlign = (ETypeVAlign)m_Uitcb_TypeVAllign.SelectedIndex;
            if (m_Uitcb_TypeVAllign.SelectedIndex == 2 && _Kenmerken == EgsKen.Cel)
            {
                typeVAlign = ETypeVAlign.Center;
            }

            _Grid.BSetTypeVAlign(SKol, SRij, typeVAlign);

            _EigenschapSet.Wijzigen(EgsID.CelTekst_TekstUitlijningV, m_Uitcb_TypeVAllign.SelectedIndex);

            RestoreKopregel();
        }
        /// <summary>
        /// A checked box maps to StringTrimming.EllipsisWord and an unchecked one to None. The
        /// property keeps the enum's integer value, not the checkbox state.
        /// </summary>
        private void m_Uitck_TypeEllipses_CheckedChanged(object sender, EventArgs e)
        {
            if (_LayoutInit) return;
            SaveKopregel();
            bool b = m_Uitck_TypeEllipses.Checked;
            StringTrimming typeEllipses = StringTrimming.None;
            if (b) typeEllipses = StringTrimming.EllipsisWord;

            _Grid.BSetTypeEllipses(SKol, SRij, typeEllipses);

            _EigenschapSet.Wijzigen(EgsID.KolomTrimming, (int)typeEllipses);
            RestoreKopregel();
        }
        private void m_Uitcb_TypeTextOrient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LayoutInit) return;
            SaveKopregel();
            int typeTextOrient = m_Uitcb_TypeTextOrient.SelectedIndex;

            _Grid.BSetTypeTextOrient(SKol, SRij, typeTextOrient);

            _EigenschapSet.Wijzigen(EgsID.TekstOrientatie, typeTextOrient);

            RestoreKopregel();
        }
        /// <summary>
        /// Turning level indentation off resets the pixel indentation to 5, in the control and in
        /// the property set, and disables the pixel controls; turning it on only re-enables them.
        /// If the value really changes, assigning m_Uitud_InspringPixels.Value also raises its
        /// ValueChanged handler, which stores the same 5 again.
        /// </summary>
        private void m_Uitcb_NivoInspringen_CheckedChanged(object sender, EventArgs e)
        {
            if (_LayoutInit) return;

            bool b = ((CheckBox)sender).Checked;
            _EigenschapSet.Wijzigen(EgsID.PagTextNivoInspringen, b);

            if (b == false)
            {
                m_Uitud_InspringPixels.Value = 5;
                _EigenschapSet.Wijzigen(EgsID.PagTextInspringPixels, 5);
            }
            m_Uitud_InspringPixels.Enabled = b;
            m_Uitst_InspringPixels.Enabled = b;
        }
        private void m_Uitud_InspringPixels_ValueChanged(object sender, EventArgs e)
        {
            WijzigInspringingPixels(sender);
        }
        /// <summary>
        /// Leave runs the same update as ValueChanged, so the current value is stored again when
        /// focus leaves the control.
        /// </summary>
        private void m_Uitud_InspringPixels_Leave(object sender, EventArgs e)
        {
            WijzigInspringingPixels(sender);
        }
        /// <summary>
        /// Nothing is stored while a tab is being filled, and a value of -1 is skipped. The sender
        /// must be a NumericUpDown, or the cast throws InvalidCastException.
        /// </summary>
        public void WijzigInspringingPixels(object sender)
        {
            if (_LayoutInit) return;
            NumericUpDown uitud = (NumericUpDown)sender;
            if (uitud.Value != -1)
            {
                _EigenschapSet.Wijzigen(EgsID.PagTextInspringPixels, (int)uitud.Value);
            }
        }
        /// <summary>
        /// Refreshes the colour picker from the selected cell's back colour. GeefKleurNaam maps the
        /// grid colour to the picker's colour. An empty grid colour and an Empty mapping result
        /// both leave the picker empty.
        /// </summary>
        private void tb_Patronen_Layout(object sender, LayoutEventArgs e)
        {
            Color backColor = _Grid.BGetBackColor(SKol, SRij);
            Color kleurNaam = Color.Empty;
            if (backColor != Color.Empty)
            {
                kleurNaam = GeefKleurNaam(backColor);
            }
            if (kleurNaam != Color.Empty)
            {
                ucpmPatcuiBackColor.Color = kleurNaam;
            }
            else
            {
                ucpmPatcuiBackColor.Color = Color.Empty;
            }
        }
        /// <summary>
        /// Clears the back colour in all three places it is kept: the grid cell, the picker and the
        /// stored property.
        /// </summary>
        private void m_Patpb_NoBackColor_Click(object sender, EventArgs e)
        {
            _Grid.BSetBackColor(SKol, SRij, Color.Empty);
            ucpmPatcuiBackColor.Color = Color.Empty;
            _EigenschapSet.Wijzigen(EgsID.KleurRegelBackgroundKolom, Color.Empty);
        }
        /// <summary>
        /// Color.Transparent is refused with a message box, and neither the grid nor the property
        /// set is touched, so the previous colour remains.
        /// </summary>
        private void UcpmPatcuiBackColorChanged(object sender, EventArgs e)
        {
            if (ucpmPatcuiBackColor.Color != Color.Transparent)
            {
                Color kleur = ucpmPatcuiBackColor.Color;
                _Grid.BSetBackColor(SKol, SRij, kleur);
                _EigenschapSet.Wijzigen(EgsID.KleurRegelBackgroundKolom, kleur);
            }
            else
            {
                MessageBox.Show(ProjectResources.BRB0051, ProjectResources.BRB0052);
            }
        }
        /// <summary>
        /// A model-wide cell lock (ModelCelSloten in _ModelEigenschapSet) takes priority. The
        /// cell's own read-only property is consulted only when that lock is absent or false. A
        /// missing property, or one that is not a BTGE_Boolean, counts as false.
        /// </summary>
        private void tb_Bescherming_Layout(object sender, LayoutEventArgs e)
        {
            _LayoutInit = true;

            bool Lock = false;
            BTGE_Boolean _GridLock = null;
            if (_ModelEigenschapSet != null)
            {
                _GridLock = _ModelEigenschapSet.GeefGridEigenschap(EgsID.ModelCelSloten) as BTGE_Boolean;
                Lock = _GridLock != null && _GridLock._Waarde;
            }
            if (Lock == false)
            {
                _GridLock = _EigenschapSet.GeefGridEigenschap(EgsID.EGS_Cel_Alleen_Lezen) as BTGE_Boolean;
                Lock = _GridLock != null && _GridLock._Waarde;
            }

            m_Besck_Lock.Checked = Lock;

            // For anything but a total field, the cLink520 flag is shown; when it is set, the
            // read-only checkbox is disabled so it cannot be changed on its own. Total fields hide
            // and disable that checkbox entirely.
            if (_Kenmerken != EgsKen.TotaalVeld)
            {
                BL.Brink.BTGE_Boolean nietToegankelijk = _EigenschapSet.GeefGridEigenschap(EgsID.cLink520) as BTGE_Boolean;
                bool b = nietToegankelijk != null && nietToegankelijk._Waarde;
                m_Besck_BrinkNietToegankelijk.Checked = b;
                m_Besck_Lock.Enabled = !b;
            }
            else
            {
                m_Besck_BrinkNietToegankelijk.Visible = false;
                m_Besck_BrinkNietToegankelijk.Enabled = false;
            }
            _LayoutInit = false;
        }
        private void m_Besck_Lock_CheckedChanged(object sender, EventArgs e)
        {
            if (_LayoutInit) return;
            SaveKopregel();
            bool b = ((CheckBox)sender).Checked;

            _Grid.BSetLock(SKol, SRij, b);

            _EigenschapSet.Wijzigen(EgsID.EGS_Cel_Alleen_Lezen, b);
            RestoreKopregel();
        }
        /// <summary>
        /// Checking this flag forces the cell read-only: the grid and property set are updated
        /// directly, and the lock checkbox is checked and disabled. If the lock was unchecked,
        /// setting m_Besck_Lock.Checked also raises m_Besck_Lock_CheckedChanged, which repeats the
        /// same update. Unchecking only re-enables the lock checkbox, so the cell stays read-only
        /// until the user clears it.
        /// </summary>
        private void m_Besck_BrinkNietToegankelijk_CheckedChanged(object sender, EventArgs e)
        {
            if (_LayoutInit) return;
            SaveKopregel();
            bool b = ((CheckBox)sender).Checked;
            _EigenschapSet.Wijzigen(EgsID.cLink520, b);
            if (b)
            {
                _Grid.BSetLock(SKol, SRij, b);
                m_Besck_Lock.Checked = b;
                m_Besck_Lock.Enabled = false;
                _EigenschapSet.Wijzigen(EgsID.EGS_Cel_Alleen_Lezen, b);
            }
            else
            {
                m_Besck_Lock.Enabled = true;
            }

            RestoreKopregel();
        }
        /// <summary>
        /// Each missing grid-wide property falls back to a default: one column-header row, headers
        /// shown and one row-header column. Gridline visibility and the frozen counts are read from
        /// the grid itself, not from the property set.
        /// </summary>
        private void tb_GridAlgemeen_Layout(object sender, LayoutEventArgs e)
        {
            _LayoutInit = true;

            int nrColHeaderRows = 1;
            if (_AlgEigenschappen.GeefGridEigenschap(EgsID.Sjabloon_AantalKopregelsInOpmaak) is BTGE_Integer gridNrColHeaderRows)
            {
                nrColHeaderRows = gridNrColHeaderRows._Waarde;
            }

            m_Algud_ColHeaderRows.Value = nrColHeaderRows;

            m_Algck_GridShowVert.Checked = _Grid.BGetGridShowVert(-1, -1);
            m_Algck_GridShowHoriz.Checked = _Grid.BGetGridShowHoriz(-1, -1);

            m_Algck_ColHeadersShow.Checked = (_AlgEigenschappen.GeefGridEigenschap(EgsID.KolomkoppenTonen) is BTGE_Boolean getGridColHeaderShow) ? getGridColHeaderShow._Waarde : true;
            m_Algud_ColHeaderRows.Value = (_AlgEigenschappen.GeefGridEigenschap(EgsID.Sjabloon_AantalKopregelsInOpmaak) is BTGE_Integer gridAlgKolHeaderRows) ? gridAlgKolHeaderRows._Waarde : 1;
            m_Algud_ColsFrozen.Value = _Grid.BGetColsFrozen();

            m_Algck_RowHeadersShow.Checked = (_AlgEigenschappen.GeefGridEigenschap(EgsID.RijkoppenTonen) is BTGE_Boolean gridRowHeaderShow) ? gridRowHeaderShow._Waarde : true;
            m_Algud_RowHeaderCols.Value = (_AlgEigenschappen.GeefGridEigenschap(EgsID.AantalRijkopKolommen) is BTGE_Integer gridRowHeaderCols) ? gridRowHeaderCols._Waarde : 1;
            m_Algud_RowsFrozen.Value = _Grid.BGetRowsFrozen();

            // With no format being edited the category is empty. With no template, the name and
            // description boxes are hidden.
            m_Algtb_OpmaakCategorie.Text = (_WijzigOpmaak == null) ? string.Empty : _WijzigOpmaak._Categorie;
            if (m_WijzigSjabloon != null)
            {
                m_Algtb_OpmaakNaam.Text = m_WijzigSjabloon.Naam;
                m_Algtb_OpmaakOmschrijving.Text = m_WijzigSjabloon.Omschrijving;
            }
            else
            {
                m_Algtb_OpmaakNaam.Visible = false;
                m_Algtb_OpmaakOmschrijving.Visible = false;
            }

            // A stored -1 checks m_Algrb_PrintVolgensPrinter, 0 checks m_Algrb_PrintStaand and 1
            // checks m_Algrb_PrintLiggend. Any other value leaves all three radio buttons as they
            // were.
            int n = (_AlgEigenschappen.GeefGridEigenschap(EgsID.PrinterPaginaStand) is BTGE_Integer printStaandLiggend) ? printStaandLiggend._Waarde : -1;
            switch (n)
            {
                case -1:
                    m_Algrb_PrintVolgensPrinter.Checked = true;
                    break;
                case 0:
                    m_Algrb_PrintStaand.Checked = true;
                    break;
                case 1:
                    m_Algrb_PrintLiggend.Checked = true;
                    break;
            }

            // Relabels the shortcut combo: item 0 means no shortcut, items 1–9 mean Ctrl+1 to
            // Ctrl+9, and item 10 means Ctrl+0, so RemoveAt needs at least 11 items. Every other
            // template with a shortcut from 0 to 9 gets its name shown beside its key, except on
            // the key of the edited template. For example, a template with shortcut 0 replaces
            // item 10 with "Ctrl+0  " followed by its name.
            if (m_Sjablonen != null && m_WijzigSjabloon != null)
            {
                int sneltoets = m_WijzigSjabloon.Sneltoets;
                try
                {
                    foreach (BOpmaakSjabloon sjb in m_Sjablonen)
                    {
                        if (sjb.Id != m_WijzigSjabloon.Id) // alleen tekenen wanneer bron en doel niet hetzelpe zijn.
                        {
                            int ctrlkey = sjb.Sneltoets;
                            if (ctrlkey >= 0 && ctrlkey <= 9 && ctrlkey != sneltoets)
                            {
                                int cbString = (ctrlkey == 0) ? 10 : ctrlkey;
                    
                                m_Algcb_BrinkCtrlKey.Items.RemoveAt(cbString);
                                String s = "Ctrl+" + ctrlkey + "  " + sjb.Naam;
                                m_Algcb_BrinkCtrlKey.Items.Insert(cbString, s);
                            }
                        }
                    }
                }
                catch  (TalviNix.Data.Exceptions.DbException x)
                {
                    // A busy-database exception is rethrown to the caller. Any other database
                    // error is logged and shown as a warning, after which the layout continues.
                    if (x is TalviNix.Data.Exceptions.OpmaakDatabaseBezetException)
                    {
                        throw;
                    }
                    else
                    {
                        _logger.LogError(x, "{melding}", x.Message);
                        MessageBox.Show(x.Message, ProjectResources.BRB0357, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // The edited template's own key is labelled with its own name and selected; a
                // shortcut outside 0–9 selects item 0. When SelectedIndex changes,
                // m_Algcb_BrinkCtrlKey_SelectedIndexChanged maps it back and writes it to
                // Sneltoets, so such a shortcut is stored as -1.
                int cbSeleItemIndex = 0;
                if (sneltoets >= 0 && sneltoets <= 9)
                {
                    cbSeleItemIndex = (sneltoets == 0) ? 10 : sneltoets;
                    m_Algcb_BrinkCtrlKey.Items.RemoveAt(cbSeleItemIndex);

                    String s = "Ctrl+" + sneltoets + "  " + m_WijzigSjabloon.Naam;
                    m_Algcb_BrinkCtrlKey.Items.Insert(cbSeleItemIndex, s);
                }
                m_Algcb_BrinkCtrlKey.SelectedIndex = cbSeleItemIndex;
            }
            else
            {
                // Without a template list or a template to edit there is no shortcut to choose, so
                // the combo is hidden.
                m_Algcb_BrinkCtrlKey.Visible = false;
            }

            _LayoutInit = false;
        }
        private void m_Algpb_Geavanceerd_Click(object sender, EventArgs e)
        {
            // The advanced dialog is linked to the same grid and cell property set. It is disposed
            // once ShowDialog returns.
            BSjabloonEgsOpmaakAlgAdvancedDlg dlgAlgAdvanced = new BSjabloonEgsOpmaakAlgAdvancedDlg();
            dlgAlgAdvanced.KoppelControl(_Grid, _EigenschapSet);
            dlgAlgAdvanced.ShowDialog();
            dlgAlgAdvanced.Dispose();
        }
        /// <summary>
        /// This handler has no _LayoutInit guard. It therefore also runs when
        /// tb_GridAlgemeen_Layout sets the checkbox, re-applying and storing the grid's current
        /// value.
        /// </summary>
        private void m_Algck_GridShowVert_CheckedChanged(object sender, EventArgs e)
        {
            bool setting = m_Algck_GridShowVert.Checked;
            _Grid.BSetGridShowVert(-1, -1, setting);
            _AlgEigenschappen.Wijzigen(EgsID.WeergavevanhetFilter, setting);
        }
        /// <summary>
        /// Like the vertical gridline handler, this one has no _LayoutInit guard and also runs
        /// while the tab is being filled.
        /// </summary>
        private void m_Algck_GridShowHoriz_CheckedChanged(object sender, EventArgs e)
        {
            bool setting = m_Algck_GridShowHoriz.Checked;
            _Grid.BSetGridShowHoriz(-1, -1, setting);
            _AlgEigenschappen.Wijzigen(EgsID.Statusbalkafdrukken, setting);
        }
        private void m_Algck_ColHeadersShow_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding column headers only shows the BRB0358 message and does not block the change;
            // the setting is stored either way.
            if (_LayoutInit ) return;
            bool Show = m_Algck_ColHeadersShow.Checked;
            if (!Show)
            {
                MessageBox.Show(ProjectResources.BRB0358);
            }
            _AlgEigenschappen.Wijzigen(EgsID.KolomkoppenTonen, Show);
        }
        /// <summary>
        /// When the count drops, the header-row properties of the rows that disappear are emptied
        /// in every column. Header row i has id i - 1000, the same scheme tb_Kolom_Layout uses. For
        /// example, going from 3 to 1 empties ids -999 and -998 in each column. The new count is
        /// then stored and the template redrawn.
        /// </summary>
        private void m_Algud_ColHeaderRows_ValueChanged(object sender, EventArgs e)
        {
            if (_LayoutInit ) return;
            int prevNrColHeaderRows = 1;
            // Without a stored count the previous value is taken as 1, so a reduction from 1 has
            // nothing to empty.
            BToegepasteGridEigenschap TGE = _AlgEigenschappen.GeefGridEigenschap(EgsID.Sjabloon_AantalKopregelsInOpmaak);
            if (TGE != null)
            {
                prevNrColHeaderRows = ((BTGE_Integer)TGE)._Waarde;
            }
            int nrColHeaderRows = (int)m_Algud_ColHeaderRows.Value;
            if (prevNrColHeaderRows > nrColHeaderRows)
            {
                BTabelOpmaak opmaak = _WijzigOpmaak;
                for (int kol = opmaak.AantalKolommen() - 1; kol >= 0; --kol)
                {
                    BOpmaakKolom opmaakkol = opmaak.GeefKolom(kol);
                    for (int i = nrColHeaderRows; i < prevNrColHeaderRows; ++i)
                    {
                        opmaakkol.GeefKopRegelEigenschappen(i - 1000)?.Leegmaken();
                    }
                }
            }
            _AlgEigenschappen.Wijzigen(EgsID.Sjabloon_AantalKopregelsInOpmaak, nrColHeaderRows);

            _SjabloonGrid?.TekenSjabloon();
        }
        /// <summary>
        /// Redrawing is suspended with Hertekenen(false) while the count is applied, stored and the
        /// template redrawn. The active column and the viewport's left column are then moved to the
        /// first unfrozen column; with 2 frozen columns, both become column 2. With no frozen
        /// columns, the active cell moves to column 0 of the current row, or to row 0 when SRij is
        /// negative.
        /// </summary>
        private void m_Algud_ColsFrozen_ValueChanged(object sender, EventArgs e)
        {
            int nrColsFrozen = (int)m_Algud_ColsFrozen.Value;
            _Grid.Hertekenen(false);
            _Grid.BSetColsFrozen(nrColsFrozen);
            _AlgEigenschappen.Wijzigen(EgsID.AantalVasteKolommen, nrColsFrozen);

            _SjabloonGrid?.TekenSjabloon();
            _Grid.BSetActiveColumnIndex(nrColsFrozen);
            _Grid.BSetViewportLeftColumn(nrColsFrozen);
            _Grid.Hertekenen(true);
            if(nrColsFrozen == 0)
            {
                _Grid.BSetActiveCell(0, SRij > 0 ? SRij : 0, true);
            }
        }
        private void m_Algck_RowHeadersShow_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding row headers only shows the BRB0359 message; the setting is stored regardless.
            if (_LayoutInit) return;
            bool show = m_Algck_RowHeadersShow.Checked;
            if (!show)
            {
                MessageBox.Show(ProjectResources.BRB0359);
            }
            _AlgEigenschappen.Wijzigen(EgsID.RijkoppenTonen, show);
        }
        /// <summary>
        /// Only the property set and the template drawing are updated here; the grid itself is not
        /// told directly.
        /// </summary>
        private void m_Algud_RowHeaderCols_ValueChanged(object sender, EventArgs e)
        {
            int nrRowHeaderCols = (int)m_Algud_RowHeaderCols.Value;
            _AlgEigenschappen.Wijzigen(EgsID.AantalRijkopKolommen, nrRowHeaderCols);

            _SjabloonGrid?.TekenSjabloon();
        }
        /// <summary>
        /// Unlike the frozen-column handler, this one neither suspends redrawing nor moves the
        /// active cell.
        /// </summary>
        private void m_Algud_RowsFrozen_ValueChanged(object sender, EventArgs e)
        {
            int nrRowsFrozen = (int)m_Algud_RowsFrozen.Value;
            _Grid.BSetRowsFrozen(nrRowsFrozen);
            _AlgEigenschappen.Wijzigen(EgsID.AantalVasteRijen, nrRowsFrozen);
        }
        private void m_Algtb_OpmaakOmschrijving_Leave(object sender, EventArgs e)
        {
            // Modified becomes true only after the user edits the text, because assigning Text in
            // the layout handler clears it. On Leave, only real edits reach the template.
            if (m_Algtb_OpmaakOmschrijving.Modified)
            {
                m_WijzigSjabloon.Omschrijving = m_Algtb_OpmaakOmschrijving.Text;
            }
        }
        private void m_Algtb_OpmaakCategorie_Leave(object sender, EventArgs e)
        {
            // The category is only written when a format is being edited.
            if (m_Algtb_OpmaakCategorie.Modified
                && _WijzigOpmaak != null)
            {
                _WijzigOpmaak._Categorie = m_Algtb_OpmaakCategorie.Text;
            }
        }
        private void m_Algtb_OpmaakNaam_Leave(object sender, EventArgs e)
        {
            if (m_Algtb_OpmaakNaam.Modified)
            {
                m_WijzigSjabloon.Naam = m_Algtb_OpmaakNaam.Text;
            }
        }
        private void m_Algcb_BrinkCtrlKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This reverses the layout mapping: item 0 is stored as -1 (no shortcut), item 10 as
            // shortcut 0, and items 1–9 unchanged.
            int selectedIndex = m_Algcb_BrinkCtrlKey.SelectedIndex;

            if (selectedIndex == 0) selectedIndex = -1;
            if (selectedIndex == 10) selectedIndex = 0;

            m_WijzigSjabloon.Sneltoets = selectedIndex;
        }
        /// <summary>
        /// The three print radio buttons can share this handler. Switching raises CheckedChanged on
        /// both the button being unchecked and the one being checked, so only the checked one
        /// stores a value. Any other radio button gives -1, which matches the -1 case in
        /// tb_GridAlgemeen_Layout.
        /// </summary>
        private void m_Algrb_PrintOpmaak_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                int setting = -1;
                if (rb == m_Algrb_PrintStaand)
                {
                    setting = 0;
                }
                else if (rb == m_Algrb_PrintLiggend)
                {
                    setting = 1;
                }

                _AlgEigenschappen.Wijzigen(EgsID.PrinterPaginaStand, setting);
            }
        }
        /// <summary>
        /// The column tab is only filled when the grid's current column is a valid index; otherwise
        /// its controls keep their previous values. Header row i, counted from 1, is read with id
        /// -1000 + i - 1, so 2 header rows give ids -1000 and -999. Rows without properties or
        /// without a screen title are skipped.
        /// </summary>
        private void tb_Kolom_Layout(object sender, LayoutEventArgs e)
        {
            int idx = _Grid.BGetCol();
            if (idx >= 0 && idx < _Grid.BGetColumnCount())
            {
                _LayoutInit = true;
                BOpmaakKolom opmaakKolom = _WijzigOpmaak.GeefKolom(idx);

                m_Kolud_ColWidth.Value = (decimal)_Grid.BGetColWidth(idx);

                m_Kollb_InfoKolomTitels.Items.Clear();
                for (int i = 1; i <= _SjbColHeaderRows; ++i)
                {
                    int vzlpgrijsId = -1000 + i - 1;
                    BEgsVzl vzlpgrijs = opmaakKolom.GeefKopRegelEigenschappen(vzlpgrijsId);
                    if (vzlpgrijs != null)
                    {
                        BTGE_Tekst ksttekst = vzlpgrijs.GeefGridEigenschap(EgsID.Kopregelschermtitel) as BTGE_Tekst;
                        if (ksttekst != null)
                        {
                            m_Kollb_InfoKolomTitels.Items.Add(ksttekst._Waarde);
                        }
                    }
                }

                // The name box appears only when the table reports 0 for "naamkolommen" on this
                // column. Tables that do not implement IBijzondereTabel never show it.
                bool kNaamBepaald = false;
                BL.Brink.IBijzondereTabel BT = _Tabel as BL.Brink.IBijzondereTabel;
                if (BT != null)
                {
                    int i = BT.BijzondereKolom("naamkolommen", opmaakKolom);
                    kNaamBepaald = (i == 0);
                }

                m_kollblNaam.Visible = m_koltbNaam.Visible = kNaamBepaald;
                m_koltbNaam.Text = kNaamBepaald ? opmaakKolom._Naam : string.Empty;

                // For a column the table does not mark as comparable, the checkbox is unchecked
                // and disabled whatever the stored VergelijkKolom says.
                bool vergelijken = _Tabel.KolomVergelijkbaar(opmaakKolom._TabelKolomNr);

                if (vergelijken)
                {
                    BTGE_Boolean VergelijkKolom = opmaakKolom._Eigenschappen.GeefGridEigenschap(EgsID.VergelijkKolom) as BTGE_Boolean;
                    m_Kolcb_VergelijkenKolom.Checked = VergelijkKolom != null && VergelijkKolom._Waarde;
                }
                else
                {
                    m_Kolcb_VergelijkenKolom.Checked = false;
                }

                m_Kolcb_VergelijkenKolom.Enabled = vergelijken;
                _LayoutInit = false;
            }
        }
        private void m_Kolud_ColWidth_ValueChanged(object sender, EventArgs e)
        {
            WijzigColWidth(sender);
        }
        private void m_Kolud_ColWidth_Leave(object sender, EventArgs e)
        {
            WijzigColWidth(sender);
        }
        /// <summary>
        /// Rebinds the current column to a table column by name. This happens only when the text is
        /// non-empty, the table reports 0 for "naamkolommen", and KolomIndex finds the name. While
        /// the user types, partial or unknown names change nothing. Once the name matches, the
        /// table column number, the stored name property and _Naam are updated together.
        /// </summary>
        private void m_koltbNaam_TextChanged(object sender, EventArgs e)
        {
            if (_LayoutInit) return;
            string naam = ((TextBox)sender).Text;
            if (!string.IsNullOrEmpty(naam))
            {
                int idx = _Grid.BGetCol();
                BOpmaakKolom opmaakKolom = _WijzigOpmaak.GeefKolom(idx);
                BL.Brink.IBijzondereTabel BT = _Tabel as BL.Brink.IBijzondereTabel;
                if (BT != null)
                {
                    int i = BT.BijzondereKolom("naamkolommen", opmaakKolom);
                    if (i == 0)
                    {
                        int kolomNr = _Tabel.KolomIndex(naam);
                        if (kolomNr >= 0)
                        {
                            opmaakKolom._TabelKolomNr = kolomNr;
                            opmaakKolom._Eigenschappen.Wijzigen(BL.Brink.EgsID.Cel_NaamKolomInModel, naam);
                            opmaakKolom._Naam = naam;
                        }
                    }
                }
            }
        }
        private void m_Kolcb_VergelijkenKolom_CheckedChanged(object sender, EventArgs e)
        {
            // This handler has no _LayoutInit guard, so the checkbox assignment in tb_Kolom_Layout
            // also runs it.
            _EigenschapSet.Wijzigen(EgsID.VergelijkKolom, ((CheckBox)sender).Checked);
        }
        /// <summary>
        /// Width -1 is skipped. The grid's current column gets the new width on screen and in the
        /// format's _Breedte, so the two agree.
        /// </summary>
        public void WijzigColWidth(object sender)
        {
            if (_LayoutInit) return;

            NumericUpDown uitud = (NumericUpDown)sender;
            if (uitud.Value != -1)
            {
                int idx = _Grid.BGetCol();
                _Grid.BSetColWidth(idx, (int)uitud.Value);
                _WijzigOpmaak.GeefKolom(idx)._Breedte = (int)uitud.Value;
            }
        }
        /// <summary>
        /// Grid rows before _SjbColHeaderRows are column-header rows and have no row kind. Later
        /// rows map to row kind row - _SjbColHeaderRows; with 2 header rows, grid row 5 reads
        /// GeefRijSoort(3).
        /// </summary>
        private void tb_Rij_Layout(object sender, LayoutEventArgs e)
        {
            _LayoutInit = true;
            int row = _Grid.BGetRow();

            m_Rijud_RowHeight.Value = _Grid.BGetRowHeight(row);

            m_Rijlb_InfoRijTitels.Items.Clear();

            BOpmaakRijSoort opmaakRijSoort = null;
            if (row >= _SjbColHeaderRows)
            {
                opmaakRijSoort = _WijzigOpmaak.GeefRijSoort(row - _SjbColHeaderRows);
                if (opmaakRijSoort != null)
                {
                    m_Rijlb_InfoRijTitels.Items.Add(opmaakRijSoort._Naam);
                }
            }

            // The span controls appear when the table reports a non-negative "uitsmeerbaar" column
            // for the row kind. The range controls appear only when "rijsoortbereik" returns a
            // positive base for its _RijSoort.
            bool cellSpanNodig = false;
            int bereikBasis = 0;
            if (opmaakRijSoort != null)
            {
                BL.Brink.IBijzondereTabel BT = _Tabel as BL.Brink.IBijzondereTabel;

                if (BT != null)
                {
                    if (BT.BijzondereKolom("uitsmeerbaar", opmaakRijSoort) >= 0)
                    {
                        cellSpanNodig = true;
                    }
                    bereikBasis = BT.BijzondereKolom("rijsoortbereik", opmaakRijSoort._RijSoort);
                }
            }

            m_Rijud_BrinkCellSpan.Visible = cellSpanNodig;
            m_Rijst_BrinkCellSpan.Visible = cellSpanNodig;
            m_Rijst1_BrinkCellSpan.Visible = cellSpanNodig;
            m_Rijst2_BrinkCellSpan.Visible = cellSpanNodig;
            m_Rijst3_BrinkCellSpan.Visible = cellSpanNodig;

            bool bereikNodig = (bereikBasis > 0);
            m_nudRijsoortBereikTem.Visible = m_nudRijsoortBereikVan.Visible = bereikNodig;
            m_lblRijsoortBereikTem.Visible = bereikNodig;
            m_lblRijsoortBereikVan.Visible = bereikNodig;

            // Without a stored span, the control keeps whatever value it already had.
            BL.Brink.BTGE_Integer BTInteger = _EigenschapSet.GeefGridEigenschap(EgsID.TGE_Brink_Cel_Span) as BL.Brink.BTGE_Integer;
            if (BTInteger != null)
            {
                m_Rijud_BrinkCellSpan.Value = BTInteger._Waarde;
            }

            // The stored range packs two numbers into one int: the quotient and the remainder
            // after dividing by 2 << 15 (65536), each minus the base. For example, 196615 = 3 ×
            // 65536 + 7 with base 1 gives from 2 to 6. Without a stored range, both controls show
            // 0.
            if (bereikBasis > 0)
            {
                BTInteger = _EigenschapSet.GeefGridEigenschap(EgsID.TGE_Brink_Rijsoort_Bereik) as BL.Brink.BTGE_Integer;
                if (BTInteger != null)
                {
                    int nw = BTInteger._Waarde;
                    m_nudRijsoortBereikVan.Value = (nw / (2 << 15)) - bereikBasis;
                    m_nudRijsoortBereikTem.Value = (nw % (2 << 15)) - bereikBasis;
                }
                else
                {
                    m_nudRijsoortBereikTem.Value = m_nudRijsoortBereikVan.Value = 0;
                }
            }

            _LayoutInit = false;
        }
        private void m_Rijud_RowHeight_ValueChanged(object sender, EventArgs e)
        {
            WijzigRowHeight(sender);
        }
        private void m_Rijud_RowHeight_Leave(object sender, EventArgs e)
        {
            WijzigRowHeight(sender);
        }
        /// <summary>
        /// Height -1 is skipped. The height goes to the grid's current row and to the cell property
        /// set.
        /// </summary>
        public void WijzigRowHeight(object sender)
        {
            if (_LayoutInit) return;
            NumericUpDown uitud = (NumericUpDown)sender;
            if (uitud.Value != -1)
            {
                int rowHeight = (int)uitud.Value;
                _Grid.BSetRowHeight(_Grid.BGetRow(), rowHeight);
                _EigenschapSet.Wijzigen(EgsID.Opmaak_RijHoogte, rowHeight);
            }
        }
        private void m_Rijud_BrinkCellSpan_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged and Leave both route through WijzigBrinkCellSpan, like the other
            // numeric controls on these tabs.
            WijzigBrinkCellSpan(sender);
        }
        private void m_Rijud_BrinkCellSpan_Leave(object sender, EventArgs e)
        {
            WijzigBrinkCellSpan(sender);
        }
    }
    #endregion
}
