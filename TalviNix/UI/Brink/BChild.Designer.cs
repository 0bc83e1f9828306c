namespace TalviNix.UI.Brink
{
	partial class BChild
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ImageList il_BChild;

		protected System.Windows.Forms.ImageList m_ImageList16x16;
		protected System.Windows.Forms.ImageList m_ImageList32x32;



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
            if( disposing && (components != null) )
            {

                components.Dispose();

            }
            base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( BChild ) );
            this.il_BChild = new System.Windows.Forms.ImageList( this.components );
            this.m_ImageList16x16 = new System.Windows.Forms.ImageList( this.components );
            this.m_ImageList32x32 = new System.Windows.Forms.ImageList( this.components );
            this.SuspendLayout();
            // 
            // il_BChild
            // 
            this.il_BChild.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.il_BChild.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( "il_BChild.ImageStream" ) ) );
            this.il_BChild.TransparentColor = System.Drawing.Color.Transparent;
            this.il_BChild.Images.SetKeyName( 0, "Trad3.ico" );
            this.il_BChild.Images.SetKeyName( 1, "BstAfdrukVoorbeeld.png" );
            this.il_BChild.Images.SetKeyName( 2, "BstAfdrukken.png" );
            // 
            // m_ImageList16x16
            // 
            this.m_ImageList16x16.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources( this.m_ImageList16x16, "m_ImageList16x16" );
            this.m_ImageList16x16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_ImageList32x32
            // 
            this.m_ImageList32x32.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources( this.m_ImageList32x32, "m_ImageList32x32" );
            this.m_ImageList32x32.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // BChild
            // 
            resources.ApplyResources( this, "$this" );
            this.Name = "BChild";
            this.ResumeLayout( false );

        }
		#endregion
	}
}
