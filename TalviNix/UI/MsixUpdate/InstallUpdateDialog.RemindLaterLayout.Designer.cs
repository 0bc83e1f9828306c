namespace TalviNix.UI.MsixUpdate
{
    partial class InstallUpdateDialog
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button OkBtn;

		private System.Windows.Forms.Button cancelBtn;

		private System.Windows.Forms.Panel mainContentPanel;

		private System.Windows.Forms.Label releaseNotesCaptionLabel;

		private System.Windows.Forms.RichTextBox releaseNotesRichTextBox;

		private System.Windows.Forms.Panel ButtonPanel;

		private Infragistics.Win.UltraWinEditors.UltraRadioButton remindLaterRb;

		private Infragistics.Win.UltraWinEditors.UltraRadioButton installNowRb;

		private System.Windows.Forms.Panel versionPanel;

		private System.Windows.Forms.Label newVersionLabel;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Panel panel2;

		private System.Windows.Forms.Label label2;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallUpdateDialog));
			this.OkBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.mainContentPanel = new System.Windows.Forms.Panel();
			this.releaseNotesCaptionLabel = new System.Windows.Forms.Label();
			this.releaseNotesRichTextBox = new System.Windows.Forms.RichTextBox();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.remindLaterRb = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
			this.installNowRb = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
			this.versionPanel = new System.Windows.Forms.Panel();
			this.newVersionLabel = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.mainContentPanel.SuspendLayout();
			this.ButtonPanel.SuspendLayout();
			this.versionPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.OkBtn, "OkBtn");
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.mainContentPanel.BackColor = System.Drawing.SystemColors.HighlightText;
			this.mainContentPanel.Controls.Add(this.panel2);
			this.mainContentPanel.Controls.Add(this.ButtonPanel);
			this.mainContentPanel.Controls.Add(this.releaseNotesRichTextBox);
			this.mainContentPanel.Controls.Add(this.releaseNotesCaptionLabel);
			resources.ApplyResources(this.mainContentPanel, "mainContentPanel");
			this.mainContentPanel.Name = "mainContentPanel";
			resources.ApplyResources(this.releaseNotesCaptionLabel, "releaseNotesCaptionLabel");
			this.releaseNotesCaptionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.releaseNotesCaptionLabel.Name = "releaseNotesCaptionLabel";
			this.releaseNotesRichTextBox.BackColor = System.Drawing.SystemColors.HighlightText;
			this.releaseNotesRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.releaseNotesRichTextBox.CausesValidation = false;
			this.releaseNotesRichTextBox.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.releaseNotesRichTextBox, "releaseNotesRichTextBox");
			this.releaseNotesRichTextBox.Name = "releaseNotesRichTextBox";
			this.releaseNotesRichTextBox.ReadOnly = true;
			this.ButtonPanel.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonPanel.Controls.Add(this.remindLaterRb);
			this.ButtonPanel.Controls.Add(this.installNowRb);
			this.ButtonPanel.Controls.Add(this.label2);
			this.ButtonPanel.Controls.Add(this.cancelBtn);
			this.ButtonPanel.Controls.Add(this.OkBtn);
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			this.ButtonPanel.Name = "ButtonPanel";
			resources.ApplyResources(this.remindLaterRb, "remindLaterRb");
			this.remindLaterRb.Name = "remindLaterRb";
			resources.ApplyResources(this.installNowRb, "installNowRb");
			this.installNowRb.Name = "installNowRb";
			this.versionPanel.Controls.Add(this.newVersionLabel);
			resources.ApplyResources(this.versionPanel, "versionPanel");
			this.versionPanel.Name = "versionPanel";
			resources.ApplyResources(this.newVersionLabel, "newVersionLabel");
			this.newVersionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.newVersionLabel.Name = "newVersionLabel";
			this.panel1.Controls.Add(this.versionPanel);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.panel2.Controls.Add(this.panel1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Name = "label2";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.Controls.Add(this.mainContentPanel);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "InstallUpdateDialog";
			base.ShowIcon = false;
			this.mainContentPanel.ResumeLayout(false);
			this.mainContentPanel.PerformLayout();
			this.ButtonPanel.ResumeLayout(false);
			this.ButtonPanel.PerformLayout();
			this.versionPanel.ResumeLayout(false);
			this.versionPanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
