/*
 * Lets the user edit, reorder and pick user-defined items (gegevens) inside the categories of a
 * budget dialog, and keeps the toolbar, buttons and markers in step with the active category and
 * item. Each change is made as a command on m_Begroting, tagged with m_ViewNr. The controls of the
 * category's user control are then hidden or moved to match. m_Tag holds the tag of the active
 * item and m_CategorieIndex picks the visible user control. The button images, tool states and the
 * marker picture box are all derived from these two fields. TBDControleerOpSpecialeOpdrachten
 * collects delete, add and move commands in phase 1 and redraws the items they touch in phase 2.
 */
using TalviNix.BL;
using static TalviNix.BL.BBegroting;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{

    ///
    /// BBegrotingAlgemeneGegevensDlg
    /// 

    public partial class BBegrotingAlgemeneGegevensDlg : BDialog
    {

        #region methode m_btnGgvWijzigen_Click

        /// <summary>
        /// Edits the active item by deleting it and adding the dialog's result as a new item, then
        /// moving the new item up one row at a time until it sits no lower than the old one. For
        /// example, if the old item was at y 45 and the new one is added at y 105, the loop keeps
        /// swapping it with the item above until its position is 45 or less.
        /// </summary>
        private void m_btnGgvWijzigen_Click(object sender, EventArgs e)
        {
            // Without an active item or a budget there is nothing to edit, so the method returns
            // before any command is made.
            if (m_Tag is null || m_Begroting is null) return;

            var gegeven = m_Ggv.GeefGebruikersGegeven(m_Tag);
            if (gegeven is null) return;

            // The user control of the current category holds the item's controls that are hidden,
            // shifted and rebuilt below.
            UserControl uc = GeefUserControl(m_CategorieIndex);
            if (uc is null) return;

            using BBgrGegevenToevoegenDlg dlg = new BBgrGegevenToevoegenDlg(CheckGegevenNaam, gegeven._Nme)
            {
                Text = ProjectResources.TRA015012216
            };
            // Fills the dialog from the stored item; the radio button whose type matches _Tpe is
            // checked and the other two are cleared.
            dlg._tbNaam.Text = gegeven._Nme;
            dlg._tbOmschrijving.Text = gegeven._Oms;
            dlg._tbWaarde.Text = gegeven._Wde;
            dlg._rbTekst.Checked = gegeven._Tpe == EGgvTpe.Tekst;
            dlg._rbGetal.Checked = gegeven._Tpe == EGgvTpe.Getal;
            dlg._rbDatum.Checked = gegeven._Tpe == EGgvTpe.Datum;

            // Cancelling returns before GroepeerOpdrachten is called, so no command or layout
            // change is made.
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            var nieuwGegeven = dlg._Gegeven;
            // Called with no argument before the commands and with the new name after them, so the
            // delete, the add and any row moves are bracketed by these two calls.
            m_Begroting.GroepeerOpdrachten();

            // If the delete yields no command, the screen is left as it is, but the closing
            // GroepeerOpdrachten call below still runs.
            var opdracht = m_Begroting.VerwijderenGebruikersGegeven(gegeven);
            if (opdracht is not null)
            {

                opdracht.SetView(m_ViewNr);

                // The old item no longer exists, so the selection is cleared; this is what makes
                // the final EnableDisableButtons call run.
                m_Tag = null;
                // The old position is read before the controls are hidden, because it is the
                // target for the new item.
                int yPos = GeefYPos(uc, gegeven._Nme);
                GegevenZichtbaar(uc, gegeven._Nme, false);
                GegevensOpschuiven(uc, gegeven);
                RemoveTag(uc, gegeven._Nme);

                // The new item is put in the category currently shown, whatever category the
                // dialog set.
                nieuwGegeven._Cat = GeefCategorieNaam(m_CategorieIndex);

                opdracht = m_Begroting.ToevoegenGebruikersGegeven(nieuwGegeven);
                if (opdracht is not null)
                {
                    opdracht.SetView(m_ViewNr);

                    MaakGegeven(uc, m_CategorieIndex, nieuwGegeven);

                    int newYPos = GeefYPos(uc, nieuwGegeven._Nme);
                    // Each pass moves the new item one row up; the loop stops early when there is
                    // no item above it or the row change yields no command.
                    while (newYPos > yPos)
                    {
                        // Looks up the item one row above the new item (direction -1) in the same
                        // category.
                        var andereGegeven = m_Ggv.GeefGebruikersGegeven(nieuwGegeven._Cat, nieuwGegeven._Rglnr, -1);
                        if (andereGegeven is null) break;

                        opdracht = m_Begroting.WijzigGebruikersGegevenRglnr(nieuwGegeven._Nme, -1);
                        if (opdracht is null) break;
                        opdracht.SetView(m_ViewNr);

                        GegevensVerwisselen(nieuwGegeven, andereGegeven);
                        newYPos = GeefYPos(uc, nieuwGegeven._Nme);
                    }
                }
            }

            m_Begroting.GroepeerOpdrachten(nieuwGegeven._Nme);

            // m_Tag is null here only if the delete succeeded, so buttons are refreshed only after
            // the layout really changed.
            if (m_Tag is null) EnableDisableButtons();
        }

        #endregion methode m_btnGgvWijzigen_Click

        #region methode GegevenOmhoog_Click

        /// <summary>
        /// Moves the active item one row up.
        /// </summary>
        private void GegevenOmhoog_Click(object sender, EventArgs e)
        {
            GegevenVerplaatsen(-1);
        }

        #endregion methode GegevenOmhoog_Click

        #region methode GegevenOmlaag_Click

        /// <summary>
        /// Moves the active item one row down.
        /// </summary>
        private void GegevenOmlaag_Click(object sender, EventArgs e)
        {
            GegevenVerplaatsen(1);
        }

        #endregion methode GegevenOmlaag_Click

        #region methode GegevenVerplaatsen

        /// <summary>
        /// Moves the active item one row in direction richting, which must be -1 or 1; any other
        /// value does nothing. The row change is recorded as a command on the budget first, and
        /// only then are the two controls swapped on screen.
        /// </summary>
        private void GegevenVerplaatsen(int richting)
        {
            if (m_Begroting is null || ActiveControl is null || Math.Abs(richting) != 1) return;

            // The focused control's string tag becomes the active item, so the item whose editor
            // has focus is the one that moves.
            if (ActiveControl.Tag is string tag) ActiefGgvInstellen(tag);
            if (m_Tag is null) return;

            var gegeven = m_Ggv.GeefGebruikersGegeven(m_Tag);
            // Items with row number 0 are never moved.
            if (gegeven is null || gegeven._Rglnr == 0) return;

            // At the top or bottom of the category there is no neighbour in that direction, so
            // nothing happens.
            var andereGegeven = m_Ggv.GeefGebruikersGegeven(gegeven._Cat, gegeven._Rglnr, richting);
            if (andereGegeven is null) return;

            var opdracht = m_Begroting.WijzigGebruikersGegevenRglnr(gegeven._Nme, richting);
            if (opdracht is null) return;
            opdracht.SetView(m_ViewNr);

            GegevensVerwisselen(gegeven, andereGegeven);
        }

        /// <summary>
        /// Swaps the screen positions of two neighbouring items in the current category.
        /// </summary>
        private void GegevensVerwisselen(BGebruikersGegeven ggv, BGebruikersGegeven andereGgv)
        {
            // Reorders the arguments so ggv always has the larger row number; the recursive call
            // runs at most once, because after the swap the condition is false.
            if(ggv._Rglnr < andereGgv._Rglnr)
            {
                GegevensVerwisselen(andereGgv, ggv);
                return;
            }

            int yPos1 = GeefYPos(m_CategorieIndex, ggv._Nme);
            int yPos2 = GeefYPos(m_CategorieIndex, andereGgv._Nme);
            // If either position is below 5, the layout is left unchanged.
            if(yPos1 < 5 || yPos2 < 5) return;

            // For example, with yPos1 80 and an other-item height of 25, h1 is 105 and h2 is 80.
            int h1 = yPos1 + GetControlHeight(andereGgv);
            int h2 = yPos1;

            WisselYPos(m_CategorieIndex, yPos1, yPos2, h1, h2);
        }

        #endregion methode GegevenVerplaatsen

        #region methode m_ultraToolbarsManager_ToolClick

        /// <summary>
        /// Routes toolbar clicks to the matching button handlers; in read-only mode every click is
        /// ignored, and unknown keys fall through.
        /// </summary>
        private void m_ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (_AlleenLezen) return;
            switch(e.Tool.Key) 
            {
                case c_CategorieToevoegen:
                    btnCatToevoegen_Click(sender, e);
                    break;
                case c_CategorieVerwijderen:
                    btnCatVerwijderen_Click(sender, e);
                    break;
                case c_CategorieHernoemen:
                    btnCatHernoemen_Click(sender, e);
                    break;
                case c_GegevenToevoegen:
                    m_btnGgvToevoegen_Click(sender, e);
                    break;
                case c_GegevenVerwijderen:
                    m_btnGgvVerwijderen_Click(sender, e);
                    break;
                case c_GegevenWijzigen:
                    m_btnGgvWijzigen_Click(sender, e);
                    break;
                case c_GegevenOmhoog:
                    GegevenOmhoog_Click(sender, e);
                    break;
                case c_GegevenOmlaag:
                    GegevenOmlaag_Click(sender, e);
                    break;
            }
        }

        #endregion methode m_ultraToolbarsManager_ToolClick

        #region methode m_ultraToolbarsManager_BeforeToolDropdown

        /// <summary>
        /// Before a toolbar menu opens, cancels it in read-only mode, or for the PopupMenuToolGgv
        /// menu in a fixed category. Otherwise it recomputes Enabled for every button tool from the
        /// current category and selection.
        /// </summary>
        private void m_ultraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            if (_AlleenLezen || (e.Tool.Key == "PopupMenuToolGgv" && IsVasteCategorie(m_CategorieIndex)))
            {
                e.Cancel = true;
                return;
            }

            foreach (var tool in m_ultraToolbarsManager.Tools)
            {
                if (tool is ButtonTool buttonTool)
                {
                    bool toolEnabled = true;
                    switch(buttonTool.Key)
                    {
                        // A category can be deleted only if it is not fixed and holds no user
                        // items.
                        case c_CategorieVerwijderen:
                            if (IsVasteCategorie(m_CategorieIndex))
                            {
                                toolEnabled = false;
                                break;
                            }

                            var categorie = GeefCategorieNaam(m_CategorieIndex);
                            if (HeeftGebruikerGegevens(categorie)) toolEnabled = false;
                            break;
                        case c_GegevenToevoegen:
                        case c_CategorieHernoemen:
                            if (IsVasteCategorie(m_CategorieIndex)) toolEnabled = false;
                            break;
                        case c_GegevenVerwijderen:
                        case c_GegevenWijzigen:
                        case c_GegevenOmhoog:
                        case c_GegevenOmlaag:
                            // Item commands need a non-fixed category and an active item.
                            if (IsVasteCategorie(m_CategorieIndex) || m_Tag is null) toolEnabled = false;
                            break;
                    }
                    // Enabled is written only when it differs, which avoids needless property
                    // writes.
                    if (buttonTool.SharedProps.Enabled != toolEnabled) buttonTool.SharedProps.Enabled = toolEnabled;
                }
            }
        }

        #endregion methode m_ultraToolbarsManager_BeforeToolDropdown

        #region methode GeefCategorieIndex

        /// <summary>
        /// Reads the category index from a tree node. The Tag must hold a boxed int when it is set;
        /// a missing node, a missing tag or a negative value gives 0.
        /// </summary>
        private int GeefCategorieIndex(UltraTreeNode node)
        {
            if (node is not null && node.Tag is not null)
            {
                int nr = (int)node.Tag;
                if (nr >= 0) return nr;
            }
            return 0;
        }
        #endregion methode GeefCategorieIndex

        #region methode ActiveerCategorie

        /// <summary>
        /// Shows only the user control whose Tag equals categorieIndex and makes it current. For an
        /// editable category, it looks up that control's item buttons so later button updates act
        /// on this category.
        /// </summary>
        private void ActiveerCategorie(int categorieIndex, bool selectNode = false)
        {
            foreach (UserControl uc in m_UserControls)
            {
                bool actief = uc.Tag is not null && (int)uc.Tag == categorieIndex;
                if (uc.Visible != actief) uc.Visible = actief;
            }

            m_CategorieIndex = categorieIndex;

            if (IsVasteCategorie(categorieIndex) || _AlleenLezen)
            {
                // Fixed categories and read-only mode always show the category delete image as
                // disabled.
                m_btnCatVerwijderen.BackgroundImage = TalviNix.UI.Properties.Resources.Gegeven_verwijderen_disabled_16x16;
                
                if (!_AlleenLezen)
                {
                    // Indexes 5 and 4 move focus to their own cost-file buttons, but only when
                    // editing is allowed.
                    if (categorieIndex == 5)
                    {
                        m_btnOKiesKostenbestand.Focus();
                    }
                    else if (categorieIndex == 4)
                    {
                        m_btnNKiesKostenbestand.Focus();
                    }
                }
            }
            else
            {
                var uc = GeefUserControl(m_CategorieIndex);
                // The button fields are replaced on each activation, so they always point into the
                // visible user control.
                m_btnGgvToevoegen = ZoekButton(uc.Controls, c_ButtonGgvToevoegen);
                m_btnGgvVerwijderen = ZoekButton(uc.Controls, c_ButtonGgvVerwijderen);
                m_btnGgvWijzigen = ZoekButton(uc.Controls, c_ButtonGgvWijzigen);

                EnableDisableButtons();
            }

            // Optionally selects the tree node of the category, for callers that did not start
            // from the tree.
            if (selectNode)
            {
                UltraTreeNode node = ZoekNode(m_CategorieIndex);
                if (node is not null) node.Selected = true;
            }
        }

        /// <summary>
        /// Returns the first direct child with the given name. The result is null when there is no
        /// such child or when that child is not a Button.
        /// </summary>
        private Button ZoekButton(Control.ControlCollection controls, string naam)
        {
            if(controls is not null)
            {
                foreach(Control ctl in controls)
                {
                    if(ctl.Name == naam) return ctl as Button;
                }
            }
            return null;
        }
        #endregion methode ActiveerCategorie

        #region methode EnableDisableButtons

        /// <summary>
        /// Sets the button images from the current category and selection. With tagGewijzigd true,
        /// it also shows the marker picture box whose tag equals m_Tag and hides the others.
        /// </summary>
        private void EnableDisableButtons(bool tagGewijzigd = true)
        {
            var catNaam = GeefCategorieNaam(m_CategorieIndex);

            if (HeeftGebruikerGegevens(catNaam))
            {
                m_btnCatVerwijderen.BackgroundImage = TalviNix.UI.Properties.Resources.Gegeven_verwijderen_disabled_16x16;
            }
            else
            {
                m_btnCatVerwijderen.BackgroundImage = TalviNix.UI.Properties.Resources.Gegeven_verwijderen_16x16;
            }

            // The item button images are set only when both buttons were found by
            // ActiveerCategorie.
            if (m_btnGgvVerwijderen is not null && m_btnGgvWijzigen is not null)
            {
                if (m_Tag is null)
                {
                    m_btnGgvVerwijderen.BackgroundImage = TalviNix.UI.Properties.Resources.Gegeven_verwijderen_disabled_16x16;
                    m_btnGgvWijzigen.BackgroundImage = TalviNix.UI.Properties.Resources.Gegeven_wijzigen_disabled_16x16;
                }
                else
                {
                    m_btnGgvVerwijderen.BackgroundImage = TalviNix.UI.Properties.Resources.Gegeven_verwijderen_16x16;
                    m_btnGgvWijzigen.BackgroundImage = TalviNix.UI.Properties.Resources.Gegeven_wijzigen_16x16;
                }
            }

            if (tagGewijzigd)
            {
                var uc = GeefUserControl(m_CategorieIndex);

                foreach (Control ctl in uc.Controls)
                {
                    // Picture boxes with a non-null tag are expected to hold string tags; with no
                    // active item, all of them are hidden.
                    if (ctl is UltraPictureBox && ctl.Tag is not null)
                    {
                        ctl.Visible = (string)ctl.Tag == m_Tag;
                    }
                }
            }
        }

        /// <summary>
        /// Makes tag the active item. When it changes, it shows the matching marker one row height
        /// to the left of the item's editor and hides the other markers.
        /// </summary>
        private void ActiefGgvInstellen(string tag)
        {
            var prevTag = m_Tag;
            m_Tag = tag;
            if (m_Tag != prevTag)
            {
                var uc = GeefUserControl(m_CategorieIndex);
                if (uc is not null)
                {
                    var mainCtl = FindMainControl(uc, tag);

                    foreach (Control ctl in uc.Controls)
                    {
                        if (ctl is UltraPictureBox pb)
                        {
                            if (pb.Tag as string == m_Tag)
                            {
                                pb.Visible = true;
                                if (mainCtl is not null)
                                {
                                    pb.Location = new System.Drawing.Point(mainCtl.Left - c_Regelhoogte, mainCtl.Top);
                                }
                            }
                            else pb.Visible = false;
                        }
                    }
                }
            }

            // Buttons depend only on whether any item is active, so they are refreshed only when
            // the selection switches between none and some. The false argument skips the marker
            // loop, which was already done above.
            if (prevTag is null != (m_Tag is null))
            {
                EnableDisableButtons(false);
            }
        }

        /// <summary>
        /// Returns the first control with this tag that is a text, numeric, date or currency
        /// editor, so labels and markers sharing the tag are skipped.
        /// </summary>
        private Control FindMainControl(UserControl uc, string tag)
        {
            foreach (Control ctl in uc.Controls)
            {
                if (tag == ctl.Tag as string)
                {
                    if(ctl is TextBox || ctl is UltraNumericEditor || ctl is UltraDateTimeEditor || ctl is UltraCurrencyEditor)
                    {
                        return ctl;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gives the editor its own copy of the current culture's number format with the given
        /// currency symbol. The change is made only when the symbol differs, and the copy keeps the
        /// shared culture object from being modified.
        /// </summary>
        private void SetCurrencySymbol(UltraCurrencyEditor editor, string symbol)
        {
            if (editor is null) return;

            // The provider is expected to be a NumberFormatInfo or null; a null provider compares
            // as different, so a new one is set.
            if (((NumberFormatInfo)editor.FormatProvider)?.CurrencySymbol != symbol)
            {
                editor.ResetFormatProvider();
                NumberFormatInfo nfi = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
                editor.FormatProvider = nfi;
                ((NumberFormatInfo)editor.FormatProvider).CurrencySymbol = symbol;
            }
        }

        #endregion methode EnableDisableButtons

        #region methode TBDControleerOpSpecialeOpdrachten
        /// <summary>
        /// In phase 1, adds the delete, add and row-move commands for user items found in
        /// opdrachtVzl to specialeOpdrachten. In phase 2, it redraws the items those collected
        /// commands affect; other phase values do nothing.
        /// </summary>
        public void TBDControleerOpSpecialeOpdrachten(BOpdrachtVzl opdrachtVzl, int aantal, List<BOpdracht> specialeOpdrachten, int fase)
        {
            switch (fase)
            {
                case 1:
                    var opdracht = opdrachtVzl.ZoekOpdracht(typeof(BVerwijderenGebruikersGegeven), aantal, true);
                    if (opdracht is not null)
                    {
                        specialeOpdrachten.Add(opdracht);
                    }

                    opdracht = opdrachtVzl.ZoekOpdracht(typeof(BToevoegenGebruikersGegeven), aantal, true);
                    if (opdracht is not null)
                    {
                        specialeOpdrachten.Add(opdracht);
                    }

                    opdracht = opdrachtVzl.ZoekOpdracht(typeof(BWijzigGebruikersGegeven), aantal, true);
                    // A change command is kept only when it moves the item (_Verplaatsen not 0).
                    if (opdracht is not null && ((BWijzigGebruikersGegeven)opdracht)._Verplaatsen is not 0)
                    {
                        specialeOpdrachten.Add(opdracht);
                    }
                    break;
                case 2:
                    foreach (BOpdracht opdr in specialeOpdrachten)
                    {
                        var verwijderen = opdr as BVerwijderenGebruikersGegeven;
                        if (verwijderen is not null)
                        {
                            // Deleted and added items are both passed to ToonGegeven, with
                            // different flags.
                            if (verwijderen._Gegeven is not null) ToonGegeven(verwijderen._Gegeven, true);
                        }

                        var toevoegen = opdr as BToevoegenGebruikersGegeven;
                        if (toevoegen is not null)
                        {
                            if (toevoegen._Gegeven is not null) ToonGegeven(toevoegen._Gegeven, false);
                        }

                        var wijzigen = opdr as BWijzigGebruikersGegeven;
                        if (wijzigen is not null && wijzigen._Verplaatsen != 0)
                        {
                            BGebruikersGegeven gegeven = m_Ggv.GeefGebruikersGegeven(wijzigen._GegevenNaam);
                            if (gegeven is not null)
                            {
                                // A move shifts several rows, so the whole category is cleared and
                                // drawn again from m_Ggv, not patched one item at a time.
                                WisGegevens(gegeven._Cat);
                                ToonGegevens(m_Ggv, gegeven._Cat);
                            }
                        }
                    }
                    break;
            }
        }
        #endregion methode TBDControleerOpSpecialeOpdrachten

        /// 
        /// Clean up any resources being used.
        /// 

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose; the base class is
            // always called.
            if (disposing)
            {
                if (components is not null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }

}
