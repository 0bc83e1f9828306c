using System.ComponentModel;

namespace TalviNix.UI.Brink;
partial class BVrijeTabelChild
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(BVrijeTabelChild));
        // 
        // BVrijeTabelChild
        // 
        resources.ApplyResources(this, "$this");
        Name = "BVrijeTabelChild";
        ResumeLayout(false);
    }

    #endregion
}
