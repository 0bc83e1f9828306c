/*
 * Makes every numeric editor added directly to this control select all its text when it gets
 * focus, so typing replaces the whole value.
 */
namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public partial class BTucAlgGegOnderhoud : TalviNix.UI.Brink.BUserControl
    {
        public BTucAlgGegOnderhoud()
        {
            InitializeComponent();

            // Only direct children are scanned, so this must run after InitializeComponent has
            // filled Controls.
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is Infragistics.Win.UltraWinEditors.UltraNumericEditor une)
                {
                    une.GotFocus += Une_GotFocus;
                }
            }
        }

        private void Une_GotFocus(object sender, System.EventArgs e)
        {
            if (sender is Infragistics.Win.UltraWinEditors.UltraNumericEditor une)
            {
                une.SelectAll();
            }
        }
    }
}
