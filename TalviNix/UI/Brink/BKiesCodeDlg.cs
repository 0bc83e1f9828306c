/*
 * Shows a list of codes and lets the user pick one, returning it through _ZoekCode. The
 * constructor fills the list and preselects an entry from the typed search code. Both OK and a
 * double click store the selected item before the dialog closes.
 */
using System;
using System.Windows.Forms;
using TalviNix.UI.Properties;
using Infragistics.Win.UltraWinEditors;
using System.Linq;

namespace TalviNix.UI.Brink
{
    public class BKiesCodeDlg : BOkCancelDialog
    {
        protected string m_ZoekCode;
        protected ListBox m_ListBox;
        private System.ComponentModel.IContainer components;

        public string _ZoekCode => m_ZoekCode;

        [Obsolete("Is niet Obsolete: Constructor toegevoegd om de designer te laden, mag niet gebruikt worden voor andere redenen", true)]
        protected BKiesCodeDlg()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preselection looks for the first item whose first character equals the search code's
        /// first character and whose second character is a tab. For example, code "B" selects the
        /// first item like "B\tsomething". If nothing matches, foundIndex stays 0, so the first
        /// item is selected.
        /// </summary>
        public BKiesCodeDlg(string zoekCode, string[] items)
        {
            InitializeComponent();
            m_ZoekCode = zoekCode;

            m_ListBox.BeginUpdate();
            foreach (string item in items)
            {
                m_ListBox.Items.Add(item);
            }

            m_ListBox.EndUpdate();

            // Dit is wat al ingetypt is, mag meegekomen worden maar hoeft niet
            int index = 0;
            int foundIndex = 0;
            // A null or empty search code falls back to "?" so code[0] is always readable.
            string code = string.IsNullOrEmpty(m_ZoekCode) ? "?" : m_ZoekCode;
            foreach (string item in m_ListBox.Items)
            {
                if (item.Length > 1 && item[1] == '\t' && item[0] == code[0])
                {
                    foundIndex = index;
                    break;
                }
                index++;
            }

            // With an empty list, Count is 0 and no selection is set.
            if (foundIndex < m_ListBox.Items.Count)
            {
                m_ListBox.SelectedIndex = foundIndex;
            }
        }

        protected virtual void SelecteerTextEnExit()
        {
            // This replaces the search code with the full selected line, or with null when nothing
            // is selected.
            m_ZoekCode = m_ListBox.SelectedItem as string;
            DialogResult = DialogResult.OK;
        }

        private void m_ListBox_DoubleClick(object sender, EventArgs e)
        {
            SelecteerTextEnExit();
        }

        protected override void UitvoerenOk(object sender, EventArgs e)
        {
            SelecteerTextEnExit();
            // The selection is stored before the base handler runs.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BKiesCodeDlg));
            m_ListBox = new ListBox();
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
            // m_ListBox
            // 
            resources.ApplyResources(m_ListBox, "m_ListBox");
            m_ListBox.Name = "m_ListBox";
            m_ListBox.DoubleClick += new EventHandler(m_ListBox_DoubleClick);
            // 
            // BKiesCodeDlg
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(m_ListBox);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "BKiesCodeDlg";
            Controls.SetChildIndex(m_ListBox, 0);
            Controls.SetChildIndex(cm_Ok, 0);
            Controls.SetChildIndex(cm_Cancel, 0);
            ResumeLayout(false);
        }
    }
}
