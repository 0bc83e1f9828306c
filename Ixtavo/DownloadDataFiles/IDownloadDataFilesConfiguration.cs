namespace Ixtavo.DownloadDataFiles;

/// <summary>
/// Which application asks for its data files, and where and with which code it downloads them at
/// start-up.
/// </summary>
public interface IDownloadDataFilesConfiguration
{
    string AppName { get; }

    string AppVersion { get; }

    string FuncDownloadAtStartUpUrl { get; }

    string FuncDownloadAtStartUpCode { get; }
}
