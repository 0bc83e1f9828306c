/*
 * Builds in code a fixed-size dialog for choosing a SQL Server and how to sign in, and hands that
 * choice over as a connection string through SqlConnectieString. The constructor lays out the
 * controls and fills in the server name. A caller may then set SqlConnectieString to fill the
 * fields, and after OK reads Servernaam, Authenticatie and SqlConnectieString. ZetVelden keeps the
 * user, password and save-password controls enabled only while SQL Server authentication is
 * selected.
 */
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using TalviNix.Configuratiebeheer.Enumeraties;

namespace TalviNix.Configuratiebeheer.UI.Views;

/// <summary>
/// Asks for a SQL Server and how to sign in to it (Windows or SQL Server authentication). The
/// connection string holds the password only when it is to be saved.
/// </summary>
public class frmSqlServer : Form
{
    private readonly TextBox m_tbServer = new() { Dock = DockStyle.Top };
    /// <summary>
    /// Both radio buttons sit in the same panel, so checking one clears the other; Windows
    /// authentication is the starting choice.
    /// </summary>
    private readonly RadioButton m_rbWindows = new() { Text = "Windows-verificatie", Checked = true, AutoSize = true };
    private readonly RadioButton m_rbSql = new() { Text = "SQL Server-verificatie", AutoSize = true };
    private readonly TextBox m_tbGebruiker = new() { Dock = DockStyle.Top };
    private readonly TextBox m_tbWachtwoord = new() { Dock = DockStyle.Top, UseSystemPasswordChar = true };
    private readonly CheckBox m_cbWachtwoordOpslaan = new() { Text = "Wachtwoord opslaan", AutoSize = true };
    private readonly CheckBox m_cbDirectVerbinden = new() { Text = "Direct verbinden", AutoSize = true };

    public frmSqlServer(string titel, string omschrijving, string? serverNaam)
    {
        Text = titel;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = false;
        MaximizeBox = false;
        ShowInTaskbar = false;
        ClientSize = new System.Drawing.Size(360, 300);

        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        var annuleren = new Button { Text = "Annuleren", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
        var knoppen = new Panel { Dock = DockStyle.Bottom, Height = 30 };
        // Both buttons dock right, and the first one added is docked last. As a result, Annuleren
        // sits at the far right with OK to its left.
        knoppen.Controls.Add(ok);
        knoppen.Controls.Add(annuleren);
        AcceptButton = ok;
        CancelButton = annuleren;

        // A top-down flow without wrapping stacks every label and field in one column, in the
        // order of the array below.
        var velden = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
        foreach (var textBox in new[] { m_tbServer, m_tbGebruiker, m_tbWachtwoord })
        {
            textBox.Width = 320;
        }

        velden.Controls.AddRange(new Control[]
        {
            new Label { Text = omschrijving, AutoSize = true, MaximumSize = new System.Drawing.Size(330, 0) },
            new Label { Text = "Server", AutoSize = true }, m_tbServer,
            m_rbWindows, m_rbSql,
            new Label { Text = "Gebruiker", AutoSize = true }, m_tbGebruiker,
            new Label { Text = "Wachtwoord", AutoSize = true }, m_tbWachtwoord,
            m_cbWachtwoordOpslaan, m_cbDirectVerbinden,
        });
        // The fill panel is added before the button panel so that the button panel is docked first
        // at the bottom and the fields take the remaining space.
        Controls.Add(velden);
        Controls.Add(knoppen);

        m_tbServer.Text = serverNaam ?? string.Empty;
        // One handler suffices because CheckedChanged fires on m_rbSql whenever either radio
        // button switches.
        m_rbSql.CheckedChanged += (_, _) => ZetVelden();
        // Called once here so the SQL fields start disabled, matching the Windows choice that is
        // checked by default.
        ZetVelden();
    }

    /// <summary>
    /// Trimmed, so leading or trailing spaces never reach DataSource.
    /// </summary>
    public string Servernaam => m_tbServer.Text.Trim();

    public SqlAuthenticatieType Authenticatie => m_rbSql.Checked ? SqlAuthenticatieType.SqlAuth : SqlAuthenticatieType.WinAuth;

    public bool ServerDirectVerbinden
    {
        get => m_cbDirectVerbinden.Checked;
        set => m_cbDirectVerbinden.Checked = value;
    }

    public bool SqlAuthenticatieWachtwoordOpslaan
    {
        get => m_cbWachtwoordOpslaan.Checked;
        set => m_cbWachtwoordOpslaan.Checked = value;
    }

    /// <summary>
    /// The connection string of the server as entered; setting it fills in the fields.
    /// </summary>
    public string SqlConnectieString
    {
        get
        {
            // Integrated security is on exactly when Windows authentication is chosen. For
            // example, server "srv" with Windows gives only Data Source and Integrated
            // Security=True.
            var builder = new SqlConnectionStringBuilder { DataSource = Servernaam, IntegratedSecurity = !m_rbSql.Checked };
            if (m_rbSql.Checked)
            {
                builder.UserID = m_tbGebruiker.Text;
                // Without the save box checked, the user name is kept but the password is left
                // out, so the string cannot sign in with SQL authentication by itself.
                if (SqlAuthenticatieWachtwoordOpslaan)
                {
                    builder.Password = m_tbWachtwoord.Text;
                }
            }

            return builder.ConnectionString;
        }
        set
        {
            // A null or empty value leaves every field as it is. A non-empty string that cannot be
            // parsed makes SqlConnectionStringBuilder throw.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            var builder = new SqlConnectionStringBuilder(value);
            // An empty data source keeps the server name the constructor put in.
            if (!string.IsNullOrEmpty(builder.DataSource))
            {
                m_tbServer.Text = builder.DataSource;
            }

            // Setting m_rbSql fires CheckedChanged, so ZetVelden updates the enabled state along
            // the way.
            m_rbSql.Checked = !builder.IntegratedSecurity;
            m_rbWindows.Checked = builder.IntegratedSecurity;
            m_tbGebruiker.Text = builder.UserID;
            m_tbWachtwoord.Text = builder.Password;
            // A password in the string turns the save box on. Its absence does not turn the box
            // off.
            if (!string.IsNullOrEmpty(builder.Password))
            {
                SqlAuthenticatieWachtwoordOpslaan = true;
            }
        }
    }

    private void ZetVelden()
    {
        m_tbGebruiker.Enabled = m_rbSql.Checked;
        m_tbWachtwoord.Enabled = m_rbSql.Checked;
        m_cbWachtwoordOpslaan.Enabled = m_rbSql.Checked;
    }
}
