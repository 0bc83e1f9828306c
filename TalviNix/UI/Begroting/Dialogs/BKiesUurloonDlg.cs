/*
 * Shows a budget's hourly wage entries in a three-column list view and returns the one the user
 * confirms. The constructor stores the collection, the current wage code and the currency, then
 * builds the list view. OnLoad fills the list and hands the row whose code equals the current code
 * to GaNaarItem. Confirming with OK or with the list's default action stores the focused row's
 * BUurloonB, which the caller reads through _BUurloonB.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// Ondersteun het kiezen van een 'Uurloon' uit een lijst met uurlonen
    /// </summary>
    public class BKiesUurloonDlg : BOkCancelDialog
    {
        private const string c_LijstKey = "BucKiesUurloon";
        private const string c_ResizeKey = "BKiesUurloonDlgSize";

        private BucListview m_BucListView;
        private BUurloonB m_BUurloonB;
        /// <summary>
        /// Null until OK is confirmed with a focused row, and it stays null when the dialog is
        /// cancelled.
        /// </summary>
        public BUurloonB _BUurloonB => m_BUurloonB;
        private readonly BUurloonBVzl m_UurloonBVzl;
        private readonly string m_HuidigUurloon;
        private readonly BDocValuta m_Valuta;
        private IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="uurloonBVzl">Dictionary met uurlonen vanuit de Begroting</param>
        /// <param name="huidiguurloon">Code van het huidige uurloon van de Activiteit</param>
        /// <param name="valuta"></param>
        public BKiesUurloonDlg(BUurloonBVzl uurloonBVzl, string huidiguurloon, BDocValuta valuta)
        {
            // The fields are stored before anything else so VulLijst can use them later.
            // MaakControls runs only after InitializeComponent has applied the form's resources,
            // because it sizes the list from the form's dimensions.
            m_UurloonBVzl = uurloonBVzl;
            m_HuidigUurloon = huidiguurloon;
            m_Valuta = valuta;
            InitializeComponent();

            _RegSubKey = "Optie";
            ResizeKey = c_ResizeKey;

            MaakControls();
        }

        #region initialiseren
        private void MaakControls()
        {
            m_BucListView = new BucListview(this) { Name = c_LijstKey };
            const int uurlooncodeBreedte = 8;
            const int omschrijvingBreedte = 15;
            const int geldBreedte = 5;
            const int totaal = uurlooncodeBreedte + omschrijvingBreedte + geldBreedte;
            // Splits the wider of the client width and the minimum width into 28 units with
            // integer division, and the columns get 8, 15 and 5 units. For example, a width of 560
            // gives 20 per unit, so the columns are 160, 300 and 100 pixels wide.
            var verh = Math.Max(ClientSize.Width, MinimumSize.Width) / totaal;

            var klm0 = new ColumnHeader {Text = ProjectResources.TRUurlooncode, Width = (int) (uurlooncodeBreedte * verh)};
            var klm1 = new ColumnHeader {Text = ProjectResources.TROmschrijving, Width = (int) (omschrijvingBreedte * verh)};
            var klm2 = new ColumnHeader {Text = ProjectResources.TRBedrag, TextAlign = HorizontalAlignment.Right, Width = (int) (geldBreedte * verh)};

            m_BucListView.Controls.Add(m_BucListView._ListView);
            m_BucListView._ListView.Columns.AddRange(new[] {klm0, klm1, klm2});
            m_BucListView._ListView.View = View.Details;
            m_BucListView._ListView.Dock = DockStyle.Fill;
            m_BucListView._ListView.FullRowSelect = true;
            m_BucListView._ListView.MultiSelect = false;
            m_BucListView.BackColor = System.Drawing.Color.LawnGreen;
            m_BucListView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            m_BucListView.Width = Width;
            // The list stops 8 pixels above the OK button's top edge, and its anchors let it grow
            // with the resizable form.
            m_BucListView.Height = _Ok.Top - 8;
            // Routes the list view's default action through the same OK path as the button.
            m_BucListView._ListviewDefaultAktieDlgte = OnDefaultAktie;

            Controls.Add(m_BucListView);
        }

        private void OnDefaultAktie(object sender, EventArgs e)
        {
            UitvoerenOk(sender, e);
        }

        #endregion

        #region Vuluitvoerenen
        /// <summary>
        /// Voer na klikken op de Ok-knop, de aanpassingen uit in het formulier
        /// </summary>
        /// <param name="sender">Control dat gebeurtenis aanzette</param>
        /// <param name="e">Argumenten gebeurtenis</param>
        protected override void UitvoerenOk(object sender, EventArgs e)
        {
            // Without a focused item the stored wage is left unchanged, yet the dialog still
            // closes with OK.
            if (m_BucListView._ListView.FocusedItem != null) m_BUurloonB = m_BucListView._ListView.FocusedItem.Tag as BUurloonB;

            // geef OK terug aan de Dialoog zodat deze zich sluit
            base.UitvoerenOk(sender, e);
        }
        #endregion

        #region Tools
        private void VulLijst()
        {
            // One array is reused for every row, because the ListViewItem constructor copies its
            // strings into subitems, so later rows do not overwrite earlier ones.
            var aItems = new string[3];
            ListViewItem lvi;
            ListViewItem focusedItem = null;

            foreach (BUurloonB U in m_UurloonBVzl)
            {
                aItems[0] = U._UlnCde;
                aItems[1] = U._Oms;
                // The amount is formatted for the currency given to the constructor.
                aItems[2] = U._Bdr.AlsText(m_Valuta);

                // The wage object travels in Tag, so UitvoerenOk can return it straight from the
                // focused row.
                lvi = new ListViewItem(aItems)
                          {
                              Tag = U
                          };
                // This is an exact string match on the code. If several rows share the current
                // code, the last one wins, and with no match no row is handed on.
                if (m_HuidigUurloon == U._UlnCde)
                {
                    focusedItem = lvi;
                }

                m_BucListView._ListView.Items.Add(lvi);
            }

            // lijst wordt naar voren gebracht
            m_BucListView.TabIndex = 0;
            m_BucListView.BringToFront();
            if (focusedItem != null)
            {
                // The index is read after the row has been added, so it is that row's position in
                // the list.
                m_BucListView.GaNaarItem(focusedItem.Index);
            }
        }
        #endregion

        #region OnLoad
        /// <summary> 
        /// Voer na tonen van het formulier de aanpassingen uit in het formulier
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.IsInDesignMode()) return;

            // Filling happens on load rather than in the constructor, and is skipped in the
            // designer.
            VulLijst();
            m_BucListView.Visible = true;
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BKiesUurloonDlg));
            SuspendLayout();
            resources.ApplyResources(cm_Ok, "cm_Ok");
            resources.ApplyResources(cm_Cancel, "cm_Cancel");
            resources.ApplyResources(this, "$this");
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = "BKiesUurloonDlg";
            ResumeLayout(false);
        }

        #endregion
    }
}
