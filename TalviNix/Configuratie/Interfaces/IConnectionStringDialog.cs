using System.Windows.Forms;
using TalviNix.Configuratie.Enums;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// Edits a named SQL Server connection string.
/// </summary>
public interface IConnectionStringDialog
{
    EditorAction EditorAction { get; set; }

    string VerbindingsNaam { get; set; }

    string ConnectionString { get; set; }

    /// <summary>
    /// True when the user confirmed.
    /// </summary>
    bool StartDialog(Form? owner);
}
