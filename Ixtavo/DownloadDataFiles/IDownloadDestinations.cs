namespace Ixtavo.DownloadDataFiles;

/// <summary>
/// The folders downloaded data files are put in, per kind; null where that kind is not stored in
/// folders.
/// </summary>
public interface IDownloadDestinations
{
    string? BasisbegrotingenLocation { get; }

    string? BegrotingenLocation { get; }

    string? ReferentiebegrotingenLocation { get; }

    string? StandardFilesLocation { get; }

    string? ToolbarFilesLocation { get; }

    string? WerkbestandenLocation { get; }

    string? WordSjablonenLocation { get; }
}
