/*
 * Lists currencies with their sign, rate, rate factor and description, preselects the current one
 * and returns the one the user confirms. The constructor fills the owner-drawn list view and looks
 * up the row for the given designation, and OnLoad selects and focuses that row. OK or a
 * double-click copies the selected row's currency into _Valuta. OK without a selection shows a
 * message and keeps the dialog open. Selection colours are stored on the subitems because the draw
 * handlers paint each cell with its own colours.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;

// ReSharper disable LocalizableElement
// ReSharper disable MoveDeclarationNearReference

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// Ondersteun het kiezen van een valuta uit een lijst met valuta's.
    /// </summary>
    public class KiesValutaDlg : BOkCancelDialog
    {
        /// <summary>
        /// VulItems leaves this on the last added row, and the constructor then replaces it with
        /// the row to preselect. UitvoerenOk replaces it with the confirmed row.
        /// </summary>
        private ListViewItem lvi;
        /// <summary>
        /// Scratch field, used only while VulItems builds the subitems.
        /// </summary>
        private ListViewItem.ListViewSubItem lvsi;
        private BValutaDeco m_Valuta;
        private IContainer components;
        private ListView m_KiesValutalv;
        private ColumnHeader m_AanduidingKlm;
        private ColumnHeader m_TekenKlm;
        private ColumnHeader m_KoersKlm;
        private ColumnHeader m_KoersFactorKlm;
        private ColumnHeader m_OmschrijvingKlm;

        /// <summary>
        /// Null until OK succeeds with a selected row.
        /// </summary>
        public BValutaDeco _Valuta => m_Valuta;

        private readonly IBStatics _statics = IoC.Resolve<IBStatics>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vltVzl">valutaverzameling</param>
        /// <param name="aand">aanduiding van de huidige valuta</param>
        public KiesValutaDlg(IList<BValutaDeco> vltVzl, string aand)
        {
            InitializeComponent();
            VulItems(vltVzl);
            // FindItemWithText returns the first item whose text or subitem text begins with aand,
            // or null when none does, in which case OnLoad preselects nothing.
            lvi = m_KiesValutalv.FindItemWithText(aand);
            // Keeps the selected row visible when the list loses focus.
            m_KiesValutalv.HideSelection = false;
        }

        #region UitvoerenOk
        /// <summary>
        /// Voer na klikken op de Ok-knop, de aanpassingen uit in het formulier
        /// </summary>
        /// <param name="sender">Control dat gebeurtenis aanzette</param>
        /// <param name="e">Argumenten gebeurtenis</param>
        protected override void UitvoerenOk(object sender, System.EventArgs e)
        {
            if (m_KiesValutalv.SelectedItems.Count > 0)
            {
                lvi = m_KiesValutalv.SelectedItems[0];
                // VulItems puts an SKiesValutaTag in every Tag, so this cast unboxes the chosen
                // row's currency.
                m_Valuta = ((SKiesValutaTag) lvi.Tag).Vlt;
            }
            else
            {
                // Returning before the base call keeps the dialog open until a row is selected or
                // the dialog is cancelled.
                MessageBox.Show(ProjectResources.TRA015012224);
                return;
            }

            base.UitvoerenOk(sender, e);
        }
        #endregion

        #region OnLoad
        /// <summary> 
        /// Voer na tonen van het formulier de aanpassingen uit in het formulier
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (this.IsInDesignMode()) return;

            // Setting Selected raises ItemSelectionChanged, which gives the preselected row its
            // highlight colours.
            if (lvi != null)
            {
                lvi.Selected = true;
                lvi.Focused = true;
            }
            m_KiesValutalv.Focus();
        }
        #endregion

        private void VulItems(IList<BValutaDeco> vltVzl)
        {
            // BeginUpdate and EndUpdate bracket the loop, so the list repaints once after all rows
            // are added.
            m_KiesValutalv.BeginUpdate();
            for (var i = 0; i < vltVzl.Count; i++)
            {
                var stag = new SKiesValutaTag
                {
                    Vlt = vltVzl[i],
                    Getekend = false,
                };
                lvi = new ListViewItem();
                lvi.Text = vltVzl[i]._Aanduiding;
                lvi.Tag = stag;
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = vltVzl[i]._Teken;
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                // The subitems must be added in column order: sign, rate, rate factor, then
                // description.
                lvsi.Text = _statics.Dbl2Str(vltVzl[i]._Koers, false, 5, false);
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = _statics.Dbl2Str(vltVzl[i].KoersFactor, false, 5, false);
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = vltVzl[i]._Omschrijving;
                lvi.SubItems.Add(lvsi);

                m_KiesValutalv.Items.Add(lvi);
            }
            m_KiesValutalv.EndUpdate();
        }

        private void m_KiesValutalv_DoubleClick(object sender, System.EventArgs e)
        {
            UitvoerenOk(sender, e);
        }

        private void m_KiesValutalv_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                foreach (ListViewItem.ListViewSubItem item in e.Item.SubItems)
                {
                    // With OwnerDraw, DrawBackground and DrawText paint each cell in its own
                    // subitem colours, so selection is shown by recolouring every subitem of the
                    // row.
                    item.BackColor = SystemColors.Highlight;
                    item.ForeColor = SystemColors.HighlightText;
                }
            }
            else
            {
                foreach (ListViewItem.ListViewSubItem item in e.Item.SubItems)
                {
                    item.BackColor = SystemColors.Window;
                    item.ForeColor = SystemColors.WindowText;
                }
            }

        }

        private void m_KiesValutalv_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Item and subitem cells draw only background and text, using the colours that
            // ItemSelectionChanged set.
            e.DrawBackground();
            e.DrawText();
        }

        private void m_KiesValutalv_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawText();
        }

        private void m_KiesValutalv_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            using (var sf = new StringFormat())
            {
                // Left alignment keeps StringFormat's default near alignment. The header is drawn
                // vertically centred, in black, with the form's font.
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Right:
                        sf.Alignment = StringAlignment.Far;
                        break;
                    case HorizontalAlignment.Center:
                        sf.Alignment = StringAlignment.Center;
                        break;
                }
                sf.LineAlignment = StringAlignment.Center;
                e.DrawBackground();
                e.Graphics.DrawString(e.Header.Text, Font, Brushes.Black, e.Bounds, sf);
            }
        }

        private void m_KiesValutalv_MouseMove(object sender, MouseEventArgs e)
        {
            var lvi = m_KiesValutalv.GetItemAt(e.X, e.Y);
            if (lvi != null)
            {
                // SKiesValutaTag is a struct, so stag is a copy, and only writing it back into Tag
                // makes Getekend stay true. As a result each row is invalidated at most once, on
                // the first mouse move over it.
                var stag = (SKiesValutaTag) lvi.Tag;
                if (!stag.Getekend)
                {
                    m_KiesValutalv.Invalidate(lvi.Bounds);
                    stag.Getekend = true;
                    lvi.Tag = stag;
                }
            }
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OwnerDraw is on, so the three draw handlers wired here paint every header, row and cell.
        /// Each SetChildIndex to 0 moves a control to the front, leaving Cancel frontmost, then OK,
        /// then the list.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(KiesValutaDlg));
            m_KiesValutalv = new ListView();
            m_AanduidingKlm = new ColumnHeader();
            m_TekenKlm = new ColumnHeader();
            m_KoersKlm = new ColumnHeader();
            m_KoersFactorKlm = new ColumnHeader();
            m_OmschrijvingKlm = new ColumnHeader();
            SuspendLayout();
            resources.ApplyResources(cm_Ok, "cm_Ok");
            resources.ApplyResources(cm_Cancel, "cm_Cancel");
            m_KiesValutalv.Columns.AddRange(new[] {m_AanduidingKlm, m_TekenKlm, m_KoersKlm, m_KoersFactorKlm, m_OmschrijvingKlm});
            m_KiesValutalv.FullRowSelect = true;
            resources.ApplyResources(m_KiesValutalv, "m_KiesValutalv");
            m_KiesValutalv.MultiSelect = false;
            m_KiesValutalv.Name = "m_KiesValutalv";
            m_KiesValutalv.OwnerDraw = true;
            m_KiesValutalv.UseCompatibleStateImageBehavior = false;
            m_KiesValutalv.View = View.Details;
            m_KiesValutalv.DrawColumnHeader += m_KiesValutalv_DrawColumnHeader;
            m_KiesValutalv.DrawItem += m_KiesValutalv_DrawItem;
            m_KiesValutalv.DrawSubItem += m_KiesValutalv_DrawSubItem;
            m_KiesValutalv.ItemSelectionChanged += m_KiesValutalv_ItemSelectionChanged;
            m_KiesValutalv.DoubleClick += m_KiesValutalv_DoubleClick;
            m_KiesValutalv.MouseMove += m_KiesValutalv_MouseMove;
            resources.ApplyResources(m_AanduidingKlm, "m_AanduidingKlm");
            resources.ApplyResources(m_TekenKlm, "m_TekenKlm");
            resources.ApplyResources(m_KoersKlm, "m_KoersKlm");
            resources.ApplyResources(m_KoersFactorKlm, "m_KoersFactorKlm");
            resources.ApplyResources(m_OmschrijvingKlm, "m_OmschrijvingKlm");
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_KiesValutalv);
            Name = "KiesValutaDlg";
            Controls.SetChildIndex(m_KiesValutalv, 0);
            Controls.SetChildIndex(cm_Ok, 0);
            Controls.SetChildIndex(cm_Cancel, 0);
            ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Per-row tag holding the currency shown and whether MouseMove has already invalidated that
    /// row.
    /// </summary>
    struct SKiesValutaTag
    {
        public bool Getekend { get; set; }
        public BValutaDeco Vlt { get; set; }
    }
}
