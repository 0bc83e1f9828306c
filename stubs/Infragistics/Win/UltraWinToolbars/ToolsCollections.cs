// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars;

/// <summary>Tools found by key; a change makes the manager rebuild what it shows.</summary>
public abstract class ToolsCollectionBase : KeyedList<ToolBase>
{
    protected ToolsCollectionBase() : base(t => t.Key) { }

    /// <summary>The toolbar, popup menu tool, ribbon group... holding the tools (the manager for the root tools).</summary>
    public abstract object Owner { get; }

    public abstract UltraToolbarsManager Manager { get; }

    public void AddRange(ToolBase[] tools) => base.AddRange(tools);

    protected override void OnChanged()
    {
        base.OnChanged();
        Manager?.RequestRebuild();
    }
}

/// <summary>The manager's own tools: each key once.</summary>
public class RootToolsCollection : ToolsCollectionBase
{
    private readonly UltraToolbarsManager m_Manager;

    internal RootToolsCollection(UltraToolbarsManager manager) => m_Manager = manager;

    public override object Owner => m_Manager;
    public override UltraToolbarsManager Manager => m_Manager;

    public override ToolBase Add(ToolBase item)
    {
        if (Exists(item.Key)) throw new ArgumentException("A tool with key '" + item.Key + "' already exists.");
        return base.Add(item);
    }

    protected override void Attach(ToolBase item) => item.RootManager = m_Manager;
    protected override void Detach(ToolBase item) { if (item.RootManager == m_Manager) item.RootManager = null; }
}

/// <summary>The tools of a toolbar, popup menu, ribbon group or menu: instances of the manager's tools.</summary>
public class ToolsCollection : ToolsCollectionBase
{
    private readonly object m_Owner;

    internal ToolsCollection(object owner) => m_Owner = owner;

    public override object Owner => m_Owner;

    public override UltraToolbarsManager Manager => m_Owner switch
    {
        ToolBase tool => tool.ToolbarsManager,
        IToolsOwner owner => owner.ToolbarsManager,
        _ => null
    };

    /// <summary>Adds the tool; a root tool of the manager is added as a new instance of it.</summary>
    public override ToolBase Add(ToolBase item) => base.Add(item.IsRootTool ? item.CreateInstance() : item);

    /// <summary>Adds an instance of the manager's tool with this key.</summary>
    public ToolBase AddTool(string key)
    {
        var manager = Manager ?? throw new InvalidOperationException("The tools collection does not belong to a toolbars manager.");
        return Add(manager.Tools[key].CreateInstance());
    }

    public void AddTools(params string[] keys)
    {
        foreach (var key in keys) AddTool(key);
    }

    public ToolBase InsertTool(int index, string key)
    {
        var manager = Manager ?? throw new InvalidOperationException("The tools collection does not belong to a toolbars manager.");
        var tool = manager.Tools[key].CreateInstance();
        Insert(index, tool);
        return tool;
    }

    protected override void Attach(ToolBase item) => item.OwnerCollection = this;
    protected override void Detach(ToolBase item) { if (item.OwnerCollection == this) item.OwnerCollection = null; }
}

/// <summary>Things that hold tools and belong to a manager (toolbars, ribbon groups, menus).</summary>
public interface IToolsOwner
{
    UltraToolbarsManager ToolbarsManager { get; }
}
