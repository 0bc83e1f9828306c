/*
 * Adds a tool to an Infragistics tool collection after removing any existing entry with the same
 * key, so each key appears once.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI;

internal static class ToolCollectionExtensions
{
    public static void AddOrReplace(this ToolsCollection collection, ToolBase tool)
    {
        var index = collection.IndexOf(tool.Key);

        if (index != -1)
        {
            collection.RemoveAt(index);
        }

        // Only the key is passed here, unlike the root overload, which adds the tool object
        // itself.
        collection.AddTool(tool.Key);
    }

    public static void AddOrReplace(this RootToolsCollection collection, ToolBase tool)
    {
        var index = collection.IndexOf(tool.Key);

        if (index != -1)
        {
            collection.RemoveAt(index);
        }

        collection.Add(tool);
    }
}
