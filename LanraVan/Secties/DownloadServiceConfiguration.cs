using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// The service the data files are downloaded from at start-up.
/// </summary>
public class DownloadServiceConfiguration : ConfigurationBase, IDownLoadServiceConfiguration
{
    public DownloadServiceConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<Uri> Url => ValueRef<Uri>();

    public IConfigurationValueRef<string> Key => ValueRef<string>();
}
