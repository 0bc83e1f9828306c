using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// The service the data files are downloaded from at start-up.
/// </summary>
public interface IDownLoadServiceConfiguration : IConfigurationBase
{
    IConfigurationValueRef<Uri> Url { get; }

    IConfigurationValueRef<string> Key { get; }
}
