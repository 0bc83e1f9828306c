using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Voortgang van werk op de achtergrond: een melding, een voortgangsbalk en (als het werk
    /// afgebroken kan worden) een knop Afbreken.
    /// </summary>
    public class BBackgroundWorkerDlg : BDialog
    {
        private readonly Label m_lbMelding;
        private readonly System.Windows.Forms.ProgressBar m_pbVoortgang;
        private readonly Button m_btnAfbreken;

        public BBackgroundWorkerDlg()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 100);

            m_lbMelding = new Label
            {
                Name = "m_lbMelding",
                Location = new Point(12, 12),
                Size = new Size(336, 20)
            };
            m_pbVoortgang = new System.Windows.Forms.ProgressBar
            {
                Name = "m_pbVoortgang",
                Location = new Point(12, 38),
                Size = new Size(336, 18),
                Minimum = 0,
                Maximum = 100
            };
            m_btnAfbreken = new Button
            {
                Name = "m_btnAfbreken",
                Text = ProjectResources.TRAnnuleren,
                Location = new Point(273, 66),
                Size = new Size(75, 23),
                Visible = false
            };

            Controls.Add(m_lbMelding);
            Controls.Add(m_pbVoortgang);
            Controls.Add(m_btnAfbreken);
            ResumeLayout(false);
        }

        /// <summary>De melding boven de voortgangsbalk.</summary>
        public string _Melding
        {
            get => m_lbMelding.Text;
            set => m_lbMelding.Text = value ?? string.Empty;
        }

        /// <summary>
        /// Toont de knop Afbreken als het werk afgebroken kan worden; een klik roept de handler aan.
        /// </summary>
        public void Afbreken(bool kanAfbreken, EventHandler afbrekenHandler)
        {
            m_btnAfbreken.Visible = kanAfbreken;
            if (kanAfbreken && afbrekenHandler != null)
            {
                m_btnAfbreken.Click += afbrekenHandler;
            }
        }

        /// <summary>Zet de voortgangsbalk op het percentage (0 tot en met 100).</summary>
        public void ShowPercentage(int percentage)
        {
            m_pbVoortgang.Value = Math.Max(m_pbVoortgang.Minimum, Math.Min(m_pbVoortgang.Maximum, percentage));
        }
    }
}
