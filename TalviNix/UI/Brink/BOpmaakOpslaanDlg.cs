/*
 * Collects the name and description for saving a layout, and decides on OK whether that name
 * clashes with another existing layout. The caller sets _Naam, which also records the starting
 * name, and passes the existing layouts through OpmaakVzl before showing the dialog. BtnOk_Click
 * compares the trimmed name, ignoring case, against those names while skipping the starting name.
 * On a clash it asks for confirmation and sets _Overschrijven.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Vraagt naam en omschrijving waaronder een opmaak bewaard wordt. Een naam die al een andere
    /// opmaak van de tabel heeft, wordt alleen na bevestiging overschreven (<see cref="_Overschrijven"/>).
    /// </summary>
    public class BOpmaakOpslaanDlg : Form
    {
        /// <summary>
        /// Trimmed names of the existing layouts, refilled by OpmaakVzl; if that is never called
        /// the list stays empty and no clash is ever found.
        /// </summary>
        private readonly List<string> m_BestaandeNamen = new List<string>();
        /// <summary>
        /// Name the dialog opened with; keeping it is never treated as a clash, so resaving a
        /// layout under its own name asks nothing.
        /// </summary>
        private string m_OorspronkelijkeNaam = string.Empty;
        private readonly Label m_lblNaam = new Label();
        private readonly TextBox m_txbNaam = new TextBox();
        private readonly Label m_lblOmschrijving = new Label();
        private readonly TextBox m_txbOmschrijving = new TextBox();
        private readonly Button m_btnOk = new Button();
        private readonly Button m_btnAnnuleren = new Button();

        public BOpmaakOpslaanDlg()
        {
            InitializeComponent();
        }

        public string _Naam
        {
            get => m_txbNaam.Text.Trim();
            set
            {
                m_txbNaam.Text = value ?? string.Empty;
                // Trimmed after the null-to-empty step, like the getter, so " Kop " set here and
                // "kop" typed later count as the same name.
                m_OorspronkelijkeNaam = m_txbNaam.Text.Trim();
            }
        }

        public string _Omschrijving
        {
            get => m_txbOmschrijving.Text;
            set => m_txbOmschrijving.Text = value ?? string.Empty;
        }

        /// <summary>True als de gebruiker koos een bestaande opmaak met deze naam te overschrijven.</summary>
        public bool _Overschrijven { get; private set; }

        /// <summary>De opmaken die er al zijn; hun namen worden bij OK gecontroleerd.</summary>
        public void OpmaakVzl(IEnumerable<BOpmaakSjabloon> sjablonen)
        {
            m_BestaandeNamen.Clear();
            // Null sequences and null entries are skipped and null names become empty, so the list
            // never holds null.
            m_BestaandeNamen.AddRange((sjablonen ?? Enumerable.Empty<BOpmaakSjabloon>()).Where(s => s != null).Select(s => (s.Naam ?? string.Empty).Trim()));
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Reset first so an earlier declined or confirmed attempt leaves no stale value.
            _Overschrijven = false;
            if (_Naam.Length == 0)
            {
                MessageBox.Show(this, "Vul een naam in.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Example: opened as "Standaard" and typed "standaard" gives no question; typed
            // "Kolom" while "kolom" exists gives the question.
            bool bestaat = !string.Equals(_Naam, m_OorspronkelijkeNaam, StringComparison.CurrentCultureIgnoreCase)
                           && m_BestaandeNamen.Any(n => string.Equals(n, _Naam, StringComparison.CurrentCultureIgnoreCase));
            if (bestaat)
            {
                if (MessageBox.Show(this, "Er is al een opmaak '" + _Naam + "'. Overschrijven?", Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Declining keeps the dialog open with the name selected for editing.
                    m_txbNaam.SelectAll();
                    return;
                }

                _Overschrijven = true;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// OK runs BtnOk_Click instead of carrying a DialogResult, so the checks can keep the
        /// dialog open; Annuleren closes through its DialogResult, and Enter and Esc map to the two
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "Opmaak opslaan";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 118);

            m_lblNaam.Text = "Naam";
            m_lblNaam.SetBounds(12, 15, 90, 20);
            m_txbNaam.SetBounds(108, 12, 240, 23);
            m_lblOmschrijving.Text = "Omschrijving";
            m_lblOmschrijving.SetBounds(12, 47, 90, 20);
            m_txbOmschrijving.SetBounds(108, 44, 240, 23);
            m_btnOk.Text = "OK";
            m_btnOk.SetBounds(192, 82, 75, 25);
            m_btnOk.Click += BtnOk_Click;
            m_btnAnnuleren.Text = "Annuleren";
            m_btnAnnuleren.DialogResult = DialogResult.Cancel;
            m_btnAnnuleren.SetBounds(273, 82, 75, 25);

            AcceptButton = m_btnOk;
            CancelButton = m_btnAnnuleren;
            Controls.AddRange(new Control[] { m_lblNaam, m_txbNaam, m_lblOmschrijving, m_txbOmschrijving, m_btnOk, m_btnAnnuleren });
            Name = "BOpmaakOpslaanDlg";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
