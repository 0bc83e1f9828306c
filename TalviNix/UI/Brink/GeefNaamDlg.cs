using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Vraagt een nieuwe naam; een lege naam of een naam die al bestaat wordt niet aangenomen.
    /// </summary>
    public class GeefNaamDlg : Form
    {
        private readonly List<string> m_BestaandeNamen;
        private readonly StringComparison m_Vergelijking;
        private readonly TextBox m_txbNaam = new TextBox();
        private readonly Button m_btnOk = new Button();
        private readonly Button m_btnAnnuleren = new Button();

        public GeefNaamDlg(string titel, IEnumerable<string> bestaandeNamen)
            : this(titel, bestaandeNamen, 0, false)
        {
        }

        /// <param name="titel">De vraag in de titelbalk.</param>
        /// <param name="bestaandeNamen">Namen die al in gebruik zijn.</param>
        /// <param name="maxLengte">De langste naam (0: geen grens).</param>
        /// <param name="hoofdletterGevoelig">Of een naam die alleen in hoofdletters verschilt een andere naam is.</param>
        public GeefNaamDlg(string titel, IEnumerable<string> bestaandeNamen, int maxLengte, bool hoofdletterGevoelig)
        {
            m_BestaandeNamen = (bestaandeNamen ?? Enumerable.Empty<string>()).Select(n => (n ?? string.Empty).Trim()).ToList();
            m_Vergelijking = hoofdletterGevoelig ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            InitializeComponent(titel, maxLengte);
        }

        /// <summary>De ingevoerde naam.</summary>
        public string _Naam => m_txbNaam.Text.Trim();

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (_Naam.Length == 0)
            {
                MessageBox.Show(this, "Vul een naam in.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (m_BestaandeNamen.Any(n => string.Equals(n, _Naam, m_Vergelijking)))
            {
                MessageBox.Show(this, "De naam '" + _Naam + "' bestaat al.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txbNaam.SelectAll();
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent(string titel, int maxLengte)
        {
            SuspendLayout();
            Text = titel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 80);

            m_txbNaam.SetBounds(12, 12, 296, 23);
            if (maxLengte > 0)
            {
                m_txbNaam.MaxLength = maxLengte;
            }

            m_btnOk.Text = "OK";
            m_btnOk.SetBounds(152, 44, 75, 25);
            m_btnOk.Click += BtnOk_Click;
            m_btnAnnuleren.Text = "Annuleren";
            m_btnAnnuleren.DialogResult = DialogResult.Cancel;
            m_btnAnnuleren.SetBounds(233, 44, 75, 25);

            AcceptButton = m_btnOk;
            CancelButton = m_btnAnnuleren;
            Controls.Add(m_txbNaam);
            Controls.Add(m_btnOk);
            Controls.Add(m_btnAnnuleren);
            Name = "GeefNaamDlg";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
