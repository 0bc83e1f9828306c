/*
 * Shows a message dialog with up to two text labels and four buttons. Callers address the buttons
 * by index through GeefControl to change their text and width, visibility or horizontal position,
 * and an out-of-range index is ignored. ZetHoogte resizes both labels and the dialog.
 * ZetMessageBoxStyle turns the dialog into one centered message above the buttons. These setters
 * work from the current layout, so call order matters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

#nullable enable

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Dialoog met vier knoppen: Yes, YesToAll, No en Cancel.
    /// Z.o.z. kunnen de knoppen verborgen worden en hun teksten worden veranderd.
    /// </summary>
    public class BYesAllNoCancelDlg : BDialog
    {
        private System.Windows.Forms.Button cm_Yes;
        private System.Windows.Forms.Button cm_YesAll;
        private System.Windows.Forms.Button cm_No;
        private System.Windows.Forms.Button cm_Cancel;
        private System.Windows.Forms.Label m_lbMsg1;
        private System.Windows.Forms.Label m_lbMsg2;
        private IContainer components;

        public string _Titel
        {
            get { return Text; }
            set { Text = value; }
        }
        public string _Msg1
        {
            get { return m_lbMsg1.Text; }
            set { m_lbMsg1.Text = value; }
        }
        public string _Msg2
        {
            get { return m_lbMsg2.Text; }
            set { m_lbMsg2.Text = value; }
        }
        public Label _lbMsg1
        {
            get { return m_lbMsg1; }
        }
        public Label _lbMsg2
        {
            get { return m_lbMsg2; }
        }

        public BYesAllNoCancelDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index map: 0 is Yes, 1 is YesAll, 2 is No and 3 is Cancel. Any other value returns null,
        /// and every caller then does nothing.
        /// </summary>
        private Control? GeefControl(int index)
        {
            switch (index)
            {
                case 0:
                    return cm_Yes;
                case 1:
                    return cm_YesAll;
                case 2:
                    return cm_No;
                case 3:
                    return cm_Cancel;
                default:
                    return null;
            }
        }

        public void ZetTekst(int index, string tekst, int breedte)
        {
            Control? c = GeefControl(index);
            if (c != null)
            {
                c.Text = tekst;
                // A width of 0 or less keeps the current width, so the text alone can be changed.
                if (breedte > 0)
                {
                    c.Width = breedte;
                }
            }
        }

        public void ZetHoogte(int msg1h, int msg2h, int dialoogh)
        {
            // hmod is how much msg1 shrank, and msg2 moves up by the same amount to keep the gap.
            // For example, msg1 going from 40 to 24 gives hmod 16, so msg2's Top goes from 60 to
            // 44. A taller msg1 gives a negative hmod and moves msg2 down.
            int hmod = m_lbMsg1.Height - msg1h;
            m_lbMsg1.Height = msg1h;

            m_lbMsg2.Top -= hmod;
            m_lbMsg2.Height = msg2h;

            Height = dialoogh;
        }

        public void ZetZichtbaar(int index, bool zichtbaar)
        {
            Control? c = GeefControl(index);
            if (c != null)
            {
                c.Visible = zichtbaar;
            }
        }

        public void ZetMessageBoxStyle(int breedte, int hoogte)
        {
            // -1 keeps the current width or height.
            if (breedte != -1)
                Width = breedte;
            if (hoogte != -1)
                Height = hoogte;

            m_lbMsg2.Visible = false;
            m_lbMsg1.BackColor = System.Drawing.SystemColors.Window;
            m_lbMsg1.Location = new System.Drawing.Point(0, 0);
            m_lbMsg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_lbMsg1.Width = ClientSize.Width;
            // The label is sized after the width and height are applied, leaving room for cm_Yes's
            // height plus 16 pixels at the bottom. cm_Yes's height is used even when that button
            // is hidden.
            m_lbMsg1.Height = ClientSize.Height - cm_Yes.Height - 16;
            // Anchoring on all four sides keeps the label filling the area when the dialog is
            // resized later.
            m_lbMsg1.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left;
        }

        /// <summary>
        /// Moves only c, never v, so that at least rand pixels separate the two buttons. If the gap
        /// is already larger, c does not move.
        /// </summary>
        public void ZetPositie(int index, int tovIndex)
        {
            Control? c = GeefControl(index);
            Control? v = GeefControl(tovIndex);
            if ((c != null) && (v != null))
            {
                // Horizontale afstand tot de rand
                int rand = cm_Yes.Location.X;

                // Bereken de te corrigeren afstand voor c.
                int diff;
                // Left case: with v.X=200, c.X=120, c.Width=75 and rand=10, the gap is 5, so diff
                // is -5 and c moves to 115. Right case: with v.X=100, v.Width=75, c.X=180 and
                // rand=10, diff is 175-180+10=5, so c moves to 185.
                if (c.Location.X < v.Location.X)
                {
                    // c staat links van v: naar links verschuiven
                    diff = Math.Min(0, v.Location.X - (c.Location.X + c.Size.Width) - rand);
                }
                else
                {
                    // c staat rechts van v: naar rechts verschuiven
                    diff = Math.Max(0, v.Location.X + v.Size.Width - c.Location.X + rand);
                }

                // Leg c de nieuwe positie op
                c.Location = new System.Drawing.Point(c.Location.X + diff, c.Location.Y);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is cm_No, so Enter answers No, while Escape maps to Cancel. cm_YesAll
        /// returns DialogResult.OK, which is how a caller tells YesAll apart from Yes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BYesAllNoCancelDlg));
            cm_Yes = new Button();
            cm_YesAll = new Button();
            cm_No = new Button();
            cm_Cancel = new Button();
            m_lbMsg1 = new Label();
            m_lbMsg2 = new Label();
            SuspendLayout();
            //
            // cm_Yes
            //
            resources.ApplyResources(cm_Yes, "cm_Yes");
            cm_Yes.DialogResult = DialogResult.Yes;
            cm_Yes.Name = "cm_Yes";
            //
            // cm_YesAll
            //
            resources.ApplyResources(cm_YesAll, "cm_YesAll");
            cm_YesAll.DialogResult = DialogResult.OK;
            cm_YesAll.Name = "cm_YesAll";
            //
            // cm_No
            //
            resources.ApplyResources(cm_No, "cm_No");
            cm_No.DialogResult = DialogResult.No;
            cm_No.Name = "cm_No";
            //
            // cm_Cancel
            //
            resources.ApplyResources(cm_Cancel, "cm_Cancel");
            cm_Cancel.DialogResult = DialogResult.Cancel;
            cm_Cancel.Name = "cm_Cancel";
            //
            // m_lbMsg1
            //
            resources.ApplyResources(m_lbMsg1, "m_lbMsg1");
            m_lbMsg1.Name = "m_lbMsg1";
            //
            // m_lbMsg2
            //
            resources.ApplyResources(m_lbMsg2, "m_lbMsg2");
            m_lbMsg2.Name = "m_lbMsg2";
            //
            // BYesAllNoCancelDlg
            //
            AcceptButton = cm_No;
            resources.ApplyResources(this, "$this");
            CancelButton = cm_Cancel;
            Controls.Add(m_lbMsg2);
            Controls.Add(m_lbMsg1);
            Controls.Add(cm_Cancel);
            Controls.Add(cm_No);
            Controls.Add(cm_YesAll);
            Controls.Add(cm_Yes);
            Name = "BYesAllNoCancelDlg";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
