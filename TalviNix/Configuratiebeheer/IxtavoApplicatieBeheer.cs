/*
 * Shows every IConfiguratieModule resolved from IoC in a two-level tree, with the single parent
 * module at the root and all the others beneath it, and fills the right-hand panel with the
 * selected module's name, image, description and controls. The constructor first builds the
 * designer controls, then builds the tree with tree events switched off, then activates the
 * ApplicatieModule node. Selection, link clicks and the status text all find the module by
 * matching the active node's Key against module.Key. Window position is restored on load and saved
 * on close through the injected configuration reference.
 */
using System.ComponentModel;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using LanraVan;
using LanraVan.Interfaces;
using LanraVan.UI.WinForms.Extensions;
using Ixtavo.Configuratiebeheer.Properties;
using Ixtavo.Configuratiebeheer.UI.Modules;
using Microsoft.Extensions.Logging;

namespace TalviNix.Configuratiebeheer;

public class IxtavoApplicatieBeheer : Form
{
    /// <summary>
    /// Resolved in the field initializer, so it is already set when the constructor body runs.
    /// </summary>
    private readonly ILogger<IxtavoApplicatieBeheer> _logger = IoC.ResolveLogger<IxtavoApplicatieBeheer>();
    /// <summary>
    /// May be null; both uses go through the null-conditional operator, so position restore and
    /// save are then skipped.
    /// </summary>
    private readonly IConfigurationValueRef<ConfigurationFormState> _configurationFormState;

    /// <summary>
    /// All module lookups in this form go through this sequence. OpbouwenStructuur uses Single, so
    /// construction throws unless exactly one module has IsParent set.
    /// </summary>
    private readonly IEnumerable<IConfiguratieModule> _configuratieModules = IoC.ResolveAll<IConfiguratieModule>();

    /// <summary>
    /// Appended to the status text only when a child module is selected.
    /// </summary>
    private const string c_ApplicatieNaamIxtavoCalculatie = "Ixtavo Calculeren";

    /// <summary>
    /// Key of the first status bar panel; InitializeComponent assigns it, and ZetStatusTekst looks
    /// the panel up by it.
    /// </summary>
    private const string c_StatusBalkStatus = "Status";

    /// <summary>
    /// Key of the close button tool; OnToolClick compares the clicked tool's key with it.
    /// </summary>
    private const string c_mnu_Afsluiten = "Afsluiten";

    /// <summary>
    /// The form does not read this flag itself; it only passes it to each module's
    /// AfterControlsAdded.
    /// </summary>
    private readonly bool _disableNodeSelection;

    private IContainer components;
    private Infragistics.Win.UltraWinStatusBar.UltraStatusBar IxtavoConfiguratiebeheerStatusBar;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager IxtavoConfiguratiebeheerToolbarsManager;
    private Infragistics.Win.Misc.UltraPanel frmIxtavoConfiguratiebeheer_Fill_Panel;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top;
    private Infragistics.Win.Misc.UltraSplitter usplIxtavoConfiguratiebeheer;
    private Infragistics.Win.Misc.UltraPanel upnlIxtavoConfiguratiebeheerStructuur;
    private Infragistics.Win.Misc.UltraPanel upnlIxtavoConfiguratiebeheerControls;
    private Infragistics.Win.UltraWinTree.UltraTree utvIxtavoConfiguratiebeheer;
    private Infragistics.Win.Misc.UltraPanel upnlIxtavoConfiguratiebeheerContent;
    private Infragistics.Win.Misc.UltraPanel upnlIxtavoConfiguratiebeheerBeschrijving;
    private Infragistics.Win.Misc.UltraPanel upnlIxtavoConfiguratiebeheerHeader;
    private Infragistics.Win.Misc.UltraLabel ulblHeader;
    private Infragistics.Win.Misc.UltraLabel ulblBeschrijvingTitel;
    private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ulblBeschrijvingOmschrijving;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox upbxModule;

    public IxtavoApplicatieBeheer(IConfigurationValueRef<ConfigurationFormState> configurationFormState, bool disableNodeSelection = false)
    {
        // Must run first, because the tree, labels and panels used by the next calls are null
        // until it has run.
        InitializeComponent();

        _configurationFormState = configurationFormState;
        _disableNodeSelection = disableNodeSelection;

        // The tree is built before navigation, because GetNodeByKey can only find nodes that
        // already exist.
        OpbouwenStructuur();
        NavigeerNaarApplicatieModule();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Runs after base.OnLoad, so the saved position is applied after the normal load handling.
        RestorePosition();
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        // Each module is notified before the window position is saved.
        foreach (var module in _configuratieModules)
        {
            module.OnFormClosing(this);
        }

        _configurationFormState?.TrySetPosition(this, "User");
    }

    private void OnToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
        // Only the close tool is handled; clicks on any other tool key do nothing.
        switch (e.Tool.Key)
        {
            case c_mnu_Afsluiten:
                Close();
                break;
        }
    }

    /// <summary>
    /// Treeview item wordt geselecteerd
    /// </summary>
    private void UtvIxtavoConfiguratiebeheer_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
    {
        // First throws if no module has the active node's key.
        var module = _configuratieModules.First(module => module.Key == utvIxtavoConfiguratiebeheer.ActiveNode.Key);
        InitialiseerControls(module);

        // A parent module gets its node text plus a trailing space; a child gets, for example, "X
        // Ixtavo Calculeren" for node text "X".
        if (module.IsParent)
        {
            ZetStatusTekst($"{utvIxtavoConfiguratiebeheer.ActiveNode.Text} {string.Empty}");
        }
        else
        {
            ZetStatusTekst($"{utvIxtavoConfiguratiebeheer.ActiveNode.Text} {c_ApplicatieNaamIxtavoCalculatie}");
        }
    }

    /// <summary>
    /// Initialiseer controls: Titel, picture en link op te nemen app.
    /// </summary>
    private void InitialiseerControls(IConfiguratieModule module)
    {
        // Errors are logged and shown in a message box, not rethrown, so the header may be only
        // partly updated.
        try
        {
            ulblHeader.Text = module.Naam;
            upbxModule.Image = GetEmbeddedImage(module.ImageLargeResourceName);

            ulblBeschrijvingTitel.Text = module.Titel;
            if (module.HeeftLink)
            {
                // Every occurrence of Link is wrapped in an a tag, so that text becomes clickable
                // and raises OnLinkClicked. For example, "Zie help" with Link "help" becomes "Zie
                // <a>help</a>".
                ulblBeschrijvingOmschrijving.Value = module.Omschrijving.Replace(module.Link, $"<a>{module.Link}</a>");
            }
            else
            {
                ulblBeschrijvingOmschrijving.Text = module.Omschrijving;
            }

            InstellenUserControl(module);
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
            MessageBox.Show(this, ex.Message, Resources.Applicatie, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void InstellenUserControl(IConfiguratieModule module)
    {
        try
        {
            upnlIxtavoConfiguratiebeheerContent.ClientArea.SuspendLayout();
            // Controls.Clear removes the previous module's controls from the panel without
            // disposing them.
            upnlIxtavoConfiguratiebeheerContent.ClientArea.Controls.Clear();

            Control newControl;

            // A module with exactly one control shows it directly. Zero controls, or two or more,
            // go to the tab branch; zero gives an empty tab control.
            if (module.Controls.Count == 1)
            {
                newControl = module.Controls.First().Value;
            }
            else
            {
                var tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
                tabControl.BeginUpdate();

                foreach (var (key, value) in module.Controls)
                {
                    // Each entry's key is used as both the tab key and the tab caption.
                    var t = tabControl.Tabs.Add(key, key);
                    t.TabPage.Controls.Add(value);
                }

                // A new tab control is built on every call, so the module is subscribed to that
                // new instance each time.
                tabControl.SelectedTabChanged += module.OnSelectedTabChanged;
                tabControl.Dock = DockStyle.Fill;

                tabControl.EndUpdate();

                newControl = tabControl;
            }

            upnlIxtavoConfiguratiebeheerContent.ClientArea.Controls.Add(newControl);

            // Called after the new control has been added to the panel.
            module.AfterControlsAdded(_disableNodeSelection);
        }
        finally
        {
            // Layout is resumed even when building the control throws.
            upnlIxtavoConfiguratiebeheerContent.ClientArea.ResumeLayout();
        }
    }

    /// <summary>
    /// Navigeren naar applicatie module.
    /// </summary>
    private void NavigeerNaarApplicatieModule()
    {
        // Navigeren naar Ixtavo ApplicatieModule
        var applicatieModule = _configuratieModules.First(module => module is ApplicatieModule);
        // First throws if no ApplicatieModule was resolved. If its node is missing, the top
        // module's content from OpbouwenStructuur stays shown.
        var node = utvIxtavoConfiguratiebeheer.GetNodeByKey(applicatieModule.Key);

        if (node == null)
        {
            return;
        }

        utvIxtavoConfiguratiebeheer.ActiveNode = node;
        utvIxtavoConfiguratiebeheer.ActiveNode.Expanded = true;
        utvIxtavoConfiguratiebeheer.ActiveNode.Selected = true;
    }

    /// <summary>
    /// Opbouwen structuur.
    /// </summary>
    private void OpbouwenStructuur()
    {
        // Events are off so that adding nodes and showing the top module do not fire AfterSelect;
        // the finally block turns them back on.
        utvIxtavoConfiguratiebeheer.EventManager.AllEventsEnabled = false;
        utvIxtavoConfiguratiebeheer.BeginUpdate();
        try
        {
            // top (parent)
            var topModule = _configuratieModules.Single(module => module.IsParent);
            var topModuleNode = ToevoegenNode(topModule);

            // onderliggende modules.
            foreach (var module in _configuratieModules.Where(module => !module.IsParent))
            {
                ToevoegenNode(module, topModuleNode);
            }

            // Fills the panels with the parent module's content before any node is selected.
            InitialiseerControls(topModule);
        }
        finally
        {
            utvIxtavoConfiguratiebeheer.EndUpdate();
            utvIxtavoConfiguratiebeheer.EventManager.AllEventsEnabled = true;
        }
    }

    private Infragistics.Win.UltraWinTree.UltraTreeNode ToevoegenNode(IConfiguratieModule module, Infragistics.Win.UltraWinTree.UltraTreeNode? parentNode = null)
    {
        Infragistics.Win.UltraWinTree.UltraTreeNode newNode;

        // Child nodes are added under the parent; only root nodes are expanded here.
        if (parentNode != null)
        {
            newNode = parentNode.Nodes.Add(module.Key, module.Naam);
        }
        else
        {
            newNode = utvIxtavoConfiguratiebeheer.Nodes.Add(module.Key, module.Naam);
            newNode.Expanded = true;
        }

        // The image is null when the resource name is empty or no matching resource exists.
        newNode.Override.NodeAppearance.Image = GetEmbeddedImage(module.ImageSmallResourceName);
        return newNode;
    }

    /// <summary>
    /// Status balk: Status tekst
    /// </summary>
    private void ZetStatusTekst(string tekst)
    {
        // Guards against a status bar that was never created or has already been disposed.
        if (IxtavoConfiguratiebeheerStatusBar != null && !IxtavoConfiguratiebeheerStatusBar.IsDisposed)
        {
            IxtavoConfiguratiebeheerStatusBar.Panels[c_StatusBalkStatus].Text = tekst;
            IxtavoConfiguratiebeheerStatusBar.Refresh();
        }
    }

    /// <summary>
    /// Embedded image ophalen.
    /// </summary>
    private static Image? GetEmbeddedImage(string imageName)
    {
        // An empty name returns null without a resource lookup.
        if (imageName == string.Empty)
        {
            return null;
        }

        // The name must be the full manifest resource name in the executing assembly.
        var imgStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(imageName);
        return imgStream == null ? null : Image.FromStream(imgStream);
    }

    /// <summary>
    /// Restore window position and size from config.
    /// </summary>
    private void RestorePosition()
    {
        _configurationFormState?.RestoreFormPosition(this);
    }

    private void OnLinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
    {
        // Uses the same key lookup as AfterSelect, so it throws if no module matches the active
        // node.
        var module = _configuratieModules.First(module => module.Key == utvIxtavoConfiguratiebeheer.ActiveNode.Key);

        module.LinkClicked();
    }

    protected override void Dispose(bool disposing)
    {
        // components holds the toolbars manager, which was created with it in InitializeComponent.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Besides layout, this wires the AfterSelect, LinkClicked, ToolClick and FormClosing handlers
    /// and assigns the keys that ZetStatusTekst and OnToolClick rely on.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(IxtavoApplicatieBeheer));
        var appearance1 = new Infragistics.Win.Appearance();
        var appearance2 = new Infragistics.Win.Appearance();
        var appearance3 = new Infragistics.Win.Appearance();
        var ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        var ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        var ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
        var popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Bestand");
        var popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Bestand");
        var popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Bestand");
        var buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_mnu_Afsluiten);
        var buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(c_mnu_Afsluiten);
        frmIxtavoConfiguratiebeheer_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
        upnlIxtavoConfiguratiebeheerControls = new Infragistics.Win.Misc.UltraPanel();
        upnlIxtavoConfiguratiebeheerContent = new Infragistics.Win.Misc.UltraPanel();
        upnlIxtavoConfiguratiebeheerBeschrijving = new Infragistics.Win.Misc.UltraPanel();
        ulblBeschrijvingTitel = new Infragistics.Win.Misc.UltraLabel();
        ulblBeschrijvingOmschrijving = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
        upbxModule = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
        upnlIxtavoConfiguratiebeheerHeader = new Infragistics.Win.Misc.UltraPanel();
        ulblHeader = new Infragistics.Win.Misc.UltraLabel();
        usplIxtavoConfiguratiebeheer = new Infragistics.Win.Misc.UltraSplitter();
        upnlIxtavoConfiguratiebeheerStructuur = new Infragistics.Win.Misc.UltraPanel();
        utvIxtavoConfiguratiebeheer = new Infragistics.Win.UltraWinTree.UltraTree();
        IxtavoConfiguratiebeheerStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        IxtavoConfiguratiebeheerToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        frmIxtavoConfiguratiebeheer_Fill_Panel.ClientArea.SuspendLayout();
        frmIxtavoConfiguratiebeheer_Fill_Panel.SuspendLayout();
        upnlIxtavoConfiguratiebeheerControls.ClientArea.SuspendLayout();
        upnlIxtavoConfiguratiebeheerControls.SuspendLayout();
        upnlIxtavoConfiguratiebeheerContent.SuspendLayout();
        upnlIxtavoConfiguratiebeheerBeschrijving.ClientArea.SuspendLayout();
        upnlIxtavoConfiguratiebeheerBeschrijving.SuspendLayout();
        upnlIxtavoConfiguratiebeheerHeader.ClientArea.SuspendLayout();
        upnlIxtavoConfiguratiebeheerHeader.SuspendLayout();
        upnlIxtavoConfiguratiebeheerStructuur.ClientArea.SuspendLayout();
        upnlIxtavoConfiguratiebeheerStructuur.SuspendLayout();
        ((ISupportInitialize)utvIxtavoConfiguratiebeheer).BeginInit();
        ((ISupportInitialize)IxtavoConfiguratiebeheerStatusBar).BeginInit();
        ((ISupportInitialize)IxtavoConfiguratiebeheerToolbarsManager).BeginInit();
        SuspendLayout();
        //
        // frmIxtavoConfiguratiebeheer_Fill_Panel
        //
        resources.ApplyResources(frmIxtavoConfiguratiebeheer_Fill_Panel, "frmIxtavoConfiguratiebeheer_Fill_Panel");
        resources.ApplyResources(frmIxtavoConfiguratiebeheer_Fill_Panel.ClientArea, "frmIxtavoConfiguratiebeheer_Fill_Panel.ClientArea");
        frmIxtavoConfiguratiebeheer_Fill_Panel.ClientArea.Controls.Add(upnlIxtavoConfiguratiebeheerControls);
        frmIxtavoConfiguratiebeheer_Fill_Panel.ClientArea.Controls.Add(usplIxtavoConfiguratiebeheer);
        frmIxtavoConfiguratiebeheer_Fill_Panel.ClientArea.Controls.Add(upnlIxtavoConfiguratiebeheerStructuur);
        frmIxtavoConfiguratiebeheer_Fill_Panel.Name = "frmIxtavoConfiguratiebeheer_Fill_Panel";
        frmIxtavoConfiguratiebeheer_Fill_Panel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        //
        // upnlIxtavoConfiguratiebeheerControls
        //
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerControls, "upnlIxtavoConfiguratiebeheerControls");
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerControls.ClientArea, "upnlIxtavoConfiguratiebeheerControls.ClientArea");
        upnlIxtavoConfiguratiebeheerControls.ClientArea.Controls.Add(upnlIxtavoConfiguratiebeheerContent);
        upnlIxtavoConfiguratiebeheerControls.ClientArea.Controls.Add(upnlIxtavoConfiguratiebeheerBeschrijving);
        upnlIxtavoConfiguratiebeheerControls.ClientArea.Controls.Add(upnlIxtavoConfiguratiebeheerHeader);
        upnlIxtavoConfiguratiebeheerControls.Name = "upnlIxtavoConfiguratiebeheerControls";
        upnlIxtavoConfiguratiebeheerControls.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        //
        // upnlIxtavoConfiguratiebeheerContent
        //
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerContent, "upnlIxtavoConfiguratiebeheerContent");
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerContent.ClientArea, "upnlIxtavoConfiguratiebeheerContent.ClientArea");
        upnlIxtavoConfiguratiebeheerContent.Name = "upnlIxtavoConfiguratiebeheerContent";
        upnlIxtavoConfiguratiebeheerContent.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        //
        // upnlIxtavoConfiguratiebeheerBeschrijving
        //
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerBeschrijving, "upnlIxtavoConfiguratiebeheerBeschrijving");
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerBeschrijving.ClientArea, "upnlIxtavoConfiguratiebeheerBeschrijving.ClientArea");
        upnlIxtavoConfiguratiebeheerBeschrijving.ClientArea.Controls.Add(ulblBeschrijvingTitel);
        upnlIxtavoConfiguratiebeheerBeschrijving.ClientArea.Controls.Add(ulblBeschrijvingOmschrijving);
        upnlIxtavoConfiguratiebeheerBeschrijving.ClientArea.Controls.Add(upbxModule);
        upnlIxtavoConfiguratiebeheerBeschrijving.Name = "upnlIxtavoConfiguratiebeheerBeschrijving";
        upnlIxtavoConfiguratiebeheerBeschrijving.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        //
        // ulblBeschrijvingTitel
        //
        resources.ApplyResources(ulblBeschrijvingTitel, "ulblBeschrijvingTitel");
        resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
        resources.ApplyResources(appearance1, "appearance1");
        appearance1.ForceApplyResources = "FontData|";
        ulblBeschrijvingTitel.Appearance = appearance1;
        ulblBeschrijvingTitel.Name = "ulblBeschrijvingTitel";
        ulblBeschrijvingTitel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        ulblBeschrijvingTitel.UseAppStyling = false;
        //
        // ulblBeschrijvingOmschrijving
        //
        resources.ApplyResources(ulblBeschrijvingOmschrijving, "ulblBeschrijvingOmschrijving");
        resources.ApplyResources(appearance2, "appearance2");
        resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
        appearance2.ForceApplyResources = "FontData|";
        ulblBeschrijvingOmschrijving.Appearance = appearance2;
        ulblBeschrijvingOmschrijving.Name = "ulblBeschrijvingOmschrijving";
        ulblBeschrijvingOmschrijving.TabStop = true;
        ulblBeschrijvingOmschrijving.UseAppStyling = false;
        ulblBeschrijvingOmschrijving.LinkClicked += OnLinkClicked;
        //
        // upbxModule
        //
        resources.ApplyResources(upbxModule, "upbxModule");
        upbxModule.BorderShadowColor = Color.Empty;
        upbxModule.Name = "upbxModule";
        upbxModule.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        //
        // upnlIxtavoConfiguratiebeheerHeader
        //
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerHeader, "upnlIxtavoConfiguratiebeheerHeader");
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerHeader.ClientArea, "upnlIxtavoConfiguratiebeheerHeader.ClientArea");
        upnlIxtavoConfiguratiebeheerHeader.ClientArea.Controls.Add(ulblHeader);
        upnlIxtavoConfiguratiebeheerHeader.Name = "upnlIxtavoConfiguratiebeheerHeader";
        upnlIxtavoConfiguratiebeheerHeader.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        //
        // ulblHeader
        //
        resources.ApplyResources(ulblHeader, "ulblHeader");
        appearance3.BackColor = Color.FromArgb(64, 64, 64);
        resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
        appearance3.ForeColor = Color.White;
        resources.ApplyResources(appearance3, "appearance3");
        appearance3.ForceApplyResources = "FontData|";
        ulblHeader.Appearance = appearance3;
        ulblHeader.Name = "ulblHeader";
        ulblHeader.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        ulblHeader.UseAppStyling = false;
        //
        // usplIxtavoConfiguratiebeheer
        //
        resources.ApplyResources(usplIxtavoConfiguratiebeheer, "usplIxtavoConfiguratiebeheer");
        usplIxtavoConfiguratiebeheer.Name = "usplIxtavoConfiguratiebeheer";
        usplIxtavoConfiguratiebeheer.RestoreExtent = 200;
        //
        // upnlIxtavoConfiguratiebeheerStructuur
        //
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerStructuur, "upnlIxtavoConfiguratiebeheerStructuur");
        resources.ApplyResources(upnlIxtavoConfiguratiebeheerStructuur.ClientArea, "upnlIxtavoConfiguratiebeheerStructuur.ClientArea");
        upnlIxtavoConfiguratiebeheerStructuur.ClientArea.Controls.Add(utvIxtavoConfiguratiebeheer);
        upnlIxtavoConfiguratiebeheerStructuur.Name = "upnlIxtavoConfiguratiebeheerStructuur";
        upnlIxtavoConfiguratiebeheerStructuur.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        //
        // utvIxtavoConfiguratiebeheer
        //
        resources.ApplyResources(utvIxtavoConfiguratiebeheer, "utvIxtavoConfiguratiebeheer");
        utvIxtavoConfiguratiebeheer.ImageTransparentColor = Color.Transparent;
        utvIxtavoConfiguratiebeheer.Name = "utvIxtavoConfiguratiebeheer";
        utvIxtavoConfiguratiebeheer.NodeConnectorColor = SystemColors.ControlDark;
        utvIxtavoConfiguratiebeheer.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        utvIxtavoConfiguratiebeheer.AfterSelect += UtvIxtavoConfiguratiebeheer_AfterSelect;
        //
        // IxtavoConfiguratiebeheerStatusBar
        //
        resources.ApplyResources(IxtavoConfiguratiebeheerStatusBar, "IxtavoConfiguratiebeheerStatusBar");
        IxtavoConfiguratiebeheerStatusBar.Name = "IxtavoConfiguratiebeheerStatusBar";
        resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
        ultraStatusPanel1.Key = c_StatusBalkStatus;
        ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
        ultraStatusPanel1.WrapText = Infragistics.Win.DefaultableBoolean.False;
        resources.ApplyResources(ultraStatusPanel1.KeyStateInfo, "ultraStatusPanel1.KeyStateInfo");
        resources.ApplyResources(ultraStatusPanel1.ProgressBarInfo, "ultraStatusPanel1.ProgressBarInfo");
        ultraStatusPanel1.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
        resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
        ultraStatusPanel2.Key = "Progress";
        resources.ApplyResources(ultraStatusPanel2.ProgressBarInfo, "ultraStatusPanel2.ProgressBarInfo");
        ultraStatusPanel2.ProgressBarInfo.ShowLabel = false;
        ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
        ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Progress;
        ultraStatusPanel2.Visible = false;
        resources.ApplyResources(ultraStatusPanel2.KeyStateInfo, "ultraStatusPanel2.KeyStateInfo");
        ultraStatusPanel2.ForceApplyResources = "|KeyStateInfo|ProgressBarInfo";
        IxtavoConfiguratiebeheerStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] { ultraStatusPanel1, ultraStatusPanel2 });
        IxtavoConfiguratiebeheerStatusBar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        IxtavoConfiguratiebeheerStatusBar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
        //
        // IxtavoConfiguratiebeheerToolbarsManager
        //
        IxtavoConfiguratiebeheerToolbarsManager.DesignerFlags = 1;
        IxtavoConfiguratiebeheerToolbarsManager.DockWithinContainer = this;
        IxtavoConfiguratiebeheerToolbarsManager.DockWithinContainerBaseType = typeof(Form);
        IxtavoConfiguratiebeheerToolbarsManager.LockToolbars = true;
        IxtavoConfiguratiebeheerToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
        IxtavoConfiguratiebeheerToolbarsManager.ShowFullMenusDelay = 500;
        IxtavoConfiguratiebeheerToolbarsManager.ShowQuickCustomizeButton = false;
        IxtavoConfiguratiebeheerToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2013;
        IxtavoConfiguratiebeheerToolbarsManager.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 0;
        ultraToolbar1.IsMainMenuBar = true;
        resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
        ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { popupMenuTool2, popupMenuTool3 });
        IxtavoConfiguratiebeheerToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { ultraToolbar1 });
        resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
        popupMenuTool1.SharedPropsInternal.Visible = false;
        popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool2 });
        popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
        resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
        buttonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
        buttonTool1.SharedPropsInternal.Visible = false;
        buttonTool1.ForceApplyResources = "SharedPropsInternal";
        IxtavoConfiguratiebeheerToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { popupMenuTool1, buttonTool1 });
        IxtavoConfiguratiebeheerToolbarsManager.ToolClick += OnToolClick;
        //
        // _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left
        //
        resources.ApplyResources(_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left, "_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left");
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(255, 255, 255);
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left.Name = "_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left";
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left.ToolbarsManager = IxtavoConfiguratiebeheerToolbarsManager;
        //
        // _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right
        //
        resources.ApplyResources(_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right, "_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right");
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right.BackColor = Color.FromArgb(255, 255, 255);
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right.Name = "_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right";
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right.ToolbarsManager = IxtavoConfiguratiebeheerToolbarsManager;
        //
        // _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top
        //
        resources.ApplyResources(_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top, "_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top");
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(255, 255, 255);
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top.Name = "_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top";
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top.ToolbarsManager = IxtavoConfiguratiebeheerToolbarsManager;
        //
        // _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom
        //
        resources.ApplyResources(_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom, "_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom");
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(255, 255, 255);
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom.Name = "_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom";
        _frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom.ToolbarsManager = IxtavoConfiguratiebeheerToolbarsManager;
        //
        // IxtavoApplicatieBeheer
        //
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(frmIxtavoConfiguratiebeheer_Fill_Panel);
        Controls.Add(_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Left);
        Controls.Add(_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Right);
        Controls.Add(_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Bottom);
        Controls.Add(IxtavoConfiguratiebeheerStatusBar);
        Controls.Add(_frmIxtavoConfiguratiebeheer_Toolbars_Dock_Area_Top);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "IxtavoApplicatieBeheer";
        ShowInTaskbar = false;
        FormClosing += OnFormClosing;
        frmIxtavoConfiguratiebeheer_Fill_Panel.ClientArea.ResumeLayout(false);
        frmIxtavoConfiguratiebeheer_Fill_Panel.ResumeLayout(false);
        upnlIxtavoConfiguratiebeheerControls.ClientArea.ResumeLayout(false);
        upnlIxtavoConfiguratiebeheerControls.ResumeLayout(false);
        upnlIxtavoConfiguratiebeheerContent.ResumeLayout(false);
        upnlIxtavoConfiguratiebeheerBeschrijving.ClientArea.ResumeLayout(false);
        upnlIxtavoConfiguratiebeheerBeschrijving.ResumeLayout(false);
        upnlIxtavoConfiguratiebeheerHeader.ClientArea.ResumeLayout(false);
        upnlIxtavoConfiguratiebeheerHeader.ResumeLayout(false);
        upnlIxtavoConfiguratiebeheerStructuur.ClientArea.ResumeLayout(false);
        upnlIxtavoConfiguratiebeheerStructuur.ResumeLayout(false);
        ((ISupportInitialize)utvIxtavoConfiguratiebeheer).EndInit();
        ((ISupportInitialize)IxtavoConfiguratiebeheerStatusBar).EndInit();
        ((ISupportInitialize)IxtavoConfiguratiebeheerToolbarsManager).EndInit();
        ResumeLayout(false);
    }
}
