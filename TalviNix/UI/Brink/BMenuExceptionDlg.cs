/*
 * Shows an error dialog with a message label and a read-only text box holding the exception
 * message and stack trace. The Info button shows or hides that box and grows or shrinks the form
 * by the gap between the box's preferred height and its starting height. The single button closes
 * with Cancel on Enter or Escape.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
  public class BMenuExceptionDlg : BDialog
  {
    private readonly int m_DefaultHoogte;
    private IContainer components;
    private Button m_btnOk;
    private Button m_btnInfo;
    private Label m_lblMelding;
    private TextBox m_txbInfo;

    public BMenuExceptionDlg( string melding, string titel, string messageTekst, string stackTraceTekst )
    {
      InitializeComponent();
      Text = titel;
      m_lblMelding.Text = melding;
      m_txbInfo.Text = messageTekst + Environment.NewLine + stackTraceTekst;
      // Read after InitializeComponent has applied resources; the Info toggle measures form growth
      // against this height.
      m_DefaultHoogte = m_txbInfo.Height;
    }

    private void m_btnInfo_Click( object sender, EventArgs e )
    {
      AnchorStyles anchor = m_txbInfo.Anchor;
      // Anchoring to top-left only, until the anchor is restored, keeps the form resize from
      // stretching the box while its height is set.
      m_txbInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left;
      int num = m_txbInfo.PreferredSize.Height;
      if ( !m_txbInfo.Visible )
      {
        m_txbInfo.Visible = true;
        m_txbInfo.Height = num;
        Height += num - m_DefaultHoogte;
      }
      else
      {
        Height -= num - m_DefaultHoogte;
        m_txbInfo.Visible = false;
      }
      m_txbInfo.Anchor = anchor;
    }

    protected override void Dispose( bool disposing )
    {
      if ( disposing && components != null )
        components.Dispose();
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager( typeof( BMenuExceptionDlg ) );
      m_btnOk = new Button();
      m_btnInfo = new Button();
      m_lblMelding = new Label();
      m_txbInfo = new TextBox();
      SuspendLayout();
      //
      // m_btnOk
      //
      resources.ApplyResources( m_btnOk, "m_btnOk" );
      m_btnOk.DialogResult = DialogResult.Cancel;
      m_btnOk.Name = "m_btnOk";
      m_btnOk.UseVisualStyleBackColor = true;
      //
      // m_btnInfo
      //
      resources.ApplyResources( m_btnInfo, "m_btnInfo" );
      m_btnInfo.Name = "m_btnInfo";
      m_btnInfo.UseVisualStyleBackColor = true;
      m_btnInfo.Click += m_btnInfo_Click;
      //
      // m_lblMelding
      //
      resources.ApplyResources( m_lblMelding, "m_lblMelding" );
      m_lblMelding.Name = "m_lblMelding";
      //
      // m_txbInfo
      //
      resources.ApplyResources( m_txbInfo, "m_txbInfo" );
      m_txbInfo.Name = "m_txbInfo";
      m_txbInfo.ReadOnly = true;
      //
      // BMenuExceptionDlg
      //
      AcceptButton = m_btnOk;
      resources.ApplyResources( this, "$this" );
      CancelButton = m_btnOk;
      Controls.Add( m_txbInfo );
      Controls.Add( m_lblMelding );
      Controls.Add( m_btnInfo );
      Controls.Add( m_btnOk );
      FormBorderStyle = FormBorderStyle.Sizable;
      Name = "BMenuExceptionDlg";
      ResumeLayout( false );
      PerformLayout();
    }
  }
}
