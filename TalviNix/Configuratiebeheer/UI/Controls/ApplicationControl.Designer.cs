namespace TalviNix.Configuratiebeheer.UI.Controls
{
    partial class ApplicationControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationControl));
            this.upnlApplication = new Infragistics.Win.Misc.UltraPanel();
            this.ugbApplicationInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtApplicatieUserFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtApplicatieVersie = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblApplicatieUserFolder = new Infragistics.Win.Misc.UltraLabel();
            this.ulblApplicatieVersie = new Infragistics.Win.Misc.UltraLabel();
            this.ApplicatieErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.upnlApplication.ClientArea.SuspendLayout();
            this.upnlApplication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbApplicationInfo)).BeginInit();
            this.ugbApplicationInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtApplicatieUserFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtApplicatieVersie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicatieErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // upnlApplication
            // 
            // 
            // upnlApplication.ClientArea
            // 
            this.upnlApplication.ClientArea.Controls.Add(this.ugbApplicationInfo);
            resources.ApplyResources(this.upnlApplication, "upnlApplication");
            this.upnlApplication.Name = "upnlApplication";
            this.upnlApplication.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ugbApplicationInfo
            // 
            resources.ApplyResources(this.ugbApplicationInfo, "ugbApplicationInfo");
            this.ugbApplicationInfo.Controls.Add(this.utxtApplicatieUserFolder);
            this.ugbApplicationInfo.Controls.Add(this.utxtApplicatieVersie);
            this.ugbApplicationInfo.Controls.Add(this.ulblApplicatieUserFolder);
            this.ugbApplicationInfo.Controls.Add(this.ulblApplicatieVersie);
            this.ugbApplicationInfo.Name = "ugbApplicationInfo";
            this.ugbApplicationInfo.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // utxtApplicatieUserFolder
            // 
            resources.ApplyResources(this.utxtApplicatieUserFolder, "utxtApplicatieUserFolder");
            this.utxtApplicatieUserFolder.Name = "utxtApplicatieUserFolder";
            this.utxtApplicatieUserFolder.ReadOnly = true;
            this.utxtApplicatieUserFolder.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // utxtApplicatieVersie
            // 
            resources.ApplyResources(this.utxtApplicatieVersie, "utxtApplicatieVersie");
            this.utxtApplicatieVersie.Name = "utxtApplicatieVersie";
            this.utxtApplicatieVersie.ReadOnly = true;
            this.utxtApplicatieVersie.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ulblApplicatieUserFolder
            // 
            resources.ApplyResources(this.ulblApplicatieUserFolder, "ulblApplicatieUserFolder");
            this.ulblApplicatieUserFolder.Name = "ulblApplicatieUserFolder";
            this.ulblApplicatieUserFolder.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ulblApplicatieVersie
            // 
            resources.ApplyResources(this.ulblApplicatieVersie, "ulblApplicatieVersie");
            this.ulblApplicatieVersie.Name = "ulblApplicatieVersie";
            this.ulblApplicatieVersie.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ApplicatieErrorProvider
            // 
            this.ApplicatieErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ApplicatieErrorProvider.ContainerControl = this;
            // 
            // ApplicationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upnlApplication);
            this.Name = "ApplicationControl";
            this.upnlApplication.ClientArea.ResumeLayout(false);
            this.upnlApplication.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbApplicationInfo)).EndInit();
            this.ugbApplicationInfo.ResumeLayout(false);
            this.ugbApplicationInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtApplicatieUserFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtApplicatieVersie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicatieErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel upnlApplication;
        private Infragistics.Win.Misc.UltraGroupBox ugbApplicationInfo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtApplicatieUserFolder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtApplicatieVersie;
        private Infragistics.Win.Misc.UltraLabel ulblApplicatieUserFolder;
        private Infragistics.Win.Misc.UltraLabel ulblApplicatieVersie;
        private System.Windows.Forms.ErrorProvider ApplicatieErrorProvider;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
