/*
 * A passive column list for a template dialog that shows the table columns which may still be
 * placed in the current layout. The user can drag the selected names out as comma-joined text, or
 * double-click to ask the parent BSjabloonDlg to make the focused column active. ToonPassief
 * rebuilds the list from the table, the layout and the model. It restores the earlier focus and
 * top position as far as the new item count allows. Because the list sorts ascending, every index
 * it keeps refers to the sorted order.
 */
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    [ToolboxItem(false)]
    public class BucSjabloonPassief : BUserControl
    {
        private ListView m_KolommenLijst;
        private ColumnHeader m_KolomnaamHeader;
        private Container components;
        private readonly BSjabloonDlg m_Parent;

        /// <summary>
        /// Name of the standard column that is added to the list for special tables. It is built
        /// from resource BRB0227 in upper case, placed between dashes.
        /// </summary>
        internal static string _StdKolomNaam
        { get { return "-" + ProjectResources.BRB0227.ToUpper() + "-"; } }

        public BucSjabloonPassief(BSjabloonDlg parent)
        {
            InitializeComponent();
            m_Parent = parent;
            // Makes the single name column fill the control, less 5 pixels.
            this.m_KolomnaamHeader.Width = this.Width - 5;
        }

        private void KolommenLijst_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag payload is the text of every selected item in index order, joined by
            // commas. For example, selecting "A" and "B" gives "A,B". Only a copy effect is
            // offered.
            string[] tekst = new string[m_KolommenLijst.SelectedIndices.Count];
            int i = 0;

            foreach(int ind in m_KolommenLijst.SelectedIndices)
            {
                tekst[i++] = m_KolommenLijst.Items[ind].Text;
            }
            DataObject dragData = new DataObject(string.Join(",", tekst));
            DoDragDrop(dragData, DragDropEffects.Copy);
        }

        /// <summary>
        /// Vul de nieuwe passieve kolomlijst.
        /// </summary>
        /// <param name="opmaak">De huidige opmaak.</param>
        /// <param name="tabel">De bijbehorende tabel.</param>
        /// <param name="model">Het model.</param>
        public void ToonPassief(BTabelOpmaak opmaak, IROTabel tabel, BTabelModel model, EgsKen egek)
        {
            // Focus and top index are saved before Clear so they can be restored after the
            // rebuild.
            int indx = 0;
            int topindx = 0;
            bool bConfidentialEgek = (egek == BTabelModel.EgsConfiDent);

            if (m_KolommenLijst.FocusedItem != null)
            {
                indx = m_KolommenLijst.FocusedItem.Index;
            }

            if (m_KolommenLijst.TopItem != null)
            {
                topindx = m_KolommenLijst.TopItem.Index;
            }

            m_KolommenLijst.Items.Clear();
            // When tabel is null, the list is left empty.
            if (tabel != null)
            {
                IBijzondereTabel bijztab = tabel as IBijzondereTabel;
                if(bijztab != null)
                {
                    // A nonzero result here makes the table count as an ordinary one, so every
                    // column is considered and no standard column is added. With 0, only columns
                    // whose per-column check is nonzero are shown, and the standard column is
                    // appended.
                    if(bijztab.BijzondereKolom("naamkolommen") != 0)
                    {
                        bijztab = null;
                    }
                }
                for (int k = 0; k < tabel.AantalKolommen(); k++)
                {
                    if(bijztab == null || bijztab.BijzondereKolom("naamkolommen", k) != 0)
                    {
                        string naamKolom = tabel.KolomNaam(k);
                        // opmaak is dereferenced for every column considered, so it must not be
                        // null whenever tabel is set.
                        BOpmaakKolom opmaakKolom = opmaak.GeefKolom(naamKolom);

                        bool toevoegenALS_HiddenGetoond = true;
                        if (bConfidentialEgek)
                        {
                            // als het om confidential AFHANDELINGSEN gaat:
                            BTGE_Boolean kolomvisibleTGE = (opmaakKolom == null) ? 
                                                                null 
                                                                : opmaakKolom._Eigenschappen.GeefGridEigenschap(BTabelModel.EgsVisibleMsKolom) as BTGE_Boolean;
                            // A column is listed when it has no layout column, or when its layout
                            // column carries a true visible property. So in this mode, columns
                            // already in the layout can still appear.
                            toevoegenALS_HiddenGetoond = (opmaakKolom == null && kolomvisibleTGE == null)
                                || (kolomvisibleTGE != null && kolomvisibleTGE._Waarde);
                            if (toevoegenALS_HiddenGetoond)
                            { // zijn dat die kolommen die:
                                // bij het opmaak van deelrekeningen om wat voor rede dan ook als verborgen (hidden) geregistreerd wèrden
                                // nu wèl de bedoeling hebben om te tonen
                                m_KolommenLijst.Items.Add(naamKolom);
                            }
                        }
                        else
                        {
                            // In this branch model must not be null. A column is listed only when
                            // it is not yet in the layout and its model column does not carry a
                            // true visible property.
                            BModelKolom modelKolom = model.GeefModelKolom(k);
                            if (modelKolom != null)
                            {
                                BTGE_Boolean hiddenTGE = modelKolom._Eigenschappen.GeefGridEigenschap(BTabelModel.EgsVisibleMsKolom) as BTGE_Boolean;
                                if (hiddenTGE != null && hiddenTGE._Waarde)
                                {
                                    toevoegenALS_HiddenGetoond = false;
                                }
                            }
                            if (opmaakKolom == null && toevoegenALS_HiddenGetoond)
                            {
                                m_KolommenLijst.Items.Add(naamKolom);
                            }
                        }
                    }
                }
                if(bijztab != null)
                {
                    m_KolommenLijst.Items.Add(_StdKolomNaam);
                }

                int aantal = m_KolommenLijst.Items.Count;
                if( aantal > 0)
                {
                    // For example, if focus was on index 7 and the new list holds 5 items, focus
                    // moves to index 4.
                    if (indx > aantal-1)
                    {
                        indx = aantal-1;
                    }
                    m_KolommenLijst.Items[indx].Focused = true;
                    // Scrolling to the end first and then to the old top index brings the old top
                    // item back into view, approximating the previous scroll position.
                    m_KolommenLijst.EnsureVisible(aantal - 1);
                    if (topindx <= aantal - 1)
                    {
                        m_KolommenLijst.EnsureVisible(topindx);
                    }
                }
            }
        }

        private void KolommenLijst_DoubleClick(object sender, EventArgs e)
        {
            // Throws when the double-click leaves no focused item. The standard column name can
            // also be passed on from here.
            m_Parent.MaakPassieveKolomActief(m_KolommenLijst.FocusedItem.Text);
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TalviNix.UI.Brink.BucSjabloonPassief));
            this.m_KolommenLijst = new System.Windows.Forms.ListView();
            this.m_KolomnaamHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_KolommenLijst
            // 
            this.m_KolommenLijst.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_KolomnaamHeader});
            resources.ApplyResources(this.m_KolommenLijst, "m_KolommenLijst");
            this.m_KolommenLijst.Name = "m_KolommenLijst";
            this.m_KolommenLijst.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_KolommenLijst.UseCompatibleStateImageBehavior = false;
            this.m_KolommenLijst.View = System.Windows.Forms.View.Details;
            this.m_KolommenLijst.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.KolommenLijst_ItemDrag);
            this.m_KolommenLijst.DoubleClick += new System.EventHandler(this.KolommenLijst_DoubleClick);
            // 
            // m_KolomnaamHeader
            // 
            resources.ApplyResources(this.m_KolomnaamHeader, "m_KolomnaamHeader");
            // 
            // BucSjabloonPassief
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_KolommenLijst);
            this.Name = "BucSjabloonPassief";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
