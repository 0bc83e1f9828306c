namespace TalviNix.UI.Brink
{
    partial class BKopVoetChild
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BKopVoetChild));
            SuspendLayout();
            // 
            // m_ImageList16x16
            // 
            resources.ApplyResources(m_ImageList16x16, "m_ImageList16x16");
            m_ImageList16x16.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("m_ImageList16x16.ImageStream");
            m_ImageList16x16.Images.SetKeyName(0, "Voorblad.png");
            m_ImageList16x16.Images.SetKeyName(1, "Kop pagina 1.png");
            m_ImageList16x16.Images.SetKeyName(2, "Kop alle paginas.png");
            m_ImageList16x16.Images.SetKeyName(3, "Voet pagina 1.png");
            m_ImageList16x16.Images.SetKeyName(4, "Voet alle paginas.png");
            m_ImageList16x16.Images.SetKeyName(5, "KopEnVoetTeksten16.png");
            // 
            // m_ImageList32x32
            // 
            resources.ApplyResources(m_ImageList32x32, "m_ImageList32x32");
            m_ImageList32x32.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("m_ImageList32x32.ImageStream");
            m_ImageList32x32.Images.SetKeyName(0, "Voorblad.png");
            m_ImageList32x32.Images.SetKeyName(1, "Kop pagina 1.png");
            m_ImageList32x32.Images.SetKeyName(2, "Kop alle paginas.png");
            m_ImageList32x32.Images.SetKeyName(3, "Voet pagina 1.png");
            m_ImageList32x32.Images.SetKeyName(4, "Voet alle paginas.png");
            m_ImageList32x32.Images.SetKeyName(5, "KopEnVoetTeksten.png");
            // 
            // BKopVoetChild
            // 
            resources.ApplyResources(this, "$this");
            Name = "BKopVoetChild";
            ResumeLayout(false);
        }
    }
}
