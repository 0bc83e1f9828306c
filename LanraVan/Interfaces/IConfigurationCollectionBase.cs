namespace LanraVan.Interfaces;

/// <summary>
/// A setting that holds a list of named values (form positions, column widths, recent files).
/// </summary>
public interface IConfigurationCollectionBase : IConfigurationItem
{
    string Path { get; }

    bool IsChanged { get; }
}
