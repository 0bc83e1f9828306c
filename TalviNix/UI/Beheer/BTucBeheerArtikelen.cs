/*
 * Placeholder management panel that shows only a fixed bold italic label. Dispose releases the
 * designer container when one exists.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Beheer
{
    public class BTucBeheerArtikelen: BucTitel
    {
        private Label label1;
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public BTucBeheerArtikelen(BucBeheerWeergave parent)
        {
            InitializeComponent();

            // The control adds itself to the given parent and fills it, so callers need not place
            // it.
            parent.Controls.Add (this);
            this.Dock = DockStyle.Fill;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(48, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 176);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dit is UserControl BTucBeheerArtikelen (nog niet uitgewerkt)";
            // 
            // BTucBeheerArtikelen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.label1);
            this.Name = "BTucBeheerArtikelen";
            this.Size = new System.Drawing.Size(520, 352);
            this.ResumeLayout(false);
        }
    } // sluit class BTucBeheerArtikelen
}
