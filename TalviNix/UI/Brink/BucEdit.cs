/*
 * Percentage text box that replaces whichever of '.' and ',' is not the current decimal separator
 * with the one IBStatics reports, and puts "0" back when the field is left empty.
 */
namespace TalviNix.UI.Brink;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;

public class BucEdit : BUserControl
{
    private TextBox m_txtEdit;
    private Label m_lblProcent;
    private System.ComponentModel.Container components;

    private readonly IBStatics _statics = IoC.Resolve<IBStatics>();

    public string _Text
    {
        get { return m_txtEdit.Text; }
        set { m_txtEdit.Text = value; }
    }

    public bool _Visible
    {
        get { return m_txtEdit.Visible; }
        set { m_txtEdit.Visible = value; }
    }

    public BucEdit()
    {
        InitializeComponent();
    }

    private void TextBox_TextChanged(object sender, EventArgs e)
    {
        string scheidingsteken = _statics.DecScheidingsteken();
        string afwijkendScheidingsteken = scheidingsteken == "." ? "," : ".";
        if (m_txtEdit.Text.Length > 0)
        {
            int posend = m_txtEdit.Text.IndexOf(afwijkendScheidingsteken);
            // posend > 0 skips a separator at index 0, so ".5" stays as typed. With separator ","
            // and input "12.5", posend is 2, the text becomes "12,5" and the caret goes to 3.
            // Setting Text raises this handler again, which then finds nothing to replace.
            if (posend > 0)
            {
                m_txtEdit.Text = m_txtEdit.Text.Replace(afwijkendScheidingsteken, scheidingsteken);
                m_txtEdit.SelectionStart = posend + 1;
            }
        }
    }

    private void TxtEdit_Leave(object sender, EventArgs e)
    {
        if (m_txtEdit.Text.Length == 0)
        {
            m_txtEdit.Text = "0";
        }

        m_txtEdit.SelectAll();
    }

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
        m_txtEdit = new TextBox();
        m_lblProcent = new Label();
        SuspendLayout();
        //
        // m_txtEdit
        //
        m_txtEdit.Location = new Point(0, 0);
        m_txtEdit.Name = "m_txtEdit";
        m_txtEdit.Size = new Size(64, 20);
        m_txtEdit.TabIndex = 0;
        m_txtEdit.Text = "0";
        m_txtEdit.TextChanged += TextBox_TextChanged;
        m_txtEdit.Leave += TxtEdit_Leave;
        //
        // m_lblProcent
        //
        m_lblProcent.FlatStyle = FlatStyle.System;
        m_lblProcent.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
        m_lblProcent.Location = new Point(72, 0);
        m_lblProcent.Name = "m_lblProcent";
        m_lblProcent.Size = new Size(14, 20);
        m_lblProcent.TabIndex = 1;
        m_lblProcent.Text = "%";
        m_lblProcent.TextAlign = ContentAlignment.MiddleCenter;
        //
        // BucEdit
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        Controls.Add(m_lblProcent);
        Controls.Add(m_txtEdit);
        Name = "BucEdit";
        Size = new Size(104, 24);
        ResumeLayout(false);
        PerformLayout();
    }
}
