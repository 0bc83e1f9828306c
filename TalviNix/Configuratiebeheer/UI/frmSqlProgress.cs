/*
 * A WinForms progress dialog built from Infragistics controls: a message label at the top, a task
 * label and a progress bar below it. Callers set Caption, Message and TaskMessage directly, and
 * subscribe HandleProgressEvent to a progress event so each report rewrites the task label and the
 * bar, marshalled to the UI thread when raised from another thread. The application name given to
 * the constructor is kept for Initialize, which copies it to the title bar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.Configuratiebeheer.UI
{
    /// <summary>
    /// Progress dialog without a control box or minimize and maximize buttons, so the user cannot
    /// close it; the code that shows it must close it.
    /// </summary>
    public class frmSqlProgress : Form
    {
        private System.ComponentModel.IContainer components;
        internal Infragistics.Win.Misc.UltraPanel upnlProgressDialog;
        internal Infragistics.Win.Misc.UltraLabel ulbProgress;
        internal Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgressBar;
        internal Infragistics.Win.Misc.UltraLabel ulbMessage;

        #region Public Properties

        /// <summary>
        /// The caption is the form's title bar text.
        /// </summary>
        public string Caption
        {
            get { return this.Text;  }
            set { this.Text = value; }
        }

        /// <summary>
        /// Message is the upper label, sized for two lines of text.
        /// </summary>
        public string Message
        {
            get { return ulbMessage.Text;  }
            set { ulbMessage.Text = value; }
        }

        /// <summary>
        /// HandleProgressEvent also overwrites this label, so the last write wins.
        /// </summary>
        public string TaskMessage
        {
            get { return ulbProgress.Text;  }
            set { ulbProgress.Text = value; }
        }

        #endregion Public Properties

        #region Private Properties
        private string _ApplicatieNaam = string.Empty;
        #endregion Private Properties

        #region Constructors

        public frmSqlProgress(string applicatieNaam)
        {
            InitializeComponent();
            // The name reaches the title only through Initialize, so until then the title keeps
            // the designer text or whatever Caption was set to.
            _ApplicatieNaam = applicatieNaam;
        }

        #endregion Constructors

        #region Private Methods
        private void Initialize()
        {
            this.Text = _ApplicatieNaam;
        }
        #endregion Private Methods

        /// <summary>
        /// Trigger bij een wijziging in de voortgang
        /// </summary>
        public void HandleProgressEvent(object sender, IxtavoProgressChangedEventArgs e)
        {
            // The delegate captures e, so the texts and positions shown are those of this event.
            MethodInvoker mi = new MethodInvoker(delegate
            {
                ulbProgress.Text = e.Message;
                // Maximum is assigned before Value so the position is checked against this event's
                // range rather than the previous one.
                uProgressBar.Maximum = e.Maximum;
                uProgressBar.Value = e.Position;
            });

            // Invoke is synchronous, so a background reporter waits until the UI thread has
            // applied the update. On the UI thread the delegate runs directly.
            if (uProgressBar.InvokeRequired)
                uProgressBar.Invoke(mi);
            else
                mi();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates components, so it can be null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.upnlProgressDialog = new Infragistics.Win.Misc.UltraPanel();
            this.ulbProgress = new Infragistics.Win.Misc.UltraLabel();
            this.uProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ulbMessage = new Infragistics.Win.Misc.UltraLabel();
            this.upnlProgressDialog.ClientArea.SuspendLayout();
            this.upnlProgressDialog.SuspendLayout();
            this.SuspendLayout();
            // 
            // upnlProgressDialog
            // 
            this.upnlProgressDialog.ClientArea.Controls.Add(this.ulbProgress);
            this.upnlProgressDialog.ClientArea.Controls.Add(this.uProgressBar);
            this.upnlProgressDialog.ClientArea.Controls.Add(this.ulbMessage);
            this.upnlProgressDialog.Dock = DockStyle.Fill;
            this.upnlProgressDialog.Location = new Point(0, 0);
            this.upnlProgressDialog.Name = "upnlProgressDialog";
            this.upnlProgressDialog.Size = new Size(346, 114);
            this.upnlProgressDialog.TabIndex = 1;
            this.upnlProgressDialog.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ulbProgress
            // 
            appearance1.BackColor = Color.Transparent;
            appearance1.BackColor2 = Color.Transparent;
            this.ulbProgress.Appearance = appearance1;
            this.ulbProgress.Location = new Point(12, 51);
            this.ulbProgress.Name = "ulbProgress";
            this.ulbProgress.Size = new Size(322, 17);
            this.ulbProgress.TabIndex = 1;
            this.ulbProgress.Text = "Voortgang";
            this.ulbProgress.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // uProgressBar
            // 
            appearance2.BackColor = Color.Transparent;
            this.uProgressBar.Appearance = appearance2;
            this.uProgressBar.Location = new Point(12, 74);
            this.uProgressBar.Name = "uProgressBar";
            this.uProgressBar.Size = new Size(322, 22);
            this.uProgressBar.TabIndex = 2;
            this.uProgressBar.Text = "[Formatted]";
            this.uProgressBar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ulbMessage
            // 
            appearance3.BackColor = Color.Transparent;
            appearance3.BackColor2 = Color.Transparent;
            this.ulbMessage.Appearance = appearance3;
            this.ulbMessage.Location = new Point(12, 12);
            this.ulbMessage.Name = "ulbMessage";
            this.ulbMessage.Size = new Size(304, 33);
            this.ulbMessage.TabIndex = 0;
            this.ulbMessage.Text = "Bezig met...";
            this.ulbMessage.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // frmSqlProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(346, 114);
            this.ControlBox = false;
            this.Controls.Add(this.upnlProgressDialog);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgress";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GwwBundel - Sql Wizard";
            this.upnlProgressDialog.ClientArea.ResumeLayout(false);
            this.upnlProgressDialog.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
