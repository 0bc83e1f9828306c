using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Kies dialoog voor controlecodes
    /// </summary>
    public class BStuurcodeDlg : BKiesCodeDlg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BStuurcodeDlg(string zoekCode, string[] items)
            : base(zoekCode, items)
        {
            Text = ProjectResources.BRB0374;
        }

        /// <summary>
        /// Neem de gekozen code over en sluit de dialoog
        /// </summary>
        protected override void SelecteerTextEnExit()
        {
            // Items are expected as a one-character code, optionally followed by a tab and more
            // text.
            string selecteItem = this.m_ListBox.SelectedItem as string;
            if (selecteItem.Length > 0)
            {
                // A longer item without a tab in second place leaves the dialog open; a
                // one-character item is the code itself.
                if (selecteItem.Length > 1 && selecteItem[1] != '\t')
                    return;

                this.m_ZoekCode = selecteItem.Substring(0, 1);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
