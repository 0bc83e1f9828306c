using System.Windows.Forms;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.UI.ConfiguratieDialogen
{
    /// <summary>
    /// Legt de naam en de connection string van een SQL Server-verbinding vast: nieuw of wijzigen.
    /// OK kan pas met een naam en een connection string.
    /// </summary>
    public class ConnectionStringDialog : Form, IConnectionStringDialog
    {
        private readonly TextBox m_Naam = new() { Width = 360 };
        private readonly TextBox m_ConnectionString = new() { Width = 360 };
        private readonly Button m_Ok = new() { Text = "OK", DialogResult = DialogResult.OK };

        public ConnectionStringDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var annuleren = new Button { Text = "Annuleren", DialogResult = DialogResult.Cancel };
            var tabel = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(12) };
            tabel.Controls.Add(new Label { Text = "Naam", AutoSize = true, Anchor = AnchorStyles.Left });
            tabel.Controls.Add(m_Naam);
            tabel.Controls.Add(new Label { Text = "Connection string", AutoSize = true, Anchor = AnchorStyles.Left });
            tabel.Controls.Add(m_ConnectionString);
            tabel.Controls.Add(m_Ok);
            tabel.Controls.Add(annuleren);
            Controls.Add(tabel);
            AcceptButton = m_Ok;
            CancelButton = annuleren;

            m_Naam.TextChanged += (_, _) => ZetOk();
            m_ConnectionString.TextChanged += (_, _) => ZetOk();
            ZetOk();
        }

        public EditorAction EditorAction { get; set; }

        public string VerbindingsNaam
        {
            get => m_Naam.Text.Trim();
            set => m_Naam.Text = value ?? string.Empty;
        }

        public string ConnectionString
        {
            get => m_ConnectionString.Text.Trim();
            set => m_ConnectionString.Text = value ?? string.Empty;
        }

        public bool StartDialog(Form? owner)
        {
            Text = EditorAction == EditorAction.Nieuw ? "Nieuwe verbinding" : "Verbinding wijzigen";
            return ShowDialog(owner) == DialogResult.OK;
        }

        private void ZetOk()
        {
            m_Ok.Enabled = VerbindingsNaam.Length > 0 && ConnectionString.Length > 0;
        }
    }
}
