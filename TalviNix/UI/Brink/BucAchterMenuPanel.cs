/*
 * Shows a title label above a panel that hosts a single child control at a time. The constructor
 * builds the designer layout, swaps the label font for a 16-pixel one of the same family, and then
 * sets the title text. Assigning _Control replaces the panel's child and docks it to fill the
 * panel. RemoveTitel drops the label and moves the panel up.
 */
using Infragistics.Win;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

public class BucAchterMenuPanel : BUserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelControl;
    private System.Windows.Forms.Label lblTitel;

    public BucAchterMenuPanel(string titel)
    {
        Initialize();
        // The title is set after Initialize because lblTitel exists only once InitializeComponent
        // has run.
        _Titel = titel;
    }

    private void Initialize()
    {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();

        // Only the family name of the designer font is kept; its 28-point size is replaced by 16
        // pixels.
        FontFamily fontFamily = new FontFamily(lblTitel.Font.FontFamily.Name);
        lblTitel.Font = new Font(fontFamily, 16, FontStyle.Regular, GraphicsUnit.Pixel);
    }



    public void RemoveTitel()
    {
        // After the first call lblTitel is null, so later calls do nothing.
        if (lblTitel != null)
        {
            Controls.Remove(lblTitel);
            lblTitel = null;
            panelControl.Location = new Point(0, 20);
        }
    }

    public string _Titel
    {
        set { lblTitel.Text = value; }
        get { return lblTitel.Text; }
    }
    public Control _Control
    {
        set
        {
            Control control = value;
            // Assigning the control that is already hosted changes nothing; any other control
            // first removes the previous child from the panel.
            if (panelControl.Controls.Contains(control) == false)
            {
                panelControl.Controls.Clear();
                panelControl.Controls.Add(control);
                control.Dock = DockStyle.Fill;
                control.Visible = true;
            }
        }
        get
        {
            // The getter returns the hosted control only when the panel holds exactly one child,
            // and null when it is empty.
            if (panelControl.Controls.Count == 1)
            {
                return panelControl.Controls[0];
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            panelControl = new Panel();
            lblTitel = new Label();
            SuspendLayout();
            // 
            // panelControl
            // 
            panelControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            panelControl.Location = new Point(3, 103);
            panelControl.Name = "panelControl";
            panelControl.Size = new Size(194, 94);
            panelControl.TabIndex = 1;
            // 
            // lblTitel
            // 
            lblTitel.AutoSize = true;
            lblTitel.Font = new Font("Microsoft Sans Serif", 28F, FontStyle.Regular, GraphicsUnit.Point);
            lblTitel.ForeColor = SystemColors.ControlText;
            lblTitel.Location = new Point(0, 77);
            lblTitel.Name = "lblTitel";
            lblTitel.Size = new Size(92, 44);
            lblTitel.TabIndex = 2;
            lblTitel.Text = "Titel";
            // 
            // BucAchterMenuPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblTitel);
            Controls.Add(panelControl);
            Name = "BucAchterMenuPanel";
            Size = new Size(200, 200);
            ResumeLayout(false);
            PerformLayout();
    }
}
