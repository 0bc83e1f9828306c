/*
 * Base user control that applies font-based autoscaling with an 8.25-point regular font and a
 * default size of 129 by 130, and disposes its component container, if one exists, along with
 * itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public class BUserControl : UserControl
    {
        private IContainer components;

        public BUserControl()
            :base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code by designer
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Name = "BUserControl";
            this.Size = new System.Drawing.Size(129, 130);
            this.ResumeLayout(false);
        }
        #endregion Code by designer
    }
}
