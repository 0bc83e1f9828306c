/*
 * Asks how a BMeetstaat should be copied and exposes the choice as _Optie. When intern is true all
 * four radio buttons are shown. Otherwise the two linking options are hidden, and
 * m_rbMetenKopieerNiets moves into the position of m_rbMetenKopieerKoppeling. Each button's
 * CheckedChanged event maps its sender to an EKopieerKoppeling value in m_Optie, so checking the
 * default in the constructor also sets that value. When cancelling is not allowed, the cancel
 * button and the window's control box are removed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Brink
{
    public class BMeetstaatKopieerOptieDlg : BOkCancelDialog
    {
        #region Private attributes
        private RadioButton m_rbMetenKopieerMeetstaat;
        private RadioButton m_rbMetenKopieerKoppeling;
        private RadioButton m_rbMetenKopieerNiets;
        private RadioButton m_rbMetenKoppelingOverschreven;
        private BMeetstaat.EKopieerKoppeling m_Optie;
        private IContainer components;
        #endregion Private attributes

        #region Properties
        public BMeetstaat.EKopieerKoppeling _Optie
        {
            get { return m_Optie; }
        }
        #endregion Properties

        #region Constructors
        public BMeetstaatKopieerOptieDlg(
            bool intern,
            BMeetstaat.EKopieerKoppeling verstekwaarde,
            bool magAnnuleren)
        {
            InitializeComponent();
            if (intern)
            {
                // Checked is set after InitializeComponent has wired CheckedChanged, so m_Optie
                // follows the preselection.
                switch (verstekwaarde)
                {
                    case BMeetstaat.EKopieerKoppeling.MeetstaatKopieeren: m_rbMetenKopieerMeetstaat.Checked = true; break;
                    case BMeetstaat.EKopieerKoppeling.MeetstaatKoppelen: m_rbMetenKopieerKoppeling.Checked = true; break;
                    case BMeetstaat.EKopieerKoppeling.MeetstaatAnders: m_rbMetenKopieerNiets.Checked = true; break;
                    case BMeetstaat.EKopieerKoppeling.MeetstaatKoppelenOverschreven: m_rbMetenKoppelingOverschreven.Checked = true; break;
                }
            }
            else
            {
                m_rbMetenKopieerKoppeling.Visible = false;
                m_rbMetenKoppelingOverschreven.Visible = false;
                m_rbMetenKopieerNiets.Location = m_rbMetenKopieerKoppeling.Location;
                // Only MeetstaatKopieeren and MeetstaatAnders can be preselected here. For any
                // other default no button is checked, and m_Optie keeps its default enum value.
                switch (verstekwaarde)
                {
                    case BMeetstaat.EKopieerKoppeling.MeetstaatKopieeren: m_rbMetenKopieerMeetstaat.Checked = true; break;
                    case BMeetstaat.EKopieerKoppeling.MeetstaatAnders: m_rbMetenKopieerNiets.Checked = true; break;
                }
            }

            if (!magAnnuleren)
            {
                // Without cancel, OK gets a resource caption and ControlBox is turned off, which
                // removes the title-bar buttons.
                cm_Cancel.Enabled = cm_Cancel.Visible = false;
                cm_Ok.Text = ProjectResources.BRB0251;
                ControlBox = false;
            }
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
        /// <summary>
        /// Maps the sender to its option without reading Checked, so m_Optie holds the option of
        /// whichever button raised the event last.
        /// </summary>
        private void m_Optie_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == m_rbMetenKopieerMeetstaat) m_Optie = BMeetstaat.EKopieerKoppeling.MeetstaatKopieeren;
            else if (sender == m_rbMetenKopieerKoppeling) m_Optie = BMeetstaat.EKopieerKoppeling.MeetstaatKoppelen;
            else if (sender == m_rbMetenKopieerNiets) m_Optie = BMeetstaat.EKopieerKoppeling.MeetstaatAnders;
            else if (sender == m_rbMetenKoppelingOverschreven) m_Optie = BMeetstaat.EKopieerKoppeling.MeetstaatKoppelenOverschreven;
        }

        /// <summary>
        /// cm_Ok and cm_Cancel come from BOkCancelDialog and only get resources here. Each
        /// SetChildIndex call moves its control to index 0 in turn, so cm_Cancel ends up first in
        /// the collection.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BMeetstaatKopieerOptieDlg));
            m_rbMetenKopieerMeetstaat = new RadioButton();
            m_rbMetenKopieerKoppeling = new RadioButton();
            m_rbMetenKopieerNiets = new RadioButton();
            m_rbMetenKoppelingOverschreven = new RadioButton();
            SuspendLayout();
            // 
            // cm_Ok
            // 
            resources.ApplyResources(cm_Ok, "cm_Ok");
            // 
            // cm_Cancel
            // 
            resources.ApplyResources(cm_Cancel, "cm_Cancel");
            // 
            // m_rbMetenKopieerMeetstaat
            // 
            resources.ApplyResources(m_rbMetenKopieerMeetstaat, "m_rbMetenKopieerMeetstaat");
            m_rbMetenKopieerMeetstaat.Name = "m_rbMetenKopieerMeetstaat";
            m_rbMetenKopieerMeetstaat.CheckedChanged += new EventHandler(m_Optie_CheckedChanged);
            // 
            // m_rbMetenKopieerKoppeling
            // 
            resources.ApplyResources(m_rbMetenKopieerKoppeling, "m_rbMetenKopieerKoppeling");
            m_rbMetenKopieerKoppeling.Name = "m_rbMetenKopieerKoppeling";
            m_rbMetenKopieerKoppeling.CheckedChanged += new EventHandler(m_Optie_CheckedChanged);
            // 
            // m_rbMetenKopieerNiets
            // 
            resources.ApplyResources(m_rbMetenKopieerNiets, "m_rbMetenKopieerNiets");
            m_rbMetenKopieerNiets.Name = "m_rbMetenKopieerNiets";
            m_rbMetenKopieerNiets.CheckedChanged += new EventHandler(m_Optie_CheckedChanged);
            // 
            // m_rbMetenKoppelingOverschreven
            // 
            resources.ApplyResources(m_rbMetenKoppelingOverschreven, "m_rbMetenKoppelingOverschreven");
            m_rbMetenKoppelingOverschreven.Name = "m_rbMetenKoppelingOverschreven";
            m_rbMetenKoppelingOverschreven.CheckedChanged += new EventHandler(m_Optie_CheckedChanged);
            // 
            // BMeetstaatKopieerOptieDlg
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(m_rbMetenKoppelingOverschreven);
            Controls.Add(m_rbMetenKopieerMeetstaat);
            Controls.Add(m_rbMetenKopieerKoppeling);
            Controls.Add(m_rbMetenKopieerNiets);
            Name = "BMeetstaatKopieerOptieDlg";
            Controls.SetChildIndex(m_rbMetenKopieerNiets, 0);
            Controls.SetChildIndex(m_rbMetenKopieerKoppeling, 0);
            Controls.SetChildIndex(m_rbMetenKopieerMeetstaat, 0);
            Controls.SetChildIndex(m_rbMetenKoppelingOverschreven, 0);
            Controls.SetChildIndex(cm_Ok, 0);
            Controls.SetChildIndex(cm_Cancel, 0);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Private methods
    }
}
