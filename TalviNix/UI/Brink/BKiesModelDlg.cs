/*
 * A modal dialog that hosts a BucBeheerModellen control listing the document's meetstaat models
 * and lets the user choose one, which callers read from Model afterwards. The constructor builds
 * the hosted control, sizes it between the top margin and the OK button, fills it through
 * DocumentMeetstaatModellen, and adds it to the form. OnLoad then removes the list's context menu,
 * hooks DefaultAktie as the list's default action and hides the formatting part. OnVisibleChanged
 * hides the splitter and formatting part again each time the dialog becomes visible. The OK button
 * and the list's default action both end in DefaultAktie.
 */
using TalviNix.BL.Brink;
using TalviNix.UI.Extensions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public class BKiesModelDlg : BDialog
    {
        private Button cm_Ok;
        private Button cm_Cancel;
        private Container components;
        /// <summary>
        /// Stays null after Cancel, and also after OK when no item has focus or the focused item's
        /// Tag is not a BMeetstaatModel.
        /// </summary>
        public BMeetstaatModel Model { get { return m_Model; } }
        private BMeetstaatModel m_Model;
        private readonly BucBeheerModellen m_BucBeheerModellen;

        /// <summary>
        /// aantaldlgte is handed unchanged to the hosted control as BepaalAantalInDocument.
        /// </summary>
        public BKiesModelDlg(IMeetstaatModelVzl modelvzl, AantalInDocumentDlgte aantaldlgte)
        {
            // Must run first, because the initializer below reads cm_Ok.Top and the form's Width,
            // which only hold their resource values after this call.
            InitializeComponent();
            // UI Message geïmplementeerd bij BucBeheerModellen zelf... 
            m_BucBeheerModellen = new BucBeheerModellen(this, BucBeheerModellen.ESjabloonBeheer.DocMeetstaatModel, true)
            {
                Dock = System.Windows.Forms.DockStyle.None,
                Location = new System.Drawing.Point(8, 8),
                Width = this.Width - 24,
                Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right,
                Height = cm_Ok.Top - 16,
                TabIndex = 1,
                BepaalAantalInDocument = aantaldlgte
            };

            // The list is filled before the control is added to the form.
            m_BucBeheerModellen.DocumentMeetstaatModellen(modelvzl, null);
            this.Controls.Add(m_BucBeheerModellen);
        }

        /// <summary>
        /// Reads the focused item, not the selection. DialogResult is set to OK even when nothing
        /// is focused, so callers must still check Model for null.
        /// </summary>
        public void DefaultAktie(object sender, EventArgs e)
        {
            ListViewItem lvi = m_BucBeheerModellen._ListView.FocusedItem;
            if (lvi != null)
            {
                m_Model = lvi.Tag as BMeetstaatModel;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.IsInDesignMode()) return;

            m_BucBeheerModellen._ListView.ContextMenuStrip = null;
            // From here on, the list's default action confirms the dialog with the focused model.
            m_BucBeheerModellen._ListviewDefaultAktieDlgte = DefaultAktie;
            if(m_BucBeheerModellen._Label != null)
            {
                m_BucBeheerModellen._Label.BackColor = SystemColors.Control;
                m_BucBeheerModellen._Label.ForeColor = SystemColors.ControlText;
            }

            m_BucBeheerModellen._BucOpmaken.Visible = false;
            m_BucBeheerModellen.BreedteListviewKolomWijzigen();
        }

        protected void CmOkClick(object sender, EventArgs e)
        {
            // The OK button follows the same path as the list's default action.
            DefaultAktie(this, new EventArgs());
        }

        protected void CmCancelClick(object sender, EventArgs e)
        {
            // The button's DialogResult is already set to Cancel in InitializeComponent.
            Cm_Cancel_Click(sender, e);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                m_BucBeheerModellen.Visible = true;
                // Applied again on every show, on top of OnLoad hiding _BucOpmaken once.
                m_BucBeheerModellen._Splitter.Visible = m_BucBeheerModellen._Splitter.Enabled = false;
                m_BucBeheerModellen._BucOpmaken.Visible = m_BucBeheerModellen._BucOpmaken.Enabled = false;
            }
        }

        #region Methods
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code gegenereerd door de Windows Form Designer
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TalviNix.UI.Brink.BKiesModelDlg));
            this.cm_Ok = new System.Windows.Forms.Button();
            this.cm_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cm_Ok
            // 
            resources.ApplyResources(this.cm_Ok, "cm_Ok");
            this.cm_Ok.Name = "cm_Ok";
            this.cm_Ok.Click += new System.EventHandler(this.CmOkClick);
            // 
            // cm_Cancel
            // 
            resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
            this.cm_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cm_Cancel.Name = "cm_Cancel";
            this.cm_Cancel.Click += new System.EventHandler(this.CmCancelClick);
            // 
            // BKiesModelDlg
            // 
            this.AcceptButton = this.cm_Ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cm_Cancel;
            this.Controls.Add(this.cm_Cancel);
            this.Controls.Add(this.cm_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BKiesModelDlg";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
