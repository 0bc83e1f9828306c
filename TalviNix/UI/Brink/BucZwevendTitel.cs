/*
 * Extends the BucTitel title bar with an optional close button and an optional button that moves
 * the content into a floating BZwevendForm and back. The four-argument ToonTitel records which
 * buttons are wanted, and MaakTitelBalk reads those flags to build them, so it has to run
 * afterwards. The float button goes through MaakZwevend to ToggleZwevend, which either creates and
 * shows the floating form or closes it. The form's Activated, Deactivate and FormClosed events are
 * relayed to delegates the owner can assign, and each handler logs and reports its own exceptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Brink
{
    [System.ComponentModel.ToolboxItem(false)]
    public class BucZwevendTitel : BucTitel
    {
        public delegate void ZwevendForm_ActivateDlgte();
        public delegate void ZwevendForm_ClosedDlgte();
        public delegate void ZwevendForm_DeactivateDlgte();

        public enum ESluitReden
        {
            ZwevendNaarVastVerborgen,
            ZwevendNaarVastZichtbaar
        }

        public enum EToonMode
        {
            Vast,
            Zwevend
        }

        #region Private Data Members
        /// <summary>
        /// Set to Zwevend by MaakZwevend and back to Vast when ToggleZwevend closes the floating
        /// form.
        /// </summary>
        private EToonMode m_LaatstGetoondeMode = EToonMode.Vast;

        /// <summary>
        /// Read by MaakTitelBalk to decide which buttons to build; the three-argument ToonTitel and
        /// FormClosed change only the close flag.
        /// </summary>
        protected bool m_SluitKnop = false;
        protected bool m_ZwevendKnop = false;

        private Button m_ZwevendButton;
        private Button m_SluitButton;

        /// <summary>
        /// MaakZwevend assigns ZwevendNaarVastZichtbaar here, and the property also lets callers
        /// set it.
        /// </summary>
        private ESluitReden m_SluitReden;
        /// <summary>
        /// Holds the open floating form and is null otherwise, because FormClosed clears it;
        /// ToggleZwevend uses it to choose between opening and closing.
        /// </summary>
        private BZwevendForm m_ZwevendForm = null;

        private readonly EventHandler m_EventZwevendForm;
        /// <summary>
        /// Optional callbacks set through the properties below; each handler checks for null before
        /// calling, so leaving them unset is allowed.
        /// </summary>
        private ZwevendForm_ActivateDlgte m_ZwevendForm_ActivatedDlgte = null;
        private ZwevendForm_ClosedDlgte m_ZwevendForm_Closed = null;
        private ZwevendForm_DeactivateDlgte m_ZwevendForm_Deactivate = null;

        #endregion Private Data Members

        #region Public Properties
        [Browsable(false)]
        public EToonMode _LaatstGetoondeMode
        {
            get { return m_LaatstGetoondeMode; }
        }

        [Browsable(false)]
        public ESluitReden _SluitReden
        {
            get => m_SluitReden;
            set => m_SluitReden = value;
        }

        [Browsable(false)]
        public BZwevendForm _ZwevendForm
        {
            get => m_ZwevendForm;
        }

        [Browsable(false)]
        public ZwevendForm_ActivateDlgte _ZwevendActivatedFormDlgte
        {
            get => m_ZwevendForm_ActivatedDlgte;
            set => m_ZwevendForm_ActivatedDlgte = value;
        }

        [Browsable(false)]
        public ZwevendForm_ClosedDlgte _ZwevendFormClosedDlgte
        {
            get => m_ZwevendForm_Closed;
            set => m_ZwevendForm_Closed = value;
        }

        [Browsable(false)]
        public ZwevendForm_DeactivateDlgte _ZwevendFormDeactivateDlgte
        {
            get => m_ZwevendForm_Deactivate;
            set => m_ZwevendForm_Deactivate = value;
        }

        #endregion Public Properties

        /// <summary>
        /// Resolved from the IoC container when the control is constructed, and used by the
        /// handlers to show exception messages.
        /// </summary>
        protected readonly ITradClient _client = TalviNix.DependencyConfiguration.IoC.Resolve<ITradClient>();

        #region Constructor
        public BucZwevendTitel()
            : base()
        {
            m_EventZwevendForm += ZwevendForm_Activated;
        }
        #endregion Constructor

        #region Methods Public
        internal override void MaakTitelBalk()
        {
            base.MaakTitelBalk();

            // Product name display is switched off after the base bar has been built.
            _ToonProductNaam = false;

            // Button widths in pixels, with the close button's slot taken from the right edge
            // first: with a 300-pixel panel and both buttons, sluitKnopPos is 277 and the float
            // button gets x 197.
            int sluitknopbreedte = 23;
            int zwevendKnopBreedte = 80;
            int sluitKnopPos = m_TitelPanel.Width - (m_SluitKnop ? sluitknopbreedte : 0);

            if (m_ZwevendKnop)
            {
                m_ZwevendButton = new Button();

                m_ZwevendButton.Size = new Size(zwevendKnopBreedte, 20);
                m_ZwevendButton.Text = UI.ProjectResources.BRB0662;
                m_ZwevendButton.ForeColor = Color.DarkBlue;
                m_ZwevendButton.BackColor = Color.YellowGreen;
                m_ZwevendButton.Dock = DockStyle.Right;
                m_ZwevendButton.Click += new EventHandler(ZwevendKnop_Click);
                m_TitelPanel.Controls.Add(m_ZwevendButton);

                int xPos = sluitKnopPos - m_ZwevendButton.Width;
                m_ZwevendButton.Location = new Point(xPos, 0);

                // Each added button narrows the label by its own width, so with both buttons the
                // label loses 103 pixels.
                if (_Label != null)
                    _Label.Width = _Label.Width - m_ZwevendButton.Width;
            }

            if (m_SluitKnop)
            {
                m_SluitButton = new Button()
                {
                    Size = new Size(sluitknopbreedte, 20),
                    Text = "x",
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    BackColor = Color.Red,
                    Dock = DockStyle.Right,
                };
                m_SluitButton.Click += new EventHandler(SluitKnop_Click);
                m_TitelPanel.Controls.Add(m_SluitButton);
                m_SluitButton.Location = new Point(sluitKnopPos, 0);
                m_SluitButton.ForeColor = Color.White;

                if (_Label != null)
                    _Label.Width = _Label.Width - m_SluitButton.Width;
            }

        }

        /// <summary>
        /// Places an extra control inside the title label, anchored right and 10 pixels left of the
        /// float button, or of the close button when there is no float button, otherwise at x 0.
        /// With the float button at x 197 and a 50-pixel control, the control lands at x 137.
        /// Nothing is added when the label is null; call this after MaakTitelBalk, which creates
        /// the buttons whose Left positions are read here.
        /// </summary>
        public void ToevoegenAanTitelBalk(Control control, HorizontalAlignment allign)
        {
            if (_Label != null)
            {
                _Label.Controls.Add(control);

                int contWidth = control.Width;
                int pos = 0;

                if (m_ZwevendKnop)
                {
                    pos = m_ZwevendButton.Left - contWidth - 10;
                }
                else
                {
                    if (m_SluitKnop)
                    {
                        pos = m_SluitButton.Left - contWidth - 10;
                    }
                }
                control.Anchor = AnchorStyles.Right;
                control.Location = new Point(pos, 0);
            }
        }
        #endregion Methods Public

        #region MethodsPrivate

        /// <summary>
        /// Opening relabels the float button, wires the form's events, shows the form and hides the
        /// close button through the three-argument ToonTitel. Closing sets the mode to Vast, closes
        /// the form and shows the close button again.
        /// </summary>
        private void ToggleZwevend()
        {
            if (m_ZwevendForm == null)
            {
                m_ZwevendButton.Text = UI.ProjectResources.BRB0663;
                m_ZwevendForm = new BZwevendForm(this, _Titel);
                m_ZwevendForm.Activated += new EventHandler(ZwevendForm_Activated);
                m_ZwevendForm.Deactivate += new EventHandler(ZwevendForm_Deactivate);
                m_ZwevendForm.FormClosed += new FormClosedEventHandler(ZwevendForm_FormClosed);
                m_ZwevendForm.Show();
                this.ToonTitel(_Titel, _ToonProductNaam, false);
            }
            else
            {
                m_LaatstGetoondeMode = EToonMode.Vast;
                // Closing raises FormClosed, whose handler restores the button text and clears
                // m_ZwevendForm, so the next toggle opens a new form.
                m_ZwevendForm.Close();
                this.ToonTitel(_Titel, _ToonProductNaam, true);
            }
        }

        /// <summary>
        /// Only records the title and which buttons to create; no controls change here, so call it
        /// before MaakTitelBalk builds the bar.
        /// </summary>
        public void ToonTitel(string titel, bool toonProductNaam, bool sluitKnop, bool zwevendKnop)
        {
            m_SluitKnop = sluitKnop;
            m_ZwevendKnop = zwevendKnop;
            _ShowTitel = true;
            _ToonProductNaam = toonProductNaam;
            _Titel = titel;
        }

        /// <summary>
        /// Shows or hides the existing close button and resizes the label to the client width minus
        /// the visible buttons. A 300-pixel control with a visible float button gives a label width
        /// of 197 with the close button and 220 without it. Before MaakTitelBalk has created the
        /// close button, only the flags and the title are stored.
        /// </summary>
        public void ToonTitel(string titel, bool toonProductNaam, bool sluitKnop)
        {
            m_SluitKnop = sluitKnop;
            if (m_SluitButton != null)
            {
                int extraWidth = 0;

                if (m_ZwevendButton != null && m_ZwevendButton.Visible == true)
                    extraWidth += m_ZwevendButton.Width;

                if (sluitKnop)
                    extraWidth += m_SluitButton.Width;

                _Label.Width = this.ClientSize.Width - extraWidth;
                m_SluitButton.Enabled = m_SluitButton.Visible = sluitKnop;
            }
            _ShowTitel = true;
            _ToonProductNaam = toonProductNaam;
            _Titel = titel;
        }
        #endregion MethodsPrivate

        #region Eventhandlers protected

        /// <summary>
        /// In this class the close button acts only while a floating form is open, and then closes
        /// it through ToggleZwevend; derived classes can override this.
        /// </summary>
        protected virtual void SluitKnop_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ZwevendForm != null)
                    this.ToggleZwevend();
            }
            catch (System.Exception Ex)
            {
                _logger.LogExceptionWithMessage(Ex);
                _client.ToonMenuExceptionMelding(sender, Ex);
            }
        }

        /// <summary>
        /// Sets the mode to Zwevend before toggling. If a floating form is already open,
        /// ToggleZwevend closes it and resets the mode to Vast, so a second click on the float
        /// button returns to the fixed mode.
        /// </summary>
        public void MaakZwevend()
        {
            m_SluitReden = ESluitReden.ZwevendNaarVastZichtbaar;
            this.m_LaatstGetoondeMode = EToonMode.Zwevend;
            this.ToggleZwevend();
        }
        #endregion Eventhandlers protected

        #region Eventhandlers private
        private void ZwevendKnop_Click(object sender, EventArgs e)
        {
            try
            {
                MaakZwevend();
            }
            catch (System.Exception Ex)
            {
                _logger.LogExceptionWithMessage(Ex);
                _client.ToonMenuExceptionMelding(sender, Ex);
            }
        }

        private void ZwevendForm_Deactivate(object sender, EventArgs e)
        {
            try
            {
                if (m_ZwevendForm_Deactivate != null)
                {
                    m_ZwevendForm_Deactivate();
                }
            }
            catch (System.Exception Ex)
            {
                _logger.LogExceptionWithMessage(Ex);
                _client.ToonMenuExceptionMelding(sender, Ex);
            }
        }

        private void ZwevendForm_Activated(object sender, EventArgs e)
        {
            try
            {
                if (m_ZwevendForm_ActivatedDlgte != null)
                {
                    m_ZwevendForm_ActivatedDlgte();
                }
            }
            catch (System.Exception Ex)
            {
                _logger.LogExceptionWithMessage(Ex);
                _client.ToonMenuExceptionMelding(sender, Ex);
            }
        }

        /// <summary>
        /// Runs however the floating form gets closed. A close button hidden while floating is
        /// restored, the relayed handlers are unsubscribed, the float button gets its original text
        /// back, and the form reference is cleared before the owner's closed callback runs, so that
        /// callback already sees no floating form.
        /// </summary>
        private void ZwevendForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (m_SluitKnop == false)
                {
                    m_SluitKnop = true;
                    if (m_SluitButton != null)
                        m_SluitButton.Visible = m_SluitButton.Enabled = true;
                }
                m_ZwevendForm.Activated -= ZwevendForm_Activated;
                m_ZwevendForm.Deactivate -= ZwevendForm_Deactivate;
                m_ZwevendButton.Text = UI.ProjectResources.BRB0662;
                m_ZwevendForm = null;
                if (m_ZwevendForm_Closed != null)
                {
                    m_ZwevendForm_Closed();
                }
            }
            catch (System.Exception Ex)
            {
                _logger.LogExceptionWithMessage(Ex);
                _client.ToonMenuExceptionMelding(sender, Ex);
            }
        }
        #endregion Eventhandlers private
    }
}
