/*
 * Holds a list of PictureBox controls filled by the caller, plus a no-photo label. AddPictureBox
 * removes every child control, the label included, and then adds the boxes currently in Pictures
 * in list order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    [ToolboxItem(false)]
    public partial class BucPictureBox : BUserControl
    {
        public BucPictureBox()
        {
            InitializeComponent();

            Pictures = new List<PictureBox>();
        }

        public IList<PictureBox> Pictures { get; }

        public Label _lblGeenFoto => m_lblGeenFoto;

        public void AddPictureBox()
        {
            Controls.Clear();

            for (int i = 0; i < Pictures.Count; i++)
            {
                Controls.AddRange(new Control[] { Pictures[i] });
            }
        }
    }
}
