namespace TalviNix.UI.MsixUpdate
{
	partial class NoUpdateDialog
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button okBtn;

		private System.Windows.Forms.Panel mainContentPanel;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Panel ButtonPanel;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TalviNix.UI.MsixUpdate.NoUpdateDialog));
			this.okBtn = new System.Windows.Forms.Button();
			this.mainContentPanel = new System.Windows.Forms.Panel();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.mainContentPanel.SuspendLayout();
			this.ButtonPanel.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.okBtn, "okBtn");
			this.okBtn.Name = "okBtn";
			this.okBtn.UseVisualStyleBackColor = true;
			this.mainContentPanel.BackColor = System.Drawing.SystemColors.HighlightText;
			this.mainContentPanel.Controls.Add(this.ButtonPanel);
			this.mainContentPanel.Controls.Add(this.label1);
			resources.ApplyResources(this.mainContentPanel, "mainContentPanel");
			this.mainContentPanel.Name = "mainContentPanel";
			this.ButtonPanel.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonPanel.Controls.Add(this.okBtn);
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			this.ButtonPanel.Name = "ButtonPanel";
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Name = "label1";
			this.label1.UseMnemonic = false;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.mainContentPanel);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "NoUpdateDialog";
			base.ShowIcon = false;
			this.mainContentPanel.ResumeLayout(false);
			this.mainContentPanel.PerformLayout();
			this.ButtonPanel.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
