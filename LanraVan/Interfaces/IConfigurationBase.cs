namespace LanraVan.Interfaces;

/// <summary>
/// A configuration or a section of it: a group of settings under one path, read in one scope.
/// </summary>
public interface IConfigurationBase : IConfigurationItem
{
    /// <summary>
    /// True when a value below this item was written since it was loaded or since IsChanged was
    /// last set to false.
    /// </summary>
    bool IsChanged { get; set; }
}
