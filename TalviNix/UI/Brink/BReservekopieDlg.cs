/*
 * A modal dialog that shows an original file path and a backup path from an IReserveKopie and lets
 * the user edit a backup interval in minutes and a mode chosen with two check boxes. The caller
 * passes the starting interval and mode to the constructor. OnLoad fills the controls and starts a
 * timer that presses OK or Cancel when it runs out. OnClosed writes the control values back to
 * _Interval and _Opties for the caller to read after the dialog closes. For a SQL Server database
 * the backup path row is hidden and the captions are swapped.
 */
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace TalviNix.UI.Brink
{
  public sealed partial class BReservekopieDlg : BDialog
  {
    private UltraCheckEditor m_Rescb_AutoDialoog;
    private UltraCheckEditor m_Rescb_GeenDialoog;
    private UltraNumericEditor m_Resud_Minuten;
    private UltraLabel m_Reslb_Minuten;
    private UltraButton cm_Ok;
    private UltraButton cm_Cancel;
    private UltraLabel m_lbOrigineel;
    private UltraLabel m_lbReservekopie;
    private UltraLabel m_tbReservekopie;
    private UltraLabel m_tbOrigineel;
    private UltraLabel label1;
    /// <summary>
    /// Used only in OnLoad, to fetch the two displayed paths.
    /// </summary>
    private readonly IReserveKopie m_ReserveKopie;
    /// <summary>
    /// _Interval and _Opties hold the constructor values while the dialog is open and are
    /// overwritten from the controls in OnClosed.
    /// </summary>
    public int _Interval { get; private set; }
    public BackupMode _Opties { get; private set; }
    public bool _Overslaan { get; private set; }
    private UltraButton cm_Overslaan;
    private Timer m_DlgTimer;
    private IContainer components;

    public BReservekopieDlg( IReserveKopie rk, int interval, BackupMode dlgOpties )
    {
      InitializeComponent();
      m_ReserveKopie = rk;
      _Interval = interval;
      _Opties = dlgOpties;
      // Hides the backup path row and shrinks the form by 38 pixels so the gap left by that row
      // closes.
      if ( ConfiguratieHelper.IsSqlServerDatabase )
      {
        m_lbOrigineel.Text = ProjectResources.BRB0008 + ":";
        m_tbReservekopie.Enabled = m_lbReservekopie.Enabled = false;
        m_tbReservekopie.Visible = m_lbReservekopie.Visible = false;
        Text = ProjectResources.BRTussenOpslagMaken;
        m_Reslb_Minuten.Text = ProjectResources.BRTussenOpslagMakenNa;
        m_Rescb_AutoDialoog.Text = ProjectResources.BRTussenOpslagSluiten30Sec;
        Height -= 38;
      }
    }

    protected override void OnLoad( EventArgs e )
    {
      base.OnLoad( e );
      // In the designer, no handlers, paths or timer are set up.
      if ( this.IsInDesignMode() )
        return;
      cm_Ok.Click += Cm_Ok_Click;
      cm_Cancel.Click += Cm_Cancel_Click;
      m_tbReservekopie.Text = m_ReserveKopie.GeefReserveKopie();
      m_tbOrigineel.Text = m_ReserveKopie.GeefOrigBestand();
      m_Resud_Minuten.Value = _Interval;
      // Any mode other than these two leaves both boxes unchecked. A change to GeenDialoog here
      // can raise CheckedChanged, so ZetDialoogStatus below runs again once both boxes are set.
      m_Rescb_GeenDialoog.Checked = ( _Opties == BackupMode.JaMaManAfsluiting );
      m_Rescb_AutoDialoog.Checked = ( _Opties == BackupMode.JaMaTiJdClose );
      // The timeout is chosen once from the load-time mode, so toggling the check boxes afterwards
      // does not change it.
      SetTimer();
      ZetDialoogStatus();
    }

    private void SetTimer()
    {
      // Timeout in seconds: 30 in auto-close mode, otherwise 600; e.g. 30 gives an Interval of
      // 30000 ms.
      int interval = (_Opties == BackupMode.JaMaTiJdClose) ? 30 : 600;
      // A new timer is created on each load and is not added to components, so OnClosed disposes
      // it.
      m_DlgTimer = new Timer
      {
        Interval = interval * 1000 // interval in ms
      };
      m_DlgTimer.Tick += DlgTimer_Tick;
      m_DlgTimer.Start();
    }

    /// <summary>
    /// Settings are read back on every close, including cancel, skip and timeout, so callers always
    /// get the edited interval and mode.
    /// </summary>
    protected override void OnClosed( EventArgs e )
    {
      _Interval = (int)m_Resud_Minuten.Value;
      // Geen-dialoog wins over auto-close; with neither checked the mode becomes NeMaGeJd.
      if ( m_Rescb_GeenDialoog.Checked )
        _Opties = BackupMode.JaMaManAfsluiting;
      else if ( m_Rescb_AutoDialoog.Checked )
        _Opties = BackupMode.JaMaTiJdClose;
      else
        _Opties = BackupMode.NeMaGeJd;
      // The timer is only created in OnLoad, and not at all in design mode.
      if ( m_DlgTimer != null )
      {
        // Stopping and unhooking before Dispose keeps a pending Tick from pressing a button on a
        // closed form.
        m_DlgTimer.Stop();
        m_DlgTimer.Tick -= DlgTimer_Tick;
        m_DlgTimer.Dispose();
      }
      base.OnClosed( e );
    }

    /// <summary>
    /// On timeout, auto-close mode confirms with OK and every other mode cancels.
    /// </summary>
    private void DlgTimer_Tick( object sender, EventArgs e )
    {
      // _Opties still holds the constructor value here because OnClosed has not run yet, so the
      // edited check boxes do not decide which button is pressed.
      if ( _Opties == BackupMode.JaMaTiJdClose )
        cm_Ok.PerformClick();
      else
        cm_Cancel.PerformClick();
    }

    private void cm_Overslaan_Click( object sender, EventArgs e )
    {
      // Callers read _Overslaan to detect a skip; the button's DialogResult is Ignore.
      _Overslaan = true;
      Close();
    }

    private void m_Rescb_GeenDialoog_CheckedChanged( object sender, EventArgs e )
    {
      ZetDialoogStatus();
    }

    /// <summary>
    /// Runs once on load and again on each CheckedChanged of GeenDialoog.
    /// </summary>
    private void ZetDialoogStatus()
    {
      // The two options exclude each other: checking Geen-dialoog disables and clears auto-close.
      m_Rescb_AutoDialoog.Enabled = !(m_Rescb_GeenDialoog.Checked);
      if ( m_Rescb_GeenDialoog.Checked )
        m_Rescb_AutoDialoog.Checked = false;
    }

    protected override void Dispose( bool disposing )
    {
      // Designer components only; the timer is released in OnClosed.
      if ( disposing && components != null )
        components.Dispose();
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer-generated layout. Text, positions and sizes come from the form's resources, and the
    /// interval editor is capped at 9999.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager( typeof( BReservekopieDlg ) );
      m_Rescb_AutoDialoog = new UltraCheckEditor();
      m_Rescb_GeenDialoog = new UltraCheckEditor();
      m_Resud_Minuten = new UltraNumericEditor();
      m_Reslb_Minuten = new UltraLabel();
      m_lbOrigineel = new UltraLabel();
      m_lbReservekopie = new UltraLabel();
      m_tbReservekopie = new UltraLabel();
      m_tbOrigineel = new UltraLabel();
      cm_Ok = new UltraButton();
      cm_Cancel = new UltraButton();
      label1 = new UltraLabel();
      cm_Overslaan = new UltraButton();
      ((ISupportInitialize)m_Rescb_AutoDialoog).BeginInit();
      ((ISupportInitialize)m_Rescb_GeenDialoog).BeginInit();
      ((ISupportInitialize)m_Resud_Minuten).BeginInit();
      SuspendLayout();
      //
      // m_Rescb_AutoDialoog
      //
      resources.ApplyResources( m_Rescb_AutoDialoog, "m_Rescb_AutoDialoog" );
      m_Rescb_AutoDialoog.Name = "m_Rescb_AutoDialoog";
      //
      // m_Rescb_GeenDialoog
      //
      resources.ApplyResources( m_Rescb_GeenDialoog, "m_Rescb_GeenDialoog" );
      m_Rescb_GeenDialoog.Name = "m_Rescb_GeenDialoog";
      m_Rescb_GeenDialoog.CheckedChanged += m_Rescb_GeenDialoog_CheckedChanged;
      //
      // m_Resud_Minuten
      //
      resources.ApplyResources( m_Resud_Minuten, "m_Resud_Minuten" );
      m_Resud_Minuten.MaxValue = new decimal( new int[] { 9999, 0, 0, 0 } );
      m_Resud_Minuten.Name = "m_Resud_Minuten";
      m_Resud_Minuten.PromptChar = ' ';
      m_Resud_Minuten.SpinButtonDisplayStyle = ButtonDisplayStyle.Always;
      //
      // m_Reslb_Minuten
      //
      resources.ApplyResources( m_Reslb_Minuten, "m_Reslb_Minuten" );
      m_Reslb_Minuten.Name = "m_Reslb_Minuten";
      //
      // m_lbOrigineel
      //
      resources.ApplyResources( m_lbOrigineel, "m_lbOrigineel" );
      m_lbOrigineel.Name = "m_lbOrigineel";
      //
      // m_lbReservekopie
      //
      resources.ApplyResources( m_lbReservekopie, "m_lbReservekopie" );
      m_lbReservekopie.Name = "m_lbReservekopie";
      //
      // m_tbReservekopie
      //
      resources.ApplyResources( m_tbReservekopie, "m_tbReservekopie" );
      m_tbReservekopie.Name = "m_tbReservekopie";
      //
      // m_tbOrigineel
      //
      resources.ApplyResources( m_tbOrigineel, "m_tbOrigineel" );
      m_tbOrigineel.Name = "m_tbOrigineel";
      //
      // cm_Ok
      //
      resources.ApplyResources( cm_Ok, "cm_Ok" );
      cm_Ok.DialogResult = DialogResult.OK;
      cm_Ok.Name = "cm_Ok";
      //
      // cm_Cancel
      //
      resources.ApplyResources( cm_Cancel, "cm_Cancel" );
      cm_Cancel.DialogResult = DialogResult.Cancel;
      cm_Cancel.Name = "cm_Cancel";
      //
      // label1
      //
      resources.ApplyResources( label1, "label1" );
      label1.Name = "label1";
      //
      // cm_Overslaan
      //
      resources.ApplyResources( cm_Overslaan, "cm_Overslaan" );
      cm_Overslaan.DialogResult = DialogResult.Ignore;
      cm_Overslaan.Name = "cm_Overslaan";
      cm_Overslaan.Click += cm_Overslaan_Click;
      //
      // BReservekopieDlg
      //
      AcceptButton = cm_Ok;
      resources.ApplyResources( this, "$this" );
      CancelButton = cm_Cancel;
      Controls.Add( cm_Overslaan );
      Controls.Add( cm_Cancel );
      Controls.Add( cm_Ok );
      Controls.Add( m_tbOrigineel );
      Controls.Add( m_tbReservekopie );
      Controls.Add( m_lbReservekopie );
      Controls.Add( m_lbOrigineel );
      Controls.Add( m_Rescb_AutoDialoog );
      Controls.Add( m_Rescb_GeenDialoog );
      Controls.Add( m_Resud_Minuten );
      Controls.Add( m_Reslb_Minuten );
      Controls.Add( label1 );
      FormBorderStyle = FormBorderStyle.Sizable;
      Name = "BReservekopieDlg";
      ((ISupportInitialize)m_Rescb_AutoDialoog).EndInit();
      ((ISupportInitialize)m_Rescb_GeenDialoog).EndInit();
      ((ISupportInitialize)m_Resud_Minuten).EndInit();
      ResumeLayout( false );
      PerformLayout();
    }
  }
}
