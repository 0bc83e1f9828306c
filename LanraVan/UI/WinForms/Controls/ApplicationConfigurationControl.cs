/*
 * Builds an editor for configuration settings. The constructor reads the section tree once from
 * the Effective configuration, while the grid is refilled from the configuration of the selected
 * scope whenever the tree selection or the scope changes. Sections and settings are found by
 * reflection on property types, and a section is reached by walking its dotted path one property
 * at a time. Each grid row keeps its setting and attribute in its Tag, which the edit and button
 * handlers read back. The m_Vullen flag marks a refill so that edit events raised by it are
 * ignored. InitializeScopeCombobox must run before any scope other than Company can be chosen.
 */
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using LanraVan.Interfaces;
using LanraVan.UI.WinForms.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace LanraVan.UI.WinForms.Controls;

/// <summary>
/// Edits the settings of one scope at a time: the sections of the configuration in a tree, the
/// settings of the chosen section in a grid (name, the scope's own value, the shipped value). A
/// setting with a ConfigurationAttribute gets a button that opens its dialog provider. The texts
/// of sections and settings come from the resource manager (key: the path), else their names.
/// </summary>
public class ApplicationConfigurationControl : UserControl, IConfigurationControl
{
    /// <summary>
    /// Column indexes; they must match the order in which the constructor adds the four columns.
    /// </summary>
    private const int c_KolomNaam = 0;
    private const int c_KolomWaarde = 1;
    private const int c_KolomStandaard = 2;
    private const int c_KolomDialoog = 3;

    private readonly ResourceManager _resourceManager;
    private readonly IServiceProvider _serviceProvider;
    private readonly IConfigurationManager _configurationManager;
    /// <summary>
    /// Display name of the Company scope, used for its combo item and for the root node when the
    /// whole configuration is shown.
    /// </summary>
    private readonly string _klantNaam;

    private readonly ComboBox m_cbScope = new() { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly TreeView m_tvSecties = new() { Dock = DockStyle.Fill, HideSelection = false };
    private readonly DataGridView m_dgvInstellingen = new()
    {
        Dock = DockStyle.Fill,
        AllowUserToAddRows = false,
        AllowUserToDeleteRows = false,
        RowHeadersVisible = false,
        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
    };

    /// <summary>
    /// True while VulInstellingen rebuilds the rows, so OnCellEndEdit ignores edits that end
    /// because of the refill.
    /// </summary>
    private bool m_Vullen;

    /// <param name="toonStandaardwaarden">Show the shipped value of each setting.</param>
    /// <param name="sectiePad">The section shown as the root of the tree; empty for the whole configuration.</param>
    /// <param name="klantNaam">The name shown for the Company scope.</param>
    /// <param name="uitklapNiveaus">How many levels of the tree are expanded.</param>
    public ApplicationConfigurationControl(ResourceManager resourceManager, IServiceProvider serviceProvider, IConfigurationManager configurationManager,
        bool toonStandaardwaarden, string sectiePad, string klantNaam, int uitklapNiveaus)
    {
        _resourceManager = resourceManager;
        _serviceProvider = serviceProvider;
        _configurationManager = configurationManager;
        _klantNaam = klantNaam;

        m_dgvInstellingen.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Instelling", ReadOnly = true, FillWeight = 35 });
        m_dgvInstellingen.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Waarde", FillWeight = 35 });
        // The default column always exists and is only hidden, so the column indexes stay the same
        // whether or not defaults are shown.
        m_dgvInstellingen.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Standaard", ReadOnly = true, FillWeight = 25, Visible = toonStandaardwaarden });
        // Rows without a ConfigurationAttribute get an empty button text, and clicks on them are
        // ignored.
        m_dgvInstellingen.Columns.Add(new DataGridViewButtonColumn { HeaderText = string.Empty, FillWeight = 5 });
        m_dgvInstellingen.CellEndEdit += OnCellEndEdit;
        m_dgvInstellingen.CellContentClick += OnCellContentClick;

        var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1, Width = 600, SplitterDistance = 220 };
        split.Panel1.Controls.Add(m_tvSecties);
        split.Panel2.Controls.Add(m_dgvInstellingen);
        // The Fill split is added before the Top combo, so the combo is docked first and the split
        // fills only the space below it.
        Controls.Add(split);
        Controls.Add(m_cbScope);

        // Both the tree and the scope combo refill the grid, because each row depends on the
        // section path and on the scope's configuration.
        m_tvSecties.AfterSelect += (_, _) => VulInstellingen();
        m_cbScope.SelectedIndexChanged += (_, _) => VulInstellingen();

        // The tree's shape comes from the Effective configuration, so every section appears
        // whatever scope is chosen later; if the path leads nowhere, the tree stays empty and so
        // does the grid.
        var root = Sectie(Configuratie(ConfigurationScope.Effective), sectiePad);
        if (root != null)
        {
            // An empty path has no resource key, so Tekst returns the customer name; otherwise the
            // path, e.g. "A.B", is both the resource key and the fallback text.
            var rootNode = new TreeNode(Tekst(sectiePad, sectiePad.Length == 0 ? klantNaam : sectiePad)) { Tag = sectiePad };
            VoegSectiesToe(rootNode, root, sectiePad);
            m_tvSecties.Nodes.Add(rootNode);
            KlapUit(rootNode, uitklapNiveaus);
            // Selecting the root raises AfterSelect and fills the grid; the combo is still empty
            // at this point, so SelectedScope yields Company.
            m_tvSecties.SelectedNode = rootNode;
        }
    }

    /// <summary>
    /// Without node selection only the first section (the root) is shown.
    /// </summary>
    public bool DisableNodeSelection
    {
        // Disabling the tree keeps the node chosen in the constructor selected, so the grid stays
        // on the root section.
        get => !m_tvSecties.Enabled;
        set => m_tvSecties.Enabled = !value;
    }

    public string SelectedScope
    {
        // With no item selected, e.g. before InitializeScopeCombobox, the Company scope is used.
        get => (m_cbScope.SelectedItem as ScopeItem)?.Scope ?? ConfigurationScope.Company;
        // A scope without a combo item selects nothing, so the getter falls back to Company; a
        // changed selection raises SelectedIndexChanged and refills the grid.
        set => m_cbScope.SelectedItem = m_cbScope.Items.Cast<ScopeItem>().FirstOrDefault(i => i.Scope == value);
    }

    /// <summary>
    /// Offers the Company and Global scopes and the groups in use.
    /// </summary>
    public void InitializeScopeCombobox(IScopeManager scopeManager)
    {
        // Company and Global always come first, in that order; the remaining keys follow in sorted
        // order.
        m_cbScope.Items.Clear();
        m_cbScope.Items.Add(new ScopeItem(ConfigurationScope.Company, _klantNaam));
        m_cbScope.Items.Add(new ScopeItem(ConfigurationScope.Global, Tekst(ConfigurationScope.Global, ConfigurationScope.Global)));
        // Effective and User are never offered, and Global and Company are skipped because they
        // were added above. A group is listed only while scopeManager reports it active, and its
        // key is also its text.
        foreach (var groep in _configurationManager.Configurations.Keys
                     .Where(k => k != ConfigurationScope.Effective && k != ConfigurationScope.User && k != ConfigurationScope.Global && k != ConfigurationScope.Company)
                     .Where(scopeManager.IsActive)
                     .OrderBy(k => k))
        {
            m_cbScope.Items.Add(new ScopeItem(groep, groep));
        }
    }

    /// <summary>
    /// A scope without a configuration gives null, which VulInstellingen turns into an empty grid.
    /// </summary>
    private IConfigurationBase? Configuratie(string scope) =>
        _configurationManager.Configurations.TryGetValue(scope, out var configuratie) ? configuratie : null;

    /// <summary>
    /// The section at path ("A.B") of a configuration.
    /// </summary>
    private static object? Sectie(object? configuratie, string pad) =>
        pad.Length == 0
            ? configuratie
            : pad.Split('.').Aggregate(configuratie, (sectie, naam) => sectie?.GetType().GetProperty(naam)?.GetValue(sectie));

    /// <summary>
    /// Adds a child node for every property whose type implements IConfigurationBase and recurses
    /// into it, building dotted paths ("A", then "A.B") and storing each in Tag for
    /// VulInstellingen. Each such property is expected to hold an instance, because the recursion
    /// reads its type.
    /// </summary>
    private void VoegSectiesToe(TreeNode node, object sectie, string pad)
    {
        foreach (var property in sectie.GetType().GetProperties().Where(p => typeof(IConfigurationBase).IsAssignableFrom(p.PropertyType)))
        {
            var kindPad = pad.Length == 0 ? property.Name : pad + "." + property.Name;
            // The full path is the resource key, and the property name is the fallback text.
            var kind = new TreeNode(Tekst(kindPad, property.Name)) { Tag = kindPad };
            VoegSectiesToe(kind, property.GetValue(sectie)!, kindPad);
            node.Nodes.Add(kind);
        }
    }

    private static void KlapUit(TreeNode node, int niveaus)
    {
        // A value of 1 expands only this node, 2 also its children; 0 or less expands nothing.
        if (niveaus <= 0)
        {
            return;
        }

        node.Expand();
        foreach (TreeNode kind in node.Nodes)
        {
            KlapUit(kind, niveaus - 1);
        }
    }

    private void VulInstellingen()
    {
        // Set before Rows.Clear, so edits that end because the grid is cleared are ignored by
        // OnCellEndEdit.
        m_Vullen = true;
        m_dgvInstellingen.Rows.Clear();
        var pad = m_tvSecties.SelectedNode?.Tag as string;
        // The path is resolved in the selected scope's configuration, not in Effective, so a scope
        // that lacks the section shows no rows.
        var sectie = pad == null ? null : Sectie(Configuratie(SelectedScope), pad);
        if (sectie != null)
        {
            // Only properties whose type implements IConfigurationValueBase become rows; nested
            // sections are left to the tree.
            foreach (var property in sectie.GetType().GetProperties().Where(p => typeof(IConfigurationValueBase).IsAssignableFrom(p.PropertyType)))
            {
                var instelling = (IConfigurationValueBase)property.GetValue(sectie)!;
                var attribuut = property.GetCustomAttribute<ConfigurationAttribute>();
                // Only a ConfigurationValueBase supplies a default; otherwise the default cell
                // stays empty.
                var standaard = (instelling as ConfigurationValueBase)?.DefaultObject;
                // Values are shown as current-culture text, the same culture OnCellEndEdit parses
                // with, so an unchanged cell converts back to its value.
                var index = m_dgvInstellingen.Rows.Add(Tekst(instelling.Path, instelling.Name), Tekst(instelling.Value), Tekst(standaard), attribuut == null ? string.Empty : "...");
                var rij = m_dgvInstellingen.Rows[index];
                // Both cell handlers match on this (setting, attribute) tuple.
                rij.Tag = (instelling, attribuut);
                // A setting with a dialog can only be changed through its button, not by typing.
                rij.Cells[c_KolomWaarde].ReadOnly = attribuut != null;
            }
        }

        m_Vullen = false;
    }

    private void OnCellEndEdit(object? sender, DataGridViewCellEventArgs e)
    {
        // Edits that end during a refill, in another column, or on a row without a tuple Tag are
        // skipped.
        if (m_Vullen || e.ColumnIndex != c_KolomWaarde || m_dgvInstellingen.Rows[e.RowIndex].Tag is not ValueTuple<IConfigurationValueBase, ConfigurationAttribute?> tag)
        {
            return;
        }

        var instelling = tag.Item1;
        var tekst = m_dgvInstellingen.Rows[e.RowIndex].Cells[c_KolomWaarde].Value as string;
        // Empty text passes null on. So does any setting that is not a ConfigurationValueBase,
        // because only that type supplies the ValueType used for conversion.
        object? waarde = null;
        if (!string.IsNullOrEmpty(tekst) && instelling is ConfigurationValueBase basis)
        {
            // The type's converter parses with the current culture; e.g. "1,5" becomes 1.5 for a
            // double under nl-NL.
            var converter = TypeDescriptor.GetConverter(basis.ValueType);
            try
            {
                waarde = converter.ConvertFromString(null, CultureInfo.CurrentCulture, tekst!);
            }
            catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex.InnerException is FormatException)
            {
                // The number converters wrap a FormatException in another exception, hence the
                // inner-exception check; the warning uses the setting's text as its title.
                MessageBox.Show(this, ex.Message, Tekst(instelling.Path, instelling.Name), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Refilling puts the stored value back in the cell, and returning skips SetValue,
                // so nothing is written.
                VulInstellingen();
                return;
            }
        }

        // The value is written in the scope chosen in the combo.
        instelling.SetValue(waarde, SelectedScope);
    }

    private void OnCellContentClick(object? sender, DataGridViewCellEventArgs e)
    {
        // Header clicks (row -1), other columns and rows whose attribute is null are ignored; the
        // pattern also binds attribuut.
        if (e.RowIndex < 0 || e.ColumnIndex != c_KolomDialoog
            || m_dgvInstellingen.Rows[e.RowIndex].Tag is not ValueTuple<IConfigurationValueBase, ConfigurationAttribute?> { Item2: { } attribuut } tag)
        {
            return;
        }

        var instelling = tag.Item1;
        // DialogProvider wins when both providers are named; its key selects a keyed service,
        // which must be registered or the lookup throws.
        if (attribuut.DialogProvider != null)
        {
            _serviceProvider.GetRequiredKeyedService<IConfigurationDialogProvider>(attribuut.DialogProvider).StartDialog(instelling, attribuut, this);
        }
        else if (attribuut.EditableValuesDialogProvider != null)
        {
            var dialogProvider = _serviceProvider.GetRequiredKeyedService<IEditableConfigurationValuesDialogProvider>(attribuut.EditableValuesDialogProvider);
            var waarden = _serviceProvider.GetRequiredService<IEditableConfigurationValuesProvider>();
            // An empty value, or a value that is not a string, opens the dialog for a new item; a
            // filled value opens the edit dialog.
            if (string.IsNullOrEmpty(instelling.Value as string))
            {
                var nieuw = dialogProvider.StartNewDialog(instelling, attribuut, waarden, this);
                if (nieuw != null)
                {
                    // The new item's Key becomes the setting's value; a null result leaves the
                    // value unchanged.
                    instelling.Value = nieuw.Key;
                }
            }
            else
            {
                dialogProvider.StartEditDialog(instelling, attribuut, waarden, this);
            }
        }

        // The grid is refilled after either dialog, because the dialog may have changed the value.
        VulInstellingen();
    }

    /// <summary>
    /// An empty key skips the resource lookup, and a missing resource yields the fallback.
    /// </summary>
    private string Tekst(string sleutel, string standaard) =>
        sleutel.Length == 0 ? standaard : _resourceManager.GetString(sleutel) ?? standaard;

    /// <summary>
    /// Null shows as an empty cell; other values are written in the current culture.
    /// </summary>
    private static string Tekst(object? waarde) =>
        waarde == null ? string.Empty : Convert.ToString(waarde, CultureInfo.CurrentCulture) ?? string.Empty;

    /// <summary>
    /// Combo entry: Scope is the key read by SelectedScope, and ToString gives the text the
    /// ComboBox shows, since no DisplayMember is set.
    /// </summary>
    private sealed class ScopeItem
    {
        public ScopeItem(string scope, string tekst)
        {
            Scope = scope;
            Tekst = tekst;
        }

        public string Scope { get; }

        public string Tekst { get; }

        public override string ToString() => Tekst;
    }
}
