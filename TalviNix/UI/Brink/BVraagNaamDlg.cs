/*
 * Asks for a name in one text box that starts with a given value, and returns the edited text
 * through _Naam. OK is refused with a message while the text still equals the starting value,
 * unless duplicates were allowed. Cancel's DialogResult is set to None in InitializeComponent.
 */
using System;

#nullable enable

namespace TalviNix.UI.Brink
{
    public class BVraagNaamDlg : BOkCancelDialog
    {
        private System.Windows.Forms.TextBox m_tbNaam;
        private readonly string m_OrgNaam;
        private readonly bool m_DuplicaatToegestaan;
        private System.ComponentModel.IContainer? components = null;

        public string _Naam => m_tbNaam.Text;

        public BVraagNaamDlg(string titel, string naam, int maxlengte, int dlgbreedte)
            : base()
        {
            InitializeComponent();                       // De designer functie
            Text = titel;
            m_OrgNaam = naam;
            m_tbNaam.Text = naam;
            m_tbNaam.MaxLength = maxlengte;
            Width = dlgbreedte;
        }

        /// <summary>
        /// The four-argument constructor leaves m_DuplicaatToegestaan false. This overload chains
        /// to it and then sets the flag, which is allowed for a readonly field inside a
        /// constructor.
        /// </summary>
        public BVraagNaamDlg(string titel, string naam, int maxlengte, int dlgbreedte, bool duplicaatToegestaan)
            : this(titel, naam, maxlengte, dlgbreedte)
        {
            m_DuplicaatToegestaan = duplicaatToegestaan;
        }

        protected override void UitvoerenOk(object sender, EventArgs e)
        {
            // String == is ordinal and case-sensitive, so changing only the letter case counts as
            // a different name.
            if ((m_tbNaam.Text == m_OrgNaam) && (!m_DuplicaatToegestaan))
            {
                ToonMeldingStr(ProjectResources.BRB0694);
                // Returning before base.UitvoerenOk skips the base OK handling after the message
                // is shown.
                return;
            }
            base.UitvoerenOk(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BVraagNaamDlg));
            m_tbNaam = new System.Windows.Forms.TextBox();
            SuspendLayout();
            //
            // cm_Ok
            //
            resources.ApplyResources(cm_Ok, "cm_Ok");
            //
            // cm_Cancel
            //
            cm_Cancel.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(cm_Cancel, "cm_Cancel");
            //
            // m_tbNaam
            //
            resources.ApplyResources(m_tbNaam, "m_tbNaam");
            m_tbNaam.Name = "m_tbNaam";
            //
            // BVraagNaamDlg
            //
            resources.ApplyResources(this, "$this");
            Controls.Add(m_tbNaam);
            Name = "BVraagNaamDlg";
            Controls.SetChildIndex(m_tbNaam, 0);
            Controls.SetChildIndex(cm_Ok, 0);
            Controls.SetChildIndex(cm_Cancel, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
