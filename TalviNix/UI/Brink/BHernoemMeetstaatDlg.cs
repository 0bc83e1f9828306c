/*
 * Asks for a new description. Both text boxes start with the current description, and OK is
 * enabled only once the trimmed new text is non-empty and differs from the current one; after OK
 * the caller reads _NieuweOmschrijving.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Dialoog om een meetstaat of staatopnamen een andere omschrijving te geven.
    /// </summary>
    public class BHernoemMeetstaatDlg : BDialog
    {
        #region Private attributes
        private TextBox m_tbHuidigeOmschrijving;
        private TextBox m_tbNieuweOmschrijving;
        private Label m_lblHuidigeOmschrijving;
        private Label m_lblNieuweOmschrijving;
        private Button m_btnOK;
        private Button m_btnAnnuleren;
        private IContainer components;
        #endregion Private attributes

        #region Properties
        /// <summary>
        /// Geef de nieuwe omschrijving.
        /// </summary>
        public string _NieuweOmschrijving
        {
            // Returns the text untrimmed, even though the check that enables OK trims it.
            get { return m_tbNieuweOmschrijving.Text; }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="omschrijving">De huidige omschrijving</param>
        public BHernoemMeetstaatDlg(string omschrijving)
        {
            InitializeComponent();

            m_tbHuidigeOmschrijving.Text = m_tbNieuweOmschrijving.Text = omschrijving;
            // Stays disabled until an edit passes the check in m_tbNieuweOmschrijving_TextChanged.
            m_btnOK.Enabled = false;
        }
        #endregion Constructors

        #region Protected methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Protected methods

        #region Private methods
        private void cm_Ok_Click_HernoemMeetstaat(object sender, EventArgs e)
        {
            Cm_Ok_Click(sender, e);
        }

        private void cm_Cancel_Click_HernoemMeetstaat(object sender, EventArgs e)
        {
            Cm_Cancel_Click(sender, e);
        }

        /// <summary>
        /// Tekst in m_tbNieuweOmschrijving is gewijzigd
        /// </summary>
        private void m_tbNieuweOmschrijving_TextChanged(object sender, EventArgs e)
        {
            string s = m_tbNieuweOmschrijving.Text.Trim();
            // The trimmed text is compared with the untrimmed current text. Example: current "A"
            // and new " A " trims to "A", which is equal, so OK stays disabled.
            bool v = (s.Length > 0) && (s != m_tbHuidigeOmschrijving.Text);

            m_btnOK.Enabled = v;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BHernoemMeetstaatDlg));
            m_tbHuidigeOmschrijving = new TextBox();
            m_tbNieuweOmschrijving = new TextBox();
            m_lblHuidigeOmschrijving = new Label();
            m_lblNieuweOmschrijving = new Label();
            m_btnOK = new Button();
            m_btnAnnuleren = new Button();
            SuspendLayout();
            // 
            // m_tbHuidigeOmschrijving
            // 
            resources.ApplyResources(m_tbHuidigeOmschrijving, "m_tbHuidigeOmschrijving");
            m_tbHuidigeOmschrijving.Name = "m_tbHuidigeOmschrijving";
            // 
            // m_tbNieuweOmschrijving
            // 
            resources.ApplyResources(m_tbNieuweOmschrijving, "m_tbNieuweOmschrijving");
            m_tbNieuweOmschrijving.Name = "m_tbNieuweOmschrijving";
            m_tbNieuweOmschrijving.TextChanged += new EventHandler(m_tbNieuweOmschrijving_TextChanged);
            // 
            // m_lblHuidigeOmschrijving
            // 
            resources.ApplyResources(m_lblHuidigeOmschrijving, "m_lblHuidigeOmschrijving");
            m_lblHuidigeOmschrijving.Name = "m_lblHuidigeOmschrijving";
            // 
            // m_lblNieuweOmschrijving
            // 
            resources.ApplyResources(m_lblNieuweOmschrijving, "m_lblNieuweOmschrijving");
            m_lblNieuweOmschrijving.Name = "m_lblNieuweOmschrijving";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(m_btnOK, "m_btnOK");
            m_btnOK.Name = "m_btnOK";
            m_btnOK.Click += new EventHandler(cm_Ok_Click_HernoemMeetstaat);
            // 
            // m_btnAnnuleren
            // 
            m_btnAnnuleren.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(m_btnAnnuleren, "m_btnAnnuleren");
            m_btnAnnuleren.Name = "m_btnAnnuleren";
            m_btnAnnuleren.Click += new EventHandler(cm_Cancel_Click_HernoemMeetstaat);
            // 
            // BHernoemMeetstaatDlg
            // 
            AcceptButton = m_btnOK;
            resources.ApplyResources(this, "$this");
            CancelButton = m_btnAnnuleren;
            Controls.Add(m_btnAnnuleren);
            Controls.Add(m_btnOK);
            Controls.Add(m_lblNieuweOmschrijving);
            Controls.Add(m_lblHuidigeOmschrijving);
            Controls.Add(m_tbNieuweOmschrijving);
            Controls.Add(m_tbHuidigeOmschrijving);
            Name = "BHernoemMeetstaatDlg";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Private methods
    }
}
