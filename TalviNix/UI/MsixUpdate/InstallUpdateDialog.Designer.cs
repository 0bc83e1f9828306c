using Infragistics.Win.FormattedLinkLabel;

namespace TalviNix.UI.MsixUpdate;

partial class InstallUpdateDialog
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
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
    private System.Windows.Forms.Button restartNow;
    private System.Windows.Forms.Button restartLater;
    private System.Windows.Forms.Panel mainContentPanel;
    private System.Windows.Forms.Panel ButtonPanel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Panel warningPanel;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private UltraFormattedLinkLabel primaryLabel;
    private UltraFormattedLinkLabel secondaryLabel;

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallUpdateDialog));
            this.restartNow = new System.Windows.Forms.Button();
            this.restartLater = new System.Windows.Forms.Button();
            this.mainContentPanel = new System.Windows.Forms.Panel();
            this.secondaryLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.primaryLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.warningPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.mainContentPanel.SuspendLayout();
            this.warningPanel.SuspendLayout();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // restartNow
            // 
            resources.ApplyResources(this.restartNow, "restartNow");
            this.restartNow.Name = "restartNow";
            this.restartNow.UseVisualStyleBackColor = true;
            // 
            // restartLater
            // 
            resources.ApplyResources(this.restartLater, "restartLater");
            this.restartLater.Name = "restartLater";
            this.restartLater.UseVisualStyleBackColor = true;
            // 
            // mainContentPanel
            // 
            this.mainContentPanel.BackColor = System.Drawing.SystemColors.HighlightText;
            this.mainContentPanel.Controls.Add(this.secondaryLabel);
            this.mainContentPanel.Controls.Add(this.primaryLabel);
            this.mainContentPanel.Controls.Add(this.warningPanel);
            this.mainContentPanel.Controls.Add(this.label2);
            this.mainContentPanel.Controls.Add(this.ButtonPanel);
            resources.ApplyResources(this.mainContentPanel, "mainContentPanel");
            this.mainContentPanel.Name = "mainContentPanel";
            // 
            // secondaryLabel
            // 
            resources.ApplyResources(this.secondaryLabel, "secondaryLabel");
            this.secondaryLabel.Name = "secondaryLabel";
            this.secondaryLabel.SupportsZooming = false;
            this.secondaryLabel.TabStop = true;
            this.secondaryLabel.UseAppStyling = false;
            // 
            // primaryLabel
            // 
            resources.ApplyResources(this.primaryLabel, "primaryLabel");
            this.primaryLabel.Name = "primaryLabel";
            this.primaryLabel.SupportsZooming = false;
            this.primaryLabel.TabStop = true;
            this.primaryLabel.UseAppStyling = false;
            // 
            // warningPanel
            // 
            this.warningPanel.Controls.Add(this.label5);
            this.warningPanel.Controls.Add(this.label4);
            resources.ApplyResources(this.warningPanel, "warningPanel");
            this.warningPanel.Name = "warningPanel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonPanel.Controls.Add(this.restartLater);
            this.ButtonPanel.Controls.Add(this.restartNow);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Name = "ButtonPanel";
            // 
            // InstallUpdateDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.mainContentPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstallUpdateDialog";
            this.mainContentPanel.ResumeLayout(false);
            this.mainContentPanel.PerformLayout();
            this.warningPanel.ResumeLayout(false);
            this.warningPanel.PerformLayout();
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
    }
    #endregion
}
