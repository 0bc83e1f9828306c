/*
 * Base for configuration modules. Subclasses supply the key, names and image resources, and fill
 * Controls with controls keyed by string. AfterControlsAdded docks those controls and initializes
 * the ones that need it. OnFormClosing and OnSelectedTabChanged are hooks with no default
 * behaviour. Dispose releases the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Ixtavo.Configuratiebeheer.UI.Controls;

using Infragistics.Win.UltraWinTabControl;

namespace Ixtavo.Configuratiebeheer.UI.Modules;

public abstract class ConfiguratieModuleBase : IConfiguratieModule, IDisposable
{
    private Dictionary<string, Control> _controls;

    public abstract string Key { get; }

    public abstract string Naam { get; }

    public abstract string Titel { get; }

    public abstract string Omschrijving { get; }

    public virtual bool IsParent => false;

    public virtual bool HeeftLink => false;

    public virtual string Link => string.Empty;

    public abstract string ImageSmallResourceName { get; }

    public abstract string ImageLargeResourceName { get; }

    public virtual void LinkClicked() { }

    /// <summary>
    /// Created lazily. After Dispose sets the field to null, the next access returns a new, empty
    /// dictionary.
    /// </summary>
    public IDictionary<string, Control> Controls => _controls ??= new Dictionary<string, Control>();

    public virtual void AfterControlsAdded(bool disableNodeSelection = false)
    {
        foreach ((_, var ctrl) in Controls)
        {
            ctrl.Dock = DockStyle.Fill;

            if (ctrl is UserControlWithInitialization userControlWithInitialization)
            {
                userControlWithInitialization.Initialize();
            }
        }
    }

    public virtual void OnFormClosing(Form parent) { }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // ToList takes a snapshot, so entries can be removed while each control is being
            // disposed.
            _controls?.ToList().ForEach(kv => { kv.Value.Dispose(); _controls.Remove(kv.Key); });
            _controls = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public virtual void OnSelectedTabChanged(object sender, SelectedTabChangedEventArgs e) { }
}
