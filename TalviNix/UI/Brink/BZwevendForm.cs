/*
 * Shows an existing control in its own floating window and gives it back when the window closes.
 * The constructor remembers the control's parent and dock style, then docks the control to fill
 * this form; OnFormClosed restores both. When the window is activated and the control holds a
 * BucGrid, the original parent form, if it is a BGridChild, makes its F10 view active.
 */
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL;

namespace TalviNix.UI.Brink;

/// <summary>
/// Een inplaatsing control in form.
/// </summary>
public partial class BZwevendForm : BForm
{
    readonly Control m_Control;
    readonly Control m_OrigParentControl;
    readonly DockStyle m_OrigDockStyle;

    public Control _Control { get => m_Control; }
    public Control _OrigParentControl { get => m_OrigParentControl; }


    public BZwevendForm(Control cntrl, string titel)
    {
        m_Control = cntrl;
        InitializeComponent();
        Icon = _client.Icon;

        m_OrigParentControl = m_Control.Parent;
        m_OrigDockStyle = m_Control.Dock;

        Load += OnFormLoad;
        FormClosed += OnFormClosed;

        Text = titel;
        ShowInTaskbar = true;

        m_Control.Dock = DockStyle.Fill;
        m_Control.Parent = this;
    }

    /// <summary>
    /// Depth-first search that returns the first BucGrid in the control or its descendants, or
    /// null.
    /// </summary>
    public BucGrid HeeftGrid(Control cntrl)
    {
        var ucGrid = cntrl as BucGrid;

        if (ucGrid == null)
        {
            foreach (Control ctrl in cntrl.Controls)
            {
                ucGrid = HeeftGrid(ctrl);
                if (ucGrid != null)
                    break;
            }
        }
        return ucGrid;
    }

    #region Eventhandlers

    void OnDeactivate(object sender, EventArgs e)
    {
        base.OnDeactivate(e);
    }

    void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        BewaarFormLocatie(false);

        // Moving the control back to its old parent takes it out of this form's controls, so it is
        // not disposed together with the form.
        m_Control.Dock = m_OrigDockStyle;
        m_Control.Parent = m_OrigParentControl;
    }

    void OnFormLoad(object sender, EventArgs e)
    {
        InstellenFormLocatie(false);
    }
    #endregion Eventhandlers

    #region Overrides

    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);

        if (HeeftGrid(m_Control) != null)
        {
            if (m_OrigParentControl.FindForm() is BGridChild bg)
                bg._UcInChild.SetActiefUc(EViewKey.F10);
        }
    }
    #endregion Overrides
}
