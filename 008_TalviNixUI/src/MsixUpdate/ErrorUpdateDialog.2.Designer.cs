namespace TalviNix.UI.MsixUpdate;

partial class ErrorUpdateDialog
{
    private System.ComponentModel.IContainer components = null;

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
}
