namespace LanraVan.Interfaces;

public interface IConfigurationCollection<TItem> : IConfigurationCollectionBase where TItem : class, IConfigurationValueBase
{
    /// <summary>
    /// The entries as the configuration sees them; Clear removes them from the configuration's own
    /// scope.
    /// </summary>
    ConfigurationValueList<TItem> Values { get; }

    IEnumerable<TItem> GetValues();

    TValue? GetValue<TValue>(string name, TValue? defaultValue);

    void AddOrUpdate<TValue>(string name, TValue? value, string scope = ConfigurationScope.User);

    void SetValue<TValue>(string name, TValue? value, string scope = ConfigurationScope.User);
}
