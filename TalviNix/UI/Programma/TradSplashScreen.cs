/*
 * Runs a borderless splash form on a thread-pool thread with its own message loop, keeping the
 * single live instance in a static field. Other threads talk to it only through Invoke: they
 * update the status label, show message boxes owned by the splash, and finally close it. Callers
 * must start it with ShowOnNewThread before using the static helpers. When the form is disposed,
 * the static field is cleared so a new splash can be started. Once the splash is gone, message
 * boxes fall back to the main client window as their owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using TalviNix.UI.Properties;
using Infragistics.Win.Misc;


namespace TalviNix.UI.Programma
{
    public sealed class TradSplashScreen : Form, ITradSplashScreen
    {
        /// <summary>
        /// Fixed at construction; the Load handler reads it to choose the background image.
        /// </summary>
        private readonly bool _isInstallatieVersion;
        /// <summary>
        /// Makes Dispose run its body once, so components and the base form are released a single
        /// time.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Set by ShowOnNewThread and cleared in Dispose; the static helpers and GetMessageBoxOwner
        /// read it from any thread.
        /// </summary>
        private static TradSplashScreen _instance;
        private IContainer components;
        private UltraLabel lblMessage;


        public TradSplashScreen(ILanraVan lanraVan)
        {
            ArgumentNullException.ThrowIfNull(lanraVan);

            // A missing inner value counts as true, so only an explicit false selects the
            // installation splash image.
            _isInstallatieVersion = !lanraVan.ApplicatieIsCalculerenVoorBouw!.Value.GetValueOrDefault(true);

            InitializeComponent();
            // Set after InitializeComponent so it replaces the font applied from the designer
            // resources.
            Font = BForm.IxtavoDefaultFont;
            TopMost = false;
        }


        /// <summary>
        /// The designer sets the normal image first; this handler swaps in the installation image
        /// when the flag is set, before the form is first shown.
        /// </summary>
        private void TradSplashscreen_Load(object sender, EventArgs e)
        {
            Image image = _isInstallatieVersion ? Properties.Resources.Splashscreeninstallatie : Properties.Resources.Splashscreen;
            BackgroundImage = image;
        }


        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Clearing the static instance lets ShowOnNewThread create a new splash screen once
            // this one is disposed.
            _instance = null;
            _disposed = true;
        }

        public void UpdateMessage(string message)
        {
            // Blank or whitespace messages are ignored, so the label keeps its previous text.
            if (string.IsNullOrWhiteSpace(message))
            {
                return;
            }

            if (InvokeRequired)
            {
                // Invoke blocks until the label is set on the thread that runs the splash message
                // loop.
                Invoke((Action)(() => UpdateMessage(message)));
                return;
            }

            lblMessage.Text = message;
        }


        internal static ITradSplashScreen ShowOnNewThread(ILanraVan lanraVan)
        {
            if (_instance is not null)
            {
                // Only one splash screen may exist at a time.
                throw new InvalidOperationException();
            }

            _instance = new(lanraVan);
            // The window handle is created inside Application.Run on a pool thread, so other
            // threads must go through Invoke.
            TaskCompletionSource handleReady = new(TaskCreationOptions.RunContinuationsAsynchronously);
            // TrySetResult tolerates the event firing again if the handle is recreated.
            _instance.HandleCreated += (_, _) => handleReady.TrySetResult();
            Task runTask = Task.Run(() => Application.Run(_instance));
            // Waiting on runTask as well keeps the caller from blocking forever if Application.Run
            // ends before a handle is created.
            Task.WaitAny(handleReady.Task, runTask);

            return _instance;
        }

        internal static void CloseOnOtherThread()
        {
            if (_instance is null || _instance.Disposing || _instance.IsDisposed)
            {
                return;
            }

            // Closing the form ends its Application.Run loop on the pool thread.
            _instance.Invoke((Action)(() => _instance.Close()));
        }

        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous, so response holds the chosen button when it returns.
                DialogResult response = default;
                // On the UI thread the recursive call takes the direct MessageBox.Show path.
                Invoke(() => response = ShowMessageBox(text, caption, buttons, icon));
                return response;
            }

            return MessageBox.Show(GetMessageBoxOwner(), text, caption, buttons, icon);
        }

        public DialogResult ShowMessageBox(string text, string caption)
        {
            if (InvokeRequired)
            {
                DialogResult response = default;
                Invoke(() => response = ShowMessageBox(text, caption));
                return response;
            }

            return MessageBox.Show(GetMessageBoxOwner(), text, caption);
        }

        public static void ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Does nothing when no splash exists, and the chosen button is discarded.
            _instance?.ShowMessageBox(text, caption, buttons, icon);
        }

        public static void ShowMessage(string text, string caption)
        {
            _instance?.ShowMessageBox(text, caption);
        }

        /// <summary>
        /// Skips an instance that is being or has been disposed, because it can no longer own a
        /// window.
        /// </summary>
        private static IWin32Window GetMessageBoxOwner()
        {
            if (_instance is not null && !_instance.Disposing && !_instance.IsDisposed)
            {
                return _instance;
            }

            // After the splash is gone, message boxes are owned by the main client window.
            return IoC.Resolve<ITradClient>() as IWin32Window;
        }

        /// <summary>
        /// Label appearance and form layout come from the form's resources; the Load handler is
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TradSplashScreen));
            lblMessage = new UltraLabel();
            SuspendLayout();
            //
            // lblMessage
            //
            appearance11.BackColor = Color.Transparent;
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "FontData|";
            lblMessage.Appearance = appearance11;
            resources.ApplyResources(lblMessage, "lblMessage");
            lblMessage.Name = "lblMessage";
            lblMessage.UseAppStyling = false;
            //
            // TradSplashScreen
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources.Splashscreen;
            ControlBox = false;
            Controls.Add(lblMessage);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TradSplashScreen";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += TradSplashscreen_Load;
            ResumeLayout(false);
        }

        /// <summary>
        /// Explicit interface members forward to the Form members, so callers holding only the
        /// interface can marshal calls and close the splash.
        /// </summary>
        void ITradSplashScreen.Invoke(Action method) => Invoke(method);

        bool ITradSplashScreen.Disposing => Disposing;

        bool ITradSplashScreen.IsDisposed => IsDisposed;

        void ITradSplashScreen.Close() => Close();
    }
}
