namespace TalviNix.UI.Brink
{
    partial class BucPictureBox
    {
        private System.Windows.Forms.Label m_lblGeenFoto;
        private System.ComponentModel.Container components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucPictureBox));
            this.m_lblGeenFoto = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_lblGeenFoto
            // 
            resources.ApplyResources(this.m_lblGeenFoto, "m_lblGeenFoto");
            this.m_lblGeenFoto.Name = "m_lblGeenFoto";
            this.m_lblGeenFoto.UseMnemonic = false;
            // 
            // BucPictureBox
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_lblGeenFoto);
            this.Name = "BucPictureBox";
            this.ResumeLayout(false);
        }
    }
}
