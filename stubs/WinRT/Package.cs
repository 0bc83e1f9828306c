// Stand-in for the WinRT API Windows.ApplicationModel (not served here). The program runs here as
// an unpackaged install: the process has no package identity, so there is no current package.

namespace Windows.ApplicationModel;

/// <summary>The package of the running process.</summary>
public sealed class Package
{
    private Package()
    {
    }

    /// <summary>Throws: this process has no package identity (it was not installed from an MSIX package).</summary>
    public static Package Current => throw new InvalidOperationException("The process has no package identity.");

    public PackageId Id { get; }

    private AppInstallerInfo AppInstallerInfo { get; }

    /// <summary>The App Installer file the package was installed from; null when it was not.</summary>
    public AppInstallerInfo GetAppInstallerInfo() => AppInstallerInfo;
}

public sealed class PackageId
{
    public string FamilyName { get; }

    public PackageVersion Version { get; }
}

public struct PackageVersion
{
    public ushort Major;
    public ushort Minor;
    public ushort Build;
    public ushort Revision;
}

public sealed class AppInstallerInfo
{
    public Uri Uri { get; }
}
