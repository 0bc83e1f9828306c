using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.UI.Modulen.Project;

namespace TalviNix.UI.Modulen.Offertespiegel
{
    /// <summary>
    /// De regeltypes van de offertespiegel in het lint: koppen van niveau 1 tot 3, een normale
    /// regel en commentaar; een knop doet wat de gelijknamige keuze in het snelmenu doet.
    /// </summary>
    public class BTucSpiegelRegeltypes : BUserControl
    {
        private static readonly (string Key, string Tekst)[] s_Regeltypes =
        {
            ("ButtonKop1", "Kop 1"),
            ("ButtonKop2", "Kop 2"),
            ("ButtonKop3", "Kop 3"),
            ("Offertespiegel Normaal", "Normaal"),
            ("Commentaar", "Commentaar"),
        };

        public BTucSpiegelRegeltypes(bool visible)
        {
            Visible = visible;
            var knoppen = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            foreach (var (key, tekst) in s_Regeltypes)
            {
                var knop = new Button { Text = tekst, Tag = key, Size = new Size(150, 26) };
                knop.Click += Knop_Click;
                knoppen.Controls.Add(knop);
            }

            Controls.Add(knoppen);
            Size = new Size(160, 150);
        }

        /// <summary>
        /// Het projectvenster waarvan de offertespiegel de regels krijgt.
        /// </summary>
        public BTradProjectChild _ProjectChild { get; set; }

        private void Knop_Click(object sender, System.EventArgs e)
        {
            var key = (string)((Button)sender).Tag;
            var manager = IoC.Resolve<ITradClient>().ToolbarsManager;
            if (_ProjectChild == null || !manager.Tools.Exists(key))
            {
                return;
            }

            _ProjectChild.ToolClickOffertespiegel(this, new ToolClickEventArgs(manager.Tools[key], null));
        }
    }
}
