/*
 * Helpers for Infragistics toolbars and docking: typed tool lookup by key, showing and enabling
 * tools, and reloading a saved dock layout. After the reload, panes the layout lacks are put back.
 * All visibility changes go through the ToolBase overload, which the key-based overloads call, so
 * a hidden tool is always disabled as well. Errors while loading the layout are logged through the
 * IoC-resolved ILogger instead of being thrown.
 */
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Extensions
{
    public static class InfragisticsExtensions
    {
        public static T? GeefTool<T>(this UltraToolbarsManager toolbarsManager, string key)
            where T : ToolBase
        {
            T? tool = null;
            // Yields null when no tool has this key or when the type check against T fails.
            if (toolbarsManager.Tools.IndexOf(key) >= 0)
            {
                var z = toolbarsManager.Tools[key];
                if (z.GetType().IsSameOrSubclass(typeof(T)))
                {
                    tool = (T)z;
                }
            }

            return tool;
        }

        public static void ZetMenuoptiesAanUit(
            this UltraToolbarsManager toolbarsManager,
            IEnumerable<string> keys,
            bool visible,
            bool enabled)
        {
            // Unknown keys are skipped, unlike the single-key overload, which indexes Tools
            // without checking.
            foreach (var key in keys)
            {
                if (toolbarsManager.Tools.IndexOf(key) >= 0)
                {
                    var tool = toolbarsManager.Tools[key];
                    ZetMenuoptieAanUit(tool, visible, enabled);
                }
            }
        }

        public static ToolBase ZetMenuoptieAanUit(
            this UltraToolbarsManager toolbarsmanager,
            string key,
            bool visible,
            bool enabled)
        {
            var tool = toolbarsmanager.Tools[key];
            ZetMenuoptieAanUit(tool, visible, enabled);
            return tool;
        }

        public static ToolBase ZetMenuoptieAanUit(
            this ToolBase tool,
            bool visible,
            bool enabled)
        {
            var enab = visible && enabled;
            // Each property is written only when it differs. Example: visible false, enabled true
            // gives Enabled false and Visible false.
            if (tool.SharedProps.Enabled != enab) tool.SharedProps.Enabled = enab;

            if (tool.SharedProps.Visible != visible) tool.SharedProps.Visible = visible;

            return tool;
        }

        public static void TryMergeDocking(this UltraDockManager DockManager, string fileName)
        {
            try
            {
                // The current panes are copied before LoadFromBinary replaces the layout. Panes
                // present in code but absent from the file can then be re-added by key afterwards.
                List<DockableControlPane> savedPanes = [.. DockManager.ControlPanes];
                DockManager.LoadFromBinary(fileName);
                foreach (var pane in savedPanes)
                {
                    if (DockManager.ControlPanes.Exists(pane.Key) == false)
                    {
                        AddDockableControlPane(DockManager, pane);
                    }
                }
            }
            catch (Exception ex)
            {
                DependencyConfiguration.IoC.Resolve<ILogger>().LogError(ex, "{message}", ex.Message);
            }
        }

        private static void AddDockableControlPane(UltraDockManager dockManager, DockableControlPane pane)
        {
            // Each missing pane gets its own new dock area, using the old area's docked location,
            // floating location and size. The area holds a fresh pane with the old key, text,
            // bounds, size and control.
            var newPane = new DockAreaPane(pane.DockAreaPane.DockedLocation)
            {
                FloatingLocation = pane.DockAreaPane.FloatingLocation,
                Size = pane.DockAreaPane.Size
            };
            var p = new DockableControlPane(pane.Key, pane.Text)
            {
                OriginalControlBounds = pane.OriginalControlBounds,
                Size = pane.Size,
                Control = pane.Control
            };
            newPane.Panes.Add(p);
            dockManager.DockAreas.Add(newPane);
        }
    }
}
