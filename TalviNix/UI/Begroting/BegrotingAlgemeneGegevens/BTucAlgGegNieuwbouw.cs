/*
 * User control whose child controls and layout are all built by the constructor.
 */
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public partial class BTucAlgGegNieuwbouw : BUserControl
    {
        public BTucAlgGegNieuwbouw()
        {
            // Creates the child controls; their public accessors return null until this runs.
            InitializeComponent();
        }
    }
}
